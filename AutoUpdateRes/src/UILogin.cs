/*
 * Runs the login screen. It restores the saved account, encrypted password, region and terms flag
 * from PlayerPrefs, then sends each login button through a resource-update check before handing
 * off to MELVARIO for account, visitor or Facebook login. Coroutines fetch remote JSON that can
 * force a client download, that sets the TagDef limit, review-server and language flags, and that
 * shows a broadcast notice. ShowLoginBtn and the click handlers read those TagDef flags to show or
 * hide the guest button, the terms toggle and the language picker. BeginGame restores a previous
 * login on first entry, while _OnShow and AutoLogin handle the relogin path. An iCurChooseCountry
 * of -1 means no region is chosen, and it stops account login and auto-login.
 */
using System.Collections;
using System.Collections.Generic;
using CfgDef;
using GameProtocol;
using MiniJSON;
using UnityEngine;
using Json = MiniJSON.Json;



/// <summary>
/// Form component whose public fields point at the login and loading widgets. Message boxes and
/// popups call some of its public handlers back by name on this.gameObject.
/// </summary>
public class UILogin : UIForm
{
    public GameObject goLogin;                  //登录界面节点
    public GameObject goLoading;                //loading界面节点
    public UIInput edUserName;                  //用户名输入框
    public UIInput edPassword;                  //密码输入框
    public UIButton btnRegister;                //注册按钮
    public UIPopupList ltServer;                //服务器列表
    public UILabel lbCurChoose;                 //当前选择的服务器

    public UILabel lbVersion;                   //当前版本号
    public UIButton btGuest;                    //游客登录按钮

    public UISprite spLoading;                  //loading的进度条
    public UILabel lbLoading;                   //loading下的文字

    public UILabel lbArea;                      //选中的地区名和地区号
    public UILabel lbForGetPassWorld;           //忘记密码？ 按钮

    public UIToggle tgArgeeTips;                //我已18岁，已阅读并同意条款 Toggle
    public GameObject goTipsForGet;             //忘记密码

    /// <summary>
    /// A value of -1 means no region is chosen. _OnShow and BeginGame reload it from
    /// SY_LastChooseCCode with a default of 1, and reset it to -1 when the config has no entry for
    /// the saved index.
    /// </summary>
    int iCurChooseCountry = 0;                 //当前选择的国家/地区
    /// <summary>
    /// Starts at 0 and changes only in OnChooseLanguageBack. It is passed to the language list as
    /// the current selection.
    /// </summary>
    int iCurChooseLanguage = 0;                 //当前选择的语言

    /// <summary>
    /// Static, so they outlive this form instance. OnClickLogin and DoingLogin write them just
    /// before a login attempt starts.
    /// </summary>
    public static string UserID;
    public static string UserPassWord;

    public GameObject goLanguage;               //语言选择框
    public UILabel ul_language;                 //当前语言

    public UILabel ul_Number;                   //账号：
    public UILabel ul_Password;                 //密码：
    public UILabel ul_Guest;                    //游客登录
    public UILabel ul_Login;                    //登          录
    public UILabel lbCanPlayerTips;             //我已18岁…

    public UISprite spLogin;

    /// <summary>
    /// Filled lazily from ConfCountrycode, either in BeginGame or on the first area click, and
    /// handed to the area popup.
    /// </summary>
    List<CFG_Countrycode> lstAllCityName = new List<CFG_Countrycode>();
    List<CFG_Language> lstAllLanguageName = new List<CFG_Language>();
    /// <summary>
    /// Holds the account loaded in _OnShow. OnAccountChange compares the typed account against it
    /// to decide whether to clear the terms toggle.
    /// </summary>
    string strCurPlayerAccount = string.Empty;

    /// <summary>
    /// Set by crDownApkVerJson: true when the online major version is not newer than the local
    /// BundleVersionCode, false when a download is required.
    /// </summary>
    bool bNotDownloadNewClient = false;

    /// <summary>
    /// CheckApkLimit clears it, and crDownApkLimitJson sets it true only as its very last step. It
    /// therefore reads true only after every TagDef value from the limit JSON has been applied.
    /// </summary>
    public bool isHaveGMLimt = false;

    //游戏服务器的地址
    struct SAddress
    {
        public string Caption;
        public string IP;
        public int Port;

        public SAddress(string caption, string ip, int port)
        {
            Caption = caption;
            IP = ip;
            Port = port;
        }
    }

    /// <summary>
    /// Rebuilt in Start. Caption serves both as the popup item text and as the key
    /// OnSelectionChange matches on, so the first entry with a given caption wins.
    /// </summary>
    List<SAddress> ltSData = new List<SAddress>();

    /// <summary>
    /// Current target server. OnSelectionChange replaces it with the picked entry, and
    /// SetClosedBetaVersion replaces it with a fixed address.
    /// </summary>
    string sIP = "192.168.1.128";
    int sPort = 60005;

    public UILogin()
    {

    }

