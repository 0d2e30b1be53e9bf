/*
 * Shows notice web pages in an embedded UniWebView framed between a header and a footer bar. Start
 * creates and configures the web view only when none is attached, then opens the notice list;
 * OnEnable and OnDisable show and hide it, reapply the insets and reload stale content. The page
 * calls back with "view" and "list" messages that load other pages, and after each successful load
 * the page's URL is marked viewed in NoticeManager and CheckNotViewed is called on the page. The
 * back button is visible only away from the list page.
 */
using UnityEngine;


public class UINotice : MonoBehaviour
{
    public UIButton btnBack;
    public GameObject goHead;
    public GameObject goFoot;

    UniWebView uiWebView;
    /// <summary>
    /// Starts at the default DateTime, so the first OnEnable after Start is always past the
    /// five-minute limit and refreshes.
    /// </summary>
    System.DateTime lastViewTime;
    /// <summary>
    /// False from Load until a successful OnLoadComplete; OnEnable reloads while it is still false.
    /// </summary>
    bool bLoaded = true;

    void Start()
    {
        uiWebView = this.GetComponent<UniWebView>();
        if (uiWebView == null)
        {
            uiWebView = this.gameObject.AddComponent<UniWebView>();
            uiWebView.SetBackgroundColor(new Color(0, 0, 0, 0));
            RefreshInsets();

            uiWebView.OnReceivedMessage += OnReceivedMessage;
            uiWebView.OnLoadComplete += OnLoadComplete;
            uiWebView.OnWebViewShouldClose += OnWebViewShouldClose;
            uiWebView.OnEvalJavaScriptFinished += OnEvalJavaScriptFinished;

            uiWebView.CleanCache();

            uiWebView.autoShowWhenLoadComplete = false;
            uiWebView.bouncesEnable = true;
            uiWebView.SetShowSpinnerWhenLoading(true);

            uiWebView.SetSpinnerLabelText(StringUtility.Localize(20000004, "获取公告信息..."));
        }

        Load(TagDef.GetUrlNoticeList());
        uiWebView.Show();

        btnBack.gameObject.SetActive(false);
    }

    void RefreshInsets()
    {
        if (uiWebView == null)
            return;

        // Fallback sizes in UI units, used when the header or footer has no UISprite.
        float fContentWidth = 640f;
        float fTopBarHeight = 130f;
        float fBottomBarHeight = 105f;

        if (goHead)
        {
            UISprite uiSprite = goHead.GetComponent<UISprite>();
            if (uiSprite)
            {
                fContentWidth = uiSprite.width;
                fTopBarHeight = uiSprite.height;
            }
        }

        if (goFoot)
        {
            UISprite uiSprite = goFoot.GetComponent<UISprite>();
            if (uiSprite)
            {
                fBottomBarHeight = uiSprite.height;
            }
        }

        UIRoot uiRoot = NGUITools.FindInParents<UIRoot>(this.gameObject);
        if (uiRoot != null)
        {
            int iTop = 0;
            int iLeft = 0;
            int iBottom = 0;
            int iRight = 0;

            // Converts UI units to screen pixels; for example a pixelSizeAdjustment of 0.5 gives
            // fScale 2, so a 130 header becomes a top inset of 260.
            float fScale = 1 / uiRoot.pixelSizeAdjustment;

            if (goHead)
            {
                iTop = (int)(fTopBarHeight * fScale);
            }

            if (goFoot)
            {
                iBottom = (int)(fBottomBarHeight * fScale);
            }

            // Centres the content horizontally: a 1920 screen with 640 × 2 = 1280 of content gives
            // 320 on each side, and Max keeps the inset at 0 when the content is wider than the
            // screen.
            iLeft = iRight = (int)(Mathf.Max(0, Screen.width - fContentWidth * fScale) / 2);

            uiWebView.insets = new UniWebViewEdgeInsets(iTop, iLeft, iBottom, iRight);

            Debug.Log(string.Format("RefreshInsets: fScale = {0}, iTop = {1}, iLeft ={2}, iBottom={3}, iRight={4}", fScale, iTop, iLeft, iBottom, iRight));
        }
    }

    void OnEnable()
    {
        if (uiWebView == null)
            return;
        uiWebView.Show();

        RefreshInsets();

        System.DateTime dateTimeNow = System.DateTime.Now;
        // The cache is cleared and the page reloaded after more than 300000 ms (five minutes)
        // since the last refresh or while unviewed notices exist; otherwise it only reloads when
        // the last load had not completed.
        if ((dateTimeNow - lastViewTime).TotalMilliseconds > 5 * 60 * 1000
            || NoticeManager.Instance.NotViewedCount > 0)
        {
            uiWebView.CleanCache();
            uiWebView.Reload();

            lastViewTime = dateTimeNow;
        }
        else if (!bLoaded)
        {
            uiWebView.Reload();
        }

        btnBack.gameObject.SetActive(!IsAtListPage());
    }

    bool IsAtListPage()
    {
        return uiWebView != null && uiWebView.url != null && uiWebView.url.Trim().ToLower() == TagDef.GetUrlNoticeList().ToLower();
    }

    void OnDisable()
    {
        if (uiWebView == null)
            return;
        uiWebView.Hide();

        btnBack.gameObject.SetActive(false);
    }

    void Update()
    {
    }

    void Load(string Url)
    {
        if (uiWebView == null)
            return;
        uiWebView.Load(Url);

        bLoaded = false;
    }

    void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
    {
        if (success)
        {
            NoticeManager.Instance.Viewed(webView.url);
            string notViewUrl = NoticeManager.Instance.GetNotViewUrl();
            // Backslashes are escaped before quotes, so the backslashes added for quotes are not
            // doubled and the URL stays inside the single-quoted JavaScript literal; a null URL
            // concatenates as an empty string.
            if (notViewUrl != null)
                notViewUrl = notViewUrl.Replace("\\", "\\\\").Replace("'", "\\'");
            uiWebView.EvaluatingJavaScript("CheckNotViewed('" + notViewUrl + "')");

            btnBack.gameObject.SetActive(!IsAtListPage());

            bLoaded = true;
        }
        else
        {
            Debug.Log("网页加载失败：" + errorMessage);
        }
    }

    void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
    {
        Debug.Log("收到动作事件：" + message.rawMessage);

        if (string.Equals(message.path, "view"))
        {
            string _url = message.args["notice"];
            if (_url != null)
                Load(_url);
        }
        else if (string.Equals(message.path, "list"))
        {
            Load(TagDef.GetUrlNoticeList());
        }
    }

    void OnEvalJavaScriptFinished(UniWebView webView, string result)
    {
        Debug.Log("js result: " + result);
    }

    /// <summary>
    /// Returning false refuses the web view's own close request, so it is only hidden through
    /// OnDisable.
    /// </summary>
    bool OnWebViewShouldClose(UniWebView webView)
    {
        return false;
    }

    /// <summary>
    /// Back always returns to the notice list page.
    /// </summary>
    public void OnClickBack()
    {
        Load(TagDef.GetUrlNoticeList());
    }
}
