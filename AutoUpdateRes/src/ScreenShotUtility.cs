/*
 * Renders a copy of an NGUI table or any GameObject offscreen through a dedicated camera and hands
 * the picture back as JPG bytes through a callback. A static entry point checks the single
 * instance and its busy flag, stores the callback and starts a coroutine. The coroutine clones the
 * target under goAnchorOut and moves the clone onto that anchor's layer. It then sizes a
 * RenderTexture and the camera's orthographic size from a computed height, renders once, reads the
 * pixels into a Texture2D and encodes them. Finally it destroys the texture, render target and
 * clone, disables the camera and only then clears the busy flag, so one capture runs at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class ScreenShotUtility : MonoBehaviour
{
    /// <summary>
    /// Receives the JPG-encoded image once a capture coroutine has finished and cleaned up.
    /// </summary>
    public delegate void GetBytesCallBack(byte[] btyes);

    //主摄像机  
    public Camera mCam;

    public Camera mCam1;

    public Camera mCam2;

    //截屏上的 scrollView的背景
    public GameObject goAnchorOut;
    /// <summary>
    /// Hidden in Awake and switched on at the start of each capture.
    /// </summary>
    public GameObject goBg;

    //截图结束
    private bool isRender = false;
    /// <summary>
    /// Shared by both capture paths and read only at the end of the running coroutine; it is
    /// replaced only when no capture is busy.
    /// </summary>
    private GetBytesCallBack funOnCallBack;
    /// <summary>
    /// Set when a coroutine starts and cleared after its callback returns, so a request made from
    /// inside the callback is rejected.
    /// </summary>
    private bool isDoing;
    /// <summary>
    /// Assigned in Awake; until then every static request returns without doing anything.
    /// </summary>
    static ScreenShotUtility _instance = null;
    private void Awake()
    {
        _instance = this;
        // The camera stays disabled except during a capture, where it is rendered manually with
        // Render().
        mCam.enabled = false;
        isDoing = false;
        goBg.SetActive(false);
    }
    /// <summary>
    /// Returns silently, with no callback, when the target is null, no instance exists or a capture
    /// is running. The table capture is always 640 pixels wide, whatever fWide is.
    /// </summary>
    public static void ScreenShotToBytes(UITable go, GetBytesCallBack mCallBack, float fWide = 640)
    {
        if(go == null)
        {
            return;
        }
        if (_instance == null)
        {
            return;
        }
        if(_instance.isDoing)
        {
            return;
        }
        _instance.funOnCallBack = mCallBack;
        _instance._ScreenShotToBytes(go, fWide);
    }

    private void _ScreenShotToBytes(UITable tbGameobject, float fWide)
    {
        StartCoroutine(ScreenShotTable(tbGameobject, fWide));
    }

    private IEnumerator ScreenShotTable(UITable tbGameobject, float fWide)
    {
        goBg.SetActive(true);
        isDoing = true;
        mCam.enabled = true;
        // Kept as the image height only when the table has no children.
        int height = 1136;
        int width = 640;

        float fHeight = 0;
        List<Transform> lstTemp = new List<Transform>();
        lstTemp.Clear();
        lstTemp = tbGameobject.GetChildList();
        if(lstTemp.Count > 0 )
        {
            if(lstTemp.Count > 1)
            {
                // With several children the height reaches to the last child's centre plus half of
                // its tallest leaf widget. For example, y = -400 and a tallest widget of 100 give
                // 50 + 400 = 450, so the height is 500 after the margin.
                float fTemp1 = lstTemp[lstTemp.Count - 1].localPosition.y;

                float fLastHeight = GetMaxHeightInChlids(lstTemp[lstTemp.Count - 1].gameObject, true);
                fHeight = Mathf.Abs(fLastHeight / 2) + Mathf.Abs(fTemp1) ;
            }
            else
            {
                float fTemp1 = lstTemp[lstTemp.Count - 1].localPosition.y;
                // With a single child its distance from the origin is doubled, so y = -120 gives
                // 240 and a height of 290.
                fHeight = Mathf.Abs(fTemp1) * 2;
            }
            
            height = Mathf.CeilToInt(fHeight) + 50;
        }
        GameObject goTemp = GameObject.Instantiate(tbGameobject.gameObject) as GameObject;
        // ChangeLayer only changes descendants, so the clone's root layer is set here.
        goTemp.layer = goAnchorOut.layer;
        ChangeLayer(goTemp, goAnchorOut.layer);
        goTemp.transform.parent = goAnchorOut.transform;
        // Shifts the clone up by half the image height, e.g. 250 for a height of 500, so the
        // content starting at the table origin fills the render from the top.
        goTemp.transform.localPosition = new Vector3(0, height * 1.0f/2);
        goTemp.transform.localRotation = tbGameobject.gameObject.transform.localRotation;
        goTemp.transform.localScale = tbGameobject.gameObject.transform.localScale;
        RenderTexture rt = new RenderTexture((int)(width ), (int)(height ), 2);

     
        UIRoot mRoot = UnityEngine.Object.FindObjectOfType<UIRoot>();


        if (mRoot)
        {
            // Scales the camera's view to the capture height as a fraction of the UIRoot's
            // maximumHeight. Without a UIRoot the camera keeps its current size.
            mCam.orthographicSize = height * 1.0f / mRoot.maximumHeight;
        }

        // 设置摄像机目标渲染纹理  
        mCam.targetTexture = rt;
        // 开始手动渲染摄像机的视野  
        mCam.Render();

        // Cleared by OnPostRender after the camera renders.
        isRender = true;

        //等待渲染结束
        yield return new WaitForEndOfFrame();

        yield return !isRender;
     
        // 激活这个渲染纹理，使之成为当前可读的纹理  
        RenderTexture.active = rt;
        // 读取这张图片
        Texture2D screenShot = new Texture2D((int)(width), (int)(height),TextureFormat.ARGB32, true);
        // 从激活的渲染纹理中读取像素并将它们写入屏幕截图的Texture2D中  
        screenShot.ReadPixels(new Rect(0, 0, (int)(width), (int)(height)), 0, 0, true);

        // WaitForEndOfFrame这个在下一帧结束时执行。
        yield return new WaitForEndOfFrame();
        // 实际上应用渲染给Texture2D
        screenShot.Apply();

        yield return screenShot;

        // Encoding happens before the Texture2D is destroyed, because the bytes are all that leave
        // this method.
        byte[] bytes = screenShot.EncodeToJPG();
        Destroy(screenShot);

        // 重置相关参数，以使用camera继续在屏幕上显示
        //将相机的渲染目标设置为默认值(主屏幕)
        mCam.targetTexture = null;
        //这里设置为null,因此屏幕会重新显示
        RenderTexture.active = null;
        //销毁
        GameObject.Destroy(rt);

        // The clone is deactivated at once, since Destroy only takes effect later in the frame.
        goTemp.SetActive(false);
        GameObject.Destroy(goTemp);

        mCam.enabled = false;

        // A null callback is allowed; the capture still runs and cleans up.
        if (funOnCallBack != null)
        {
            funOnCallBack(bytes);
        }
        isDoing = false;

    }

    /// <summary>
    /// Unity calls this on components attached to a rendering camera; it resets the flag set after
    /// a manual Render.
    /// </summary>
    void OnPostRender()
    {
        if (isRender)
        {
            isRender = false;
        }
    }
    /// <summary>
    /// Recursively puts every descendant on iLayer, but not go itself.
    /// </summary>
    private void ChangeLayer(GameObject go,int iLayer)
    {  
        for (int i = 0; i < go.transform.childCount; i++)
        {
            GameObject goTemp = go.transform.GetChild(i).gameObject;
            if (goTemp != null)
            {
                goTemp.layer = iLayer;
                if (goTemp.transform.childCount > 0)
                {
                     ChangeLayer(goTemp.gameObject, iLayer);
                }
            }
        }
    }
    /// <summary>
    /// Returns the largest UIWidget height (or width when isY is false) among leaf descendants
    /// only. Parents with children are not measured themselves, and the result is 0 when no leaf
    /// has a widget.
    /// </summary>
    private float GetMaxHeightInChlids(GameObject go,bool isY)
    {
        float fH = 0;
        for (int i = 0; i < go.transform.childCount; i++)
        {
            GameObject goTemp = go.transform.GetChild(i).gameObject;
            if (goTemp != null)
            {
                float fTemp = 0;
                if (goTemp.transform.childCount > 0)
                {
                    fTemp = GetMaxHeightInChlids(goTemp.gameObject,isY);
                }
                else
                {
                    UIWidget WTemp = goTemp.GetComponent<UIWidget>();
                    if (WTemp != null)
                    {
                        if(isY == true)
                        {
                            fTemp = WTemp.height;
                        }
                        else
                        {
                            fTemp = WTemp.width;
                        }
                    }
                }
                if (fTemp > fH)
                {
                    fH = fTemp;
                }
            }
        }
        return fH;
    }
    //**************************************************//
    //*************************自定义截图**************//
    //**********************************//
    public static void ScreenShotToBytes1(GameObject go, GetBytesCallBack mCallBack,float fHeght, float fYpos, float fWide = 640, bool bOnAnalysis = false)
    {
        // Same silent rejections as the table path: a null target, no instance or a busy capture.
        if (go == null)
        {
            return;
        }
        if (_instance == null)
        {
            return;
        }
        if (_instance.isDoing)
        {
            return;
        }
        _instance.funOnCallBack = mCallBack;
        _instance._ScreenShotToBytes(go, fHeght, fYpos, fWide, bOnAnalysis);
    }

    private void _ScreenShotToBytes(GameObject go,float fHeght,float fYpos,float fWide, bool bOnAnalysis)
    {
        StartCoroutine(ScreenShotGo(go, fHeght, fYpos, fWide, bOnAnalysis));
    }
    private IEnumerator ScreenShotGo(GameObject go, float fHeght, float fYpos, float fWide, bool bOnAnalysis)
    {
        goBg.SetActive(true);
        isDoing = true;
        mCam.enabled = true;
        // Uses the caller's height directly, rounded up, instead of measuring children.
        int height = Mathf.CeilToInt(fHeght);
        int width = 640;
        // Width is capped at 640, so fWide = 500.2 gives 501 and fWide = 800 gives 640.
        if(fWide < width)
        {
            width = Mathf.CeilToInt(fWide);
        }
        GameObject goTemp = GameObject.Instantiate(go) as GameObject;
        goTemp.layer = goAnchorOut.layer;
        // In analysis mode only panels active in the clone lose their clipping and are moved to
        // their parent's origin. Otherwise clipping is removed from every panel and positions are
        // kept.
        if (bOnAnalysis)
        {
            //截UI
            UIPanel[] pls = goTemp.GetComponentsInChildren<UIPanel>();
            if (pls != null && pls.Length > 0)
            {
                //只提取panel里的
                for (int i = 0; i < pls.Length; i++)
                {
                    if (pls[i].gameObject.activeInHierarchy && pls[i].clipping != UIDrawCall.Clipping.None)
                    {
                        pls[i].clipping = UIDrawCall.Clipping.None;
                        pls[i].gameObject.transform.localPosition = Vector3.zero;
                    }
                }
            }
        }
        else
        {
          
            UIPanel[] pls = goTemp.GetComponentsInChildren<UIPanel>();
            if (pls != null && pls.Length > 0)
            {
                for (int i = 0; i < pls.Length; i++)
                {

                    pls[i].clipping = UIDrawCall.Clipping.None;
                }
            }
        }
        ChangeLayer(goTemp, goAnchorOut.layer);
        goTemp.transform.parent = goAnchorOut.transform;
        // The clone is forced active, so even an inactive source is rendered.
        goTemp.SetActive(true);
        // The absolute value is used, so fYpos of -300 and 300 both raise the clone by 300.
        goTemp.transform.localPosition = new Vector3(0, Mathf.Abs(fYpos));
        goTemp.transform.localRotation = go.transform.localRotation;
        goTemp.transform.localScale = go.transform.localScale;
        RenderTexture rt = new RenderTexture((int)(width ), (int)(height ), 2);

        UIRoot mRoot = UnityEngine.Object.FindObjectOfType<UIRoot>();


        if (mRoot)
        {
            mCam.orthographicSize = height * 1.0f / mRoot.maximumHeight;
        }

        // 设置摄像机目标渲染纹理  
        mCam.targetTexture = rt;
        // 开始手动渲染摄像机的视野  
        mCam.Render();

        isRender = true;

        //等待渲染结束
        yield return new WaitForEndOfFrame();

        yield return !isRender;
        // 激活这个渲染纹理，使之成为当前可读的纹理  
        RenderTexture.active = rt;
        // 读取这张图片
        Texture2D screenShot = new Texture2D((int)(width), (int)(height), TextureFormat.ARGB32, true);
        // 从激活的渲染纹理中读取像素并将它们写入屏幕截图的Texture2D中  
        screenShot.ReadPixels(new Rect(0, 0, (int)(width), (int)(height)), 0, 0, true);

        // WaitForEndOfFrame这个在下一帧结束时执行。
        yield return new WaitForEndOfFrame();
        // 实际上应用渲染给Texture2D
        screenShot.Apply();

        yield return screenShot;

        byte[] bytes = screenShot.EncodeToJPG();
        Destroy(screenShot);
        // An extra frame passes before the render target and the clone are released.
        yield return new WaitForEndOfFrame();
        // 重置相关参数，以使用camera继续在屏幕上显示
        //将相机的渲染目标设置为默认值(主屏幕)
        mCam.targetTexture = null;
        //这里设置为null,因此屏幕会重新显示
        RenderTexture.active = null;
        //销毁
        GameObject.Destroy(rt);

        goTemp.SetActive(false);
        GameObject.Destroy(goTemp);

        mCam.enabled = false;

        if (funOnCallBack != null)
        {
            funOnCallBack(bytes);
        }
        isDoing = false;
    }
}