    public static bool isReConnect = false;
    /// <summary>
    /// Unity calls this once. It makes sure the UISystem and UITopNotice prefabs exist under
    /// Anchor_Center, then fills the server popup from ltSData.
    /// </summary>
    void Start()
    {
        //显示 UISystem
        GameObject goCenter = GameObject.Find("Anchor_Center");
        if (goCenter != null)
        {
            // UISystem is looked for only as a direct child of Anchor_Center, while UITopNotice
            // below is found by name anywhere in the scene.
            Transform transUISystem = goCenter.transform.Find("UISystem");
            if (transUISystem == null)
            {
                string path = "Prefab/UISystem";
                GameObject goPre = Resources.Load(path) as GameObject;
                GameObject go = (GameObject)GameObject.Instantiate(goPre);
                if (go != null)
                {
                    // Assigning transform.parent keeps the world position, so the prefab's local
                    // position and scale are read first and written back after reparenting.
                    Vector3 scale = go.transform.localScale;
                    Vector3 pos = go.transform.localPosition;
                    go.name = "UISystem";
                    go.transform.parent = goCenter.transform;
                    go.transform.localPosition = pos;
                    go.transform.localScale = scale;
                }
                // The UISystem copy starts hidden. _OnShow later turns it on or off according to
                // the SYSTEM_INFO client switch.
                go.SetActive(false);
                goPre = null;
                go = null;
            }
            transUISystem = null;

            //显示TopNotice
            GameObject goTopNotice = GameObject.Find("UITopNotice");
            if (goTopNotice == null)
            {
                string path = "Prefab/UITopNotice";
                GameObject goPre = Resources.Load(path) as GameObject;
                GameObject go = (GameObject)GameObject.Instantiate(goPre);
                if (go != null)
                {
                    Vector3 scale = go.transform.localScale;
                    Vector3 pos = go.transform.localPosition;
                    go.name = "UITopNotice";
                    go.transform.parent = goCenter.transform;
                    go.transform.localPosition = pos;
                    go.transform.localScale = scale; 
                    go.gameObject.SetActive(true);
                }
                goPre = null;
                go = null;
            }
            goTopNotice = null;
            goCenter = null;
        }

        // The server popup is hidden at once, so the list filled below is kept as data unless
        // something activates the popup again.
        CloseChooseInfo();     //隐藏服务器列表

        //服务器地址

        ltSData.Clear();
        ltSData.Add(new SAddress("张三服务器(6000)", "192.168.1.28", 6000));
        ltSData.Add(new SAddress("王五服务器(6003)", "192.168.1.28", 6003));
        ltSData.Add(new SAddress("王五gate2(60032)", "192.168.1.28", 60032));
        ltSData.Add(new SAddress("钱六菠萝服(7003)", "192.168.1.108", 7003));
        ltSData.Add(new SAddress("钱六服务器(7004)", "192.168.1.108", 7004));
        ltSData.Add(new SAddress("孙七菠萝服(6002)", "192.168.1.28", 6002));
        ltSData.Add(new SAddress("测试服务器(6005)", "192.168.1.28", 6005));
        ltSData.Add(new SAddress("外网（113.29）", "203.0.113.29", 6010));
        ltSData.Add(new SAddress("gate1（1.54）", "192.168.1.54", 6001));
        ltSData.Add(new SAddress("gate2（1.54）", "192.168.1.54", 6002));
        ltSData.Add(new SAddress("gate3（1.54）", "192.168.1.54", 6003));
        ltSData.Add(new SAddress("gate5（1.128）", "192.168.1.128", 30002));
        ltSData.Add(new SAddress("SNG压测gate1服（1.56）", "192.168.1.56", 6110));
        ltSData.Add(new SAddress("SNG压测gate2服（1.56）", "192.168.1.56", 6120));
        ltSData.Add(new SAddress("SNG压测gate3服（1.56）", "192.168.1.56", 6130));
		ltSData.Add(new SAddress("AppStore专服（6008）", "203.0.113.29", 6008));
		ltSData.Add(new SAddress("SNG测试专服（6543）", "203.0.113.29", 6543));

        // Popup items follow the ltSData order one to one, because each caption is added in list
        // order.
        ltServer.items.Clear();
        foreach (SAddress sAdd in ltSData)
        {
            ltServer.items.Add(sAdd.Caption);
        }
        // The default has to match a caption character for character, including the full-width
        // brackets. Otherwise OnSelectionChange finds no entry and sIP and sPort stay as they
        // were.
        ltServer.value = "SNG测试专服（6543）";
    }

