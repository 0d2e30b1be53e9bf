/*
 * Drives the end-of-hand settlement on the game table, the main player's card flight, voice,
 * expression and action chat, and the request to return to a seat. OnGameEnd is a coroutine: it
 * waits for earlier animations, reveals shown hands, picks each pot's winners from the
 * CardTypeTips values those reveals return, and moves chips to them. It shares isWaitDoResult,
 * mTempWinTips and isEndAniDoind with the rest of UIGame. Recording runs OnChatRecordOn, then
 * OnChatRecordOff (called directly or by the OnTimeOver timer), which sends the clip and plays it
 * through crPlayChatAudio. OnRecvAudioData plays incoming clips through the same coroutine, and
 * SNG mode moves most lookups from RoomMgr to GameMgr.
 */
using System;
using System.IO;
using CfgDef;
using GameProtocol;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// UIGame界面基础类
/// </summary>
public partial class UIGame : UIForm, FriendMgr.Listener, PlayerMain.Listener, GameMgr.Listener, RoomMgr.Listener
{
    #region 游戏结束开奖
    /// <summary>
    /// Coroutine that settles one hand. It reveals hands, decides winners pot by pot, animates the
    /// chip transfers and then clears isEndAniDoind. When the room shows no animation, isShowAni is
    /// false, or RoomMgr.isShowAnition is false, every timed wait is skipped and the whole
    /// settlement runs in few frames.
    /// </summary>
    private IEnumerator OnGameEnd(EndDate mEndDate)
    {
        // One entry per settled seat. hand1..hand4 are the cards the server reveals for that seat,
        // posnum is its server seat, and grade is the amount its chips move at the end.
        List<SettltNode> result = mEndDate.result;
        bool isShowAni = mEndDate.isShowAni;

        // Win POT早于PLAYER
        if (isShowAni && Singleton<RoomMgr>.Instance.isShowAnition && mEndDate.isWait)
        {
            // The extra half second is only used when the server flags isWait, so pot-win effects
            // can start before the player-level ones.
            yield return new WaitForSeconds(0.5f);
        }
        // 需要等待 关闭摸牌动画， 否则亮牌动画会将玩家Hander的牌替换掉，会有卡牌消失的BUG
        for (int i = 0; i < 100; ++i)
        {
            if (isWaitDoResult)
            {
                // Polls isWaitDoResult at most 100 times, one target frame each. If the flag stays
                // set, the coroutine continues after those polls instead of waiting forever.
                yield return new WaitForSeconds(1f / Application.targetFrameRate);
            }
            else
            {
                break;
            }
        }
        if (isShowAni && Singleton<RoomMgr>.Instance.isShowAnition)
        {
            yield return new WaitForSeconds(0.2f);
        }
        // Sets the base pot display before the label is cleared. The short delays around it only
        // run when animation is on.
        UpdateBasePots(false);
        if (isShowAni && Singleton<RoomMgr>.Instance.isShowAnition)
        {
            yield return new WaitForSeconds(0.2f);
        }
        lbBasePot.text = string.Empty;
        bool bShowHand = false;

        // 主角的位置
        int iMainPosion = Singleton<RoomMgr>.Instance.PlayerMainIsSitDown();
        // 当前下注/底池额
        int iPotNums = AvatarUtility.GetCurrentAllPotNum(false);

        // 摊牌玩家的牌型大小存储集合
        List<CardTypeTips> lstPokerValues = new List<CardTypeTips>();
        lstPokerValues.Clear();

        foreach (SettltNode mInfo in result)
        {
            // Each of the four card slots gets -1 when the server sent a positive card value,
            // otherwise 0. iShowNum counts the revealed cards, for example hand1=12, hand2=30 with
            // hand3 and hand4 at 0 gives ia=ib=-1 and iShowNum=2.
            int ia = 0, ib = 0, ic = 0, id = 0;
            int iShowNum = 0;
            if (mInfo.hand1 > 0) { ia = -1; iShowNum++; }
            if (mInfo.hand2 > 0) { ib = -1; iShowNum++; }
            if (mInfo.hand3 > 0) { ic = -1; iShowNum++; }
            if (mInfo.hand4 > 0) { id = -1; iShowNum++; }

            // bShowHand is rewritten for each entry, so after the loop it holds the value of the
            // last entry processed.
            if (iShowNum >= 2)
            {
                bShowHand = true;
            }
            else
            {
                bShowHand = false;
            }

            if (mInfo.posnum != iMainPosion)
            {
                if (bShowHand)
                {
                    // Server seats are turned into indexes into arrPlayerItem relative to the seat
                    // stored in arrPlayerItem[0]. The same mapping is used wherever a server
                    // position is shown on screen in this file.
                    int localtemp = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mInfo.posnum);
                    PlayerItem mPlayerItems = arrPlayerItem[localtemp];
                    // 显示这个玩家的牌
                    if (mRoomOption.game_type == GameProtocol.GameType.GT_HOLDEM)
                    {
                        mPlayerItems.mPlayerPocker.SetPockerInfo(ia, ib);
                        // The returned CardTypeTips carries the comparable hand value and the
                        // winning card indexes. It is tagged with the server seat so the pot loop
                        // can match it against the seats in each pot.
                        CardTypeTips spokervalue = mPlayerItems.mPlayerInfo.ShowHanderPocker(mInfo.hand1, mInfo.hand2, isShowAni);
                        if (spokervalue != null)
                        {
                            spokervalue.m_iPosid = mInfo.posnum;
                            lstPokerValues.Add(spokervalue);
                        }
                    }
                    else
                    {
                        mPlayerItems.mPlayerPocker.SetOmahaPockerInfo(ia, ib, ic, id);
                        CardTypeTips spokervalue = mPlayerItems.mPlayerInfo.ShowOmahaHanderPocker(mInfo.hand1, mInfo.hand2, mInfo.hand3, mInfo.hand4, isShowAni);
                        if (spokervalue != null)
                        {
                            spokervalue.m_iPosid = mInfo.posnum;
                            lstPokerValues.Add(spokervalue);
                        }
                    }
                }
                else if (result.Count > 1 && iShowNum == 0)
                {
                    int localtemp = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mInfo.posnum);
                    // 显示这个玩家的牌
                    arrPlayerItem[localtemp].mPlayerInfo.ShowMuch();
                }
            }
            else
            {
                if (iShowNum >= 2)
                {
                    // 显示主角的牌
                    if (mRoomOption.game_type == GameProtocol.GameType.GT_HOLDEM)
                    {
                        mMainRoleItem.ShowPokerSuccess(ia, ib);
                        CardTypeTips spokervalue = mMainRoleItem.mPlayerInfo.ShowHanderPocker(mInfo.hand1, mInfo.hand2, isShowAni);
                        if (spokervalue != null)
                        {
                            spokervalue.m_iPosid = mInfo.posnum;
                            lstPokerValues.Add(spokervalue);
                        }
                    }
                    else
                    {
                        mMainRoleItem.ShowOmahaPokerSuccess(ia, ib, ic, id);
                        CardTypeTips spokervalue = mMainRoleItem.mPlayerInfo.ShowOmahaHanderPocker(mInfo.hand1, mInfo.hand2, mInfo.hand3, mInfo.hand4, isShowAni);
                        if (spokervalue != null)
                        {
                            spokervalue.m_iPosid = mInfo.posnum;
                            lstPokerValues.Add(spokervalue);
                        }
                    }
                }
                else if (result.Count > 1 && iShowNum == 0)
                {
                    // 显示主角的牌
                    mMainRoleItem.mPlayerInfo.ShowMuch();
                }
            }
        }
        // The showdown sound depends only on the final bShowHand value from the loop above.
        if (bShowHand)
            PubAudioPlayer.SoundPlay("showcard", PubAudioPlayer.ePubAudioType.pub);

        // Refreshes the hand record panel, but only while it is open, so it includes the cards
        // just revealed.
        if (mRecordView && mRecordView.isOpen)
        {
            mRecordView.UpdateRecordViewInfo();
        }

        PotInfo mpotinfo = Singleton<RoomMgr>.Instance.GetCurrentPotInfo();
        if (mpotinfo == null)
        {
            // With no current pot info the coroutine ends here. The pot item stays visible and
            // isEndAniDoind is not reset on this path.
            yield break;
        }
        // Fewer than five community cards means the board was not completed. A seated main player
        // who folded may then be offered the paid look at the remaining cards, if the MORE_CARD
        // client switch is on.
        if (mpotinfo.card.Count < 5)
        {
            RoomInfo temp = Singleton<RoomMgr>.Instance.GetRoomInfoByRoomID(Singleton<RoomMgr>.Instance.CurrentRoomid);
            PosInfo mpos = Singleton<RoomMgr>.Instance.GetPosInfoByRoleID(temp, AvatarUtility.GetPlayerID());
            if (mpos != null && mpos.status == PosStatus.POS_BUSY)
            {
                if (mpos.roleStatus == RoleStatus.ROLE_FOLD || mpos.roleStatus == RoleStatus.ROLE_FOLD)
                {
                    bool bCanCheckNext = ClientSwitchUtility.GetSwitch(ClientSwitchType.MORE_CARD);
                    if (bCanCheckNext)
                    {
                        goCheckNextPokers.SetActive(true);
                        SetNextPokersPrice(mpotinfo.card.Count);
                    }
                    else
                    {
                        goCheckNextPokers.SetActive(false);
                    }
                }
            }
        }
        goStraddle.SetActive(false);
	    // At least one revealed hand produced a value, so pots are split by comparing hand values.
	    // Otherwise the else branch pays each seat its grade straight from pot1.
	    if (lstPokerValues.Count >= 1)
        {
            // 用Pot中的配置底池为标准
            List<int> lstPots = mpotinfo.pot;
            // Pots are handled in index order. pot[i] is the amount of pot i, and i is also the
            // pot id passed to RoomMgr and mPotItem.
            for (int i = 0; i < lstPots.Count; i++)
            {
                // Community and hole cards are greyed at the start of each pot, so ShowWinPokers
                // for this pot's winners starts from a neutral table.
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

                // Server seats that take part in pot i. A null list skips payout, hiding and the
                // delay for that pot, and also the final grade pass if it is the last pot.
                List<int> lstAllPosID = Singleton<RoomMgr>.Instance.GetInPotRolePosidByPotID(i);
                if (lstAllPosID != null)
                {
                    List<CardTypeTips> lstGetBetPosids = new List<CardTypeTips>();
                    lstGetBetPosids.Clear();

                    // Finds the highest m_iPokersValue among this pot's seats, keeping every seat
                    // tied with it. With values 300, 500, 500 the list becomes [300], then [500],
                    // then both 500 entries, so two winners split the pot. Since iMax starts at 0,
                    // a value of 0 or below never enters the list.
                    long iMax = 0;
                    foreach (int iPosid in lstAllPosID)
                    {
                        // 在所有玩家的牌型中查找 （动态的牌型比较算法返回）得到最大牌（相同牌数均分）
                        foreach (CardTypeTips mTipsInfo in lstPokerValues)
                        {
                            if (mTipsInfo == null)
                            {
                                continue;
                            }
                            if (mTipsInfo.m_iPosid == iPosid)
                            {
                                if ((long)mTipsInfo.m_iPokersValue > iMax)
                                {
                                    lstGetBetPosids.Clear();
                                    lstGetBetPosids.Add(mTipsInfo);
                                    iMax = (long)mTipsInfo.m_iPokersValue;
                                }
                                else if ((long)mTipsInfo.m_iPokersValue == iMax)
                                {
                                    lstGetBetPosids.Add(mTipsInfo);
                                }
                                // Only the first CardTypeTips with a matching seat is used for
                                // each seat.
                                break;
                            }
                        }
                    }

                    // 分配该底池奖励 和 飞向玩家位置的移动动画
                    if (lstGetBetPosids.Count >= 1)
                    {
                        // Even split with integer division. A pot of 1001 between two winners
                        // gives each 500, and iPotNums drops by 500 per winner.
                        int iGetNum = lstPots[i] / lstGetBetPosids.Count;
                        foreach (CardTypeTips mTipsInfo in lstGetBetPosids)
                        {
                            // 先处理移动到 变换底池表盘 （移动效果）
                            iPotNums -= iGetNum;
                            mPotItem.ChangeMainPotInfo(iPotNums);

                            // 先处理玩家金币增加 和 FLY ANI
                            if (mTipsInfo.m_iPosid != iMainPosion)  // 不是主角位置
                            {
                                int localtemp = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mTipsInfo.m_iPosid);
                                if (localtemp >= 0 && localtemp < arrPlayerItem.Length)
                                {
                                    PlayerItem mPlayerItems = arrPlayerItem[localtemp];
                                    // The winner's chips fly from the display of pot i.
                                    // mTempWinTips is set to the winning seat before
                                    // ShowWinPokers, which highlights that seat's winning card
                                    // indexes.
                                    mPlayerItems.mPlayerInfo.mMainPot = mPotItem.GetPotsByID(i);
                                    mPlayerItems.mPlayerInfo.GetJetton(iGetNum, isShowAni, false);
                                    mTempWinTips = mPlayerItems.mPlayerInfo;
                                    ShowWinPokers(mTipsInfo.m_lstCardIdx);
                                }
                                else
                                {
                                    // A winner whose seat maps outside arrPlayerItem gets no
                                    // animation and mTempWinTips is cleared.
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

                    //游戏结算是隐藏底池
                    mPotItem.HidePots(i);

                    if (isShowAni && Singleton<RoomMgr>.Instance.isShowAnition)
                    {
                        yield return new WaitForSeconds(1f);
                    }

                    // 延后一点隐藏 底池 筹码筹码飞行物体，处理其他玩家的金币筹码减少的效果和LABEL特效
                    if (i == lstPots.Count - 1)
                    {
                        foreach (SettltNode mInfo in result)
                        {
                            if (mInfo.grade > 0)    // 无论如何，输赢差值>0都是需求移动金币的，
                            {
                                if (mInfo.posnum != iMainPosion)  // 不是主角位置
                                {
                                    int localtemp = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mInfo.posnum);

                                    PosInfo mpos = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(mInfo.posnum, -1);
                                    int iBet = 0;
                                    if (mpos != null)
                                    {
                                        iBet = mpos.bet;
                                    }
                                    if (localtemp >= 0 && localtemp < arrPlayerItem.Length)
                                    {
                                        arrPlayerItem[localtemp].mPlayerInfo.GetJettonAndEnd(mInfo.grade, false, iBet, false);
                                    }
                                }
                                else
                                {
                                    PosInfo mpos = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(mInfo.posnum, -1);
                                    int iBet = 0;
                                    if (mpos != null)
                                    {
                                        iBet = mpos.bet;
                                    }
                                    mMainRoleItem.mPlayerInfo.GetJettonAndEnd(mInfo.grade, false, iBet, false);
                                }
                            }
                        }
                    }
                }
	        }
        }
	    else
	    {
            // Payout without a showdown. Each positive grade is taken from the running pot total
            // and animated from pot1 to the seat. Seats that map outside arrPlayerItem are skipped
            // and do not reduce the total.
            foreach (SettltNode mInfo in result)
            {
                if (mInfo.grade > 0)
                {
                    if (mInfo.posnum != iMainPosion)  // 不是主角位置
                    {
                        int localtemp = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mInfo.posnum);
                        if (localtemp < 0 || localtemp >= arrPlayerItem.Length)
                        {
                            continue;
                        }
                        iPotNums -= mInfo.grade;
                        mPotItem.ChangeMainPotInfo(iPotNums);
                        PosInfo mpos = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(mInfo.posnum, -1);
                        int iBet = 0;
                        if (mpos != null)
                        {
                            iBet = mpos.bet;
                        }
                        arrPlayerItem[localtemp].mPlayerInfo.mMainPot = mPotItem.pot1;
                        arrPlayerItem[localtemp].mPlayerInfo.GetJettonAndEnd(mInfo.grade, isShowAni, iBet, false);
                    }
                    else
                    {
                        iPotNums -= mInfo.grade;
                        mPotItem.ChangeMainPotInfo(iPotNums);
                        PosInfo mpos = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(mInfo.posnum, -1);
                        int iBet = 0;
                        if (mpos != null)
                        {
                            iBet = mpos.bet;
                        }
                        mMainRoleItem.mPlayerInfo.mMainPot = mPotItem.pot1;
                        mMainRoleItem.mPlayerInfo.GetJettonAndEnd(mInfo.grade, isShowAni, iBet, false);
                    }
                }
            }
	    }

        // Hides the pot widget and waits for the chip flights before clearing isEndAniDoind. Other
        // UIGame code reads that flag to tell when the end animation is finished.
        mPotItem.gameObject.SetActive(false);
        if (isShowAni && Singleton<RoomMgr>.Instance.isShowAnition)
        {
            yield return new WaitForSeconds(1.2f);
        }
        isEndAniDoind = false;

        // 俩副牌的牌
        BCDeuceSeven dsInfo = Singleton<RoomMgr>.Instance.GetCurDeuceSevenInfo();
        if (dsInfo != null)
        {
            PayDeuceSevenAni(dsInfo);
        }
        goStraddle.SetActive(false);
    }
    #endregion

    #region 主角飞牌动画
    /// <summary>
    /// Flies a copy of the hole cards from the main player's card slot to the fold position.
    /// Outside SNG it returns when there is no position info or both hand1 and hand2 are -1, since
    /// &amp;&amp; binds tighter than ||. In SNG it always plays.
    /// </summary>
    private void MainRoleFlopAnimtion(PosInfo mposinfo = null)
    {
        // 有废弃弃牌状态 不亮牌
        if (!bSNG)
        {
            if (mposinfo == null || mposinfo.hand2 == -1 && mposinfo.hand1 == -1)
            {
                return;
            }
        }
        // A new copy of the goPlayerPocker template is made for each call. It must carry
        // PlayerHanderPocker, or the method stops before showing it.
        GameObject mpocker = GameObject.Instantiate(goPlayerPocker) as GameObject;
        PlayerHanderPocker mhpocker = mpocker.GetComponent<PlayerHanderPocker>();
        if(null == mhpocker)
        {
            return;
        }
        mpocker.SetActive(true);
        // The Hold'em layout is chosen unless the game is Omaha. In SNG this comes from the
        // tournament options' tp_type, in rooms from the room's game_type.
        bool isTexsa = true;
        if (bSNG)
        {
            isTexsa = (Singleton<GameMgr>.Instance.GetCurGameOptions.tp_type != GameProtocol.TP_Type.TP_OMAHA);
        }
        else
        {
            isTexsa = (mRoomOption.game_type == GameProtocol.GameType.GT_HOLDEM);
        }

        if (isTexsa)
        {
            mhpocker.goTexsa.SetActive(true);
            mhpocker.goOmaha.SetActive(false);
        }
        else
        {
            mhpocker.goTexsa.SetActive(false);
            mhpocker.goOmaha.SetActive(true);
        }
        mhpocker.ChanrePokerBackStyle(eumCurTableStyle);
        // Parented beside goFold so local positions share one space. The start point adds the
        // local offsets of the main role item, its card holder and the first card slot.
        mpocker.transform.parent = this.mMainRoleItem.mPlayerPocker.goFold.transform.parent.transform;
        mpocker.transform.localPosition = mMainRoleItem.gameObject.transform.localPosition
                                        + mMainRoleItem.mPlayerPocker.gameObject.transform.localPosition
                                        + mMainRoleItem.mPlayerPocker.spPoker1.gameObject.transform.localPosition;


        mpocker.transform.localRotation = Quaternion.identity;
        // Half scale for the flight. PlayChipMove then moves the copy to goFold's local position
        // over 0.4 seconds.
        mpocker.transform.localScale = Vector3.one / 2;
        
        Vector3 mapos = mMainRoleItem.mPlayerPocker.goFold.transform.localPosition;
        UIAnim.PlayChipMove(mpocker, goPlayerPocker, mapos, null, 0.4f, false, true, false, 0f, false);
    }
    #endregion

    #region 聊天

    /// <summary>
    /// 打开表情面板
    /// </summary>
    public void OnClickExpression()
    {
        // Init receives bSNG so the panel is set up for the current mode each time it opens.
        if (mExpressionItem)
        {
            mExpressionItem.gameObject.SetActive(true);
            mExpressionItem.Init(bSNG);
        }
    }

    /// <summary>
    /// 关闭表情面板
    /// </summary>
    public void OnCloseExpression()
    {
        if (mExpressionItem)
        {
            mExpressionItem.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 收到了聊天包
    /// </summary>
    /// <param name="mchat"></param>
    /// <param name="isrecording">是否是回放</param>
    public void OnChatInRoom(GameProtocol.ChatInRoom mchat, bool isrecording = false)
    {
        // In SNG only voice messages are handled; expressions and actions return here. The
        // speaker's tournament seat is looked up, and -1 is kept when the player has no seat.
        if (bSNG)
        {
            if (mchat.type == (int)GameProtocol.ChatType.CHAT_LANG)  //录音
            {
                int iSngPosid = -1;
                PosInfo_Match mposinfo = Singleton<GameMgr>.Instance.GerPosInfoByPlayerID(mchat.roleid);
                if (mposinfo != null)
                {
                    iSngPosid = mposinfo.pos_id;
                }
                bool canListenSng = Singleton<FriendMgr>.Instance.GetCanListenPlayerSound(Singleton<GameMgr>.Instance.GetCurGameIDX, mchat.roleid);
                // When GetCanListenPlayerSound returns false the clip is decoded and played. When
                // it returns true the clip is not played, and during replay it is stored straight
                // into the voice list.
                if (!canListenSng)
                {
                    OnRecvAudioData(mchat, iSngPosid, isrecording);
                }
                else if (isrecording && mchat != null)
                {
                    Singleton<GameMgr>.Instance.AddPeopleVoices(mchat);
                }
            }
            return;
        }

        // Room messages need the sender's room role info, and messages from unknown roles are
        // dropped. position is -1 for a role without a seat.
        RoleInfoInRoom mroleinfo = Singleton<RoomMgr>.Instance.GetRoleInfoByRoleID(mchat.roleid);
        if (mroleinfo == null)
        {
            return;
        }
        int iposid = mroleinfo.position;

        if (mchat.type == (int)GameProtocol.ChatType.CHAT_EXP)    //表情
        {
            // Expressions are drawn on a seat, so a sender without a seat shows nothing. A mapped
            // index outside arrPlayerItem is ignored too.
            if (iposid == -1)
            {
                return;
            }
            int localposid = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, iposid);
            if (localposid >= 0 && localposid < arrPlayerItem.Length)
            {
                arrPlayerItem[localposid].mPlayerInfo.ShowExpression(mchat.id);
            }
        }
        else if (mchat.type == (int)GameProtocol.ChatType.CHAT_ACTION) //动作
        {
            // An action may come from a sender without a seat (fromposid stays -1), but it needs a
            // target seat. A negative topos drops the message.
            int fromposid = -1;
            if (iposid != -1)
            {
                fromposid = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, iposid);
            }
            if (mchat.topos < 0)
            {
                return;
            }
            int toposid = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mchat.topos);

            string nickname = mroleinfo.name;
            // A friend remark name, when one exists, replaces the sender's room name in the action
            // display.
            string strMask = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(mroleinfo.id);
            if (strMask != null)
            {
                nickname = strMask;
            }
            ShowAction(fromposid, toposid, mchat.id, nickname, false);
        }
        else if (mchat.type == (int)GameProtocol.ChatType.CHAT_LANG)  //录音
        {
            bool canListen = Singleton<FriendMgr>.Instance.GetCanListenPlayerSound(Singleton<RoomMgr>.Instance.CurrentRoomid, mchat.roleid);
            if (!canListen)
            {
                OnRecvAudioData(mchat, iposid, isrecording);
            }
            else
            {
                if (isrecording && mchat != null)
                {
                    Singleton<RoomMgr>.Instance.AddPeopleVoices(mchat);
                }
            }
        }
    }

    //录音
    public void OnChatRecordOn()
    {
        // Starts push-to-talk. It refuses while already recording, within two seconds of the last
        // start (20,000,000 DateTime ticks of 100 ns), or when no microphone device is listed.
        if (isRecord)
        {
            return;
        }
        if (DateTime.Now.Ticks < lSpeakTimes + 20000000L)   //玩家录音过快
        {
            return;
        }
        if (Microphone.devices.Length <= 0)   //无法获取麦克风
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000121, "无法获取麦克风"));
            return;
        }

        isRecord = true;
        // The press position is saved in vtOnTouch, and lSpeakTimes is updated only after the
        // guards pass.
        vtOnTouch = Input.mousePosition;
        lSpeakTimes = DateTime.Now.Ticks;
        // The listener volume is saved and lowered to 0.2 only once per recording session.
        // bIsRecording makes sure the saved level is never overwritten by the ducked value.
        if (!bIsRecording)
        {
            bIsRecording = true;
            mLastSoundVolume = AudioListener.volume;
            AudioListener.volume = 0.2f;
        }

        mPressEllaps = 0;
        if (goIsChattingPanel)
        {
            goIsChattingPanel.SetActive(true);
        }
        if (spSpeakCancel)
        {
            spSpeakCancel.spriteName = "ui_game_talk";
        }
        if (lbSpeakCancel)
        {
            lbSpeakCancel.text = StringUtility.Localize(20000287, "上滑取消发送");
        }
        if (spSpeakTimer)
        {
            spSpeakTimer.fillAmount = 0;
        }
        if (lbSpeakTimer)
        {
            lbSpeakTimer.text = ((int)fTotalSpeakTime).ToString();
        }
        // BeginRecord gets 10, and OnTimeOver is scheduled after fTotalSpeakTime seconds. Any
        // earlier timer is cancelled first, so only one forced stop is pending.
        if (mAudioRecord)
        {
            mAudioRecord.BeginRecord(10);
        }
        isSpeakTimeOut = false;
        CancelInvoke("OnTimeOver");
        Invoke("OnTimeOver", fTotalSpeakTime);
    }

    /// <summary>
    /// 时间到，强制结束录音
    /// </summary>
    public void OnTimeOver()
    {
        // isSpeakTimeOut lets OnChatRecordOff send the clip even when the cancel sprite is
        // showing.
        CancelInvoke("OnTimeOver");

        isSpeakTimeOut = true;
        OnChatRecordOff();
    }

    /// <summary>
    /// Ends a recording and, when it is valid, sends and plays it. The chat panel is hidden even
    /// when no recording is active.
    /// </summary>
    public void OnChatRecordOff()
    {
        if (goIsChattingPanel)
        {
            goIsChattingPanel.SetActive(false);
        }
        if (!isRecord)
        {
            return;
        }

        // Cancelling the timer here stops a manual release from later being followed by a second
        // OnTimeOver call.
        CancelInvoke("OnTimeOver");

        isRecord = false;

        // A recording under 0.1 seconds only stops the microphone and is dropped without sending.
        // The listener volume is set back to the saved level first.
        if (mAudioRecord == null || mAudioRecord.mCurAudioLen < 0.1f)   //时间太短，不发送
        {
            if (bIsRecording)
            {
                bIsRecording = false;
                AudioListener.volume = mLastSoundVolume;
            }
            Microphone.End(string.Empty);
            return;
        }
        if (bIsRecording)
        {
            bIsRecording = false;
            AudioListener.volume = mLastSoundVolume;
            AudioListener.volume = 1f;
        }
        mAudioRecord.EndRecord();
        // The cancel sprite means the user chose to cancel, so the clip is dropped after the
        // recorder stops. A timeout still sends it.
        if (spSpeakCancel.spriteName == "ui_game_talk_cancel" && !isSpeakTimeOut)
        {
            return;
        }
        // Three rejections follow, each with a red message: no audio data, recorded length under
        // 0.3 seconds, and audio data whose len is under 0.3.
        if (mAudioRecord.mAudioData == null)   //录音失败
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000139, "录音失败，请检查麦克风是否正常"), Color.red);
            return;
        }
        if (mAudioRecord.mCurAudioLen < 0.3f)   //录音时间太短
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000122, "录音时间太短"), Color.red);
            return;
        }
        if (mAudioRecord.mAudioData.len < 0.3f)   //空音频数据
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000123, "请勿发送空消息"), Color.red);
            return;
        }

        // The compressed bytes go to the tournament table in SNG or to the current room otherwise.
        // iposid becomes 0 only when the main player is seated, which routes local playback to the
        // main role's indicator.
        byte[] bt = mAudioRecord.mAudioData.ms.ToArray();
        int iposid = -1;
        if (bSNG)
        {
            NetUtility.Send<GameProtocol.ChatInTable_Req>(new GameProtocol.ChatInTable_Req() { table_id = Singleton<GameMgr>.Instance.GetCurInTableID, voice = bt }, Singleton<GameMgr>.Instance.GetCurGameIDX, 1, string.Empty);
            if (Singleton<GameMgr>.Instance.iGetCurMainRolePosID != -1)
            {
                iposid = 0;
            }
        }
        else
        {
            NetUtility.Send<GameProtocol.ChatInRoom_Req>(new GameProtocol.ChatInRoom_Req() { type = (int)GameProtocol.ChatType.CHAT_LANG, voice = bt }, Singleton<RoomMgr>.Instance.CurrentRoomid, 1, string.Empty);
            if (Singleton<RoomMgr>.Instance.PlayerMainIsSitDown() != -1)
            {
                iposid = 0;
            }
        }
        float[] mAudioOut;
        // The same bytes are decompressed and played locally, so the sender hears what was sent.
        // The mono clip uses ChatDef.AUDIO_SAMPLE_FREQ.
        bool bSuccess = ChatAudioRecordCompress.DecompressAudioRaw(new MemoryStream(bt), out mAudioOut);
        if (bSuccess)
        {
            AudioClip maudio = AudioClip.Create("Recv", mAudioOut.Length, 1, ChatDef.AUDIO_SAMPLE_FREQ, false, false);
            maudio.SetData(mAudioOut, 0);
            StartCoroutine(crPlayChatAudio(maudio, iposid, AvatarUtility.GetPlayerID(), false, null));
        }
    }

    /// <summary>
    /// Decodes an incoming voice message and plays it. A server seat of -1 stays -1, which
    /// crPlayChatAudio shows as an onlooker banner. Other seats are mapped through GameMgr in SNG
    /// and RoomMgr otherwise.
    /// </summary>
    public void OnRecvAudioData(GameProtocol.ChatInRoom res,int iposid,bool isrecording)
    {
        int localposid = -1;
        if (iposid != -1)
        {
            if (bSNG)
            {
                localposid = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, iposid);
            }
            else
            {
                localposid = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, iposid);
            }
        }
        float[] mAudioOut;
        // When decompression fails, nothing is played, and in replay the voice is not stored.
        bool bSuccess = ChatAudioRecordCompress.DecompressAudioRaw(new MemoryStream(res.voice), out mAudioOut);
        if (bSuccess)
        {
            AudioClip maudio = AudioClip.Create("Recv", mAudioOut.Length, 1, ChatDef.AUDIO_SAMPLE_FREQ, false, false);
            maudio.SetData(mAudioOut, 0);

            StartCoroutine(crPlayChatAudio(maudio, localposid, res.roleid, isrecording, res));
        }
    }

    /// <summary>
    /// Plays one voice clip with music muted and a speaking indicator on. It waits for the clip
    /// length plus 0.1 seconds, then stores the replay message, restores music to volume 1 and
    /// turns the indicator off.
    /// </summary>
    private IEnumerator crPlayChatAudio(AudioClip aud, int ilocal,int iRoleid,bool isrecording, GameProtocol.ChatInRoom res)
    {
        if (PubAudioPlayer.GetCurrent())
        {
            PubAudioPlayer.GetCurrent().SetMusicVolume(0);
        }
        ChatInRoom tempinfo = res;

        GameObject goFGBlock = null;
        // The indicator goes on the main role for the player's own clip at index 0, otherwise on
        // the mapped seat. Index -1 means a speaker without a seat, who gets the shared onlooker
        // banner.
        if (ilocal == 0 && iRoleid == AvatarUtility.GetPlayerID())
        {
            goFGBlock = this.mMainRoleItem.mPlayerInfo.goFGBlock;
        }
        else if (ilocal >= 0 && ilocal < arrPlayerItem.Length)
        {
            goFGBlock = this.arrPlayerItem[ilocal].mPlayerInfo.goFGBlock;
        }
        else if (ilocal == -1)
        {
            string strname = string.Empty;

            // The banner name is chosen in this order: the player's own label, a friend remark
            // name, then the friend name in SNG (with a fixed fallback) or the room role name. It
            // stays empty when the room role is not found.
            if (iRoleid == AvatarUtility.GetPlayerID())
            {
                strname = StringUtility.Localize(20000144, "我~~~");
            }
            else
            {
                string strMask = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(iRoleid);
                if (strMask != null)
                {
                    strname = strMask;
                }
                else if (bSNG)
                {
                    strname = Singleton<FriendMgr>.Instance.GetNameByPlayerID(iRoleid);
                    if (strname == null)
                    {
                        strname = "围观玩家";
                    }
                }
                else
                {
                    RoleInfoInRoom mrole = Singleton<RoomMgr>.Instance.GetRoleInfoByRoleID(iRoleid);
                    if (mrole != null)
                    {
                        strname = mrole.name;
                    }
                }
            }
            CancelInvoke("HideOtherTalkGameObject");
            // The banner hide is rescheduled for each clip, so overlapping clips keep it visible
            // until the last one ends.
            Invoke("HideOtherTalkGameObject", aud.length + 0.1f);
            goLookerTalk.SetActive(true);
            if (lbLookerTalkName)
            {
                lbLookerTalkName.text = strname;
            }
        }
        if (ilocal != -1)
        {
            if (goFGBlock)
                goFGBlock.SetActive(true);
        }
        // Other players' clips are muted when game voice is off. The player's own clip is played
        // with the flag set and never muted.
        bool mute = !Singleton<GameAudio>.Instance.bGameVoiceOn;
        if (iRoleid == AvatarUtility.GetPlayerID())
        {
            PubAudioPlayer.PlayRoleTalk(aud, true, false);
        }
        else
        {
            PubAudioPlayer.PlayRoleTalk(aud, false, mute);
        }
        yield return new WaitForSeconds(aud.length + 0.1f);
        // In replay the message is added to the voice list only after it has finished playing.
        if (isrecording)
        {
            if (bSNG)
            {
                if (tempinfo != null)
                {
                    Singleton<GameMgr>.Instance.AddPeopleVoices(tempinfo);
                }
            }
            else if (tempinfo != null)
            {
                Singleton<RoomMgr>.Instance.AddPeopleVoices(tempinfo);
            }
        }
        if (PubAudioPlayer.GetCurrent())
        {
            PubAudioPlayer.GetCurrent().SetMusicVolume(1);
        }
        if (ilocal != -1)
        {
            if (goFGBlock)
                goFGBlock.SetActive(false);
        }
    }
        #endregion

    #region 回到座位
    /// <summary>
    /// Asks to return to the seat when the main player's chips cover the minimum, otherwise opens
    /// the chip top-up for iposid.
    /// </summary>
    public void BackToSitDown(int iposid)
    {
        // The minimum is the room big blind plus ante * m_BigBlind / 10000 in integer math, plus
        // one more big blind when straddle is on. For example, big blind 200, ante 500 and
        // m_BigBlind 200 give 200 + 10 = 210, and 410 with straddle.
        int mintchip = Singleton<RoomMgr>.Instance.GetRoomBigBlind() + ((Singleton<RoomMgr>.Instance.GetCurrentRoomOptions().ante * mconf.m_BigBlind) / 10000);
        if (Singleton<RoomMgr>.Instance.GetCurrentRoomOptions().straddle)
        {
            mintchip += Singleton<RoomMgr>.Instance.GetRoomBigBlind();
        }
        if (Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.jetton >= mintchip)
        {
            // GPS-limited rooms need non-zero longitude and latitude. Otherwise GPS is restarted
            // and an OK message is shown, with no request sent.
            if (mRoomOption.gps_limit)
            {
                LocationInfo gpsinfo = Singleton<GPSManager>.Instance.GetData();
                if (gpsinfo.longitude == 0 || gpsinfo.latitude == 0)
                {
                    Singleton<GPSManager>.Instance.Start();
                    string mTips = StringUtility.Localize(20000214, "GPS信息获取失败，请稍后再试。");
                    UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), mTips);
                    return;
                }
                // An 8-second wait block covers the round trip, and the BACK_PLACE request carries
                // altitude, longitude and latitude.
                UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
                GameProtocol.OperOption_Req mreq = new GameProtocol.OperOption_Req();
                mreq.type = GameProtocol.OptionType.BACK_PLACE;
                mreq.gps = new PositionCoord();
                mreq.gps.height = gpsinfo.altitude;
                mreq.gps.longitude = gpsinfo.longitude;
                mreq.gps.latitude = gpsinfo.latitude;

                NetUtility.Send<GameProtocol.OperOption_Req>(mreq, Singleton<RoomMgr>.Instance.CurrentRoomid, 1, string.Empty);
            }
            else
            {
                UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
                GameProtocol.OperOption_Req mreq = new GameProtocol.OperOption_Req();
                mreq.type = GameProtocol.OptionType.BACK_PLACE;
                NetUtility.Send<GameProtocol.OperOption_Req>(mreq, Singleton<RoomMgr>.Instance.CurrentRoomid, 1, string.Empty);
            }
        }
        else
        {
            ShowAddBetInfo(iposid, true);
        }
    }
    #endregion
}
