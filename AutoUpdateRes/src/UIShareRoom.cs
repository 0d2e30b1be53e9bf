/*
 * Builds an invitation card for the current room or match, fills it from the game, room and config
 * managers, captures it as an image and opens the share window with that image. The static
 * OnShareGameRoom loads the card prefab, places it under the center anchor and stores it in the
 * static goForm. It then calls SetInvitationInfo, which picks either the ordinary-room layout
 * (OrdinaryGame) or the match layout (MatchGame) and fills that panel. Next it starts a screenshot
 * of the filled card, whose bytes go to GetBytesCallBack. That callback opens the share window and
 * destroys goForm. The card must be filled before the capture starts, or the image would show the
 * prefab's default text.
 */
using System;
using UnityEngine;

public class UIShareRoom : MonoBehaviour
{
    public UISprite us_Bg;

    //组件
    public GameObject go_Ordinary;
    public GameObject go_Match;

    //组件-普通牌局
    public UILabel ul_GameType; //标题
    public UILabel ul_InviNum;
    public UILabel ul_RoomName;
    public UILabel ul_FounderName;
    public UILabel ul_CreateTime;
    public UILabel ul_RoomTime;
    public UILabel ul_Ante;
    public UILabel ul_Bb;
    public UILabel ul_MinCarry;
    public UILabel ul_MaxCarry;
    public UILabel ul_TotalCarry;

    public UISprite sp_auto_muck;
    public UISprite sp_IP;
    public UISprite sp_GPS;
    public UISprite sp_27;

    //组件-比赛
    public UILabel ul_Match_GameType;
    public GameObject go_Club_ID;
    public UILabel ul_Club_Id;
    public UILabel ul_Match_InviNum_ClubName;
    public UILabel ul_Match_RoomName;
    public UILabel ul_Match_FounderName;
    public UILabel ul_Match_Cost;
    public UILabel ul_Match_CostServerfee;
    public UILabel ul_Match_InitScore;
    public UILabel ul_Match_BBNum;
    public UILabel ul_Match_BbStructure;
    public UILabel ul_Match_InitBb;
    public UILabel ul_Match_DeskPlayers;
    public UISprite us_Match_Empower;
    public UISprite us_Match_Rest;
    public UISprite us_Match_IP;
    public UISprite us_Match_GPS;
    public UILabel ul_Match_SitDownNum;
    public UILabel ul_Match_DelaySignIn;
    public UILabel ul_Match_MaxNumber;
    public UILabel ul_Match_BbTime;
    public UILabel ul_Match_HalfTime;
    public UIPortraitComponent Portrait_Match;
    public UIPortraitComponent Portrait;
    /// <summary>
    /// The single card instance made by OnShareGameRoom. It is static so the static callback and
    /// MatchGame can hide and destroy it, and each share call overwrites it.
    /// </summary>
    static GameObject goForm;

    // Use this for initialization
    void Start()
    {
    }

    //设置分享数据
    public void SetInvitationInfo()
    {
        // With no match options, or with the MT_TD match type, the card uses the ordinary room
        // layout. Every other match type uses the match layout.
        GameProtocol.GameOptions_Match tabGameOptions = Singleton<GameMgr>.Instance.GetCurGameOptions;
        if (tabGameOptions != null)
        {
            if (tabGameOptions.match_type == GameProtocol.MatchType.MT_TD)
            {
                OrdinaryGame();
            }
            else
            {
                MatchGame();
            }
        }
        else
        {
            OrdinaryGame();
        }
    }

