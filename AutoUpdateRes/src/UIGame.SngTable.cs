/*
 * Drives the SNG tournament table view inside UIGame: it rebuilds seats, pots, public cards and
 * the table-status banner from GameMgr's current table info, then patches that view as per-action,
 * per-street and end-of-hand notices arrive. SetTableDetailInfo is the full refresh. It routes
 * seats through ShowAllPosInfo, which maps each server seat to a client slot and hands the local
 * player's seat to OnMainPlaySitDownInSng, and then RushTableStatus sets the banner and its
 * one-second timers. Slot 0 of arrPlayerItem keeps the local player's server seat in
 * mPlayerInfo.mIdx, and several server-to-client seat conversions measure from it, so that seat
 * must be stored before they run. Timers use string-named Invoke and coroutine calls, so each
 * restart cancels the earlier repeat first.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using CfgDef;

public partial class UIGame : UIForm, FriendMgr.Listener, PlayerMain.Listener, GameMgr.Listener, RoomMgr.Listener
{
    /// <summary>
    /// 刷新牌桌信息  状态等
    /// </summary>
    /// <param name="isReConnect"></param>
    void SetTableDetailInfo(bool isReConnect)
    {
        // A missing table or seat list closes the whole form instead of drawing a partial table,
        // because every later step reads both without further checks.
        if (Singleton<GameMgr>.Instance.GetCurTableInfo == null || Singleton<GameMgr>.Instance.GetCurTableInfo.pos_info == null)
        {
            OnClose();
            Debug.Log("table info is null");
            return;
        }
        // Any status other than running draws the seats with the flag set to true and stops there.
        // Only a running table also gets the pot, the action countdown, the river offer and the
        // public cards.
        if (Singleton<GameMgr>.Instance.GetCurTableInfo.table_status != TableStatus.TS_RUNNING)
        {
            ShowAllPosInfo(true, Singleton<GameMgr>.Instance.GetCurTableInfo.pos_info);
        }
        else
        {
            ShowAllPosInfo(false, Singleton<GameMgr>.Instance.GetCurTableInfo.pos_info);
            UpdateBasePotInSng();
            // run_value can be null on a running table. In that case the countdown and the river
            // offer are skipped, but the pot and the public cards below still refresh.
            if (Singleton<GameMgr>.Instance.GetCurTableInfo.run_value != null)
            {
                // A value of -1 in either the acting seat or the deadline skips the countdown
                // entirely.
                if (Singleton<GameMgr>.Instance.GetCurTableInfo.run_value.cur_oper_pos != -1 && Singleton<GameMgr>.Instance.GetCurTableInfo.run_value.oper_timeout != -1)
                {
                    // Worked example: oper_timeout 1000 at server time 990 gives 1000 - 990 - 3 =
                    // 7, so a 7 countdown is shown. With 3 or fewer left the result is at most 0
                    // and no countdown appears.
                    int mCurDelayTime = Singleton<GameMgr>.Instance.GetCurTableInfo.run_value.oper_timeout - Singleton<ServerTime>.Instance.CurServerTime - 3;
                    // The acting seat is recorded even when no countdown is shown, because
                    // RushPalyerDeskInfo compares later action notices against it to decide when
                    // to advance.
                    Singleton<GameMgr>.Instance.iCurrOperPosIDX = Singleton<GameMgr>.Instance.GetCurTableInfo.run_value.cur_oper_pos;
                    if (mCurDelayTime > 0)
                    {
                        ShowPlayerOperCD(Singleton<GameMgr>.Instance.iCurrOperPosIDX, mCurDelayTime);
                    }
                }

                // Only offered on the river step once the main player has folded or is in a later
                // status, since the comparison relies on PSM_FOLD ordering below those states.
                if (Singleton<GameMgr>.Instance.GetCurTableInfo.run_value.cur_step == MatchStep.MSP_DEAL_RIVER && Singleton<GameMgr>.Instance.GetMainRolePosInfo != null && Singleton<GameMgr>.Instance.GetMainRolePosInfo.pos_status >= PosStatus_Match.PSM_FOLD)
                {
                    // public_card may be null or hold fewer than five cards. Only then can the
                    // player still be offered a look at the cards that were never dealt.
                    List<int> currval = Singleton<GameMgr>.Instance.GetCurTableInfo.run_value.public_card;
                    if (currval == null || currval.Count < 5)
                    {
                        // The MORE_CARD client switch gates the offer. When it is off, the panel
                        // is hidden even though the hand qualifies.
                        bool bOpen = ClientSwitchUtility.GetSwitch(ClientSwitchType.MORE_CARD);
                        if (bOpen)
                        {
                            goCheckNextPokers.SetActive(true);
                            if (currval == null)
                            {

                                // A null card list is priced as zero cards dealt, on the same
                                // scale as the card count used in the else branch.
                                SetNextPokersPrice(0);
                            }
                            else
                                SetNextPokersPrice(currval.Count);
                        }
                        else
                        {
                            goCheckNextPokers.SetActive(false);
                        }
                    }
                }
            }

            // These refresh on every running table, whether or not run_value was present.
            RushSngPotInfo();
            RushSngPubCardsInfo();

        }
    }

    void ShowAllPosInfo(bool IsRusState, List<PosInfo_Match> allposinfo, bool bBegin = false)
    {
        // The seat list must match the slot count exactly. For example, five entries against six
        // slots closes the form rather than leaving one slot stale.
        if (allposinfo.Count != arrPlayerItem.Length)
        {
            OnClose();
            Debug.Log("pos info num is wrong");
            return;
        }
        bool bIsOmaha = Singleton<GameMgr>.Instance.GetCurGameOptions.tp_type == GameProtocol.TP_Type.TP_OMAHA;

        // The main-role item and the expression button are hidden up front, and only
        // OnMainPlaySitDownInSng shows them again. They therefore stay hidden when the local
        // player is not in the seat list.
        if (mMainRoleItem)
        {
            mMainRoleItem.gameObject.SetActive(false);
        }
        goExpression.SetActive(false);

        foreach (PosInfo_Match mPosInfo in allposinfo)
        {
            int mCliPos = -1;
            // With bBegin set, seats are converted relative to the server seat already stored in
            // slot 0. Otherwise -1 is passed as the reference seat.
            if (bBegin)
            {
                mCliPos = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mPosInfo.pos_id);
            }
            else
            {
                mCliPos = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(-1, mPosInfo.pos_id);
            }
            // Seats that map outside the slot array are skipped silently.
            if (mCliPos < 0 || mCliPos >= arrPlayerItem.Length)
            {
                continue;
            }
            // For other players, a player_id of 0 takes the InitSNGPosState path instead of a
            // sit-down. A nonzero id whose simple info is not cached leaves that slot untouched.
            if (mPosInfo.player_id != AvatarUtility.GetPlayerID())
            {
                arrPlayerItem[mCliPos].isOmahaGame = bIsOmaha;
                if (mPosInfo.player_id == 0)
                {
                    arrPlayerItem[mCliPos].InitSNGPosState(mPosInfo.pos_id, mPosInfo);
                }
                else
                {
                    SNG_PlayerInfo mOtherPlayerInfo = Singleton<GameMgr>.Instance.GetPlayerSimpleInfoByPlayerID(mPosInfo.player_id, false);
                    if (mOtherPlayerInfo != null)
                    {
                        arrPlayerItem[mCliPos].PlayerSitDownInSng(mOtherPlayerInfo, IsRusState, mPosInfo, false);
                    }
                }
            }
            else
            {
                OnMainPlaySitDownInSng(mPosInfo.pos_id, IsRusState, mPosInfo, bIsOmaha);
            }
        }
        // Any pending TipsNotStart invoke is cancelled before the status banner is rebuilt.
        CancelInvoke("TipsNotStart");
        RushTableStatus();

    }

    /// <summary>
    /// Slot 0 is hidden and given the local player's server seat, so later seat conversions measure
    /// from it. mMainRoleItem draws the local player in its place. The guard checks only
    /// arrPlayerItem, so mMainRoleItem must already exist.
    /// </summary>
    void OnMainPlaySitDownInSng(int mposition, bool IsRusState, PosInfo_Match mPosInfo, bool isOmaha)
    {
        if (arrPlayerItem != null && arrPlayerItem.Length >= 1)
        {
            arrPlayerItem[0].mPlayerInfo.mIdx = mposition;
            arrPlayerItem[0].mPlayerInfo.isSng = true;
            arrPlayerItem[0].isOmahaGame = isOmaha;
            arrPlayerItem[0].HideGameObject(true);
            mMainRoleItem.gameObject.SetActive(true);
            mMainRoleItem.isOmahaGame = isOmaha;
            mMainRoleItem.PlayerSitDownInSng(Singleton<GameMgr>.Instance.GetMainRoleInfo, IsRusState, mPosInfo, true);
            goExpression.SetActive(true);
        }
    }

    /// <summary>
    /// 刷新比赛状态
    /// </summary>
    void RushTableStatus()
    {
        // Both countdown repeats are cancelled and both start buttons hidden first. That way a
        // status change never leaves the previous countdown ticking or a stale banner visible, and
        // each branch below shows just its own banner.
        CancelInvoke("RushHalfTimeOnHalf");
        CancelInvoke("RushStopTime");
        btnBegin.gameObject.SetActive(false);
        spBtnBegin.gameObject.SetActive(false);
        if (Singleton<GameMgr>.Instance.GetCurTableInfo.table_status == TableStatus.TS_PAUSE)
        {
            spBtnBegin.gameObject.SetActive(true);
            lbBtnBegin.text = StringUtility.Localize(21000055, "赛事暂停中");
            // The pause end is cur_pause_t plus a fixed 1800. For example, a pause at 5000 ends at
            // 6800, so at server time 6000 tsTime is 800 and the countdown starts. If the end has
            // already passed, only the banner text shows.
            iCurStopEndTime = Singleton<GameMgr>.Instance.GetCurProcessInfo.cur_pause_t + 1800;

            int tsTime = iCurStopEndTime - Singleton<ServerTime>.Instance.CurServerTime;
            if (tsTime > 0)
            {
                // The first tick runs at once so the label is filled immediately, and then it
                // repeats every second.
                RushStopTime();
                InvokeRepeating("RushStopTime", 1, 1);
            }

        }
        else if (Singleton<GameMgr>.Instance.GetCurTableInfo.table_status == TableStatus.TS_WAIT_HAND)
        {
            spBtnBegin.gameObject.SetActive(true);
            lbBtnBegin.text = StringUtility.Localize(21000056, "等待同步发牌");
        }
        else if (Singleton<GameMgr>.Instance.GetCurTableInfo.table_status == TableStatus.TS_BREAK)
        {
            spBtnBegin.gameObject.SetActive(true);
            lbBtnBegin.text = StringUtility.Localize(21000057, "休息中");

            // When no rise config exists for level_time_id, mGive_Second stays -1. The end time
            // then falls just before the break start, tsTime is negative, and no countdown starts.
            // With an m_halfTime of 5, 300 is added to cur_breaks_t.
            int mGive_Second = -1;
            CFG_SNGRise mICF = Singleton<ConfSNGRise>.Instance.GetRiseDisByID(Singleton<GameMgr>.Instance.GetCurGameOptions.level_time_id);
            if (mICF != null)
            {
                mGive_Second = mICF.m_halfTime * 60;
            }
            iCurHalfEndTime = Singleton<GameMgr>.Instance.GetCurProcessInfo.cur_breaks_t + mGive_Second;
            int tsTime = iCurHalfEndTime - Singleton<ServerTime>.Instance.CurServerTime;
            if (tsTime > 0)
            {
                RushHalfTimeOnHalf();
                InvokeRepeating("RushHalfTimeOnHalf", 1, 1);
            }
        }
        else if (Singleton<GameMgr>.Instance.GetCurTableInfo.table_status == TableStatus.TS_WAITING || Singleton<GameMgr>.Instance.GetCurTableInfo.table_status == TableStatus.TS_WAITING || Singleton<GameMgr>.Instance.GetCurTableInfo.table_status == TableStatus.TS_WAITING)
        {
            // Waiting for new players shows only a banner, with no countdown.
            spBtnBegin.gameObject.SetActive(true);
            lbBtnBegin.text = StringUtility.Localize(21000058, "等待新玩家");
        }
        else if (Singleton<GameMgr>.Instance.GetCurTableInfo.table_status == TableStatus.TS_WAIT_RETURN)
        {
            spBtnBegin.gameObject.SetActive(true);
            lbBtnBegin.text = StringUtility.Localize(21000158, "等待玩家返回牌桌");
        }
    }



    /// <summary>
    /// 底池变化
    /// </summary>
    /// <param name="isAnte">true 是盲注池</param>
    public void UpdateBasePotInSng(bool isAnte = false)
    {
        // A total of zero blanks the label. Any other total is shown as the localized caption
        // followed by the currency-formatted amount.
        int mpot = 0;
        if (isAnte)
        {
            // The ante path sums the table's ante list, while the default path totals all current
            // pots. Both pass bSNG through.
            mpot = AvatarUtility.GetAntePots(Singleton<GameMgr>.Instance.GetCurTableInfo.ante, bSNG);
        }
        else
        {
            mpot = AvatarUtility.GetCurrentAllPotNum(bSNG);
        }
        if (mpot != 0)
        {

            lbBasePot.text = StringUtility.Localize(20000115, "底池：") + StringUtility.ToCurrency(mpot);

        }
        else
        {
            lbBasePot.text = string.Empty;

        }

    }

    /// <summary>
    /// 刷新底池信息
    /// </summary>
    /// <param name="isShowMainPot">显示的是不是全开对战主池金额</param>
    void RushSngPotInfo(bool isShowMainPot = false)
    {
        // The main-pot mode shows the ante total and passes true directly instead of bSNG.
        if (isShowMainPot)
        {
            mPotItem.gameObject.SetActive(true);


            mPotItem.ShowMainPot(AvatarUtility.GetAntePots(Singleton<GameMgr>.Instance.GetCurTableInfo.ante, true));
        }
        else
        {
            mPotItem.gameObject.SetActive(false);
            // With no pot entries the pot item stays hidden and nothing is drawn.
            if (Singleton<GameMgr>.Instance.GetCurPotsInfo == null || Singleton<GameMgr>.Instance.GetCurPotsInfo.Count == 0)
            {
                return;
            }

            // The item is shown only after UpdatePotInfo has filled it.
            UpdatePotInfo(Singleton<GameMgr>.Instance.GetCurPotsInfo);

            mPotItem.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 发牌瞬间刷新公共牌信息
    /// </summary>
    public void RushSngPubCardsInfo()
    {
        // All cards are hidden first so no stale board remains. Fewer than three public cards
        // means no flop yet, so the whole row is hidden.
        mCommunityPockers.HideAllPokers();

        if (Singleton<GameMgr>.Instance.GetCurPubPokers == null || Singleton<GameMgr>.Instance.GetCurPubPokers.Count < 3)
        {
          mCommunityPockers.gameObject.SetActive(false);
        }
        else
        {
          mCommunityPockers.gameObject.SetActive(true);
          mCommunityPockers.InitInfo(Singleton<GameMgr>.Instance.GetCurPubPokers);
        }
    }

    /// <summary>
    /// 操作了报名按钮之后状态刷新
    /// </summary>
    /// <param name="bWait"></param>
    /// <param name="iTableID"></param>
    public void RushSignInBtnStatus(bool bWait, int iTableID)
    {
        // The table id -1 means only the sign-in state is refreshed. Any other id also sends an
        // enter-table request for that table.
        RushDelaySignInStatus();
        if (iTableID != -1)
        {
            Singleton<GameMgr>.Instance.SendEnterTableMsg(iTableID, true);
        }

    }

    /// <summary>
    /// 取消倒计时
    /// </summary>
    public void CancelSignIn()
    {

    }

    /// <summary>
    /// 这个报名按钮不论是单桌报名  还是轮动报名  操作的时候都会被调用
    /// </summary>
    /// <param name="bArgee"></param>
    /// <param name="iTableID"></param>
    public void OnCreateMsgNote(bool bArgee, int iTableID)
    {
        // Same flow as RushSignInBtnStatus: refresh the delayed sign-in state, and request entry
        // only for a real table id.
        RushDelaySignInStatus();
        if (iTableID != -1)
        {
            Singleton<GameMgr>.Instance.SendEnterTableMsg(iTableID, true);
        }
    }

    /// <summary>
    /// 刷新选手名单
    /// </summary>
    public void RushPlayerList(bool bRushTips)
    {
        // bWaitDateRes marks a pending request for the record view. The first reply opens the view
        // once, and later replies only refresh a view that is already open.
        RusnCurPlayerMainRank();

        RushDelaySignInStatus();
        if (bWaitDateRes)
        {
            bWaitDateRes = false;
            if (mSngRecordView == null)
            {
                // If the flag is set but the view already exists, the flag is still cleared and
                // nothing else happens.
                mSngRecordView = UIFormManager.OpenForm<UISNGRecordView>(UILayerType.LATER_UP, ShowHideDirection.custom_ani, ShowHideDirection.custom_ani, UIAnchorType.CENTER, true, "UISNGRecordView", false, "UIGame");
                if (mSngRecordView)
                {
                    mSngRecordView.RushUi(s_bScreenH);
                }
            }
        }
        else if (mSngRecordView != null && mSngRecordView.isOpen)
        {
            {
                mSngRecordView.RushPlayerList();
            }
        }
    }

    /// <summary>
    /// 刷新选桌列表
    /// </summary>
    public void RushTablesList()
    {
        // The table list opens only on the reply to a pending request. The flag is cleared even
        // when the form already exists.
        if (bWaitTableRushReturn)
        {
            bWaitTableRushReturn = false;
            if (sngTables == null)
            {
                sngTables = UIFormManager.OpenForm<UISNGtableList>(UILayerType.LATER_UP, ShowHideDirection.custom_ani, ShowHideDirection.custom_ani, UIAnchorType.CENTER, true, "UISNGtableList", false, "UIGame");
                if (sngTables)
                {
                    sngTables.InitUI(false);
                }
            }
        }
    }

    /// <summary>
    /// 刷新牌桌状态
    /// </summary>
    /// <param name="mOper"></param>
    /// <param name="mposition"></param>
    /// <param name="isEnd"></param>
    public void RushPalyerDeskInfo(OperType mOper, int mposition, bool isEnd, int iMsgTime, bool bBet)
    {
        // The pot label is redrawn first for every action notice.
        UpdateBasePotInSng();
        bool isShowAni = StringUtility.isShowAnimtion(iMsgTime);
        // A position of -1 is applied to mMainRoleItem rather than to a seat slot. Any open
        // message box and pending raise-info invoke are cleared for that case.
        if (mposition == -1)
        {
            if (UIFormManager.IsActive<UIMessageBox>())
            {
                UIFormManager.CloseForm<UIMessageBox>();
            }
            CancelInvoke("ShowRaiseInfo");
            mMainRoleItem.UpdatePosInfo(mOper, isShowAni, bBet);

            // The fold animation plays only when the message is still fresh enough for animations.
            if (mOper == OperType.FOLD && isShowAni)
            {
              MainRoleFlopAnimtion();
            }
         

            // When the betting round ends, the countdown of the slot in mCurrentOperPosIDX is
            // stopped. Slot 0 with a seated local player is routed to mMainRoleItem because slot 0
            // itself is hidden. The index is then reset to -1, so a second end notice stops
            // nothing.
            if (isEnd)
            {
                HiedeRaiseInfo();
                if (mCurrentOperPosIDX != -1)
                {
                    if (mCurrentOperPosIDX == 0 && Singleton<GameMgr>.Instance.iGetCurMainRolePosID != -1)
                    {
                        mMainRoleItem.mPlayerInfo.EndCd();
                    }
                    else
                    {
                        arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd();
                    }
                    mCurrentOperPosIDX = -1;
                }
            }
            else
            {
                // Otherwise, if GameMgr's acting seat is the local player's, it advances to the
                // next seat after slot 0's server seat and starts a 15 countdown stamped with the
                // message time.
                if(Singleton<GameMgr>.Instance.iCurrOperPosIDX == Singleton<GameMgr>.Instance.iGetCurMainRolePosID)
                {
                    Singleton<GameMgr>.Instance.iCurrOperPosIDX = Singleton<GameMgr>.Instance.GetNextOperPos(arrPlayerItem[0].mPlayerInfo.mIdx);
                    ShowPlayerOperCD(Singleton<GameMgr>.Instance.iCurrOperPosIDX, 15, iMsgTime);
                }
                
            }
        }
        else
        {
            // Other seats are converted relative to slot 0's server seat. Positions that map
            // outside the slot array are ignored.
            int mCliPosID = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mposition);
            if (mCliPosID >= 0 && mCliPosID < arrPlayerItem.Length)
            {
                arrPlayerItem[mCliPosID].UpdatePosInfo(mOper, isShowAni, bBet);
                if (isEnd)
                {
                    HiedeRaiseInfo();
                    if (mCurrentOperPosIDX != -1)
                    {
                        if (mCurrentOperPosIDX == 0 && Singleton<GameMgr>.Instance.iGetCurMainRolePosID != -1)
                        {
                            mMainRoleItem.mPlayerInfo.EndCd();
                        }
                        else
                        {
                            arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd();
                        }
                        mCurrentOperPosIDX = -1;
                    }
                }
                else
                {

                    // The countdown moves on only when the reported seat is the one GameMgr holds
                    // as acting. A notice for any other seat leaves the countdown alone.
                    if (Singleton<GameMgr>.Instance.iCurrOperPosIDX == mposition)
                    {
                        Singleton<GameMgr>.Instance.iCurrOperPosIDX = Singleton<GameMgr>.Instance.GetNextOperPos(mposition);
                        // The last argument is true only when the action was an all-in.
                        ShowPlayerOperCD(Singleton<GameMgr>.Instance.iCurrOperPosIDX, 15, iMsgTime,mOper == GameProtocol.OperType.ALL_IN|| mOper == GameProtocol.OperType.ALL_IN);
                    }
                }
            }
        }
    }

    /// <summary>
    /// A thin wrapper that sends the SNG show-card notice to the shared OnShowPokerRes handler.
    /// </summary>
    public void OnShowPokerInSng(int iWhich, bool isshow)
    {
        OnShowPokerRes(iWhich, isshow);
    }

    /// <summary>
    /// A thin wrapper that passes all four hand cards, including the Omaha slots, to the shared
    /// handler.
    /// </summary>
    public void OnOtherRoleShowHandInSng(int ipos, int ihand1, int ihand2, int ihand3, int ihand4, int iMsgTime)
    {
        OnOtherRoleShowHand(ipos, ihand1, ihand2, ihand3, ihand4, iMsgTime);
    }

    /// <summary>
    /// 轮到我操作的时候的界面
    /// </summary>
    /// <param name="isOnRotate"></param>
    void DoMyActionInSng(bool isOnRotate)
    {
        // A preset action is used at most once, because isShowAudo is cleared here, and it is
        // never used when isOnRotate is set. mHeigh is the amount still owed: a high blind of 200
        // with a round bet of 50 gives 150.
        if (Singleton<RoomMgr>.Instance.isShowAudo && !isOnRotate)
        {
            Singleton<RoomMgr>.Instance.isShowAudo = false;
            if (Singleton<RoomMgr>.Instance.m_OperIdx != 0)
            {
                int mHeigh = Singleton<GameMgr>.Instance.m_HeightBlind - Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
                switch (Singleton<RoomMgr>.Instance.m_OperIdx)
                {
                    // Preset 1: FLOD always folds. CHECK_OR_FOLD folds when anything is owed and
                    // checks when nothing is, while a negative amount falls through to normal
                    // controls.
                    case 1:
                        {
                            if (Singleton<RoomMgr>.Instance.m_OperType == CfgDef.AduoOper.FLOD)
                            {
                                SendMessage(OperType.FOLD, 0);
                                return;
                            }

                            if (Singleton<RoomMgr>.Instance.m_OperType == CfgDef.AduoOper.CHECK_OR_FOLD)
                            {
                                if (mHeigh > 0)
                                {
                                    SendMessage(OperType.FOLD, 0);
                                    return;
                                }
                                else if (mHeigh == 0)
                                {
                                    SendMessage(OperType.CHECK, 0);
                                    return;
                                }
                            }
                            break;
                        }
                    // Preset 2: Check sends only when nothing is owed. CALL_SOME sends only when
                    // the amount owed equals m_AudoAddNum exactly, so a preset of 150 calls a 150
                    // bet but not a 300 one. All_In always sends the whole stack.
                    case 2:
                        {
                            if (Singleton<RoomMgr>.Instance.m_OperType == CfgDef.AduoOper.Check)
                            {
                                if (mHeigh == 0)
                                {
                                    SendMessage(OperType.CHECK, 0);
                                    return;
                                }
                            }
                            else if (Singleton<RoomMgr>.Instance.m_OperType == CfgDef.AduoOper.CALL_SOME)
                            {
                                if (mHeigh == Singleton<RoomMgr>.Instance.m_AudoAddNum)
                                {
                                    SendMessage(OperType.CALL, mHeigh);
                                    return;
                                }
                            }
                            else if (Singleton<RoomMgr>.Instance.m_OperType == CfgDef.AduoOper.All_In)
                            {
                                SendMessage(OperType.ALL_IN, Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining);
                                return;
                            }
                            break;
                        }
                    case 3:
                        {
                            // Preset 3 is honoured only in landscape layout.
                            if (!s_bScreenH)
                            {
                                break;
                            }
                            if (Singleton<RoomMgr>.Instance.m_OperType == CfgDef.AduoOper.All_In)
                            {
                                SendMessage(OperType.ALL_IN, Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining);
                                return;
                            }
                            else
                            {
                                // For this preset, owing the whole stack or more becomes an
                                // all-in. For example, owing 500 with 400 remaining sends ALL_IN
                                // 400, while owing 100 sends a CALL of 100.
                                if (mHeigh > 0)
                                {
                                    if (mHeigh >= Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining)
                                    {
                                        SendMessage(OperType.ALL_IN, Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining);
                                    }
                                    else
                                    {
                                        SendMessage(OperType.CALL, mHeigh);
                                    }
                                    return;
                                }
                            }

                            break;
                        }
                    default:
                        break;
                }
            }

            // This is reached only when no preset action was sent. The preset is cleared so it
            // cannot fire on a later turn, and the normal controls below are shown.
            Singleton<RoomMgr>.Instance.m_OperIdx = 0;
            Singleton<RoomMgr>.Instance.m_OperType = AduoOper.NONE;
            Singleton<RoomMgr>.Instance.m_AudoAddNum = 0;
        }

        bool value = false;
        // Landscape and portrait each have their own control panel, and both are told whether the
        // game is pot-limit Omaha.
        if (s_bScreenH)
        {
            mPlayeRiseInfo.ShowCtrlGroup(out value, Singleton<GameMgr>.Instance.GetCurGameOptions.is_pl_omaha);
        }
        else
        {
            mPlayeRiseInfoV.ShowCtrlGroup(Singleton<GameMgr>.Instance.GetCurGameOptions.is_pl_omaha, true);
        }
        // The extend-time button is refreshed every time the action controls appear.
        UpDateDelayTimeStatus();
    }

    /// <summary>
    /// 更新倒计时状态
    /// </summary>
    void UpDateDelayTimeStatus()
    {
        goAddTime.SetActive(true);
        lbSngAddTime.text = string.Empty;
        bool bCanOp = true;
        // Remaining extensions are the maximum minus those already used: 3 - 1 shows "2 left".
        // Zero or fewer shows 0 and blocks the button.
        int iSycSngNum = Singleton<GameMgr>.Instance.GetCurMaxAddTimes - Singleton<GameMgr>.Instance.GetCutTotalAddTimes;
        if (iSycSngNum > 0)
        {
            lbSngAddTime.text = string.Format(StringUtility.Localize(21000142, "剩余{0}次"), iSycSngNum);
        }
        else
        {
            lbSngAddTime.text = string.Format(StringUtility.Localize(21000142, "剩余{0}次"), 0);
            bCanOp = false;
        }
        // The cost is looked up for the next extension, which is the used count plus 1. Its type
        // selects both the currency sprite and which of the player's balances is compared with the
        // cost.
        CFG_Delay mCFD = Singleton<ConfDelay>.Instance.GetTimeCost(Singleton<GameMgr>.Instance.GetCutTotalAddTimes + 1);
        bool mIsCheck = true;
        if (mCFD.m_Type == 100001)
        {
            spGodOrDia.spriteName = "gold";
            if (mCFD.m_ICostSng > AvatarUtility.GetPlayerGold())
            {
                mIsCheck = false;
            }
        }
        else if (mCFD.m_Type == 100002)
        {
            spGodOrDia.spriteName = "diamond";
            if (mCFD.m_ICostSng > AvatarUtility.GetPlayerJewel())
            {
                mIsCheck = false;
            }
        }

        // A free extension ignores balance and depends only on the remaining count. A paid one
        // shows a minus amount, and a short balance tints it red and disables the button.
        if (mCFD.m_ICostSng == 0)
        {
            lbAddTimeCost.text = StringUtility.Localize(20000133, "免费");
            lbAddTimeCost.color = Color.white;
            if (bCanOp)
            {
                btnAddTime.isEnabled = true;
            }
            else
            {
                btnAddTime.isEnabled = false;
            }

        }
        else
        {
            lbAddTimeCost.text = "-" + mCFD.m_ICostSng;
            if (!mIsCheck)
            {
                lbAddTimeCost.color = new Color(230 / 255.0f, 81 / 255.0f, 81 / 255.0f);
                btnAddTime.isEnabled = false;
            }
            else
            {
                lbAddTimeCost.color = Color.white;
                if (bCanOp)
                {
                    btnAddTime.isEnabled = true;
                }
                else
                {
                    btnAddTime.isEnabled = false;
                }
            }
        }
    }

    /// <summary>
    /// 刷新延时状态
    /// </summary>
    /// <param name="iTime"></param>
    /// <param name="iPosid"></param>
    public void NoteRushAddTimeStatus(int iTime, int iPosid)
    {
        // A position of -1 refers to the local player. The button state is refreshed, and the
        // countdown is reset only if slot 0 is the one currently counting down, using the same
        // minus-3 offset as SetTableDetailInfo.
        if (iPosid == -1)
        {
            UpDateDelayTimeStatus();
            if (mCurrentOperPosIDX == 0)
            {
                mMainRoleItem.mPlayerInfo.UpdateTimes(iTime - Singleton<ServerTime>.Instance.CurServerTime - 3, true);
            }
        }
        else
        {
            int mCliPosID = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, iPosid);
            // Other seats get the new deadline only when they are the slot currently counting
            // down.
            if (mCliPosID == mCurrentOperPosIDX)
            {
                arrPlayerItem[mCliPosID].mPlayerInfo.UpdateTimes(iTime - Singleton<ServerTime>.Instance.CurServerTime - 3, true);
            }
        }
        PubAudioPlayer.SoundPlay("delay",PubAudioPlayer.ePubAudioType.pub);
    }

    /// <summary>
    /// 玩家查看未发的公共牌
    /// </summary>
    /// <param name="mType"></param>
    /// <param name="mcards"></param>
    /// <param name="iMsgTime"></param>
    /// <param name="iRoleid"></param>
    public void NotePlayerCheckPokerInSng(DealEnum mType, List<int> mcards, int iMsgTime, int iRoleid)
    {
        // Notices with role id 0 or of type PERFLOP are ignored.
        if (iRoleid == 0)
        {
            return;
        }
        if (mType == DealEnum.PERFLOP)
        {
            return;
        }
        string mName = string.Empty;

        // The cached player name is used, and a friend remark replaces it when one exists. An
        // unknown player leaves the name empty.
        SNG_PlayerInfo mplayerinfo = Singleton<GameMgr>.Instance.GetPlayerSimpleInfoByPlayerID(iRoleid, false);

        if (mplayerinfo != null)
        {
            mName = mplayerinfo.m_strName;
            string m_sRemark = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(iRoleid);
            if (m_sRemark != null)
            {
                mName = m_sRemark;
            }
        }

        // A river reveal hides the buy panel, and in landscape SNG it restores the rank and tips
        // labels. Each street writes its own label: goWho1 for flop, goWho2 for turn, goWho3 for
        // river.
        if (mType == DealEnum.RIVER)
        {
            goCheckNextPokers.SetActive(false);
            
            if (bSNG && s_bScreenH)
            {
                if (Singleton<GameMgr>.Instance.GetMyTableID != -1)
                {
                  lbCurMainRoleRankH.gameObject.SetActive(true);
                }
                tableTipsH.gameObject.SetActive(true);
            }

            goWhoWangCheck.SetActive(true);
            goWho3.SetActive(true);

            lbWho3.text = string.Format(StringUtility.Localize(20000274, "[00ccff]{0}[-]想看[00ccff]{1}[-]会发什么牌"), mName, "river");
        }
        else if (mType == DealEnum.FLOP)
        {
            // The price is set for a board of 3 cards, on the same scale as the card count used in
            // SetTableDetailInfo.
            SetNextPokersPrice(3);
            goWhoWangCheck.SetActive(true);
            goWho1.SetActive(true);
            lbWho1.text = string.Format(StringUtility.Localize(20000274, "[00ccff]{0}[-]想看[00ccff]{1}[-]会发什么牌"), mName, "flop");
        }
        else if (mType == DealEnum.TURN)
        {
            SetNextPokersPrice(4);
            goWhoWangCheck.SetActive(true);
            goWho2.SetActive(true);
            lbWho2.text = string.Format(StringUtility.Localize(20000274, "[00ccff]{0}[-]想看[00ccff]{1}[-]会发什么牌"), mName, "turn");
        }
        // The label grid is repositioned after the labels are toggled, so the visible ones close
        // up.
        grWhoSort.Reposition();
        bool bPlayMotion = StringUtility.isShowAnimtion(iMsgTime);
        if (mType == DealEnum.FLOP)
        {
            PubAudioPlayer.SoundPlay("dealflop", PubAudioPlayer.ePubAudioType.pub);
            ShowFlop(mcards, bPlayMotion, true);
        }
        else
        {
            // Turn and river reveals draw only the first card. An empty list plays no sound and
            // draws nothing.
            if (mcards.Count >= 1)
            {
                PubAudioPlayer.SoundPlay("dealturn", PubAudioPlayer.ePubAudioType.pub);
                UpdateCommunityPockers(true, mcards[0], mType, bPlayMotion, true);
            }
        }
    }

    /// <summary>
    /// 清除玩家桌面下注金额
    /// </summary>
    public void NoteClearDeskRaise()
    {
        // Only seats in PSM_WAIT have their color refreshed. The local player is checked only
        // while mMainRoleItem is active in the hierarchy.
        if (mMainRoleItem.gameObject.activeInHierarchy) 
        {
            if(mMainRoleItem.mPlayerInfo!=null && mMainRoleItem.mPlayerInfo.mSngPosInfo!=null&&mMainRoleItem.mPlayerInfo.mSngPosInfo.pos_status== PosStatus_Match.PSM_WAIT)
            {
                mMainRoleItem.mPlayerInfo.RushPlayerColor();
            }
           
        }

        foreach (PlayerItem mPlayerItem in arrPlayerItem)
        {
            if (mPlayerItem.mPlayerInfo != null && mPlayerItem.mPlayerInfo.mSngPosInfo != null && mPlayerItem.mPlayerInfo.mSngPosInfo.pos_status == PosStatus_Match.PSM_WAIT)
            {
                mPlayerItem.mPlayerInfo.RushPlayerColor();
            }
        }
    }


    /// <summary>
    /// 公共牌信息变化
    /// </summary>
    public void NotePockerInfoChangeInSng(DealEnum mType, List<int> mcards, int iMsgTime)
    {
        OnPockerChange(mType, mcards, iMsgTime);
    }

    /// <summary>
    /// 一轮结束  显示结果  和统计
    /// </summary>
    /// <param name="result"></param>
    public void NoteEndCurTrun(List<SettltNode_Match> result, int iMsgTime, int iHandNum)
    {
        // The player list is requested only while the player is seated at a table.
        if (Singleton<GameMgr>.Instance.GetMyTableID != -1)
        {
            SeqRushPlayerList();
        }
        HiedeRaiseInfo();
        mISInfo = null;
        bool isShowAni = StringUtility.isShowAnimtion(iMsgTime);
        // Bets are collected into the pots before anything else, and the returned flag travels to
        // the end coroutine as isWait.
        bool isWait = CollectBets(isShowAni);
        EndAllinAndStatus();
        CloseITTips();
        // The pot total is read after bets have been collected and passed to the review panel
        // together with the hand number.
        int potNum = AvatarUtility.GetCurrentAllPotNum(true);

        if (mReview)
        {
            mReview.UpdateReviewInfoInSng(result, potNum, iHandNum);
        }

        CfgDef.EndDate mED = new EndDate();
        mED.result1 = result;
        mED.isShowAni = isShowAni;
        mED.isWait = isWait;
        // isEndAniDoind is set before the coroutine starts.
        isEndAniDoind = true;
        // The coroutine is stopped by name before it is started by name, so only one end sequence
        // runs at a time. Unity can stop a coroutine by name only if it was started by name.
        StopCoroutine("OnGameEndInSng");
        StartCoroutine("OnGameEndInSng", mED);

    }
}