    /// <summary>
    /// Runs each time the form is shown. It hides both the login and loading nodes, restores saved
    /// input and region, then either schedules AutoLogin for a relogin or shows the form directly
    /// when the game is already running.
    /// </summary>
    protected override void _OnShow()
    {
        spLogin.spriteName = "logo_table_v";
        // Language ID 1 keeps the plain sprite. Any other ID uses the "e_" variant, so the name
        // becomes "e_logo_table_v".
        if (LoginMgr.LanguageID != 1)
        {
            spLogin.spriteName = "e_" + spLogin.spriteName;
        }

        if (goLogin)
        {
            goLogin.SetActive(false);
        }

        if (goLoading)
        {
            goLoading.SetActive(false);
        }

        // The account is also kept in strCurPlayerAccount for OnAccountChange. The password is
        // stored encrypted and decrypted through StringUtility before it fills the field.
        edUserName.value = strCurPlayerAccount = PlayerPrefs.GetString("SYUserID", string.Empty);
        edPassword.value = StringUtility.Decrypt(PlayerPrefs.GetString("SYUserPassword", string.Empty));

        bool isArgee = false;
        // SYisAduoLogin records the previous login kind that BeginGame replays: 1 is saved account
        // and password, 2 is visitor, 3 is Facebook. Only kind 1 restores the terms flag from that
        // account's saved data; every other kind leaves the toggle unticked.
        int isAduoLogin = PlayerPrefs.GetInt("SYisAduoLogin", 0);
        if (isAduoLogin == 1)
        {
            PlayerAccountDate accountDate = GameSystem.Instance.mClient.mLoginMgr.GetAccountDateById(strCurPlayerAccount);
            if (accountDate != null)
            {
                isArgee = accountDate.bArgee;
            }
        }

        tgArgeeTips.value = isArgee;
 
        // Defaults to index 1 when nothing is saved. Both the -1 case and a missing config entry
        // show the placeholder label and leave the region unset.
        iCurChooseCountry = PlayerPrefs.GetInt("SY_LastChooseCCode", 1);
        if (iCurChooseCountry == -1)
        {
            lbArea.text = StringUtility.Localize(40010060, "国家/地区");
        }
        else
        {
            CFG_Countrycode country = ConfCountrycode.Instance.GetCfgItemByIDX(iCurChooseCountry);
            if (country == null)
            {
                lbArea.text = StringUtility.Localize(40010060, "国家/地区");
                iCurChooseCountry = -1;
            }
            else
            {
                // The label is the logogram, a space and a plus sign before the code; a code of 44
                // gives "<logogram> +44".
                lbArea.text = country.m_strLogogram + " +" + country.m_strCode;
                // This area code in LoginMgr is the value later passed to MELVARIOStartLogin.
                GameSystem.Instance.mClient.mLoginMgr.strAreaCode = country.m_strCode;
            }
        }

        // Hidden on every show. ShowLoginBtn turns it back on only when TagDef.isLimit is true.
        if (btGuest)
        {
            btGuest.gameObject.SetActive(false);
        }

        GameObject goCenter = GameObject.Find("Anchor_Center");
        if (goCenter != null)
        {
            Transform transUISystem = goCenter.transform.Find("UISystem");
            if (transUISystem != null)
            {
                GameObject goUISystem = transUISystem.gameObject;
                if (goUISystem)
                {
                    bool isShow = ClientSwitchUtility.GetSwitch(ClientSwitchType.SYSTEM_INFO);
                    goUISystem.SetActive(isShow);
                }
            }
        }

        // For a relogin, AutoLogin runs 0.5 seconds later through Invoke by name. Otherwise the
        // form appears only if BeginGame has already set isGameIng; on first launch it stays
        // hidden until BeginGame runs.
        if (NetworkManager.Instance.CurrentAction == NetworkAction.relogin)
        {
            Invoke("AutoLogin", 0.5f);
        }
        else
        {
            if (GameSystem.Instance.isGameIng)
            {
                ShowLoginBtn();
            }
        }
        // iLoginType is reset to 0 unless LoginMgr.isChangeLangua is set. A reopen with that flag
        // set keeps the earlier login type for AutoLogin.
        if (LoginMgr.isChangeLangua == false)
        {
            LoginMgr.iLoginType = 0;
        }

        lbVersion.text = "ver " + TagDef.BundleVersion + "(" + TagDef.BundleVersionCode + ")";

        lbForGetPassWorld.text = StringUtility.Localize(10000090, "忘记密码");
        // The forgot-password tip sits 20 units left of the label's left edge. With x = 300 and
        // width = 120, the tip goes to x = 160.
        float xLen = lbForGetPassWorld.transform.localPosition.x - lbForGetPassWorld.width - 20;
        goTipsForGet.transform.localPosition = new Vector3(xLen, goTipsForGet.transform.localPosition.y, goTipsForGet.transform.localPosition.z);
    }

    /// <summary>
    /// Checks the relogin action again because it runs 0.5 seconds after being scheduled. Without a
    /// region it clears the action and stops. Otherwise iLoginType picks the route: 0 shows the
    /// form if the game is running, 1, 2 and 3 restart the matching MELVARIO login. Every route
    /// that gets past the region check clears the action and sets bAutoLogin.
    /// </summary>
    void AutoLogin()
    {
        if (NetworkManager.Instance.CurrentAction == NetworkAction.relogin)
        {
            if (iCurChooseCountry == -1)
            {
                NetworkManager.Instance.CurrentAction = NetworkAction.none;
                return;
            }

            if (LoginMgr.iLoginType == 0)
            {
                if (GameSystem.Instance.isGameIng)
                {
                    ShowLoginBtn();
                }
            }
            else if (LoginMgr.iLoginType == 1)
            {
                MELVARIO.Instance.MELVARIOStartLogin(GameSystem.Instance.mClient.mLoginMgr.strAreaCode);
            }
            else if (LoginMgr.iLoginType == 2)
            {
                // The visitor route reads the id stored under SYGAMEUserID, which is an empty
                // string when none was saved.
                string strVisID = PlayerPrefs.GetString("SYGAMEUserID", string.Empty);
                MELVARIO.Instance.MELVARIOStartVisLogin(strVisID);
            }
            else if (LoginMgr.iLoginType == 3)
            {
                MELVARIO.Instance.MELVARIOStartFacebookLogin();
            }

            NetworkManager.Instance.CurrentAction = NetworkAction.none;

            LoginMgr.bAutoLogin = true;
        }
    }

    /// <summary>
    /// Disables the register button, hides the server popup and points sIP and sPort at one fixed
    /// server, overriding any popup choice.
    /// </summary>
    void SetClosedBetaVersion()
    {
        if (btnRegister != null)
        {
            btnRegister.enabled = false;
        }
        CloseChooseInfo();
        sIP = "203.0.113.29";
        sPort = 6010;
    }

    void CloseChooseInfo()
    {
        if (ltServer != null)
        {
            ltServer.gameObject.SetActive(false);
        }
    }

    public bool BNotDownloadNewClient
    {
        get
        {
            return bNotDownloadNewClient;
        }
        set
        {
            bNotDownloadNewClient = value;
        }
    }
    //测试是否需要下载新的客户端
    public void CheckApkVersion()
    {
        // Results come back later, either through BNotDownloadNewClient or through an update
        // message box.
        StartCoroutine(crDownApkVerJson());
    }