    //组装比赛游戏信息
    public void MatchGame()
    {
        // A negative current game index means there is no match to show, so the card is removed at
        // once. This relies on goForm having been set by OnShareGameRoom.
        if (Singleton<GameMgr>.Instance.GetCurGameIDX < 0)
        {
            goForm.SetActive(false);
            DestroyObject(goForm);
            return;
        }

        //切换设置界面
        go_Ordinary.SetActive(false);
        go_Match.SetActive(true);
        // The club ID row starts hidden and is turned back on below only when the match has club
        // info.
        go_Club_ID.SetActive(false);

        //获取比赛信息
        GameProtocol.GameBaseInfo_Match mGameBaseInfo = Singleton<GameMgr>.Instance.GetCurGameBaseInfo;
        GameProtocol.GameOptions_Match mOptions = Singleton<GameMgr>.Instance.GetCurGameOptions;
        // These returns come after the panel switch, so a missing base info or options leaves the
        // match panel showing its prefab text.
        if (mGameBaseInfo == null)
            return;
        if (mOptions == null)
            return;

        if (mGameBaseInfo.club_info != null)
        {
            //俱乐部邀请界面
            go_Club_ID.SetActive(true);
            // For a club match, the ID row and the club name take the place of the invitation
            // number shown for a plain match.
            ul_Club_Id.text = StringUtility.Localize(20000162, "俱乐部：") + mGameBaseInfo.club_info.club_id;
            ul_Match_InviNum_ClubName.text = mGameBaseInfo.club_info.club_name;
        }
        else
        {
            //比赛分享界面
            ul_Match_InviNum_ClubName.text = mGameBaseInfo.invitation.ToString();
        }
        //创建人信息
        if (mGameBaseInfo.createor_info != null)
        {
            ul_Match_FounderName.text = mGameBaseInfo.createor_info.role_name;
            //设置头像
            if (Portrait_Match)
            {
                Portrait_Match.SetPortrait(mGameBaseInfo.createor_info.role_icon, mGameBaseInfo.createor_info.role_id);
            }
        }
        //游戏名
        string strGameType = string.Empty;
        // The title is built by appending parts. An Omaha game with the pot-limit flag gets that
        // prefix first, and then the match type is added in NGUI color markup ([f6cc57] ... [-]).
        // Any other tp_type adds no game name.
        if (mOptions.tp_type == GameProtocol.TP_Type.TP_TEXAS)
        {
            strGameType += StringUtility.Localize(10000137, "德州扑克");
        }
        else if (mOptions.tp_type == GameProtocol.TP_Type.TP_OMAHA)
        {
            if (mOptions.is_pl_omaha)
            {
                strGameType += StringUtility.Localize(10000139, "底池限注");
            }
            strGameType += StringUtility.Localize(10000138, "奥马哈");
        }

        if (mOptions.match_type == GameProtocol.MatchType.MT_SNG)
        {
            strGameType += "[f6cc57]" + StringUtility.Localize(10000196, "SNG") + "[-]";
        }
        else if (mOptions.match_type == GameProtocol.MatchType.MT_TL_SNG)
        {
            strGameType += "[f6cc57]" + StringUtility.Localize(10000197, "限时SNG") + "[-]";
        }
        else if (mOptions.match_type == GameProtocol.MatchType.MT_MTT)
        {
            strGameType += "[f6cc57]" + StringUtility.Localize(10000198, "MTT") + "[-]";
        }
        ul_Match_GameType.text = strGameType;

        ul_Match_RoomName.text = mOptions.game_name;

        //费用
        CfgDef.CFG_SNGEntryfee conf = Singleton<ConfSNGEntryfee>.Instance.GetEnterfeeConf(mOptions.buy_in_id);
        if (conf != null)
        {
            int cost = conf.m_Cost;
            // The service fee is cost × m_ServiceCharge / 10000 in integer math, so any fraction
            // is dropped. For example, a cost of 1000 with a charge of 500 gives 1000 × 500 /
            // 10000 = 50, shown as "+50".
            int serverfee = conf.m_Cost * conf.m_ServiceCharge / 10000;
            ul_Match_Cost.text = cost.ToString();
            ul_Match_CostServerfee.text = "+" + serverfee;
        }

        int initBet = Singleton<ConfSNGBlind>.Instance.GetInitBBByType(mOptions.blind_change_id);
        // A return value of -1 means no blind config exists, so the blind, starting chip and
        // BB-count labels keep their prefab text.
        if (initBet != -1)
        {
            // The small blind is half the big blind, using integer division. For example, 20 shows
            // as "10/20" and 25 shows as "12/25".
            ul_Match_InitBb.text = (initBet / 2) + "/" + initBet;

 

            // The starting stack is given in big blinds, so the chip total is that count times the
            // big blind. For example, 50 BB with a big blind of 20 shows 1000 chips.
            int initScore = Singleton<ConfSNGChip>.Instance.GetTotalBetByIDX(mOptions.starting_stack_id);
            ul_Match_InitScore.text = StringUtility.ToCurrency(initScore * initBet);

            ul_Match_BBNum.text = "(" + initScore + "BB)";
        }

        ul_Match_DeskPlayers.text = mOptions.seat_num.ToString();

        //报名人数
        if ((int)Singleton<GameMgr>.Instance.GetCurGameStatus < 2 || Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level <= 0)
        {
            ul_Match_SitDownNum.text = StringUtility.Localize(21000016, "坐满开赛:") + " " + Singleton<GameMgr>.Instance.GetCurSignInNum + "/" + mOptions.need_num + StringUtility.Localize(10000225, "人");
        }
        else
        {
            ul_Match_SitDownNum.text = string.Format(StringUtility.Localize(21000151, "延时报名: {0}人"), Singleton<GameMgr>.Instance.GetCurSignInNum + "/" + Singleton<GameMgr>.Instance.GetCurGameOptions.player_max);
        }

        //延时级别
        if (Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level <= 0)
        {
            ul_Match_DelaySignIn.text = StringUtility.Localize(21000141, "无");
            ul_Match_MaxNumber.text = string.Empty;
        }
        else
        {
            ul_Match_DelaySignIn.text = string.Format(StringUtility.Localize(21000149, "前{0}个级别内"), mOptions.late_register_level);
            ul_Match_MaxNumber.text = string.Format(StringUtility.Localize(21000150, "人数上限{0}人"), mOptions.player_max);
        }

        //升盲时间
        CfgDef.CFG_SNGRise tab = Singleton<ConfSNGRise>.Instance.GetRiseDisByID(mOptions.level_time_id);
        // A missing rise config leaves both the level time and the break text unchanged.
        if (tab != null)
        {
            ul_Match_BbTime.text = tab.m_Time.ToString();

            //休息时间
            if (mOptions.is_break)
            {
                // The break interval is the level length times the level count. For example,
                // 5-minute levels with m_Total 6 read "every 30 minutes, rest m_halfTime minutes,
                // (6 levels)".
                ul_Match_HalfTime.text = string.Format(StringUtility.Localize(21000114, "每{0}分钟\n休息{1}分钟\n（{2}个级别）"), tab.m_Time * tab.m_Total, tab.m_halfTime, tab.m_Total);
            }
            else
            {
                ul_Match_HalfTime.text = StringUtility.Localize(20000290, "无");
            }
        }


        //升盲结构
        string strBbRatio = string.Empty;
        // Level 1 of the blind structure is read only for its m_Type. Types 1, 2 and 3 map to
        // slow, normal and fast growth, and any other type leaves the label empty.
        CfgDef.CFG_SNGBlind tabSNGBlind = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(mOptions.blind_change_id, 1);

        //涨幅描述
        if (tabSNGBlind != null)
        {
            if (tabSNGBlind.m_Type == 1)
            {
                strBbRatio += StringUtility.Localize(21000002, "慢速涨幅");
            }
            else if (tabSNGBlind.m_Type == 2)
            {
                strBbRatio += StringUtility.Localize(21000004, "普通涨幅");
            }
            else if (tabSNGBlind.m_Type == 3)
            {
                strBbRatio += StringUtility.Localize(21000006, "高速涨幅");
            }
        }

        ul_Match_BbStructure.text = strBbRatio;

        //补点授权
        if (mOptions.is_need_agreed)
        {
            // Each match flag only swaps between the yes and no sprites. Unlike the ordinary
            // panel, the sprite size is not changed here.
            us_Match_Empower.spriteName = "SNG_set_yes";
        }
        else
        {
            us_Match_Empower.spriteName = "SNG_set_no";
        }
        //中场休息
        if (mOptions.is_break)
        {
            us_Match_Rest.spriteName = "SNG_set_yes";
        }
        else
        {
            us_Match_Rest.spriteName = "SNG_set_no";
        }
        //ip地址限制
        if (mOptions.is_ip_restriction)
        {
            us_Match_IP.spriteName = "SNG_set_yes";
        }
        else
        {
            us_Match_IP.spriteName = "SNG_set_no";
        }
        //GPS地址限制
        if (mOptions.is_gps_restriction)
        {
            us_Match_GPS.spriteName = "SNG_set_yes";
        }
        else
        {
            us_Match_GPS.spriteName = "SNG_set_no";
        }
    }

