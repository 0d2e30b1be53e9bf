using UnityEngine;
using System.Collections.Generic;

namespace CfgDef
{   
    /// <summary>
    ///     盲注设置配置结构
    /// </summary>
    public class CFG_BetSet
    {
        /// <summary>
        ///     IDX
        /// </summary>
        public int idx;

        /// <summary>
        ///     小盲
        /// </summary>
        public int m_SmallBlind;

        /// <summary>
        ///     大盲
        /// </summary>
        public int m_BigBlind;

        /// <summary>
        ///     最小底池
        /// </summary>
        public int m_MinTotalBlind;

        /// <summary>
        ///     服务费
        /// </summary>
        public int m_ServiceCharge;
    }

    /// <summary>
    ///     牌桌设置配置结构
    /// </summary>
    public class CFG_RoomSet
    {
        //tabel类型
        public int m_SetType;

        //tabel人数
        public int m_SetNum;

    }    
    /// <summary>
    ///     座位点标配置
    /// </summary>
    public class CFG_PlayerLocation
    {
        /// <summary>
        ///     牌桌类型
        /// </summary>
        public int m_DeskType;

        /// <summary>
        ///     座位ID
        /// </summary>
        public int m_idx;

        /// <summary>
        ///     庄家
        /// </summary>
        public Vector2 m_DealerLocation;

        /// <summary>
        ///     玩家手牌
        /// </summary>
        public Vector2 m_HanderPockerLocation;

        /// <summary>
        ///     玩家下注
        /// </summary>
        public Vector2 m_PlayerRaiseLocation;

        /// <summary>
        ///     玩家信息
        /// </summary>
        public Vector2 m_PlayerInfo;


        /// <summary>
        ///     手牌
        /// </summary>
        public Vector2 m_HanderDlind;

        /// <summary>
        ///     下注方向
        /// </summary>
        public int m_RaiseDir;

    }
    /// <summary>
    /// 买盲花费配置
    /// </summary>
    public class CFG_BuyBlindCost
    {
        /// <summary>
        /// 买注次数
        /// </summary>
        public int m_BuyNum;

        /// <summary>
        /// 购买所需钻石
        /// </summary>
        public int m_BuyCost;
    }


    /// <summary>
    ///     桌面信息
    /// </summary>
    public class ClientRoomInfo
    {
        /// <summary>
        ///     桌面ID
        /// </summary>
        public int m_RoomID;

        /// <summary>
        ///     用于显示的桌面ID(1000-9999)
        /// </summary>
        public int m_RoomShowID;
        
        /// <summary>
        ///     桌面基本信息
        /// </summary>
        public GameProtocol.RoomBaseInfo m_RoomBaseInfo;

        /// <summary>
        ///     奖池筹码信息
        /// </summary>
        public GameProtocol.PotInfo m_RoomPotInfo;

        /// <summary>
        ///     桌面设置信息
        /// </summary>
        public GameProtocol.RoomOptions m_RoomSetInfo;

        /// <summary>
        ///     桌面中玩家列表
        /// </summary>
        public List<GameProtocol.RoleInfoInRoom> m_RoomPlayersInfoList;

        /// <summary>
        ///     位置信息
        /// </summary>    
        public GameProtocol.PosInfo m_RoomPosInfo;
        /// <summary>
        /// Game state held with the room, next to the base, pot, option, player and position data.
        /// </summary>
        public GameProtocol.GameInfo m_RoomGameInfo;

    }
    /// <summary>
    /// 商品信息
    /// </summary>
    public class CFG_Shop
    {
        /// <summary>
        ///     商品ID
        /// </summary>
        public int m_ID;

        ///     购买方式(1:钻石 2:人民币)
        public int m_Shop;

        /// <summary>
        ///     商品类型
        /// </summary>
        public int m_Type;

        ///为0 不降档
        public int m_status;

        /// <summary>
        ///     商品ICON
        /// </summary>
        public string m_Icon;

        /// <summary>
        ///     商品名称
        /// </summary>
        public string m_Name;
        /// <summary>
        ///     商品介绍
        /// </summary>
        public string m_Brief;

        /// <summary>
        ///     购买花费
        /// </summary>
        public int m_Cost; //人民币为分

        /// <summary>
        ///     - 有效果
        /// </summary>
        public int m_Time;

        /// <summary>
        ///     金币
        /// </summary>
        public int m_Counter1;

        /// <summary>
        /// Each m_Cn_A sits next to m_Countern; the shown code does not say how they relate.
        /// </summary>
        public int m_C1_A;

        /// <summary>
        ///     砖石
        /// </summary>
        public int m_Counter2;

