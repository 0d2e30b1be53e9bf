using UnityEngine;
using System.Collections.Generic;

namespace CfgDef
{
    /// <summary>
    ///     错误码
    /// </summary>
    public class CFG_ResCode //代码资源配置
    {
        /// <summary>
        ///     战力战报结果枚举
        /// </summary>
        public int m_Id;

        /// <summary>
        ///     对应类型枚举
        /// </summary>
        public int m_Type;


        /// <summary>
        ///     描述
        /// </summary>
        public string m_Msg = string.Empty;
    }

    /// <summary>
    ///     延时花费配置
    /// </summary>
    public class CFG_Delay
    {
        /// <summary>
        ///     延时次数
        /// </summary>
        public int m_Times;


        /// <summary>
        ///     延时类型
        /// </summary>
        public int m_Type;

        /// <summary>
        ///     延时基本花费Cost
        /// </summary>
        public int m_Cost;

        /// <summary>
        ///     延时立即完成花费
        /// </summary>
        public int m_ICoust;

        /// <summary>
        ///     Sng延时立即完成花费
        /// </summary>
        public int m_ICostSng;
    }




    /// <summary>
    ///     表情种类结构
    /// </summary>
    public class CFG_Expression
    {
        /// <summary>
        ///     序列号
        /// </summary>
        public int m_Idx;

        /// <summary>
        ///    表情个数
        /// </summary>
        public int m_Times;

        /// <summary>
        /// 图集资源名称
        /// </summary>
        public string m_Icon = string.Empty;

        /// <summary>
        /// Kept next to m_Icon; the shown code does not say which one loaders read.
        /// </summary>
        public string m_AtlsName = string.Empty;
        /// <summary>
        /// 表情播放帧率
        /// </summary>
        public int m_Framerate;




    }

    /// <summary>
    /// 多次解包配置结构
    /// </summary>
    public class CFG_MoreCard
    {
        public int m_iSB;

        public int m_iCostType;

        public int m_iFlop;

        public int m_iTurn;

        public int m_iRiver;
    }

    /// <summary>
    ///  道具使用配置结构
    /// </summary>
    public class CFG_Action
    {
        /// <summary>
        /// 序列号
        /// </summary>
        public int m_idx;


        /// <summary>
        /// 名称
        /// </summary>
        public string m_Name = string.Empty;

        /// <summary>
        /// ICON资源
        /// </summary>
        public string m_Action = string.Empty;

        /// <summary>
        /// 类型/ 0-普通表情/ 2-桌面表情- / 4- 魔法表情 / 5-智能表情
        /// </summary>
        public int m_Type;

        /// <summary>
        /// 消费砖石类型
        /// </summary>
        public int m_Cost;
        //动作次数
        public int m_Num;
        //帧率
        public int m_Frame;

        //播放时间
        public float m_Time2;
        public float m_Time3;

        //初始帧
        public int m_Start1;
        //结束帧
        public int m_End1;
        public int m_Start2;
        public int m_End2;
        public int m_Start3;
        //  播放帧率
        public int m_Frame1;
        public int m_Frame2;
        public int m_Frame3;
            
        //动作缩放量
        public float m_Scale1 = 1f;
        public float m_Scale2 = 1f;

        //游戏里动作的比例
        public float m_SS1 = 1.0f;
        public float m_SE1 = 1.0f;
        public float m_SS2 = 1.0f;
        public float m_SE2 = 1.0f;
        public float m_SS3 = 1.0f;
        public float m_SE3 = 1.0f;

    }
    /// <summary>
    /// One segment of an action; m_End of -1 marks the end frame as unset.
    /// </summary>
    public class ActionInfo 
    {
        public float m_Time;
        //初始帧
        public int m_Start;
        //结束帧
        public int m_End = -1;
        //  播放帧率
        public int m_Frame;
        //游戏里动作的比例
        public float m_SS = 1.0f;
        public float m_SE = 1.0f;
    }

    /// <summary>
    /// 职业结构
    /// </summary>
    public class CFG_Career
    {
        /// <summary>
        ///  职业ID
        /// </summary>
        public int m_idx;

        /// <summary>
        ///  要求手数
        /// </summary>
        public int m_hands;

        /// <summary>
        /// 职业名称
        /// </summary>
        public string m_title = string.Empty;

        /// <summary>
        /// 职业描述
        /// </summary>
        public string m_desc = string.Empty;

        /// <summary>
        /// 逾越时彩蛋
        /// </summary>
        public string m_message = string.Empty;