    public void CheckApkLimit()
    {
        // Cleared before the coroutine starts, so a true value left from an earlier run is never
        // read while the new request is still pending.
        isHaveGMLimt = false;
        StartCoroutine(crDownApkLimitJson());
    }

    /// <summary>
    /// Does nothing when FunctionUtility.IsBreakWWW returns false. Otherwise it fetches the limit
    /// JSON and quits the application when the body is empty or is not a non-empty JSON list. Only
    /// the first element of the list is read.
    /// </summary>
    IEnumerator crDownApkLimitJson()
    {
        bool canBreak = FunctionUtility.IsBreakWWW();
        if (!canBreak)
        {
            yield break;
        }
        string url = TagDef.GetUrlCheckLimit();
        UIWaitBlock.ShowUI(StringUtility.Localize(20000237, "Loading..."), 20, false, true);
        WWW www = new WWW(url);
        yield return www;

        if (string.IsNullOrEmpty(www.text))
        {
            LogMgr.Log(LogMgr.LOG_FLAG.LOG_TYPE_NORMAL, "apk Limit is not exist in gmtools");
            Application.Quit();
            yield break;
        }

        List<object> lstVer = Json.Deserialize(www.text) as List<object>;
        if (lstVer == null || lstVer.Count == 0)
        {
            LogMgr.Log(LogMgr.LOG_FLAG.LOG_TYPE_NORMAL, "apk Limit is not empty in gmtools");
            Application.Quit();
            yield break;
        }
        string isLimit = string.Empty;
        string sid = string.Empty;
        string sip = string.Empty;
        string sport = string.Empty;
        string strIsTest = string.Empty;
        Dictionary<string, object> mapVersion = lstVer[0] as Dictionary<string, object>;
        if (mapVersion.ContainsKey("review"))
        {
            isLimit = mapVersion["review"].ToString();
        }
        int iResult = int.Parse(isLimit);
        // Only a "review" value of 1 turns limit mode on; "0" leaves TagDef.isLimit false.
        TagDef.isLimit = iResult == 1;
        if (TagDef.isLimit)
        {
            if (mapVersion.ContainsKey("testing"))
            {
                strIsTest = mapVersion["testing"].ToString();
            }
            // When "testing" is missing, strIsTest stays empty, TryParse fails and sets iResult to
            // 0, so isTestInLimit becomes false.
            int.TryParse(strIsTest, out iResult);
            TagDef.isTestInLimit = iResult == 1;

            if (mapVersion.ContainsKey("review_sid"))
            {
                sid = mapVersion["review_sid"].ToString();
            }
            if (mapVersion.ContainsKey("review_sip"))
            {
                sip = mapVersion["review_sip"].ToString();
            }
            if (mapVersion.ContainsKey("review_sport"))
            {
                sport = mapVersion["review_sport"].ToString();
            }

            // The review server fields are stored as raw strings, empty for any missing key. They
            // are written only in limit mode; otherwise their earlier values stay.
            TagDef.review_sid = sid;
            TagDef.review_sip = sip;
            TagDef.review_sport = sport;
        }

        string isOpenLanguage = string.Empty;
        // The language picker is enabled when "multilang" is absent or equals 1. It is disabled
        // when the value is empty or any other number.
        if (mapVersion.ContainsKey("multilang"))
        {
            isOpenLanguage = mapVersion["multilang"].ToString();
            if (!string.IsNullOrEmpty(isOpenLanguage))
            {
                TagDef.isOpenLanguage = int.Parse(isOpenLanguage) == 1;
            }
            else
            {
                TagDef.isOpenLanguage = false;
            }
        }
        else
        {
            TagDef.isOpenLanguage = true;
        }


        // Set last, so a caller that sees true knows every TagDef assignment above has finished.
        this.isHaveGMLimt = true;
    }

