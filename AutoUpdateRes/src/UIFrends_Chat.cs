/*
 * Chat form whose layout moves for a bottom tray and for the soft keyboard. WinOpen and WinClose
 * move the chat panel and input bar by the tray background's height and adjust the panel clip
 * region, with isOpen recording which state is on. The emoji and other buttons open the tray and
 * pick which content it shows. While shown it is registered with IMEPlugin and receives keyboard
 * height and typed text. SendPicture asks NativeTools for an image, and SelectPicture shows it and
 * saves its bytes.
 */
using UnityEngine;

public class UIFrends_Chat : UIForm ,IMEPlugin.Listener
{
    public Transform trChatList;
    public GameObject goChatLinePrefab;
    public GameObject goMyChatLinePrefab;

    public GameObject NoneInfo;


    public GameObject goPanel;
    public GameObject goInput;
    public GameObject goEmoji;
    public GameObject goOther;
    public GameObject goNone;

    public UILabel ul_Test;

    public bool isOpen;

    private float mImeHeight;

    public GameObject goPicture;
    public UITexture testTex;
	void Start () 
	{  
        Debug.Log("Screen.height: " + Screen.height); 
	}
	protected override void _OnShow() 
	{
		base._OnShow();

        // Matched by removal in _OnHide and in OnClose.
        IMEPlugin.Plugin().AddListener(this);
        
        goInput.SetActive(true);
        goEmoji.SetActive(false);
        goOther.SetActive(false);
        goPicture.SetActive(false);
	}
	protected override void _OnHide() 
	{
		base._OnHide();

        IMEPlugin.Plugin().RemoveListener(this);
	}
    public override void OnClose()
    {
        mDirection = ShowHideDirection.right_out;
        isDestroy = true;
        base.OnClose();
        IMEPlugin.Plugin().RemoveListener(this);
    }
	// Update is called once per frame
	void Update () 
	{
        if (TouchIng())
        {
            Debug.Log(Input.mousePosition);
            if (isOpen)
            {
                float height = goOther.transform.FindChild("bg").localScale.y;
                float height1 = goInput.transform.FindChild("bg").localScale.y;
                // A touch above the tray and input bar closes the tray; the cutoff is
                // Screen.height × (tray height + input height) / 1136, e.g. heights 400 and 100 on
                // a 2272-pixel screen give 2272 × 500 / 1136 = 1000.
                if (Input.mousePosition.y > (Screen.height * (height + height1)) / 1136)
                {
                    WinClose();
                }
            }
        }
        //返回键
        if (Application.platform == RuntimePlatform.Android
            && Input.GetKeyDown(KeyCode.Escape))
        {
            OnClose();
        }

        UISystem uisys = GameObject.FindObjectOfType<UISystem>();
        if (uisys != null)
        {
            if (uisys.isGesture)
            {
                uisys.isGesture = false;
                OnClose();
            }
        }
	}
    /// <summary>
    /// True every frame the left mouse button is held, or on the frame the first touch begins.
    /// </summary>
    public bool TouchIng()
    {
        if (Input.GetMouseButton(0))
        {
            return true;
        }
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                return true;
            }
        }
        return false;
    }

    public void btnIput()
    {
        if (isOpen)
        {
            WinClose();
            
        }
    }
    /// <summary>
    /// Opens the tray only if it is closed, then shows the emoji content and hides the other;
    /// btnOther does the reverse.
    /// </summary>
    public void btnEmoji()
    {
        if (!isOpen)
        {
            WinOpen();
        }  
        goEmoji.SetActive(true);
        goOther.SetActive(false);
    }
    public void btnOther()
    {
        if (!isOpen)
        {
            WinOpen();
        }
        goOther.SetActive(true);
        goEmoji.SetActive(false);
    }

    public void btnNone()
    {
        if (isOpen)
        {
            WinClose();
        }
    }

    /// <summary>
    /// Callers check isOpen first, because each call shifts by the tray height again. The panel and
    /// input rise by the height, while the clip centre drops by half of it and the clip height
    /// shrinks by all of it; the clip's top edge stays put and its bottom rises with the tray. E.g.
    /// height 400 moves the panel +400, the centre −200 and the clip height −400.
    /// </summary>
    public void WinOpen()
    {
        isOpen = true;
        float height = goOther.transform.FindChild("bg").localScale.y;
        Vector3 vPanel = goPanel.gameObject.transform.localPosition;
        vPanel.y += height;
        goPanel.gameObject.transform.localPosition = vPanel;

        Vector3 vInput = goInput.gameObject.transform.localPosition;
        vInput.y += height;
        goInput.gameObject.transform.localPosition = vInput;

        UIPanel panel = goPanel.GetComponent<UIPanel>();
        Vector4 v = panel.baseClipRegion;
        v.y -= height / 2;
        v.w  -= height;
        panel.baseClipRegion = v;
    }
    /// <summary>
    /// Exact reverse of WinOpen's shifts, then both tray contents are hidden.
    /// </summary>
    public void WinClose()
    {
        isOpen = false;
        float height = goOther.transform.FindChild("bg").localScale.y;
        Vector3 vPanel = goPanel.gameObject.transform.localPosition;
        vPanel.y -= height;
        goPanel.gameObject.transform.localPosition = vPanel;

        Vector3 vInput = goInput.gameObject.transform.localPosition;
        vInput.y -= height;
        goInput.gameObject.transform.localPosition = vInput;

        UIPanel panel = goPanel.GetComponent<UIPanel>();
        Vector4 v = panel.baseClipRegion;
        v.y += height / 2;
        v.w += height;
        panel.baseClipRegion = v;

        goEmoji.SetActive(false);
        goOther.SetActive(false);
    }
    public void IMEHeight(string height)
    {
        // float.Parse throws on text that is not a number; zero or negative heights move the
        // input back to where it was before the keyboard.
        float fHeight = Mathf.Max(0f, float.Parse(height));
        if (fHeight != mImeHeight)
        {
            Vector3 vInput = goInput.gameObject.transform.localPosition;
            // Only the change from the last reported height is applied.
            vInput.y += fHeight - mImeHeight;
            goInput.gameObject.transform.localPosition = vInput;
            mImeHeight = fHeight;
        }
    }
    public void IMEInput(string str)
    {
        if (!string.IsNullOrEmpty(str))
        {
            ul_Test.text += str;
        }
    }
    public void IMEDel()
    {
        // Drops the last character; empty text is left unchanged.
        if (ul_Test.text.Length > 0)
        {
            ul_Test.text = ul_Test.text.Substring(0, ul_Test.text.Length - 1);
        }
    }
    public void IMEEnter()
    {
    }

    public void SendPicture()
    {
        NativeTools.GetTools().GetPicture(0, 0, new NativeTools.GetPictureHandler(SelectPicture));
    }
    public void SelectPicture(string path)
    {
        // The panel is shown before the data check, so it stays open even when no bytes come back.
        goPicture.SetActive(true);
        byte[] bytes = Singleton<PortraitManager>.Instance.GetPortraitData(path);
        if (bytes == null)
        {
            return;
        }
        int iw = 640;
        int ih = 1136;
        Texture2D img = new Texture2D(iw, ih);
        // LoadImage replaces the 640×1136 starting size with the image's own size.
        img.LoadImage(bytes);
        img.Apply();
        if (testTex)
        {
            testTex.mainTexture = img;
        }
        // The raw bytes, not the texture, are written to the path for index 1, replacing any
        // existing file there.
        string fullMyPicturePath = Singleton<PortraitManager>.Instance.GetPictureFullPath((int)1);
        System.IO.FileStream myFile = System.IO.File.Create(fullMyPicturePath);
        myFile.Write(bytes, 0, bytes.Length);
        myFile.Flush();
        myFile.Close();
    }

    /// <summary>
    /// Both picture buttons only hide the picture panel.
    /// </summary>
    public void btnSendPic()
    {
        goPicture.SetActive(false);
    }
    public void btnCancelPic()
    {
        goPicture.SetActive(false);
    }
}