        /// <summary>
        /// 升阶金币奖励
        /// </summary>
        public int m_gold;

        /// <summary>
        /// 升阶钻石奖励
        /// </summary>
        public int m_diamond;

        /// <summary>
        /// vip奖励
        /// </summary>
        public int m_Vip;

        /// <summary>
        /// vip时间奖励
        /// </summary>
        public int m_Vip_Time;
    }

    /// <summary>
    /// 延时时间和花费配置
    /// </summary>
    public class CFG_DelayGame
    {
        /// <summary>
        ///  大盲
        /// </summary>
        public int m_SB;

        /// <summary>
        ///  延时时间
        /// </summary>
        public int m_Minutes;

        /// <summary>
        /// 花费
        /// </summary>
        public int[] m_Cost = new int[] { };
    }

    /// <summary>
    /// 权限配置
    /// </summary>
    public class CFG_Promission
    {
        /// <summary>
        /// SB
        /// </summary>
        public int m_SB;

        /// <summary>
        /// 人数
        /// </summary>
        public bool m_bRoomNum;

        /// <summary>
        /// 最小携带
        /// </summary>
        public bool m_bMinCarry;

        /// <summary>
        /// 最大携带
        /// </summary>
        public bool m_bMaxCarry;
        //房主最大买入
        public bool m_bMaxBuy;

        /// <summary>
        //前注
        /// </summary>
        public bool m_bAnte;
        /// <summary>
        /// 额外盲注
        /// </summary>
        public bool m_bStraddle;
        /// <summary>
        /// IP限制
        /// </summary>
        public bool m_bIP;

        /// <summary>
        /// GPS限制
        /// </summary>
        public bool m_bGPS;
        /// <summary>
        /// 2/7
        /// </summary>
        public bool m_27Play;

        /// <summary>
        /// 暂停牌局
        /// </summary>
        public bool m_bPause;

        /// <summary>
        /// 禁止牌局内玩家发言
        /// </summary>
        public bool m_bBanRoomSpeak;
        /// <summary>
        /// 锁定牌局不能坐下
        /// </summary>
        public bool m_bLock;

        /// <summary>
        /// 笔记本
        /// </summary>
        public bool m_bBlackList;

        /// <summary>
        /// 禁止发言
        /// </summary>
        public bool m_bKick;
        
        /// <summary>
        /// 禁止最大买入
        /// </summary>
        public bool m_bSetMaxBuy;

        /// <summary>
        /// 禁止站起
        /// </summary>
        public bool m_bBanSitdown;

        /// <summary>
        /// 禁止发言
        /// </summary>
        public bool m_bBanSpeak;


    }

    /// <summary>
    /// 房间消息整理后的消息结构： 
    /// </summary>
    public class RoomNoteMessage
    {
        public int m_iRommid;


        public int m_iGameid;


        public int m_iRoomNum;

        /// <summary>
        /// 消息类型 买入 ， 自动买入 ，设置最大买入
        /// </summary>
        public int m_iMessageType;


        public int m_iMsgTime;


        public int m_iPlayerID;


        public string m_strRoomName = string.Empty;

        /// <summary>
        /// -2 is the default before any new maximum buy-in is set.
        /// </summary>
        public int m_iNewMax = -2;

        public string m_strInfo = string.Empty;

        public string m_strResult = string.Empty;

        public string m_strNewMax = string.Empty;
    }

    /// <summary>
    /// 创建者任务消息
    /// </summary>
    public class CreaterTask
    {
        public int m_iTaskID;

        public int m_iRoomID;

        public string m_strRoomName = string.Empty;

        public int m_iTaskType;

        public int m_iRoleID;

        public string m_strRoleName = string.Empty;

        public int m_iApplyMax;

        public int m_iCurMax;

        public int m_iCurBuy;

        public string m_strApplyMsg = string.Empty;

        public int m_iResult;

        public int m_iMsgTime;