    /// <summary>
    /// Uses the same fetch-and-quit pattern as the limit check, then compares "major" with the
    /// local BundleVersionCode. Online 12 against local 12 continues without a download; online 13
    /// against local 12 shows the mandatory update prompt.
    /// </summary>
    IEnumerator crDownApkVerJson()
    {
        bool canBreak = FunctionUtility.IsBreakWWW();
        if (!canBreak)
        {
            yield break;
        }
        string url = TagDef.GetUrlCheckVersion();
        UIWaitBlock.ShowUI(StringUtility.Localize(20000000, "检查版本..."), 20, false, true);
        WWW www = new WWW(url);
        yield return www;

        if (string.IsNullOrEmpty(www.text))
        {
            LogMgr.Log(LogMgr.LOG_FLAG.LOG_TYPE_NORMAL, "apk vision is not exist in gmtools");
            Application.Quit();
            yield break;
        }

        List<object> lstVer = Json.Deserialize(www.text) as List<object>;
        if (lstVer == null || lstVer.Count == 0)
        {
            LogMgr.Log(LogMgr.LOG_FLAG.LOG_TYPE_NORMAL, "apk vision is not empty in gmtools");
            Application.Quit();
            yield break;
        }
        string mainVer = string.Empty;
        string apkUrl = string.Empty;
        Dictionary<string, object> mapVersion = lstVer[0] as Dictionary<string, object>;
        if (mapVersion.ContainsKey("major"))
        {
            mainVer = mapVersion["major"].ToString();
        }
        if (mapVersion.ContainsKey("download"))
        {
            apkUrl = mapVersion["download"].ToString();
        }
        int iOnlineMainVer = int.Parse(mainVer);
        int iLocalMainVer = int.Parse(TagDef.BundleVersionCode);
        if (iOnlineMainVer <= iLocalMainVer)
        {
            // On this path the wait block stays up; it is hidden only when the update prompt is
            // about to appear.
            BNotDownloadNewClient = true;
        }
        else
        {
            UIWaitBlock.HideUI();
            BNotDownloadNewClient = false;
            // The download URL travels as the message data and reaches OnConfirmDownObb through
            // msg.data.
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000001, "提示"), StringUtility.Localize(20000002, "游戏客户端必须更新才能继续游戏!"), this.gameObject, "OnConfirmDownObb", apkUrl);
        }

    }

    /// <summary>
    /// Opens the download URL and then quits, so an outdated client cannot go on after the prompt
    /// is confirmed.
    /// </summary>
    public void OnConfirmDownObb(UIMessageBox.Message msg)
    {
        System.Object obj_data = msg.data;
        string strUrl = obj_data.ToString();
        Application.OpenURL(strUrl);
        Application.Quit();
    }

    public void InitSDKCore()
    {
        StartCoroutine(crPlatformInitialize());
    }
    /// <summary>
    /// Starts MELVARIO initialization only if it has not run yet, then checks bInited every 0.2
    /// seconds and hides the wait block once it turns true.
    /// </summary>
    IEnumerator crPlatformInitialize()
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(20000003, "初始化内嵌平台..."), 8, true);

        if (!MELVARIO.Instance.bInited)
        {
            MELVARIO.Instance.MELVARIOInitialize();
        }
        while (!MELVARIO.Instance.bInited)
        {
            yield return new WaitForSeconds(0.2f);
        }

        UIWaitBlock.HideUI();
    }

    /// <summary>
    /// Per-instance guard, so DownBroadcast fetches and shows the notice at most once for each form
    /// instance.
    /// </summary>
    bool bAlreadyShowedBroadCast = false;
    public void DownBroadcast()
    {
        StartCoroutine(crShowUIBroadcast());
    }
    /// <summary>
    /// Set true whenever no notice is shown, whether because the response is empty or because the
    /// form or its UIBroadcast component could not be found.
    /// </summary>
    public static bool bCloseedShowBroadCast = false;////是否关闭了公告的显示

    IEnumerator crShowUIBroadcast()
    {
        if (bAlreadyShowedBroadCast)
        {
            yield break;
        }

        bAlreadyShowedBroadCast = true;

        //获取广播列表
        WWW wwwBroadCast = new WWW(TagDef.GetUrlGMNotice());
        yield return wwwBroadCast;
        // The wait block is hidden as soon as the request ends, whether or not a notice follows.
        UIWaitBlock.HideUI();

        if (string.IsNullOrEmpty(wwwBroadCast.text))
        {
            bCloseedShowBroadCast = true;
            yield break;
        }

        GameObject goForm = UIFormRes.GetUIForm("UIBroadCast", "Prefab/UIBroadCast", "Anchor_Center_Up");
        if (!goForm)
        {
            bCloseedShowBroadCast = true;
            yield break;
        }

        UIBroadcast frBC = goForm.GetComponent<UIBroadcast>();
        if (!frBC)
        {
            bCloseedShowBroadCast = true;
            yield break;
        }
        // The form is shown modally first, then filled from the fetched JSON text.
        UIFormManager.Instance.ShowUIFormModal(frBC);

        frBC.ParseAndShowJson(wwwBroadCast.text);
    }

    /// <summary>
    /// Cache for the FixBrokenWord text asset, which is loaded only on the first call.
    /// </summary>
    string chineseTxt = null;
    public UIFont baseFont;

    //开始游戏
    public void BeginGame()
    {
        // Entry point for the first login attempt. It sets isGameIng, which _OnShow checks, then
        // decides whether to replay the saved login kind or just show the form.
        lstAllCityName = ConfCountrycode.Instance.GetAllAreaName();

        // Stores the current time in ticks (100-nanosecond units) as the last resource-check time.
        AssetUpdate.lLastResCheckTime = System.DateTime.Now.Ticks;

        GameSystem.Instance.isGameIng = true;
        //修复断字
        FixBrokenWord();

        LoginMgr.iLoginType = 0;
        //取出账号信息，查看是否有多个登录平台选择或者是否之前有登录过
        int isAduoLogin = PlayerPrefs.GetInt("SYisAduoLogin", 0);

        // Only the saved account-and-password kind needs a valid region. A missing region or
        // config entry shows the form instead of logging in.
        if (isAduoLogin == 1)
        {
            iCurChooseCountry = PlayerPrefs.GetInt("SY_LastChooseCCode", 1);
            if (iCurChooseCountry == -1)
            {
                lbArea.text = StringUtility.Localize(40010060, "国家/地区");

                ShowLoginBtn();
                return;
            }

            CFG_Countrycode country = ConfCountrycode.Instance.GetCfgItemByIDX(iCurChooseCountry);
            if (country == null)
            {
                lbArea.text = StringUtility.Localize(40010060, "国家/地区");
                iCurChooseCountry = -1;
                ShowLoginBtn();
                return;
            }

            lbArea.text = country.m_strLogogram + " +" + country.m_strCode;
            GameSystem.Instance.mClient.mLoginMgr.strAreaCode = country.m_strCode;
        }

        // Outside limit mode, an unticked terms toggle stops every automatic login and shows the
        // form. In limit mode the toggle is ignored here.
        if (!TagDef.isLimit && !tgArgeeTips.value)
        {
            ShowLoginBtn();
            return;
        }

        if (isAduoLogin == 1)
        {
            string username = PlayerPrefs.GetString("SYUserID");
            string userpass = StringUtility.Decrypt(PlayerPrefs.GetString("SYUserPassword"));

            // Both the saved account and the decrypted password must be non-empty. If either is
            // empty, control falls through to ShowLoginBtn at the end.
            if (username != null && userpass != null && username.Length > 0 && userpass.Length > 0)
            {
                DoingLogin(username, userpass);
                return;
            }
        }
        else if (isAduoLogin == 2)
        {
            // The visitor replay calls MELVARIO directly with the stored id and does not go
            // through AssetUpdate.CheckResUpdate, unlike OnClickGuest.
            UIWaitBlock.ShowUI(StringUtility.Localize(20000011, "连接服务器..."), 60, false, false);
            string strVisID = PlayerPrefs.GetString("SYGAMEUserID", string.Empty);
            MELVARIO.Instance.MELVARIOStartVisLogin(strVisID);
            return;
        }
        else if (isAduoLogin == 3)
        {
            MELVARIO.Instance.MELVARIOStartFacebookLogin();
            return;
        }

        ShowLoginBtn();
    }

    /// <summary>
    /// Tap guard for OnClickLogin. It is set when a login starts and cleared by ReSetCanLogin,
    /// which runs 0.5 seconds later through Invoke and also at the start of ShowLoginBtn.
    /// </summary>
    bool bLogin = false;
    public void ReSetCanLogin()
    {
        bLogin = false;
    }
    /// <summary>
    /// Loads the text asset once, then asks the dynamic font to rasterize those characters into its
    /// texture so their glyphs are ready when labels need them.
    /// </summary>
    public void FixBrokenWord()
    {
        if (chineseTxt == null)
        {
            chineseTxt = ((TextAsset)Resources.Load("SetupRes/Config/FixBrokenWord")).ToString();
        }
        baseFont.dynamicFont.RequestCharactersInTexture(chineseTxt);
    }

    /// <summary>
    /// Makes the login node visible and hides the loading node. It then sets guest, terms and
    /// language visibility from the TagDef flags and re-localizes placeholders and labels, so the
    /// texts follow the current language each time the form is shown.
    /// </summary>
    public void ShowLoginBtn()
    {
        ReSetCanLogin();

        if (goLogin)
        {
            goLogin.SetActive(true);
        }

        if (goLoading)
        {
            goLoading.SetActive(false);
        }

        if (btGuest)
        {
            // The guest button appears only in limit mode.
            if (TagDef.isLimit)
            {
                btGuest.gameObject.SetActive(true);
            }
            else
            {
                btGuest.gameObject.SetActive(false);
            }
        }

        if (tgArgeeTips)
        {
            // The terms toggle is hidden only in limit mode without testing. This is the same
            // condition under which OnClickLogin skips the terms check.
            if (TagDef.isLimit && !TagDef.isTestInLimit)
            {
                tgArgeeTips.gameObject.SetActive(false);
            }
            else
            {
                tgArgeeTips.gameObject.SetActive(true);
            }
        }

        if (ul_language)
        {
            int language = LoginMgr.LanguageID;

            // When LanguageID is 1 the label shows the name of language config entry 2. For any
            // other ID it shows entry 1.
            switch (language)
            {
                case 1:
                    CFG_Language item1 = ConfLanguage.Instance.GetCfgItemByIDX(2);
                    if (item1 != null)
                    {
                        ul_language.text = item1.m_strName;
                    }
                    break;

                default:
                    CFG_Language item = ConfLanguage.Instance.GetCfgItemByIDX(1);
                    if (item != null)
                    {
                        ul_language.text = item.m_strName;
                    }
                    break;
            }
        }

        if (goLanguage)
        {
            goLanguage.SetActive(TagDef.isOpenLanguage ? true : false);
        }

        if (edUserName)
        {
            edUserName.defaultText = StringUtility.Localize(10000146, "手机号码");
        }

        if (edPassword)
        {
            edPassword.defaultText = StringUtility.Localize(10000092, "输入密码");
        }

        if (lbForGetPassWorld)
        {
            lbForGetPassWorld.text = StringUtility.Localize(10000090, "忘记密码?");
            // Same placement as in _OnShow, repeated because the label text, and so its width, may
            // have changed with the language.
            float xLen = lbForGetPassWorld.transform.localPosition.x - lbForGetPassWorld.width - 20;
            goTipsForGet.transform.localPosition = new Vector3(xLen, goTipsForGet.transform.localPosition.y, goTipsForGet.transform.localPosition.z);
        }

        if (ul_Guest)
        {
            ul_Guest.text = StringUtility.Localize(10000095, "游客登录");
        }

        if (ul_Login)
        {
            ul_Login.text = StringUtility.Localize(50070006, "登          录");
        }

        if (lbCanPlayerTips)
        {
            lbCanPlayerTips.text = StringUtility.Localize(10000094, "我已年满18岁并已阅读《德友圈软件许可及服务器协议》");
        }
    }

    //点击登录
    public void OnClickLogin()
    {
        // Ignores taps while an earlier attempt is inside its 0.5 second window.
        if (bLogin)
        {
            return;
        }

        //选择地区
        if (iCurChooseCountry == -1)
        {
            //地区填入错误
            string strMsg = StringUtility.Localize(20000292, "请选择地区");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strMsg);
            return;
        }

        string username = edUserName.value;
        // An empty account shows a prompt and stops before UserID is set.
        if (username == string.Empty || username.Length == 0)
        {
            //用户名为空
            string strMsg = StringUtility.Localize(20000163, "请输入账号！");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strMsg);
            return;
        }

        UserID = username;

        string userpass = edPassword.value;
        if (userpass == string.Empty || userpass.Length == 0)
        {
            //密码为空
            string strMsg = StringUtility.Localize(20000164, "请输入密码！");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strMsg);
            return;
        }
        UserPassWord = userpass;

        // Terms acceptance is required outside limit mode and in limit mode while testing,
        // matching when ShowLoginBtn shows the toggle.
        if (!TagDef.isLimit || TagDef.isTestInLimit)
        {
            if (!tgArgeeTips.value)
            {
                string strMsg = StringUtility.Localize(20001177, "请先阅读并同意服务条款");
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strMsg);
                return;
            }
        }

        UIWaitBlock.ShowUI(StringUtility.Localize(20000011, "连接服务器..."), 60, false, false);

        // bLogin is set before the update check and cleared 0.5 seconds later, so a second tap
        // within that time is dropped.
        bLogin = true;
        // Login continues in OnCheckUpdateCallBack only after the resource check reports no
        // update.
        AssetUpdate.CheckResUpdate(OnCheckUpdateCallBack);

        Invoke("ReSetCanLogin", 0.5f);
    }

    //点击注册
    public void OnClickRegister()
    {
        // Register, forgot-password and terms all open the same UIRegister form and differ only in
        // their InitUi arguments: none, (true) and (false, true).
        UIRegister frRegiser = UIFormManager.OpenForm<UIRegister>(UILayerType.LATER_UP);
        if (frRegiser != null)
        {
            frRegiser.InitUi();
        }
    }

    //选择不同服务器
    public void OnSelectionChange()
    {
        // Matches by caption against the popup value. The first matching entry sets the label and
        // target; no match leaves everything unchanged.
        foreach (SAddress serAdd in ltSData)
        {
            if (serAdd.Caption == ltServer.value)
            {
                lbCurChoose.text = ltServer.value;
                sIP = serAdd.IP;
                sPort = serAdd.Port;
                break;
            }
        }
    }

    //登录处理
    void DoingLogin(string username, string userpass)
    {
        // Returns without any message when no region is chosen, leaving whatever the caller showed
        // before.
        if (iCurChooseCountry == -1)
        {
            return;
        }

        UserID = username;
        UserPassWord = userpass;

        UIWaitBlock.ShowUI(StringUtility.Localize(20000011, "连接服务器..."), 60, false, false);
        MELVARIO.Instance.MELVARIOStartLogin(GameSystem.Instance.mClient.mLoginMgr.strAreaCode);
    }

    public void OnClickForgetPass()
    {
        UIRegister frRegiser = UIFormManager.OpenForm<UIRegister>(UILayerType.LATER_UP);
        if (frRegiser != null)
        {
            frRegiser.InitUi(true);
        }
    }

    /// <summary>
    /// Does not require a region. It asks for terms only outside limit mode, then runs the update
    /// check before the visitor login.
    /// </summary>
    public void OnClickGuest()
    {
        if (!TagDef.isLimit && !tgArgeeTips.value)
        {
            string strMsg = StringUtility.Localize(20001177, "请先阅读并同意服务条款");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strMsg);
            return;
        }

        UIWaitBlock.ShowUI(StringUtility.Localize(20000011, "连接服务器..."), 60, false, false);
        AssetUpdate.CheckResUpdate(OnCheckUpdateCallBackAndViLogin);
    }

    public void SetProgress(float fVal)
    {
        if (spLoading)
        {
            spLoading.fillAmount = fVal;
        }

        if (lbLoading)
        {
            // The percentage is truncated by the int cast, so 0.456 shows "45%".
            lbLoading.text = (int)(fVal * 100) + "%";
        }
    }

    public void ShowLoading()
    {
        if (goLoading)
        {
            goLoading.SetActive(true);
        }

        if (lbLoading)
        {
            lbLoading.text = "0%";
        }

        if (spLoading)
        {
            spLoading.fillAmount = 0;
        }
    }

    public void SetShowTitle(string strMsg)
    {
        if (lbLoading)
        {
            lbLoading.text = strMsg;
        }
    }

    /// <summary>
    /// Loads the region list on first use and opens the popup with the current index. The popup
    /// reports back by name to OnChooseAreaBack.
    /// </summary>
    public void OnClickChooseArea()
    {
        if (lstAllCityName == null || lstAllCityName.Count == 0)
        {
            lstAllCityName = ConfCountrycode.Instance.GetAllAreaName();
        }

        UIPopupListUnity.ShowUI(lstAllCityName, iCurChooseCountry, this.gameObject, "OnChooseAreaBack", StringUtility.Localize(10000174, "请选择国家或地区"));
    }

    public void OnChooseAreaBack(int iChoose)
    {
        // Choosing the current index does nothing. When no config entry is found, the index still
        // changes but the label, area code and saved preference do not.
        if (iCurChooseCountry != iChoose)
        {
            iCurChooseCountry = iChoose;
            CFG_Countrycode countryData = ConfCountrycode.Instance.GetCfgItemByAreaName(iCurChooseCountry);
            if (countryData != null)
            {
                lbArea.text = countryData.m_strLogogram + " +" + countryData.m_strCode;
                GameSystem.Instance.mClient.mLoginMgr.strAreaCode = countryData.m_strCode;
                PlayerPrefs.SetInt("SY_LastChooseCCode", iCurChooseCountry);
            }
        }
    }

    public void OnClickChooseLanguage()
    {
        if (lstAllLanguageName == null || lstAllLanguageName.Count == 0)
        {
            lstAllLanguageName = ConfLanguage.Instance.GetAllLanguageName();
        }
        UILanguageList.ShowUI(lstAllLanguageName, iCurChooseLanguage, this.gameObject, "OnChooseLanguageBack", StringUtility.Localize(10000175, "请选择语言"));
    }

    /// <summary>
    /// A new language updates LanguageID and saves it, reloads every listed config table, then
    /// hides all forms and reopens UILogin so its texts are rebuilt in the new language.
    /// </summary>
    public void OnChooseLanguageBack(int iChoose)
    {
        if (iCurChooseLanguage != iChoose)
        {
            iCurChooseLanguage = iChoose;
            CFG_Language languageData = ConfLanguage.Instance.GetCfgItemByIDX(iCurChooseLanguage);
            if (languageData != null)
            {
                // Reloading happens only when the chosen entry's m_idx differs from the active ID,
                // even if the list index changed.
                if (LoginMgr.LanguageID != languageData.m_idx)
                {
                    LoginMgr.LanguageID = languageData.m_idx;
                    PlayerPrefs.SetInt("SY_LastChooseLanguage", languageData.m_idx);

                    ConfigMgr.UpdateLanguage();
                    Singleton<BaseDataMgr>.Instance.LanguageChange();

                    ConfStore.Instance.LanguageChange();
                    ConfCharge.Instance.LanguageChange();
                    ConfCity.Instance.LanguageChange();
                    ConfResCode.Instance.LanguageChange();
                    ConfCareer.Instance.LanguageChange();
                    ConfCountrycode.Instance.LanguageChange();

                    // Tables are reloaded before the forms are reopened, so the reopened UILogin
                    // reads data already in the new language.
                    UIFormManager.Instance.HideAllForms();
                    UIFormManager.OpenForm<UILogin>(UILayerType.LATER_UP);
                }
            }
        }
    }

    /// <summary>
    /// With no update, account login starts with the stored area code. With an update, the wait
    /// block is hidden and a restart prompt is shown with OnConfirmExit handled on the UIRoot
    /// object; no prompt appears if there is no UIRoot.
    /// </summary>
    public void OnCheckUpdateCallBack(bool bUpdate)
    {
        if (!bUpdate)
        {
            MELVARIO.Instance.MELVARIOStartLogin(GameSystem.Instance.mClient.mLoginMgr.strAreaCode);
        }
        else
        {
            UIWaitBlock.HideUI();
            UIRoot rt = GameObject.FindObjectOfType<UIRoot>();
            if (rt != null)
            {
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000001, "提示"), StringUtility.Localize(20000321, "游戏有更新，请完全结束进程后重新启动。谢谢！"), rt.gameObject, "OnConfirmExit");
            }
        }
    }

    /// <summary>
    /// Same as OnCheckUpdateCallBack, except that with no update it starts the visitor login with
    /// the id stored under SYGAMEUserID.
    /// </summary>
    public void OnCheckUpdateCallBackAndViLogin(bool bUpdate)
    {
        if (!bUpdate)
        {
            string strVisID = PlayerPrefs.GetString("SYGAMEUserID", string.Empty);
            MELVARIO.Instance.MELVARIOStartVisLogin(strVisID);
        }
        else
        {
            UIWaitBlock.HideUI();
            UIRoot rt = GameObject.FindObjectOfType<UIRoot>();
            if (rt != null)
            {
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000001, "提示"), StringUtility.Localize(20000321, "游戏有更新，请完全结束进程后重新启动。谢谢！"), rt.gameObject, "OnConfirmExit");
            }
        }
    }

    /// <summary>
    /// Same checks as OnClickGuest, except that after the update check it starts the Facebook
    /// login.
    /// </summary>
    public void OnClickFacebook()
    {
        if (!TagDef.isLimit && !tgArgeeTips.value)
        {
            string strMsg = StringUtility.Localize(20001177, "请先阅读并同意服务条款");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strMsg);
            return;
        }

        UIWaitBlock.ShowUI(StringUtility.Localize(20000011, "连接服务器..."), 60, false, false);
        AssetUpdate.CheckResUpdate(OnCheckUpdateCallBackAndFacebookLogin);
    }

    public void OnCheckUpdateCallBackAndFacebookLogin(bool bUpdate)
    {
        // Unlike the account and visitor callbacks, this one hides the wait block before it starts
        // the login.
        UIWaitBlock.HideUI();
        if (!bUpdate)
        {
            MELVARIO.Instance.MELVARIOStartFacebookLogin();
        }
        else
        {
            UIRoot rt = GameObject.FindObjectOfType<UIRoot>();
            if (rt != null)
            {
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000001, "提示"), StringUtility.Localize(20000321, "游戏有更新，请完全结束进程后重新启动。谢谢！"), rt.gameObject, "OnConfirmExit");
            }
        }
    }

    /// <summary>
    /// Typing a different account from the one loaded in _OnShow unticks the terms toggle, so
    /// acceptance has to be given again for the new account.
    /// </summary>
    public void OnAccountChange()
    {
        string strAccount = edUserName.value;
        if (strAccount != strCurPlayerAccount)
        {
            tgArgeeTips.value = false;
        }
    }

    public void OnClickCheckTips()
    {
        UIRegister frRegiser = UIFormManager.OpenForm<UIRegister>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, "UIRegister", false, "UILogin");
        if (frRegiser != null)
        {
            frRegiser.InitUi(false, true);
        }
    }
}
