namespace CfgDef
{
    /// <summary>
    ///     自动操作(预选按钮)
    /// </summary>
    public enum AduoOper
    {
        NONE,           //无
        FLOD,           //弃牌
        CHECK_OR_FOLD,  //看或弃
        Check,          //看牌
        CALL_SOME,      //跟注
        CALL_ANY,       //跟任何注
        All_In,         //全下
    }

    /// <summary>
    ///     主角在赛事中的状态
    /// </summary>
    public enum CurPlayerStatus
    {
        NOT_SIGNIN,     //未报名
        WAIT_AGREE,     //等待审核
        SIGNIN,         //已报名
        START,          //已开赛
        GOBACK,         //退赛
        FAILURE,        //被淘汰
    }

    /// <summary>
    ///     移动动画的音效
    /// </summary>
    public enum EnmSoundType
    {
        NONE,   //无
        DEAL,   //发牌
    }

    /// <summary>
    ///     赛事牌桌排序
    /// </summary>
    public enum enmTableSort
    {
        TABLE_ID,   //桌号
        HEIGHTEST,  //最高筹码
        LOWEST,     //最低筹码
        AVAERAGE,   //平均筹码
    }

    /// <summary>
    ///     花费类型(与配置表中的类型值相同)
    /// </summary>
    public enum enumIconType
    {
        GOLD = 100001,      //金币
        DIAMOND = 100002,   //钻石
    }

    /// <summary>
    ///     牌局内禁止位(ban 按位, 2 为禁止入座)
    /// </summary>
    public enum enumPlayerBan
    {
        Chat = 4,   //禁止发言
    }

    /// <summary>
    ///     消息提示类型
    /// </summary>
    public enum enumPokerNewType
    {
        Game,   //牌局
        Club,   //俱乐部
        SNG,    //赛事
    }

    /// <summary>
    ///     牌面样式
    /// </summary>
    public enum eumPokerStyle
    {
        DefaultStyle,
        ColorStyle1,
        ColorStyle2,
    }

    /// <summary>
    ///     牌桌样式
    /// </summary>
    public enum eumTableStyle
    {
        blackStyle,
        blueStyle,
        greenStyle,
    }

    /// <summary>
    ///     牌局菜单操作
    /// </summary>
    public enum MeuaOper
    {
        STANDUP,    //站起
        BUYBET,     //购买记分牌
        BWLZ,       //保位离桌
        EXITGAME,   //退出牌局
        JIESAN,     //解散牌局
    }

    /// <summary>
    ///     动画结束回调
    /// </summary>
    public delegate void PlayChipCallBack();

    /// <summary>
    ///     备注标签类型, 0 为无标签, 其余值来自 cfg_tagcolor
    /// </summary>
    public enum RemarkTagType
    {
        NONE = 0,   //无
    }

    /// <summary>
    ///     房间消息类型(RoomNoteMessage.m_iMessageType, 大于8为赛事消息)
    /// </summary>
    public enum RoomMsgType
    {
        CREATE_SUIT_SNG_RESPONSE = 9,   //创建者审核报名的结果
        CREATER_ARGEE_SINGIN_INFO = 10, //有新玩家申请报名
        SNG_GAME_START_IN_TABLE = 11,   //报名的赛事已开赛
    }

    /// <summary>
    ///     座位状态
    /// </summary>
    public enum SeatInRoomState
    {
        nopeople,   //无人
        sitdown,    //已坐下
    }
}
