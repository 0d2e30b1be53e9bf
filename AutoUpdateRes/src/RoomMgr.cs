/*
 * Keeps the client-side state of one cash-game room and changes it as server messages arrive. Room
 * snapshots replace everything through SetRoomInfo, which rebuilds the betting round, blind seats
 * and highest bet from the seats and board cards. Deal, bet, seat and settle messages then change
 * the seats (PosInfo), roles and pots in place, and afterwards the handler calls each registered
 * Listener through Note. CleanPokerTempDate resets per-hand fields and CleanRoomInfo resets
 * per-room ones. Seats the local player has taken are saved to a text file, and the hand reviews
 * are written out when a hand or the room ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using CfgDef;
using UnityEngine;
using GameProtocol;

/// <summary>
/// 普通牌局(非比赛)的房间数据：当前房间、座位、玩家、底池和牌局状态。
/// ClientMsgHandler 把房间消息交给这里，数据改完后通知 UIGame(Listener)。
/// 消息里的房间号(RoomIdx)不是当前房间时不处理。
/// </summary>
public class RoomMgr : Singleton<RoomMgr>
{
    /// <summary>
    /// IsCurRoom checks this id together with CurRoomInfo, and CleanRoomInfo resets both of them
    /// together.
    /// </summary>
    public int CurrentRoomid = -1;                      //当前房间，-1 表示不在房间里
    private RoomInfo CurRoomInfo = null;
    /// <summary>
    /// SetRoomInfo stores each snapshot here by room id. GetRoomInfoByRoomID reads other rooms from
    /// this cache, and CleanRoomInfo does not empty it.
    /// </summary>
    private Dictionary<int, RoomInfo> dicRoomInfo = new Dictionary<int, RoomInfo>();   //见过的房间
    /// <summary>
    /// Each key is the room id written as text and followed directly by the invitation code, e.g.
    /// room 12 with code 345 gives "12345".
    /// </summary>
    private List<string> lstSitDownRoom = new List<string>();      //坐下过的房间(房间号+邀请码)，存在本地
    private GameProtocol.GameStatus CurGameStatus = GameProtocol.GameStatus.GAME_PREPARE;

    //主角在房间里的信息，不在房间时 position 为 -1
    public RoleInfoInRoom mMainRoleInfoInRoom = new RoleInfoInRoom() { position = -1 };

    public int iCurrOperPosIDX = -1;            //当前操作的座位
    public int m_LasetRaiseNum = -1;            //上一次有效加注的幅度
    public int m_HeightBlind = -1;              //本轮最高下注
    public int m_ValidBetNum = -1;              //本轮有效下注
    /// <summary>
    /// DoOper adds to this total only when it is already non-zero, so a cached total stays current.
    /// GetAddRaisePotNum sums it again from the seats whenever it is 0.
    /// </summary>
    private int mCurrentAllPotNum = 0;          //底池总数，0 表示需要重新计算
    private int iSBPos = -1;                    //本手小盲位
    private int iBBPos = -1;                    //本手大盲位
    /// <summary>
    /// SetRoomInfo and OnBroadcastSettle add only other players' seats here. OnOtherRoleShowPoker
    /// adds whatever seat id it is given.
    /// </summary>
    private List<int> lstShowPokerPosID = new List<int>(); //本手亮牌的座位
    /// <summary>
    /// DoOper clears this list on a full raise and leaves only the raiser in it, and OnDeal clears
    /// it on each new street. isEndCurrentTrun needs every seat that can still act to be in it.
    /// </summary>
    private List<int> lstOperedPos = new List<int>();      //本轮已操作过的座位

    public bool isShowAnition = true;           //是否播放动画
    public bool isShowAudo = false;             //是否有自动操作待执行
    public bool isUIGameMovePos = false;        //牌桌是否在转动座位
    public int m_OperIdx = 0;                   //自动操作按钮(0 无)
    public CfgDef.AduoOper m_OperType = CfgDef.AduoOper.NONE;
    public int m_AudoAddNum = 0;                //自动跟注的数额

    /// <summary>
    /// Holds the most recent voice clip for each role id. A new clip replaces the stored one.
    /// </summary>
    private Dictionary<int, byte[]> mAllPeopleLastVoices = new Dictionary<int, byte[]>();
    /// <summary>
    /// OnChatInRoom adds voice chat messages here instead of notifying listeners, and CleanRoomInfo
    /// empties the queue.
    /// </summary>
    public Queue mQueuePlayerVolice = new Queue();

    private BCDeuceSeven CurDeuceSeven = null;
    /// <summary>
    /// Stops one BCDeuceSeven result from being applied to the chips twice. OnGetBCDeuceSevenMsg
    /// sets it back to false for each new result.
    /// </summary>
    private bool bDeuceSevenInput = false;

    /// <summary>
    /// Every review saved while in this room. GetReviewCount and GetRevireInfo read this list.
    /// </summary>
    private List<CfgDef.CFG_ReView> m_lstAllReView = new List<CfgDef.CFG_ReView>();
    /// <summary>
    /// Reviews added during the current hand. SaveViewInfoAndWriteFile moves them to the full list
    /// and writes each one to a file.
    /// </summary>
    private List<CfgDef.CFG_ReView> m_lstTempReView = new List<CfgDef.CFG_ReView>();

    #region Listener

    /// <summary>
    /// The table UI implements these callbacks. Each handler finishes its data changes before it
    /// calls them, so a listener can read the new state back through the getters.
    /// </summary>
    public interface Listener
    {
        /// <summary>
        /// The first two arguments are the dealer seat before and after the broadcast; isStart is
        /// true when a new hand begins.
        /// </summary>
        void OnPlayerListChange(int ibefore, int iafter, int iMsgTime, bool isStart = true);
        void OnOtherPlayerEnterGame();
        /// <summary>
        /// mposition is -1 when the player has left a seat, and mChangePosInfo is then the seat
        /// that was freed.
        /// </summary>
        void OnPlayerSitDown(RoleInfoInRoom mPlayerDeskInfo, PosInfo mChangePosInfo, int mposition, bool isMainRole, int iMsgTime);
        void NotePlayerAddJetton(RoleInfoInRoom mPlayerDeskInfo, int mposition);
        void OnBuyBetChange();
        /// <summary>
        /// mposition is -1 for the local player's own action and the seat number for anyone else;
        /// isEnd tells whether the betting round is over.
        /// </summary>
        void OnRoleDeakInfoChange(OperType mOper, RoleInfoInRoom mPlayerDeskInfo, int mposition, bool isEnd, int iMsgTime, bool bBet);
        void OnClearDeskRaise();
        void OnPockerChange(DealEnum mType, List<int> mcards, int iMsgTime);
        void OnPlayerCheckPoker(DealEnum mType, List<int> mcards, int iMsgTime, int iRoleid);
        void OnRoleOper(OptionType mtype, bool isMainRole, int mOperRoleid, int mPosID, bool isNote);
        void OnCreaterOption(OperTypeByHouseOwner mOper, bool isCreater);
        void OnEndCurrentGame(List<SettltNode> result, int iMsgTime, int insurance_result, int iHandNum);
        void NoteGameOver(RoomRecord mResult);
        void OnGameStatusError(RoomStatus mGameStatus);
        void OnOtherRoleShowHand(int ipos, int ihand1, int ihand2, int ihand3, int ihand4, int iMsgTime);
        void OnShowPokerRes(int iWhich, bool isshow);
        void OnAddTimesOper(int iTimes, int iTomeOut, int posid);
        void OnRushBlackList(int itype, RoleInfoInRoom mrole, bool isNote);
        void OnCreaterOperRoleMaxBuy(RoleInfoInRoom mRole, int iOldMax);
        void RushMainRoleMaxBuy(int iNewMax);
        void RushStraddleInfo();
        void SetOption(RoomOptions options);
        void OnChatInRoom(ChatInRoom mchat, bool isrecording = false);
        void CleanUIGameTempDate();
        void NoteInsuranceBegin(InsuranceBegin info, bool isFirst);
        void NoteInsuranceEnd();
        void ShowInsuranceBuy(int iOuts, int iBuy, int iPay, bool isCancel, bool isMainRole);
        void ShowInsuranceResult(int iPlauerID, int iResult, int iMsgTime, RoleInfoInRoom roleinfo);
        void RushOuts(List<int> outs);
        void RushInsurance(int inum);
        void RushInsuranceTime(int iTime, int iCost);
        void CloseITTips();
        void NoteShowDeuceSevenAni();
        void NoteShowRubPoker(RubBegin RubBeginInfo);
        void NoteChangePokerBGPos(RubChangeCardPos newpos);
        void NoteHideRubPoker();
    }

    public List<Listener> lstListener = new List<Listener>();

    public void AddListener(Listener lsn)
    {
        // A listener that is already registered is not added again, so each Note calls it only
        // once.
        if (!lstListener.Contains(lsn))
            lstListener.Add(lsn);
    }

    public void RemoveListener(Listener lsn)
    {
        // Removing a listener that is not registered has no effect.
        lstListener.Remove(lsn);
    }

    /// <summary>
    /// 逐个通知；通知中可能有界面移除自己，所以先复制一份
    /// </summary>
    private void Note(Action<Listener> act)
    {
        // Null entries are skipped but stay in the list.
        foreach (Listener lsn in lstListener.ToArray())
        {
            if (lsn != null)
            {
                act(lsn);
            }
        }
    }
    #endregion

    #region get

    /// <summary>
    /// This is the invitation code players see, not the internal room id; it is -1 when there is no
    /// room or no base info.
    /// </summary>
    public int CurrentShowRoomId
    {
        get
        {
            if (CurRoomInfo != null && CurRoomInfo.baseinfo != null)
            {
                return CurRoomInfo.baseinfo.invitation;
            }
            return -1;
        }
    }

    public string GetCurGameDis
    {
        // The two numbers are joined as text, e.g. room 7 with code 2031 gives "72031". The key
        // format is the same as the sit-down keys and the last-room preference.
        get { return CurrentRoomid.ToString() + CurrentShowRoomId.ToString(); }
    }

    /// <summary>
    /// The game_id from the room's base info, or -1 when there is none.
    /// </summary>
    public long GrtCurSoleID
    {
        get
        {
            if (CurRoomInfo != null && CurRoomInfo.baseinfo != null)
            {
                return CurRoomInfo.baseinfo.game_id;
            }
            return -1;
        }
    }

    /// <summary>
    /// iRoomID 为 -1 时返回当前房间
    /// </summary>
    public RoomInfo GetRoomInfoByRoomID(int iRoomID = -1)
    {
        // Both -1 and the current id return the live CurRoomInfo, which can be null. Any other id
        // is read from the cache and gives null for a room never seen.
        if (iRoomID == -1 || iRoomID == CurrentRoomid)
        {
            return CurRoomInfo;
        }
        RoomInfo info = null;
        dicRoomInfo.TryGetValue(iRoomID, out info);
        return info;
    }

    public RoomOptions GetCurrentRoomOptions()
    {
        if (CurRoomInfo != null)
        {
            return CurRoomInfo.option;
        }
        return null;
    }

    public RoomStatus GetCurrentRoomStatus()
    {
        if (CurRoomInfo != null && CurRoomInfo.baseinfo != null)
        {
            return CurRoomInfo.baseinfo.status;
        }
        return RoomStatus.FREE_ROOM;
    }

    public GameProtocol.GameStatus GetCurrentGameStatus()
    {
        return CurGameStatus;
    }

    public PotInfo GetCurrentPotInfo()
    {
        if (CurRoomInfo != null)
        {
            return CurRoomInfo.potinfo;
        }
        return null;
    }

    public List<PosInfo> GetCurrentPosInfo()
    {
        if (CurRoomInfo != null)
        {
            return CurRoomInfo.pos;
        }
        return null;
    }

    public int GetClubIDInRoom()
    {
        if (CurRoomInfo != null && CurRoomInfo.baseinfo != null)
        {
            return CurRoomInfo.baseinfo.club_id;
        }
        return 0;
    }

    public int GetCreateID()
    {
        if (CurRoomInfo != null && CurRoomInfo.baseinfo != null)
        {
            return CurRoomInfo.baseinfo.houseownerid;
        }
        return -1;
    }

    public string GetCurRoomCreateName()
    {
        RoleInfoInRoom role = GetRoleInfoByRoleID(GetCreateID());
        if (role != null)
        {
            return role.name;
        }
        return string.Empty;
    }

    public int GetCurRoomCreateIcon()
    {
        RoleInfoInRoom role = GetRoleInfoByRoleID(GetCreateID());
        if (role != null)
        {
            return role.icon;
        }
        return 0;
    }

    private CfgDef.CFG_BetSet GetBlindConf()
    {
        RoomOptions option = GetCurrentRoomOptions();
        if (option == null)
        {
            return null;
        }
        // The blind level is the config entry picked by the room's para_id. Each blind getter
        // below returns 0 when there are no options or no entry.
        return Singleton<ConfBlindSet>.Instance.GetConfByIDX(option.para_id);
    }

    public int GetRoomBigBlind()
    {
        CfgDef.CFG_BetSet conf = GetBlindConf();
        return conf != null ? conf.m_BigBlind : 0;
    }

    public int GetSmallBlind()
    {
        CfgDef.CFG_BetSet conf = GetBlindConf();
        return conf != null ? conf.m_SmallBlind : 0;
    }

    /// <summary>
    /// 买入的最小单位
    /// </summary>
    public int GetMinBuyBlind()
    {
        CfgDef.CFG_BetSet conf = GetBlindConf();
        return conf != null ? conf.m_MinTotalBlind : 0;
    }

    /// <summary>
    /// 最小带入：small_buy 以 50 为一个买入单位
    /// </summary>
    public int GetMinCarry()
    {
        RoomOptions option = GetCurrentRoomOptions();
        if (option == null)
        {
            return 0;
        }
        // The integer division happens first, so small_buy 100 with a buy unit of 200 gives 100 /
        // 50 * 200 = 400, and any small_buy under 50 gives 0.
        return option.small_buy / 50 * GetMinBuyBlind();
    }

    public int GetEmptySitNum()
    {
        RoomOptions option = GetCurrentRoomOptions();
        if (option == null)
        {
            return 0;
        }
        // A seat counts as taken when its current player id is positive. The result is the table
        // size from the options minus the taken seats.
        int iUsed = 0;
        foreach (PosInfo pos in GetPosList())
        {
            if (pos.roleid_cur > 0)
            {
                iUsed++;
            }
        }
        return option.num - iUsed;
    }

    private List<PosInfo> GetPosList()
    {
        if (CurRoomInfo == null || CurRoomInfo.pos == null)
        {
            // A new empty list is returned so callers can loop without a null check; adding to it
            // does not change the room.
            return new List<PosInfo>();
        }
        return CurRoomInfo.pos;
    }

    private List<RoleInfoInRoom> GetRoleList()
    {
        if (CurRoomInfo == null || CurRoomInfo.roleinfo == null)
        {
            return new List<RoleInfoInRoom>();
        }
        return CurRoomInfo.roleinfo;
    }

    /// <summary>
    /// 主角坐下的座位，没坐下返回 -1
    /// </summary>
    public int PlayerMainIsSitDown()
    {
        int iMyID = AvatarUtility.GetPlayerID();
        foreach (PosInfo pos in GetPosList())
        {
            // The iMyID > 0 check stops a player id of 0 from matching empty seats, which have
            // roleid_cur 0.
            if (pos.roleid_cur == iMyID && iMyID > 0)
            {
                return pos.posid;
            }
        }
        return -1;
    }

    /// <summary>
    /// 是否坐在这个房间里(本地记录)
    /// </summary>
    public bool IsSitDownByRoomID(int iRoomID, int iInvitation)
    {
        // The key is built the same way as in RecordSitDown. Only the local file list is checked,
        // not the server.
        return lstSitDownRoom.Contains(iRoomID.ToString() + iInvitation.ToString());
    }

    public PosInfo GetPosInfoByPosID(int iPosID, int iRoomID = -1)
    {
        RoomInfo info = GetRoomInfoByRoomID(iRoomID);
        if (info == null || info.pos == null)
        {
            return null;
        }
        foreach (PosInfo pos in info.pos)
        {
            if (pos.posid == iPosID)
            {
                return pos;
            }
        }
        return null;
    }

    public PosInfo GetPosInfoByRoleID(RoomInfo info, int iRoleID)
    {
        if (info == null || info.pos == null)
        {
            return null;
        }
        foreach (PosInfo pos in info.pos)
        {
            if (pos.roleid_cur == iRoleID)
            {
                return pos;
            }
        }
        return null;
    }

    public PosInfo GetPosInfoByRoleIDNoRoomInfo(int iRoleID)
    {
        return GetPosInfoByRoleID(CurRoomInfo, iRoleID);
    }

    /// <summary>
    /// 本手曾坐在这个座位上、现已离开的玩家的座位
    /// </summary>
    public PosInfo GetPosInfoWherePre(int iRoleID)
    {
        // roleid_pre is set when a player stands, leaves or changes seat, and the first seat in
        // list order that matches is returned.
        foreach (PosInfo pos in GetPosList())
        {
            if (pos.roleid_pre == iRoleID)
            {
                return pos;
            }
        }
        return null;
    }

    public RoleInfoInRoom GetRoleInfoByRoleID(int iRoleID)
    {
        foreach (RoleInfoInRoom role in GetRoleList())
        {
            if (role.id == iRoleID)
            {
                return role;
            }
        }
        return null;
    }

    public RoleInfoInRoom GetRoleInfoByPos(int iPosID)
    {
        PosInfo pos = GetPosInfoByPosID(iPosID);
        // A seat with roleid_cur of 0 or less is empty and has no role.
        if (pos == null || pos.roleid_cur <= 0)
        {
            return null;
        }
        return GetRoleInfoByRoleID(pos.roleid_cur);
    }

    private List<RoleInfoInRoom> GetBanList(eRoomPeer ban)
    {
        List<RoleInfoInRoom> lst = new List<RoleInfoInRoom>();
        foreach (RoleInfoInRoom role in GetRoleList())
        {
            // ban is a bit mask. A role is listed when the bit of the given eRoomPeer value is
            // set, so one role can be on several lists.
            if ((role.ban & (int)ban) > 0)
            {
                lst.Add(role);
            }
        }
        return lst;
    }

    public List<RoleInfoInRoom> GetEnterBlackList()
    {
        return GetBanList(eRoomPeer.BAN_KICK);
    }

    public List<RoleInfoInRoom> GetSitDownBlackList()
    {
        return GetBanList(eRoomPeer.BAN_SITDOWN);
    }

    public List<RoleInfoInRoom> GetTalkBlackList()
    {
        return GetBanList(eRoomPeer.BAN_SPEAK);
    }

    /// <summary>
    /// 本手在牌局中的座位(有人，在玩且没弃牌)
    /// </summary>
    private bool IsPosInHand(PosInfo pos)
    {
        if (pos.roleid_cur <= 0)
        {
            return false;
        }
        // Folded, watching, sitting-out and looker seats are left out. Seats that posted a blind
        // count as in the hand.
        return pos.roleStatus == RoleStatus.ROLE_PLAYING || pos.roleStatus == RoleStatus.ALL_IN
            || pos.roleStatus == RoleStatus.ROLE_SB || pos.roleStatus == RoleStatus.ROLE_BB;
    }

    /// <summary>
    /// 本手还能行动的座位(在牌局中、没全下)
    /// </summary>
    private bool IsPosCanOper(PosInfo pos)
    {
        // Either the isallin flag or the ALL_IN status is enough to mark a seat that can no longer
        // act.
        return IsPosInHand(pos) && !pos.isallin && pos.roleStatus != RoleStatus.ALL_IN;
    }

    public int GetOnGameIngPlayerNum()
    {
        int iNum = 0;
        foreach (PosInfo pos in GetPosList())
        {
            if (IsPosInHand(pos))
            {
                iNum++;
            }
        }
        return iNum;
    }

    public List<PosInfo> GetAllPlayerWhoHaveBet()
    {
        List<PosInfo> lst = new List<PosInfo>();
        foreach (PosInfo pos in GetPosList())
        {
            // bet is the seat's total for the whole hand; num holds only the current street and is
            // zeroed on each new street.
            if (pos.bet > 0)
            {
                lst.Add(pos);
            }
        }
        return lst;
    }

    /// <summary>
    /// 服务器座位号换成以 playermainidx 为 0 号的客户端座位号
    /// </summary>
    public int GetClientPosIdxByServerPosIdx(int playermainidx, int posid)
    {
        // A player seat of -1 means the local player's seat is looked up now.
        if (playermainidx == -1)
        {
            playermainidx = PlayerMainIsSitDown();
        }
        RoomOptions option = GetCurrentRoomOptions();
        // Seat numbers are left as they are when the local player is at seat 0 or not seated, or
        // when the table size is unknown.
        if (playermainidx == 0 || playermainidx == -1 || option == null || option.num <= 0)
        {
            return posid;
        }
        int microNum = option.num;
        // With 9 seats and the local player on seat 3, server seat 1 becomes (1 + 9 - 3) % 9 = 7
        // and seat 3 becomes 0. Adding the table size first keeps the value from going negative.
        return (posid + microNum - playermainidx) % microNum;
    }

    /// <summary>
    /// 庄家座位，没有时为 -1
    /// </summary>
    public int GetDelerPosID()
    {
        foreach (PosInfo pos in GetPosList())
        {
            // Either dealer status marks the seat, and the first match in list order wins.
            if (pos.status == PosStatus.POS_DELER || pos.status == PosStatus.POS_DELER_BUSY)
            {
                return pos.posid;
            }
        }
        return -1;
    }

    /// <summary>
    /// 从 iCurentID 往后(座位号增大方向，循环)第一个还能行动的座位，没有时为 -1
    /// </summary>
    public int GetNextOperPos(int iCurentID)
    {
        List<PosInfo> lst = new List<PosInfo>(GetPosList());
        // The list is a sorted copy, so the search goes by seat number and the room's own list
        // keeps its order.
        lst.Sort((a, b) => a.posid.CompareTo(b.posid));
        int iCount = lst.Count;
        if (iCount == 0)
        {
            return -1;
        }
        int iStart = 0;
        // This finds the first seat numbered above iCurentID. If there is none, iStart ends at 0
        // and the search wraps. E.g. with seats 0, 2 and 5 and iCurentID 5, iStart becomes 0; with
        // iCurentID -1 it is also 0.
        for (int i = 0; i < iCount; i++)
        {
            if (lst[i].posid > iCurentID)
            {
                iStart = i;
                break;
            }
            iStart = (i + 1) % iCount;
        }
        // Each seat is tried once from iStart. The seat iCurentID itself comes last, so it is
        // returned when it is the only seat that can act.
        for (int i = 0; i < iCount; i++)
        {
            PosInfo pos = lst[(iStart + i) % iCount];
            if (IsPosCanOper(pos))
            {
                return pos.posid;
            }
        }
        return -1;
    }

    /// <summary>
    /// 翻牌后第一个行动的座位：庄家之后第一个还能行动的
    /// </summary>
    public int GetBankNextOper()
    {
        // When there is no dealer, the id passed is -1 and the search begins at the lowest seat
        // number.
        return GetNextOperPos(GetDelerPosID());
    }

    /// <summary>
    /// 翻牌前第一个行动的座位：大盲之后第一个还能行动的
    /// </summary>
    public int GetCurrentOpertionPos()
    {
        int iBB = GetBigBlindPostion();
        if (iBB == -1)
        {
            return GetBankNextOper();
        }
        return GetNextOperPos(iBB);
    }

    /// <summary>
    /// 大盲位：本手开始时记下的，没有时按庄家推算(庄家后第二个在牌局中的座位，两人时庄家后第一个)
    /// </summary>
    private int GetBigBlindPostion()
    {
        if (iBBPos != -1)
        {
            return iBBPos;
        }
        int iDeler = GetDelerPosID();
        if (iDeler == -1)
        {
            return -1;
        }
        // With two players the dealer posts the small blind, so the big blind is the next seat in
        // the hand; otherwise it is two seats on. E.g. dealer 2 with seats 2, 4 and 7 in the hand
        // gives small blind 4 and big blind 7.
        int iSB = GetNextInHandPos(iDeler);
        if (GetOnGameIngPlayerNum() == 2)
        {
            return iSB;
        }
        return GetNextInHandPos(iSB);
    }

    private int GetSmallBlindPostion()
    {
        // The recorded small blind from the snapshot is used before any guess from the dealer
        // seat.
        if (iSBPos != -1)
        {
            return iSBPos;
        }
        int iDeler = GetDelerPosID();
        if (iDeler == -1)
        {
            return -1;
        }
        if (GetOnGameIngPlayerNum() == 2)
        {
            // With two players the dealer is the small blind.
            return iDeler;
        }
        return GetNextInHandPos(iDeler);
    }

    private int GetNextInHandPos(int iCurentID)
    {
        List<PosInfo> lst = new List<PosInfo>(GetPosList());
        lst.Sort((a, b) => a.posid.CompareTo(b.posid));
        // Unlike GetNextOperPos, all-in seats count here. When no seat above iCurentID is in the
        // hand, the lowest seat in the hand is returned, and that can be iCurentID itself.
        foreach (PosInfo pos in lst)
        {
            if (pos.posid > iCurentID && IsPosInHand(pos))
            {
                return pos.posid;
            }
        }
        foreach (PosInfo pos in lst)
        {
            if (IsPosInHand(pos))
            {
                return pos.posid;
            }
        }
        return -1;
    }

    /// <summary>
    /// 不是大小盲时返回 true
    /// </summary>
    public bool PosIsSBOrBB(int iPosID)
    {
        if (CurRoomInfo == null)
        {
            return false;
        }
        // The blind seats come from the recorded SB/BB seats when the snapshot had them, and
        // otherwise from the dealer seat.
        return iPosID != GetBigBlindPostion() && iPosID != GetSmallBlindPostion();
    }

    public bool PosIsShowPoker(int iPosID)
    {
        return lstShowPokerPosID.Contains(iPosID);
    }

    /// <summary>
    /// 发过手牌后为 true
    /// </summary>
    public bool IsShowPocker()
    {
        // The check depends on the order of the GameStatus values: it covers everything from
        // GAME_PERFLOP up to GAME_SETTLE, but not GAME_SETTLE itself.
        return CurGameStatus >= GameProtocol.GameStatus.GAME_PERFLOP && CurGameStatus < GameProtocol.GameStatus.GAME_SETTLE;
    }

    /// <summary>
    /// 是否在下注轮中(显示倒计时)
    /// </summary>
    public bool isShowCd()
    {
        return iCurrOperPosIDX != -1 && IsShowPocker();
    }

    public bool isMainRoleOper()
    {
        int iMyPos = PlayerMainIsSitDown();
        // When the player is not seated this is false even if no seat is acting, because both
        // values would be -1.
        return iMyPos != -1 && iMyPos == iCurrOperPosIDX;
    }

    /// <summary>
    /// 本轮主角已经操作过
    /// </summary>
    public bool GetMainRoleIsLastTrunRaiseNum
    {
        // When the local player is not seated, the lookup is for seat -1.
        get { return lstOperedPos.Contains(PlayerMainIsSitDown()); }
    }

    /// <summary>
    /// 主角在牌局中且还没弃牌时不能站起/离开
    /// </summary>
    public bool isCanOut()
    {
        // Outside the dealt-card phase, or when not seated, leaving is allowed. During a hand an
        // all-in seat still counts as in the hand, so it cannot leave.
        PosInfo pos = GetPosInfoByPosID(PlayerMainIsSitDown());
        if (pos == null || !IsShowPocker())
        {
            return true;
        }
        return !IsPosInHand(pos);
    }

    /// <summary>
    /// 返回 1 不能抓(房间没开抓)，2 已选择抓，3 可以选择抓；iNum 为当前选择抓的人数
    /// </summary>
    public int isShowStarddle(out int iNum)
    {
        iNum = 0;
        RoomOptions option = GetCurrentRoomOptions();
        if (option == null || !option.straddle)
        {
            return 1;
        }
        bool bMine = false;
        int iMyPos = PlayerMainIsSitDown();
        foreach (PosInfo pos in GetPosList())
        {
            // Every straddling seat is counted, the local player's seat included.
            if (pos.isstraddle)
            {
                iNum++;
                if (pos.posid == iMyPos)
                {
                    bMine = true;
                }
            }
        }
        return bMine ? 2 : 3;
    }

    /// <summary>
    /// 底池总数(所有座位本手的下注)
    /// </summary>
    public int GetAddRaisePotNum()
    {
        // 0 means not yet computed, so in a hand with no bets the sum is worked out again on every
        // call.
        if (mCurrentAllPotNum == 0)
        {
            foreach (PosInfo pos in GetPosList())
            {
                mCurrentAllPotNum += pos.bet;
            }
        }
        return mCurrentAllPotNum;
    }

    /// <summary>
    /// 参与第 iPotID 个底池的座位
    /// </summary>
    public List<int> GetInPotRolePosidByPotID(int iPotID)
    {
        List<int> lst = new List<int>();
        foreach (PosInfo pos in GetPosList())
        {
            // A seat that is not all-in takes part in every pot. An all-in seat takes part only in
            // pots 0 up to the whichpot index ComputePot gave it, so whichpot 0 means the main pot
            // only.
            if (IsPosInHand(pos) && (!pos.isallin || pos.whichpot >= iPotID))
            {
                lst.Add(pos.posid);
            }
        }
        return lst;
    }

    public BCDeuceSeven GetCurDeuceSevenInfo()
    {
        return CurDeuceSeven;
    }

    public byte[] GetPeopleLastVoicse(int iPlayerId)
    {
        byte[] voice = null;
        // Returns null when no voice has been stored for the player.
        mAllPeopleLastVoices.TryGetValue(iPlayerId, out voice);
        return voice;
    }

    public void AddPeopleVoices(ChatInRoom mChatInfo)
    {
        if (mChatInfo == null || mChatInfo.voice == null)
        {
            return;
        }
        // Messages without voice data are ignored, and each role keeps only its newest clip.
        mAllPeopleLastVoices[mChatInfo.roleid] = mChatInfo.voice;
    }
    #endregion

    #region 牌局回顾

    public string GetLocalFileName()
    {
        int iStart = 0;
        if (CurRoomInfo != null && CurRoomInfo.baseinfo != null)
        {
            iStart = CurRoomInfo.baseinfo.starttime;
        }
        // The name is the persistent folder, then the local folder name, then
        // playerId_startTime_roomId. The start time is 0 when there is no base info.
        return UnityPlatformUtils.GetPersistPath() + TagDef.m_LocalFoldName + "/"
            + AvatarUtility.GetPlayerID() + "_" + iStart + "_" + CurrentRoomid.ToString();
    }

    public void AddTempViewInfo(CfgDef.CFG_ReView minfo)
    {
        m_lstTempReView.Add(minfo);
    }

    /// <summary>
    /// 把这手牌的回顾加入列表并写文件
    /// </summary>
    private void SaveViewInfoAndWriteFile()
    {
        // With nothing pending there is no writing and UIGame is not told.
        if (m_lstTempReView.Count == 0)
        {
            return;
        }
        foreach (CfgDef.CFG_ReView review in m_lstTempReView)
        {
            m_lstAllReView.Add(review);
            // Each review goes into memory and is written to a file. The temp list is then
            // emptied, so a second call writes nothing.
            ReView.WiteFile(review);
        }
        m_lstTempReView.Clear();

        // UIGame is told only when its form exists.
        UIGame mGame = UIFormManager.GetForm<UIGame>();
        if (mGame != null)
        {
            mGame.OnDateSuccess();
        }
    }

    public int GetReviewCount()
    {
        return m_lstAllReView.Count;
    }

    public CfgDef.CFG_ReView GetRevireInfo(int idx)
    {
        // Any index outside the list returns null.
        if (idx >= 0 && idx < m_lstAllReView.Count)
        {
            return m_lstAllReView[idx];
        }
        return null;
    }
    #endregion

    #region 本地记录

    private string GetRoomFilePath()
    {
        // Reading and writing use the same file under the settings root.
        return AvatarUtility.GetSettingRootPath() + "SitDownRoom.txt";
    }

    /// <summary>
    /// 读取坐下过的房间(登录后)
    /// </summary>
    public void ReadRoomInfoFile()
    {
        // The list is cleared first, so a missing file leaves it empty.
        lstSitDownRoom.Clear();
        string strPath = GetRoomFilePath();
        if (!File.Exists(strPath))
        {
            return;
        }
        foreach (string line in File.ReadAllLines(strPath))
        {
            // Lines are trimmed, and blank or repeated lines are skipped.
            if (line.Trim() != string.Empty && !lstSitDownRoom.Contains(line.Trim()))
            {
                lstSitDownRoom.Add(line.Trim());
            }
        }
    }

    private void WriteRoomInfoFile()
    {
        string strDir = AvatarUtility.GetSettingRootPath();
        // The settings folder is created if it is missing, and the whole list then replaces the
        // file.
        if (!Directory.Exists(strDir))
        {
            Directory.CreateDirectory(strDir);
        }
        File.WriteAllLines(GetRoomFilePath(), lstSitDownRoom.ToArray());
    }

    /// <summary>
    /// 只保留还在牌局列表里的房间(房间号+邀请码)
    /// </summary>
    public void ClearLostDate(List<string> lstDate)
    {
        // The file is written again only when at least one key was removed.
        int iCount = lstSitDownRoom.RemoveAll(s => !lstDate.Contains(s));
        if (iCount > 0)
        {
            WriteRoomInfoFile();
        }
    }

    private void RecordSitDown(bool bSit)
    {
        if (CurRoomInfo == null || CurRoomInfo.baseinfo == null)
        {
            return;
        }
        // This key uses the same format as GetCurGameDis and IsSitDownByRoomID.
        string strKey = CurrentRoomid.ToString() + CurRoomInfo.baseinfo.invitation.ToString();
        // The file is written only when the list actually changes, either by adding a new key or
        // by removing one that was there.
        if (bSit && !lstSitDownRoom.Contains(strKey))
        {
            lstSitDownRoom.Add(strKey);
            WriteRoomInfoFile();
        }
        else if (!bSit && lstSitDownRoom.Remove(strKey))
        {
            WriteRoomInfoFile();
        }
    }
    #endregion

    #region update data

    /// <summary>
    /// 离开房间：清掉当前房间的所有数据(监听保留)
    /// </summary>
    public void CleanRoomInfo()
    {
        // Pending reviews are saved before the room data and the review list are dropped.
        SaveViewInfoAndWriteFile();
        CleanPokerTempDate();
        CurrentRoomid = -1;
        CurRoomInfo = null;
        CurGameStatus = GameProtocol.GameStatus.GAME_PREPARE;
        // A new object is made instead of resetting the old one, so code that still holds the old
        // object keeps its values.
        mMainRoleInfoInRoom = new RoleInfoInRoom() { position = -1 };
        mAllPeopleLastVoices.Clear();
        mQueuePlayerVolice.Clear();
        // The reviews, voices and auto-action state are reset here, while the listeners and the
        // room cache are kept.
        m_lstAllReView.Clear();
        isShowAudo = false;
        m_OperIdx = 0;
        m_OperType = CfgDef.AduoOper.NONE;
        m_AudoAddNum = 0;
    }

    /// <summary>
    /// 一手牌的临时数据恢复成"没有牌局"
    /// </summary>
    private void CleanPokerTempDate()
    {
        // -1 means "no value" for the seat, raise and bet fields, and 0 means "not computed" for
        // the pot total.
        iCurrOperPosIDX = -1;
        mCurrentAllPotNum = 0;
        m_LasetRaiseNum = -1;
        m_HeightBlind = -1;
        m_ValidBetNum = -1;
        iSBPos = -1;
        iBBPos = -1;
        lstShowPokerPosID.Clear();
        lstOperedPos.Clear();
        CurDeuceSeven = null;
        bDeuceSevenInput = false;
    }

    private bool IsCurRoom(int iRoomID)
    {
        // All three must hold, so no message is handled before OnEnterGame has set a room.
        return CurrentRoomid != -1 && iRoomID == CurrentRoomid && CurRoomInfo != null;
    }

    /// <summary>
    /// 存下房间信息，更新主角的信息，并按房间数据推算牌局状态和本轮下注
    /// </summary>
    private void SetRoomInfo(RoomInfo info)
    {
        CurRoomInfo = info;
        // The cache is updated with every snapshot, including rebroadcasts of the same room.
        dicRoomInfo[info.roomid] = info;
        if (info.potinfo == null)
        {
            // After this the potinfo is never null, because later steps read its card and pot
            // lists.
            info.potinfo = new PotInfo();
        }
        // This runs after CurRoomInfo is assigned, because the role lookup reads the current room.
        RoleInfoInRoom me = GetRoleInfoByRoleID(AvatarUtility.GetPlayerID());
        mMainRoleInfoInRoom = me != null ? me : new RoleInfoInRoom() { position = -1 };

        // Per-hand state is wiped and then rebuilt from the snapshot below, which also forces the
        // pot total to be summed again.
        CleanPokerTempDate();
        if (info.game != null)
        {
            // game.position is taken as the seat that is now due to act.
            iCurrOperPosIDX = info.game.position;
        }
        //按公共牌数推算在哪一轮
        int iCards = info.potinfo.card.Count;
        bool bInGame = false;
        foreach (PosInfo pos in info.pos)
        {
            // A folded seat still shows that a hand is in progress, and seats with blind status
            // fill the recorded SB and BB seats.
            if (IsPosInHand(pos) || pos.roleStatus == RoleStatus.ROLE_FOLD)
            {
                bInGame = true;
            }
            if (pos.roleStatus == RoleStatus.ROLE_SB)
            {
                iSBPos = pos.posid;
            }
            else if (pos.roleStatus == RoleStatus.ROLE_BB)
            {
                iBBPos = pos.posid;
            }
            // A non-zero first card on another player's seat marks that player's cards as shown.
            if (pos.hand1 != 0 && pos.roleid_cur > 0 && pos.roleid_cur != AvatarUtility.GetPlayerID())
            {
                lstShowPokerPosID.Add(pos.posid);
            }
        }
        // The round follows from the board card count: 0 to 2 gives the first betting round, 3 the
        // second, 4 the third, and 5 or more the fourth. With no seat in a hand the status is
        // prepare whatever the cards are.
        if (!bInGame)
        {
            CurGameStatus = GameProtocol.GameStatus.GAME_PREPARE;
        }
        else if (iCards >= 5)
        {
            CurGameStatus = GameProtocol.GameStatus.GAME_BET_FOUR;
        }
        else if (iCards == 4)
        {
            CurGameStatus = GameProtocol.GameStatus.GAME_BET_THIRD;
        }
        else if (iCards == 3)
        {
            CurGameStatus = GameProtocol.GameStatus.GAME_BET_SECOND;
        }
        else
        {
            CurGameStatus = GameProtocol.GameStatus.GAME_BET_FIRST;
        }
        //本轮下注
        m_HeightBlind = 0;
        // This takes the highest street bet over all seats, including folded ones.
        foreach (PosInfo pos in info.pos)
        {
            if (pos.num > m_HeightBlind)
            {
                m_HeightBlind = pos.num;
            }
        }
        // The minimum raise starts at the big blind. Preflop the bar is at least the big blind, so
        // with blinds 5/10 and only the small blind posted (num 5), both the highest bet and the
        // valid bet become 10.
        m_LasetRaiseNum = GetRoomBigBlind();
        m_ValidBetNum = m_HeightBlind;
        if (CurGameStatus == GameProtocol.GameStatus.GAME_BET_FIRST && m_HeightBlind < GetRoomBigBlind())
        {
            m_HeightBlind = GetRoomBigBlind();
            m_ValidBetNum = m_HeightBlind;
        }
    }

    /// <summary>
    /// 创建房间成功：直接进入房间
    /// </summary>
    public void OnCreateRoom(int iInvitationCode, RoomInfo roominfo)
    {
        if (roominfo == null)
        {
            return;
        }
        // An invitation of 0 in the snapshot is replaced with the code from the create response.
        if (roominfo.baseinfo != null && roominfo.baseinfo.invitation == 0)
        {
            roominfo.baseinfo.invitation = iInvitationCode;
        }
        // The fast-poker form is closed if it is open before the table is entered.
        UIFastPoker mUIFast = UIFormManager.GetForm<UIFastPoker>();
        if (mUIFast)
        {
            mUIFast.OnClose();
        }
        OnEnterGame(roominfo.roomid, roominfo);
    }

    /// <summary>
    /// 进入房间(或重连回房间)，打开牌桌
    /// </summary>
    public void OnEnterGame(int iRoomID, RoomInfo roominfo)
    {
        if (iRoomID == -1 || roominfo == null)
        {
            return;
        }
        // Switching rooms clears the old room, saving its reviews first. Entering the same room
        // again keeps the review list.
        if (iRoomID != CurrentRoomid)
        {
            CleanRoomInfo();
        }
        CurrentRoomid = iRoomID;
        // The id from the message overrides the snapshot's roomid, and that id is also the cache
        // key.
        roominfo.roomid = iRoomID;
        SetRoomInfo(roominfo);
        if (PlayerMainIsSitDown() != -1)
        {
            RecordSitDown(true);
        }
        // The preference holds room id and invitation joined as text, the same as GetCurGameDis.
        PlayerPrefs.SetString("SY_PokerLastRoomID", CurrentRoomid.ToString() + CurrentShowRoomId.ToString());
        PlayerPrefs.Save();

        // Any auto action queued before entering is dropped.
        isShowAudo = false;
        m_OperIdx = 0;
        m_OperType = CfgDef.AduoOper.NONE;
        m_AudoAddNum = 0;

        //重连时原地刷新牌桌，否则重建牌桌
        UIGame mGame = UIFormManager.GetForm<UIGame>();
        // If the table is already showing, it is refreshed in place when iTempInvitationCode is
        // not -1 and rebuilt otherwise; if it is not showing, it is opened. The code is then set
        // back to -1.
        if (mGame != null && mGame.IsShowed())
        {
            if (LoginMgr.iTempInvitationCode != -1)
            {
                mGame.OnRushUI(true, false);
            }
            else
            {
                mGame.IntUI(false, true);
            }
        }
        else
        {
            UIFormManager.OpenForm<UIGame>();
        }
        LoginMgr.iTempInvitationCode = -1;
        // Animations are switched back on for the new table.
        isShowAnition = true;
    }

    /// <summary>
    /// 有人进入房间(广播)，带来房间信息
    /// </summary>
    public void OnEnterRoom(int iRoomID, RoomInfo info)
    {
        if (!IsCurRoom(iRoomID) || info == null)
        {
            return;
        }
        //新来的玩家加进来，已有的玩家信息不动
        foreach (RoleInfoInRoom role in info.roleinfo)
        {
            // Only roles not already known are added; known roles keep their object and values.
            if (GetRoleInfoByRoleID(role.id) == null)
            {
                CurRoomInfo.roleinfo.Add(role);
            }
        }
        RoleInfoInRoom me = GetRoleInfoByRoleID(AvatarUtility.GetPlayerID());
        // The main-role reference is updated only when the local player appears in the roles.
        if (me != null)
        {
            mMainRoleInfoInRoom = me;
        }
        Note(lsn => lsn.OnOtherPlayerEnterGame());
    }

    /// <summary>
    /// 房间信息广播。房间暂停或等人时通知状态变化；否则 why 为 0 表示新的一手牌开始，其他值只刷新房间
    /// </summary>
    public void OnBroadcastRoomInfo(int iRoomID, int type, RoomInfo roominfo, int why, int iMsgTime)
    {
        if (!IsCurRoom(iRoomID) || roominfo == null)
        {
            return;
        }
        // The previous hand's reviews are saved before the new snapshot replaces the data.
        SaveViewInfoAndWriteFile();
        // The dealer seat is read before the snapshot is swapped, so listeners get the old and the
        // new dealer.
        int iBeforeDeler = GetDelerPosID();
        roominfo.roomid = iRoomID;
        SetRoomInfo(roominfo);
        if (PlayerMainIsSitDown() != -1)
        {
            RecordSitDown(true);
        }
        RoomStatus status = GetCurrentRoomStatus();
        // While the room is paused or resting, only the status callback is sent and the player
        // list is not redrawn.
        if (status == RoomStatus.ROOM_PAUSE || status == RoomStatus.ROOM_REST)
        {
            Note(lsn => lsn.OnGameStatusError(status));
        }
        else if (why == 0)
        {
            // This replaces the status SetRoomInfo worked out from the board, because a new hand
            // has started.
            CurGameStatus = GameProtocol.GameStatus.GAME_START;
            isShowAudo = false;
            m_OperIdx = 0;
            m_OperType = CfgDef.AduoOper.NONE;
            m_AudoAddNum = 0;
            Note(lsn => lsn.OnPlayerListChange(iBeforeDeler, GetDelerPosID(), iMsgTime, true));
        }
        else
        {
            Note(lsn => lsn.OnPlayerListChange(iBeforeDeler, GetDelerPosID(), iMsgTime, false));
        }
    }

    /// <summary>
    /// 主角自己买入筹码成功
    /// </summary>
    public void OnBuyJettonsRes(int iRoomID, int iNum, int iPosition, int iMsgTime)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        // When the local player has no role entry yet, the held main-role object gets the player
        // id and is added to the roles, so later lookups find it.
        RoleInfoInRoom me = GetRoleInfoByRoleID(AvatarUtility.GetPlayerID());
        if (me == null)
        {
            me = mMainRoleInfoInRoom;
            me.id = AvatarUtility.GetPlayerID();
            CurRoomInfo.roleinfo.Add(me);
        }
        mMainRoleInfoInRoom = me;
        // iNum is added both to the chips on the table and to the total bought in.
        mMainRoleInfoInRoom.jetton += iNum;
        mMainRoleInfoInRoom.total += iNum;
        Note(lsn => lsn.OnBuyBetChange());
        Note(lsn => lsn.NotePlayerAddJetton(mMainRoleInfoInRoom, iPosition));
    }

    /// <summary>
    /// 房间里有人买入筹码
    /// </summary>
    public void OnBuyJettons(int iRoomID, RoleInfoInRoom role, int iPosition, int iMsgTime)
    {
        if (!IsCurRoom(iRoomID) || role == null)
        {
            return;
        }
        //已有的玩家就地更新，界面上持有的还是同一个对象
        RoleInfoInRoom old = GetRoleInfoByRoleID(role.id);
        if (old != null)
        {
            // Only chips, total, max buy and position are copied; all other fields keep their old
            // values.
            old.jetton = role.jetton;
            old.total = role.total;
            old.maxbuy = role.maxbuy;
            old.position = role.position;
            role = old;
        }
        else
        {
            CurRoomInfo.roleinfo.Add(role);
        }
        // The buy-in change callback is sent only for the local player; every player's buy-in
        // sends the add-chips callback.
        if (role.id == AvatarUtility.GetPlayerID())
        {
            mMainRoleInfoInRoom = role;
            Note(lsn => lsn.OnBuyBetChange());
        }
        Note(lsn => lsn.NotePlayerAddJetton(role, iPosition));
    }

    /// <summary>
    /// 主角自己的下注操作成功
    /// </summary>
    public void OnOperGameRes(int iRoomID, OperType mOper, int iNum, int iMsgTime)
    {
        int iPos = PlayerMainIsSitDown();
        if (!IsCurRoom(iRoomID) || iPos == -1)
        {
            return;
        }
        // The local player's own action is drawn with seat -1.
        DoOper(iPos, mOper, iNum, iMsgTime, true);
    }

    /// <summary>
    /// 别人的下注操作(广播)，自己的操作也会广播，已处理过的不再处理
    /// </summary>
    public void OnOperGame(int iRoomID, OperType mOper, int iNum, int iPosition, int iMsgTime)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        // The echo is ignored only when all three hold: it is the local player's seat, that seat
        // has already acted this round, and it is no longer that seat's turn.
        if (iPosition == PlayerMainIsSitDown() && lstOperedPos.Contains(iPosition) && iCurrOperPosIDX != iPosition)
        {
            return;
        }
        DoOper(iPosition, mOper, iNum, iMsgTime, iPosition == PlayerMainIsSitDown());
    }

    /// <summary>
    /// 一个座位下注：改座位和玩家的筹码，更新本轮最高注和最小加注，判断本轮是否结束
    /// </summary>
    private void DoOper(int iPosID, OperType mOper, int iNum, int iMsgTime, bool bMainRole)
    {
        PosInfo pos = GetPosInfoByPosID(iPosID);
        if (pos == null)
        {
            return;
        }
        RoleInfoInRoom role = GetRoleInfoByRoleID(pos.roleid_cur);
        // iNum is the chips this action adds, not the new total: it adds to the street bet (num)
        // and the hand bet (bet) and is taken from the player's stack.
        if (iNum > 0)
        {
            pos.num += iNum;
            pos.bet += iNum;
            if (role != null)
            {
                role.jetton -= iNum;
            }
            // The cached total is added to only when it has been computed; otherwise it is summed
            // later.
            if (mCurrentAllPotNum != 0)
            {
                mCurrentAllPotNum += iNum;
            }
        }
        if (!lstOperedPos.Contains(iPosID))
        {
            lstOperedPos.Add(iPosID);
        }
        bool bBet = false;
        if (pos.num > m_HeightBlind)
        {
            //翻牌后第一个下注
            if (m_HeightBlind == 0 && CurGameStatus > GameProtocol.GameStatus.GAME_BET_FIRST)
            {
                bBet = true;
            }
            // The raise is measured from the last full bet level. With a big blind of 10, a level
            // of 10 and a last raise of 10, going to 30 is a raise of 20, which is 10 or more.
            int iRaise = pos.num - m_ValidBetNum;
            m_HeightBlind = pos.num;
            if (iRaise >= m_LasetRaiseNum)
            {
                // In that case the minimum raise becomes 20, the level becomes 30, and only this
                // seat stays in the acted list. Going to 15 instead raises only the highest bet to
                // 15 and keeps the level and the acted list.
                m_LasetRaiseNum = iRaise;
                m_ValidBetNum = m_HeightBlind;
                //有人加注，其他人都要重新表态
                lstOperedPos.Clear();
                lstOperedPos.Add(iPosID);
            }
        }
        // A seat becomes all-in on an explicit ALL_IN, or when its stack reaches zero after adding
        // chips, and whenallin records the round it happened in.
        if (mOper == OperType.ALL_IN || (role != null && role.jetton <= 0 && iNum > 0))
        {
            pos.isallin = true;
            pos.whenallin = CurGameStatus;
            pos.roleStatus = RoleStatus.ALL_IN;
        }
        if (mOper == OperType.FOLD)
        {
            // A folded seat drops out of IsPosInHand, so later round-end and pot checks ignore it.
            pos.roleStatus = RoleStatus.ROLE_FOLD;
        }

        // When the round is over, no seat is marked as acting. Otherwise iCurrOperPosIDX is not
        // moved here.
        bool bIsEnd = isEndCurrentTrun();
        if (bIsEnd)
        {
            iCurrOperPosIDX = -1;
        }
        // When the seat has no role entry, the main-role object is passed instead.
        RoleInfoInRoom deskInfo = role != null ? role : mMainRoleInfoInRoom;
        int iRenderPos = bMainRole ? -1 : iPosID;
        Note(lsn => lsn.OnRoleDeakInfoChange(mOper, deskInfo, iRenderPos, bIsEnd, iMsgTime, bBet));
    }

    /// <summary>
    /// 本轮是否结束：还能行动的人都操作过且下注一样多，或者只剩一个人没弃牌
    /// </summary>
    private bool isEndCurrentTrun()
    {
        int iInHand = 0;
        bool bAllDone = true;
        foreach (PosInfo pos in GetPosList())
        {
            // Only seats in the hand count, and all-in seats are always done. E.g. after a raise
            // to 20 with street bets 20, 20 and 10, the last seat is under 20, so the round goes
            // on. With one seat or none left in the hand, the round ends.
            if (!IsPosInHand(pos))
            {
                continue;
            }
            iInHand++;
            if (pos.isallin)
            {
                continue;
            }
            if (!lstOperedPos.Contains(pos.posid) || pos.num < m_HeightBlind)
            {
                bAllDone = false;
            }
        }
        return iInHand <= 1 || bAllDone;
    }

    /// <summary>
    /// 按本手各座位的下注分池：每个全下的数额是一层，层内的钱进一个池(边池)，超出最后一层的进最后一个池。
    /// 全下的座位记下自己能赢到第几个池(whichpot)
    /// </summary>
    private void ComputePot()
    {
        // Bets A all-in 50, B all-in 100 and C 200 give levels 50 and 100. The 50 layer is
        // 50+50+50 = 150, which becomes pot 0 and sets A's whichpot to 0. The 100 layer is 0+50+50
        // = 100, which becomes pot 1 and sets B's whichpot to 1. C's 100 above that becomes pot 2.
        List<int> lstLevel = new List<int>();
        foreach (PosInfo pos in GetPosList())
        {
            if (pos.bet > 0 && pos.isallin && !lstLevel.Contains(pos.bet))
            {
                lstLevel.Add(pos.bet);
            }
        }
        lstLevel.Sort();
        // The room's own pot list is rewritten, and every seat's bet counts, folded seats
        // included.
        List<int> lstPot = CurRoomInfo.potinfo.pot;
        lstPot.Clear();
        int iLast = 0;
        foreach (int iLevel in lstLevel)
        {
            int iSum = 0;
            foreach (PosInfo pos in GetPosList())
            {
                iSum += Math.Min(pos.bet, iLevel) - Math.Min(pos.bet, iLast);
            }
            // An empty layer adds no pot, so seats at that level get the index of the last pot
            // made.
            if (iSum > 0)
            {
                lstPot.Add(iSum);
            }
            foreach (PosInfo pos in GetPosList())
            {
                if (pos.isallin && pos.bet == iLevel)
                {
                    pos.whichpot = lstPot.Count - 1;
                }
            }
            iLast = iLevel;
        }
        int iRest = 0;
        foreach (PosInfo pos in GetPosList())
        {
            iRest += Math.Max(0, pos.bet - iLast);
        }
        // When there were no all-in levels and no bets, a single 0 pot is added, so the list
        // always has at least one entry.
        if (iRest > 0 || lstPot.Count == 0)
        {
            lstPot.Add(iRest);
        }
    }

    /// <summary>
    /// 发牌。iRoleid 不为 0 时是有人花钱看后面的牌，不改公共牌
    /// </summary>
    public void OnDeal(int iRoomID, DealEnum mType, List<int> mcards, int iMsgTime, int iRoleid)
    {
        if (!IsCurRoom(iRoomID) || mcards == null)
        {
            return;
        }
        // Cards bought by a player to see are only passed on; the board, status and bets stay as
        // they are.
        if (iRoleid > 0)
        {
            Note(lsn => lsn.OnPlayerCheckPoker(mType, mcards, iMsgTime, iRoleid));
            return;
        }
        if (mType == DealEnum.PERFLOP)
        {
            CurGameStatus = GameProtocol.GameStatus.GAME_BET_FIRST;
            // Only the local seat gets hole cards here, and a four-card deal also fills hand3 and
            // hand4.
            PosInfo myPos = GetPosInfoByPosID(PlayerMainIsSitDown());
            if (myPos != null && mcards.Count >= 2)
            {
                myPos.hand1 = mcards[0];
                myPos.hand2 = mcards[1];
                if (mcards.Count >= 4)
                {
                    myPos.hand3 = mcards[2];
                    myPos.hand4 = mcards[3];
                }
            }
            // The preflop bar is raised to at least the big blind, and the minimum raise starts at
            // the big blind.
            if (m_HeightBlind < GetRoomBigBlind())
            {
                m_HeightBlind = GetRoomBigBlind();
            }
            m_ValidBetNum = m_HeightBlind;
            m_LasetRaiseNum = GetRoomBigBlind();
            iCurrOperPosIDX = GetCurrentOpertionPos();
        }
        else
        {
            isShowAudo = false;
            m_OperIdx = 0;
            m_OperType = CfgDef.AduoOper.NONE;
            m_AudoAddNum = 0;

            //新的一轮：本轮下注清零
            foreach (PosInfo pos in GetPosList())
            {
                pos.num = 0;
            }
            m_LasetRaiseNum = GetRoomBigBlind();
            m_HeightBlind = 0;
            m_ValidBetNum = 0;
            lstOperedPos.Clear();
            ComputePot();
            Note(lsn => lsn.OnClearDeskRaise());

            List<int> lstBoard = CurRoomInfo.potinfo.card;
            // The board is cut back to the cards from before this street and the new cards are
            // added, so a repeated deal does not double them. E.g. a turn deal on a 5-card board
            // keeps 3 and adds 1. Any type other than FLOP or TURN is treated as the river.
            int iStart = mType == DealEnum.FLOP ? 0 : (mType == DealEnum.TURN ? 3 : 4);
            while (lstBoard.Count > iStart)
            {
                lstBoard.RemoveAt(lstBoard.Count - 1);
            }
            lstBoard.AddRange(mcards);
            if (mType == DealEnum.FLOP)
            {
                CurGameStatus = GameProtocol.GameStatus.GAME_BET_SECOND;
            }
            else if (mType == DealEnum.TURN)
            {
                CurGameStatus = GameProtocol.GameStatus.GAME_BET_THIRD;
            }
            else
            {
                CurGameStatus = GameProtocol.GameStatus.GAME_BET_FOUR;
            }
            // After the flop the first seat to act is the first active seat after the dealer.
            iCurrOperPosIDX = GetBankNextOper();
        }
        Note(lsn => lsn.OnPockerChange(mType, mcards, iMsgTime));
    }

    /// <summary>
    /// 站起/留座/离开/回座/被禁止入座。iRoleid 为 -1 表示是主角自己的操作成功
    /// </summary>
    public void OnOperOption(int iRoomID, int iRoleid, OptionType mType, int iMsgTime)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        // -1 is the result of the local player's own request and gives isNote false. A broadcast
        // with the local id also counts as the main role, but gives isNote true.
        bool isMainRole = iRoleid == -1 || iRoleid == AvatarUtility.GetPlayerID();
        bool isNote = iRoleid != -1;
        if (iRoleid == -1)
        {
            iRoleid = AvatarUtility.GetPlayerID();
        }
        PosInfo pos = GetPosInfoByRoleID(CurRoomInfo, iRoleid);
        int iPosID = pos != null ? pos.posid : -1;
        if (pos != null && (mType == OptionType.STAND || mType == OptionType.EXIT))
        {
            // The seat is freed, but roleid_pre keeps the leaver for GetPosInfoWherePre.
            pos.roleid_pre = pos.roleid_cur;
            pos.roleid_cur = 0;
            pos.status = PosStatus.POS_FREE;
            pos.roleStatus = RoleStatus.LOOKER;
            RoleInfoInRoom seated = GetRoleInfoByRoleID(iRoleid);
            if (seated != null)
            {
                seated.position = -1;
            }
        }
        else if (pos != null && mType == OptionType.KEEP_PLACE)
        {
            // A busy seat becomes kept. A seat not in the hand is marked as sitting out, while a
            // seat in the hand keeps its status for now.
            if (pos.status == PosStatus.POS_BUSY)
            {
                pos.status = PosStatus.POS_KEEP;
            }
            if (!IsPosInHand(pos))
            {
                pos.roleStatus = RoleStatus.ROLE_SIT_OUT;
            }
        }
        else if (pos != null && mType == OptionType.BACK_PLACE)
        {
            // Returning turns a kept seat back to busy and a sitting-out player back to watching.
            if (pos.status == PosStatus.POS_KEEP)
            {
                pos.status = PosStatus.POS_BUSY;
            }
            if (pos.roleStatus == RoleStatus.ROLE_SIT_OUT)
            {
                pos.roleStatus = RoleStatus.ROLE_WATCH;
            }
        }
        if (mType == OptionType.EXIT)
        {
            // Leaving the room removes the role entry; standing up keeps it.
            RoleInfoInRoom role = GetRoleInfoByRoleID(iRoleid);
            if (role != null)
            {
                CurRoomInfo.roleinfo.Remove(role);
            }
        }
        if (isMainRole)
        {
            if (mType == OptionType.STAND || mType == OptionType.EXIT)
            {
                RecordSitDown(false);
                mMainRoleInfoInRoom.position = -1;
            }
        }
        Note(lsn => lsn.OnRoleOper(mType, isMainRole, iRoleid, iPosID, isNote));
        // The room data is cleared only after the listeners have run, so they can still read it.
        if (isMainRole && mType == OptionType.EXIT)
        {
            CleanRoomInfo();
        }
    }

    /// <summary>
    /// 主角坐下成功
    /// </summary>
    public void OnPlayerSitDownRes(int iRoomID, int iPosID, int iMsgTime)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        SitDown(iPosID, AvatarUtility.GetPlayerID(), iMsgTime);
    }

    /// <summary>
    /// 有人坐下(广播)
    /// </summary>
    public void OnOtherRoleSitDown(int iRoomID, int iPosID, int iRoleid)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        // A broadcast that puts a role on the seat it already has is ignored.
        PosInfo old = GetPosInfoByRoleID(CurRoomInfo, iRoleid);
        if (old != null && old.posid == iPosID)
        {
            return;
        }
        // Broadcast sit-downs pass -1 as the message time.
        SitDown(iPosID, iRoleid, -1);
    }

    /// <summary>
    /// 玩家坐到 iPosID；iPosID 为 -1 表示离开座位
    /// </summary>
    private void SitDown(int iPosID, int iRoleid, int iMsgTime)
    {
        if (iPosID < 0)
        {
            LeaveSeat(iRoleid, iMsgTime);
            return;
        }
        PosInfo pos = GetPosInfoByPosID(iPosID);
        // An unknown seat id gets a new PosInfo added to the room.
        if (pos == null)
        {
            pos = new PosInfo();
            pos.posid = iPosID;
            CurRoomInfo.pos.Add(pos);
        }
        PosInfo old = GetPosInfoByRoleID(CurRoomInfo, iRoleid);
        // A player who moves seats frees the old seat the same way a stand-up does.
        if (old != null && old != pos)
        {
            old.roleid_pre = old.roleid_cur;
            old.roleid_cur = 0;
            old.status = PosStatus.POS_FREE;
            old.roleStatus = RoleStatus.LOOKER;
        }
        pos.roleid_cur = iRoleid;
        pos.status = PosStatus.POS_BUSY;
        // The seat starts clean: no bets, no cards, not all-in, not straddling, and watching until
        // the next hand.
        pos.num = 0;
        pos.bet = 0;
        pos.hand1 = 0;
        pos.hand2 = 0;
        pos.hand3 = 0;
        pos.hand4 = 0;
        pos.isallin = false;
        pos.isstraddle = false;
        pos.roleStatus = RoleStatus.ROLE_WATCH;
        RoleInfoInRoom role = GetRoleInfoByRoleID(iRoleid);
        // An unknown player gets a new role entry that holds only the id.
        if (role == null)
        {
            role = new RoleInfoInRoom();
            role.id = iRoleid;
            CurRoomInfo.roleinfo.Add(role);
        }
        role.position = iPosID;
        bool isMainRole = iRoleid == AvatarUtility.GetPlayerID();
        if (isMainRole)
        {
            mMainRoleInfoInRoom = role;
            RecordSitDown(true);
        }
        Note(lsn => lsn.OnPlayerSitDown(role, pos, iPosID, isMainRole, iMsgTime));
    }

    private void LeaveSeat(int iRoleid, int iMsgTime)
    {
        PosInfo old = GetPosInfoByRoleID(CurRoomInfo, iRoleid);
        if (old != null)
        {
            old.roleid_pre = old.roleid_cur;
            old.roleid_cur = 0;
            old.status = PosStatus.POS_FREE;
            old.roleStatus = RoleStatus.LOOKER;
        }
        RoleInfoInRoom role = GetRoleInfoByRoleID(iRoleid);
        if (role == null)
        {
            return;
        }
        role.position = -1;
        bool isMainRole = iRoleid == AvatarUtility.GetPlayerID();
        if (isMainRole)
        {
            mMainRoleInfoInRoom = role;
            RecordSitDown(false);
        }
        // The freed seat, or null if none was found, is passed with position -1.
        Note(lsn => lsn.OnPlayerSitDown(role, old, -1, isMainRole, iMsgTime));
    }

    /// <summary>
    /// 房主操作(开始、暂停、解散、语音开关……)。isCreater 为 true 是房主自己的操作结果
    /// </summary>
    public void NoteCreaterOption(int iRoomID, OperTypeByHouseOwner mOper, bool isCreater)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        if (mOper == OperTypeByHouseOwner.START || mOper == OperTypeByHouseOwner.RESTART)
        {
            CurRoomInfo.baseinfo.status = RoomStatus.ROOM_RUNNING;
            // The start time is set only once, so a restart keeps the first start time, which is
            // also part of the review file name.
            if (CurRoomInfo.baseinfo.starttime == 0)
            {
                CurRoomInfo.baseinfo.starttime = Singleton<ServerTime>.Instance.CurServerTime;
            }
        }
        else if (mOper == OperTypeByHouseOwner.STOP)
        {
            CurRoomInfo.baseinfo.status = RoomStatus.ROOM_PAUSE;
        }
        else if (mOper == OperTypeByHouseOwner.CLOSE_DOWN)
        {
            CurRoomInfo.baseinfo.status = RoomStatus.ROOM_BREAKUP;
            // A disbanded room is also removed from the local sit-down list.
            RecordSitDown(false);
        }
        else if (mOper == OperTypeByHouseOwner.CLOSE_VOICE)
        {
            CurRoomInfo.option.voice = false;
        }
        else if (mOper == OperTypeByHouseOwner.OPEN_VOICE)
        {
            CurRoomInfo.option.voice = true;
        }
        else if (mOper == OperTypeByHouseOwner.OPENT_STRANGER_LIMI)
        {
            CurRoomInfo.option.stranger = true;
        }
        else if (mOper == OperTypeByHouseOwner.CLOSE_STRANGER_LIMI)
        {
            CurRoomInfo.option.stranger = false;
        }
        Note(lsn => lsn.OnCreaterOption(mOper, isCreater));
    }

    /// <summary>
    /// 一手牌结算
    /// </summary>
    public void OnBroadcastSettle(int iRoomID, List<SettltNode> result, int iMsgTime, int insurance_result, int iHandNum)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        // The pots are worked out again from the hand totals before listeners show the result.
        CurGameStatus = GameProtocol.GameStatus.GAME_SETTLE;
        iCurrOperPosIDX = -1;
        ComputePot();
        if (result != null)
        {
            foreach (SettltNode node in result)
            {
                PosInfo pos = GetPosInfoByPosID(node.posnum);
                if (pos == null)
                {
                    continue;
                }
                // Cards are copied only when the result carries at least one of the first two, so
                // an empty result keeps the known cards.
                if (node.hand1 != 0 || node.hand2 != 0)
                {
                    pos.hand1 = node.hand1;
                    pos.hand2 = node.hand2;
                    pos.hand3 = node.hand3;
                    pos.hand4 = node.hand4;
                    if (!lstShowPokerPosID.Contains(pos.posid) && pos.roleid_cur != AvatarUtility.GetPlayerID())
                    {
                        lstShowPokerPosID.Add(pos.posid);
                    }
                }
            }
        }
        Note(lsn => lsn.OnEndCurrentGame(result, iMsgTime, insurance_result, iHandNum));
    }

    /// <summary>
    /// 牌局结束(总战绩)
    /// </summary>
    public void OnGameEnd(int iRoomID, RoomRecord result)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        // Reviews are saved and the sit-down record removed, but the room data stays until
        // CleanRoomInfo.
        SaveViewInfoAndWriteFile();
        RecordSitDown(false);
        Note(lsn => lsn.NoteGameOver(result));
    }

    /// <summary>
    /// 房间被关闭
    /// </summary>
    public void OnRoomClose(int iRoomID)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        // Closing marks the status and clears the acting seat while keeping the room data.
        RecordSitDown(false);
        CurRoomInfo.baseinfo.status = RoomStatus.ROOM_CLOSING;
        iCurrOperPosIDX = -1;
        Note(lsn => lsn.OnGameStatusError(RoomStatus.ROOM_CLOSING));
    }

    /// <summary>
    /// 有人被拉黑/解除(ban 为新的禁止位)。isNote 为 true 是广播
    /// </summary>
    public void OnRoleInBlackList(int iRoomID, int iRoleid, int iBan, bool isNote, int iMsgTime)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        RoleInfoInRoom role = GetRoleInfoByRoleID(iRoleid);
        if (role == null)
        {
            return;
        }
        // The new mask replaces the old one as a whole rather than being merged into it.
        role.ban = iBan;
        Note(lsn => lsn.OnRushBlackList(iBan, role, isNote));
    }

    /// <summary>
    /// 延时(加时)：iPos 为 -1 是主角自己的加时成功
    /// </summary>
    public void OnAddTimes(int iRoomID, int iTimeout, int iPos)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        //iPos 为 -1 表示主角自己(UIGame 按 -1 刷新主角的倒计时)
        if (iPos == -1)
        {
            // Only the local player's own extension is counted. The count passed on is always the
            // local player's, even when another seat extended.
            mMainRoleInfoInRoom.delayednum += 1;
        }
        if (CurRoomInfo.game != null)
        {
            // The new timeout is stored only when the room has game data.
            CurRoomInfo.game.timeout = iTimeout;
        }
        int iTimes = mMainRoleInfoInRoom.delayednum;
        Note(lsn => lsn.OnAddTimesOper(iTimes, iTimeout, iPos));
    }

    /// <summary>
    /// 主角亮牌设置成功
    /// </summary>
    public void OnShowPoker(int iRoomID, int iWhich, bool isshow)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        Note(lsn => lsn.OnShowPokerRes(iWhich, isshow));
    }

    /// <summary>
    /// 别人亮牌
    /// </summary>
    public void OnOtherRoleShowPoker(int iRoomID, int iPos, int iHand1, int iHand2, int iHand3, int iHand4, int iMsgTime)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        PosInfo pos = GetPosInfoByPosID(iPos);
        if (pos != null)
        {
            // Only positive card values overwrite the seat, so a partial show keeps the other
            // cards.
            if (iHand1 > 0) pos.hand1 = iHand1;
            if (iHand2 > 0) pos.hand2 = iHand2;
            if (iHand3 > 0) pos.hand3 = iHand3;
            if (iHand4 > 0) pos.hand4 = iHand4;
        }
        // The seat is recorded as shown even when no matching seat was found.
        if (!lstShowPokerPosID.Contains(iPos))
        {
            lstShowPokerPosID.Add(iPos);
        }
        Note(lsn => lsn.OnOtherRoleShowHand(iPos, iHand1, iHand2, iHand3, iHand4, iMsgTime));
    }

    /// <summary>
    /// 有人选择抓(straddle)，iPos 为 -1 是主角自己
    /// </summary>
    public void OnStraddle(int iRoomID, int iPos)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        if (iPos == -1)
        {
            // -1 is resolved to the local player's seat; if the player is not seated, no seat
            // matches and nothing is marked.
            iPos = PlayerMainIsSitDown();
        }
        PosInfo pos = GetPosInfoByPosID(iPos);
        if (pos != null)
        {
            pos.isstraddle = true;
        }
        Note(lsn => lsn.RushStraddleInfo());
    }

    /// <summary>
    /// 主角的最大带入改变
    /// </summary>
    public void OnMainRoleMaxBuyChange(int iRoomID, int iNewMax, string strRoomName)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        // The change is written to the held main-role object; the room name argument is not used
        // here.
        mMainRoleInfoInRoom.maxbuy = iNewMax;
        Note(lsn => lsn.RushMainRoleMaxBuy(iNewMax));
    }

    /// <summary>
    /// 房主修改了某人的最大带入
    /// </summary>
    public void OnHOSetRoleMaxBuyRes(int iRoomID, int iRoleid, int iNewMax)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        RoleInfoInRoom role = GetRoleInfoByRoleID(iRoleid);
        if (role == null)
        {
            return;
        }
        // The old value is kept so listeners can compare it with the new one.
        int iOldMax = role.maxbuy;
        role.maxbuy = iNewMax;
        Note(lsn => lsn.OnCreaterOperRoleMaxBuy(role, iOldMax));
    }

    /// <summary>
    /// 房主延长牌局：iMinute 分钟，新的结束时间 iNewTimeout
    /// </summary>
    public void OnHODelayGame(int iMinute, int iNewTimeout)
    {
        if (CurRoomInfo == null)
        {
            return;
        }
        // option.time grows by the added minutes, and the end time is replaced with the server's
        // value.
        CurRoomInfo.option.time += iMinute;
        CurRoomInfo.baseinfo.endtime = iNewTimeout;
        Note(lsn => lsn.SetOption(CurRoomInfo.option));
    }

    public void OnChangeRoomSetup(int iRoomID, ChangeRoomSetup_Res res)
    {
        if (IsCurRoom(iRoomID) && res != null)
        {
            ChangeSetup(res.node);
        }
    }

    public void OnChangeRoomSetup_Boardcast(int iRoomID, ChangeRoomSetup res)
    {
        if (IsCurRoom(iRoomID) && res != null)
        {
            ChangeSetup(res.node);
        }
    }

    /// <summary>
    /// 修改房间设置，每项按类型写到房间选项里
    /// </summary>
    private void ChangeSetup(List<ChangRoomSetupNode> lstNode)
    {
        if (lstNode == null)
        {
            return;
        }
        // Setting types not listed in the switch are ignored.
        RoomOptions option = CurRoomInfo.option;
        foreach (ChangRoomSetupNode node in lstNode)
        {
            switch (node.type)
            {
                // For the on/off settings any non-zero value means on; ante and max buy take the
                // number as it is.
                case ChangRoomSetupType.CRST_IP_LIMIT: option.ip_limit = node.value != 0; break;
                case ChangRoomSetupType.CRST_GPS_LIMIT: option.gps_limit = node.value != 0; break;
                case ChangRoomSetupType.CRST_ANTE: option.ante = node.value; break;
                case ChangRoomSetupType.CRST_STRADDLE: option.straddle = node.value != 0; break;
                case ChangRoomSetupType.CRST_MAX_BUY: option.max_buy = node.value; break;
                case ChangRoomSetupType.CRST_DEUCE_SEVEN: option.deuce_seven = node.value != 0; break;
                case ChangRoomSetupType.CRST_AUTO_MUCK: option.auto_muck = node.value != 0; break;
            }
        }
        Note(lsn => lsn.SetOption(option));
    }

    /// <summary>
    /// 房间聊天：语音排队，由牌桌逐条播放；表情和动作直接通知
    /// </summary>
    public void OnChatInRoom(ChatInRoom res)
    {
        if (CurrentRoomid == -1 || res == null)
        {
            return;
        }
        // Voice messages are only queued, and listeners are not called for them.
        if (res.type == (int)ChatType.CHAT_LANG)
        {
            mQueuePlayerVolice.Enqueue(res);
            return;
        }
        Note(lsn => lsn.OnChatInRoom(res, false));
    }

    /// <summary>
    /// 牌桌界面的临时数据清掉(如申请带入失败)
    /// </summary>
    public void CleanUIGameTempDate(int iRoomID)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        Note(lsn => lsn.CleanUIGameTempDate());
    }

    /// <summary>
    /// 把两副牌奖励记到玩家筹码上(只记一次)：每个付钱的人付 player_pay，赢家得到全部加上奖池支付
    /// </summary>
    public void InPutDeuceSevenInfo()
    {
        if (CurDeuceSeven == null || bDeuceSevenInput)
        {
            return;
        }
        bDeuceSevenInput = true;
        // E.g. with jackpot_pay 100, player_pay 20 and three payers, each payer loses 20 and the
        // winner gains 100 + 3 × 20 = 160. A payer id with no role still adds its share to the
        // total.
        int iTotal = CurDeuceSeven.jackpot_pay;
        foreach (int iRoleID in CurDeuceSeven.lst_player_id)
        {
            RoleInfoInRoom payer = GetRoleInfoByRoleID(iRoleID);
            if (payer != null)
            {
                payer.jetton -= CurDeuceSeven.player_pay;
            }
            iTotal += CurDeuceSeven.player_pay;
        }
        RoleInfoInRoom winner = GetRoleInfoByRoleID(CurDeuceSeven.winer_id);
        if (winner != null)
        {
            winner.jetton += iTotal;
        }
    }

    public void OnGetBCDeuceSevenMsg(int iRoomID, BCDeuceSeven info)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        // A new result is stored and can be applied once again.
        CurDeuceSeven = info;
        bDeuceSevenInput = false;
        Note(lsn => lsn.NoteShowDeuceSevenAni());
    }
    #endregion

    #region 保险、搓牌

    public void OnInsuranceBegin(int iRoomID, InsuranceBegin info)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        // true marks this as the first insurance notice of the round.
        Note(lsn => lsn.NoteInsuranceBegin(info, true));
    }

    public void OnInsuranceEnd(int iRoomID)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        Note(lsn => lsn.NoteInsuranceEnd());
    }

    public void NoteCloseITTips(int iRoomID)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        Note(lsn => lsn.CloseITTips());
    }

    /// <summary>
    /// 保险赔付结果
    /// </summary>
    public void NoteInsuranceSettle(int iRoomID, int iPlayerID, int iResult, int iMsgTime)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        RoleInfoInRoom role = GetRoleInfoByRoleID(iPlayerID);
        // The role may be null when the player is not among the room's roles.
        Note(lsn => lsn.ShowInsuranceResult(iPlayerID, iResult, iMsgTime, role));
    }

    public void ShowInsuranceBuy(int iRoomID, int iOuts, int iBuy, int iPay, bool isCancel, bool isMainRole)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        Note(lsn => lsn.ShowInsuranceBuy(iOuts, iBuy, iPay, isCancel, isMainRole));
    }

    public void OnInsuranceChangeOuts(int iRoomID, List<int> lstOuts)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        Note(lsn => lsn.RushOuts(lstOuts));
    }

    public void OnInsuranceChangeBuyValue(int iRoomID, int iBuyNum)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        Note(lsn => lsn.RushInsurance(iBuyNum));
    }

    public void NoteAddInsuranceTime(int iRoomID, int iTimeout, int iNextCost)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        Note(lsn => lsn.RushInsuranceTime(iTimeout, iNextCost));
    }

    public void OnGetShowRubInfo(int iRoomID, RubBegin info)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        Note(lsn => lsn.NoteShowRubPoker(info));
    }

    public void OnGetNewRubPos(int iRoomID, RubChangeCardPos newpos)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        Note(lsn => lsn.NoteChangePokerBGPos(newpos));
    }

    public void OnRubTimeOut(int iRoomID)
    {
        if (!IsCurRoom(iRoomID))
        {
            return;
        }
        Note(lsn => lsn.NoteHideRubPoker());
    }
    #endregion
}
