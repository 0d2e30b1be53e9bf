/*
 * Shows a full-screen screenshot briefly. ShowUI loads or reuses the prefab instance held in the
 * static Instance, activates it and starts a coroutine that captures the screen at the end of the
 * frame into texCaptureScreenshot, then plays the roll-out animation. The object destroys itself
 * when that animation ends, or one second after Start.
 */
using UnityEngine;
using System.Collections;

public class UICaptureScreenshot : MonoBehaviour
{
    private static UICaptureScreenshot Instance;
    public UITexture texCaptureScreenshot;

    #region Unity回调
    // Use this for initialization
    void Start()
    {
        // Invoked by name, so the string must match the method name exactly.
        Invoke("DesotrySelf", 1.0f);
    }

    public static void ShowUI()
    {
        _MakeSureUIExist();
        if (Instance != null)
        {
            Instance.gameObject.SetActive(true);
            Instance.CaptureScreenshot(new Rect(0, 0, Screen.width, Screen.height));
        }
    }

    public void OnOutAnimationEnd()
    {
        DesotrySelf();
    }

    public void DesotrySelf()
    {
        // Unity's overloaded null check treats a destroyed Instance as null, so the next ShowUI
        // loads a fresh prefab.
        if (Instance == null) return;
        gameObject.SetActive(false);
        Destroy(gameObject);
    }

    private static void _MakeSureUIExist()
    {
        if (Instance == null)
        {
			var uiObj = UIFormRes.GetUIForm("UICaptureScreenshot", "Prefab/UICaptureScreenshot", "Anchor_Center_Up");
            if (uiObj != null)
            {
                Instance = uiObj.GetComponent<UICaptureScreenshot>();
            }
        }
    }
    #endregion

    public void CaptureScreenshot(Rect rect)
    {
        Instance.StartCoroutine(Instance.ReadPixels(rect));
    }

    IEnumerator ReadPixels(Rect rect)
    {
        // ReadPixels copies the current render target, so waiting until the frame has finished
        // rendering captures the complete screen.
        yield return new WaitForEndOfFrame();
        Texture2D screenShot = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
        screenShot.ReadPixels(rect, 0, 0);
        screenShot.Apply();

        if (Instance.texCaptureScreenshot)
        {
            Instance.texCaptureScreenshot.mainTexture = screenShot;
        }

        Instance.GetComponent<Animation>().Play("UIRollInR_Out");
    }

    public static bool IsShowed()
    {
        bool bShow = false;
        if (Instance != null) bShow = Instance.gameObject.activeInHierarchy;
        return bShow;
    }
}
