/*
 * Drives the tournament (SNG) side of the game screen: a settlement coroutine reveals hands,
 * splits each pot among its best hands and returns leftover stacks, and a set of notification
 * handlers react to new hands, emotes, actions, status refreshes, blind level-ups, errors, seat
 * balancing and sit-downs. Seats are addressed by client index, found by mapping a server position
 * relative to arrPlayerItem[0]'s server index; when the main role is seated, its slot is drawn by
 * mMainRoleItem instead. Repeating one-second timers started with InvokeRepeating are cancelled
 * before being restarted. RushTableTimeDis fills iRiaseTime and iCurLevelEndTime, which
 * NoteLevelUp reads right after calling it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CfgDef;
using GameProtocol;
using UnityEngine;
public partial class UIGame : UIForm, FriendMgr.Listener, PlayerMain.Listener, GameMgr.Listener, RoomMgr.Listener
{
    //锦标赛结算
    IEnumerator OnGameEndInSng(CfgDef.EndDate mEndDate)
    {
        // One settlement entry per seat; the list is walked once to reveal hands and again, on the
        // last pot or when no hand is shown, to hand back each positive stack.
        List<SettltNode_Match> result = mEndDate.result1;
        bool isShowAni = mEndDate.isShowAni;
        // The half-second pause needs all three flags: animation allowed for this message, the
        // room-wide animation switch on, and isWait set.
        if (isShowAni&&Singleton<RoomMgr>.Instance.isShowAnition&&mEndDate.isWait)
        {
            yield return new WaitForSeconds(0.5f);
        }
        //清除显示的赔率
        RushSngPotInfo(false);
       
        // The second pause uses the same two animation flags but ignores isWait.
        if (isShowAni && Singleton<RoomMgr>.Instance.isShowAnition)
        {
            yield return new WaitForSeconds(0.2f);
        }
        lbBasePot.text = string.Empty;

        // bShowHand is reassigned for each entry, so after the loop it holds the result of the
        // last entry only, and that decides whether the show-card sound plays.
        bool bShowHand = false;
        int iMainPosion = Singleton<GameMgr>.Instance.iGetCurMainRolePosID;
        // Starts at the total of all pots and is reduced as chips are paid out; each new value is
        // pushed to the main pot display.
        int iPotNums = AvatarUtility.GetCurrentAllPotNum(true);
        // Gathers one CardTypeTips per revealed hand, tagged with its server position, so each
        // pot's winners can be chosen from it later.
        List<CardTypeTips> lstPokerValues = new List<CardTypeTips>();
        lstPokerValues.Clear();
        //得到各自的手牌
        foreach (var mInfo in result)
        {
            // Each card slot with a hand value above zero gets -1 and adds one to iShowNum; for
            // example hand1 and hand2 positive with hand3 and hand4 zero gives ia = ib = -1 and
            // iShowNum = 2, which is enough to reveal the hand.
            int ia = 0;
            int ib = 0;
            int ic = 0;
            int id = 0;
            int iShowNum = 0;
            if (mInfo.hand1 > 0)
            {
                ia = -1;
                iShowNum++;
            }
            if (mInfo.hand2 > 0)
            {
                ib = -1;
                iShowNum++;

            }
            if (mInfo.hand3>0)
            {
                ic = -1;
                iShowNum++;
            }
            if (mInfo.hand4 > 0)
            {
                id = -1;
                iShowNum++; 
            }
            if (iShowNum>=2)
            {
                bShowHand = true;
            }
            else
            {
                bShowHand = false;
            }
            // Seats other than the main role are drawn through arrPlayerItem at their mapped
            // client index.
            if (mInfo.pos_id!=iMainPosion)
            {
                if (bShowHand)
                {
                    int localtemp = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mInfo.pos_id);
                    // Non-Omaha tables show the first two cards only; Omaha shows all four.
                    if (Singleton<GameMgr>.Instance.GetCurGameOptions.tp_type != TP_Type.TP_OMAHA)
                    {
                        arrPlayerItem[localtemp].mPlayerPocker.SetPockerInfo(ia, ib, false, -2);
                        CardTypeTips iPokerValue = arrPlayerItem[localtemp].mPlayerInfo.ShowHanderPocker(mInfo.hand1, mInfo.hand2, isShowAni);
                        // A null card type leaves this seat out of the pot contest.
                        if (iPokerValue!=null)
                        {
                            iPokerValue.m_iPosid = mInfo.pos_id;
                            lstPokerValues.Add(iPokerValue);
                        }
                    }
                    else
                    {
                        //显示四张牌的
                        arrPlayerItem[localtemp].mPlayerPocker.SetOmahaPockerInfo(ia, ib, ic, id, false, -2);
                         CardTypeTips iPokerValue = arrPlayerItem[localtemp].mPlayerInfo.ShowOmahaHanderPocker(mInfo.hand1, mInfo.hand2, mInfo.hand3, mInfo.hand4, isShowAni);
                        if (iPokerValue != null)
                         {
                             iPokerValue.m_iPosid = mInfo.pos_id;
                             lstPokerValues.Add(iPokerValue);
                         }
                    }
                }
                else
                {
                    // When the settlement has more than one entry and this seat shows no card at
                    // all, ShowMuch is called instead; a single entry, or exactly one shown card,
                    // draws nothing.
                    if (result.Count > 1 )
                    {
                        if (iShowNum==0)
                        {
                            int localtemp = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mInfo.pos_id);
                            arrPlayerItem[localtemp].mPlayerInfo.ShowMuch();
                        }

                    }
                }
            }
            else
            {
                 
                // The main role's hand goes through mMainRoleItem with the same two-card threshold
                // and the same Omaha split as the other seats.
                if (iShowNum >=2)
                {

                    if (Singleton<GameMgr>.Instance.GetCurGameOptions.tp_type != TP_Type.TP_OMAHA)
                   {
                       mMainRoleItem.ShowPokerSuccess(ia, ib);
                       CardTypeTips iPokerValue = mMainRoleItem.mPlayerInfo.ShowHanderPocker(mInfo.hand1, mInfo.hand2, isShowAni);
                       if (iPokerValue!=null)
                       {
                           iPokerValue.m_iPosid = mInfo.pos_id;
                           lstPokerValues.Add(iPokerValue);
                       }
                   }
                   else
                   {
                       mMainRoleItem.ShowOmahaPokerSuccess(ia, ib, ic, id);
                       CardTypeTips iPokerValue = mMainRoleItem.mPlayerInfo.ShowOmahaHanderPocker(mInfo.hand1, mInfo.hand2, mInfo.hand3, mInfo.hand4, isShowAni);
                       if (iPokerValue != null)
                       {
                           iPokerValue.m_iPosid = mInfo.pos_id;
                           lstPokerValues.Add(iPokerValue);
                       }
                   }
                }
                else
                {
                    if (result.Count > 1 )
                    {
                        if (iShowNum==0)
                        {
                            mMainRoleItem.mPlayerInfo.ShowMuch(); 
                        }

                    }
                }

            }
        }
        // Plays once for the whole settlement, based on the last entry's reveal.
        if (bShowHand)
        {
            PubAudioPlayer.SoundPlay("showcard", PubAudioPlayer.ePubAudioType.pub);
        }
        //检验freecard的条件
        if (Singleton<GameMgr>.Instance.GetCurPubPokers != null && Singleton<GameMgr>.Instance.GetCurPubPokers.Count < 5)
            if (Singleton<GameMgr>.Instance.GetMainRolePosInfo != null && Singleton<GameMgr>.Instance.GetMainRolePosInfo.pos_status >= PosStatus_Match.PSM_ALLIN)
            {
                // Reached only when fewer than five community cards were dealt and the main role's
                // status is at or past PSM_ALLIN in enum order; the MORE_CARD client switch then
                // decides whether the next-cards offer appears, priced by the current community
                // card count.
                bool bfreeCard = ClientSwitchUtility.GetSwitch(ClientSwitchType.MORE_CARD);
                if (bfreeCard)
                {
                    goCheckNextPokers.SetActive(true);
                    SetNextPokersPrice(Singleton<GameMgr>.Instance.GetCurPubPokers.Count);
                    // On the horizontal layout the table tips and rank label are hidden to make
                    // room; NotrNewTurnBegin shows them again.
                    if (s_bScreenH)
                    {
                        tableTipsH.gameObject.SetActive(false);
                        lbCurMainRoleRankH.gameObject.SetActive(false);
                    }
                }
                else
                {
                    goCheckNextPokers.SetActive(false);
                }
            }

        //亮牌
        if (lstPokerValues.Count >= 1)
        {
            //计算奖池分配方式
            List<int> lstPots = Singleton<GameMgr>.Instance.GetCurPotsInfo;

            // The pot index i is shared by lstPots, GetInPotRolePosidByPotID, GetPotsByID and
            // HidePots, so all four must list pots in the same order.
            for (int i = 0; i < lstPots.Count; i++)
            {
                // Before each pot, the community cards and every hole card sprite, both two-card
                // and four-card, on every seat and on the main role are dimmed, and then this
                // pot's winners are shown.
                mCommunityPockers.SetAllPokersColoer();
                foreach (PlayerItem mItem in arrPlayerItem)
                {
                    mItem.mPlayerInfo.mShowPockers.spPoker1.color = Color.gray;
                    mItem.mPlayerInfo.mShowPockers.spPoker2.color = Color.gray;
                    mItem.mPlayerInfo.mShowPockers.spOmahaPoker1.color = Color.gray;
                    mItem.mPlayerInfo.mShowPockers.spOmahaPoker2.color = Color.gray;
                     mItem.mPlayerInfo.mShowPockers.spOmahaPoker3.color = Color.gray;
                    mItem.mPlayerInfo.mShowPockers.spOmahaPoker4.color = Color.gray;
                    
                }
                mMainRoleItem.mPlayerInfo.mShowPockers.spPoker1.color = Color.gray;
                mMainRoleItem.mPlayerInfo.mShowPockers.spPoker2.color = Color.gray;
                mMainRoleItem.mPlayerInfo.mShowPockers.spOmahaPoker1.color = Color.gray;
                mMainRoleItem.mPlayerInfo.mShowPockers.spOmahaPoker2.color = Color.gray;
                mMainRoleItem.mPlayerInfo.mShowPockers.spOmahaPoker3.color = Color.gray;
                mMainRoleItem.mPlayerInfo.mShowPockers.spOmahaPoker4.color = Color.gray;

                // A null contender list skips the whole pot, including HidePots, the pause and, on
                // the last pot, the stack refund.
                List<int> lstAllPosID = Singleton<GameMgr>.Instance.GetInPotRolePosidByPotID(i);
                if (lstAllPosID!=null)
                {
                    List<CardTypeTips> lstGetBetPosids = new List<CardTypeTips>();
                    lstGetBetPosids.Clear();
                    // Winner search: for each contender, only the first tips entry with its
                    // position counts; a larger value resets the list and an equal one appends.
                    // With values 500, 700, 700 the list ends with the two 700 entries.
                    Int64 iMax = 0;
                    foreach (int iPosid in lstAllPosID)
                    {
                        foreach (CardTypeTips mTipsInfo in lstPokerValues)
                        {
                            if (mTipsInfo!=null)
                            {
                                if (mTipsInfo.m_iPosid==iPosid)
                                {
                               
                                    //大于的情况
                                    if (mTipsInfo.m_iPokersValue>iMax)
                                    {
                                        lstGetBetPosids.Clear();
                                        lstGetBetPosids.Add(mTipsInfo);
                                        iMax = mTipsInfo.m_iPokersValue;
                                    }
                                    else if (mTipsInfo.m_iPokersValue==iMax)
                                    {
                                        lstGetBetPosids.Add(mTipsInfo);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    if (lstGetBetPosids.Count >= 1)
                    {
                        // Integer division: a pot of 1001 shared by two winners gives 500 each,
                        // and the remainder is not part of iGetNum.
                        int iGetNum = lstPots[i] / lstGetBetPosids.Count;
                        foreach (CardTypeTips mTipsInfo in lstGetBetPosids)
                        {
                            // The displayed total drops once per winner, before the range check
                            // below, so it falls even when that winner's seat cannot be drawn.
                            iPotNums -= iGetNum;
                            mPotItem.ChangeMainPotInfo(iPotNums);
                            if (mTipsInfo.m_iPosid!=iMainPosion)
                            {
                                int localtemp = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mTipsInfo.m_iPosid);
                                // An out-of-range client index clears mTempWinTips and skips the
                                // chip and card display for that winner.
                                if (localtemp >= 0&&localtemp< arrPlayerItem.Length)
                                {
                                    // The pot object for this index is assigned before GetJetton
                                    // is called for the winner.
                                    arrPlayerItem[localtemp].mPlayerInfo.mMainPot = mPotItem.GetPotsByID(i);
                                    arrPlayerItem[localtemp].mPlayerInfo.GetJetton(iGetNum, isShowAni, false);
                                    // mTempWinTips is set to the winner's info before
                                    // ShowWinPokers is called with the winner's card indexes.
                                    mTempWinTips = arrPlayerItem[localtemp].mPlayerInfo;
                                    ShowWinPokers(mTipsInfo.m_lstCardIdx);
                                }
                                else
                                {
                                    mTempWinTips = null;
                                }
                            }
                            else
                            {
                                mTempWinTips = mMainRoleItem.mPlayerInfo;
                                mMainRoleItem.mPlayerInfo.mMainPot = mPotItem.GetPotsByID(i);
                                mMainRoleItem.mPlayerInfo.GetJetton(iGetNum, isShowAni, true);
                                ShowWinPokers(mTipsInfo.m_lstCardIdx);
                            }
                        }
                    }
                    // The pot is hidden after all of its winners were paid.
                    mPotItem.HidePots(i);
                    if (isShowAni && Singleton<RoomMgr>.Instance.isShowAnition)
                    {
                        // One-second pause between pots when animating, so each pot's payout is
                        // seen in turn.
                        yield return new WaitForSeconds(1f);
                    }
                    // Only after the last pot is each positive stack returned, with the seat's
                    // hand_bet (0 when no position info is found) and the animation flag passed as
                    // false.
                    if (i == (lstPots.Count - 1))
                    {
                        //退还没用多的钱
                        foreach (var mInfo in result)
                        {
                            if (mInfo.stack>0)
                            {
                                if (mInfo.pos_id!=iMainPosion)
                                {
                                    int localtemp = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mInfo.pos_id);
                                    PosInfo_Match mpos = Singleton<GameMgr>.Instance.GetPosInfoByPosID(mInfo.pos_id);
                                    int iBet = 0;
                                    if (mpos != null)
                                    {
                                        iBet = mpos.hand_bet;
                                    }
									if (localtemp >= 0 && localtemp < arrPlayerItem.Length)
                                       arrPlayerItem[localtemp].mPlayerInfo.GetJettonAndEnd(mInfo.stack, false, iBet, true);                                
                                }
                                else
                                {
                                    PosInfo_Match mpos = Singleton<GameMgr>.Instance.GetMainRolePosInfo;
                                    int iBet = 0;
                                    if (mpos != null)
                                    {
                                        iBet = mpos.hand_bet;
                                    }
                                    mMainRoleItem.mPlayerInfo.GetJettonAndEnd(mInfo.stack, false, iBet, true);
                                }
                            }
                        }
                    }
              }
            }
            
        } 
        else
        {
            // With no revealed hand, each positive stack is paid straight from pot1 with the
            // message's animation flag, lowering the displayed total; an out-of-range seat is
            // skipped before the total changes.
            foreach (var mInfo in result)
            {
                if (mInfo.stack > 0)
                {
                    if (mInfo.pos_id != iMainPosion)
                    {
                        int localtemp = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mInfo.pos_id);
						if (localtemp < 0 || localtemp >= arrPlayerItem.Length)
                        {
                            continue;
                        }
                        iPotNums -= mInfo.stack;
                        mPotItem.ChangeMainPotInfo(iPotNums);
                        PosInfo_Match mpos = Singleton<GameMgr>.Instance.GetPosInfoByPosID(mInfo.pos_id);
                        int iBet = 0;
                        if (mpos != null)
                        {
                            iBet = mpos.hand_bet;
                        }
                        arrPlayerItem[localtemp].mPlayerInfo.mMainPot = mPotItem.pot1;
                        arrPlayerItem[localtemp].mPlayerInfo.GetJettonAndEnd(mInfo.stack, isShowAni, iBet, true);
                    }
                    else
                    {
                        iPotNums -= mInfo.stack;
                        mPotItem.ChangeMainPotInfo(iPotNums);
                        PosInfo_Match mpos = Singleton<GameMgr>.Instance.GetMainRolePosInfo;
                        int iBet = 0;
                        if (mpos!=null)
                        {
                            iBet = mpos.hand_bet;
                        }
                        mMainRoleItem.mPlayerInfo.mMainPot = mPotItem.pot1;
                        mMainRoleItem.mPlayerInfo.GetJettonAndEnd(mInfo.stack, isShowAni, iBet, true);
                    }
                }
            }
        }
        // Runs after every pause has finished, so the pot stays visible until the payout sequence
        // ends; isEndAniDoind is cleared and the straddle marker is hidden.
        mPotItem.gameObject.SetActive(false);
        isEndAniDoind = false;
        goStraddle.SetActive(false);
        yield break;
    }

   
    //新加入一个牌局
    public void NotrNewTurnBegin(int ibefore, int iafter, int iMsgTime)
    { 
		// 锦标赛结算时会出现锦标赛结束消息前到达
        if (this.bSNG && s_bScreenH) {
            // The rank label only comes back when a table id is known (not -1); the table tips
            // always do, undoing what the settlement hid.
            if (Singleton<GameMgr>.Instance.GetMyTableID != -1) {
                lbCurMainRoleRankH.gameObject.SetActive(true);
            }
            tableTipsH.gameObject.SetActive(true);
        }

		// Per-hand state is reset and the countdown stopped before the blind display is redrawn.
		InitOnEveryTurn();
        mCountDown.StopTime();

        RushTableBlindDis(Singleton<GameMgr>.Instance.GetCurTableInfo, Singleton<GameMgr>.Instance.GetCurGameOptions);
		
        //如果判定为刷新显示
        bool isShowAni = StringUtility.isShowAnimtion(iMsgTime);

        // The message time decides between playing the ante animation from ibefore to iafter and
        // redrawing positions and base pot directly.
        if (isShowAni)
        {
            //预操作和休息的时候显示开始按钮,播Ante动画 内部自己判断是否显示按钮
            ShowAnteAnimtion(ibefore, iafter);
            btnBegin.gameObject.SetActive(false);
            spBtnBegin.gameObject.SetActive(false);
        }
        else
        {
            // The non-animated path redraws every position from the table info and hides the pot
            // and community cards.
            ShowAllPosInfo(false, Singleton<GameMgr>.Instance.GetCurTableInfo.pos_info, true);
			//#19931 [SNG]小字盲大字盲异常为3元/6元 手牌下注完再开始新一墩牌删除该BUG
			UpdateBasePotInSng(false);
            mPotItem.gameObject.SetActive(false);
            mCommunityPockers.gameObject.SetActive(false);
        }
    }

    //显示表情
    public void NotePosSendFace(int iPosID, int iFaceID)
    {
        // A negative position is ignored.
        if (iPosID < 0)
        {
            return;
        }
		int iClientPosIdx = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, iPosID);
		if (iClientPosIdx >= 0 && iClientPosIdx < arrPlayerItem.Length) {
			// Client index 0 belongs to the main role when it is seated (position id not -1), so
			// the expression goes to mMainRoleItem instead of arrPlayerItem[0].
			if (iClientPosIdx == 0 && Singleton<GameMgr>.Instance.iGetCurMainRolePosID != -1)
            {
                mMainRoleItem.mPlayerInfo.ShowExpression(iFaceID);
            }
            else
            {
				arrPlayerItem[iClientPosIdx].mPlayerInfo.ShowExpression(iFaceID);
            }
        }
    }

    //发送动作
    public void NotePosSendAction(int SendRoleID, int ToPosID, int ActionID)
    {
        if (ToPosID < 0)
        {
            return;
        }
        // Stays -1 when the sender has no position at this table.
        int SendClientPosID = -1;

        PosInfo_Match mPosInfo = Singleton<GameMgr>.Instance.GerPosInfoByPlayerID(SendRoleID);
        if (mPosInfo!=null)
        {
            SendClientPosID = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mPosInfo.pos_id);
        }
        string sStrName = string.Empty;
        // Only an unseated sender gets a name looked up, falling back to a fixed label when the
        // friend manager returns null.
        if (SendClientPosID == -1)
        { 
            sStrName = Singleton<FriendMgr>.Instance.GetNameByPlayerID(SendRoleID);
            if (sStrName==null)
            {
                sStrName = "围观玩家";
            }
            
        }
        int iToclientPos = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, ToPosID);
        // A remark name, when present, replaces the name whether or not the sender is seated.
        string smName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(SendRoleID);
        if (smName!=null)
        {
            sStrName = smName;
        }
        ShowAction(SendClientPosID, iToclientPos, ActionID, sStrName, false);
    }

    //在两次心跳中间刷新的内容
    public void NoteRushGameStatus(bool bRushTableStatus)
    {
        // Both status timers are cancelled first so that at most one of them repeats afterwards.
        if (bRushTableStatus)
        {
            CancelInvoke("RushHalfTimeOnHalf");
            CancelInvoke("RushStopTime");
            if (Singleton<GameMgr>.Instance.GetCurGameStatus == GameStatus_Match.GSM_PAUSE_CREATOR)
            {
                btnBegin.gameObject.SetActive(false);
                spBtnBegin.gameObject.SetActive(true);
                lbBtnBegin.text = StringUtility.Localize(21000055, "赛事暂停中");
                // The pause end is cur_pause_t plus a fixed 1800; the countdown runs only while
                // that end is still ahead of server time, with one immediate call and then one
                // call per second.
                iCurStopEndTime = Singleton<GameMgr>.Instance.GetCurProcessInfo.cur_pause_t + 1800;
                int iStopLeft = iCurStopEndTime - Singleton<ServerTime>.Instance.CurServerTime;
                if (iStopLeft > 0)
                {
                    RushStopTime();
                    InvokeRepeating("RushStopTime", 1f, 1.0f);
                }
            }
            else if (Singleton<GameMgr>.Instance.GetCurGameStatus == GameStatus_Match.GSM_BREAK)
            {
                btnBegin.gameObject.SetActive(false);
                spBtnBegin.gameObject.SetActive(true);
                lbBtnBegin.text = StringUtility.Localize(21000057, "休息中");
                int iHalfTime = -1;
                // Break length is m_halfTime × 60 from the rise config; without a config it stays
                // -1, making the end cur_breaks_t - 1. Example: m_halfTime 5 gives 300,
                // cur_breaks_t 1000 gives end 1300, and at server time 1100 the 200 s left start
                // the timer.
                CFG_SNGRise mRise = Singleton<ConfSNGRise>.Instance.GetRiseDisByID(Singleton<GameMgr>.Instance.GetCurGameOptions.level_time_id);
                if (mRise != null)
                {
                    iHalfTime = mRise.m_halfTime * 60;
                }
                iCurHalfEndTime = Singleton<GameMgr>.Instance.GetCurProcessInfo.cur_breaks_t + iHalfTime;
                int iHalfLeft = iCurHalfEndTime - Singleton<ServerTime>.Instance.CurServerTime;
                if (iHalfLeft > 0)
                {
                    RushHalfTimeOnHalf();
                    InvokeRepeating("RushHalfTimeOnHalf", 1f, 1.0f);
                }
            }
            else
            {
                // Any other status is drawn by RushTableStatus.
                RushTableStatus();
            }
        }
        // The level timer is refreshed whether or not the table status was, and the room info
        // buttons only when that panel is open.
        RushTableTimeDis();
        if (mRoomInfoItem && mRoomInfoItem.isOpened)
        {
            mRoomInfoItem.RushSngBtnsInfo();
        }
    }
    public void OnClickTables()
    {
        if (bSNG)
        {
            // Does nothing while the table list form is already open.
            if (sngTables == null)
            {
                // If the tables last changed 10 or more seconds ago, a refresh request is sent
                // instead of opening the list, and bWaitTableRushReturn marks that a reply is
                // awaited.
                if (Singleton<ServerTime>.Instance.CurServerTime - Singleton<GameMgr>.Instance.GetCurLastTablesChangeTime >= 10)
                {
                    //伪造一个时间戳
                    int iLastActiveRush = 0;
                    // local_t is the last change time when positive, otherwise 0.
                    if (Singleton<GameMgr>.Instance.GetCurLastTablesChangeTime > 0)
                    {
                        iLastActiveRush = Singleton<GameMgr>.Instance.GetCurLastTablesChangeTime;
                    }
                    bWaitTableRushReturn = true;
                    RefreshTableSimpList_Req mReq = new RefreshTableSimpList_Req();
                    mReq.local_t = iLastActiveRush;
                    NetUtility.Send<RefreshTableSimpList_Req>(mReq, Singleton<GameMgr>.Instance.GetCurGameIDX, 2, string.Empty);
                }
                else
                {
                    // Recent data opens the list at once and clears the waiting flag.
                    sngTables = UIFormManager.OpenForm<UISNGtableList>(UILayerType.LATER_UP, UIForm.ShowHideDirection.custom_ani, UIForm.ShowHideDirection.custom_ani, UIAnchorType.CENTER, true, "UISNGtableList", false, "UIGame");
                    if (sngTables)
                    {
                        bWaitTableRushReturn = false;
                        sngTables.InitUI(false);
                    }
                }
            }
        }
    }
    public void NoteRendEndInSngGame()
    {
        // Only records that the round end arrived.
        isRendEnd = true;
    }
    //单桌赢光
    public void NoteSngGameEnd(MatchRecord result)
    {
        // A null record is ignored.
        if (result == null)
        {
            return;
        }
        // The string names OnConfirmSngGameOver below, so renaming either one breaks the callback.
        UISNGend.ShowSNGEndIndo(this.gameObject, "OnConfirmSngGameOver", -1, false, s_bScreenH, true, result);
    }

    //走完动画和确认一定时间后走函数
    public void OnConfirmSngGameOver(MatchRecord date)
    {
        // Game data is cleared before this screen closes and the statistics window is filled with
        // the record.
        Singleton<GameMgr>.Instance.ClearData();
        OnCloseUi();
        UISNGStatistics mWnd = UIFormManager.OpenForm<UISNGStatistics>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true, null);
        if (mWnd != null)
        {
            mWnd.SetSngEndInfo(date);
        }
    }

    //到达休息时间或者涨盲时间
    public void NoteLevelUp(int iLevel, bool bHalf)
    {
        // Blind settings for the new level come from the game's blind_change_id.
        CFG_SNGBlind mblind = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(Singleton<GameMgr>.Instance.GetCurGameOptions.blind_change_id, iLevel);

        string stips = string.Empty;
        if (mblind != null)
        {

            // Small blind is shown as half the big blind by integer division: m_BB 300 with ante
            // 25 gives 150/300(25), and m_BB 25 gives 12 for the small blind.
            stips = StringUtility.ToCurrency(mblind.m_BB/2) + "/" + StringUtility.ToCurrency(mblind.m_BB);
            if (mblind.m_ANTE>0)
            {
                stips = stips + "(" + StringUtility.ToCurrency(mblind.m_ANTE) + ")";
            }
        }
		// bHalf chooses the break-ended prefix over the level-raised prefix.
		if (bHalf)
            
			stips = StringUtility.Localize(21000144, "休息时间结束，盲注涨为:") + stips;
           
		else			
			stips = StringUtility.Localize(21000085, "结束当前手牌涨盲,盲注为:") + stips;	
		// The text is shown through ShowErrorMsg.
		HUDInfo.ShowErrorMsg (stips);
		
		//涨盲之后应该要刷新这些信息
		RushTableTimeDis();
		if (mSngRecordView != null && mSngRecordView.isOpen)
		{
			mSngRecordView.RushCurBlindLevelAndTime();
		}
        // Delay-time status is refreshed only while the add-time button is visible and the main
        // role is acting.
        if (goAddTime.activeInHierarchy&&Singleton<GameMgr>.Instance.isMainRoleOper())
        {
            UpDateDelayTimeStatus();
        }
        //因为可能无法获取休息开始结束时间，通过这个方法刷新状态
        RushTableStatus();
		if (Singleton<GameMgr>.Instance.GetCurProcessInfo.match_status == GameStatus_Match.GSM_IN_PLAY)
        {
            // Time left to the level end minus a full level length is the wait until the level
            // starts. Example: iRiaseTime 600 and cur_level_t 30 s ahead give ijianhe 630, and 630
            // - 600 = 30 ≥ 5 starts a countdown ending 30 s from now.
            int ijianhe = iCurLevelEndTime - Singleton<ServerTime>.Instance.CurServerTime;
            if (ijianhe > 0 && ijianhe - iRiaseTime >= 5)
            {
                mCountDown.gameObject.SetActive(true);
                mCountDown.StartCountDown(StringUtility.Localize(21000146, "倒计时结束后继续比赛"), Singleton<ServerTime>.Instance.CurServerTime + ijianhe - iRiaseTime);
            }
            //老用户进入游戏的时候，立即更新下一个涨盲时间，老用户进来后休息中无法理解
            if (Singleton<GameMgr>.Instance.GetCurTableInfo.table_status == TableStatus.TS_RUNNING || Singleton<GameMgr>.Instance.GetCurTableInfo.table_status == TableStatus.TS_RUNNING || Singleton<GameMgr>.Instance.GetCurTableInfo.table_status == TableStatus.TS_RUNNING || Singleton<GameMgr>.Instance.GetCurTableInfo.table_status == TableStatus.TS_RUNNING)
            {
                // Level label and blinds are redrawn here, then the next-level display is prepared
                // for iLevel + 1.
                lbCurLevel.text = ("L" + iLevel);
                if (mblind!=null)
                {
                    lbRoomSet.text = StringUtility.ToCurrency_1(mblind.m_BB / 2) + "/" + StringUtility.ToCurrency_1(mblind.m_BB);
                    if (mblind.m_ANTE != 0)
                    {
                        lbRoomSet.text = lbRoomSet.text + "(" + StringUtility.ToCurrency_1(mblind.m_ANTE) + ")";
                    }
                }
                RushNextLevel(false, iLevel + 1);
            }
			
        }
        // Delayed sign-in status is refreshed on every level change, whatever the match status.
        RushDelaySignInStatus();
    }

    //初始化或者心跳中出错的时候会走到这里
    public void NoteGameStatusError()
    {
    
        //初始化
        InitOnEveryTurn();

        //初始化当前显示状态
        RushTableStatus();
        // With the main role item shown, a seated main role is re-initialized; otherwise it is
        // hidden, its raise-info call cancelled, slot 0 reset and the expression panel hidden.
        if (mMainRoleItem.gameObject.activeInHierarchy)
        {
            //还在房间就的初始化不掉线，否则隐藏主玩家
            if (Singleton<GameMgr>.Instance.iGetCurMainRolePosID != -1)
            {
                mMainRoleItem.EveryTurnInit(0, true);
            }
            else
            {
                mMainRoleItem.gameObject.SetActive(false);
                CancelInvoke("ShowRaiseInfo");
                arrPlayerItem[0].RushZreoState(-1);
                goExpression.SetActive(false);
            }
        }
        // Every seat is re-initialized regardless of the branch above.
        for (int i = 0; i < arrPlayerItem.Length; i++)
        {
            arrPlayerItem[i].EveryTurnInit(0, true);
        }
        mCommunityPockers.gameObject.SetActive(false);
      
        mPotItem.gameObject.SetActive(false);
        HiedeRaiseInfo();
        // The acting seat's countdown is ended, using mMainRoleItem for slot 0 when the main role
        // is seated, and the index is reset to -1 so no seat counts as acting.
        if (mCurrentOperPosIDX != -1)
        {
            if (mCurrentOperPosIDX == 0 && Singleton<GameMgr>.Instance.iGetCurMainRolePosID != -1)
            {
                mMainRoleItem.mPlayerInfo.EndCd(false);
            }
            else
            {
                arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd(false);
            }

            mCurrentOperPosIDX = -1;
        }
    }

    //有位置平衡
    public void NotePlayerLevelPos(int iPosID, PosInfo_Match mPosInfo, int iRoleID)
    {
        // The balancing message appears only for a positive role id whose info is found.
        if (iRoleID>0)
        {
            SNG_PlayerInfo mInfo = Singleton<GameMgr>.Instance.GetPlayerSimpleInfoByPlayerID(iRoleID, false);
            if (mInfo!=null)
            {
                HUDInfo.ShowErrorMsg(String.Format(StringUtility.Localize(21000129, "牌手{0}已经被平衡到其他牌桌"), StringUtility.GetPlayerRemark(iRoleID, mInfo.m_strName)));
            }
        }

        if (iPosID!=-1)
        {
            // An open info panel for the seat being moved is closed first.
            if (mOtherRoleInfo!=null&&mOtherRoleInfo.iPosID==iPosID)
            {
                OnCloseOtherRoleInfo();
            }
            int iClientPosID = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, iPosID);

            // The seat is re-initialized from the new position info and its head tint reset to
            // white.
            arrPlayerItem[iClientPosID].InitSNGPosState(iPosID, mPosInfo);
            arrPlayerItem[iClientPosID].mPlayerInfo.spPlayerHead.color = Color.white;
           
        }
    }


    //这个方法只会牌桌内坐下
    public void NotePlayerSitDownPos(PosInfo_Match mPosinfo, int iPlayerID, int iMsgTime)
    {
        // When the local player sits down, a running countdown on the acting seat is recorded into
        // mEndTimes and currentposid before it is ended and the acting index cleared.
        if (iPlayerID == AvatarUtility.GetPlayerID())
        {
            if (mCurrentOperPosIDX != -1)
            {
                if (arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.GetTimesToEnd() > 0)
				{
                    //这个结束cd被我操作了
                    mEndTimes = arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.GetCdEndTime();
                    currentposid = arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.mIdx;
                    arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd(false);
                    mCurrentOperPosIDX = -1;
                }
            }
            goBackToMyTable.SetActive(false);

            //如果判断为移位播放动画，否则调用结束动画刷新PosInfo显示
            if (mPosinfo.pos_id != arrPlayerItem[0].mPlayerInfo.mIdx && StringUtility.isShowAnimtion(iMsgTime))
            {
                // Moves by the difference of server positions; moving to 5 from 2 calls
                // MovePlace(3). An unchanged seat or a non-animated message redraws directly
                // instead.
                MovePlace(mPosinfo.pos_id - arrPlayerItem[0].mPlayerInfo.mIdx);
            }
            else
            {
                OnMovePosEndRushUI();
            }
        }
        else
        {
            // Another player's sit-down shows a notice and fills the mapped seat, only when that
            // player's info is found.
            SNG_PlayerInfo mInfo = Singleton<GameMgr>.Instance.GetPlayerSimpleInfoByPlayerID(iPlayerID, false);
            if (mInfo!=null)
            {
                HUDInfo.ShowErrorMsg(String.Format(StringUtility.Localize(21000128, "牌手{0}已经加入本桌"), StringUtility.GetPlayerRemark(iPlayerID, mInfo.m_strName)));
                int iClientPostion = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mPosinfo.pos_id);
                arrPlayerItem[iClientPostion].PlayerSitDownInSng(mInfo, true, mPosinfo,false);
            }
        }

    }


    //点击战绩
    public void OnClickANGZhanji()
    {
        if (bSNG)
        {
            if (mSngRecordView == null)
            {
                // Player data older than 5 seconds triggers a list request and the waiting flag
                // instead of opening the view.
                if (Singleton<ServerTime>.Instance.CurServerTime - Singleton<GameMgr>.Instance.GetCurLastPlayerListChangeTime >= 5)
                {
                    bWaitDateRes = true;
                    SeqRushPlayerList();
                }
                else
                {
                    // Fresh data opens the record view at once and clears the waiting flag.
                    mSngRecordView =UIFormManager.OpenForm<UISNGRecordView>(UILayerType.LATER_UP, UIForm.ShowHideDirection.custom_ani, UIForm.ShowHideDirection.custom_ani, UIAnchorType.CENTER, true, "UISNGRecordView", false, "UIGame");
                    if (mSngRecordView)
                    {
                      
                        bWaitDateRes = false;
                        mSngRecordView.RushUi(s_bScreenH);
                    }
                }
            }
        }
    }

    public void OnCloseSNGZhanji()
    {
        if (mSngRecordView)
        {
            mSngRecordView.OnClose();
            // Dropping the reference lets the next click open the view again.
            mSngRecordView = null;
        }
    }
    //刷新涨盲时间
    void RushTableTimeDis()
    {
        //心跳中有刷新就要关闭上一个计时器
        CancelInvoke("RushUpTimeDis");
        // The label is reset before any branch, so a missing rise config leaves it at 00:00.
        lbSNGUpTimeTips.text = "00:00";
        // iRiaseTime is computed once, as m_Time × 60, and stays -1 while options or config are
        // missing, in which case nothing more is done.
        if (iRiaseTime == -1 && Singleton<GameMgr>.Instance.GetCurGameOptions != null)
        {
            CFG_SNGRise mRise = Singleton<ConfSNGRise>.Instance.GetRiseDisByID(Singleton<GameMgr>.Instance.GetCurGameOptions.level_time_id);
            if (mRise != null)
            {
                iRiaseTime = mRise.m_Time * 60;
            }
        }
        if (iRiaseTime == -1)
        {
            return;
        }
        int iTime = 0;
        if (Singleton<GameMgr>.Instance.GetCurProcessInfo.match_status == GameStatus_Match.GSM_IN_PLAY)
        {
            // Level end is cur_level_t + iRiaseTime, kept in a field that NoteLevelUp reads; with
            // cur_level_t 1000, iRiaseTime 600 and server time 1500, 100 s remain and the timer
            // starts.
            iCurLevelEndTime = Singleton<GameMgr>.Instance.GetCurProcessInfo.cur_level_t + iRiaseTime;
            iTime = iCurLevelEndTime - Singleton<ServerTime>.Instance.CurServerTime;
            //倒数的计时器
            if (iTime > 0)
            {
                RushUpTimeDis();
                InvokeRepeating("RushUpTimeDis", 1f, 1.0f);

            }
        }
        else if (Singleton<GameMgr>.Instance.GetCurProcessInfo.match_status == GameStatus_Match.GSM_PAUSE_CREATOR || Singleton<GameMgr>.Instance.GetCurProcessInfo.match_status == GameStatus_Match.GSM_PAUSE_GM)
        {
            // While paused no timer runs; the label shows iRiaseTime minus iLevelStartTime once,
            // for example 600 - 135 = 465 shown as 07:45.
            if (Singleton<GameMgr>.Instance.iLevelStartTime != -1)
            {
                //下一级时间
                iTime = iRiaseTime - Singleton<GameMgr>.Instance.iLevelStartTime;
                if (iTime > 0)
                { 
                    int iMin = iTime / 60;
                    int iSecond = iTime % 60;
                    lbSNGUpTimeTips.text = string.Format("{0:D2}:{1:D2}", iMin, iSecond);
                }
            }
        }
    }

    //刷新当前涨盲
    void RushTableBlindDis(TableInfo tableinfo, GameOptions_Match gameoptions, bool bInit = false)
    {

        // The level number is found from the table's current big blind and ante in the blind
        // config.
        int iLevel = Singleton<ConfSNGBlind>.Instance.GetCurLevelInfo(Singleton<GameMgr>.Instance.GetCurGameOptions.blind_change_id, tableinfo.bb, tableinfo.ante);
        lbCurLevel.text = ("L" + iLevel);

            // Same half-big-blind format as NoteLevelUp, built from the table info rather than the
            // config.
            lbRoomSet.text = StringUtility.ToCurrency_1(tableinfo.bb/2) + "/" + StringUtility.ToCurrency_1(tableinfo.bb);
            if (tableinfo.ante != 0)
            {

                lbRoomSet.text = lbRoomSet.text + "(" + StringUtility.ToCurrency_1(tableinfo.ante) + ")";
            }

        //旧版本的出现无法获取开始结束时间，需要在第一时间刷新下一级盲注及时间
        RushNextLevel(bInit, iLevel + 1);

    }


}
