/*
 * Holds the client-side state of one sit-and-go match for the local player: the match's base info,
 * options and progress, the signed-up and pending-approval player lists, the table list, and the
 * live hand at the table being viewed. Most server handlers first compare the incoming match ID
 * (and often the table ID) with the stored ones, then update fields, notify every registered
 * Listener and open or close UI forms. Hand state is rebuilt by EnterTableSuccess or
 * OnBCTableInfo, advanced by OnOperGameRes, OnNotePosOper and OnDeal, and closed by
 * OnBroadcastSettle; the raise-tracking fields they share feed GetPlayerMinRaiseNum and
 * isEndCurrentTrun. Finished hand replays wait in a temporary list until SaveViewInfoAndWriteFile
 * writes them out, and ReadRevireFile loads them back from disk. New match data is stored only
 * after ClearGameDate or ClearData has reset the previous match, as OnCreatrGameSuccess and
 * OnEnterGame do.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using CfgDef;
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;

/// <summary>
/// One shared manager for the current match; it owns the match, player, table and hand state, and
/// every handler reads or writes these same fields.
/// </summary>
public class GameMgr : Singleton<GameMgr>
{
    /// <summary>
    /// Match ID that nearly every handler compares with the incoming ID before acting; -1 means no
    /// match is loaded.
    /// </summary>
    private int iCurGameIDX = -1;
    /// <summary>
    /// Invitation code of the current match; together with iCurGameIDX it forms the string saved
    /// under the last-room key and returned by GetCurGameDis.
    /// </summary>
    private int iCurGameInvitation = -1;
    /// <summary>
    /// Chat permission for the local player, derived as ban == 0 by OnEnterGame and
    /// OnChangeSpeekBan and reset to true by ClearGameDate.
    /// </summary>
    private bool bCanSpeek = true;
    /// <summary>
    /// When true, the next OnEnterGame sends an enter-table request instead of opening the wait
    /// screen, and then resets this flag to false.
    /// </summary>
    public bool bSendEnterTableMsg = false;
    /// <summary>
    /// Local player's match status; sign-in, approval, match start and elimination handlers
    /// overwrite it.
    /// </summary>
    private GameProtocol.PlayerStatus CurPlayerStatus;
    private GameProtocol.GameBaseInfo_Match CurGameBaseInfo = null;
    private GameProtocol.GameOptions_Match CurGameOptions = null;
    private GameProtocol.GameProcessInfo_Match CurGameProcessInfo = null;
    /// <summary>
    /// Signed-up players, kept unique by m_id through AddSignPlayer, which moves a re-added player
    /// to the end.
    /// </summary>
    private List<SNG_PlayerInfo> lstSignInPlayerInfo = new List<SNG_PlayerInfo>();
    /// <summary>
    /// Applicants awaiting the creator's approval; the server lists only fill it when the local
    /// player is the match creator.
    /// </summary>
    private List<SNG_PlayerInfo> lstWaitArgeePlayerInfo = new List<SNG_PlayerInfo>();
    /// <summary>
    /// Every player from the server list plus lookers added by NoticeNewPlayerInMatch; ban changes
    /// and the chat blacklist are looked up here.
    /// </summary>
    private List<SNG_PlayerInfo> lstAllPlayerInfo = new List<SNG_PlayerInfo>();
    /// <summary>
    /// Table summaries; RushTableInfoList replaces this reference with the list from the server
    /// response.
    /// </summary>
    private List<GameProtocol.TableSimpleInfo_Item> lstTablesInfo = new List<GameProtocol.TableSimpleInfo_Item>();
    /// <summary>
    /// Table IDs from the enter, start and add-player notices; OnTableClose removes closed tables.
    /// </summary>
    private List<int> lstTable = new List<int>();
    /// <summary>
    /// Count of add-time purchases, taken from the server's extend_total and increased by
    /// OnAddTimes; -1 after a reset.
    /// </summary>
    private int iTotalAddTimes = -1;
    /// <summary>
    /// Per-level limit on add-time purchases, looked up from the rise config whenever the level
    /// changes.
    /// </summary>
    private int iCurMaxAddTimes = -1;
    private int iLastPlayerListChangeTime = -1;
    private int iLastTablesListChangeTime = -1;
    /// <summary>
    /// Table the local player is assigned to by the server; -1 when unassigned or eliminated.
    /// </summary>
    private int iCurTableID = -1;
    /// <summary>
    /// Table whose state is loaded in CurTableInfo; it differs from iCurTableID while watching
    /// another table or right after being moved.
    /// </summary>
    private int iCurInTableID = -1;
    private GameProtocol.TableInfo CurTableInfo = null;
    /// <summary>
    /// Local player's seat entry; it is taken from the same pos_info list as CurTableInfo, so
    /// changes made through either reference show in both.
    /// </summary>
    private GameProtocol.PosInfo_Match MainPosInfo = null;
    private CfgDef.SNG_PlayerInfo MainRoleInfo = null;

    /// <summary>
    /// Replays already stored or loaded from the local file; GetReviewCount and GetRevireInfo read
    /// this list.
    /// </summary>
    private List<CfgDef.CFG_ReView> m_lstAllReView = new List<CfgDef.CFG_ReView>();
    /// <summary>
    /// Replays of the current session not yet written; OnOtherRoleShow edits its last entry at
    /// settle, and SaveViewInfoAndWriteFile moves all entries into m_lstAllReView.
    /// </summary>
    private List<CfgDef.CFG_ReView> m_lstTempReView = new List<CfgDef.CFG_ReView>();

    /// <summary>
    /// Latest voice clip per role ID; AddPeopleVoices keeps only the newest one for each role.
    /// </summary>
    private Dictionary<int, byte[]> mAllPeopleLastVoices = new Dictionary<int, byte[]>();
    /// <summary>
    /// Chat items queued by OnChatInSng for playback.
    /// </summary>
    public Queue mQueuePlayerVolice = new Queue();
    /// <summary>
    /// Lookers at the viewed table, replaced on table entry and kept unique by NoteLookerIn.
    /// </summary>
    private List<GameProtocol.PlayerInfo_Simp> lstTableLooker = new List<GameProtocol.PlayerInfo_Simp>();
    /// <summary>
    /// Seat ID of the player to act, compared with the local seat by isMainRoleOper; -1 means
    /// nobody is acting, which is set when a street ends or the hand settles.
    /// </summary>
    public int iCurrOperPosIDX = -1;
    /// <summary>
    /// Running total of chips bet in the hand; 0 means not yet computed, so GetAddRaisePotNum and
    /// the action handlers fill it from GetCurrentPlayerTotalBet first.
    /// </summary>
    private int mCurrentAllPotNum = 0;
    /// <summary>
    /// Pot sizes from ComputePot, main pot first and then each side pot.
    /// </summary>
    private List<int> lstPots = new List<int>();
    /// <summary>
    /// Seat IDs of folded players whose cards became known, checked by PosIsShowPoker.
    /// </summary>
    private List<int> lstShowPokerPosID = new List<int>();
    /// <summary>
    /// Size of the last full raise on this street, the increment a new raise must match; for
    /// example a raise from 20 to 60 stores 40.
    /// </summary>
    public int m_LasetRaiseNum = -1;
    /// <summary>
    /// Highest round_bet on the current street; 0 right after a new street is dealt.
    /// </summary>
    public int m_HeightBlind = -1;
    /// <summary>
    /// Bet level reached by the last full raise; GetPlayerMinRaiseNum returns this plus
    /// m_LasetRaiseNum.
    /// </summary>
    public int m_ValidBetNum = -1;
    /// <summary>
    /// True after an all-in lifted the top bet by less than m_LasetRaiseNum;
    /// GetMainRoleIsLastTrunRaiseNum reads it.
    /// </summary>
    private bool bCheckValid = false;
    /// <summary>
    /// True once the local player has acted on the current street; OnDeal clears it for each new
    /// street.
    /// </summary>
    private bool bOpered = false;
    /// <summary>
    /// Highest round_bet at the start of the hand, which is the blind level before the flop;
    /// isEndCurrentTrun uses it to tell whether anyone raised pre-flop.
    /// </summary>
    private int iInitMaxNum = -1;
    /// <summary>
    /// Seat index that closes the action on a street where nobody raised, taken from GetLasePosID
    /// for each new street.
    /// </summary>
    private int iEndActionPosID = -1;
    //保存每一个底池里面的所有PosID，和这个底池的当前所有人全下的边池大小 索引从0开始
    private Dictionary<int, EveryPotBetAndPosID> mEveryPotPosID = new Dictionary<int, EveryPotBetAndPosID>();

    /// <summary>
    /// Seconds of the current level already played when the match was paused; -1 when unknown or
    /// during a break.
    /// </summary>
    public int iLevelStartTime = -1;


    #region Listener

    /// <summary>
    /// Callbacks that UI screens implement to hear about match changes; handlers here call each
    /// registered listener in registration order after updating state.
    /// </summary>
    public interface Listener
    {
        void RushSignInBtnStatus(bool bWait,int iTableID);
        void CancelSignIn();
        void OnCreateMsgNote(bool bArgee,int iTableID);

        void RushPlayerList(bool bRushTips);
        void RushTablesList();

        /// <summary>
        /// mposition is -1 when the local player acted, otherwise the acting seat ID; isEnd is true
        /// when the betting street closed, and bBet is true for the first raise on an unopened
        /// post-flop street.
        /// </summary>
        void RushPalyerDeskInfo(GameProtocol.OperType mOper , int mposition, bool isEnd, int iMsgTime, bool bBet);
        void OnShowPokerInSng(int iWhich,bool isshow);
        void OnOtherRoleShowHandInSng(int ipos, int ihand1, int ihand2, int ihand3, int ihand4, int iMsgTime);

        void NoteRushAddTimeStatus(int iTime, int iPosid);

        void NotePlayerCheckPokerInSng(GameProtocol.DealEnum mType, List<int> mcards, int iMsgTime, int iRoleid);
        void NoteClearDeskRaise();
        void NotePockerInfoChangeInSng(GameProtocol.DealEnum mType, List<int> mcards, int iMsgTime);
        /// <summary>
        /// Called after the pots are recomputed and winnings credited to stacks, with the server's
        /// per-seat settlement list.
        /// </summary>
        void NoteEndCurTrun(List<GameProtocol.SettltNode_Match> result, int iMsgTime, int iHandNum);
        /// <summary>
        /// Receives the dealer seat of the previous hand and of the new hand, so a listener can
        /// move the dealer button.
        /// </summary>
        void NotrNewTurnBegin(int ibefore, int iafter, int iMsgTime);

        void NotePosSendFace(int iPosID, int iFaceID);
        void NotePosSendAction(int SendRoleID, int ToPosID, int ActionID);

        /// <summary>
        /// The flag is true when the viewed table has already stopped after a pause, and on
        /// restart.
        /// </summary>
        void NoteRushGameStatus(bool bRushTableStatus);

        void NoteRendEndInSngGame();
        void NoteSngGameEnd(GameProtocol.MatchRecord result);
        void NoteLevelUp(int iLevel, bool bHalf);
        void NoteGameStatusError();
        void NotePlayerSitDownPos(GameProtocol.PosInfo_Match mPosinfo, int iPlayerID, int iMsgTime);
        void NotePlayerLevelPos(int iPosID, GameProtocol.PosInfo_Match mPosInfo, int iRoleID);
        void NoteMainRoleFinshSNG(int iRank, bool bRushMySelf);
        void NoteRoleBanChange(int iPlayerID, int iNewBan);
        void NoteTalkingStatusChange(bool bCanSpeek);
        void NoteRushBreakTime(int iBreakTime);
        void NoteLevelStatusChange(bool isMainRole, bool bLevel, int iPosID);
        void NoteMyTableStart();
        void NoticeSNGBuyinOver();
     }
    /// <summary>
    /// Handlers loop over this list with foreach, so a listener must not add or remove listeners
    /// from inside a callback or the loop throws.
    /// </summary>
    public List<Listener> lstListener = new List<Listener>();
    public void AddListener(Listener lsn)
    {
        // A listener already registered is ignored, so it is never called twice for one event.
        if (!lstListener.Contains(lsn))
            lstListener.Add(lsn);
    }
    public void RemoveListener(Listener lsn)
    {
        lstListener.Remove(lsn);
    }
    #endregion

    #region get In
    public int GetCurGameIDX 
    {
        get { return iCurGameIDX; }
    }
    public bool GetCurSpeekStatus
    {
        get { return bCanSpeek; }
    }
    public int GetCurMaxAddTimes
    {
        get { return iCurMaxAddTimes; }
    }

    public int GetCutTotalAddTimes
    {
        get { return iTotalAddTimes; }
    }

    //是否允许买入
    public bool bCanUseAddTime
    {
        // True while the used count is at most the level limit, for example 2 used with a limit of
        // 2 gives true and 3 with a limit of 2 gives false; after a reset both are -1, which also
        // gives true.
        get { return iTotalAddTimes <= iCurMaxAddTimes; }
    }

    public GameProtocol.PosInfo_Match GetMainRolePosInfo
    {
        get { return MainPosInfo; }
    }

    public GameProtocol.PlayerStatus GetMainRoleStatus { get { return CurPlayerStatus; } }

    public CfgDef.SNG_PlayerInfo GetMainRoleInfo { get { return MainRoleInfo; } }

    public int GetCurInTableID { get { return iCurInTableID; } }

    public int iGetCurMainRolePosID
    {
        get {
            // -1 means the local player has no seat at the viewed table.
            if (MainPosInfo == null)
            {
                return -1;
            }
            return MainPosInfo.pos_id;
        }
    }
    public int GetCurGameInvitation { get { return iCurGameInvitation; } }

    public GameProtocol.GameBaseInfo_Match GetCurGameBaseInfo
    {
        get { return CurGameBaseInfo; }
    }

    public GameProtocol.GameOptions_Match GetCurGameOptions
    {
        get { return CurGameOptions; }
    }
    public GameProtocol.TableInfo GetCurTableInfo
    {
        get { return CurTableInfo; }
    }
    public List<int> GetCurPotsInfo { get { return lstPots; } }

    public List<int> GetCurPubPokers
    {
        get {
            // Returns the live board list, so a caller that changes it changes the table state
            // too.
            if (CurTableInfo != null && CurTableInfo.run_value != null)
            {
                return CurTableInfo.run_value.public_card;
            }
            return null;
        }
    }
    /// <summary>
    /// Without process info the game counts as GSM_CREATE.
    /// </summary>
    public GameProtocol.GameStatus_Match GetCurGameStatus
    {
        // The match status comes from the process info when the server has sent it.
        get
        {
            if (CurGameProcessInfo != null)
            {
                return CurGameProcessInfo.match_status;
            }
            return GameStatus_Match.GSM_CREATE;
        }
    }
    public int GetCurLastPlayerListChangeTime
    {
        get { return iLastPlayerListChangeTime; }
        set { iLastPlayerListChangeTime = value; }
    }
    public int GetCurLastTablesChangeTime
    {
        get { return iLastTablesListChangeTime; }
        set { iLastTablesListChangeTime = value; }
    }

    public int GetRandomTableID
    {
        get
        {
            // -1 is returned when no table summaries are loaded.
            int iRanTable = -1;
            if (lstTablesInfo == null || lstTablesInfo.Count == 0)
            { 
                return iRanTable; 
            }
            // Unity's integer Random.Range excludes the upper bound, so the index is always within
            // the list and the check below always passes.
            int iRan = UnityEngine.Random.Range(0, lstTablesInfo.Count);
            if (iRan >= 0 && iRan < lstTablesInfo.Count)
            {
                iRanTable = lstTablesInfo[iRan].table_id;
            }
            return iRanTable;
        }
    }

    public int GetMyTableID
    {
        get
        {
            return iCurTableID;
        }
    }
    public List<CfgDef.SNG_PlayerInfo> GetSignInPlayerIist
    {
        get { return lstSignInPlayerInfo; }
        set { lstSignInPlayerInfo = value; }
    }
    public GameProtocol.GameProcessInfo_Match GetCurProcessInfo
    {
        get { return CurGameProcessInfo;}
    }


    public int GetCurLevel
    {
        get
        {
            // -1 until the server has sent process info.
            int iCurLevel = -1;
            if (CurGameProcessInfo != null)
            {
                iCurLevel = CurGameProcessInfo.cur_level;
            }
            return iCurLevel;
        }
    }
    public int GetCurSignInNum
    {
        get
        {
            if (lstSignInPlayerInfo != null)
            {
                return lstSignInPlayerInfo.Count;
            }
            return 0;
        }
    }
    public List<CfgDef.SNG_PlayerInfo> GetWaitArgeePalyerList
    {
        get { return lstWaitArgeePlayerInfo; }
    }
    public int GetCurWaitPlayerNum
    {
        get
        {
            if (lstWaitArgeePlayerInfo != null)
            {
                return lstWaitArgeePlayerInfo.Count;
            }
            return 0;
        }
    }

    public List<GameProtocol.TableSimpleInfo_Item> GetCurTablesInfo
    {
        get { return lstTablesInfo; }
    }

    /// <summary>
    /// Builds a new list: applicants first and then signed-up players, each group in reverse of
    /// stored order; for example applicants [A,B] and signed [C,D] give [B,A,D,C], or [B,A] when
    /// bOnlayAddArgee is true.
    /// </summary>
    public List<CfgDef.SNG_PlayerInfo> GetAllPlayerInfo(bool bOnlayAddArgee = false)
    {
        
        List<CfgDef.SNG_PlayerInfo> lstSngAllPlayerInfo = new List<CfgDef.SNG_PlayerInfo>();
        lstSngAllPlayerInfo.Clear();

        if (lstWaitArgeePlayerInfo != null && lstWaitArgeePlayerInfo.Count > 0)
        {
            for (int i = lstWaitArgeePlayerInfo.Count - 1; i >= 0; i--)
            {
                lstSngAllPlayerInfo.Add(lstWaitArgeePlayerInfo[i]);
            }
        }
        if (bOnlayAddArgee)
        {
            return lstSngAllPlayerInfo;
        }
        if (lstSignInPlayerInfo != null && lstSignInPlayerInfo.Count > 0)
        {
            for (int i = lstSignInPlayerInfo.Count - 1; i >= 0; i--)
            {
                lstSngAllPlayerInfo.Add(lstSignInPlayerInfo[i]);
            }
        }

        return lstSngAllPlayerInfo;
    }
    #endregion

    #region update data
    /// <summary>
    /// Full reset used for a fresh match entry: besides the match state it drops the loaded replays
    /// and every listener, so screens must register again afterwards.
    /// </summary>
    public void ClearData()
    {
        ClearGameDate();

        m_lstAllReView.Clear();
        lstListener.Clear();
    }

    /// <summary>
    /// Pending replays are flushed first, because the reset below drops the table data they belong
    /// to; listeners and loaded replays survive this reset.
    /// </summary>
    public void ClearGameDate()
    {
        SaveViewInfoAndWriteFile();

        // Clears the viewed table, voices, lookers and the per-hand betting state before the match
        // fields below.
        CleanTableInfo();

        iCurGameIDX = -1;
        iCurGameInvitation = -1;

        iLastPlayerListChangeTime = -1;
        iLastTablesListChangeTime = -1;

        iLevelStartTime = -1;
        iTotalAddTimes = -1;
        iCurMaxAddTimes = -1;

        CurGameBaseInfo = null;
        CurGameOptions = null;
        CurGameProcessInfo = null;

        MainRoleInfo = null;

        iCurTableID = -1;
        lstSignInPlayerInfo.Clear();
        lstWaitArgeePlayerInfo.Clear();
        lstAllPlayerInfo.Clear();
        lstTablesInfo.Clear();
        lstTable.Clear();
        bCanSpeek = true;
    }

    
    /// <summary>
    /// Drops everything tied to the viewed table, including per-hand data, voice clips and the look
    /// list, without touching match or player lists.
    /// </summary>
    private void CleanTableInfo()
    {
        CleanPokerTempDate();
        iCurInTableID = -1;
        CurTableInfo = null;
        mAllPeopleLastVoices.Clear();
        mQueuePlayerVolice.Clear();
        lstTableLooker.Clear();
    }

    /// <summary>
    /// Resets the per-hand betting state to its empty values; MainPosInfo is cleared too, so
    /// callers must find the local seat again after calling it.
    /// </summary>
    private void CleanPokerTempDate()
    {
        iCurrOperPosIDX = -1;
        mCurrentAllPotNum = 0;
        m_LasetRaiseNum = -1;
        m_HeightBlind = -1;
        m_ValidBetNum = -1;
        iInitMaxNum = -1;
        iEndActionPosID = -1;
        bCheckValid = false;
        bOpered = false;
        lstPots.Clear();
        lstShowPokerPosID.Clear();
        mEveryPotPosID.Clear();
        MainPosInfo = null;
    }

    public void OnCreatrGameSuccess(int iGameIDX, GameProtocol.GameBaseInfo_Match gamebaseinfo, GameProtocol.GameOptions_Match gameoptions)
    {
        // Ignores incomplete responses, leaving any earlier match untouched.
        if (iGameIDX == -1 || gamebaseinfo == null || gameoptions == null)
        {
            return;
        }

        // The previous match is reset before the new one is stored, which also flushes its pending
        // replays.
        ClearGameDate();

        //save
        iCurGameIDX = iGameIDX;
        iCurGameInvitation = gamebaseinfo.invitation;
        CurGameBaseInfo = gamebaseinfo;
        CurGameOptions = gameoptions;

        // Closes the fast-play form before the wait screen opens for the newly created match.
        UIFastPoker mUIFast = UIFormManager.GetForm<UIFastPoker>();
        if (mUIFast)
        {
            mUIFast.OnClose();
        }

        UISNGWait mWaitUI = UIFormManager.OpenForm<UISNGWait>();
        if (mWaitUI)
        {
            // true marks a wait screen opened right after creation; OnEnterGame passes false.
            mWaitUI.InitUI(true);
        }
    }


    public void OnCacelGameSuccess(int iGameID, bool isNote = false, string strGameName = null)
    {
        // Acts only for the current match, and reads the game name from the options before
        // ClearGameDate nulls them.
        if (iGameID == GetCurGameIDX)
        {
                // isNote false shows a short toast with the stored game name, while isNote true
                // shows a message box using strGameName.
                if (!isNote)
                {
                    string strGameIDX = GetCurGameOptions.game_name;
                    HUDInfo.ShowErrorMsg(string.Format(StringUtility.Localize(21000024, "您已成功解散赛事{0}"), strGameIDX));//解散成功
                }
                else
                { 
                    string strNowPlayerNum = StringUtility.Localize(21000023, "SNG赛事{0}已被解散，您的报名费已经退回。");

                    UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), string.Format(strNowPlayerNum, strGameName), null, null, null, null);
                }
               
            ClearGameDate();
            UIFormManager.CloseForm<UISNGWait>();
        }
    }

    public void OnSignInSuccess(int iGameID, bool bWait, int iTableID)
    {
        // Applies only to the current match; a table ID other than -1 records the assigned table.
        if (iGameID == GetCurGameIDX)
        {
            if (iTableID != -1)
            {
                iCurTableID = iTableID;
                CurPlayerStatus =GameProtocol.PlayerStatus.PS_IN_THE_GAME;
            }
            // bWait false means the sign-up was accepted at once, so a player entry is built from
            // the local profile and added to the sign-in list; bWait true means it awaits
            // approval.
            if (!bWait)
            {
                CurPlayerStatus = GameProtocol.PlayerStatus.PS_SIGN_UP;
                CfgDef.SNG_PlayerInfo mp = new CfgDef.SNG_PlayerInfo();
                mp.m_id = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo.roleid;
                mp.m_strName = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo.name;
                mp.m_icon = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo.icon;
                mp.m_eunStatus = GameProtocol.PlayerStatus.PS_SIGN_UP;
                mp.m_iCurTableID = iTableID;
                MainRoleInfo = mp;
                AddSignPlayer(mp);
            }
            else 
            {
                CurPlayerStatus = GameProtocol.PlayerStatus.PS_APPLY;
            }


            foreach (Listener lsn in lstListener)
            {
                if (lsn != null)
                {
                    lsn.RushSignInBtnStatus(bWait,iTableID);
                }
            }
        }
    }

    /// <summary>
    /// Adds a signed-up player, replacing any earlier entry with the same m_id, and requires
    /// CurGameOptions to be loaded when a default stack must be derived or the match is already
    /// running.
    /// </summary>
    public void AddSignPlayer(CfgDef.SNG_PlayerInfo player)
    {
        // A player without a chip count gets the starting stack: the stack multiplier times the
        // level-1 big blind, for example 100 × 20 = 2000.
        if (player.m_iCurBet <= 0)
        { 
            CfgDef.CFG_SNGBlind bet = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(CurGameOptions.blind_change_id, 1);
            if (bet != null)
            {
                int iHaveBet = Singleton<ConfSNGChip>.Instance.GetTotalBetByIDX(CurGameOptions.starting_stack_id);
                player.m_iCurBet = iHaveBet * bet.m_BB;
            }           
        }


        if (lstSignInPlayerInfo == null)
        {
            lstSignInPlayerInfo = new List<SNG_PlayerInfo>();
            lstSignInPlayerInfo.Clear();
        }

        SNG_PlayerInfo mOld = null;
        foreach (SNG_PlayerInfo pInfo in lstSignInPlayerInfo)
        {
            if (pInfo.m_id == player.m_id)
            {
                mOld = pInfo;
                break;
            }
        }
        // The old entry is removed so the re-added player appears once, at the end of the list.
        if (mOld != null)
        {
            lstSignInPlayerInfo.Remove(mOld);
        }

        lstSignInPlayerInfo.Add(player);
        // Once play has started with late registration enabled, reaching player_max clears the
        // applicant list since no one else can join.
        if ((int)GetCurGameStatus >= (int)GameProtocol.GameStatus_Match.GSM_IN_PLAY)
        {//判断其他人加入时，添加是否 inster
            if (CurGameOptions.late_register_level != 0 && lstSignInPlayerInfo.Count >= CurGameOptions.player_max)
            {
                if (lstWaitArgeePlayerInfo != null)
                    lstWaitArgeePlayerInfo.Clear();
            }

        }
    }

    /// <summary>
    /// Returns the 1-based place of the player in sign-up order, for example 3 for the third entry,
    /// or -1 when the player is not signed up.
    /// </summary>
    public int GetSignInNum(int iPlayerID)
    {
        int iIDX = -1;

        if (lstSignInPlayerInfo != null && lstSignInPlayerInfo.Count != 0)
        {
            for (int iidx = 0; iidx < lstSignInPlayerInfo.Count; iidx++)
            {
                if (iPlayerID == lstSignInPlayerInfo[iidx].m_id)
                {
                    iIDX = iidx + 1;
                    break;
                }
            }
        }       
        return iIDX;
    }
    public void RemoveSignPlayer(int iPlayerID)
    {
        // Removing an unknown ID or removing from an empty list does nothing.
        if (lstSignInPlayerInfo == null || lstSignInPlayerInfo.Count == 0)
            return;
        SNG_PlayerInfo mp = null;
        foreach (SNG_PlayerInfo pInfo in lstSignInPlayerInfo)
        {
            if (pInfo.m_id == iPlayerID)
            {
                mp = pInfo;
                break;
            }
        }
        if (mp != null)
        {
            lstSignInPlayerInfo.Remove(mp);
        }
    }

    public void OnCancelSignInSuccess(int iGameID)
    {
        // Only the local player is removed, and listeners are told even if no entry was found.
        if (iGameID == GetCurGameIDX)
        {
            RemoveSignPlayer(AvatarUtility.GetPlayerID());
            foreach (Listener lsn in lstListener)
            {
                if (lsn != null)
                {
                    lsn.CancelSignIn();
                }
            }
        }
    }

    /// <summary>
    /// Handles the creator's answer to the local player's application; the match ID decides whether
    /// state is updated, and whether a match is loaded at all decides how the result is shown.
    /// </summary>
    public void OnCreaterReturn(int iGameID, bool bArgee, string strGameName, int iTableID)
    {
        if (GetCurGameIDX != -1)
        {
            bool bShowRoom = true;
            if (iGameID == GetCurGameIDX)
            {
                // On approval with a table ID the player is seated at once, so a short toast
                // replaces the message box.
                if (bArgee)
                {
                    if (iTableID != -1)
                    {
                        iCurTableID = iTableID;
                        CurPlayerStatus = GameProtocol.PlayerStatus.PS_IN_THE_GAME;
                        bShowRoom = false;
                    }
                    else
                    {
                        CurPlayerStatus = GameProtocol.PlayerStatus.PS_SIGN_UP;
                    }
                    CfgDef.SNG_PlayerInfo mp = new CfgDef.SNG_PlayerInfo();
                    mp.m_id = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo.roleid;
                    mp.m_strName = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo.name;
                    mp.m_icon = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo.icon;
                    mp.m_eunStatus = GameProtocol.PlayerStatus.PS_SIGN_UP;
                    mp.m_iCurTableID = iTableID;
                    MainRoleInfo = mp;
                    AddSignPlayer(mp);
                }
                else
                {
                    // A refusal leaves the local player as a looker of the match.
                    CurPlayerStatus = GameProtocol.PlayerStatus.PS_LOOKER;
                }
                foreach (Listener lsn in lstListener)
                {
                    if (lsn != null)
                    {
                        lsn.OnCreateMsgNote(bArgee,iTableID);
                    }
                }
            }

            string strContent = string.Empty;
            if (bArgee)
            {
                strContent = StringUtility.Localize(21000038, "赛事[00ccff]{0}[-]创建者已通过您的报名申请，您已报名成功。");
            }
            else
            {
                strContent = StringUtility.Localize(21000039, "赛事[00ccff]{0}[-]创建者已拒绝您的报名申请。");
            }
            // A message box is used unless the player was seated directly; it is also used when a
            // different match is loaded.
            if (bShowRoom)
            {
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), string.Format(strContent, strGameName), null, null);
            }
            else 
            {
                HUDInfo.ShowErrorMsg(string.Format(strContent, strGameName));
            }
        }
        else
        {
            // With no match loaded the result is stored as a room note message for the player to
            // read later, using the text variant with a line break.
            string strContent = string.Empty;
            if (bArgee)
            {
                strContent = StringUtility.Localize(21000040, "赛事[00ccff]{0}[-]\n创建者已通过您的报名申请，您已报名成功。");
            }
            else
            {
                strContent = StringUtility.Localize(21000041, "赛事[00ccff]{0}[-]\n创建者已拒绝您的报名申请。");
            }
            CfgDef.RoomNoteMessage mMessage = new CfgDef.RoomNoteMessage();
            mMessage.m_iMessageType = (int)CfgDef.RoomMsgType.CREATE_SUIT_SNG_RESPONSE;
            mMessage.m_strInfo = string.Format(strContent, strGameName);
            mMessage.m_iMsgTime = Singleton<ServerTime>.Instance.CurServerTime;
            mMessage.m_iGameid = iGameID;
            Singleton<PlayerMain>.Instance.AddNotMessage(mMessage);
        }
    }

    /// <summary>
    /// A sign-up request reaching the creator: for the current match the applicant joins the
    /// waiting list and the screens refresh, and otherwise only a note message is stored.
    /// </summary>
    public void OnReceiveSingInReq(int iGameID, GameProtocol.PlayerInfo_Simp playerinfo, int invitation = -1, string strGameName = null)
    {
        if (iGameID == GetCurGameIDX)
        {
            CfgDef.SNG_PlayerInfo mPInfo = new SNG_PlayerInfo();
            mPInfo.m_id = playerinfo.role_id;
            mPInfo.m_icon = playerinfo.role_icon;
            mPInfo.m_strName = playerinfo.role_name;
            mPInfo.m_eunStatus = GameProtocol.PlayerStatus.PS_APPLY;

            AddAplyPlayer(mPInfo);

            foreach (Listener lsn in lstListener)
            {
                if (lsn != null)
                {
                    lsn.RushPlayerList(true);
                }
            }

            UIGame mGame = UIFormManager.GetForm<UIGame>();
            // While the game screen is showing, the creator also gets a note message because the
            // sign-in list may not be visible.
            if (mGame != null && mGame.IsShowed())
            {
                string strContent = StringUtility.Localize(21000042, "赛事[00ccff]{0}[-]\n有新玩家申请报名");
                CfgDef.RoomNoteMessage mMessage = new CfgDef.RoomNoteMessage();
                mMessage.m_iMessageType = (int)CfgDef.RoomMsgType.CREATER_ARGEE_SINGIN_INFO;
                mMessage.m_strRoomName = strGameName;
                mMessage.m_strInfo = string.Format(strContent, strGameName);
                mMessage.m_iMsgTime = Singleton<ServerTime>.Instance.CurServerTime;
                mMessage.m_iGameid = iGameID;
                mMessage.m_iPlayerID = playerinfo.role_id;
                mMessage.m_iRoomNum = invitation;
                Singleton<PlayerMain>.Instance.AddNotMessage(mMessage);
            }
        }
        else
        {
            string strContent = StringUtility.Localize(21000042, "赛事[00ccff]{0}[-]\n有新玩家申请报名");
            CfgDef.RoomNoteMessage mMessage = new CfgDef.RoomNoteMessage();
            mMessage.m_iMessageType = (int)CfgDef.RoomMsgType.CREATER_ARGEE_SINGIN_INFO;
            mMessage.m_strRoomName = strGameName;
            mMessage.m_strInfo = string.Format(strContent, strGameName);
            mMessage.m_iMsgTime = Singleton<ServerTime>.Instance.CurServerTime;
            mMessage.m_iGameid = iGameID;
            mMessage.m_iPlayerID = playerinfo.role_id;
            mMessage.m_iRoomNum = invitation;
            Singleton<PlayerMain>.Instance.AddNotMessage(mMessage);
        }
    }
    /// <summary>
    /// Adds an applicant, replacing any older entry with the same m_id so each applicant appears
    /// once, at the end.
    /// </summary>
    public void AddAplyPlayer(CfgDef.SNG_PlayerInfo player)
    {

        if (lstWaitArgeePlayerInfo == null)
        {
            lstWaitArgeePlayerInfo = new List<SNG_PlayerInfo>();
            lstWaitArgeePlayerInfo.Clear();
        }

        SNG_PlayerInfo mOld = null;
        foreach (SNG_PlayerInfo pInfo in lstWaitArgeePlayerInfo)
        {
            if (pInfo.m_id == player.m_id)
            {
                mOld = pInfo;
                break;
            }
        }
        if (mOld != null)
        {
            lstWaitArgeePlayerInfo.Remove(mOld);
        }

        lstWaitArgeePlayerInfo.Add(player);
    }
    /// <summary>
    /// bNote refreshes the player lists even when the ID was not found.
    /// </summary>
    public void RemoveAplyPlayer(int iPlayerID, bool bNote = false)
    {
        if (lstWaitArgeePlayerInfo == null || lstWaitArgeePlayerInfo.Count == 0)
            return;
        SNG_PlayerInfo mp = null;
        foreach (SNG_PlayerInfo pInfo in lstWaitArgeePlayerInfo)
        {
            if (pInfo.m_id == iPlayerID)
            {
                mp = pInfo;
                break;
            }
        }
        if (mp != null)
        {
            lstWaitArgeePlayerInfo.Remove(mp);
        }

        if (bNote)
        {
            foreach (Listener lsn in lstListener)
            {
                if (lsn != null)
                {
                    lsn.RushPlayerList(true);
                }
            }
        }
    }

    /// <summary>
    /// Approval of an applicant: the entry moves from the waiting list to the sign-in list with
    /// status PS_SIGN_UP; an unknown ID changes nothing, but bNote still refreshes the lists.
    /// </summary>
    public void ChangePalyerInfo(int iPlayerID, bool bNote = false)
    {
        if (lstWaitArgeePlayerInfo == null || lstWaitArgeePlayerInfo.Count == 0)
            return;
        SNG_PlayerInfo mp = null;
        foreach (SNG_PlayerInfo pInfo in lstWaitArgeePlayerInfo)
        {
            if (pInfo.m_id == iPlayerID)
            {
                mp = pInfo;
                break;
            }
        }
        if (mp != null)
        {
            lstWaitArgeePlayerInfo.Remove(mp);
            mp.m_eunStatus = GameProtocol.PlayerStatus.PS_SIGN_UP;
            AddSignPlayer(mp);
        }
        if (bNote)
        {
            foreach (Listener lsn in lstListener)
            {
                if (lsn != null)
                {
                    lsn.RushPlayerList(true);
                }
            }
        }
    }


    /// <summary>
    /// Loads a full match snapshot. LoginMgr.iTempInvitationCode decides the mode: -1 is a fresh
    /// entry that drops everything, including listeners, and closes the other game screens; any
    /// other value is a return where the table being viewed is kept so it can be re-entered.
    /// </summary>
    public void OnEnterGame(int iGameID, GameProtocol.GoBackEnterMatch matchinfo)
    {
        if (iGameID == -1 || matchinfo == null)
        {
            return;
        }

        int iLastIDX = -1;
        if (LoginMgr.iTempInvitationCode == -1)
        {
            ClearData();
        }
        else
        {
            //lastloading
            iLastIDX = iCurInTableID;
            // The viewed table ID is saved before ClearGameDate resets it to -1.
            ClearGameDate();
        }

        //save
        iCurGameIDX = iGameID;
        CurPlayerStatus = matchinfo.role_status;
        iCurGameInvitation = matchinfo.base_info.invitation;
        CurGameBaseInfo = matchinfo.base_info;
        CurGameOptions = matchinfo.game_set;
        CurGameProcessInfo = matchinfo.process_info;
        iCurTableID = matchinfo.table_id;
        iTotalAddTimes = matchinfo.extend_total;
        if (CurGameProcessInfo != null && CurGameOptions != null)
        {
            // The add-time limit needs both the level timing ID and the current level, so it stays
            // -1 without process info.
            iCurMaxAddTimes = Singleton<ConfSNGRise>.Instance.GetCurLvelMaxAddTimes(CurGameOptions.level_time_id, CurGameProcessInfo.cur_level);
        }

        bCanSpeek = matchinfo.ban == 0;
  
        // The server's table list object is kept as it is, not copied.
        lstTable = matchinfo.table_list;

        //save playerinfo
        if (matchinfo.player_list != null && matchinfo.player_list.mem_list.Count != 0)
        {
            // Player statuses from PS_SIGN_UP through PS_FAILURE go to the sign-in list, which
            // relies on the enum order; applicants are kept only for the creator; everyone goes
            // into lstAllPlayerInfo.
            iLastPlayerListChangeTime = matchinfo.player_list.last_t;
            foreach (GameProtocol.PlayerInfo_Item plt in matchinfo.player_list.mem_list)
            {
                CfgDef.SNG_PlayerInfo mp = new SNG_PlayerInfo();
                mp.m_id = plt.role_info.role_id;
                mp.m_icon = plt.role_info.role_icon;
                mp.m_strName = plt.role_info.role_name;
                mp.m_eunStatus = plt.role_status;
                mp.m_iCurBet = plt.cur_jetton;
                mp.m_iCurRank = plt.game_ranking;
                mp.m_iCurTableID = plt.table_id;
                mp.m_iCurBan = plt.ban;
                if (mp.m_eunStatus == GameProtocol.PlayerStatus.PS_APPLY)
                {
                    if (CurGameBaseInfo.createor_info.role_id == AvatarUtility.GetPlayerID())
                    {//add 如果之前是等待的状态则还是等待的状态
                        mp.m_iSignTime = plt.sign_up_t;
                        lstWaitArgeePlayerInfo.Add(mp);
                    }
                }
                else if (mp.m_eunStatus >= GameProtocol.PlayerStatus.PS_SIGN_UP
                    && mp.m_eunStatus <= GameProtocol.PlayerStatus.PS_FAILURE)
                {
                    // Sign-up time is kept only before play starts, so only that phase sorts by
                    // it.
                    if ((int)GameMgr.Instance.GetCurGameStatus < (int)GameProtocol.GameStatus_Match.GSM_IN_PLAY)
                    {
                        mp.m_iSignTime = plt.sign_up_t;
                    }
                    lstSignInPlayerInfo.Add(mp);
                }

                lstAllPlayerInfo.Add(mp);
                if (plt.role_info.role_id == AvatarUtility.GetPlayerID())
                {
                    MainRoleInfo = mp;
                }
            }
            
            if ((int)GameMgr.Instance.GetCurGameStatus < (int)GameProtocol.GameStatus_Match.GSM_IN_PLAY
                && lstSignInPlayerInfo.Count != 0)
            {
                // Before play the signed-up list is ordered by sign-up time, earliest first; once
                // play has started the server order is kept.
                lstSignInPlayerInfo.Sort
                    (
                        (SNG_PlayerInfo t1, SNG_PlayerInfo t2) =>
                        {
                            return t1.m_iSignTime.CompareTo(t2.m_iSignTime);
                        }
                    );
            }
            
            if (lstWaitArgeePlayerInfo.Count != 0)
            {
                // Applicants are always ordered by their sign-up time, earliest first.
                lstWaitArgeePlayerInfo.Sort
                    (
                        (SNG_PlayerInfo t1, SNG_PlayerInfo t2) =>
                        {
                            return t1.m_iSignTime.CompareTo(t2.m_iSignTime);
                        }
                    );
            }
            
        } 

        if (CurGameProcessInfo != null)
        {
            if (CurGameProcessInfo.match_status == GameStatus_Match.GSM_PAUSE_CREATOR
                || CurGameProcessInfo.match_status == GameStatus_Match.GSM_PAUSE_GM)
            { 
                // Outside a break the level time played is pause time minus level start, for
                // example paused at 1300 with the level started at 1000 gives 300; during a break
                // it is -1.
                if (CurGameProcessInfo.cur_breaks_t == 0)
                {
                    iLevelStartTime = CurGameProcessInfo.cur_pause_t - CurGameProcessInfo.cur_level_t;
                }
                else
                {
                    iLevelStartTime = -1;
                }
            }

        }


        if (LoginMgr.iTempInvitationCode == -1)
        { 
            //close pre ui
            UIFormManager.CloseForm<UIPokerNews>();

            // On a fresh entry an open game screen is closed, and if none is open the room data is
            // cleaned instead.
            UIGame mUIGame = UIFormManager.GetForm<UIGame>();
            if (mUIGame != null && mUIGame.IsShowed())
            {
                mUIGame.OnClose();
            }
            else
            {
                Singleton<RoomMgr>.Instance.CleanRoomInfo();
            }

            UIFastPoker mUIFast = UIFormManager.GetForm<UIFastPoker>();
            if (mUIFast)
            {
                mUIFast.OnClose();
            }
        }
        

        //init common ui
        if (bSendEnterTableMsg)
        {
            // The table viewed before a return takes priority over the assigned table; both
            // requests skip the waiting block.
            if (iLastIDX != -1)
            {
                SendEnterTableMsg(iLastIDX, false);
            }
            else if (iCurTableID != -1)
            {
                SendEnterTableMsg(iCurTableID, false);
            }
            bSendEnterTableMsg = false;
        }
        else
        {
            // The return flag is consumed here so later entries are treated as fresh.
            LoginMgr.iTempInvitationCode = -1;

            // A running match also asks the server for the table list before the wait screen
            // opens.
            if (CurGameProcessInfo != null && CurGameProcessInfo.match_status >= GameStatus_Match.GSM_IN_PLAY)
            {
                RefreshTableSimpList_Req req = new RefreshTableSimpList_Req();
                req.local_t = 0;
                NetUtility.Send<RefreshTableSimpList_Req>(req, Singleton<GameMgr>.Instance.GetCurGameIDX);
            }
            UISNGWait mWaitUI = UIFormManager.OpenForm<UISNGWait>();
            if (mWaitUI)
            {
                mWaitUI.InitUI(false);
            }
        }
    }


    public void RushPlayerList(int iGameID, GameProtocol.RefreshPlayerList_Res res,bool bNew = false)
    {
        // Responses for another match are ignored.
        if (iGameID != GetCurGameIDX)
        {
            return;
        }
        // bNew only tells listeners to refresh and leaves the stored lists unchanged.
        if (bNew)
        {
            foreach (Listener lsn in lstListener)
            {
                if (lsn != null)
                {
                    lsn.RushPlayerList(true);
                }
            }
            return;
        }

        // The three lists are rebuilt from scratch with the same status rules as OnEnterGame, but
        // without sign-up times.
        lstSignInPlayerInfo.Clear();
        lstWaitArgeePlayerInfo.Clear();
        lstAllPlayerInfo.Clear();
        if (res.player_list != null && res.player_list.mem_list.Count != 0)
        {
            iLastPlayerListChangeTime = res.player_list.last_t;
            foreach (GameProtocol.PlayerInfo_Item plt in res.player_list.mem_list)
            {
                CfgDef.SNG_PlayerInfo mp = new SNG_PlayerInfo();
                mp.m_id = plt.role_info.role_id;
                mp.m_icon = plt.role_info.role_icon;
                mp.m_strName = plt.role_info.role_name;
                mp.m_eunStatus = plt.role_status;
                mp.m_iCurBet = plt.cur_jetton;
                mp.m_iCurRank = plt.game_ranking;
                mp.m_iCurTableID = plt.table_id;
                mp.m_iCurBan = plt.ban;
                if (mp.m_eunStatus == GameProtocol.PlayerStatus.PS_APPLY)
                {
                    if (CurGameBaseInfo.createor_info.role_id == AvatarUtility.GetPlayerID())
                    {
                        lstWaitArgeePlayerInfo.Add(mp);
                    }
                }
                else if (mp.m_eunStatus >= GameProtocol.PlayerStatus.PS_SIGN_UP
                    && mp.m_eunStatus <= GameProtocol.PlayerStatus.PS_FAILURE)
                {
                    lstSignInPlayerInfo.Add(mp);
                }

                lstAllPlayerInfo.Add(mp);
                if (plt.role_info.role_id == AvatarUtility.GetPlayerID())
                {
                    MainRoleInfo = mp;
                }

                if (lstWaitArgeePlayerInfo.Count != 0)
                {
                    lstWaitArgeePlayerInfo.Sort
                        (
                            (SNG_PlayerInfo t1, SNG_PlayerInfo t2) =>
                        {
                            return t1.m_iSignTime.CompareTo(t2.m_iSignTime);
                        }
                        );
                }
            }
        }
        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.RushPlayerList(true);
            }
        }
    }

    public void RushTableInfoList(int iGameID, GameProtocol.TableSimpleInfo_list res)
    {
        // A null response still notifies listeners, with the old list kept.
        if (iGameID != GetCurGameIDX)
        {
            return;
        }
        if (res != null)
        {
            iLastTablesListChangeTime = res.last_t;
            // The old list object is emptied before the field switches to the server's list, so
            // anyone still holding the old reference sees it empty.
            lstTablesInfo.Clear();
            lstTablesInfo = res.table_list;
        }
        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.RushTablesList();
            }
        }
    }

    /// <summary>
    /// For the current match the player sees a box and the match is reset; for another match a
    /// notice is added to the personal message list instead.
    /// </summary>
    public void GameCancel(int iGameID, string strGameName)
    {
        if (iGameID == GetCurGameIDX)
        {
            string strContent = StringUtility.Localize( 21000051, "由于长时间报名人数不足，赛事{0}已自动解散。报名费已退回。");
            strContent = string.Format(strContent, strGameName);

            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strContent, null, null, null, null);
            ClearGameDate();
            UIFormManager.CloseForm<UISNGWait>();
        }
        else
        {
            string strContent = StringUtility.Localize(21000051, "由于长时间报名人数不足，赛事{0}已自动解散。报名费已退回。");
            strContent = string.Format(strContent, strGameName);
            ClubNoticeMsg mMessage = new ClubNoticeMsg();
            mMessage.type = GameProtocol.ClubNoticeType.CNT_OTHER_NOTICE;
            mMessage.notification = strContent;
            mMessage.time = Singleton<ServerTime>.Instance.CurServerTime;

            MeManager.Instance.AddMineMsg(mMessage);
        }
    }

    #endregion

    #region send enter table
    public void SendEnterTableMsg(int iTableID,bool bShowWaiting = true)
    {
        // Nothing is sent without a table or match, or for the table already being viewed.
        if (iTableID == -1 || GetCurGameIDX == -1)
        {
            return;
        }
        if (iTableID == iCurInTableID)
        { 
            return;
        }
        if (bShowWaiting)
        {
            // Shows a blocking wait indicator for up to 8 seconds while the request is pending.
            UIWaitBlock.ShowUI(StringUtility.Localize(21000052, "进入牌桌..."), 8.0f, true, false, true);
        }
       
        EnterTable_Req req = new EnterTable_Req();
        req.table_id = iTableID;
        NetUtility.Send<EnterTable_Req>(req, GetCurGameIDX);
    }

    /// <summary>
    /// Loads the entered table and, for a hand in progress, rebuilds the raise-tracking state from
    /// the seat bets, because the earlier actions of that hand were not seen.
    /// </summary>
    public void EnterTableSuccess(int iGameID, GameProtocol.TableInfo tableinfo, List<GameProtocol.PlayerInfo_Simp> lstLooker)
    {
        if (iGameID == iCurGameIDX && tableinfo != null)
        {

            // A missing look list becomes an empty one, so lstTableLooker is never null after
            // entry.
            if (lstLooker == null)
            {
                lstLooker = new List<GameProtocol.PlayerInfo_Simp>();
                lstLooker.Clear();
            }
            // On the first table entry of the match the stored note messages for this match are
            // cleared.
            if (iCurInTableID == -1)
            {
                Singleton<PlayerMain>.Instance.ClearSngNoteMessage(GameMgr.Instance.GetCurGameIDX);
            }
            //add local save flag
            PlayerPrefs.SetString("SY_PokerLastRoomID", iCurGameIDX.ToString() + iCurGameInvitation.ToString());
            // The key written just above stores this match's ID and invitation so a later session
            // can tell it was playing; ReCordCurPlayingFlag clears it again.
            PlayerPrefs.Save();

            // Old table data goes first; this also clears MainPosInfo, which is found again below.
            CleanTableInfo();

            iCurInTableID = tableinfo.table_id;
            CurTableInfo = tableinfo;

            lstTableLooker = lstLooker;
            if (tableinfo.pos_info != null && tableinfo.pos_info.Count != 0)
            {
                foreach (GameProtocol.PosInfo_Match pos in tableinfo.pos_info)
                {
                    if (pos.player_id == AvatarUtility.GetPlayerID())
                    {
                        MainPosInfo = pos;
                        break;
                    }
                }
            }
            if (tableinfo.table_status == GameProtocol.TableStatus.TS_RUNNING)
            {
                if (tableinfo.run_value != null)
                {
                    // Raise state is rebuilt only while betting is still possible, that is before
                    // settlement.
                    if (tableinfo.run_value.cur_step < MatchStep.MSP_SETTLE)
                    {
                        // Both values start at the big blind; the scan below raises them.
                        iInitMaxNum =tableinfo.bb;
                        m_ValidBetNum = tableinfo.bb;

                        // The closing seat comes from the dealer after the flop or the big blind
                        // before it.
                        iEndActionPosID = GetLasePosID();
                        if (MainPosInfo != null)
                        {
                            int iAllInCount = 0;
                            for (int ipos = 0; ipos < tableinfo.pos_info.Count; ipos++)
                            {

                                if (tableinfo.pos_info[ipos].player_id <= 0)
                                    continue;
                                if (tableinfo.pos_info[ipos].pos_status == PosStatus_Match.PSM_ALLIN)
                                {
                                    iAllInCount++;
                                }
                                // Seats with nothing bet this street are skipped, so m_HeightBlind
                                // stays -1 when nobody has bet.
                                if (tableinfo.pos_info[ipos].round_bet <= 0)
                                    continue;
                                if (tableinfo.pos_info[ipos].round_bet > m_HeightBlind)
                                {
                                    m_HeightBlind = tableinfo.pos_info[ipos].round_bet;
                                }
                            }

                            // Active seats, in-game or all-in, are collected in seat order and the
                            // seat to act is located among them.
                            if (m_HeightBlind != 0)
                            {
                                List<PosInfo_Match> lstMain = new List<PosInfo_Match>();
                                lstMain.Clear();
                                int iOperIDX = -1;
                                for (int i = 0; i < tableinfo.pos_info.Count; i++)
                                {
                                    if (tableinfo.pos_info[i].player_id <= 0)
                                    {
                                        continue;
                                    }
                                    if (tableinfo.pos_info[i].pos_status == PosStatus_Match.PSM_ALLIN
                                        || tableinfo.pos_info[i].pos_status == PosStatus_Match.PSM_IN_THE_GAME)
                                    {
                                        lstMain.Add(tableinfo.pos_info[i]);
                                        if (tableinfo.pos_info[i].pos_id == tableinfo.run_value.cur_oper_pos)
                                        {
                                            iOperIDX = lstMain.Count - 1;
                                        }
                                    }
                                }
                                // If the seat to act is not among them, the first actor is
                                // assumed: after the dealer post-flop or after the big blind
                                // pre-flop.
                                if (iOperIDX == -1)
                                {
                                    //说明游戏刚加入，或者当前玩家是全下的玩家，不是当前操作玩家
                                    //那么刚开始的是时候大盲的后一位玩家，或者当前操作的玩家是第一个
                                    int ioper = -1;
                                    if (tableinfo.run_value.cur_step >= MatchStep.MSP_DEAL_FLOP)
                                    {
                                        ioper = GetBankNextOper();
                                    }
                                    else
                                    {
                                        ioper = GetCurrentOpertionPos();
                                    }
                                    if (ioper >= 0 && lstMain.Count > 0)
                                    {
                                        for (int i = 0; i < lstMain.Count; i++)
                                        {
                                            if (ioper == lstMain[i].pos_id)
                                            {
                                                iOperIDX = i;
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Walks backward from the seat to act, comparing each seat's bet
                                // with the seat before it, and keeps the largest step as the last
                                // full raise. Example: bets A 10, B 20, C 60, actor D 0 give steps
                                // -60, 40, 10, 10, so last raise 40, valid bet 60, and a minimum
                                // raise to 100.
                                if (iOperIDX != -1 && lstMain.Count >= 2)
                                {
                                    for (int i = 0; i < lstMain.Count; i++)
                                    {
                                        int iNowIdx = iOperIDX - i;
                                        if (iNowIdx < 0)
                                        {
                                            iNowIdx += lstMain.Count ;
                                        }

                                        int iNextIDX = iOperIDX - i - 1;
                                        if (iNextIDX < 0)
                                        {
                                            iNextIDX += lstMain.Count;
                                        }
                                        if (iNowIdx < lstMain.Count && iNextIDX < lstMain.Count)
                                        {
                                            int iTempRaise = lstMain[iNowIdx].round_bet - lstMain[iNextIDX].round_bet;
                                            if (iTempRaise >= m_LasetRaiseNum)
                                            {
                                                m_LasetRaiseNum = iTempRaise;
                                                if (lstMain[iNowIdx].round_bet > m_ValidBetNum)
                                                {
                                                    m_ValidBetNum = lstMain[iNowIdx].round_bet;
                                                }
                                            }
                                            else
                                            {
                                                // A smaller step made by an all-in seat marks an
                                                // undersized all-in raise.
                                                if (lstMain[iNowIdx].pos_status == PosStatus_Match.PSM_ALLIN)
                                                {
                                                    bCheckValid = true;
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                        // Known cards of folded opponents are recorded so they can be shown as
                        // revealed.
                        foreach (GameProtocol.PosInfo_Match pos in tableinfo.pos_info)
                        {
                            if (pos.hand1 > 0 || pos.hand2 > 0)
                            {
                                if (pos.pos_status == GameProtocol.PosStatus_Match.PSM_FOLD && pos.player_id != AvatarUtility.GetPlayerID())
                                {
                                    if (!lstShowPokerPosID.Contains(pos.pos_id))
                                    {
                                        lstShowPokerPosID.Add(pos.pos_id);
                                    }
                                }
                            }

                        }
                    }
                }
            }

            // Clears the room's pending auto-action choice so a queued action is not applied at
            // the new table.
            Singleton<RoomMgr>.Instance.isShowAudo = false;
            Singleton<RoomMgr>.Instance.m_OperIdx = 0;
            Singleton<RoomMgr>.Instance.m_OperType = AduoOper.NONE;
            Singleton<RoomMgr>.Instance.m_AudoAddNum = 0;

            UIFormManager.CloseForm<UISNGWait>();
            // A return refreshes an open game screen; a fresh entry initialises it, flushes
            // pending replays and loads this match's replay file.
            if (LoginMgr.iTempInvitationCode != -1)
            {
                UIGame mGame = UIFormManager.GetForm<UIGame>();
                if (mGame != null && mGame.IsShowed())
                {
                    mGame.OnRushUI(true, false);
                }
                else
                {
                    UIFormManager.OpenForm<UIGame>();
                }
                LoginMgr.iTempInvitationCode = -1;
            }
            else 
            {
                UIGame mGame = UIFormManager.GetForm<UIGame>();
                if (mGame != null && mGame.IsShowed())
                {
                    mGame.IntUI(true, false);
                }
                else
                {
                    UIFormManager.OpenForm<UIGame>();
                }

                SaveViewInfoAndWriteFile();
                string strFileName = GetLocalFileName();
                ReadRevireFile(strFileName);
            }

            Singleton<RoomMgr>.Instance.isShowAnition = true;
            
        }
    }

    //取得玩家在服务器端的位置对应的客户端的位置IDX
    public int GetClientPosIdxByServerPosIdx(int playermainidx, int posid)
    {
        // Rotates a server seat ID so the local player's seat becomes 0; for example with 9 seats,
        // own seat 3 and posid 1 the result is (1+9-3)%9 = 7. With own seat 0 or unknown the ID is
        // returned unchanged, and -1 as the first argument means the local seat.
        int iIDX = 0;
        if (playermainidx == -1)
        {
            playermainidx = iGetCurMainRolePosID;
        }
        if (playermainidx == 0 || playermainidx == -1)
        {
            return posid;
        }

        int microNum = CurGameOptions.seat_num;
        iIDX = (posid + microNum - playermainidx) % microNum;
        return iIDX;
    }

    public int GetDelerPosID()
    {
        // -1 without a running table.
        int iDal = -1;
        if (CurTableInfo != null && CurTableInfo.run_value != null)
        {
            iDal = CurTableInfo.run_value.deler_pos;
        }
        return iDal;
    }

    public GameProtocol.MatchStep GetCurrentGameStatus()
    {
        GameProtocol.MatchStep mStep = GameProtocol.MatchStep.MSP_PREPARE;
        if (CurTableInfo != null && CurTableInfo.run_value != null)
        {
            mStep = CurTableInfo.run_value.cur_step;
        }
        return mStep;
    }

    /// <summary>
    /// With bFindInAllInfo only lstAllPlayerInfo is searched; otherwise signed-up players come
    /// first and applicants second, and null means not found.
    /// </summary>
    public CfgDef.SNG_PlayerInfo GetPlayerSimpleInfoByPlayerID(int iPlayerID,bool bFindInAllInfo = false)
    {
        CfgDef.SNG_PlayerInfo mp = null;

        if (bFindInAllInfo)
        {
            if (lstAllPlayerInfo != null && lstAllPlayerInfo.Count != 0)
            {
                foreach (CfgDef.SNG_PlayerInfo p in lstAllPlayerInfo)
                {
                    if (p.m_id == iPlayerID)
                    {
                        mp = p;
                        break;
                    }
                }
            }
            return mp;
        }

        if (lstSignInPlayerInfo != null && lstSignInPlayerInfo.Count != 0)
        {
            foreach (CfgDef.SNG_PlayerInfo p in lstSignInPlayerInfo)
            {
                if (p.m_id == iPlayerID)
                {
                    mp = p;
                    break;
                }
            }
        }
        if (mp == null)
        {
            if (lstWaitArgeePlayerInfo != null && lstWaitArgeePlayerInfo.Count != 0)
            {
                foreach (CfgDef.SNG_PlayerInfo p in lstWaitArgeePlayerInfo)
                {
                    if (p.m_id == iPlayerID)
                    {
                        mp = p;
                        break;
                    }
                }
            }
        }
        return mp;
    }


    /// <summary>
    /// True once the hand is past MSP_DEAL_PREFLOP.
    /// </summary>
    public bool IsShowPocker()
    {
        bool isShow = false;
        if (CurTableInfo != null && CurTableInfo.run_value != null)
        {
            if (CurTableInfo.run_value.cur_step > MatchStep.MSP_DEAL_PREFLOP)
            {
                isShow = true;
            }
        }
        return isShow;
    }
    //计算sng的每个位置的ante值之和
    public int GetSngAntePost(int iAnte)
    {
        // Sums each active seat's ante share, capped by what it actually bet this hand; with ante
        // 5 and hand bets 3 and 50 the sum is 3 + 5 = 8.
        int isum = 0;
        if (CurTableInfo == null || CurTableInfo.pos_info == null)
        {
            return isum;
        }
        foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
        {
            // Empty seats and seats not in the hand or all-in add nothing.
            if (pos.player_id == 0)
            {
                continue;
            }
            if (pos.pos_status == PosStatus_Match.PSM_IN_THE_GAME || pos.pos_status == PosStatus_Match.PSM_ALLIN)
            {
                if (pos.hand_bet > iAnte)
                {
                    isum += iAnte;
                }
                else
                {
                    isum += pos.hand_bet;
                }
            }
        }
        return isum;
    }

    public int GetAddRaisePotNum()
    {
        // Computed lazily, so a zero total is recomputed on every call.
        if (mCurrentAllPotNum == 0)
        {
            mCurrentAllPotNum = GetCurrentPlayerTotalBet();
        }
        return mCurrentAllPotNum;
    }

    public int GetCurrentPlayerTotalBet()
    {
        // Adds every seat's hand_bet, folded seats included, so it is the total chips put in
        // during this hand.
        int allAdd = 0;
        if (CurTableInfo == null || CurTableInfo.pos_info == null)
        {
            return allAdd;
        }

        for (int i = 0; i < CurTableInfo.pos_info.Count; i++)
        {
            allAdd += CurTableInfo.pos_info[i].hand_bet;
        }
        return allAdd;
    }
    #endregion


    #region get game table info
    //当前玩家自己操作返回
    public void OnOperGameRes(int OperGameID, int iTableID, GameProtocol.OperType mOper, int Num,int iMsgTime)
    {
        // Result of the local player's own action; it is ignored unless it matches the viewed
        // table and the local seat really belongs to the local player.
        if (OperGameID != iCurGameIDX || iTableID != iCurInTableID || CurTableInfo == null || CurTableInfo.run_value == null
        || MainPosInfo == null || MainPosInfo.player_id != AvatarUtility.GetPlayerID())
        {
            return;
        }

        // Marks that the local player has acted on this street, which
        // GetMainRoleIsLastTrunRaiseNum requires.
        bOpered = true;

        //操作
        if (Num > 0)
        {
            //剩余
            MainPosInfo.remaining -= Num;

            //当前局量
            MainPosInfo.round_bet += Num;

            //一手牌
            MainPosInfo.hand_bet += Num;
        }

        bool bAudo = false;
        // Reaching or passing the top bet updates the raise state; for example top 20, last raise
        // 20, raising to 60 gives a step of 40 ≥ 20, so last raise 40 and valid bet 60.
        if (MainPosInfo.round_bet >= m_HeightBlind)
        {
            if (mOper == GameProtocol.OperType.RAISE && CurTableInfo.run_value.cur_step >= MatchStep.MSP_DEAL_FLOP
                 && CurTableInfo.run_value.cur_step < MatchStep.MSP_SETTLE && m_HeightBlind == 0)
            {
                // bAudo flags the first raise on an unopened post-flop street, where the top bet
                // was still 0.
                bAudo = true;
            }
            //高度突破
            m_HeightBlind = MainPosInfo.round_bet;

            // The step is measured from the last full-raise level, not from the previous top bet,
            // so several short all-ins cannot add up into a full raise.
            int iChaRange = MainPosInfo.round_bet - m_ValidBetNum;
            if (iChaRange >= m_LasetRaiseNum)
            {
                bCheckValid = false;
                m_LasetRaiseNum = iChaRange;
                m_ValidBetNum = m_HeightBlind;
            }
            else
            {
                //全下加注不足最小加注值
                if (mOper == GameProtocol.OperType.ALL_IN)
                {
                    // An all-in short of a full raise lifts the top bet but leaves the last raise
                    // and valid bet unchanged.
                    bCheckValid = true;
                }
            }
        }

        //全下
        if (mOper == GameProtocol.OperType.ALL_IN)
        {
            MainPosInfo.pos_status = PosStatus_Match.PSM_ALLIN;
        }
        //fold
        if (mOper == GameProtocol.OperType.FOLD)
        {
            MainPosInfo.pos_status = PosStatus_Match.PSM_FOLD;
        }

        // Street completion is checked after the new bet and status are applied.
        bool bIsEnd = isEndCurrentTrun(MainPosInfo.pos_id);

        // The pot total is rebuilt from the seats on first use and then increased by each bet.
        if (Num > 0)
        {
            if (mCurrentAllPotNum == 0)
            {
                mCurrentAllPotNum = GetCurrentPlayerTotalBet();
            }
            else
            {
                mCurrentAllPotNum += Num;
            }
        }

        if (bIsEnd)
        {
            // A closed street has no player to act.
            iCurrOperPosIDX = -1;
        }

        foreach (Listener lsn in lstListener)
        {
            // -1 as the seat tells listeners the local player acted.
            lsn.RushPalyerDeskInfo(mOper ,-1  , bIsEnd,iMsgTime,bAudo);
        }
    }

    public void OnNotePosOper(int OperGameID, int iTableID, GameProtocol.OperType mOper, int Num, int iMsgTime, int posid)
    {
        // Broadcast of any seat's action at the viewed table; it applies the same bookkeeping as
        // OnOperGameRes to the matching seat.
        if (OperGameID != iCurGameIDX || iTableID != iCurInTableID || CurTableInfo == null
        || CurTableInfo.run_value == null || CurTableInfo.pos_info == null)
        {
            return;
        }
        //调整数据
        bool bMainRole = false;
        // bMainRole makes listeners render the action as the local player's, with seat -1.
        bool bAudo = false;
        foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
        {
            if (posid == pos.pos_id)
            {
                //操作
                if (Num > 0)
                {
                    //剩余
                    pos.remaining -= Num;

                    //当前局量
                    pos.round_bet += Num;

                    //一手牌
                    pos.hand_bet += Num;
                }
                if (AvatarUtility.GetPlayerID() == pos.player_id)
                {
                    bMainRole = true;
                    bOpered = true;
                }

                // Unlike the local-result path, only strictly exceeding the top bet changes the
                // raise state here.
                if (pos.round_bet > m_HeightBlind)
                {

                    if (mOper == GameProtocol.OperType.RAISE && CurTableInfo.run_value.cur_step >= MatchStep.MSP_DEAL_FLOP
                 && CurTableInfo.run_value.cur_step < MatchStep.MSP_SETTLE && m_HeightBlind == 0)
                    {
                        bAudo = true;
                    }
                    //高度突破
                    m_HeightBlind = pos.round_bet;

                    int iChaRange = pos.round_bet - m_ValidBetNum;
                    if (iChaRange >= m_LasetRaiseNum)
                    {
                        bCheckValid = false;
                        m_LasetRaiseNum = iChaRange;
                        m_ValidBetNum = m_HeightBlind;
                    }
                    else
                    {
                        //全下加注不足最小加注值
                        if (mOper == GameProtocol.OperType.ALL_IN)
                        {
                            bCheckValid = true;
                        }
                    }
                }

                //全下
                if (mOper == GameProtocol.OperType.ALL_IN)
                {
                    // Status changes come after the raise check, so an all-in is judged by the bet
                    // it made.
                    pos.pos_status = PosStatus_Match.PSM_ALLIN;
                }
                //fold
                if (mOper == GameProtocol.OperType.FOLD)
                {
                    pos.pos_status = PosStatus_Match.PSM_FOLD;
                }

                break;
            }
        }

        // Street completion is checked with the acting seat as the reference for the closing seat.
        bool bIsEnd = isEndCurrentTrun(posid);
        if (Num > 0)
        {
            if (mCurrentAllPotNum == 0)
            {
                mCurrentAllPotNum = GetCurrentPlayerTotalBet();
            }
            else
            {
                mCurrentAllPotNum += Num;
            }
        }

        if (bIsEnd)
        {
            iCurrOperPosIDX = -1;
        }

        foreach (Listener lsn in lstListener)
        {
            int iRenderPosID = posid;
            if (bMainRole)
            {
                iRenderPosID = -1;
            }
            lsn.RushPalyerDeskInfo(mOper, iRenderPosID, bIsEnd, iMsgTime,bAudo);
        }
    }

    public bool isEndCurrentTrun(int Posid)
    {
        // -1 or a settled hand always count as ended; callers must have CurTableInfo and run_value
        // loaded.
        if (Posid == -1)
        {
            return true;
        }

        if (CurTableInfo.run_value.cur_step >= MatchStep.MSP_SETTLE)
        {
            return true;
        }

        List<GameProtocol.PosInfo_Match> lstPosInfo = new List<GameProtocol.PosInfo_Match>();
        lstPosInfo.Clear();

        //先判断是否只剩下一个玩家
        int iPlayingMan = 0;
        // iMaxBet is the highest bet on this street among occupied seats.
        int iMaxBet = 0;
        foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
        {
            if (pos.player_id != 0)
            {

                if (pos.round_bet > iMaxBet)
                {
                    iMaxBet = pos.round_bet;
                }
            }
        }
        // Contenders are in-game seats plus all-in seats that matched the top bet; shorter all-ins
        // are out of this street's betting.
        foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
        {
            if (pos.pos_status == PosStatus_Match.PSM_IN_THE_GAME
                || (pos.pos_status == PosStatus_Match.PSM_ALLIN && pos.round_bet >= iMaxBet))
            {
                lstPosInfo.Add(pos);
            }
            if (pos.pos_status == PosStatus_Match.PSM_IN_THE_GAME)
            {
                iPlayingMan++;
            }
        }

        // With no one left able to act the street is over.
        if (iPlayingMan == 0)
        {
            return true;
        }
        if (lstPosInfo.Count == 0)
        {
           
            return true;

        }
        else if (lstPosInfo.Count == 1)
        {
            // A single contender ends the street only if it has matched the top bet.
            if (lstPosInfo[0].round_bet < iMaxBet)
            {
                return false;
            }
            return true;
        }
        //再加上大家下注一致
        bool isEqual = true;
        // Every contender must have the same bet, otherwise someone still owes chips.
        for (int i = 1; i < lstPosInfo.Count; i++)
        {
            if (lstPosInfo[i].round_bet != lstPosInfo[i-1].round_bet)
            {
                isEqual = false;
                break;
            }
        }

        if (!isEqual)
        {
            return false;
        }

        //completed
        bool bEnd = false;
        // Equal bets with at most one seat still able to act end the street.
        if (isEqual && iPlayingMan <= 1)
        {
            return true;
        }
        //市面上没有人加注，但达到了下注要求
        if (CurTableInfo.run_value.cur_step >= MatchStep.MSP_DEAL_FLOP)
        {
            // After the flop, equal non-zero bets mean a bet was called; all-zero bets, meaning
            // everyone checked, end only when the closing seat has acted.
            if (isEqual && lstPosInfo[0].round_bet != 0)
            {
                bEnd = true;
            }
            //check过程中有人全下了，total 加注值为CBB,那么有人加注后，又回到了之前的idx
            //正常加注，不会到这一步
            else if (isEqual && lstPosInfo[0].round_bet == 0 && iEndActionPosID == Posid)
            {
                bEnd = true;
            }
        }
        else 
        {
            //普通加注,和之前的最大值相等,说明没有人加注
            if (isEqual && lstPosInfo[0].round_bet != iInitMaxNum)
            {
                // Pre-flop, equal bets above the initial blind level mean a raise was called;
                // equal to it, as with limps to 20 at a 20 blind, the street ends only when the
                // closing seat, the big blind, has acted.
                bEnd = true;
            }
            //特殊加注
            else if(isEqual && lstPosInfo[0].round_bet == iInitMaxNum && iEndActionPosID == Posid)
            {
                bEnd = true;
            }

        }
        return bEnd;
    }

    private int GetLasePosID()
    {
        // Finds the seat that acts last: starting at the dealer after the flop or at the big blind
        // before it, it walks backward, start included, to the first in-game seat and returns its
        // index; if none is found the start itself is returned.
        int iStartIDX = -1;
        if (CurTableInfo.run_value.cur_step >= MatchStep.MSP_DEAL_FLOP)
        {
            iStartIDX = GetDelerPosID();
        }
        else
        {
            iStartIDX = CurTableInfo.run_value.bb_pos;
        }
        if (iStartIDX == -1)
        { 
            return iStartIDX;
        }
        for (int i = 0; i < CurTableInfo.pos_info.Count; i++)
        {
            // For example with 6 seats and start 2 the order is 2, 1, 0, 5, 4, 3.
            int iNowIdx = (iStartIDX + CurTableInfo.pos_info.Count - i) % CurTableInfo.pos_info.Count;
            if (CurTableInfo.pos_info[iNowIdx].pos_status == PosStatus_Match.PSM_IN_THE_GAME
             && CurTableInfo.pos_info[iNowIdx].player_id != 0)
            {
                iStartIDX = iNowIdx;
                break;
            }
        }
        return iStartIDX;
    }

    public int GetNextOperPos(int mCurentID)
    {
        // Returns the index of the next in-game seat clockwise after mCurentID, wrapping around
        // and reaching mCurentID itself last; -1 if none.
        int iPos = -1;
        if (CurTableInfo == null || CurTableInfo.pos_info == null)
        {
            return iPos;
        }

        for (int i = 1; i <= CurTableInfo.pos_info.Count; i++)
        {
            int idx = (mCurentID + i) % CurTableInfo.pos_info.Count;
            if (CurTableInfo.pos_info[idx].player_id != 0
                && CurTableInfo.pos_info[idx].pos_status == PosStatus_Match.PSM_IN_THE_GAME)
            {
                iPos = idx;
                break;
            }
        }
        return iPos;
    }

    public GameProtocol.PosInfo_Match GetPosInfoByPosID(int iPosid)
    {
        // Looks up a seat by its seat ID; null when not found or no table is loaded.
        GameProtocol.PosInfo_Match mPosinfo = null;
        if (CurTableInfo == null || CurTableInfo.pos_info == null)
        {
            return mPosinfo;
        }
        foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
        {
            if (pos.pos_id == iPosid)
            {
                mPosinfo = pos;
                break;
            }
        }
        return mPosinfo;
    }

    public void OnShowPokerSuccess(int OperGameID, int iTableID, int iWhich, bool isshow)
    {
        if (OperGameID != iCurGameIDX || iTableID != iCurInTableID)
        {
            return;
        }

        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.OnShowPokerInSng(iWhich, isshow);
            }
        }
    }

    //其他玩家比牌的时候
    public void OnOtherRoleShow(int OperGameID, int iTableID, int ipos, int ihand1, int ihand2, int ihand3, int ihand4, int iMsgTime)
    {
        // Cards another player reveals at the viewed table; ignored unless the table state is
        // complete.
        if (OperGameID != iCurGameIDX || iTableID != iCurInTableID
            || CurTableInfo == null || CurTableInfo.pos_info == null || CurTableInfo.run_value == null)
        {
            return;
        }
        GameProtocol.PosInfo_Match mPosMatch = null;
        //update
        foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
        {
            if (ipos == pos.pos_id)
            {
                // Only positive card values overwrite, so a partial reveal keeps cards already
                // known.
                if (ihand1 > 0)
                {
                    pos.hand1 = ihand1;
                }
                if (ihand2 > 0)
                {
                    pos.hand2 = ihand2;
                }
                if (ihand3 > 0)
                {
                    pos.hand3 = ihand3;
                }
                if (ihand4 > 0)
                {
                    pos.hand4 = ihand4;
                }
                mPosMatch = pos;
                break;
            }
        }

        // A folded seat that reveals cards before settlement is remembered as showing.
        if (CurTableInfo.run_value.cur_step < MatchStep.MSP_SETTLE
            && mPosMatch != null && mPosMatch.pos_status == PosStatus_Match.PSM_FOLD)
        {
            if (!lstShowPokerPosID.Contains(ipos))
            {
                lstShowPokerPosID.Add(ipos);
            }
        }

        //独立评估的回放文件
        if (CurTableInfo.run_value.cur_step == MatchStep.MSP_SETTLE && mPosMatch != null && m_lstTempReView.Count > 0)
        {
            // At settlement the latest unsaved replay is updated with the revealed cards for that
            // player, with 2 hole cards expected, or 4 when the Omaha flag is 1.
            CfgDef.CFG_ReView mReview = m_lstTempReView[m_lstTempReView.Count - 1];
            if (mReview != null)
            {
                foreach (CfgDef.CFG_ReRoleInfo pos in mReview.m_lstAllRoleInfo)
                {
                    if (mPosMatch.player_id == pos.m_RoleId)
                    {
                        int nowCount = pos.m_lstCard.Count;
                        int status = 2;
                        if (mReview.m_IsOmhaGame == 1)
                        {
                            status = 4;
                        }
                        //为什么会出现这个数量的手牌
                        if (nowCount > status)
                        {
                            pos.m_lstCard.Clear();
                            pos.m_lstCard.Add(mPosMatch.hand1);
                            pos.m_lstCard.Add(mPosMatch.hand2);

                            int iNum = 0;
                            if (mPosMatch.hand1 > 0)
                            {
                                iNum++;
                            }
                            if (mPosMatch.hand2 > 0)
                            {
                                iNum++;
                            }

                            if (mReview.m_IsOmhaGame == 1)
                            {
                                pos.m_lstCard.Add(mPosMatch.hand3);
                                pos.m_lstCard.Add(mPosMatch.hand4);
                                if (mPosMatch.hand3 > 0)
                                {
                                    iNum++;
                                }
                                if (mPosMatch.hand4 > 0)
                                {
                                    iNum++;
                                }
                            }

                            // A hand is judged only with at least two known hole cards and at
                            // least a three-card board.
                            if (iNum >= 2 && mReview.m_CommunityPockers.Count >= 3)
                            {
                                List<int> lstPocker = new List<int>();
                                lstPocker.Clear();
                                lstPocker.Add(mPosMatch.hand1);
                                lstPocker.Add(mPosMatch.hand2);
                                if (mReview.m_IsOmhaGame == 1)
                                {
                                    lstPocker.Add(mPosMatch.hand3);
                                    lstPocker.Add(mPosMatch.hand4);
                                }

                                foreach (int iPocker in mReview.m_CommunityPockers)
                                {
                                    lstPocker.Add(iPocker);
                                }

                                List<Poker> lstChooseCard = new List<Poker>();
                                lstChooseCard.Clear();
                                CfgDef.CardTypeTips mType = CardUtility.GetPokerType(lstPocker, mReview.m_IsOmhaGame == 1);
                                if (mType != null)
                                {
                                    pos.m_CardType = mType.m_strTypeName;
                                    lstChooseCard = mType.m_lstChooseCard;
                                }
                                if (lstChooseCard != null && lstChooseCard.Count != 0)
                                {
                                    foreach (Poker mp in lstChooseCard)
                                    {
                                        // Chosen cards are stored as 10 × number plus the numeric
                                        // tag; for example number 12 with tag "3" gives 123.
                                        int inum = 10 * mp.getNum() + int.Parse(mp.getTag());
                                        pos.m_lstCard.Add(inum);
                                    }
                                }
                            }
                            else if (mReview.m_CommunityPockers.Count >= 3)
                            {
                                foreach (int iPocker in mReview.m_CommunityPockers)
                                {
                                    pos.m_lstCard.Add(iPocker);
                                }
                            }
                        }
                        else if (nowCount == 2)
                        {
                            // A list already of the expected size is overwritten in place.
                            pos.m_lstCard[0] = mPosMatch.hand1;
                            pos.m_lstCard[1] = mPosMatch.hand2;
                        }
                        else if (nowCount == 4)
                        {
                            pos.m_lstCard[0] = mPosMatch.hand1;
                            pos.m_lstCard[1] = mPosMatch.hand2;
                            pos.m_lstCard[2] = mPosMatch.hand3;
                            pos.m_lstCard[3] = mPosMatch.hand4;
                        }
                        // Marks the player as having shown cards in the replay.
                        pos.m_isShowPoker = 1;
                        break;
                    }
                }
            }
        }


        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.OnOtherRoleShowHandInSng(ipos, ihand1, ihand2, ihand3, ihand4, iMsgTime);
            }
        }
    }

    public void OnAddTimes(int OperGameID, int iTableID, int ipos, int iTimes)
    {
        // Counted even when viewing another table; listeners are told only at the same table.
        if (OperGameID != iCurGameIDX)
        {
            return;
        }

        //通知买入
        if(ipos ==-1)
        {
            // -1 as the seat marks the local player's own purchase.
            iTotalAddTimes ++;
        }

        if (iTableID == iCurInTableID)
        {
            foreach (Listener lsn in lstListener)
            {
                if (lsn != null)
                {
                    lsn.NoteRushAddTimeStatus(iTimes , ipos);
                }
            }
        }
    }


    public void OnDeal(int OperGameID, int iTableID, GameProtocol.DealEnum mType, List<int> mcards ,int iMsgTime ,int iRoleid)
    {
        // Handles dealt cards at the viewed table; a non-zero iRoleid is a player viewing cards,
        // which fills the board without advancing the hand.
        if (OperGameID != iCurGameIDX || CurTableInfo == null || CurTableInfo.pos_info == null || CurTableInfo.run_value == null
        || CurTableInfo.run_value.public_card == null || iTableID != iCurInTableID)
        {
            return;
        }

        if (iRoleid != 0)
        {
            // Hole cards dealt to a named player are not stored here.
            if (mType == GameProtocol.DealEnum.PERFLOP)
            {
                return;
            }
            else if (mType == GameProtocol.DealEnum.FLOP)
            {
                // Flop: with at most three known board cards the board is replaced by the new
                // ones; with more already present only the first three are overwritten.
                if (CurTableInfo.run_value.public_card.Count <= 3)
                {
                    CurTableInfo.run_value.public_card.Clear();
                    foreach (int icard in mcards)
                    {
                        CurTableInfo.run_value.public_card.Add(icard);
                    }
                }
                else if ( mcards.Count >= 3)
                {
                    CurTableInfo.run_value.public_card[0] = mcards[0];
                    CurTableInfo.run_value.public_card[1] = mcards[1];
                    CurTableInfo.run_value.public_card[2] = mcards[2];
                }
                else
                {
                    // A malformed deal is logged and dropped without telling listeners.
                    Debug.Log("gong pai cuo wu");
                    return;
                }
            }
            else if (mType == GameProtocol.DealEnum.TURN)
            {
                // Turn: with at most three cards it is appended, otherwise it overwrites index 3;
                // the river uses four and index 4 the same way.
                if (CurTableInfo.run_value.public_card.Count <= 3 )
                {
                    foreach (int icard in mcards)
                    {
                        CurTableInfo.run_value.public_card.Add(icard);
                    }
                }
                else if ( mcards.Count != 0)
                {
                    CurTableInfo.run_value.public_card[3] = mcards[0];
                }
                else
                {
                    Debug.Log("trun cuo wu");
                    return;
                }
            }
            else if (mType == GameProtocol.DealEnum.RIVER)
            {
                if (CurTableInfo.run_value.public_card.Count <= 4)
                {
                    foreach (int icard in mcards)
                    {
                        CurTableInfo.run_value.public_card.Add(icard);
                    }
                }
                else if (mcards.Count != 0)
                {
                    CurTableInfo.run_value.public_card[4] = mcards[0];
                }
                else
                {
                    Debug.Log("river cuo wu");
                    return;
                }

            }
            foreach (Listener lsn in lstListener)
            {
                if (lsn != null)
                {
                    lsn.NotePlayerCheckPokerInSng(mType, mcards, iMsgTime, iRoleid);
                }
            }
            return;
        }

        // Real deal: pre-flop sets the step and stores the local hole cards, with four when four
        // cards arrive.
        if (mType == GameProtocol.DealEnum.PERFLOP)
        {
            CurTableInfo.run_value.cur_step = GameProtocol.MatchStep.MSP_DEAL_PREFLOP;

            if (mcards.Count >= 2)
            {
                foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
                {
                    if (pos.player_id == AvatarUtility.GetPlayerID())
                    {
                        pos.hand1 = mcards[0];
                        pos.hand2 = mcards[1];
                        if (mcards.Count == 4)
                        { 
                            pos.hand3 = mcards[2];
                            pos.hand4 = mcards[3];
                        }
                        break;
                    }
                }
            }
        }

        else
        {
            // Any later street resets the auto-action choice and starts a fresh betting round.
            Singleton<RoomMgr>.Instance.isShowAudo = false;
            Singleton<RoomMgr>.Instance.m_OperIdx = 0;
            Singleton<RoomMgr>.Instance.m_OperType = AduoOper.NONE;
            Singleton<RoomMgr>.Instance.m_AudoAddNum = 0;

            // Round bets go to zero, the minimum raise returns to the big blind and pots are
            // recomputed from hand_bet; listeners clear the bet chips before the board changes
            // below.
            ClearPosNum();
            m_LasetRaiseNum = CurTableInfo.bb;
            m_HeightBlind = 0;
            m_ValidBetNum = 0;
            bCheckValid  = false;
            bOpered = false;
            ComputePot();
            foreach (Listener lsn in lstListener)
            {
                lsn.NoteClearDeskRaise();
            }

            if (mType == GameProtocol.DealEnum.FLOP)
            {
                CurTableInfo.run_value.cur_step = GameProtocol.MatchStep.MSP_DEAL_FLOP;
                if (CurTableInfo.run_value.public_card.Count <= 3)
                {
                    CurTableInfo.run_value.public_card.Clear();
                    foreach (int icard in mcards)
                    {
                        CurTableInfo.run_value.public_card.Add(icard);
                    }
                }
                else if (mcards.Count >= 3)
                {
                    CurTableInfo.run_value.public_card[0] = mcards[0];
                    CurTableInfo.run_value.public_card[1] = mcards[1];
                    CurTableInfo.run_value.public_card[2] = mcards[2];
                }
                else
                {
                    Debug.Log("gong pai cuo wu");
                    // On malformed cards the betting round has already been reset but board
                    // listeners are not told.
                    return;
                }
               
            }
            else if (mType == GameProtocol.DealEnum.TURN)
            {
                CurTableInfo.run_value.cur_step = GameProtocol.MatchStep.MSP_DEAL_TURN;
                if (CurTableInfo.run_value.public_card.Count <= 3)
                {
                    foreach (int icard in mcards)
                    {
                        CurTableInfo.run_value.public_card.Add(icard);
                    }
                }
                else if (mcards.Count != 0)
                {
                    CurTableInfo.run_value.public_card[3] = mcards[0];
                }
                else
                {
                    Debug.Log("trun cuo wu");
                    return;
                }
            }
            else if (mType == GameProtocol.DealEnum.RIVER)
            {
                CurTableInfo.run_value.cur_step = GameProtocol.MatchStep.MSP_DEAL_RIVER;
                if (CurTableInfo.run_value.public_card.Count <= 4)
                {
                    foreach (int icard in mcards)
                    {
                        CurTableInfo.run_value.public_card.Add(icard);
                    }
                }
                else if (mcards.Count != 0)
                {
                    CurTableInfo.run_value.public_card[4] = mcards[0];
                }
                else
                {
                    Debug.Log("river cuo wu");
                    return;
                }
 
            }
            // The closing seat is recomputed for the new street.
            iEndActionPosID = GetLasePosID();
        }
        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.NotePockerInfoChangeInSng(mType, mcards, iMsgTime);
            }
        }
    }

    private void ClearPosNum()
    {
        // Requires a loaded table; only the street's bets are cleared, hand_bet keeps the hand
        // total that pots are built from.
        foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
        {
            pos.round_bet = 0;
        }
    }
    /// <summary>
    /// Splits the hand's bets into a main pot and side pots at each distinct all-in amount.
    /// Example: all-ins A 50 and B 120, C 200, folded D 30 give layers 50 and 70: layer 0 =
    /// 50+50+50+30 = 180, layer 1 = 70+70 = 140, the rest 80 from C, so pots [180, 140, 80].
    /// </summary>
    private void ComputePot(bool isEndGame = false)
    {
        if (lstPots == null)
        {
            lstPots = new List<int>();
        }
        lstPots.Clear();

        // Per-pot seat lists are rebuilt only at settlement; otherwise the previous lists stay.
        if (isEndGame)
        {
            mEveryPotPosID.Clear();
        }

        List<PosAndBet> lstBetInfo = new List<PosAndBet>();
        lstBetInfo.Clear();

        List<int> lstBetMoneyNum = new List<int>();
        lstBetMoneyNum.Clear();

        int isum = 0;
        foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
        {
            if (pos.hand_bet > 0)
            {
                // Each distinct all-in total marks a pot boundary; duplicate amounts make one
                // boundary.
                if (pos.pos_status == PosStatus_Match.PSM_ALLIN && !lstBetMoneyNum.Contains(pos.hand_bet))
                {
                    lstBetMoneyNum.Add(pos.hand_bet);
                }
            }
            if (pos.hand_bet > 0)
            {
                PosAndBet mInof = new PosAndBet();
                mInof.m_iPosID = pos.pos_id;
                mInof.m_iPosBet = pos.hand_bet;
                lstBetInfo.Add(mInof);
                isum += pos.hand_bet;
            }
        }
        //下注相等，只有一个池子
        if (lstBetMoneyNum.Count == 0)
        {
            // Without an all-in everything is one pot; at settlement pot 0 lists every seat that
            // bet.
            lstPots.Add(isum);
            if (isEndGame)
            {
               
                if (mEveryPotPosID.ContainsKey(0))
                {
                    mEveryPotPosID[0].ClearDate();
                }
                else
                {
                    mEveryPotPosID[0] = new EveryPotBetAndPosID();
                }
                foreach (PosAndBet pos in lstBetInfo)
                {
                    mEveryPotPosID[0].lstPosID.Add(pos.m_iPosID);
                }
            }
            return;
        }
        // Boundaries are sorted ascending and turned into layer widths, so each layer is the gap
        // up to the next all-in amount.
        lstBetMoneyNum.Sort();
        List<int> lstPotChaNum = new List<int>();
        lstPotChaNum.Clear();

        for (int i = 0; i < lstBetMoneyNum.Count; i++)
        {
            if (i == 0)
            {
                lstPotChaNum.Add(lstBetMoneyNum[i]);
            }
            else
            {
                lstPotChaNum.Add(lstBetMoneyNum[i] - lstBetMoneyNum[i - 1]);
            }
        }

        int[] iPotSum = new int[lstPotChaNum.Count + 1];
        //对下注数量相等的数组进行计算
        for (int i = 0; i < lstPotChaNum.Count; i++)
        {
            // Each seat gives the lesser of its remaining bet and the layer width, and at
            // settlement is listed in that layer, folded seats included.
            List<int> lstPerPotIDX = null; //当前池子玩家的索引
            if (isEndGame)
            {
                if (mEveryPotPosID.ContainsKey(i))
                {
                    mEveryPotPosID[i].ClearDate();
                    lstPerPotIDX = mEveryPotPosID[i].lstPosID;
                    mEveryPotPosID[i].m_iBet = lstPotChaNum[i];
                }
                else
                {
                    EveryPotBetAndPosID mInfo = new EveryPotBetAndPosID();
                    mInfo.m_iBet = lstPotChaNum[i];
                    lstPerPotIDX = mInfo.lstPosID;
                    mEveryPotPosID.Add(i, mInfo);
                }

            }
            for (int j = 0; j < lstBetInfo.Count; j++)
            {
                if (lstBetInfo[j].m_iPosBet <= lstPotChaNum[i])
                {
                    if (lstPerPotIDX != null && lstBetInfo[j].m_iPosBet > 0)
                    {
                        lstPerPotIDX.Add(lstBetInfo[j].m_iPosID);
                    }

                    iPotSum[i] += lstBetInfo[j].m_iPosBet;
                    lstBetInfo[j].m_iPosBet = 0;
                }
                else
                {
                    if (lstPerPotIDX != null && lstBetInfo[j].m_iPosBet > 0)
                    {
                        lstPerPotIDX.Add(lstBetInfo[j].m_iPosID);
                    }
                    iPotSum[i] += lstPotChaNum[i];
                    lstBetInfo[j].m_iPosBet -= lstPotChaNum[i];
                }
            }
        }
        // The last slot collects whatever exceeds the largest all-in amount.
        int idx = iPotSum.Length - 1;
        iPotSum[idx] = 0;
        List<int> lstPerPotIDX2 = null;
        //对剩余的数据计算
        if (isEndGame)
        {
            if (mEveryPotPosID.ContainsKey(idx))
            {
                mEveryPotPosID[idx].ClearDate();
                lstPerPotIDX2 = mEveryPotPosID[idx].lstPosID;
            }
            else
            {
                EveryPotBetAndPosID mInfo = new EveryPotBetAndPosID();
                lstPerPotIDX2 = mInfo.lstPosID;
                mEveryPotPosID.Add(idx, mInfo);
            }
        }

        for (int i = 0; i < lstBetInfo.Count; i++)
        {
            if (lstPerPotIDX2 != null && lstBetInfo[i].m_iPosBet > 0)
            {
                lstPerPotIDX2.Add(lstBetInfo[i].m_iPosID);
            }
            iPotSum[iPotSum.Length - 1] += lstBetInfo[i].m_iPosBet;
        }
        //移除掉为0的数据
        if (lstPerPotIDX2 != null && lstPerPotIDX2.Count == 0 && mEveryPotPosID.ContainsKey(idx))
        {
            // At settlement a top layer nobody reached is dropped from the seat lists.
            mEveryPotPosID.Remove(idx);
        }

        for (int i = 0; i < iPotSum.Length; i++)
        {
            // Empty pots are left out of lstPots.
            if (iPotSum[i] > 0)
            {
                lstPots.Add(iPotSum[i]);
            }
        }
    }

    public List<int> GetInPotRolePosidByPotID(int iPotID)
    {
        // Filled only by ComputePot at settlement; null for an unknown pot index.
        if (mEveryPotPosID.ContainsKey(iPotID))
        { 
            return mEveryPotPosID[iPotID].lstPosID;
        }
        return null;
    }

    public int PotAllInNumByPotID(int iPotID)
    {
        // Layer width of a side pot at settlement; 0 for an unknown pot.
        if (mEveryPotPosID.ContainsKey(iPotID))
        {
            return mEveryPotPosID[iPotID].m_iBet;
        }
        return 0;
    }


    public int GetBankNextOper(bool bDeal = false)
    {
        // Returns the index of the first seat clockwise from the dealer that is in the hand; with
        // bDeal all-in seats count too, otherwise only in-game seats. -1 without a dealer or a
        // match.
        int iPos = -1;
        int iDaler = GetDelerPosID();
        if (iDaler == -1)
        {
            return iPos;
        }
        if (CurTableInfo != null && CurTableInfo.pos_info != null)
        {
            for (int i = 1; i <= CurTableInfo.pos_info.Count; i++)
            {
                int idx = (iDaler + i) % CurTableInfo.pos_info.Count;

                if (bDeal)
                {
                    if (CurTableInfo.pos_info[idx].pos_status == PosStatus_Match.PSM_IN_THE_GAME
                        || CurTableInfo.pos_info[idx].pos_status == PosStatus_Match.PSM_ALLIN)
                    {
                        if (CurTableInfo.pos_info[idx].player_id != 0)
                        {
                            iPos = idx;
                            break;
                        }
                    }
                }
                else
                {
                    if (CurTableInfo.pos_info[idx].player_id != 0
                        && CurTableInfo.pos_info[idx].pos_status == PosStatus_Match.PSM_IN_THE_GAME)
                    {
                        iPos = idx;
                        break;
                    }
                }
            }
        }

        return iPos;
    }

    public int GetCurrentOpertionPos()
    {
        // Returns the seat ID of the first in-game seat after the big blind, or the big blind's
        // seat when none is found; -1 without a big blind.
        int iPos = -1;

        int iBigBlindIdx = GetBigBlindPostion();
        if (iBigBlindIdx == -1)
        {
            return iPos;
        }
        iPos = iBigBlindIdx;

        for (int i = iBigBlindIdx + 1; i <= CurTableInfo.pos_info.Count + iBigBlindIdx; i++)
        {
            int idx = i % CurTableInfo.pos_info.Count;
            if (CurTableInfo.pos_info[idx].player_id != 0
                && CurTableInfo.pos_info[idx].pos_status == PosStatus_Match.PSM_IN_THE_GAME)
            {
                iPos = idx;
                break;
            }
        }
        iPos = CurTableInfo.pos_info[iPos].pos_id;
        return iPos;
    }

    public int GetBigBlindPostion()
    {
        // -1 when no hand is running.
        int iPos = -1;
        if (CurTableInfo != null && CurTableInfo.run_value != null)
        {
            iPos = CurTableInfo.run_value.bb_pos;
        }
        return iPos;
    }

    //只剩下一个玩家时，判断
    public bool isShowCd()
    {
        // True with two or more seats still able to act; with one, only when an all-in seat bet
        // more than it this street, for example 40 against an all-in of 100 gives true and 100
        // against 60 gives false; with none, false.
        bool isShow = false;
        if (CurTableInfo == null || CurTableInfo.pos_info == null)
        {
            return isShow;
        }

        int iPlayingMan = 0;
        bool bIsEqual = true;
        int iMaxPlayingBet = 0;    //正在游戏中的玩家身上带了多少筹码
        int iMaxAllInBet = 0;  //全下的玩家身上带了多少筹码
        foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
        {
            if (pos.player_id != 0)
            {
                if (pos.pos_status != PosStatus_Match.PSM_IN_THE_GAME && pos.pos_status != PosStatus_Match.PSM_ALLIN)
                {
                    continue;
                }
                if (pos.pos_status == PosStatus_Match.PSM_IN_THE_GAME)
                {
                    iPlayingMan++;
                    if (pos.round_bet > iMaxPlayingBet)
                    {
                        iMaxPlayingBet = pos.round_bet;
                    }
                }
                if (pos.pos_status == PosStatus_Match.PSM_ALLIN)
                {
                    if (pos.round_bet > iMaxAllInBet)
                    {
                        iMaxAllInBet = pos.round_bet;
                    }
                }
            }
        }

        if (iPlayingMan > 1)
        {
            isShow = true;
            return isShow;
        }
        if (iPlayingMan == 1)
        {
            if (iMaxPlayingBet >= iMaxAllInBet)   //就是只剩下一个玩家的时候
            {
                isShow = false;
            }
            else 
            {
                isShow = true;
            }

           
        }
        return isShow;
    }

    //当牌局全部结束时返回用到的数据
    public void OnBroadcastSettle(int OperGameID, int iTableID, List<GameProtocol.SettltNode_Match> result, int iMsgTime, int iHandNum)
    {
        // End of the hand: the step becomes settlement, pots are rebuilt with per-pot seat lists,
        // and each seat found in the result gets its winnings added to its stack.
        if (OperGameID != iCurGameIDX || CurTableInfo == null || CurTableInfo.pos_info == null || CurTableInfo.run_value == null
        || iTableID != iCurInTableID)
        {
            return;
        }

        CurTableInfo.run_value.cur_step = MatchStep.MSP_SETTLE;

        ComputePot(true);
        foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
        {
            // Empty seats, and seats at or below PSM_WAIT in the enum order, are skipped and
            // receive no winnings.
            if (pos.player_id == 0 || pos.pos_status <= GameProtocol.PosStatus_Match.PSM_WAIT)
            {
                // Seats absent from the result keep their stack unchanged.
                continue;
            }
            GameProtocol.SettltNode_Match mSettle = new SettltNode_Match();
            bool bhave = false;

            for (int i = 0; i < result.Count; i++)
            {
                if (pos.pos_id == result[i].pos_id)
                {
                    mSettle = result[i];
                    bhave = true;
                    break;
                }
            }
            if (bhave)
            {
                pos.remaining += mSettle.stack;
            }
        }

        // No one acts after settlement; listeners are called even if they are null, unlike most
        // loops here.
        iCurrOperPosIDX = -1;

        foreach (Listener listener in lstListener)
        {
            listener.NoteEndCurTrun(result, iMsgTime,iHandNum);
        }
    }

    public bool PosIsShowPoker(int iPosID)
    {
        // True when the seat's folded cards were revealed during this hand.
        bool bChoose = false;
        if (lstShowPokerPosID.Contains(iPosID))
        {
            bChoose = true;
        }
        return bChoose;
    }


    public void OnBCTableInfo(int OperGameID, GameProtocol.TableInfo tableinfo, int iMsgTime)
    {
        // Start of a new hand at the viewed table; the snapshot replaces CurTableInfo after the
        // per-hand state is reset.
        if (OperGameID != GetCurGameIDX || tableinfo == null || tableinfo.table_id != GetCurInTableID)
        {
            return;
        }

        CleanPokerTempDate();

        //initPotMaxNum
        int iStartPlayerNum = 0;
        // Counts in-game seats, takes the highest opening bet as iInitMaxNum and finds the local
        // seat in the new snapshot.
        if (tableinfo.pos_info != null && tableinfo.pos_info.Count != 0)
        {
            foreach (GameProtocol.PosInfo_Match pos in tableinfo.pos_info)
            {
                if (pos.player_id <= 0)
                    continue;

                if (pos.pos_status == GameProtocol.PosStatus_Match.PSM_IN_THE_GAME)
                {
                    iStartPlayerNum++;
                }

                if (pos.round_bet > iInitMaxNum)
                {
                    iInitMaxNum = pos.round_bet;
                }

                if (pos.player_id == AvatarUtility.GetPlayerID())
                {
                    MainPosInfo = pos;
                }
            }
        }
        Singleton<RoomMgr>.Instance.isShowAudo = false;
        Singleton<RoomMgr>.Instance.m_OperIdx = 0;
        Singleton<RoomMgr>.Instance.m_OperType = AduoOper.NONE;
        Singleton<RoomMgr>.Instance.m_AudoAddNum = 0;

        AvatarUtility.StopGameAnmi(true);
        // Replays of the previous hand are saved before its data is replaced.
        SaveViewInfoAndWriteFile();

        // The old dealer is read before CurTableInfo is replaced, so listeners can animate the
        // move.
        int iNowDealer = GetDelerPosID();
        iCurrOperPosIDX = -1;

        CurTableInfo = tableinfo;
        // A table not running ends the handling with an error notice and leaves the raise state
        // empty.
        if (tableinfo.table_status == TableStatus.TS_RUNNING)
        {
            iEndActionPosID = GetLasePosID();
        }
        else 
        {
            foreach (Listener lsn in lstListener)
            {
                if (lsn != null)
                {
                    lsn.NoteGameStatusError();
                }
            }
            return;
        }

        ComputePot();

        int iNewDealer = GetDelerPosID();

        // With two or more seats able to act the top bet is the big blind; otherwise it is the
        // highest bet posted, such as a short blind made as an all-in.
        if (iStartPlayerNum >= 2)
        {
            m_HeightBlind = CurTableInfo.bb;
            m_ValidBetNum = CurTableInfo.bb;
            m_LasetRaiseNum = CurTableInfo.bb;
        }
        else
        {
            m_HeightBlind = iInitMaxNum;
            m_ValidBetNum = CurTableInfo.bb;
            m_LasetRaiseNum = CurTableInfo.bb;
        }

        mCurrentAllPotNum = GetCurrentPlayerTotalBet();
        
        // Without a dealer the new hand is logged and listeners are not told.
        if (iNewDealer == -1)
        {
            LogMgr.Log(128u, "Not Find Dealer---------");
            return;
        }
        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.NotrNewTurnBegin(iNowDealer, iNewDealer, iMsgTime);
            }
        }
    }


    /// <summary>
    /// Moves each pending replay into the stored list and writes it with ReView.WiteFile, then
    /// tells an existing game screen; nothing happens with no pending replays.
    /// </summary>
    public void SaveViewInfoAndWriteFile()
    {
        if (m_lstTempReView.Count > 0)
        {
            foreach (CfgDef.CFG_ReView review in m_lstTempReView)
            {
                AddReViewInfo(review);
                ReView.WiteFile(review, true);
            }
            m_lstTempReView.Clear();

            UIGame mGame = UIFormManager.GetForm<UIGame>();
            if (mGame != null)
            {
                mGame.OnDateSuccess();
            }
        }
    }

     
    public void AddReViewInfo(CfgDef.CFG_ReView minfo)
    { 
        m_lstAllReView.Add(minfo);
    }
    public void AddTempViewInfo(CfgDef.CFG_ReView minfo)
    {
        m_lstTempReView.Add(minfo);
    }

    public bool PosIsSBOrBB(int iPosID)
    {
        // Returns true only for a seat that is neither big nor small blind, and false when no hand
        // is running.
        bool bLoop = false;
        if (CurTableInfo != null && CurTableInfo.run_value != null )
        {
            if (iPosID != CurTableInfo.run_value.bb_pos
                && iPosID != CurTableInfo.run_value.sb_pos)
                bLoop = true;
        }
        return bLoop;
    }
    public bool isMainRoleOper()
    {
        // False when the local player has no seat or nobody is acting.
        if (MainPosInfo == null || iCurrOperPosIDX == -1)
        {
            return false;
        }
        return MainPosInfo.pos_id == iCurrOperPosIDX;
    }

    //是否是最低加注数量
    public bool GetMainRoleIsLastTrunRaiseNum
    {
        // True only after the local player has acted this street, an undersized all-in has
        // occurred, and the local bet already reaches the last full-raise level; for example valid
        // bet 60, a short all-in to 70, own bet 60 gives true.
        get
        {
            if (MainPosInfo != null)
            {
                if (!bOpered)
                {
                    return false;
                }
                if (bCheckValid)
                {
                    return MainPosInfo.round_bet >= m_ValidBetNum;
                }
                else
                { 
                    return false;
                }
            }
            return false;
        }
    }

    //最低加注额度
    public int GetPlayerMinRaiseNum()
    {
        // Minimum raise target is the last full-raise level plus its increment, at least the big
        // blind; for example 60 + 40 = 100, or 20 + 20 = 40 at a fresh pre-flop.
        int ivalue = m_ValidBetNum + m_LasetRaiseNum;
        int imin = CurTableInfo.bb;
        if (ivalue < imin)
        {
            ivalue = imin;
        }
        return ivalue;
    }
    #endregion

    /// <summary>
    /// The match has started: the current match records its tables and the local status, and the
    /// wait screen, when it exists, gets the start state and may send the player to the table.
    /// </summary>
    public void OnNoticeMatchStart(int OperGameID, int iTableID, string strRoomName, int invitation, List<int> lstTableTemp, int iStartGameTime)
    {
        if (OperGameID == iCurGameIDX)
        {
            lstTable = lstTableTemp;
            if (iTableID != -1)
            {
                CurPlayerStatus = GameProtocol.PlayerStatus.PS_IN_THE_GAME;
            }
        }


        UISNGWait mUI = UIFormManager.GetForm<UISNGWait>();
        if (OperGameID == iCurGameIDX && mUI != null)
        {
           
            //请求桌子信息
            RefreshTableSimpList_Req req = new RefreshTableSimpList_Req();
            // Asks the server for the table list again now that tables exist.
            req.local_t = 0;
            NetUtility.Send<RefreshTableSimpList_Req>(req, Singleton<GameMgr>.Instance.GetCurGameIDX);

            iCurTableID = iTableID;
            iTotalAddTimes = 0;

            // Builds the process info locally at level 1 with no break, so status and level
            // getters work before the server sends it.
            if (CurGameProcessInfo == null)
            {
                CurGameProcessInfo = new GameProcessInfo_Match();
            }

            CurGameProcessInfo.match_status = GameStatus_Match.GSM_IN_PLAY;
            CurGameProcessInfo.start_t = iStartGameTime;
            CurGameProcessInfo.cur_level = 1;
            CurGameProcessInfo.cur_level_t = iStartGameTime;
            CurGameProcessInfo.cur_breaks_t = 0;
            iCurMaxAddTimes = Singleton<ConfSNGRise>.Instance.GetCurLvelMaxAddTimes(CurGameOptions.level_time_id, CurGameProcessInfo.cur_level);

            // Without late registration, pending applicants can no longer be approved once play
            // starts.
            if (CurGameOptions.late_register_level == 0)
            {
                if (lstWaitArgeePlayerInfo != null)
                    lstWaitArgeePlayerInfo.Clear();
            }

            // need_num is set to the number actually signed up when play began.
            CurGameOptions.need_num = GetCurSignInNum;

            mUI.OnGameStart();

            if (mUI.IsShowed() && iTableID != -1)
            {
                //删除掉报名消息框
                UIFormManager.CloseForm<UIMessageBox>();
                //检测当前玩家是否分配了桌子
                GameMgr.Instance.bSendEnterTableMsg = false;
                // A visible wait screen for a seated player closes open message boxes and enters
                // the table with the waiting block.
                GameMgr.Instance.SendEnterTableMsg(iTableID,true);
            }
            else if (iTableID != -1)
            {
                ShowPaoMaDeng(strRoomName);
            } 
        }
        else if (iTableID != -1)
        {
            ShowPaoMaDeng(strRoomName);
        }

        // A seated player also gets a note message with the invitation code, whether or not a
        // match is loaded.
        if (iTableID != -1)
        {
            string strNowPlayerNum = StringUtility.Localize(21000060, "您报名的赛事[00ccff]{0}[-]已经开赛\n是否进入赛事？");

            CfgDef.RoomNoteMessage mMessage = new CfgDef.RoomNoteMessage();
            mMessage.m_iMessageType = (int)CfgDef.RoomMsgType.SNG_GAME_START_IN_TABLE;
            mMessage.m_strRoomName = strRoomName;
            mMessage.m_strInfo = string.Format(strNowPlayerNum, strRoomName);
            mMessage.m_iMsgTime = Singleton<ServerTime>.Instance.CurServerTime;
            mMessage.m_iGameid = OperGameID;
            mMessage.m_iRoomNum = invitation;
            Singleton<PlayerMain>.Instance.AddNotMessage(mMessage);
        }
    }

    //显示跑马灯
    private void ShowPaoMaDeng(string strRoomName) 
    {
        // Formats the localized start text with the match name and adds it to the top notice bar.
        string strNowPlayerNum = StringUtility.Localize(21000130, "您报名的比赛{0}已经开赛，请速去参赛！");
        string strTemp = string.Format(strNowPlayerNum, strRoomName);
        UITopNotice.AddNotice_GameTimer(strTemp);
    }
    /// <summary>
    /// Another player's sign-up or withdrawal; a sign-up goes through AddSignPlayer, which gives
    /// the default starting stack.
    /// </summary>
    public void OnNoticeOtherSignIn(int OperGameID, GameProtocol.PlayerInfo_Simp playerinfo, bool bSignIn)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }
        if (bSignIn)
        {
            CfgDef.SNG_PlayerInfo mp = new SNG_PlayerInfo();
            mp.m_id = playerinfo.role_id;
            mp.m_icon = playerinfo.role_icon;
            mp.m_strName = playerinfo.role_name;
            mp.m_eunStatus = GameProtocol.PlayerStatus.PS_SIGN_UP;
            AddSignPlayer(mp);
        }
        else
        {
            RemoveSignPlayer(playerinfo.role_id);
        }
        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.RushPlayerList(true);
            }
        }
    }

    public void OnSendFaceInSng(int OperGameID, GameProtocol.SendFaceInTable res)
    {
        if (OperGameID != iCurGameIDX && res.table_id != iCurInTableID)
        {
            return;
        }

        // Face animations are shown only when StringUtility.isShowAnimtion accepts the message
        // time.
        if (StringUtility.isShowAnimtion(res.time))
        {
            foreach (Listener lsn in lstListener)
            {
                if (lsn != null)
                {
                    lsn.NotePosSendFace(res.pos_id, res.face_id);
                }
            }
        }
    }

    #region Voice

    public GameProtocol.PosInfo_Match GerPosInfoByPlayerID(int iPlayerID)
    {
        // Finds the viewed table's seat of a given player; null when the player is not seated
        // there.
        GameProtocol.PosInfo_Match mPosInfo = null;
        if (CurTableInfo != null && CurTableInfo.pos_info != null)
        {
            foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
            {
                if (pos.player_id == iPlayerID)
                {
                    mPosInfo = pos;
                    break;
                }
            }
        }
        return mPosInfo;
    }
    public byte[] GetPeopleLastVoicse(int iPlayerId)
    {
        if (mAllPeopleLastVoices == null)
            return null;
        else if (mAllPeopleLastVoices.ContainsKey(iPlayerId))
        {
            return mAllPeopleLastVoices[iPlayerId];
        }
        return null;
    }


    public void AddPeopleVoices(GameProtocol.ChatInRoom mChatInfo)
    {
        // Only the newest clip per role is kept.
        if (mAllPeopleLastVoices.ContainsKey(mChatInfo.roleid))
        {
            mAllPeopleLastVoices.Remove(mChatInfo.roleid);
        }
        mAllPeopleLastVoices.Add(mChatInfo.roleid, mChatInfo.voice);
    }

    public int GetCreateID()
    {
        // -1 without base info or creator info.
        int iRoleID = -1;
        if (CurGameBaseInfo != null && CurGameBaseInfo.createor_info != null)
        {
            iRoleID = CurGameBaseInfo.createor_info.role_id;
        }
        return iRoleID;
    }


    public void OnSendActionInSng(int OperGameID, GameProtocol.SendActonInTable res)
    {
        if (OperGameID != iCurGameIDX && res.table_id != iCurInTableID)
        {
            return;
        }

        //save 
        Singleton<FriendMgr>.Instance.AddHashTable(res.role_id, res.name);

        if (StringUtility.isShowAnimtion(res.time))
        {
            foreach (Listener lsn in lstListener)
            {
                if (lsn != null)
                {
                    lsn.NotePosSendAction(res.role_id, res.to_pos_id, res.action_id);
                }
            }
        }
    }


    public void OnChatInSng(int OperGameID, GameProtocol.ChatInTable res)
    {
        if (OperGameID != iCurGameIDX && res.table_id != iCurInTableID)
        {
            return;
        }
        // The chat is wrapped as a ChatInRoom with type 2 and queued only when the animation check
        // passes; the per-role voice cache is not updated here.
        GameProtocol.ChatInRoom mInroom = new ChatInRoom();
        mInroom.type = 2;
        mInroom.roleid = res.role_id;
        mInroom.voice = res.voice;

        Singleton<FriendMgr>.Instance.AddHashTable(res.role_id, res.name);
        if (StringUtility.isShowAnimtion(res.time))
        {
            this.mQueuePlayerVolice.Enqueue(mInroom);
        }
    }
    #endregion

    #region game pocker list file

    public string GetLocalFileName()
    {
        // Replay file path: persistent folder, then <playerID>_<start time>_<match ID>; empty
        // without process info.
        string strFileName = string.Empty;
        if (CurGameProcessInfo == null)
        {
            return strFileName;
        }
        int istart = 0;
        string strReName = string.Empty;
        bool Find = false;
        // Tries start times from 2 seconds before to 2 after, for example 998 to 1002 for a start
        // of 1000, and takes the first file found.
        for (int i = -2; i <= 2; i++)
        {
            istart = CurGameProcessInfo.start_t + i;
            strReName = AvatarUtility.GetPlayerID() + "_" + istart.ToString() + "_" + iCurGameIDX.ToString();
            string strpath1 = UnityPlatformUtils.GetPersistPath() + TagDef.m_LocalFoldName + "/" + strReName;
            if (File.Exists(strpath1))
            {
                Find = true;
                strFileName = strpath1;
                break;
            }
        }
        if (Find)
        {
            return strFileName;
        }
        // With no file found the path uses the exact start time, ready for a new file.
        strFileName = UnityPlatformUtils.GetPersistPath() + TagDef.m_LocalFoldName + "/"
            + AvatarUtility.GetPlayerID() + "_" + CurGameProcessInfo.start_t + "_" + iCurGameIDX.ToString();
        return strFileName;
    }

    public int GetReviewCount()
    {
        int iCount = 0;
        if (m_lstAllReView != null)
        {
            iCount = m_lstAllReView.Count;
        }
        return iCount;
    }

    public CfgDef.CFG_ReView GetRevireInfo(int idx)
    {
        // null for an empty list or an index out of range.
        if (m_lstAllReView == null || m_lstAllReView.Count == 0)
        {
            return null;
        }
        if (idx >= 0 && idx < m_lstAllReView.Count)
        {
            return m_lstAllReView[idx];
        }
        return null;
    }
    /// <summary>
    /// Replaces m_lstAllReView with the records in the file; a missing file leaves the list
    /// unchanged. Each record lies between "///start" and "///end": a tab-separated header line, a
    /// board line, then one line per player.
    /// </summary>
    public void ReadRevireFile(string strFileName)
    {
        string strPath = strFileName;
        bool isHaveFile = File.Exists(strPath);
        if (!isHaveFile)
        {
            return;
        }

        m_lstAllReView.Clear();

        string strvalue = File.ReadAllText(strPath, Encoding.UTF8);
        StringReader sr = new StringReader(strvalue);
        string strLine = string.Empty;
        int iStatus = 0;
        bool bRead = false;
        while ((strLine = sr.ReadLine()) != null)
        {
            // Each start marker opens a new record and moves the line counter to 1.
            if (strLine == "///start")
            {
                CFG_ReView mRecord = new CFG_ReView();
                m_lstAllReView.Add(mRecord);
                bRead = true;
                iStatus++;
            }
            else if (strLine == "///end")
            {
                iStatus = 0;
                bRead = false;
            }
            else if (bRead)
            {
                // Header with 4, 5 or at least 9 fields: time, total bet, insurance, Omaha flag,
                // then jackpot, match ID, table ID, hand number and name; int.Parse throws on a
                // malformed number.
                if (iStatus == 1)
                {
                    string[] temstr = strLine.Split('\t');
                    if (temstr.Length == 4)
                    {
                        m_lstAllReView[m_lstAllReView.Count - 1].m_ServerTime = int.Parse(temstr[0]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_TotalBet = int.Parse(temstr[1]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_Insurance = int.Parse(temstr[2]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_IsOmhaGame = int.Parse(temstr[3]);
                    }
                    else if (temstr.Length == 5)
                    {
                        m_lstAllReView[m_lstAllReView.Count - 1].m_ServerTime = int.Parse(temstr[0]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_TotalBet = int.Parse(temstr[1]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_Insurance = int.Parse(temstr[2]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_IsOmhaGame = int.Parse(temstr[3]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_JackPot = int.Parse(temstr[4]);
                    }
                    else if (temstr.Length >= 9)
                    {
                        m_lstAllReView[m_lstAllReView.Count - 1].m_ServerTime = int.Parse(temstr[0]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_TotalBet = int.Parse(temstr[1]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_Insurance = int.Parse(temstr[2]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_IsOmhaGame = int.Parse(temstr[3]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_JackPot = int.Parse(temstr[4]);

                        m_lstAllReView[m_lstAllReView.Count - 1].m_GameID = long.Parse(temstr[5]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_iTableID = int.Parse(temstr[6]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_HandNum = int.Parse(temstr[7]);
                        m_lstAllReView[m_lstAllReView.Count - 1].strClubName = temstr[8];
                    }
                }
                else if (iStatus == 2)
                {
                    // Board line: the first field is skipped and empty fields are ignored.
                    m_lstAllReView[m_lstAllReView.Count - 1].m_CommunityPockers.Clear();
                    string[] temstr = strLine.Split('\t');
                    if (temstr.Length >= 1)
                    {
                        for (int j = 1; j < temstr.Length; j++)
                        {
                            if (temstr[j] != string.Empty)
                            {
                                m_lstAllReView[m_lstAllReView.Count - 1].m_CommunityPockers.Add(int.Parse(temstr[j]));
                            }
                        }
                    }
                }
                else
                {
                    // Player line with 10 fields or at least 11, the extra field being read before
                    // the cards; cards are '&'-separated, and a line with another field count
                    // still adds a role entry with default values.
                    CFG_ReRoleInfo mRoleInfo = new CFG_ReRoleInfo();
                    string[] temstr = strLine.Split('\t');
                    if (temstr.Length == 10)
                    {
                        mRoleInfo.m_RoleName = temstr[0];
                        mRoleInfo.m_CardType = temstr[1];
                        mRoleInfo.m_WinNum = int.Parse(temstr[2]);
                        mRoleInfo.m_RoleId = int.Parse(temstr[3]);
                        mRoleInfo.m_Head = int.Parse(temstr[4]);
                        mRoleInfo.m_isFold = int.Parse(temstr[5]);
                        mRoleInfo.m_isShowPoker = int.Parse(temstr[6]);
                        mRoleInfo.m_iBuyInsurance = int.Parse(temstr[7]);
                        mRoleInfo.m_iPayNum = int.Parse(temstr[8]);

                        string strTemp = temstr[9];
                        string[] strpocker = strTemp.Split('&');
                        mRoleInfo.m_lstCard.Clear();
                        for (int j = 0; j < strpocker.Length; j++)
                        {
                            if (strpocker[j] != string.Empty)
                            {
                                mRoleInfo.m_lstCard.Add(int.Parse(strpocker[j]));
                            }
                        }
                    }
                    else if (temstr.Length >= 11)
                    {
                        mRoleInfo.m_RoleName = temstr[0];
                        mRoleInfo.m_CardType = temstr[1];
                        mRoleInfo.m_WinNum = int.Parse(temstr[2]);
                        mRoleInfo.m_RoleId = int.Parse(temstr[3]);
                        mRoleInfo.m_Head = int.Parse(temstr[4]);
                        mRoleInfo.m_isFold = int.Parse(temstr[5]);
                        mRoleInfo.m_isShowPoker = int.Parse(temstr[6]);
                        mRoleInfo.m_iBuyInsurance = int.Parse(temstr[7]);
                        mRoleInfo.m_iPayNum = int.Parse(temstr[8]);
                        mRoleInfo.m_iDeuceSevenNum = int.Parse(temstr[9]);

                        string strTemp = temstr[10];
                        string[] strpocker = strTemp.Split('&');
                        mRoleInfo.m_lstCard.Clear();
                        for (int j = 0; j < strpocker.Length; j++)
                        {
                            if (strpocker[j] != string.Empty)
                            {
                                mRoleInfo.m_lstCard.Add(int.Parse(strpocker[j]));
                            }
                        }
                    }
                    m_lstAllReView[m_lstAllReView.Count - 1].m_lstAllRoleInfo.Add(mRoleInfo);
                }
                // Advances to the next line kind, so every line after the board line is read as a
                // player.
                iStatus++;
            }

        }

        sr.Close();
        sr.Dispose();
        sr = null;
    }
    #endregion

    public long GrtCurSoleID
    {
        // -1 without base info; it is a long, unlike the int match index.
        get {
            if (CurGameBaseInfo != null)
            {
                return CurGameBaseInfo.game_id;
            }
            return -1;
        }
    }
    public void OnSuspendGame(int OperGameID)
    {
        // The creator paused the match: the level time played so far is stored, the status and
        // pause time are updated, and listeners refresh.
        if (OperGameID != iCurGameIDX)
        {
            return;
        }
        bool bTableOver = false;
        // Unguarded: the process info must exist when this arrives.
        if (CurGameProcessInfo.match_status == GameStatus_Match.GSM_BREAK)
        {
            iLevelStartTime = -1;
        }
        else if (CurGameProcessInfo.match_status == GameStatus_Match.GSM_IN_PLAY)
        {
            // For example a level that started at 1000 and is paused at 1300 stores 300.
            iLevelStartTime = Singleton<ServerTime>.Instance.CurServerTime - CurGameProcessInfo.cur_level_t;
        }

        CurGameProcessInfo.match_status = GameStatus_Match.GSM_PAUSE_CREATOR;
        CurGameProcessInfo.cur_pause_t = Singleton<ServerTime>.Instance.CurServerTime;
        // If the viewed table has already stopped the pause takes effect at once; otherwise the
        // current hand is finished first.
        if (GetCurInTableID != -1 && CurTableInfo != null && CurTableInfo.table_status != TableStatus.TS_RUNNING)
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(21000073, "赛事已暂停"));
            bTableOver = true;
        }
        else if (GetCurInTableID != -1)
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(21000074, "结束当前手牌赛事暂停"));
        }

        foreach (Listener listener in lstListener)
        {
            if (listener != null)
            {
                listener.NoteRushGameStatus(bTableOver);
            }
        }
        foreach (Listener listener in lstListener)
        {
            if (listener != null)
            {
                listener.NoteRushBreakTime(0);
            }
        }
    }

    public void OnRestartGame(int OperGameID, int iNewBreaksTime, int iNewLevelStartTime)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }

        // Resumes play; a non-zero break time with breaks enabled in the options resumes into a
        // break instead.
        CurGameProcessInfo.cur_breaks_t = iNewBreaksTime;
        CurGameProcessInfo.cur_level_t = iNewLevelStartTime;
        iLevelStartTime = -1;

        CurGameProcessInfo.match_status = GameStatus_Match.GSM_IN_PLAY;
        if (CurGameOptions.is_break && iNewBreaksTime != 0) //当最新的休息时间不为空时那么赛事就是进入休息状态
        {
            CurGameProcessInfo.match_status = GameStatus_Match.GSM_BREAK;
        }
        
        HUDInfo.ShowErrorMsg(StringUtility.Localize(21000075, "赛事已经重新开始"));
        foreach (Listener listener in lstListener)
        {
            if (listener != null)
            {
                listener.NoteRushGameStatus(true);
            }
        }
        foreach (Listener listener in lstListener)
        {
            if (listener != null)
            {
                listener.NoteRushBreakTime(iNewBreaksTime);
            }
        }
    }

    public void ReCordCurPlayingFlag()
    {
        // Clears the saved last-room key only when it belongs to the current match, so a key for
        // another match survives.
        string strValue = PlayerPrefs.GetString("SY_PokerLastRoomID", string.Empty);
        if (strValue == string.Empty)
        {
            return;
        }

        //判断当前自己是否在游戏中
        if (iCurGameIDX.ToString() + iCurGameInvitation.ToString() == strValue)
        {
            PlayerPrefs.SetString("SY_PokerLastRoomID", string.Empty);
            PlayerPrefs.Save();
        }
    }

    public void OnRenderEnd()
    {
        // Tells listeners rendering has ended; unlike the other handlers it does not check a match
        // ID.
        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.NoteRendEndInSngGame();
            }
        }
    }
    public void OnSngGameOver(int OperGameID, GameProtocol.MatchRecord result)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }
        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.NoteSngGameEnd(result);
            }
        }
    }

    /// <summary>
    /// New level: a level reached after a break is flagged as bHalf, the process info moves to the
    /// new level, and the add-time limit is looked up again.
    /// </summary>
    public void OnSngLevelChange(int OperGameID, int iNewLevel, int iLevelTime)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }
        bool bHalf = false;
        if (CurGameProcessInfo != null)
        {
            if (CurGameProcessInfo.match_status == GameStatus_Match.GSM_BREAK)
            {
                bHalf = true;
            }
            CurGameProcessInfo.match_status = GameStatus_Match.GSM_IN_PLAY;
            CurGameProcessInfo.cur_level = iNewLevel;
            CurGameProcessInfo.cur_level_t = iLevelTime;
            CurGameProcessInfo.cur_breaks_t = 0;
        }
        // Past the late-registration level, pending applicants are dropped; for example with level
        // 3 set, reaching level 4 clears them.
        if (CurGameOptions.late_register_level != 0 && iNewLevel > CurGameOptions.late_register_level)
        {
            if (lstWaitArgeePlayerInfo != null)
                lstWaitArgeePlayerInfo.Clear();
        }

        // The process info and options must exist here, since neither is checked.
        iCurMaxAddTimes = Singleton<ConfSNGRise>.Instance.GetCurLvelMaxAddTimes(CurGameOptions.level_time_id, CurGameProcessInfo.cur_level);

        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.NoteLevelUp(iNewLevel, bHalf);
            }
        }
    }

    public void OnSngBreak(int OperGameID, int iSTime, int iEndTime)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }

        // A break begins; the break length in minutes from the rise config is shown only when
        // viewing a table.
        CurGameProcessInfo.match_status = GameStatus_Match.GSM_BREAK;
        CurGameProcessInfo.cur_breaks_t = iSTime;
        CfgDef.CFG_SNGRise mRaiseTime = Singleton<ConfSNGRise>.Instance.GetRiseDisByID(CurGameOptions.level_time_id);
        if (mRaiseTime != null && Singleton<GameMgr>.Instance.GetCurInTableID != -1)
        {
            string strInfo = StringUtility.Localize(21000086, "结束当前手牌休息{0}分钟");
            string str = string.Format(strInfo, mRaiseTime.m_halfTime);
            HUDInfo.ShowErrorMsg(str);
        }

        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.NoteRushGameStatus(false);
            }
        }
        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.NoteRushBreakTime(iSTime);
            }
        }

    }

    /// <summary>
    /// A player was moved to another table; table numbers shown to the player are 1-based, so table
    /// 0 is shown as 1.
    /// </summary>
    public void OnRoleLevelTable(int OperGameID, int iTableID, int iRoleID, int iToTableID)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }
        if (iRoleID == AvatarUtility.GetPlayerID())
        {
            // When watching a table other than the assigned one, the player is asked before going,
            // unless the destination is already the viewed table.
            if (iCurTableID != iCurInTableID)
            {
                if (iToTableID != iCurInTableID)
                {
                    UIRoot mUiRoot = GameObject.FindObjectOfType<UIRoot>();
                    if (mUiRoot != null)
                    {
                        string strtitle = StringUtility.Localize(20000020, "提示");
                        string strcontent = StringUtility.Localize(21000088, "您已被移动到第{0}号牌桌，是否立即前往？");

                        UIMessageBox.ShowMessage
                            (strtitle,
                                string.Format(strcontent, iToTableID + 1),
                                mUiRoot.gameObject,
                                "OnSureToSelfRoom",
                                iToTableID);
                    }
                }
            }
            else
            {
                // When viewing the assigned table the move is announced and the destination is
                // entered without the waiting block.
                string strContent = StringUtility.Localize(21000087, "您已加入第{0}号牌桌");
                HUDInfo.ShowErrorMsg(string.Format(strContent, iToTableID + 1));
                SendEnterTableMsg(iToTableID, false);
            }
            // The new assignment is stored in both cases.
            iCurTableID = iToTableID;
        }
        else if (iTableID == iCurInTableID)
        {
            //通知其他人玩家的移动
            //先清空数据
            if (CurTableInfo.run_value.cur_step == GameProtocol.MatchStep.MSP_SETTLE)
            {
                // Another player's seat at the viewed table is emptied only during settlement, so
                // the hand in progress is not disturbed.
                int iPosID = -1;
                GameProtocol.PosInfo_Match mOldPos = null;
                foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
                {
                    if (pos.player_id == iRoleID)
                    {
                        pos.player_id = 0;
                        pos.pos_status = GameProtocol.PosStatus_Match.PSM_AVAILABLE;
                        pos.hand1 = -1;
                        pos.hand2 = -1;
                        pos.hand3 = -1;
                        pos.hand4 = -1;
                        pos.remaining = 0;
                        pos.hand_bet = 0;
                        pos.round_bet = 0;
                        pos.is_auto = false;
                        iPosID = pos.pos_id;
                        mOldPos = pos;
                        break;
                    }
                }
                if (iPosID != -1 && mOldPos != null)
                {
                    foreach (Listener lsn in lstListener)
                    {
                        if (lsn != null)
                        {
                            lsn.NotePlayerLevelPos(iPosID, mOldPos, iRoleID);
                        }
                    }
                }
            }

        }

    }

    public void OnRoleEnterTable(int OperGameID, int iTableID, int iRoleID, int iPosID, int iJetton, int iMsgTime)
    {
        // Seats a player at the viewed table in the waiting status with the given stack and
        // cleared cards.
        if (OperGameID != iCurGameIDX || iTableID != iCurInTableID)
        {
            return;
        }


        GameProtocol.PosInfo_Match mChangePos = null;
        foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
        {
            if (pos.pos_id == iPosID)
            {
                pos.player_id = iRoleID;
                pos.pos_status = GameProtocol.PosStatus_Match.PSM_WAIT;
                pos.hand1 = -1;
                pos.hand2 = -1;
                pos.hand3 = -1;
                pos.hand4 = -1;
                pos.remaining = iJetton;
                pos.hand_bet = 0;
                pos.round_bet = 0;
                pos.is_auto = false;
                mChangePos = pos;
                if (iRoleID == AvatarUtility.GetPlayerID())
                {
                    MainPosInfo = mChangePos;
                }
                break;
            }
        }

        // For the local player the assignment and player info are updated, creating the info when
        // missing.
        if (iRoleID == AvatarUtility.GetPlayerID())
        {
            iCurTableID = iTableID;
            if (MainRoleInfo == null)
            {
                MainRoleInfo = new CfgDef.SNG_PlayerInfo();
                MainRoleInfo.m_id = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo.roleid;
                MainRoleInfo.m_strName = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo.name;
                MainRoleInfo.m_icon = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo.icon;
                MainRoleInfo.m_eunStatus = GameProtocol.PlayerStatus.PS_IN_THE_GAME;
                MainRoleInfo.m_iCurTableID = iTableID;
                MainRoleInfo.m_iCurBet = iJetton;
            }
            else
            {
                MainRoleInfo.m_iCurTableID = iTableID;
                MainRoleInfo.m_iCurBet = iJetton;
                MainRoleInfo.m_eunStatus = GameProtocol.PlayerStatus.PS_IN_THE_GAME;
            }
        }

        if (mChangePos != null)
        {
            foreach (Listener lsn in lstListener)
            {
                if (lsn != null)
                {
                    lsn.NotePlayerSitDownPos(mChangePos, iRoleID, iMsgTime);
                }
            }
        }
    }


    /// <summary>
    /// A table closed: it leaves the table list, and if it was the viewed table the player is sent
    /// elsewhere.
    /// </summary>
    public void OnTableClose(int OperGameID, int iTableID, List<int> lstCurPlayerTable)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }
        if (lstTable != null && lstTable.Contains(iTableID))
        {
            lstTable.Remove(iTableID);
        }

        UISNGRecordView mView = UIFormManager.GetForm<UISNGRecordView>();
        if (mView != null && mView.IsShowed())
        {
            mView.RusnDownTableList();
        }

        if (iTableID == iCurInTableID)
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(21000112, "当前牌桌已被拆桌"));
            // A player without an assigned table jumps to a random table from the list supplied,
            // or leaves the game screen and resets when there is none.
            if (iCurTableID == -1)
            {
                if (lstCurPlayerTable != null && lstCurPlayerTable.Count != 0)
                {
                    int iRan = UnityEngine.Random.Range(0, lstCurPlayerTable.Count);
                    if (iRan >= 0 && iRan < lstCurPlayerTable.Count)
                    {
                        //跳
                        SendEnterTableMsg(lstCurPlayerTable[iRan], false);
                    }
                }
                else
                {
                    ClearGameDate();
                    UIFormManager.CloseForm<UIGame>();
                }
            }
            else if (iTableID != iCurTableID)
            {
                // A player assigned elsewhere returns to the assigned table.
                SendEnterTableMsg(iCurTableID, false);
            }
        }
    }


    /// <summary>
    /// The local player is out: assignment, seat and status are cleared, and listeners receive the
    /// rank and whether a seat was vacated.
    /// </summary>
    public void OnMainRoleFinish(int OperGameID, int iRank)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }
        iCurTableID = -1;
        CurPlayerStatus = GameProtocol.PlayerStatus.PS_FAILURE;
        MainPosInfo = null;
        bool bRushSelf = false;
        if (CurTableInfo != null && CurTableInfo.pos_info != null)
        foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
        {
            if (pos.player_id == AvatarUtility.GetPlayerID())
            {
                pos.player_id = 0;
                pos.pos_status = GameProtocol.PosStatus_Match.PSM_AVAILABLE;
                pos.hand1 = -1;
                pos.hand2 = -1;
                pos.hand3 = -1;
                pos.hand4 = -1;
                pos.remaining = 0;
                pos.hand_bet = 0;
                pos.round_bet = 0;
                pos.is_auto = false;
                bRushSelf = true;
                break;
            }
        }

        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.NoteMainRoleFinshSNG(iRank, bRushSelf);
            }
        }
    }

    public void OnBulidSetBanSuccess(int OperGameID, int iRoleID, int iNewBan)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }
        // A local ban updates MainRoleInfo; any other player is looked up in lstAllPlayerInfo.
        if (iRoleID == AvatarUtility.GetPlayerID() && MainRoleInfo != null)
        {
            MainRoleInfo.m_iCurBan = iNewBan;
        }
        else if (lstAllPlayerInfo != null)
        {
            foreach (CfgDef.SNG_PlayerInfo pos in lstAllPlayerInfo)
            {
                if (pos.m_id == iRoleID)
                {
                    pos.m_iCurBan = iNewBan;
                    break;
                }
            }
        }
        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.NoteRoleBanChange(iRoleID, iNewBan);
            }
        }

    }

    public List<CfgDef.SNG_PlayerInfo> GetTalkBlackList()
    {
        // Returns a new list of players with ban value 1; empty when no players are known.
        List<CfgDef.SNG_PlayerInfo> mblack = new List<SNG_PlayerInfo>();
        if (lstAllPlayerInfo == null || lstAllPlayerInfo.Count == 0)
        {
            return mblack;
        }

        foreach (CfgDef.SNG_PlayerInfo pinfo in lstAllPlayerInfo)
        {
            if (pinfo.m_iCurBan == 1)
            {
                mblack.Add(pinfo);
            }
        }
        return mblack;
    }
    public void OnChangeSpeekBan(int OperGameID, int iNewBan, bool bNote = false)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }
        // bNote selects the text shown when the change is announced, otherwise a confirmation
        // text; the stored flag is the same either way.
        bCanSpeek = iNewBan == 0;
        if (bNote)
        {
            if (iNewBan == 0)
            {
                HUDInfo.ShowErrorMsg(StringUtility.Localize(21000115, "赛事创建者已经恢复聊天"));
            }
            else
            {
                HUDInfo.ShowErrorMsg(StringUtility.Localize(21000116, "赛事创建者已经禁止聊天"));
            }
        }
        else 
        {
            if (iNewBan == 0)
            {
                HUDInfo.ShowErrorMsg(StringUtility.Localize(21000117, "恢复聊天成功"));
            }
            else
            {
                HUDInfo.ShowErrorMsg(StringUtility.Localize(21000118, "禁止聊天成功"));
            }
        }
        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.NoteTalkingStatusChange(bCanSpeek);
            }
        }
    }

    public List<int> GetCurDownTableList
    {
        get { return lstTable; }
    }

    public void CancelAutoStatus(int OperGameID, int iTableID)
    {
        if (OperGameID != iCurGameIDX || iTableID != iCurInTableID)
        { 
            return;
        }
        // Clears the local seat's auto flag and tells listeners with no seat ID.
        if (MainPosInfo != null)
        {
            MainPosInfo.is_auto = false;
        }
        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.NoteLevelStatusChange(true ,false, -1);
            }
        }
    }

    public void BeNotePosLeveChangeStatusChanged(int OperGameID, int iTableID, int iPosID, bool bLevel)
    {
        // Sets a seat's auto flag at the viewed table; the local seat is reported to listeners as
        // the main role.
        if (OperGameID != iCurGameIDX || iTableID != iCurInTableID)
        {
            return;
        }

        if (CurTableInfo == null )
        {
            return;
        }
        bool bMainRole = false;
        if (MainPosInfo != null && MainPosInfo.pos_id == iPosID)
        {
            MainPosInfo.is_auto = bLevel;
            bMainRole = true;
        }
        else
        {
            foreach (GameProtocol.PosInfo_Match pos in CurTableInfo.pos_info)
            {
                if (pos.pos_id == iPosID)
                {
                    pos.is_auto = bLevel;
                    break;
                }
            }
        }
        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.NoteLevelStatusChange(bMainRole, bLevel, iPosID);
            }
        }

        

    }

    /// <summary>
    /// A player added to the match, possibly at a table: they join the sign-in list, leave the
    /// viewed table's lookers, and a non-empty table list replaces the stored one.
    /// </summary>
    public void NoteAddPlayerOrDesk(int OperGameID, GameProtocol.NoticeAddPlayerOrDesk info)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }

        CfgDef.SNG_PlayerInfo mNewS = new SNG_PlayerInfo();
        mNewS.m_id = info.player_info.role_info.role_id;
        mNewS.m_icon = info.player_info.role_info.role_icon;
        mNewS.m_strName = info.player_info.role_info.role_name;
        mNewS.m_eunStatus = info.player_info.role_status;
        mNewS.m_iCurBet = info.player_info.cur_jetton;
        mNewS.m_iCurRank = info.player_info.game_ranking;
        mNewS.m_iCurTableID = info.player_info.table_id;
        mNewS.m_iCurBan = info.player_info.ban;
        mNewS.m_iSignTime = info.player_info.sign_up_t;
        if (mNewS.m_id == AvatarUtility.GetPlayerID())
        {
            MainRoleInfo = mNewS;
        }
        AddSignPlayer(mNewS);

        // A new player at the viewed table stops being a looker, and the record view refreshes if
        // it is open.
        if (iCurInTableID == info.table_id)
        {
            GameProtocol.PlayerInfo_Simp mOldS = null;
            foreach (GameProtocol.PlayerInfo_Simp ss in lstTableLooker)
            {
                if (ss.role_id == mNewS.m_id)
                {
                    mOldS = ss;
                    break;
                }
            }
            if (mOldS != null)
            {
                lstTableLooker.Remove(mOldS);
                UISNGRecordView mView = UIFormManager.GetForm<UISNGRecordView>();
                if (mView != null && mView.IsShowed())
                {
                    mView.RushPlayerList();
                    mView.RushLookerInfo();
                }
            }
        }
        if (info.table_list != null && info.table_list.Count != 0)
        {
            lstTable = info.table_list;
            UISNGRecordView mView = UIFormManager.GetForm<UISNGRecordView>();
            if (mView != null && mView.IsShowed())
            {
                mView.RusnDownTableList();
            }
        }
    }

    public List<GameProtocol.PlayerInfo_Simp> GetCurTableLookerList
    {
        get { return lstTableLooker; }
    }
    public void NoteLookerIn(int OperGameID, GameProtocol.PlayerInfo_Simp looker)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }
        // A looker who is already listed is replaced, so each role appears once.
        if (lstTableLooker == null)
        {
            lstTableLooker = new List<GameProtocol.PlayerInfo_Simp>();
            lstTableLooker.Clear();
        }
        GameProtocol.PlayerInfo_Simp mOldS = null;
        foreach (GameProtocol.PlayerInfo_Simp sp in lstTableLooker)
        {
            if (sp.role_id == looker.role_id)
            {
                mOldS = sp;
                break;
            }
        }
        if (mOldS != null)
        {
            lstTableLooker.Remove(mOldS);
        }
        lstTableLooker.Add(looker);

        UISNGRecordView mView = UIFormManager.GetForm<UISNGRecordView>();
        if (mView != null && mView.IsShowed())
        {
            mView.RushLookerInfo();
        }
    }

    public void NoteLookerOut(int OperGameID, int iPlayerID)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }
        // Nothing happens when the look list is empty.
        if (lstTableLooker == null || lstTableLooker.Count == 0)
        {
            return;
        }
        GameProtocol.PlayerInfo_Simp mOldS = null;
        foreach (GameProtocol.PlayerInfo_Simp sp in lstTableLooker)
        {
            if (sp.role_id == iPlayerID)
            {
                mOldS = sp;
                break;
            }
        }
        if (mOldS != null)
        {
            lstTableLooker.Remove(mOldS);
        }

        UISNGRecordView mView = UIFormManager.GetForm<UISNGRecordView>();
        if (mView != null && mView.IsShowed())
        {
            mView.RushLookerInfo();
        }
    }

    public int GetPlayerTableIDByRoleID(int iRoleID)
    {
        // Returns the table of a signed-up player, or -1 when not found.
        int iTableID = -1;
        if (lstSignInPlayerInfo != null && lstSignInPlayerInfo.Count != 0)
        {
            foreach (CfgDef.SNG_PlayerInfo spinfo in lstSignInPlayerInfo)
            {
                if (spinfo.m_id == iRoleID)
                {
                    iTableID = spinfo.m_iCurTableID;
                    break;
                }
            }
        }
        return iTableID;
    }

    public void NoticeNewPlayerInMatch(int OperGameID, GameProtocol.PlayerInfo_Simp playerinfo)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }

        // Appends the newcomer to lstAllPlayerInfo as a looker.
        if (lstAllPlayerInfo == null)
        {
            lstAllPlayerInfo = new List<SNG_PlayerInfo>();
            lstAllPlayerInfo.Clear();
        }

        CfgDef.SNG_PlayerInfo mNewplayer = new SNG_PlayerInfo();
        mNewplayer.m_id = playerinfo.role_id;
        mNewplayer.m_icon = playerinfo.role_icon;
        mNewplayer.m_strName = playerinfo.role_name;
        mNewplayer.m_eunStatus = GameProtocol.PlayerStatus.PS_LOOKER;

        lstAllPlayerInfo.Add(mNewplayer);
    }



    public void NoticePlayerTableStart(int OperGameID)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }

        // Only a player assigned to a table other than the one being viewed is told that their
        // table started.
        if (iCurTableID == -1 || iCurInTableID == iCurTableID)
        {
            return;
        }

        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.NoteMyTableStart();
            }
        }
    }



    /// <summary>
    /// Late registration is over: listeners refresh and a notice states the player count and how
    /// many places are paid.
    /// </summary>
    public void OnNoticeBuyinOver(int OperGameID)
    {
        if (OperGameID != iCurGameIDX)
        {
            return;
        }

        //update btn,数据请求
        foreach (Listener lsn in lstListener)
        {
            if (lsn != null)
            {
                lsn.NoticeSNGBuyinOver();
            }
        }

        string strValue = string.Empty;
        // The normal award type takes the rank count of the last bonus entry for this player
        // count, and shows no notice when the table has none.
        if (GetCurGameOptions.award_type == GameProtocol.GameAwardType.GWT_NORMAL)
        {
            List<CFG_SNGBonus> lstReward = Singleton<ConfSNGBonus>.Instance.GetRewardByPlayerNum(GetCurSignInNum);
            if (lstReward == null || lstReward.Count == 0)
            {
                return;
            }
            int iNum = lstReward[lstReward.Count - 1].m_RankNum;
            strValue = string.Format(StringUtility.Localize(21000172, "延时报名阶段结束，本次比赛共{0}人参加，奖励圈人数{1}名"), GetCurSignInNum, iNum);
        }
        else if (GetCurGameOptions.award_type == GameProtocol.GameAwardType.GWT_FIXED_RATE)
        {
            // Fixed rate: the percentage of players rounded up, for example 20% of 23 gives
            // ceil(4.6) = 5, then adjusted by the bonus config.
            int iAwardCount = Mathf.CeilToInt(GetCurGameOptions.award_param * GetCurSignInNum * 1.0f / 100);
            iAwardCount = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(GameMgr.Instance.GetCurSignInNum, iAwardCount);
            strValue = string.Format(StringUtility.Localize(21000172, "延时报名阶段结束，本次比赛共{0}人参加，奖励圈人数{1}名"), GetCurSignInNum, iAwardCount);
        }
        else
        {
            // Fixed count: the configured count, lowered to the player count and adjusted when
            // fewer players joined.
            int iNum = GetCurGameOptions.award_param;
            if (GameMgr.Instance.GetCurSignInNum < iNum)
            {
                iNum = GameMgr.Instance.GetCurSignInNum;
                iNum = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(GameMgr.Instance.GetCurSignInNum, iNum,true);
            }
            strValue = string.Format(StringUtility.Localize(21000172, "延时报名阶段结束，本次比赛共{0}人参加，奖励圈人数{1}名"), GetCurSignInNum, iNum);
        }
        UITopNotice.AddNotice_GameTimer(strValue);
    }
    
    public string GetCurGameDis
    {
        get
        {
            // Same concatenation as the saved last-room key, for example match 12 with invitation
            // 345 gives "12345".
            return iCurGameIDX.ToString() + iCurGameInvitation.ToString();
        }
    }
}
