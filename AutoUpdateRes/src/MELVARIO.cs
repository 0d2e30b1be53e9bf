/*
 * Bridges the game to a native Android plugin. Each public request method fills a string-keyed
 * dictionary. GetBaseParamString then stamps it with a uri naming the operation and with the
 * TagDef.isLimit flag. Request serializes it to JSON and passes it to the current Unity activity's
 * MELVARIOPlatformRequest method. Replies come in as JSON text through MELVARIOPlatformCallBack,
 * which parses them and dispatches on their uri field to the handlers that Awake registers in
 * CallbackSet. Those handlers read the result code under SDKConstValue.z_rs, hide the wait
 * overlay, show localized messages, update PlayerPrefs and drive the login state kept in LoginMgr
 * and GameSystem.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using MiniJSON;

public class MELVARIO : MonoBehaviour
{
    /// <summary>
    /// Signature shared by every reply handler; each one receives the whole parsed reply
    /// dictionary, including the uri it was dispatched on and whatever result fields it carries.
    /// </summary>
    private delegate void Handle(Dictionary<string, object> Data);
    /// <summary>
    /// Assigned in Awake, so it stays null until this component has awakened; if a second MELVARIO
    /// awakens, it replaces the first one here.
    /// </summary>
    public static MELVARIO Instance;

    /// <summary>
    /// Handle to the UnityPlayer Java class, created on the first request and reused afterwards;
    /// only the currentActivity lookup is repeated on each call.
    /// </summary>
    private AndroidJavaClass jc;

    /// <summary>
    /// Maps a reply's uri to its handler. It is filled only in Awake, and a reply whose uri matches
    /// no key is ignored by MELVARIOPlatformCallBack.
    /// </summary>
    Dictionary<string, Handle> CallbackSet = new Dictionary<string, Handle>();

    public MELVARIO()
    {
    }

    /// <summary>
    /// Becomes true only when a reply is dispatched to sInitCall; MELVARIOInitialize does not set
    /// it, and nothing in this class sets it back to false.
    /// </summary>
    public bool bInited { get; private set; }
    #region Base Func







    /*
         * 功能接口 
         */
    private string MELVARIOPlatformRequest(string strJson)
    {
        // The Java class handle is created lazily; AndroidJavaClass needs an Android player
        // runtime, so this path only does real work on a device.
        if(this.jc == null)
        {
            this.jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        }
		//Android 调用插件
        AndroidJavaObject jo = this.jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Invokes the activity's MELVARIOPlatformRequest with the JSON text as its single argument
        // and returns the string it gives back. Request decides whether that string is used.
        return jo.Call<string>("MELVARIOPlatformRequest", new object[] { strJson });
    }

    #region JSON function
    /// <summary>
    /// Serializes with MiniJSON. It returns an empty string for null or empty input and when
    /// serialization throws; the exception is logged, not rethrown.
    /// </summary>
    private string GetJsonString(Dictionary<string, object> param)
    {
        try
        {
            // An empty dictionary yields "" rather than "{}". GetBaseParamString always adds uri
            // and isLimit first, so requests built through it always serialize.
            if (param != null && param.Count > 0)
                return Json.Serialize(param);
        }
        catch (Exception ex)
        {
            Debug.LogException(ex);
        }
        return string.Empty;
    }

    /// <summary>
    /// Parses a JSON object. It returns null for null, empty or whitespace-only text and for a
    /// parse exception. It also returns null for valid JSON whose top level is not an object,
    /// because the as-cast fails then.
    /// </summary>
    private Dictionary<string, object> GetJsonObject(string jsonStr)
    {
        try
        {
            if (jsonStr != null && jsonStr.Trim().Length > 0)
                return (Json.Deserialize(jsonStr) as Dictionary<string, object>);
        }
        catch (Exception ex)
        {
            Debug.LogException(ex);
        }
        return null;
    }

    /// <summary>
    /// Mutates the caller's dictionary: it adds uri, the operation name the native side receives,
    /// and the isLimit flag, overwriting any earlier values under those keys. Example:
    /// GetBaseParamString("sLogout", empty dictionary) produces JSON with exactly the two keys uri
    /// and isLimit.
    /// </summary>
    private string GetBaseParamString(string uri, Dictionary<string, object> param)
    {
        param["uri"] = uri;
        param["isLimit"] = TagDef.isLimit;
        return GetJsonString(param);
    }

    /// <summary>
    /// Sends the JSON and parses the native call's return string only when needResult is true;
    /// otherwise the return is discarded and null comes back. Only MELVARIOBindUserAttrs asks for
    /// the result; every other caller here relies on a later reply through
    /// MELVARIOPlatformCallBack.
    /// </summary>
    private Dictionary<string, object> Request(string param, bool needResult = false)
    {
        string mRequestFlag = MELVARIOPlatformRequest(param);
        if (needResult)
            return GetJsonObject(mRequestFlag);
        return null;
    }
    #endregion

    /// <summary>
    /// Sets Instance and registers each handler under the exact uri string a reply must carry to
    /// reach it. Until this runs, CallbackSet is empty and every incoming reply is dropped.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        CallbackSet.Add("sInitCall", sInitCall);
        CallbackSet.Add("sLoginCall", sLoginCall);
        CallbackSet.Add("sPayCall", sPayCall);
        CallbackSet.Add("sGetVaildNumCall", sGetVaildNumCall);
        CallbackSet.Add("sRregisterByMobileNumsCall", sRregisterByMobileNumsCall);
        CallbackSet.Add("sUpdateMimaCall", sUpdateMimaCall);
        CallbackSet.Add("sLogoutCall", sLogoutCall);
        CallbackSet.Add("sVaildNumCall", sVaildNumCall);
        CallbackSet.Add("sVisAccountCall", sVisAccountCall);
        CallbackSet.Add("sShowNotMessage", sShowNotMessage);
        CallbackSet.Add("sGetNewTokenCall", sGetNewTokenCall);
        // sNonetwork serves several operations: it reads the failed request's name from the
        // reply's oUri field rather than from uri.
        CallbackSet.Add("sNonetwork", sNonetwork);
        CallbackSet.Add("sGetExitClubVaildNumCall", sGetExitClubVaildNumCall);
        CallbackSet.Add("sExitClubVaildNumsCall", sExitClubVaildNumsCall);
        CallbackSet.Add("sGetExitClubVaildNumByOtherCall", sGetExitClubVaildNumByOtherCall);
    }

    /// <summary>
    /// A synchronous query. It joins the attributes with commas, so {"a","b"} becomes "a,b", and it
    /// returns the z_rs field of the immediate reply as text. It returns null for null input, for
    /// an empty or unparseable reply, and for a reply without z_rs.
    /// </summary>
    public string MELVARIOBindUserAttrs(string[] attrs)
    {
        if (attrs == null)
            return null;

        Dictionary<string, object> param = new Dictionary<string, object>();
        param["attrs"] = string.Join(",", attrs);

        Dictionary<string, object> data = Request(GetBaseParamString("sBindUserAttrs", param), true);
        if (data == null || !data.ContainsKey(SDKConstValue.z_rs))
            return null;

        return data[SDKConstValue.z_rs].ToString();
    }

    /// <summary>
    /// Sends sInit with only the base keys. bInited turns true later, when an sInitCall reply is
    /// dispatched.
    /// </summary>
    public void MELVARIOInitialize()
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        Request(GetBaseParamString("sInit", param), false);
    }

    /// <summary>    
    /// 功能：重新获取登陆者新的token  
    /// </summary>  
    public void GetNewToken(string oldToken)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        // The outcome is handled in sGetNewTokenCall, which passes a returned token to the
        // client's ReLogin.
        param["oldtoken"] = oldToken;
        Request(GetBaseParamString("getNewToken", param));
    }

    /// <summary>    
    /// 功能：验证账号登录账号  
    /// </summary>  
    public void MELVARIOStartLogin(string code)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        // Credentials come from the static UILogin fields, so they must be set before this call.
        // The area code is prefixed with "+", so "1" becomes "+1".
        param["mobileNum"] = UILogin.UserID;
        param["code"] = "+" + code;
        // The password is passed through Utilities.MD5Str and lowercased into the mima field; the
        // automatic retries in sLoginCall and sLogoutCall build mima the same way.
        param["mima"] = Utilities.MD5Str(UILogin.UserPassWord).ToLower();

        Request(GetBaseParamString("sLogin", param));
    }

    /// <summary>    
    /// 功能：游客登录账号  
    /// </summary>  
    public void MELVARIOStartVisLogin(string strNum)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        // Carries only the number. sLoginCall treats a reply whose type is "vlogin" as a visitor
        // login and passes login kind 2 to the client.
        param["mobileNum"] = strNum;

        Request(GetBaseParamString("visitorLogin", param));
    }

    /// <summary>    
    /// 功能：facebook登录账号  
    /// </summary>  
    public void MELVARIOStartFacebookLogin()
    {
        // Sends only the base keys uri and isLimit.
        Dictionary<string, object> param = new Dictionary<string, object>();

        Request(GetBaseParamString("sFacebookLogin", param));
    }

    /// <summary>    
    /// 功能：获取验证码（注册、忘记密码及账号绑定时）  
    /// </summary>  
    /// <param Name="strPhoneNum">手机账号</param>  
    public void MELVARIOGetVailNum(VailNumType type, string code, string strPhoneNum)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        // Maps the enum to the itype string. Any other VailNumType returns here, so nothing is
        // sent and no reply will follow.
        switch (type)
        {
            case VailNumType.REGISTER:
                {
                    param["itype"] = "register";
                    break;
                }
            case VailNumType.CHANGEPASS:
                {
                    param["itype"] = "updatemima";
                    break;
                }
            case VailNumType.ACCOUNTBINDING:
                {
                    param["itype"] = "bindmobile";
                    break;
                }
            default:
                {
                    return;
                }
        }
        // sGetVaildNumCall reads an itype field from its reply, when present, to pick the
        // z_mobile_use_error message.
        param["mobileNum"] = strPhoneNum;
        param["code"] = "+" + code;
        Request(GetBaseParamString("sGetVaildNum", param));
    }

    /// <summary>    
    /// 功能：获取俱乐部验证码
    /// </summary>  
    /// <param Name="strPhoneNum">手机账号</param>  
    public void MELVARIOGetExitClubVaildNum(string code, string strPhoneNum,int club_id)
    {
        // itype is fixed to "exitclub" and the club id is sent as a decimal string; the area code
        // gets the same "+" prefix as the login requests.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["code"] = "+" + code;
        param["mobileNum"] = strPhoneNum;
        param["itype"] = "exitclub";
        param["clubid"] = club_id.ToString();
        Request(GetBaseParamString("sGetExitClubVaildNum", param));
    }

    /// <summary>    
    /// 功能：退出俱乐部验证码
    /// </summary>  
    public void MELVARIOExitClubVaildNums(string code, string strPhoneNum,string vnum,int club_id)
    {
        // Same identifying fields as MELVARIOGetExitClubVaildNum, plus the code the user entered,
        // sent as vnum. A success reply handled by sExitClubVaildNumsCall passes exit_code on to
        // UIDismissClub.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["code"] = "+" + code;
        param["mobileNum"] = strPhoneNum;
        param["vnum"] = vnum;
        param["itype"] = "exitclub";
        param["clubid"] = club_id.ToString();
        Request(GetBaseParamString("sExitClubVaildNums", param));
    }

    public void SendExitClubVaildNumsByOther(int clubid)
    {
        // Sends only the club id, with no phone number or code. On success,
        // sGetExitClubVaildNumByOtherCall sends the exit for ClubUtility.SelectClubID, not for the
        // id sent here.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["clubid"] = clubid.ToString();
        Request(GetBaseParamString("sExitClubVaildNumsByOther",param));
    }

    public void MELVARIOStartPay(int id)
    {
        Dictionary<string, object> dict = new Dictionary<string, object>();
        // GetBaseParamString overwrites this entry with the same "sPay" value.
        dict["uri"] = "sPay";
        dict["id"] = id.ToString();
        // Player id from AvatarUtility, as a decimal string.
        dict["roleid"] = AvatarUtility.GetPlayerID().ToString();
        // sid is added only when TagDef.isLimit is true; GetBaseParamString also sends that same
        // flag as isLimit.
        if (TagDef.isLimit)
        {
            dict["sid"] = TagDef.review_sid;
        }

        Request(GetBaseParamString("sPay", dict));
    }

    /// <summary>
    /// Same as MELVARIOStartPay, plus the platform name, the language type, and display strings for
    /// the product name and price.
    /// </summary>
    public void MELVARIOStartPayAndroid(int id,int iLangType,string strName,string strPriceDis,string strPrice)
    {
        Dictionary<string, object> dict = new Dictionary<string, object>();
        dict["uri"] = "sPay";
        dict["id"] = id.ToString();
        dict["roleid"] = AvatarUtility.GetPlayerID().ToString();
        if (TagDef.isLimit)
        {
            dict["sid"] = TagDef.review_sid;
        }

        // The constant returned by MELVARIOGetPlatformName.
        dict["platformName"] = MELVARIOGetPlatformName();
        dict["langType"] = iLangType.ToString();
        dict["name"] = strName;
        // The strPriceDis argument travels under the key code, not price.
        dict["code"] = strPriceDis;
        dict["price"] = strPrice;

        Request(GetBaseParamString("sPay", dict));
    }

    /// <summary>    
    /// 功能：点击注册按钮的时候 上传玩家的信息到Zsdk  
    /// </summary>  
    /// <param Name="password">账号密码</param>  
    public void MELVARIOStartRegister(string password, string email, string code)
    {
        // Phone number and verification code come from the static UIRegister fields. The password
        // is hashed and lowercased as in MELVARIOStartLogin before being stored under password.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["mobileNum"] = UIRegister.strPhoneNum;
        param["vnum"] = UIRegister.strVailNum;
        param["password"] = Utilities.MD5Str(password).ToLower();
        param["email"] = email;
        param["code"] = "+" + code;

        Request(GetBaseParamString("sRregisterByMobileNums", param));
    }

    /// <summary>    
    /// 功能：检验验证码（注册、忘记密码及账号绑定时）  
    /// </summary>  
    public void MELVARIOCheckVailNum(VailNumType type, string code)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["mobileNum"] = UIRegister.strPhoneNum;
        param["vnum"] = UIRegister.strVailNum;
        param["code"] = "+" + code;
        // Unlike MELVARIOGetVailNum, this sends the purpose under the key type, not itype. An
        // unmapped enum value again returns before anything is sent.
        switch (type)
        {
            case VailNumType.REGISTER:
                {
                    param["type"] = "register";
                    break;
                }
            case VailNumType.CHANGEPASS:
                {
                    param["type"] = "updatemima";
                    break;
                }
            case VailNumType.ACCOUNTBINDING:
                {
                    param["type"] = "bindmobile";
                    break;
                }
            default:
                {
                    return;
                }
        }

        Request(GetBaseParamString("sVaildNum", param));
    }

    /// <summary>    
    /// 功能：修改密码（忘记密码时）  
    /// </summary>  
    public void MELVARIOStartChangePassWord(string password, string code)
    {
        // Reuses the phone number and code from UIRegister. On success, sUpdateMimaCall clears the
        // password saved under SYUserPassword.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["mobileNum"] = UIRegister.strPhoneNum;
        param["vnum"] = UIRegister.strVailNum;
        param["password"] = Utilities.MD5Str(password).ToLower();
        param["code"] = "+" + code;

        Request(GetBaseParamString("sUpdateMima", param));
    }

    /// <summary>    
    /// 功能：退出登陆 从SDK返回登陆界面  
    /// </summary>  
    public void MELVARIOLogout()
    {
        // The reply is handled in sLogoutCall. There, GameSystem.bChangeAccount decides between
        // logging in to another account and returning to the login screen.
        Dictionary<string, object> param = new Dictionary<string, object>();
        Request(GetBaseParamString("sLogout", param));
    }

    /// <summary>    
    /// 功能：account binding  
    /// </summary>  
    /// <param Name="password">账号密码</param>  
    public void MELVARIOStartAccountbinding(string password, string code)
    {
        // Besides building the request, this overwrites UILogin.UserID and UserPassWord with the
        // new credentials before any reply arrives. On success, sVisAccountCall saves those static
        // values to PlayerPrefs, so they must stay as set here until then. A failure reply does
        // not restore the old values.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["code"] = "+" + code;
        UILogin.UserID = UIRegister.strPhoneNum;
        param["mobileNum"] = UIRegister.strPhoneNum;
        param["vnum"] = UIRegister.strVailNum;
        UILogin.UserPassWord = password;
        param["password"] = Utilities.MD5Str(password).ToLower();


        Request(GetBaseParamString("sVisAccount", param));
    }

    /// <summary>   
    /// 功能：发送微信的文本消息  
    /// </summary>  
    /// <param Name="txt">发送的文本消息是什么</param>  
    /// <param Name="isTimelineCb">发送到朋友圈还是聊天界面 1 是朋友圈  0 是聊天板</param> 
    public void SendWXText(string txt, int isTimelineCb)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["txt"] = txt;
        // The int is sent as its decimal string without any range check.
        param["isTimelineCb"] = isTimelineCb.ToString();

        Request(GetBaseParamString("sendWXText", param));
    }

    /// <summary>    
    /// 功能：发送微信的图片消息  
    /// </summary>  
    /// <param Name="bytedata">图片的字节码 bytedata[341100]</param>  
    /// <param Name="isTimelineCb">发送到朋友圈还是聊天界面 1 是朋友圈  0 是聊天板</param>  
    public void SendWXImage(byte[] bytedata, int isTimelineCb)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["isTimelineCb"] = isTimelineCb.ToString();
        // The whole array is base64-encoded into bmp. The base64 text is about a third larger: a
        // 341100-byte image becomes a 454800-character string. A null array throws here, before
        // any request is sent.
        param["bmp"] = Convert.ToBase64String(bytedata, 0, bytedata.Length);

        Request(GetBaseParamString("sendWXImage", param));
    }
    /// <param Name="title">发微信内容的标题</param>
    /// <param Name="desc">发微信内容的描述</param>
    /// <param Name="url">点击打开的url地址</param>
    /// <param Name="bytedata"> 缩略图的字节 bytedata[96240]</param>
    public void SendWXWebpage(string title, string desc, string url, byte[] bytedata, int isTimelineCb)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["title"] = title;
        param["desc"] = desc;
        param["url"] = url;
        param["isTimelineCb"] = isTimelineCb.ToString();
        // For the thumbnail, 96240 bytes become 128320 base64 characters (96240 / 3 * 4).
        param["bmp"] = Convert.ToBase64String(bytedata, 0, bytedata.Length);

        Request(GetBaseParamString("sendWXWebpage", param));
    }

    public void SendBitmapAndWordsToFriends(string title, string summary, string targetUrl, bool isText, byte[] bytedata , bool bPokerRecordShare = false )
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["title"] = title;
        param["summary"] = summary;
        param["targetUrl"] = targetUrl;
        // Booleans are sent as the strings "1" and "0"; isPokerRecord is "0" unless the caller
        // opts in.
        param["isText"] = isText ? "1" : "0";
        param["isPokerRecord"] = bPokerRecordShare ? "1" : "0";
        param["bmp"] = Convert.ToBase64String(bytedata, 0, bytedata.Length);

        Request(GetBaseParamString("sendBitmapAndWordsToFriends", param));
    }

    public void SendBitmapAndWordsToQzone(string title, string summary, string targetUrl, bool isText, byte[] bytedata)
    {
        // Same fields and encoding as SendBitmapAndWordsToFriends, without isPokerRecord.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["title"] = title;
        param["summary"] = summary;
        param["targetUrl"] = targetUrl;
        param["isText"] = isText ? "1" : "0";
        param["bmp"] = Convert.ToBase64String(bytedata, 0, bytedata.Length);

        Request(GetBaseParamString("sendBitmapAndWordsToQzone", param));
    }

    #endregion

    #region Base Func



    /// <summary>    
    /// 功能：接收平台回调并按uri分发处理  
    /// </summary>  
    public void MELVARIOPlatformCallBack(string strJson)
    {
        // Entry point for native replies. Malformed JSON, a non-object body, a missing or empty
        // uri, and a uri with no registered handler are all dropped without an error or log.
        Dictionary<string, object> data = GetJsonObject(strJson);
        if (data != null && data.ContainsKey("uri"))
        {
            string uri = data["uri"].ToString();
            if (uri.Length > 0 && CallbackSet.ContainsKey(uri))
                CallbackSet[uri](data);
        }
    }
    #endregion

    #region process package
    /// <summary>
    /// 返回的通用处理
    /// </summary>
    private void sNonetwork(Dictionary<string, object> data)
    {
        // Network-failure reply. The oUri key must be present, because the indexer throws if it is
        // absent.
        UIWaitBlock.HideUI();
        string strUri = data["oUri"].ToString();
        // Login requests: a pending invitation code, then a relogin in progress, is checked in
        // that order. Only one of them is consumed, and it shows the disconnect dialog and clears
        // its own flag. With neither set, a network error is shown and an open login form gets its
        // button back.
        if (strUri == "visitorLogin" || strUri == "sLogin" || strUri == "sloginFb")
        {
            if (LoginMgr.iTempInvitationCode != -1)
            {
                Singleton<GameSystem>.Instance.mClient.ShowDisconnectConfirm();
                LoginMgr.iTempInvitationCode = -1;
            }
            else if (LoginMgr.isReLogin)
            {
                Singleton<GameSystem>.Instance.mClient.ShowDisconnectConfirm();
                LoginMgr.isReLogin = false;
            }
            else
            {
                string str = StringUtility.Localize(20000231, "操作失败，请检查网络设置");
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), str, null);

                UILogin login = UIFormManager.GetForm<UILogin>();
                if (login)
                    login.ShowLoginBtn();
            }
        }
        else if (strUri == "sGetVaildNum" || strUri == "sVaildNum" || strUri == "sRregisterByMobileNums" || strUri == "sUpdateMima" || strUri == "sVisAccount")
        {
            // Account-form operations get only the generic network message; the wait overlay was
            // already hidden above.
            string str = StringUtility.Localize(20000231, "操作失败，请检查网络设置");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), str, null);
        }
        else
        {
            // Any other oUri is only logged.
            Debug.Log(" sNonetwork wrong type ");
        }
    }

    private void sInitCall(Dictionary<string, object> data)
    {
        // Any reply dispatched here sets the flag, whatever its contents.
        bInited = true;
    }

    /// <summary>    
    /// 功能：接受newToken，衍生登录流程 
    /// </summary>  
    public void sGetNewTokenCall(Dictionary<string, object> data)
    {
        // z_rs is read without a ContainsKey check, so a reply without it throws. A success reply
        // must also carry a token field.
        string mRs = data[SDKConstValue.z_rs].ToString();

        if (mRs == SDKConstValue.z_succ)
        {
            string token = string.Empty;
            token = data["token"].ToString();
            // The new token is passed straight to the client's ReLogin; this class keeps no copy
            // of it.
            Singleton<GameSystem>.Instance.mClient.ReLogin(token);
        }
        else
        {
            // Failure mirrors the login branch of sNonetwork: the invitation code is checked
            // first, then the relogin flag. With neither set, nothing is shown.
            if (LoginMgr.iTempInvitationCode != -1)
            {
                Singleton<GameSystem>.Instance.mClient.ShowDisconnectConfirm();
                LoginMgr.iTempInvitationCode = -1;
            }
            else if (LoginMgr.isReLogin)
            {
                Singleton<GameSystem>.Instance.mClient.ShowDisconnectConfirm();
                LoginMgr.isReLogin = false;
            }
        }
    }

    /// <summary>    
    /// 功能：接受登陆成功回调 
    /// </summary>  
    private void sLoginCall(Dictionary<string, object> data)
    {
        // The register form is closed on every login reply, success or failure. Both uid and type
        // must be present on success.
        UIFormManager.CloseForm<UIRegister>();

        string mRs = data[SDKConstValue.z_rs].ToString();
        if (mRs == SDKConstValue.z_succ)
        {
            // The wait overlay is hidden here only for an ordinary login; during an
            // invitation-code flow or a relogin it stays up. The reply's type then picks the login
            // kind for OnPlatformLogin: "vlogin" gives 2, "facebook_login" gives 3, and anything
            // else gives 1.
            if (LoginMgr.iTempInvitationCode == -1 && !LoginMgr.isReLogin)
                UIWaitBlock.HideUI();

            //返回的类型vlogin facebook_login其他的就是sLogin登录
            string loginType = data["type"].ToString();
            // 游客账户登陆服务器
            if (loginType == "vlogin")
                Singleton<GameSystem>.Instance.mClient.OnPlatformLogin(data["uid"].ToString(), data, 2);
            //facebook登陆服务器
            else if (loginType == "facebook_login")
                Singleton<GameSystem>.Instance.mClient.OnPlatformLogin(data["uid"].ToString(), data, 3);
            else
                Singleton<GameSystem>.Instance.mClient.OnPlatformLogin(data["uid"].ToString(), data, 1);
        }
        else
        {
            // Failure first consumes at most one pending state. A pending invitation code or a
            // relogin shows the disconnect dialog, clears its flag and returns, which also skips
            // the result-code messages below.
            if (LoginMgr.iTempInvitationCode != -1)
            {
                Singleton<GameSystem>.Instance.mClient.ShowDisconnectConfirm();
                LoginMgr.iTempInvitationCode = -1;
                return;
            }
            if (LoginMgr.isReLogin)
            {
                Singleton<GameSystem>.Instance.mClient.ShowDisconnectConfirm();
                LoginMgr.isReLogin = false;
                return;
            }


            // During an account switch, a failed login to the new account triggers an automatic
            // login back into the old account saved in GameSystem. bChangeAccount is cleared
            // first, and isReLogin is set after the retry is sent, so a second failure ends in the
            // disconnect branch above.
            if (Singleton<GameSystem>.Instance.bChangeAccount)
            {
                //设置为false
                Singleton<GameSystem>.Instance.bChangeAccount = false;
                //自动重新登录旧账号
                if (Singleton<GameSystem>.Instance.iOldLoginType == 1)
                {
                    // Builds the same sLogin request as MELVARIOStartLogin, but from the saved old
                    // number, area and password, and writes them back into UILogin's static
                    // fields.
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    param["mobileNum"] = UILogin.UserID = Singleton<GameSystem>.Instance.strOldUserID;
                    param["code"] = "+" + Singleton<GameSystem>.Instance.strOldArea;
                    UILogin.UserPassWord = Singleton<GameSystem>.Instance.strOldPassWord;
                    param["mima"] = Utilities.MD5Str(Singleton<GameSystem>.Instance.strOldPassWord).ToLower();

                    Request(GetBaseParamString("sLogin", param));
                    LoginMgr.isReLogin = true;
                }
                else if (Singleton<GameSystem>.Instance.iOldLoginType == 2)
                {
                    // A visitor account is retried with only its saved old id.
                    MELVARIOStartVisLogin(Singleton<GameSystem>.Instance.strOldUserID);
                    LoginMgr.isReLogin = true;
                }
                else
                {
                    // Any other old login type, 3 included, gets no retry. The auto-login flag in
                    // PlayerPrefs is cleared, and the user is sent to the login screen or left on
                    // it.
                    UIWaitBlock.HideUI();
                    PlayerPrefs.SetInt("SYisAduoLogin", 0);
                    UILogin login = UIFormManager.GetForm<UILogin>();
                    // ReturnToLogin is used when the login form is missing or hidden; a visible
                    // form only gets its login button shown again.
                    if (login == null || !login.IsShowed())
                    {
                        Singleton<GameSystem>.Instance.mClient.ReturnToLogin();
                    }
                    else if (login.IsShowed())
                    {
                        //显示登录按钮
                        login.ShowLoginBtn();
                    }
                }
            }
            else
            {
                // Ordinary failure outside an account switch: the same reset as the no-retry case
                // above.
                UIWaitBlock.HideUI();
                PlayerPrefs.SetInt("SYisAduoLogin", 0);
                UILogin login = UIFormManager.GetForm<UILogin>();
                if (login == null || !login.IsShowed())
                {
                    Singleton<GameSystem>.Instance.mClient.ReturnToLogin();
                }
                else if (login.IsShowed())
                {
                    //显示登录按钮
                    login.ShowLoginBtn();
                }
            }
            // After the UI reset, the result code picks the message. This runs on every failure
            // path that did not return early, including the ones that just started an automatic
            // retry.
            if (mRs == SDKConstValue.z_conferred_login)
            {
                // For this code, TipsBeLimisLogin shows a ban message only when the reply carries
                // an etime that has not yet passed.
                TipsBeLimisLogin(data);
            }
            else if (mRs == SDKConstValue.z_register_over_count)
            {
                string mMsg = StringUtility.Localize(20000277, "该手机今天注册的次数已经达到上限");
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mMsg);
            }
            else if (mRs == SDKConstValue.z_login_with_no_persion)
            {
                //返回的类型vlogin facebook_login其他的就是sLogin登录
                string loginType = data["type"].ToString();
                // A visitor login for an unknown account silently clears the stored game user id;
                // every other login type shows the not-registered message.
                if (loginType == "vlogin")
                {
                    PlayerPrefs.SetString("SYGAMEUserID", string.Empty);
                }
                else
                {
                    string strValue = StringUtility.Localize(20000184, "该手机号还未注册");
                    UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strValue);
                }
            }
            else if (mRs == SDKConstValue.z_login_with_error_pwd)
            {
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000293, "密码错误"));
            }
            else if (mRs == SDKConstValue.z_login_info_faild)
            {
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000311, "登陆失败"));
            }
            else if (mRs == SDKConstValue.z_message_close)
            {
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000294, "该地区未开放"));
            }
            else if (mRs == SDKConstValue.z_visitor_create_faild)
            {
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000308, "游客创建失败"));
            }
            else if (mRs == SDKConstValue.z_visitor_login_faild)
            {
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000309, "游客登录失败"));
            }
            else if (mRs == SDKConstValue.z_visitor_bind_by_other)
            {
                //返回的类型vlogin facebook_login其他的就是sLogin登录
                string loginType = data["type"].ToString();
                // Only visitor logins react to this code: the stored game user id is cleared and
                // the user is told to log in with the bound phone number.
                if (loginType == "vlogin")
                {
                    PlayerPrefs.SetString("SYGAMEUserID", string.Empty);
                    UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000310, "该游客已绑定手机号，请使用手机号登录"));
                }
            }
            else if (mRs == "-41001" || mRs == "-41002" || mRs == "-41003" || mRs == "-41005")
            {
                // These four literal codes share one generic error toast. Any code not matched in
                // this chain shows nothing beyond the reset above.
                HUDInfo.ShowErrorMsg(StringUtility.Localize(20000019, "提示"));
            }
        }
    }

    /// <summary>    
    /// 功能：接受获取验证码回调 
    /// </summary>  
    public void sGetVaildNumCall(Dictionary<string, object> data)
    {
        // Unlike sLoginCall, a missing z_rs is tolerated here: mRs stays empty and falls through
        // to the generic failure message.
        UIWaitBlock.HideUI();

        string mRs = string.Empty;

        if (data.ContainsKey(SDKConstValue.z_rs))
        {
            mRs = data[SDKConstValue.z_rs].ToString();
        }

        if (mRs == SDKConstValue.z_succ)
        {
            //注册界面
            UIRegister register = UIFormManager.GetForm<UIRegister>();

            // Success is forwarded only if the register form is open; otherwise nothing is shown.
            if (register != null)
                register.OnGetVailCode();
        }
        else if (mRs == SDKConstValue.z_mobile_use_error)
        {
            string itype = string.Empty;
            if (data.ContainsKey("itype"))
            {
                itype = data["itype"].ToString();
            }
            string mMsg = string.Empty;
            // itype picks the wording. "register" means the number is taken, "updatemima" means it
            // is not registered yet, and anything else, including a missing itype, means the
            // number is already bound.
            if (itype == "register")
            {
                mMsg = StringUtility.Localize(20000171, "该手机号已经注册");
            }
            else if (itype == "updatemima")
            {
                mMsg = StringUtility.Localize(20000184, "该手机号还未注册");
            }
            else
            {
                mMsg = StringUtility.Localize(20000230, "该手机号已绑定");
            }
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mMsg);
        }
        else if (mRs == SDKConstValue.z_message_close)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000294, "该地区未开放"));
        }
        else if (mRs == SDKConstValue.z_conferred_login)
        {
            TipsBeLimisLogin(data);
        }
        //注册次数已经达到上限
        else if (mRs == SDKConstValue.z_register_over_count)
        {
            string mMsg = StringUtility.Localize(20000277, "该手机今天注册的次数已经达到上限");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mMsg);
        }
        else if (mRs == SDKConstValue.z_send_valid_just_go)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000295, "请勿频繁获取验证码"));
        }
        else
        {
            string mMsg = StringUtility.Localize(20000172, "获取验证码失败");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mMsg);
        }
    }

    /// <summary>
    /// Same pattern as sGetVaildNumCall, except that success is forwarded to an open UIDismissClub
    /// form through RushBtn.
    /// </summary>
    public void sGetExitClubVaildNumCall(Dictionary<string, object> data)
    {
        UIWaitBlock.HideUI();

        string mRs = string.Empty;

        if (data.ContainsKey(SDKConstValue.z_rs))
        {
            mRs = data[SDKConstValue.z_rs].ToString();
        }

        if (mRs == SDKConstValue.z_succ)
        {
            //会长解散验证界面
            UIDismissClub dialog = UIFormManager.GetForm<UIDismissClub>();
            if (dialog != null)
                dialog.RushBtn();
        }
        else if (mRs == SDKConstValue.z_message_close)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000294, "该地区未开放"));
        }
        else if (mRs == SDKConstValue.z_send_valid_just_go)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000295, "请勿频繁获取验证码"));
        }
        else if (mRs == SDKConstValue.z_create_vaildnum_faild)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000330, "创建验证码失败"));
        }
        else if (mRs == SDKConstValue.z_number_prohibit_use)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000331, "号段被禁止使用"));
        }
        else
        {
            string mMsg = StringUtility.Localize(20000172, "获取验证码失败");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mMsg);
        }
    }

    public void sExitClubVaildNumsCall(Dictionary<string, object> data)
    {
        UIWaitBlock.HideUI();

        string mRs = string.Empty;

        // exit_code stays 0 when a success reply lacks it. If the field is present but not an
        // integer string, int.Parse throws.
        int exit_code = 0;

        if (data.ContainsKey(SDKConstValue.z_rs))
        {
            mRs = data[SDKConstValue.z_rs].ToString();
        }

        if (mRs == SDKConstValue.z_succ)
        {
            if(data.ContainsKey("exit_code"))
            {
                exit_code = int.Parse(data["exit_code"].ToString());
            }

            UIDismissClub dialog = UIFormManager.GetForm<UIDismissClub>();
            if (dialog != null)
                dialog.ExitClubVaildNumCall(exit_code);
        }
        else if (mRs == SDKConstValue.z_message_close)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000294, "该地区未开放"));
        }
        else if (mRs == SDKConstValue.z_error_vaildnum)
        {
            string mMsg = StringUtility.Localize(20000182, "短信验证码错误");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mMsg);
        }
        else if (mRs == SDKConstValue.z_mobile_use_error)
        {
            string mMsg = StringUtility.Localize(20000184, "该手机号还未注册");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mMsg);
        }
        else if (mRs == SDKConstValue.z_vaildnum_over_time)
        {
            string mMsg = StringUtility.Localize(20000342, "验证码已失效，请重新申请");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mMsg);
        }
        else
        {
            // Codes not matched above reuse the wrong-code message.
            string mMsg = StringUtility.Localize(20000182, "短信验证码错误");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mMsg);
        }
    }

    public void sGetExitClubVaildNumByOtherCall(Dictionary<string,object> data)
    {
        // Unlike the other club handlers, this one leaves the wait overlay as it is.
        string mRs = string.Empty;

        int exit_code = 0;

        if (data.ContainsKey(SDKConstValue.z_rs))
        {
            mRs = data[SDKConstValue.z_rs].ToString();
        }

        if (mRs == SDKConstValue.z_succ)
        {
            if (data.ContainsKey("exit_code"))
            {
                exit_code = int.Parse(data["exit_code"].ToString());
            }

            // The exit goes out for the club currently selected in ClubUtility, together with the
            // exit_code from the reply, which defaults to 0.
            ClubProtocol.SendExitClub(ClubUtility.SelectClubID,exit_code);
        }
        else
        {
            string mMsg = StringUtility.Localize(20000341, "解散俱乐部失败");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mMsg);
        }
    }

    /// <summary>    
    /// 功能：接受注册成功回调 
    /// </summary>  
    public void sRregisterByMobileNumsCall(Dictionary<string, object> data)
    {
        // Each path ends in exactly one message box built from strTextChange.
        UIWaitBlock.HideUI();

        string mRs = string.Empty;

        if (data.ContainsKey(SDKConstValue.z_rs))
        {
            mRs = data[SDKConstValue.z_rs].ToString();
        }

        string strTextChange = string.Empty;

        if (mRs == SDKConstValue.z_mobile_use_error)
        {
            strTextChange = StringUtility.Localize(20000171, "该手机号已经注册");
        }
        else if (mRs == SDKConstValue.z_message_close)
        {
            strTextChange = StringUtility.Localize(20000294, "该地区未开放");
        }
        else if (mRs == SDKConstValue.z_error_vaildnum)
        {
            strTextChange = StringUtility.Localize(20000182, "短信验证码错误");
        }
        else if (mRs == SDKConstValue.z_login_info_faild)
        {
            // This code is handled as a registration success: its text is shown, and the login
            // screen is opened unless it is already visible.
            strTextChange = StringUtility.Localize(20000296, "注册成功");
            UILogin login = UIFormManager.GetForm<UILogin>();
            if (login == null || !login.IsShowed())
            {
                Singleton<GameSystem>.Instance.mClient.ReturnToLogin();;
            }
        }
        else
        {
            // Any other result code, a missing z_rs included, gives the generic
            // registration-failure text.
            strTextChange = StringUtility.Localize(20000181, "注册失败");
        }
        UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strTextChange);
    }

    /// <summary>    
    /// 功能：接受修改密码(忘记密码)回调 
    /// </summary>  
    public void sUpdateMimaCall(Dictionary<string, object> data)
    {
        UIWaitBlock.HideUI();
        string strTextChange = string.Empty;
        string mRs = string.Empty;

        if (data.ContainsKey(SDKConstValue.z_rs))
        {
            mRs = data[SDKConstValue.z_rs].ToString();
        }

        if (mRs == SDKConstValue.z_succ)
        {
            // Clears the password saved under SYUserPassword and tells an open register form
            // through OnChangePassOK; no message box is shown on this path.
            PlayerPrefs.SetString("SYUserPassword", string.Empty);
            UIRegister register = UIFormManager.GetForm<UIRegister>();
            if (register)
                register.OnChangePassOK();
        }
        else if (mRs == SDKConstValue.z_mobile_use_error)
        {
            strTextChange = StringUtility.Localize(20000184, "该手机号还未注册");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strTextChange);
        }
        else if (mRs == SDKConstValue.z_message_close)
        {
            strTextChange = StringUtility.Localize(20000294, "该地区未开放");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strTextChange);
        }
        else if (mRs == SDKConstValue.z_error_vaildnum)
        {
            strTextChange = StringUtility.Localize(20000182, "短信验证码错误");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strTextChange);
        }
        else
        {
            strTextChange = StringUtility.Localize(20000185, "修改密码失败");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strTextChange);
        }
    }

    /// <summary>    
    /// 功能：接受注销成功回调 
    /// </summary>  
    public void sLogoutCall(Dictionary<string, object> data)
    {
        string mRs = string.Empty;

        if (data.ContainsKey(SDKConstValue.z_rs))
        {
            mRs = data[SDKConstValue.z_rs].ToString();
        }

        if (mRs == SDKConstValue.z_succ)
        {
            // Account switch: the client is logged out of the game server if it is connected, the
            // disconnect is marked as a logout, and the connection is dropped. Then a login starts
            // with the new credentials held in GameSystem.
            if (Singleton<GameSystem>.Instance.bChangeAccount)
            {
                if (Singleton<NetworkManager>.Instance.IsConnected())
                    Singleton<GameSystem>.Instance.mClient.Logout();
                Singleton<NetworkManager>.Instance.CurrentAction = NetworkAction.loginout;
                Singleton<NetworkManager>.Instance.Disconnect(false);

                //判断登录方式 1.账号登录 2. 游客登录 3.facebook 
                if (Singleton<GameSystem>.Instance.iLoginType == 1)
                {
                    // Type 1 rebuilds an sLogin request from the new account's saved number, area
                    // and password, and also sets UILogin's static fields to them.
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    param["mobileNum"] = UILogin.UserID = Singleton<GameSystem>.Instance.strNewUserID;
                    param["code"] = "+" + Singleton<GameSystem>.Instance.strNewArea;
                    UILogin.UserPassWord = Singleton<GameSystem>.Instance.strNewPassWord;
                    param["mima"] = Utilities.MD5Str(Singleton<GameSystem>.Instance.strNewPassWord).ToLower();

                    Request(GetBaseParamString("sLogin", param));
                }
                else if (Singleton<GameSystem>.Instance.iLoginType == 2)
                {
                    MELVARIOStartVisLogin(Singleton<GameSystem>.Instance.strNewUserID);
                }
                else if (Singleton<GameSystem>.Instance.iLoginType == 3)
                {
                    // Type 3 starts the plugin-side login with only the base keys. Any other type
                    // sends no login request, and bChangeAccount stays set.
                    MELVARIOStartFacebookLogin();
                }
            }
            else
            {
                // Plain logout: the saved password and the auto-login flag are cleared, then the
                // login screen is opened unless it is already shown.
                PlayerPrefs.SetString("SYUserPassword", string.Empty);
                PlayerPrefs.SetInt("SYisAduoLogin", 0);
                UILogin login = UIFormManager.GetForm<UILogin>();
                if (login == null || !login.IsShowed())
                {
                    Singleton<GameSystem>.Instance.mClient.ReturnToLogin();
                }
            }
        }
        else
        {
            // Any result other than z_succ only shows the logout-failure message; no state is
            // changed.
            string strTextChange = StringUtility.Localize(20000186, "注销失败");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strTextChange, null);
        }
    }


    public void sVaildNumCall(Dictionary<string, object> data)
    {
        // Success tells an open register form through OnCheckVailOk. A missing z_rs leaves mRs
        // empty, which reaches the final wrong-code message.
        UIWaitBlock.HideUI();

        string mRs = string.Empty;

        if (data.ContainsKey(SDKConstValue.z_rs))
        {
            mRs = data[SDKConstValue.z_rs].ToString();
        }

        if (mRs == SDKConstValue.z_succ)
        {
            //注册界面
            UIRegister register = UIFormManager.GetForm<UIRegister>();

            if (register != null)
                register.OnCheckVailOk();
        }
        else if (mRs == SDKConstValue.z_mobile_use_error)
        {
            string itype = string.Empty;
            if (data.ContainsKey("itype"))
            {
                itype = data["itype"].ToString();
            }

            // Unlike sGetVaildNumCall, a missing or empty itype here shows no message at all.
            if (itype == string.Empty)
                return;

            string mMsg = string.Empty;
            if (itype == "register")
            {
                mMsg = StringUtility.Localize(20000171, "该手机号已经注册");
            }
            else if (itype == "updatemima")
            {
                mMsg = StringUtility.Localize(20000184, "该手机号还未注册");
            }
            else
            {
                mMsg = StringUtility.Localize(20000230, "该手机号已绑定");
            }

            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mMsg);
        }
        else if (mRs == SDKConstValue.z_message_close)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000294, "该地区未开放"));
        }
        else if (mRs == SDKConstValue.z_error_vaildnum)
        {
            string mMsg = StringUtility.Localize(20000182, "短信验证码错误");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mMsg);
        }
        else if (mRs == SDKConstValue.z_vaildnum_over_time)
        {
            string mMsg = StringUtility.Localize(20000342, "验证码已失效，请重新申请");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mMsg);
        }
        else
        {
            // Codes not matched above get the wrong-code message.
            string mMsg = StringUtility.Localize(20000182, "短信验证码错误");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mMsg);
        }
    }

    /// <summary>    
    /// 功能：接受游客账号绑定成功回调 
    /// </summary>  
    public void sVisAccountCall(Dictionary<string, object> data)
    {
        // Replies to the binding started by MELVARIOStartAccountbinding: only z_succ,
        // z_bind_by_other and z_bind_faild produce messages.
        UIWaitBlock.HideUI();
        string mRs = string.Empty;

        if (data.ContainsKey(SDKConstValue.z_rs))
        {
            mRs = data[SDKConstValue.z_rs].ToString();
        }

        if (mRs == SDKConstValue.z_succ)
        {
            string strValue = StringUtility.Localize(20000228, "账号绑定成功");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strValue);
            UIFormManager.CloseForm<UIRegister>();

            // On success the account becomes a phone login (type 1), and the credentials staged in
            // UILogin are persisted: the id as it is, and the password through
            // StringUtility.Encrypt. Auto-login is switched on and the visitor game id is cleared.
            LoginMgr.iLoginType = 1;
            PlayerPrefs.SetString("SYUserID", UILogin.UserID);
            PlayerPrefs.SetString("SYUserPassword", StringUtility.Encrypt(UILogin.UserPassWord));

            PlayerPrefs.SetInt("SYisAduoLogin", 1);
            PlayerPrefs.SetString("SYGAMEUserID", string.Empty);

            //重新加载UI
            UIMe ume = UIFormManager.GetForm<UIMe>();
            // Asks an open UIMe form to rebuild through ReSetSystemUI; when no such form exists,
            // nothing happens.
            if (ume)
                ume.ReSetSystemUI();
        }
        else if (mRs == SDKConstValue.z_bind_by_other)
        {
            // The register form is closed here as well, unlike the z_bind_faild case below.
            string strValue = StringUtility.Localize(20000230, "该手机号已绑定");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strValue);
            UIFormManager.CloseForm<UIRegister>();
        }
        else if (mRs == SDKConstValue.z_bind_faild)
        {
            // Other codes show nothing, because the overlay was already hidden at the start.
            string strValue = StringUtility.Localize(20000227, "账号绑定失败");
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strValue);
        }
    }

    /// <summary>    
    /// 功能：系统消息轮播显示 
    /// </summary>  
    public void sShowNotMessage(Dictionary<string, object> data)
    {
        // A reply without msg still pushes a notice, with an empty string.
        string strMsg = string.Empty;

        if (data.ContainsKey("msg"))
        {
            strMsg = data["msg"].ToString();
        }

        UITopNotice.AddNotice_PushMessage(strMsg);
    }

    /// <summary>    
    /// 功能：发起支付回调  
    /// </summary>  
    public void sPayCall(Dictionary<string, object> data)
    {

        // This handler does not touch the wait overlay. Codes "0", "1" and "-7" return quietly,
        // and "-1", "-2" and "-6" have their own messages. Any other code, a missing z_rs
        // included, shows the generic order-creation failure.
        string mRs = string.Empty;
        if (data.ContainsKey(SDKConstValue.z_rs))
        {
            mRs = data[SDKConstValue.z_rs].ToString();
        }

        string strText = string.Empty;
        if (mRs == "0")
        {
            return;
        }
        else if (mRs == "1")
        {
            return;
        }
        else if (mRs == "-1")//账户被禁止支付
        {
            strText = StringUtility.Localize(20000207, "您的账号已禁止支付！");
        }
        else if (mRs == "-2")//您有未完成订单
        {
            strText = StringUtility.Localize(20000206, "请等待上笔订单处理完成！");
        }
        else if (mRs == "-7")
        {
            return;
        }
        else if (mRs == "-6")
        {
            strText = StringUtility.Localize(20000209, "商品出错，请联系客服！");
        }
        else
        {
            strText = StringUtility.Localize(20000208, "创建订单失败！");
        }
        UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strText);
    }

    // 是否被禁封
    private bool TipsBeLimisLogin(Dictionary<string, object> data)
    {
        // Reads the ban end time from etime. A missing, empty, non-numeric or non-positive etime
        // shows nothing and returns false.
        bool go_login = false;
        #region 体验的时候，封号处理 进入游戏
        string strstate_etime = string.Empty;
        if (data.ContainsKey("etime"))
        {
            strstate_etime = data["etime"].ToString();
        }
        if (strstate_etime != string.Empty)
        {
            long state_etime = 0;
            long.TryParse(strstate_etime, out state_etime);
            if (state_etime > 0)
            {
                // Two thresholds are built from UTC now, each passed through ServerTime.GetNowTick
                // before it is compared with etime. An etime at or beyond now plus ten years
                // counts as a permanent ban. An etime at or after now shows its end formatted as
                // yyyy/MM/dd HH:mm. An etime already past shows nothing.
                DateTime nowServerTime = DateTime.UtcNow.AddYears(10);
                DateTime PSTTime = DateTime.UtcNow;
                long etime = Singleton<ServerTime>.Instance.GetNowTick(nowServerTime.Ticks);
                long PSTconferredime = Singleton<ServerTime>.Instance.GetNowTick(PSTTime.Ticks);

                if (state_etime >= etime)
                {
                    string strValue = StringUtility.Localize(20000275, "你的账号被永久封禁");
                    UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strValue);
                    go_login = true;
                }
                else if (state_etime >= PSTconferredime)
                {
                    DateTime sec_sate_etime = Singleton<ServerTime>.Instance.ConvertIntDateTime(state_etime);
                    string str = StringUtility.Localize(20000276, "你的账号被封禁至:") + string.Format("{0:yyyy/MM/dd HH:mm}", sec_sate_etime);
                    UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), str);
                    go_login = true;
                }
            }
        }
        #endregion

        // True only when one of the two ban messages was shown.
        return go_login;
    }

    #endregion

    public void ShareTextToFacebook(string contentURL, string contentTitle, string contentDescription)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();

        // Sends the three text fields with the base keys under the uri sendFBText.
        param["contentURL"] = contentURL;
        param["contentTitle"] = contentTitle;
        param["contentDescription"] = contentDescription;

        Request(GetBaseParamString("sendFBText", param));
    }

    public void SharePicToFacebook(byte[] bytedata)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();

        // The picture share carries only the encoded image under bmp, besides the base keys.
        param["bmp"] = Convert.ToBase64String(bytedata, 0, bytedata.Length);

        Request(GetBaseParamString("sendFBPhoto", param));
    }

    public string MELVARIOGetPlatformName()
    {
        // Fixed identifier, sent as platformName by MELVARIOStartPayAndroid.
        return "android_pokerfishs";
    }
}