        public int m_iRoleHead;
    }
    /// <summary>
    /// 牌型提示数据信息类
    /// </summary>
    public class CardTypeTips
    {
        public string m_strTypeName = string.Empty;//牌型名字
        /// <summary>
        /// Type and point values are packed into one long, with the type in the high digits, so a
        /// larger value sorts as a stronger hand.
        /// </summary>
        public long m_iPokersValue;//牌值,三个数据高五位为 牌型 ，低后五位为 点数
        public int m_iPosid;//玩家 id
        public List<int> m_lstCardIdx = new List<int>();//提示的牌下标
        /// <summary>
        /// Kept alongside m_lstCardIdx; both start empty, never null.
        /// </summary>
        public List<Poker> m_lstChooseCard = new List<Poker>();
    }
    /// <summary>
    /// 结算动画数据
    /// </summary>
    public class EndDate
    {
        /// <summary>
        /// result holds plain settlement nodes and result1 match-mode nodes; both start empty.
        /// </summary>
        public bool isShowAni = false;//是否播放过动画
        public List<GameProtocol.SettltNode> result = new List<GameProtocol.SettltNode>();//速显
        public List<GameProtocol.SettltNode_Match> result1 = new List<GameProtocol.SettltNode_Match>();//速显
        public bool isWait = false;//是否等待播放
    }
    /// <summary>
    /// 某位置库该位置当下注
    /// </summary>
    public class PosAndBet
    {
        public int m_iPosID; //位置ID

        public int m_iPosBet = 0;//注
    }
    /// <summary>
    /// 排行榜寻找玩家数据单个数据
    /// </summary>
    public class RankRoleDate
    {
        public int m_iRoleID;//玩家ID

        public string m_strName = string.Empty;//玩家姓名

        public int m_iRank;//名次

        public int m_iIcon;//玩家头像
    }
    /// <summary>
    /// 排行榜寻找俱乐部数据单个数据
    /// </summary>
    public class RankClubDate
    {
        public int m_iClubID;//俱乐部ID

        public string m_strName = string.Empty;//俱乐部名子

        public int m_iRank;//名次

        public int m_iIcon;//俱乐部头像
    }    
    /// <summary>
    /// 附近的人单个数据
    /// </summary>
    public class NearRoleDate
    {
        public int m_iRoleID;

        public string m_strName = string.Empty;

        public int m_iIcon;

        public bool m_bMale = true;

        public int m_iDistance;

        public string m_strSign = string.Empty;
    }
    /// <summary>
    /// 附近的牌局单个数据
    /// </summary>
    public class NearGameDate
    {
        /// <summary>
        /// -1 marks fields not filled by the server; m_iBeginTime, m_iPosNum and m_iSitNum default
        /// to 0.
        /// </summary>
        public int m_iRoomID = -1;//房间ID

        public int m_iCreateID = -1;//创建者ID

        public int m_iClubID = -1;//俱乐部ID

        public int m_iinvitation = -1;//邀请码

        public int m_iBeginTime;//开始时间

        public int m_iTime = -1;//牌局预计时长

        public string m_strRoomName = string.Empty;//牌局名子

        public int m_isb = -1;//大小盲

        public int m_ibb = -1;//大小盲

        public int m_iPosNum;//座位数量

        public int m_iSitNum;//坐下数量

        public string m_strCName = string.Empty;//创建者名子

        public int m_iCIcon;//创建者头像

        public string m_strClubName = string.Empty;//部俱乐部名子

        public int m_iClubIcon;//俱乐部头像

        public int m_iDistance;//距离
    }
    /// <summary>
    /// 附近的俱乐部单个数据
    /// </summary>
    public class NearClubDate
    {
        public int m_iClubID;//俱乐部ID

        public string m_strClubName = string.Empty;//俱乐部名子

        public int m_iClubIcon;//俱乐部头像

        public int m_iCurNum;//当前人数

        public int m_iClubLevel;//俱乐部等级

        public int m_iClubCity;//城市

        public int m_iCreateID;//创建者ID

        public int m_iDistance;//距离
    }
    /// <summary>
    /// 赔率Omaha
    /// </summary>
    public class CFG_Odds
    {
        public int m_iNum;

        public float m_fPay;

        public float m_fOmhaPay;
    }
    //每边池下注
    public class EveryPotBetAndPosID
    {
        public int m_iBet = 0;
        public List<int> lstPosID = new List<int>();

        /// <summary>
        /// The list is created both by the field and here, so a new instance always starts with
        /// m_iBet 0 and an empty list.
        /// </summary>
        public EveryPotBetAndPosID()
        {
            m_iBet = 0;
            lstPosID = new List<int>();
            lstPosID.Clear();
        }
        /// <summary>
        /// Resets in place so the same object and list can be reused for the next pot.
        /// </summary>
        public void ClearDate()
        {
            m_iBet = 0;
            lstPosID.Clear();
        }
    }
    //公共事件集合
    public class OperEventInfo
    {
        /// <summary>
        /// 当前操作是否为主角
        /// </summary>
        public bool isMainRole = false;

        /// <summary>
        /// 当前操作是否为 延时
        /// </summary>
        public bool isDelay = false;
    }