    //组装游戏信息
    public void OrdinaryGame()
    {
        // The room is looked up with -1 as its ID. If the room, its options or the blind-set
        // config is missing, the method returns before switching panels, so neither panel is
        // changed.
        GameProtocol.RoomInfo tabRoomInfo = Singleton<RoomMgr>.Instance.GetRoomInfoByRoomID(-1);
        if (tabRoomInfo == null)
            return;

        //房间选项信息
        GameProtocol.RoomOptions tabOptions = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
        if (tabOptions == null)
            return;

        //筹码配置
        CfgDef.CFG_BetSet tabBetSet = Singleton<ConfBlindSet>.Instance.GetConfByIDX(tabOptions.para_id);
        if (tabBetSet == null)
        {
            return;
        }

        //切换设置界面
        go_Ordinary.SetActive(true);
        go_Match.SetActive(false);

        // Each label is checked with Unity's bool conversion, so an unassigned label is skipped.
        // The four flag sprites further down are not checked this way.
        if (ul_GameType)
        {
            // Any game type other than GT_HOLDEM gets the Omaha title.
            ul_GameType.text = tabOptions.game_type == GameProtocol.GameType.GT_HOLDEM ? StringUtility.Localize(50080001, "德州扑克邀请码") : StringUtility.Localize(50080005, "奥马哈邀请码");
        }
        if (ul_InviNum)
        {
            ul_InviNum.text = tabRoomInfo.baseinfo.invitation.ToString();
        }
        if (ul_RoomName)
        {
            ul_RoomName.text = tabOptions.name;
        }
        if (ul_FounderName)
        {
            // A non-null remark name from the friend list is shown in place of the creator's own
            // role name.
            string strRemarkeFounderName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(Singleton<RoomMgr>.Instance.GetCreateID());

            if (strRemarkeFounderName != null)
            {
                ul_FounderName.text = strRemarkeFounderName;
            }
            else
            {
                ul_FounderName.text = Singleton<RoomMgr>.Instance.GetCurRoomCreateName();
            }
        }
        //设置头像
        if (Portrait)
        {
            Portrait.SetPortrait(Singleton<RoomMgr>.Instance.GetCurRoomCreateIcon(), Singleton<RoomMgr>.Instance.GetCreateID());
        }
        //开局时间
        if (tabRoomInfo.baseinfo.status == GameProtocol.RoomStatus.FREE_ROOM)
        {
            if (ul_CreateTime)
            {
                ul_CreateTime.text = StringUtility.Localize(20000078, "暂未开局");
            }
        }
        else
        {
            // The 32-bit server start time is turned into a DateTime, then shown as month, day,
            // hour and minute, each padded to two digits.
            DateTime dtTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32(tabRoomInfo.baseinfo.starttime);

            if (ul_CreateTime)
            {
                ul_CreateTime.text = StringUtility.Localize(20000057, "开局时间:") + " " + string.Format(StringUtility.Localize(20000055, "{0:D2}月{1:D2}日 {2:D2}:{3:D2}"),
                dtTime.Month, dtTime.Day, dtTime.Hour, dtTime.Minute);
            }
        }
        //牌局时间
        if (ul_RoomTime)
        {
            ul_RoomTime.text = StringUtility.Localize(20000061, "牌局时间:") + " " + tabOptions.time + StringUtility.Localize(20000059, "分钟");
        }
        //ante
        if (ul_Ante)
        {
            // The stored ante is scaled against the config big blind as ante × m_BigBlind / 10000
            // in integer math. For example, an ante of 1000 with a big blind of 20 gives 2.
            int ante = tabOptions.ante * tabBetSet.m_BigBlind / 10000;
            ul_Ante.text = StringUtility.Localize(20000060, "ANTE:") + " " + ante;
        }
        //盲注
        int bigBlind = Singleton<RoomMgr>.Instance.GetRoomBigBlind();
        int smallBlind = Singleton<RoomMgr>.Instance.GetSmallBlind();
        string strBb = StringUtility.Localize(50080003, "盲　　注:") + " " + smallBlind + "/" + bigBlind;
        // With straddle on, a third amount of twice the big blind is appended. For example, blinds
        // of 10/20 read "10/20/40".
        string strStraddle = tabOptions.straddle ? "/" + StringUtility.ToCurrency(bigBlind * 2) : string.Empty;
        if (ul_Bb)
        {
            ul_Bb.text = strBb + strStraddle;
        }
        //最小带入
        if (ul_MinCarry)
        {
            // The minimum buy-in is small_buy multiplied by the config big blind.
            ul_MinCarry.text = StringUtility.Localize(11000001, "最小带入:") + " " + StringUtility.ToCurrency(tabOptions.small_buy * tabBetSet.m_BigBlind);
        }
        //最大带入
        if (ul_MaxCarry)
        {
            // A value of -1 means no limit and shows that text. Otherwise the limit is max_carry
            // times m_MinTotalBlind. The total buy-in on the next label follows the same rule with
            // max_buy.
            string strMax = tabOptions.max_carry == -1 ? StringUtility.Localize(20000098, "无上限") : StringUtility.ToCurrency(tabOptions.max_carry * tabBetSet.m_MinTotalBlind);
            ul_MaxCarry.text = StringUtility.Localize(11000002, "最大带入:") + " " + strMax;
        }
        //累计带入
        if (ul_TotalCarry)
        {
            string strTotal = tabOptions.max_buy == -1 ? StringUtility.Localize(20000098, "无上限") : StringUtility.ToCurrency(tabOptions.max_buy * tabBetSet.m_MinTotalBlind);
            ul_TotalCarry.text = StringUtility.Localize(50080004, "累计带入:") + " " + strTotal;
        }

        if (tabOptions.auto_muck)
        {
            // The yes sprite is drawn at 26×26 and the no sprite at 23×23. This sizing is repeated
            // for all four option sprites.
            sp_auto_muck.spriteName = "SNG_set_yes";
            sp_auto_muck.width = 26;
            sp_auto_muck.height = 26;
        }
        else
        {
            sp_auto_muck.spriteName = "SNG_set_no";
            sp_auto_muck.width = 23;
            sp_auto_muck.height = 23;
        }

        if (tabOptions.ip_limit)
        {
            sp_IP.spriteName = "SNG_set_yes";
            sp_IP.width = 26;
            sp_IP.height = 26;
        }
        else
        {
            sp_IP.spriteName = "SNG_set_no";
            sp_IP.width = 23;
            sp_IP.height = 23;
        }

        if (tabOptions.gps_limit)
        {
            sp_GPS.spriteName = "SNG_set_yes";
            sp_GPS.width = 26;
            sp_GPS.height = 26;
        }
        else
        {
            sp_GPS.spriteName = "SNG_set_no";
            sp_GPS.width = 23;
            sp_GPS.height = 23;
        }

        if (tabOptions.deuce_seven)
        {
            sp_27.spriteName = "SNG_set_yes";
            sp_27.width = 26;
            sp_27.height = 26;
        }
        else
        {
            sp_27.spriteName = "SNG_set_no";
            sp_27.width = 23;
            sp_27.height = 23;
        }
    }

