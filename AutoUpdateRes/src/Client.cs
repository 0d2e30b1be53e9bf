/*
 * Keeps one session's login state and message handler and steers the link to the game server. A
 * platform login or a new token is stored on mLoginMgr and followed by Connect. Any disconnect
 * that isn't marked as a logout raises a prompt. The prompt's answer comes back through
 * EngineFramework.OnDisconnectConfirm, which either reconnects with the old token or calls
 * ReturnToLogin. Every path that drops the link on purpose sets the network action to loginout
 * first, so OnEvent stays quiet for those drops.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The client session: owns LoginMgr and ClientMsgHandler, connects to the game server after the
/// platform login, and leads back to the login screen when the session ends.
/// </summary>
public class Client : NetworkManager.Listener
{
    /// <summary>
    /// Holds the current mode's music name. ReturnToLogin clears it by setting curGameMode to null.
    /// </summary>
    public class GameMode
    {
        public string strMusic = string.Empty;

        public string GetMusic()
        {
            return strMusic;
        }
    }

    public LoginMgr mLoginMgr = null;
    public ClientMsgHandler mMsgHandler = null;
    public GameMode curGameMode = null;

    public Client()
    {
        mLoginMgr = new LoginMgr();
        mMsgHandler = new ClientMsgHandler(this);
        // The listener is added here and nothing in this class removes it, so OnEvent keeps
        // receiving network events for the client's lifetime.
        Singleton<NetworkManager>.Instance.AddEventListener(this);
    }

    // A connection lost without a wanted logout asks the player what to do.
    public void OnEvent(NetworkEvent nEvent)
    {
        // The action check separates wanted drops from others. ReturnToLogin and OnApplicationQuit
        // set loginout before Disconnect, while Connect resets the action to none.
        if (nEvent == NetworkEvent.disconnected && Singleton<NetworkManager>.Instance.CurrentAction != NetworkAction.loginout)
        {
            ShowDisconnectConfirm();
        }
    }

    //平台登陆成功，连接游戏服务器（连上后LoginMgr发送登陆）
    public void OnPlatformLogin(string uid, Dictionary<string, object> data, int iType)
    {
        LoginMgr.iLoginType = iType;
        mLoginMgr.suid = uid;
        // A missing token becomes an empty string rather than throwing. A missing sid leaves
        // whatever strSid held before.
        mLoginMgr.stoken = data.ContainsKey("token") ? data["token"].ToString() : string.Empty;
        if (data.ContainsKey("sid"))
        {
            mLoginMgr.strSid = data["sid"].ToString();
        }
        // False marks these as fresh credentials. ReConnect sets it true to reuse the stored
        // token.
        mLoginMgr.isUseOldToken = false;

        //记住登陆方式，下次自动登陆
        PlayerPrefs.SetInt("SYisAduoLogin", iType);
        // Type 1 keeps the typed account and its password coded by StringUtility.Encrypt. Type 2
        // keeps only the uid. Any other type stores just the type number.
        if (iType == 1)
        {
            PlayerPrefs.SetString("SYUserID", UILogin.UserID);
            PlayerPrefs.SetString("SYUserPassword", StringUtility.Encrypt(UILogin.UserPassWord));
        }
        else if (iType == 2)
        {
            PlayerPrefs.SetString("SYGAMEUserID", uid);
        }

        Connect();
    }

    //用新的token重新登陆
    public void ReLogin(string token)
    {
        mLoginMgr.stoken = token;
        mLoginMgr.isUseOldToken = false;
        // With a live link the login is sent at once. Otherwise Connect opens the link first.
        if (Singleton<NetworkManager>.Instance.IsConnected())
        {
            mLoginMgr.LoginToGS();
        }
        else
        {
            Connect();
        }
    }

    //断线后用原来的token重连
    public void ReConnect()
    {
        LoginMgr.isReLogin = true;
        // 牌桌上断线：记下牌桌的邀请码，登陆后LoginMgr.OnLoginOK凭它回到牌桌
        if (UIFormManager.IsActive<UIGame>())
        {
            // When RoomMgr has a current room id (anything but -1), its shown room id is used.
            // Otherwise GameMgr's current invitation is used.
            LoginMgr.iTempInvitationCode = Singleton<RoomMgr>.Instance.CurrentRoomid != -1 ? Singleton<RoomMgr>.Instance.CurrentShowRoomId : Singleton<GameMgr>.Instance.GetCurGameInvitation;
        }
        mLoginMgr.isUseOldToken = true;
        // ShowDisconnectConfirm and ReturnToLogin both hide this wait block, so a second failed
        // attempt doesn't leave it up.
        UIWaitBlock.ShowUI(StringUtility.Localize(20000011, "连接服务器..."), 60, false, false);
        Connect();
    }

    void Connect()
    {
        // Resetting to none matters after an earlier logout left loginout in place. Without it, a
        // later drop of this new link would not raise the prompt.
        Singleton<NetworkManager>.Instance.CurrentAction = NetworkAction.none;
        Singleton<NetworkManager>.Instance.Connect(TagDef.strServerIP, TagDef.iServerPort);
    }

    public void ShowDisconnectConfirm()
    {
        UIWaitBlock.HideUI();
        GameObject goFW = GameObject.Find("GameFramework");
        // The answer is routed by method name to OnDisconnectConfirm on the GameFramework object,
        // which EngineFramework implements.
        UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000099, "无法连接，请检查网络状况"), goFW, "OnDisconnectConfirm");
    }

    //回到登陆界面
    public void ReturnToLogin()
    {
        // Setting loginout before Disconnect keeps OnEvent from showing the disconnect prompt for
        // this intended drop.
        Singleton<NetworkManager>.Instance.CurrentAction = NetworkAction.loginout;
        Singleton<NetworkManager>.Instance.Disconnect(false);
        StopHeartBeat();
        UIWaitBlock.HideUI();

        Singleton<UIFormManager>.Instance.HideAllForms();
        // Player, club and Me data are cleared before the login form opens, so the next account
        // starts empty.
        ClearCurrentRoleData();
        curGameMode = null;
        UILogin form = UIFormManager.OpenForm<UILogin>(UILayerType.LATER_UP);
        if (form)
        {
            form.ShowLoginBtn();
        }
    }

    //通知服务器登出
    public void Logout()
    {
        // Only the request is sent, with an empty body. Nothing here waits for a reply,
        // disconnects or stops the heartbeat.
        Singleton<NetworkManager>.Instance.SendPack(new Pack("Logout_Req", -1, new byte[0]));
    }

    //账号在别处登陆，被踢下线，回到登陆界面
    public void HasBeTick()
    {
        ReturnToLogin();
    }

    public void ClearCurrentRoleData()
    {
        Singleton<PlayerMain>.Instance.ClearData();
        ClubManager.Instance.ClearAllClubData();
        MeManager.Instance.Clear();
    }

    void StopHeartBeat()
    {
        // The heartbeat lives on the EngineFramework found by the scene object's name. If the
        // object or the component is missing, there is nothing to stop.
        GameObject goFW = GameObject.Find("GameFramework");
        if (goFW != null)
        {
            EngineFramework mFW = goFW.GetComponent<EngineFramework>();
            if (mFW != null)
            {
                mFW.StopHeartBeat();
            }
        }
    }
}
