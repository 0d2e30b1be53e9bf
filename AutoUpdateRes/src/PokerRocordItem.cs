/*
 * Shows a web page of records in a UniWebView laid over the UI, below the header sprite and, while
 * sharing, above the footer sprite. Init creates or reuses the web view, sizes it with
 * RefreshInsets and loads the address from GetUrl. The page then sends messages that set the title
 * or open the share panel. Opening the share panel adds the footer inset, and OnClickCancelShare
 * removes it again.
 */
using System;
using UnityEngine;
public class PokerRocordItem : MonoBehaviour 
{
    public bool bComeFormClub = false;
    public GameObject goHead;
    public GameObject goFoot;
    public UILabel lbTitle;
    public UrlShareItem ShareItem;
    public GameObject goExit;

    private UniWebView uiWebView = null;

    public int iClubID = -1;

    private bool bLoaded = true;

    string GetUrl
    {
        get
        {
            // The template gets three arguments: "club" or "player" depending on bComeFormClub,
            // the login token, and "cn" or "en" for language 1 or 2. Any other language ID leaves
            // the language part empty.
            string strTempUrl = TagDef.GetPokerRecordUrl();
            string strUrl = string.Empty;
            string strFrom = string.Empty;
            string strToken = string.Empty;
            string strLanguage = string.Empty;
            if (bComeFormClub)
            {
                strFrom = "club";
            }
            else
            {
                strFrom = "player";
            }
            strToken = Singleton<GameSystem>.Instance.mClient.mLoginMgr.stoken;
            if (LoginMgr.LanguageID == 1)
            {
                strLanguage = "cn";
            }
            else if (LoginMgr.LanguageID == 2)
            {
                strLanguage = "en";
            }
            strUrl = string.Format(strTempUrl, strFrom, strToken, strLanguage);
            return strUrl;
        }
    }
    public void Init()
    {
        if (lbTitle)
        {
            lbTitle.text = string.Empty;
        }

        if (ShareItem)
        {
            ShareItem.gameObject.SetActive(false);
        }

        // Callbacks and settings are applied only when the component is created, so a reused view
        // keeps them. Both paths reset the insets without the footer and clear the cache.
        uiWebView = this.GetComponent<UniWebView>();

        if (uiWebView == null)
        {
            uiWebView = this.gameObject.AddComponent<UniWebView>();
            uiWebView.SetBackgroundColor(new Color(0, 0, 0, 0));
            RefreshInsets(false);

            //注册各种回调
            uiWebView.OnReceivedMessage += OnReceivedMessage;
            uiWebView.OnLoadComplete += OnLoadComplete;
            uiWebView.OnWebViewShouldClose += OnWebViewShouldClose;
            uiWebView.OnEvalJavaScriptFinished += OnEvalJavaScriptFinished;

            uiWebView.CleanCache();
            // Automatic showing is off; the view appears through the Show call right after loading
            // starts.
            uiWebView.autoShowWhenLoadComplete = false;
            uiWebView.bouncesEnable = true;
            uiWebView.SetShowSpinnerWhenLoading(false);
            uiWebView.SetSpinnerLabelText(StringUtility.Localize(20000340, "牌谱加载中..."));
        }
        else
        {
            RefreshInsets(false);
            uiWebView.CleanCache();
        }

        //加载页面
        Load(GetUrl);
        uiWebView.Show(false);
    }
    private void RefreshInsets(bool bScale = false)
    {
        if (uiWebView == null)
            return;

        // Fallback sizes in UI units, used when the head or foot sprite is missing.
        float fWidth = 640;
        float fHeadHeight = 130;
        float fFootHeight = 105;

        if (goHead)
        {
            UISprite mUiSprite = goHead.GetComponent<UISprite>();
            if (mUiSprite)
            {
                fWidth = mUiSprite.width;
                fHeadHeight = mUiSprite.height;
            }
        }

        if (goFoot && bScale)
        {
            UISprite mUiSprite = goFoot.GetComponent<UISprite>();
            if (mUiSprite)
            {
                fFootHeight = mUiSprite.height;
            }
        }
       

        UIRoot root = NGUITools.FindInParents<UIRoot>(this.gameObject);
        if (root != null)
        {
            int iTop = 0;
            int iLeft = 0;
            int iBottom = 0;
            int iRight = 0;
            // The scale converts UI units to screen pixels. A pixelSizeAdjustment of 0.5 gives a
            // scale of 2, so a 130-unit header becomes a 260-pixel top inset.
            float fScale = 1.0f / root.pixelSizeAdjustment;

            if (goHead)
            {
                iTop = (int)(fHeadHeight * fScale);
            }

            if (goFoot && bScale)
            {
                iBottom = (int)(fFootHeight * fScale);
            }
            
            // The side insets center the content width. With a 1080-pixel screen, width 640 and
            // scale 1, each side gets (1080 - 640) / 2 = 220. If the scaled width exceeds the
            // screen, both sides are 0. Without a UIRoot, the insets stay as they were.
            iLeft = iRight = (int)Mathf.Max(0, (Screen.width - fWidth * fScale)) / 2;
            uiWebView.insets = new UniWebViewEdgeInsets(iTop, iLeft, iBottom, iRight);
            Debug.Log(string.Format("RefreshInsets: fScale = {0}, iTop = {1}, iLeft ={2}, iBottom={3}, iRight={4}", fScale, iTop, iLeft, iBottom, iRight));
        }
    }