    //显示公共牌信息
    public class FlopAniInfo
    {
        //类型值 1 -公共牌 2 - ROOTdown 中移动的牌
        public UnityEngine.GameObject goMove0;

        //类型值 1 -公共牌 2 - ROOTdown 中移动的牌
        public UnityEngine.GameObject goMove1;

        //类型值 1 -公共牌 2 - ROOTdown 中移动的牌
        public UISprite goMove2;

        /// <summary>
        /// end2 and end3 are target positions for the moving cards.
        /// </summary>
        public Vector3 end2 = new Vector3();
        public Vector3 end3 = new Vector3();

        public float ftime;

        public bool isCheckNext = false;
    }
    //添加动画模块显示
    public class CommmuityPokersInfo
    {
        public List<int> mcards = new List<int>();//牌值

        /// <summary>
        /// 资源名称
        /// </summary>
        public GameProtocol.DealEnum mType = GameProtocol.DealEnum.RIVER;//类型

        public bool isCheckNext = false;
    }

    /// <summary>
    ///     国家区号
    /// </summary>
    public class CFG_Countrycode : PopupListBase
    {
        public int m_idx;
        public string m_strName;
        public string m_strCode;
        public string m_strLogogram;
    }

    public class CFG_Language
    {
        public int m_idx;
        public string m_strName;
    }

    public class PopupListBase
    {
    }

    /// <summary>
    ///     定义圆的类型
    /// </summary>
    public enum TwoCirclesType
    {
        /// <summary>
        /// NOT marks inputs where no intersection or tangent point can be computed, so the point
        /// fields hold no result.
        /// </summary>
        NOT,//无法计算相交点击和切点
        FIRST,//系列一
        SECOND,//系列二
        SAME, //相同系列
        LINE, //线
        INTERSECTIONS,//相交于两个点
        TANGENTIAL_POINT,//两个圆相切于一个点
    };
    /// <summary>
    ///     两个圆相交的结果结构体
    /// </summary>
    public class TwoCirclesResut
    {
        public TwoCirclesType mType;
        public UnityEngine.Vector2 mv2Point1;//第一个交点
        /// <summary>
        /// With one tangent point, both fields hold the same point, so callers can read mv2Point1
        /// in every case with a point.
        /// </summary>
        public UnityEngine.Vector2 mv2Point2; //第二个交点 在type为  TwoCirclesType.TANGENTIAL_POINT的时候 它等于mpoint1
    };
    /// <summary>
    /// 备注名签
    /// </summary>
    public class CFG_RemarkTag
    {
        public RemarkTagType m_Type; //标签类型
        /// <summary>
        /// Colour parts are on a 0-255 scale, not 0-1 like Unity's Color.
        /// </summary>
        public int m_R;//R255
        public int m_G;//G255 
        public int m_B;//B255
        public string m_TagName; //名字
    }
    /// <summary>
    /// 改名次数
    /// </summary>
    public class CFG_Rename
    {
        public int m_Id;
        public int m_Type;
        public int m_Cost;
    }
    /// <summary>
    ///     翻牌前结束的动画数据
    /// </summary>
    public class DateEndPreFlop
    {
        public int iCount = 0;
        public float fWaitTime = 0;
        public bool bAni = false;
        public int iMsgTime;
    }
    /// <summary>
    /// 到牌动画
    /// </summary>
    public class DateOnDeal
    {
        /// <summary>
        /// 公共牌的类型
        /// </summary>
        public GameProtocol.DealEnum eumDealTyep = GameProtocol.DealEnum.FLOP;
        public bool bAni = false;
        public int iMsgTime;

        public bool bWait = false;

        //到牌的牌值
        public List<int> lstCards = new List<int>();
    }
    /// <summary>
    /// 保险结果
    /// </summary>
    public class DateInsuranceResult
    {
        public int iPlayerID;
        public int iResult;
        public int iMsgTime;
        public GameProtocol.RoleInfoInRoom mRoleInfo = new GameProtocol.RoleInfoInRoom();
    }

    /// <summary>
    ///     盲注表
    /// </summary>
    public class CFG_SNGBlind
    {
        /// <summary>
        ///     id
        /// </summary>
        public int m_IDX;

        /// <summary>
        ///     类型
        /// </summary>
        public int m_Type;

        /// <summary>
        ///     开始时间
        /// </summary>
        public int m_Start;

        /// <summary>
        ///     要求等级
        /// </summary>
        public int m_Level;