    public static void OnShareGameRoom()
    {
        // The card is only placed, filled and captured when both the prefab load and the
        // "Anchor_Center_Out" lookup succeed.
        GameObject oMessageBox = Resources.Load("Prefab/UIShareroom") as GameObject;
        if (oMessageBox != null)
        {
            GameObject parent = GameObject.Find("Anchor_Center_Out");

            goForm = Instantiate(oMessageBox) as GameObject;
            if (parent != null && goForm != null)
            {
                // The prefab's local scale and position are saved and then reapplied after
                // reparenting. Assigning transform.parent keeps the world transform, which would
                // otherwise change these local values under the anchor.
                Vector3 v = goForm.transform.localScale;
                Vector3 p = goForm.transform.localPosition;
                goForm.name = "UIShareroom";
                goForm.transform.parent = parent.transform;
                goForm.transform.localPosition = p;
                goForm.transform.localScale = v;
                goForm.SetActive(true);
                UIShareRoom uiForm = goForm.GetComponent<UIShareRoom>();
                if (uiForm != null)
                {
                    uiForm.SetInvitationInfo();

                    // SetInvitationInfo runs first so the capture shows the filled card. The
                    // capture uses the background sprite's height and local y, a width of 640, and
                    // passes the resulting bytes to GetBytesCallBack.
                    ScreenShotUtility.ScreenShotToBytes1(goForm, GetBytesCallBack, uiForm.us_Bg.height, uiForm.us_Bg.transform.localPosition.y, 640f, false);
                }
            }

            oMessageBox = null;
            parent = null;
        }
    }

    /// <summary>
    /// Opens the share window as a picture share with the captured bytes, then hides and destroys
    /// the card held in goForm.
    /// </summary>
    static void GetBytesCallBack(byte[] btyes)
    {
        UIShare.OpenShareWnd(SHARE_TYPE.ST_PIC, StringUtility.Localize(50070020, "德友圈"), string.Empty, "http://www.share-link.example", btyes, "UIGame");

        // Unity's bool check is false for a destroyed object, so the destroy step is skipped if
        // the card is already gone.
        if (goForm)
        {
            goForm.SetActive(false);

            DestroyObject(goForm);
        }
    }

    void Update()
    {

    }
}