    bool IsAtListPage()
    {
        // A case-insensitive match of the current address against a freshly built GetUrl; only the
        // web view's side is trimmed.
        return (uiWebView != null && uiWebView.url != null && uiWebView.url.Trim().ToLower() == GetUrl.ToLower());
    }

    void Load(string Url)
    {
        if (uiWebView == null)
        {
            return;
        }
        uiWebView.Load(Url);
        // bLoaded stays false until a load completes successfully; a failed load only logs the
        // error.
        bLoaded = false;
    }

    /** callbacks **/

    void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
    {
        if (!success)
        {
            Debug.Log("网页加载失败：" + errorMessage);
        }
        else
        {
            bLoaded = true;
        }
    }

    void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
    {
        // The page reports through two paths: "pageLoad" sets the title only, and "share" opens
        // the share panel.
        if (string.Equals(message.path, "pageLoad"))
        {
            if (lbTitle)
            {
                // Indexing args throws if the page leaves out "title"; the same holds for the
                // required share keys below.
                lbTitle.text = message.args["title"];
            }
        }
        else if (string.Equals(message.path, "share"))
        {
            string Url = message.args["url"];
            string Title = message.args["title"];
            string Summary = message.args["summary"];
            string Cards = null;
            // cards is optional and stays null when absent.
            message.args.TryGetValue("cards", out Cards);
            if (Url != null && Title != null && Summary != null)
            {
                // The footer inset is added before the share panel appears, so the page ends above
                // the footer.
                RefreshInsets(true);

                ShareItem.gameObject.SetActive(true);
                ShareItem.RushInfo(Url, Title, Summary, Cards);
            }

        }
    }

    void OnEvalJavaScriptFinished(UniWebView webView, string result)
    {
        // Script results are logged as errors and also shown to the player.
        Debug.LogError("js result: " + result);
        HUDInfo.ShowErrorMsg(result);
    }

    bool OnWebViewShouldClose(UniWebView webView)
    {
        // Returning false keeps the view open when it asks to close; CloseWeb hides it instead.
        return false;
    }

    public void CloseWeb()
    {
        if (uiWebView == null)
        {
            return;
        }
        // Stops loading and hides the view without destroying it, so Init can reuse the component.
        uiWebView.Stop();
        uiWebView.Hide(false);
    }

    // 分享界面关闭
    public void OnClickCancelShare()
    {
        RefreshInsets(false);
        ShareItem.gameObject.SetActive(false);
    }

}