        /// <summary>
        ///     大盲
        /// </summary>
        public int m_BB;

        /// <summary>
        ///     前注
        /// </summary>
        public int m_ANTE;
    }

    /// <summary>
    ///     SNG奖励
    /// </summary>
    public class CFG_SNGBonus
    {
        /// <summary>
        ///     报名人数
        /// </summary>
        public int m_TotalNum;

        /// <summary>
        ///     名次
        /// </summary>
        public int m_RankNum;

        /// <summary>
        ///     奖励
        /// </summary>
        public double m_Reward; //超过10000为F10为单位

        /// <summary>
        /// Kept next to m_TotalNum; the shown code does not relate the two.
        /// </summary>
        public int m_iPlayerNum;
    }

    /// <summary>
    ///     筹码表
    /// </summary>
    public class CFG_SNGChip
    {
        /// <summary>
        ///     ID
        /// </summary>
        public int m_IDX;

        /// <summary>
        ///     金额
        /// </summary>
        public int m_TotalBet;
    }

    /// <summary>
    ///     SNG报名
    /// </summary>
    public class CFG_SNGEntryfee
    {
        /// <summary>
        ///     id
        /// </summary>
        public int m_IDX;

        /// <summary>
        ///     报名费
        /// </summary>
        public int m_Cost;

        /// <summary>
        ///     手续费
        /// </summary>
        public int m_ServiceCharge;

        /// <summary>
        ///     延时花费
        /// </summary>
        public int m_CheckNextCost;

        /// <summary>
        ///     延时最小人数
        /// </summary>
        public int m_CheckNewtNum;
    }

    /// <summary>
    ///     快速设置
    /// </summary>
    public class CFG_SNGQuickset
    {
        /// <summary>
        ///     id
        /// </summary>
        public int m_IDX;

        /// <summary>
        ///     组合
        /// </summary>
        public List<int> lstSet = new List<int>();
    }

    /// <summary>
    ///     前注升盲表
    /// </summary>
    public class CFG_SNGRise
    {
        /// <summary>
        ///     id
        /// </summary>
        public int m_IDX;

        /// <summary>
        ///     升盲时间 分
        /// </summary>
        public int m_Time;

        /// <summary>
        ///     总花费
        /// </summary>
        public int m_Total;

        /// <summary>
        ///     花费一半时间
        /// </summary>
        public int m_halfTime;

        /// <summary>
        ///     初始延时时间
        /// </summary>
        public int m_InitDelayTime;

        /// <summary>
        ///     升盲前人数
        /// </summary>
        public int m_AddLevel;

        /// <summary>
        ///     升级后人数
        /// </summary>
        public int m_AddNum;
    }

    /// <summary>
    ///     Sng 奖励设置表
    /// </summary>
    public class CFG_SNGBonusset
    {
        /// <summary>
        ///     ID
        /// </summary>
        public int m_IDX;

        /// <summary>
        ///     对应的次级ID
        /// </summary>
        public List<int> lst;

        /// <summary>
        ///     设置ID: eNum 为获奖人数组合
        /// </summary>
        public enum SNGRewardSet
        {
            eNum = 1,
        }

        public CFG_SNGBonusset()
        {
            m_IDX = 0;
            lst = new List<int>();
            // Clear on a list just made is a no-op; lst is never null after construction.
            lst.Clear();
        }
    }

    /// <summary>
    /// SNG玩家信息
    /// </summary>
    public class SNG_PlayerInfo
    {
        public int m_id = -1;

        public int m_icon = -1;

        public string m_strName = string.Empty;

        public int m_iCurBan = 0;

        /// <summary>
        /// -1 on bet, rank and table marks values not yet known; m_iCurBan starts at 0.
        /// </summary>
        public int m_iCurBet = -1;

        public int m_iCurRank = -1;

        public int m_iSignTime;

        public int m_iCurTableID = -1;

        public GameProtocol.PlayerStatus m_eunStatus;

    }
    /// <summary>
    /// 俱乐部荣誉
    /// </summary>
    public class ClubHonorInfo
    {
        public int m_id = -1;

        public int m_icon = -1;

        public string m_strName = string.Empty;

        public int m_iCurHonorNum = 0;

        public int m_iCurHands = 0;

        public int m_iCurActualRank = -1;

        /// <summary>
        /// Rank shows by default; m_iCurActualRank stays -1 until set.
        /// </summary>
        public bool m_iCurIsShowRank = true; 

    }
    /// <summary>
    /// 荣誉规则属性
    /// </summary>
    public class HonorRule
    {
        public int rule_id;

