/*
 * Boots the client scene and drives it every frame. Awake settles the language and builds all
 * managers before any Start runs. The start coroutine then gates each step on a flag set
 * elsewhere, polling once per frame so Update keeps ticking the loader and network meanwhile.
 * Client turns the ping on and off through StartHeartBeat and StopHeartBeat, and also routes the
 * disconnect prompt's answer back here.
 */
using System.Collections;
using AutoUpdateRes;
using UnityEngine;

/// <summary>
/// Start component on the scene object "GameFramework". Awake builds the managers, Start runs the
/// start-up steps in order (configs, login screen, review state, version, platform, notice,
/// then BeginGame); Update ticks the network, the config loader, the forms, the downloaded
/// portraits and the heartbeat.
/// </summary>
public class EngineFramework : MonoBehaviour
{
    const float fHeartBeatTime = 5f;    //心跳间隔（秒）

    bool bHeartBeat = false;
    float fHeartBeatLeft = 0f;

    void Awake()
    {
        //语言：上次选择的，否则按系统语言
        LoginMgr.GetSystemLanguage(System.Globalization.CultureInfo.CurrentUICulture.Name);
        // A saved choice overrides the guess from the system culture. Without one, the value
        // passed as the default keeps that guess.
        LoginMgr.LanguageID = PlayerPrefs.GetInt("SY_LastChooseLanguage", LoginMgr.LanguageID);

        MsgMapping.BuildMsgMapping();

        Singleton<NetworkManager>.Instance.Initiate();
        Singleton<GameSystem>.Instance.Initiate();
        ClubManager.CreateClubManager();
        MeManager.CreateMeManager();

        Singleton<UIFormManager>.Instance.Initiate();
        Singleton<GameAudio>.Instance.Initiate();
        Singleton<PortraitManager>.Instance.Initiate();
    }

    void Start()
    {
        Singleton<GameAudio>.Instance.OnSceneLoad();
        StartCoroutine(crStartGame());
    }

    IEnumerator crStartGame()
    {
        //加载配置
        AssetUpdate.CheckResUpdate(null);
        ResLoaderMgr loader = SingletonBehaviour<ResLoaderMgr>.Instance;
        UIFormManager.OpenForm<UILogin>(UILayerType.LATER_UP);   //进度条在登录界面上
        loader.LoadAllConfig();
        // Each loop yields one frame per check and has no timeout. A flag that never turns true
        // holds start-up at that step, for example on the update prompt.
        while (!loader.LoadConfigDone())
        {
            yield return null;
        }

        // The login screen is opened once the tables it reads (countries, languages) are loaded.
        UILogin login = UIFormManager.OpenForm<UILogin>(UILayerType.LATER_UP);

        //审核状态
        login.CheckApkLimit();
        while (!login.isHaveGMLimt)
        {
            yield return null;
        }

        //客户端版本，需要更新时停在更新提示
        login.CheckApkVersion();
        while (!login.BNotDownloadNewClient)
        {
            yield return null;
        }

        //平台初始化
        login.InitSDKCore();
        while (!MELVARIO.Instance.bInited)
        {
            yield return null;
        }

        //公告，关闭后开始
        login.DownBroadcast();
        while (!UILogin.bCloseedShowBroadCast)
        {
            yield return null;
        }

        // Reached only after the config, review, version, platform and notice flags have all
        // turned true, in that order.
        login.BeginGame();
    }

    void Update()
    {
        Singleton<NetworkManager>.Instance.OnUpdate();
        SingletonBehaviour<ResLoaderMgr>.Instance.TickUpdate();
        Singleton<UIFormManager>.Instance.OnUpdate(Time.deltaTime);
        Singleton<PortraitManager>.Instance.OnUpdate();

        if (bHeartBeat)
        {
            // The countdown uses frame time. At 60 fps about 300 frames pass between pings.
            fHeartBeatLeft -= Time.deltaTime;
            if (fHeartBeatLeft <= 0f)
            {
                // Resetting to the full interval instead of adding it drops any overshoot. A long
                // frame therefore pushes later pings back a little.
                fHeartBeatLeft = fHeartBeatTime;
                Singleton<NetworkManager>.Instance.SendPack(new Pack("CPing_Req", -1, new byte[0]));
            }
        }
    }

    public void StartHeartBeat()
    {
        bHeartBeat = true;
        // A full interval is set, so the first ping goes out five seconds after starting, not at
        // once.
        fHeartBeatLeft = fHeartBeatTime;
    }

    public void StopHeartBeat()
    {
        // The remaining time is left as it is. The next StartHeartBeat resets it.
        bHeartBeat = false;
    }

    //断线提示的回调
    public void OnDisconnectConfirm(UIMessageBox.Message msg)
    {
        // Every result other than ok ends the session at the login screen.
        if (msg.result == UIMessageBox.eResult.ok)
        {
            Singleton<GameSystem>.Instance.mClient.ReConnect();
        }
        else
        {
            Singleton<GameSystem>.Instance.mClient.ReturnToLogin();
        }
    }

    void OnApplicationQuit()
    {
        StopHeartBeat();
        // Setting loginout before Disconnect keeps Client.OnEvent from raising the disconnect
        // prompt while quitting.
        Singleton<NetworkManager>.Instance.CurrentAction = NetworkAction.loginout;
        Singleton<NetworkManager>.Instance.Disconnect(false);
        Singleton<PortraitManager>.Instance.Shutdown();
    }
}
