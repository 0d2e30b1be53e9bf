/*
 * Drives the client side of logging in to the game server and keeps a tab-separated file of
 * accounts used before. The constructor registers for network events and loads that file. A
 * connected event sends the login request, and the server's replies arrive through OnLoginOK or
 * the queue handlers. Those handlers pick their path from flags checked in a fixed order: pending
 * invitation code, then re-login, then GameSystem's account-switch flag. A failed connection uses
 * the same order to choose between a disconnect prompt and an error with the login button. The
 * account methods change the in-memory list and rewrite the whole file when stored values change.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class LoginMgr : NetworkManager.Listener {

    /// <summary>
    /// Listener registration is skipped when no NetworkManager exists yet; the saved accounts are
    /// loaded either way.
    /// </summary>
    public LoginMgr() {
        if (Singleton<NetworkManager>.Instance != null) {
            Singleton<NetworkManager>.Instance.AddEventListener(this);
        }

        ReadFileAndRrcordPlayerDate();
    }

    /// <summary>
    /// User id and token sent by LoginToGS; stoken is also read when PokerRocordItem builds its
    /// page address.
    /// </summary>
    public string suid = string.Empty; 
    public string stoken = string.Empty;
    public string strSid = string.Empty;

    public static int LanguageID = 1;                //语言ID（1，中文）（2，英文）
    public static string LanguageNameCode = string.Empty;      //语言名称Code码

    //加载类型
    public static int iLoginType = 1;            //1为正常登陆，2为邀请，3为重连
    public static float fVailNumGetTime = 0;     //获取验证码时间
    public static float fDismissClubVailNumGetTime = 0;    //俱乐部解散界面重新获得验证码的时间

    public static bool isReLogin = false;       //是否是主动重连
    public bool isUseOldToken = false;          //使用老的token
    public static bool bAutoLogin = false;      //是否自动登陆

    public static bool isChangeLangua = false;

    /// <summary>
    /// Queue state from the last OnOnLoginQueueRes. mCurPos counts the people ahead and is lowered
    /// by OnLoginQueueChange, and GetDis combines it with mInTime, the seconds per person.
    /// </summary>
    private static int mCurPos = -1;
    private static int mLimitA = -1;
    private static int mLimitB = -1;
    private static int mInTime = -1;

    public static int iTempInvitationCode = -1;      //邀请码

    public string strAreaCode = string.Empty;      //手机区号

    private static Dictionary<string, int> gb = null;

    //有线网络连接回调
    public void OnEvent(NetworkEvent nEvent) { 
        
        // A successful connection sends the login request at once. Both a disconnect and a connect
        // failure stop the heartbeat, but only a failure also decides what the player sees.
        if (nEvent == NetworkEvent.connected) {
            LoginToGS();
        }

        else if (NetworkEvent.disconnected == nEvent) {
            //断线停止发送心跳包
            string FWName = "GameFramework";
            GameObject goFW = GameObject.Find(FWName);
            if (goFW != null) {
                EngineFramework mFW = goFW.GetComponent<EngineFramework>();
                if (mFW != null) {
                    mFW.StopHeartBeat();
                }
            }

            return;
        }
        else if(nEvent == NetworkEvent.connectFail) {
            //断线停止发送心跳包
            string FWName = "GameFramework";
            GameObject goFW = GameObject.Find(FWName);
            if (goFW != null) {
                EngineFramework mFW = goFW.GetComponent<EngineFramework>();
                if (mFW != null) {
                    mFW.StopHeartBeat();
                }
            }

            UIWaitBlock.HideUI();

            //判断是否需要重登
            if (iTempInvitationCode != -1)
            {
                Singleton<GameSystem>.Instance.mClient.ShowDisconnectConfirm();
                iTempInvitationCode = -1;
            }
            else if (isReLogin)
            {
                Singleton<GameSystem>.Instance.mClient.ShowDisconnectConfirm();
                isReLogin = false;
            }
            else if (Singleton<GameSystem>.Instance.bChangeAccount)
            {
                Singleton<GameSystem>.Instance.bChangeAccount = false;
                Singleton<GameSystem>.Instance.mClient.ShowDisconnectConfirm();
            }
            else
            {
                HUDInfo.ShowErrorMsg(StringUtility.Localize(20000099, "无法连接，请检查网络状况"));
                UILogin mUILogin = UIFormManager.GetForm<UILogin>();
                if (mUILogin) {
                    mUILogin.ShowLoginBtn();
                }
            }
        }
    }

    //连接IServer然后发送登陆验证
    public void LoginToGS()
    {
        bAutoLogin = false;

        //是否显示登陆界面菊花
        if (iTempInvitationCode == -1 && isReLogin == false && !Singleton<GameSystem>.Instance.bChangeAccount)
        {
            UIWaitBlock.ShowUI(StringUtility.Localize(20000012, "登陆中..."), 8f, true, false, true);
        }
        
        //拼接发送内容
        GameProtocol.Login_Req mLogin = new GameProtocol.Login_Req();
        mLogin.userID = suid;
        // When TagDef.isLimit is set, the user id is sent with a "GM" prefix, so "123" becomes
        // "GM123"; suid itself keeps its value.
        if (TagDef.isLimit)
        {
            mLogin.userID = "GM" + mLogin.userID;
        }
        mLogin.token = stoken;
        // int.Parse throws if BundleVersionCode is not a plain integer, and the request is then
        // never sent.
        mLogin.versions = int.Parse(TagDef.BundleVersionCode);
        mLogin.language_code = (int)LoginMgr.LanguageID;

        NetUtility.Send<GameProtocol.Login_Req>(mLogin);
    }
    //----------------------发包---------------------
    //----------------------收包---------------------

    //登陆成功
    public void OnLoginOK() {
        // Uses the same flag order as the connect-failure path. The invitation branch sends the
        // enter-game request but leaves iTempInvitationCode set, and the account-switch branch
        // leaves bChangeAccount set.
        if (iTempInvitationCode != -1)
        {//邀请进游戏
            //邀请进桌
            GameProtocol.EnterGame_Req mInvite = new GameProtocol.EnterGame_Req();
            mInvite.invitation = iTempInvitationCode;
            NetUtility.Send<GameProtocol.EnterGame_Req>(mInvite);
        }
        else if (isReLogin)
        {//重连
            isReLogin = false;
        }
        else if (Singleton<GameSystem>.Instance.bChangeAccount) {//切换账号
            UIAccountManagement mAccountForm = UIFormManager.GetForm<UIAccountManagement>();
            if (mAccountForm != null && mAccountForm.IsShowed()) {
                mAccountForm.RushOnChangeAccount();
            }
        }
        else
        {
            // For a normal login, room info is read before the first screen is chosen. A city
            // value of 0 opens the profile form on its info tab; any other value opens the lobby.
            Singleton<RoomMgr>.Instance.ReadRoomInfoFile();
            //进入正常界面
            GameProtocol.RoleBaseInfo mAvatar = AvatarUtility.GetPlayBaseInfo();
            if (mAvatar.city == 0)
            {
                UIFormManager.OpenForm<UIMe>(UILayerType.LATER_UP);
                UIMe mForm = UIFormManager.OpenForm<UIMe>(UILayerType.LATER_UP);
                if (mForm)
                {
                    mForm._ReShowMeUI(UIMeTypeEnum.Info);
                    mForm.uiInfo.GetComponent<UIMe_Info>().InitMeInfo(true);
                }
            }
            else
            {                
                UIFormManager.OpenForm<UILobby>(UILayerType.LATER_UP);
            }
        }
    }

    //获取系统语言
    public static void GetSystemLanguage(string languageName)
    {        
        // Only the six Chinese codes listed give 1. The English codes and every other code give 2,
        // so no ID above 2 is set here, and LanguageNameCode is not touched.
        switch (languageName)       //简体中文（1）默认语言、繁体中文（3）、英文（2）、韩文（4）、越南（5）、印尼语（6）
        {
            case "zh":
            case "zh-CN":
            case "CN":
            case "zh-SG":
            case "zh-Hans-CN":
            case "zh-Hans":
                LoginMgr.LanguageID = 1;
                break;
            case "en":
            case "en-US":
            case "UK":
            case "US":
            case "en-CN":
                LoginMgr.LanguageID = 2;
                break;
            default:
                LoginMgr.LanguageID = 2;
                break;
        }
    }

    //排队成功
    public void OnOnLoginQueueRes(int iLimtA, int iLimtB, int iInTime, int iMyPos)
    {
        // Stores the two limit values together with the position and the per-person wait time.
        // After ReSetUI restores the login screen, the queue text goes into an open wait form, or
        // a new one is shown.
        mCurPos = iMyPos;
        mLimitA = iLimtA;
        mLimitB = iLimtB;
        mInTime = iInTime;
        UIWaitBlock.HideUI();

        //初始化UILogin
        ReSetUI();
        //显示等待排队界面
        UIWaitLogin mForm = UIFormManager.GetForm<UIWaitLogin>();
        if ((mForm != null) && mForm.IsShowed())
        {
            mForm.UpdateText(GetDis());
            return;
        }
        UIWaitLogin.ShowMessage(GetDis());
    }

    //排名变化
    public void OnLoginQueueChange(int iMove)
    {
        // iMove is how far the player advanced, so position 10 with iMove 3 becomes 7. The text
        // changes only while the wait form is shown.
        mCurPos = mCurPos - iMove;
        UIWaitLogin mForm = UIFormManager.GetForm<UIWaitLogin>();
        if ((mForm != null) && mForm.IsShowed())
        {
            mForm.UpdateText(GetDis());
            return;
        }
    }

    //获取显示信息
    private string GetDis()
    {
        string str = StringUtility.Localize(20000326, "服务器拥挤，您正在队列中，请耐心等待....\n您前方有[6b8bb2]{0}人[-]....\n预计等待[6b8bb2]{1}[-]");
        string str1 = string.Empty;
        // Position and wait are one-based. With mCurPos 4 and mInTime 30, the text shows 5 people
        // and 150 seconds, displayed as 2 minutes because the remainder is dropped once there is
        // at least one minute. A 45-second wait shows as seconds. A wait of 3600 or more, and also
        // one of 0 or below, uses the over-an-hour text.
        int iTimeNum = (mCurPos + 1) * mInTime;
        if (iTimeNum >= 60 * 60)
        {
            str1 = StringUtility.Localize(20000325, "超过一小时");
        }
        else if (iTimeNum > 0)
        {
            int iTempNum1 = iTimeNum / 60;
            int iTempNum2 = iTimeNum % 60;
            if (iTempNum1 > 0)
            {
                str1 = iTempNum1 + StringUtility.Localize(20000059, "分钟");
            }
            else
            {
                str1 = iTempNum2 + StringUtility.Localize(20000083, "秒");
            }
        }
        else
        {
            str1 = StringUtility.Localize(20000325, "超过一小时");
        }
        str = string.Format(str, mCurPos + 1, str1);
        return str;
    }

    //初始化UILogin
    private void ReSetUI()
    {
        // Leaves invitation and re-login mode, so the next login runs as a normal one.
        if (iTempInvitationCode != -1)
        {
            iTempInvitationCode = -1;
        }

        if (isReLogin)
        {
            isReLogin = false;
        }
        
        //初始化UILogin界面
        UILogin mUILogin = UIFormManager.GetForm<UILogin>();
        // A login form that is already shown is reused. Otherwise all forms are hidden, and the
        // current role data and game mode are cleared, before the login form is opened.
        if (mUILogin != null && mUILogin.IsShowed())
        {//已有
            mUILogin.ShowLoginBtn();
        }
        else
        {//不存在或者已隐藏
            //隐藏所有界面
            Singleton<UIFormManager>.Instance.HideAllForms();
            Singleton<GameSystem>.Instance.mClient.ClearCurrentRoleData();
            Singleton<GameSystem>.Instance.mClient.curGameMode = null;
            mUILogin = UIFormManager.OpenForm<UILogin>(UILayerType.LATER_UP);
            if (mUILogin) {
                mUILogin.ShowLoginBtn();
            }
        }

        string FWName = "GameFramework";
        GameObject goFW = GameObject.Find(FWName);
        if (goFW != null)
        {
            EngineFramework mFW = goFW.GetComponent<EngineFramework>();
            if (mFW != null)
            {
                // The heartbeat is restarted at the end on both paths.
                mFW.StartHeartBeat();
            }
        }
    }

    //取消排队
    public void OnCancelQueue()
    {
        UIFormManager.CloseForm<UIWaitLogin>();
        ReSetUI();
        // The action is set before Disconnect, so the network manager already has a logout as its
        // current action when it disconnects.
        Singleton<NetworkManager>.Instance.CurrentAction = NetworkAction.loginout;
        Singleton<NetworkManager>.Instance.Disconnect(true);
    }

    #region 玩家账号信息
    public List<CfgDef.PlayerAccountDate> lstPlayerDate = new List<CfgDef.PlayerAccountDate>();

    //读取之前玩家登陆过账号数据信息
    private void ReadFileAndRrcordPlayerDate() {
        // Rebuilds the list from disk; a missing file leaves it empty.
        if (lstPlayerDate == null) {
            lstPlayerDate = new List<CfgDef.PlayerAccountDate>();
        }
        lstPlayerDate.Clear();

        string filePath = UnityPlatformUtils.GetPersistPath() + TagDef.strPlayerAccontDate;
        bool bExists = File.Exists(filePath);
        if (bExists == false) {
            return;
        }
        string fileData = File.ReadAllText(filePath, System.Text.Encoding.UTF8);
        StringReader mStrReader = new StringReader(fileData);

        string stringLine = string.Empty;    
        while ((stringLine = mStrReader.ReadLine()) != null) {
            string[] stringArray = stringLine.Split('\t');

            // Each line holds at least eight tab-separated fields in this order: account,
            // password, agree flag, player id, icon, name, login type, area code. Shorter lines
            // are skipped and extra fields are ignored.
            if (stringArray.Length >= 8) {
                CfgDef.PlayerAccountDate playerDate = new CfgDef.PlayerAccountDate();
                playerDate.strPlayerAccount = stringArray[0];
                playerDate.strPlayerPassword = stringArray[1];
                int iNum = -1;
                // int.TryParse sets its output to 0 when parsing fails, so a bad number field
                // gives 0 and not the preset value. Only "1" in the third field counts as agreed.
                int.TryParse(stringArray[2], out iNum);
                if (iNum == 1) {
                    playerDate.bArgee = true;
                }
                else {
                    playerDate.bArgee = false;
                }
                iNum = -1;
                int.TryParse(stringArray[3], out iNum);
                playerDate.iPlayerId = iNum;
                iNum = 0;
                int.TryParse(stringArray[4], out iNum);
                playerDate.iPlayeIcon = iNum;
                playerDate.strPlayerName = stringArray[5];
                iNum = -1;
                int.TryParse(stringArray[6], out iNum);
                playerDate.iLoginType = iNum;
                playerDate.strAreaCode = stringArray[7];

                //添加到列表
                lstPlayerDate.Add(playerDate);
            }
        }
        mStrReader.Close();
        mStrReader.Dispose();
        mStrReader = null;
    }

    //写入文件
    private void WriteDateInToFile() {
        // An empty list writes an empty file, so removing the last account also clears it on disk.
        if (lstPlayerDate == null) {
            return;
        }
        string filePath = UnityPlatformUtils.GetPersistPath() + TagDef.strPlayerAccontDate;
        StringWriter mStrWrite = new StringWriter();
        //添加数据
        foreach (CfgDef.PlayerAccountDate playerTempDate in lstPlayerDate) {
            // Uses the eight-field order the reader expects, with the agree flag written as 1 or
            // 0. A value holding a tab or a line break would split into different fields on the
            // next read.
            string strTemp = playerTempDate.strPlayerAccount + "\t" + playerTempDate.strPlayerPassword + "\t" + (playerTempDate.bArgee?"1":"0") + "\t" 
                + playerTempDate.iPlayerId + "\t" + playerTempDate.iPlayeIcon + "\t" + playerTempDate.strPlayerName + "\t" 
                + playerTempDate.iLoginType + "\t" + playerTempDate.strAreaCode;
            mStrWrite.WriteLine(strTemp);
        }
        //写入
        File.WriteAllText(filePath, mStrWrite.ToString(), System.Text.Encoding.UTF8);
    }

    //删除某账号
    public void DeletePlayerAccountDate(int iPlayerID) {
        if (lstPlayerDate == null || lstPlayerDate.Count == 0) {
            return;
        }
        CfgDef.PlayerAccountDate playerTempDate = null;
        // Only the first entry with that player id is removed, and the file is rewritten only if
        // one was found.
        foreach (CfgDef.PlayerAccountDate playerDate in lstPlayerDate) {
            if (playerDate.iPlayerId == iPlayerID) {
                playerTempDate = playerDate;
                break;
            }
        }

        if (playerTempDate != null) {
            lstPlayerDate.Remove(playerTempDate);
            WriteDateInToFile();
        }
    }

    //添加玩家登陆过账号信息
    public void AddPlayerAccountDate(CfgDef.PlayerAccountDate date) {
        if (lstPlayerDate == null) {
            lstPlayerDate = new List<CfgDef.PlayerAccountDate>();
            lstPlayerDate.Clear();
        }

        //检测是否列表内是否存在
        CfgDef.PlayerAccountDate dateTemp = null;
        // Entries are matched by player id. A match is moved to the end of the list, which
        // GetCurAccountDate turns into the top position.
        foreach (CfgDef.PlayerAccountDate playerDate in lstPlayerDate) {
            if (playerDate.iPlayerId == date.iPlayerId) {
                dateTemp = playerDate;
                break;
            }
        }

        if (dateTemp != null) {
            lstPlayerDate.Remove(dateTemp);
            lstPlayerDate.Add(date);

            // The file is rewritten only when a stored value differs. The account string is not
            // compared, so a change to it alone stays in memory until some later write.
            if (dateTemp.bArgee != date.bArgee || dateTemp.strPlayerPassword != date.strPlayerPassword || dateTemp.iPlayerId != date.iPlayerId
                 || dateTemp.iPlayeIcon != date.iPlayeIcon || dateTemp.strPlayerName != date.strPlayerName || dateTemp.iLoginType != date.iLoginType
                 || dateTemp.strAreaCode != date.strAreaCode) {
                WriteDateInToFile();
            }
        }
        else {
            lstPlayerDate.Add(date);
            WriteDateInToFile();
        }
    }

    //修改玩家头像索引号
    public void ChangePlayerHeadID(int iPlayerID, int iNewHeadID) {
        if (lstPlayerDate == null || lstPlayerDate.Count == 0) {
            return;
        }
        // Updates the first entry with that id in place and rewrites the file; an unknown id
        // changes nothing.
        foreach (CfgDef.PlayerAccountDate playerDate in lstPlayerDate) {
            if (playerDate.iPlayerId == iPlayerID) {
                playerDate.iPlayeIcon = iNewHeadID;
                WriteDateInToFile();
                break;
            }
        }
    }

    //修改玩家名字
    public void ChangePlayerName(int iPlayerID, string strNewName) {
        if (lstPlayerDate == null || lstPlayerDate.Count == 0) {
            return;
        }
        foreach (CfgDef.PlayerAccountDate playerDate in lstPlayerDate) {
            if (playerDate.iPlayerId == iPlayerID) {
                playerDate.strPlayerName = strNewName;
                WriteDateInToFile();
                break;
            }
        }
    }

    //获取账号通过账号ID
    public CfgDef.PlayerAccountDate GetAccountDateById(string strPlayerID) {
        CfgDef.PlayerAccountDate playerTempDate = null;
        if (lstPlayerDate == null || lstPlayerDate.Count == 0) {
            return playerTempDate;
        }
        foreach (CfgDef.PlayerAccountDate playerDate in lstPlayerDate) {
            // Matches on the account string, not the numeric player id. Returns null when nothing
            // matches or the list is empty.
            if (playerDate.strPlayerAccount == strPlayerID) {
                playerTempDate = playerDate;
                break;
            }
        }
        return playerTempDate;
    }

    //获取玩家账号，将自己账号置顶
    public static List<CfgDef.PlayerAccountDate> GetCurAccountDate {
        get {
            // Builds a new list each time from the shared login manager, not from any given
            // instance. The order is reversed, so the most recently added account comes first.
            // Callers can remove from this list without touching the stored one, but the entries
            // themselves are shared.
            List<CfgDef.PlayerAccountDate> tempPlayerDate = new List<CfgDef.PlayerAccountDate>();
            tempPlayerDate.Clear();
            if (Singleton<GameSystem>.Instance.mClient.mLoginMgr.lstPlayerDate == null || Singleton<GameSystem>.Instance.mClient.mLoginMgr.lstPlayerDate.Count == 0) {
                return tempPlayerDate;
            }
            for (int i = Singleton<GameSystem>.Instance.mClient.mLoginMgr.lstPlayerDate.Count - 1; i >= 0; i--) {
                tempPlayerDate.Add(Singleton<GameSystem>.Instance.mClient.mLoginMgr.lstPlayerDate[i]);
            }
            return tempPlayerDate;
        }
    }
    #endregion
}