        public int Honor_Num;

		public string strIconName = "";
		public string strRule = "";

        /// <summary>
        /// A rule defaults to 100 hands when the config gives no other count.
        /// </summary>
        public int Hand_Num = 100;
	};
    /// <summary>
    /// 荣誉增加记录
    /// </summary>
    public class MemHonorPlus
    {
        public int m_Id;

        public string m_IconName;

        public string m_HonorName;// 荣誉名称

        public int m_Times;

        public int m_HonorNum;
    };
    /// <summary>
    /// 从牌局记录跳入牌局
    /// </summary>
    public class AutoEnterGameMsg
    {
        /// <summary>
        ///     idx
        /// </summary>
        public int idx = -1;

        /// <summary>
        /// With idx -1, no game record has been picked to enter from.
        /// </summary>
        public bool bSendEnterTableMsg;
    }

    /// <summary>
    /// 费用配置
    /// </summary>
    public class CFG_Fee
    {
        public int ID;

        public int iCostType;

        public int iNum;

        public int iCount;

        public string dis1 = string.Empty; //显示 +- 达到决赛

        public string dis2 = string.Empty; //显示 锦标赛门票
    }
    /// <summary>
    /// 锦标赛桌子概览数据分组数据
    /// </summary>
    public class Sng_TableGroupDate
    {
        public GameProtocol.TableSimpleInfo_Item tableDate1;

        public GameProtocol.TableSimpleInfo_Item tableDate2;

        public int iTotalTableNum;//总桌数
    }
    /// <summary>
    /// 新增的金币钻石活动数据配置
    /// </summary>
    public class CFG_Counter
    {
        public int m_iCounterID;

        public int m_iCounterValue;

        public string strDis = string.Empty;
    }
    /// <summary>
    /// 俱乐部赛程数据
    /// </summary>
    public class Club_GamesInfo
    {
        public GameProtocol.MatchType m_Games_Type;

        /// <summary>
        /// 房间号
        /// </summary>
        public int room_id;

        /// <summary>
        /// 赛事名称
        /// </summary>
        public string name = string.Empty;

        /// <summary>
        /// 邀请码
        /// </summary>
        public int invitation;

        /// <summary>
        /// 小盲
        /// </summary>
        public int sb;

        /// <summary>
        /// 大盲
        /// </summary>
        public int bb;

        /// <summary>
        /// 开始时间
        /// </summary>
        public int begin_t;

        /// <summary>
        /// 结束时间
        /// </summary>
        public int end_t;

        /// <summary>
        /// 座位数
        /// </summary>
        public int pos_num;

        /// <summary>
        /// 坐下数
        /// </summary>
        public int sitdow_num;

        /// <summary>
        /// 创建者
        /// </summary>
        public int builder_id;

        public string builder_name = string.Empty;

        /// <summary>
        /// 所属俱乐部
        /// </summary>
        public int club_id;

        public string club_name = string.Empty;

        /// <summary>
        /// 创建者头像
        /// </summary>
        public int builder_icon;

        /// <summary>
        /// 俱乐部头像
        /// </summary>
        public int club_icon;

        /// <summary>
        /// 游戏类型
        /// </summary>
        public GameProtocol.GameType game_type;

        /// <summary>
        /// 游戏设置
        /// </summary>
        public GameProtocol.GameBaseInfo_Match base_info;

        /// <summary>
        /// 游戏类型
        /// </summary>
        public GameProtocol.TP_Type tp_type;

        public GameProtocol.MatchType match_type;

        public GameProtocol.GameStatus_Match match_status;

        public string match_name = string.Empty;

        public int game_t;

        public int buy_in; //前nlh有type的区分

        public int buy_in_charge;

        public int level_time;

        public int player_num; //sng 延迟起赛

        public int need_num; //设置起赛人数

        public bool is_sign; //是否已报名 true 已经报名

        public bool is_buyin;
    }



    /// <summary>
    /// 账号相关数据类
    /// </summary>
    public class PlayerAccountDate
    {
        public string strPlayerAccount = string.Empty;

        public string strPlayerPassword = string.Empty;

        /// <summary>
        /// -1 id, icon and login type mark an account not yet loaded; bArgee starts false so
        /// agreement must be given.
        /// </summary>
        public int iPlayerId = -1;

        public int iPlayeIcon = -1;

        public string strPlayerName = string.Empty;

        public int iLoginType = -1;

        public bool bArgee = false;

        public string strAreaCode = string.Empty;
    }
}