        public int m_C2_A;
        /// <summary>
        ///     VIP值
        /// </summary>
        public int m_Counter3;

        public int m_C3_A;

        /// <summary>
        ///     星星
        /// </summary>
        public int m_Counter4;
        public int m_C4_A;


    }

    /// <summary>
    /// Unlike CFG_Shop, the price here is a string and the diamond count has its own field.
    /// </summary>
    public class CFG_Charge
    {
        /// <summary>
        ///     商品ID
        /// </summary>
        public int m_ID;

        /// <summary>
        ///     商品ICON
        /// </summary>
        public string m_Icon;

        /// <summary>
        ///     商品名称
        /// </summary>
        public string m_Name;

        /// <summary>
        ///     商品介绍
        /// </summary>
        public string m_Brief;

        /// <summary>
        ///     购买花费
        /// </summary>
        public string m_Price; //人民币为分

        /// <summary>
        ///     钻石
        /// </summary>
        public int m_Diamond;

        /// <summary>
        ///     金币
        /// </summary>
        public int m_Counter1;

        public int m_C1_A;

        /// <summary>
        ///     砖石
        /// </summary>
        public int m_Counter2;

        public int m_C2_A;
        /// <summary>
        ///     VIP值
        /// </summary>
        public int m_Counter3;

        public int m_C3_A;
    }
    /// <summary>
    /// vip卡片图片配置
    /// </summary>
    public class CFG_VipCardPic
    {
        /// <summary>
        /// vip等级
        /// </summary>
        public int m_nVipLevel;

        /// <summary>
        /// 图片名称-和账号有关 resource/uires/picture1
        /// </summary>
        public string m_strPicName;
    }
    /// <summary>
    /// m_MotherID links a city to another entry, forming a tree of regions by m_Level.
    /// </summary>
    public class CFG_City
    {
        public int m_ID;
        public int m_Level;
        public int m_Type;
        public int m_MotherID;
        public string m_Name;
        public int m_Limit;
    }
    /// <summary>
    /// 录像配置结构
    /// </summary>
    public class CFG_ReView
    {
        public long m_GameID;       // 牌局编号
        public int m_ServerTime;    // 牌局时间
        public int m_TotalBet;      // 总下注
        public int m_Insurance;     // 买保险的额度
        public int m_JackPot;       // 奖池的筹码
        public int m_IsOmhaGame;    // 是否奥马哈模式
        public List<int> m_CommunityPockers; // 公共牌
        public List<CFG_ReRoleInfo> m_lstAllRoleInfo;// 全桌玩家信息
        public int m_iTableID;
        public int m_HandNum;
        public string strClubName;

        /// <summary>
        /// -1 marks no game, hand or table yet, so a default-built replay can be told apart from a
        /// loaded one.
        /// </summary>
        public CFG_ReView() {
            m_GameID = -1;
            m_ServerTime = 0;
            m_TotalBet = 0;
            m_Insurance = 0;
            m_JackPot = 0;
            m_IsOmhaGame = 0;
            m_HandNum = -1;
            m_iTableID = -1;
            // Lists start empty, never null, so callers can add or loop over them without a check.
            m_CommunityPockers = new List<int>();
            m_lstAllRoleInfo = new List<CFG_ReRoleInfo>();
            strClubName = string.Empty;
        }

    }
    /// <summary>
    /// 玩家信息配置结构
    /// </summary>
    public class CFG_ReRoleInfo
    {
        public string m_RoleName;       // 名称
        public string m_CardType;       // 牌型横杠
        public int m_WinNum;            // 奖池筹码数量
        public List<int> m_lstCard;     // 手牌
        public int m_RoleId;            // 玩家ID
        public int m_Head;              // 玩家头像
        public int m_isFold;            // 是否弃牌 0 --未弃牌  1 --已弃牌
        public int m_isShowPoker;       // 是否亮牌 0 --未亮牌  1 --已亮牌
        public int m_iBuyInsurance;     // 买保险的0 --未买  1 --购买
        public int m_iPayNum;           // 赔偿量
        public int m_iDeuceSevenNum;    // 2/7 奖励的量

        /// <summary>
        /// All counts start at 0 and the flags at 0, which means not folded, not shown and no
        /// insurance.
        /// </summary>
        public CFG_ReRoleInfo() {
            m_RoleName = string.Empty;
            m_CardType = string.Empty;
            m_WinNum = 0;
            m_lstCard = new List<int>();
            m_RoleId = 0;
            m_isFold = 0;
            m_isShowPoker = 0;
            m_iBuyInsurance = 0;
            m_iPayNum = 0;
            m_iDeuceSevenNum = 0;
        }
    }
}
