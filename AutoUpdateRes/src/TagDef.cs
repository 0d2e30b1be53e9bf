/// <summary>
/// Client settings: versions, animation timings, local file names, the game server address and
/// the web addresses. Both servers are on this machine.
/// </summary>
public static class TagDef
{
    //版本号
    public static string BundleVersion = "1.0.0";
    /// <summary>
    /// Kept as a string, like BundleVersion, and not as a number.
    /// </summary>
    public static string BundleVersionCode = "1";

    //游戏服务器
    public static string strServerIP = "127.0.0.1";
    /// <summary>
    /// The port is read once, when TagDef is first used. If POKER_SERVER_PORT is set to "7000" the
    /// port is 7000; if it is unset or "abc" the port is 6543.
    /// </summary>
    public static int iServerPort = PortSetting("POKER_SERVER_PORT", 6543);

    //Web服务器
    public static string strWebUrl = "http://127.0.0.1:" + PortSetting("POKER_WEB_PORT", 6544) + "/";

    //端口可由环境变量设置（同一台机器上可运行多份服务器替身）
    static int PortSetting(string strName, int iDefault)
    {
        int iPort;
        // An unset variable gives null, TryParse then returns false, and the default is used; any
        // text that parses as an int is taken as it is.
        return int.TryParse(System.Environment.GetEnvironmentVariable(strName), out iPort) ? iPort : iDefault;
    }

    //审核状态（由CheckApkLimit设置）
    public static bool isLimit = false;
    public static bool isTestInLimit = false;
    public static bool isOpenLanguage = true;
    public static string review_sid = string.Empty;
    public static string review_sip = string.Empty;
    public static string review_sport = string.Empty;

    //配置表总数
    public static int iAllConfigNum = 45;

    //动画时间
    public static float fAniFlopTime = 0.3f;          //翻牌
    public static float fAniMtionTime = 0.3f;         //手牌翻转
    public static float fChipMoveTime = 0.4f;         //筹码移动
    public static float fDealerMoveTime = 0.5f;       //庄家标志移动
    public static float fHandPokerMoveTime = 0.3f;    //发手牌
    public static float fParticleSize = 0.04f;        //粒子大小
    public static float fRegisterWaitTime = 60f;      //重新获取验证码的等待时间

    //本地文件
    public static string m_LocalFoldName = "TorsaBex";
    public static string strPlayerAccontDate = "PlayerAccountDate.txt";
    public static string strHidePortraitFlieName = "HidePortrait.dat";
    public static string strPlayerPeepDate = "PlayerPeepDate.txt";

    /// <summary>
    /// A field rather than a method, so it is built once at type init from strWebUrl. Static
    /// initializers run in textual order, and strWebUrl is declared above; moved above it, this
    /// would read null and come out as just "feedback".
    /// </summary>
    public static string UrlFeedback = strWebUrl + "feedback";

    /// <summary>
    /// These getters read strWebUrl on each call, so a later change to strWebUrl reaches them but
    /// not UrlFeedback.
    /// </summary>
    public static string GetUrlCheckLimit()
    {
        return strWebUrl + "limit";
    }

    public static string GetUrlCheckVersion()
    {
        return strWebUrl + "version";
    }

    public static string GetUrlGMNotice()
    {
        return strWebUrl + "gmnotice";
    }

    public static string GetUrlNoticeList()
    {
        return strWebUrl + "notice";
    }

    //{0} club或player，{1} token，{2} 语言
    public static string GetPokerRecordUrl()
    {
        // Returns a format template for string.Format. With "club" as {0}, it gives the web
        // address plus "record/club?token=...&lang=..."; no escaping is done here.
        return strWebUrl + "record/{0}?token={1}&lang={2}";
    }

    public static string GetPokerRecordCollectUrl()
    {
        return strWebUrl + "collect";
    }

    public static string GetDownLoadPortraitUrl()
    {
        return strWebUrl + "portrait";
    }
}
