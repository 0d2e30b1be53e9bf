/*
 * Drives the table's pot display through the start of each hand and the collection of bets between
 * betting rounds. When the dealer button finishes moving, OnDealerMoveEnd places the dealer marker
 * and, if there is an ante, has each eligible seat post it. It then chains coroutines in a fixed
 * order: OnGetAnteEnd flies the ante chips to the pot, OnPotShowEnd refreshes the pot labels,
 * ShowSBBlind posts the blinds, and OnSBBlindMoveEnd refreshes the label again. Every step
 * branches on bSNG: match tables read state from GameMgr, room tables from RoomMgr. Waits happen
 * only when RoomMgr.isShowAnition is set, so with animations off the chain runs without pausing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;

public partial class UIGame : UIForm, FriendMgr.Listener, PlayerMain.Listener, GameMgr.Listener, RoomMgr.Listener
{
    /// <summary>
    /// 庄家移动结束
    /// </summary>
    public void OnDealerMoveEnd()
    {
        bool bfinish = false;
		// In Unity, this == null is also true once the component has been destroyed, so a callback
		// arriving after the form is gone stops here. It also stops when the player is neither at
		// a match table nor in a room.
		if (this == null || (Singleton<GameMgr>.Instance.GetCurInTableID == -1 && Singleton<RoomMgr>.Instance.CurrentRoomid == -1))
        {
            return;
        }
        //移动庄家位置
		if (mCurrDealerPosid != -1)
		{
			// Client slot 0 is drawn by mMainRoleItem when the local player is seated, so the
			// dealer badge goes there. Only an unseated observer sees it on arrPlayerItem[0].
			if (mCurrDealerPosid == 0)
			{
                // Match mode tests whether the player is seated with GameMgr's main role position;
                // room mode uses RoomMgr.PlayerMainIsSitDown. In both, -1 means not seated.
                if (bSNG)
                {
                    if (Singleton<GameMgr>.Instance.iGetCurMainRolePosID != -1)
                    {
                        mMainRoleItem.goDealer.SetActive(true);
                    }
                    else
                    {
                        arrPlayerItem[mCurrDealerPosid].goDealer.SetActive(true);
                    }
                }
                else
                {
                    if (Singleton<RoomMgr>.Instance.PlayerMainIsSitDown() != -1)
                    {
                        mMainRoleItem.goDealer.SetActive(true);
                    }
                    else
                    {
                        arrPlayerItem[mCurrDealerPosid].goDealer.SetActive(true);
                    }
                }
            }
			else
			{
                arrPlayerItem[mCurrDealerPosid].goDealer.SetActive(true);
            }
		}
        //所有玩家筹码压入底池        
        int anteNum = 0;
        if (bSNG)
        {
            anteNum = Singleton<GameMgr>.Instance.GetCurTableInfo.ante;
        }
        else
        {
            // The room ante option is scaled by the big blind over 10000, with integer division.
            // Example: ante 500 and big blind 200 give 500*200/10000 = 10 chips. Ante 10 with big
            // blind 100 gives 1000/10000 = 0, so no ante is posted and the else branch runs.
            anteNum = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions().ante * mconf.m_BigBlind / 10000;
        }
        if (anteNum > 0)
        {
            if (!bSNG)
            {
                for (int i = 0; i < arrPlayerItem.Length; i++)
                {
                    //无人时
                    if (arrPlayerItem[i].mSeatState == CfgDef.SeatInRoomState.nopeople)
                        continue;
                    // Seats marked POS_NEW_BLIND skip the ante, and only ROLE_PLAYING seats post
                    // it.
                    if (arrPlayerItem[i].mPlayerInfo.mPos.status == PosStatus.POS_NEW_BLIND)
                        continue;
                    if (!arrPlayerItem[i].mPlayerInfo.gameObject.activeInHierarchy)
                        continue;
                    if (arrPlayerItem[i].mPlayerInfo.mPos.roleStatus == RoleStatus.ROLE_PLAYING)
                    {
                        arrPlayerItem[i].EveryTurnInit(anteNum, false);
                    }
                }
                if (this.mMainRoleItem.gameObject.activeInHierarchy && this.mMainRoleItem.mPlayerInfo.mPos.roleStatus == RoleStatus.ROLE_PLAYING)
                {
                    mMainRoleItem.EveryTurnInit(anteNum, false);
                }
            }
            else
            {
                for (int i = 0; i < arrPlayerItem.Length; i++)
                {
                    //无人时
                    if (arrPlayerItem[i].mSeatState == CfgDef.SeatInRoomState.nopeople)
                        continue;
                    // This relies on the PosStatus_Match ordering: any status below
                    // PSM_IN_THE_GAME means the seat is not in the current match hand.
                    if (arrPlayerItem[i].mPlayerInfo.mSngPosInfo.pos_status < PosStatus_Match.PSM_IN_THE_GAME)
                        continue;
                    if (!arrPlayerItem[i].mPlayerInfo.gameObject.activeInHierarchy)
                        continue;
                    arrPlayerItem[i].EveryTurnInit(anteNum, false);
                }
                if (this.mMainRoleItem.gameObject.activeInHierarchy && this.mMainRoleItem.mPlayerInfo.mSngPosInfo.pos_status >= PosStatus_Match.PSM_IN_THE_GAME)
                {
                    mMainRoleItem.EveryTurnInit(anteNum, false);
                }
            }
              // Coroutines started by string name can be stopped by that same name. Stopping first
              // keeps a repeated dealer event from running two ante chains at once. The wait
              // covers the chip flight plus 0.2 seconds.
              StopCoroutine("OnGetAnteEnd");
            StartCoroutine("OnGetAnteEnd", TagDef.fChipMoveTime + 0.2f);
        }
        else
        {          
            // With no ante, the blinds are posted at once, skipping the ante flight and the pot
            // refresh done in OnPotShowEnd.
            StopCoroutine("ShowSBBlind");
            StartCoroutine("ShowSBBlind", 0f);
        }
    }
    IEnumerator OnGetAnteEnd(float fWaitTime)
    {
        // A zero wait, or animations switched off, starts the chip flight immediately.
        if (fWaitTime != 0 && Singleton<RoomMgr>.Instance.isShowAnition)
        {
            yield return new WaitForSeconds(fWaitTime);
        }
        AvatarUtility.StopGameAnmi(true);
        PubAudioPlayer.SoundPlay("chipcollect", PubAudioPlayer.ePubAudioType.pub);
        Vector3 endpos = lbBasePot.gameObject.transform.localPosition;
        for (int i = 0; i < arrPlayerItem.Length; i++)
        {
            // CleanTempDate runs before the empty-seat checks, so every seat's temporary data is
            // cleared, occupied or not.
            arrPlayerItem[i].CleanTempDate();
            //无人时
            if (arrPlayerItem[i].mSeatState == CfgDef.SeatInRoomState.nopeople)
                continue;

            if (!arrPlayerItem[i].mPlayerInfo.gameObject.activeInHierarchy)
                continue;
            // Only seats whose raise widget is visible, meaning they have chips in front of them,
            // get a flying chip. The widget is hidden, and a clone of goFlyBet takes its place.
            if (!arrPlayerItem[i].mPlayerRaise.gameObject.activeInHierarchy)
                continue;

            arrPlayerItem[i].mPlayerRaise.gameObject.SetActive(false);
            GameObject go = GameObject.Instantiate(arrPlayerItem[i].mPlayerInfo.goFlyBet) as GameObject;
			// The clone is parented beside the pot label so its local position and the endpos
			// target share one coordinate space.
			go.transform.parent = lbBasePot.gameObject.transform.parent.transform;
			go.transform.localPosition = arrPlayerItem[i].mPlayerRaise.gameObject.transform.localPosition;
			go.transform.localRotation = arrPlayerItem[i].mPlayerInfo.goFlyBet.transform.localRotation;
			go.transform.localScale = arrPlayerItem[i].mPlayerInfo.goFlyBet.transform.localScale;
			go.SetActive(true);
            UIAnim.PlayChipMove(go, lbBasePot.gameObject, endpos, null, TagDef.fChipMoveTime);
        }
        this.mMainRoleItem.CleanTempDate();
        if (this.mMainRoleItem.gameObject.activeInHierarchy && this.mMainRoleItem.mPlayerRaise.gameObject.activeInHierarchy)
        {
            this.mMainRoleItem.mPlayerRaise.gameObject.SetActive(false);
            GameObject go = GameObject.Instantiate(this.mMainRoleItem.mPlayerInfo.goFlyBet) as GameObject;
            go.transform.parent = lbBasePot.gameObject.transform.parent.transform;
            // The main role's raise widget and bet icon are nested under mMainRoleItem. Their
            // three local offsets are summed to place the clone in the pot's parent space.
            go.transform.localPosition = this.mMainRoleItem.gameObject.transform.localPosition + this.mMainRoleItem.mPlayerRaise.gameObject.transform.localPosition + this.mMainRoleItem.mPlayerRaise.goBet.transform.localPosition;
            go.transform.localRotation = this.mMainRoleItem.mPlayerInfo.goFlyBet.transform.localRotation;
            go.transform.localScale = this.mMainRoleItem.mPlayerInfo.goFlyBet.transform.localScale;
            go.SetActive(true);
            UIAnim.PlayChipMove(go, lbBasePot.gameObject, endpos, null, TagDef.fChipMoveTime);
        }
        if (Singleton<RoomMgr>.Instance.isShowAnition)
        {
            // The pot total is not shown until the chips have had the full flight time plus 0.2
            // seconds to land.
            yield return new WaitForSeconds(TagDef.fChipMoveTime + 0.2f);//底池展现的时候，让动画再飞一会
        }
        //显示底池
        OnPotShowEnd();
    }
    /// <summary>
    /// 底池显示动画结束 
    /// </summary>
    void OnPotShowEnd()
    {
        // Passing true makes the label show only the ante total, not the full pot.
        if (bSNG)
        {
            //底池金额
            UpdateBasePotInSng(true);
        }
        else
        {
            UpdateBasePot(true);
        }
        if (bSNG)
        {
            RushSngPotInfo(true);
        }
        else
        {
            // In room mode, true shows a single main pot built from the ante amount instead of
            // reading the server's pot list.
            UpdateBasePots(true);
        }
        StopCoroutine("ShowSBBlind");
        // The 0.2 second delay separates the pot refresh from the blind chips.
        StartCoroutine("ShowSBBlind", 0.2f);
    }

    IEnumerator ShowSBBlind(float fWaittime)
    {
        if (fWaittime > 0f && Singleton<RoomMgr>.Instance.isShowAnition)
        {
            yield return new WaitForSeconds(fWaittime);
        }
        for (int i = 0; i < arrPlayerItem.Length; i++)
        {
            if (!arrPlayerItem[i].mPlayerInfo.gameObject.activeInHierarchy)
                continue;
            //无人时
            if (arrPlayerItem[i].mSeatState == CfgDef.SeatInRoomState.nopeople)
                continue;
            if (bSNG)
            {
                // Each visible, occupied seat posts its blind. The seat item is given the ante
                // value as well, in match mode taken raw and in room mode with the same scaling as
                // OnDealerMoveEnd.
                arrPlayerItem[i].GetSBlindInSng(Singleton<GameMgr>.Instance.GetCurTableInfo.ante);
            }
            else
            {
                arrPlayerItem[i].GetSBlind(Singleton<RoomMgr>.Instance.GetCurrentRoomOptions().ante * mconf.m_BigBlind / 10000);
            }
        }
        if (mMainRoleItem.gameObject.activeInHierarchy)
        {
            if (bSNG)
            {
                mMainRoleItem.GetSBlindInSng(Singleton<GameMgr>.Instance.GetCurTableInfo.ante);
            }
            else
            {
                mMainRoleItem.GetSBlind(Singleton<RoomMgr>.Instance.GetCurrentRoomOptions().ante * mconf.m_BigBlind / 10000);
            }
        }
        if (Singleton<RoomMgr>.Instance.isShowAnition)
        {
            // Half a second lets the blind chips appear before the pot label changes.
            yield return new WaitForSeconds(0.5f);
        }
        this.OnSBBlindMoveEnd();
    }
    void OnSBBlindMoveEnd()
    {
        if (bSNG)
        {
            // With false, the label shows the full current pot, blinds included, instead of the
            // ante-only total.
            this.UpdateBasePotInSng(false);
        }
        else
        {
            this.UpdateBasePot(false);
        }
    }
    
    /// <summary>
    /// 底池金额
    /// </summary>
    void UpdateBasePot(bool isAnte = false)
    {
        int nPots = 0;
        if (isAnte)
        {
            // In ante mode the total comes from AvatarUtility.GetAntePots given the per-seat ante.
            // Otherwise it is the sum of all current pots.
            nPots = AvatarUtility.GetAntePots(Singleton<RoomMgr>.Instance.GetCurrentRoomOptions().ante * mconf.m_BigBlind / 10000, false);
        }
        else
        {
            nPots = AvatarUtility.GetCurrentAllPotNum(false);
        }
        // A zero pot clears the label entirely, while InitBasePot shows an explicit "0".
        if (nPots != 0)
        {
            this.lbBasePot.text = StringUtility.Localize(20000115, "底池：") + StringUtility.ToCurrency(nPots);
        }
        else
        {
            this.lbBasePot.text = string.Empty;
        }
    }
	/// <summary>
	/// 初始化底池
	/// </summary>
	void InitBasePot()
	{
        this.lbBasePot.text = StringUtility.Localize(20000115, "底池：") + "0";
	}

    //初始化界面
	void InitUi()
	{
		InitBasePot();
        // The side pot display stays hidden until UpdateBasePots has pot data to show.
        this.mPotItem.gameObject.SetActive(false);
	}

    //绘制公牌
    IEnumerator OnCollectBetEnd(CfgDef.DateOnDeal mTempDate)
    {
        // The deal record supplies the cards, the street type, whether to animate, the message
        // time for the countdown, and whether to pause before dealing.
        List<int> mcards = mTempDate.lstCards;
        GameProtocol.DealEnum mType = mTempDate.eumDealTyep;
        bool isShowAnimtion = mTempDate.bAni;
        int iMsgTime = mTempDate.iMsgTime;
        bool isWait = mTempDate.bWait;
        // isWaitShowIsResult stays true while community cards are being drawn and is cleared once
        // they are on the table.
        isWaitShowIsResult = true;
        // The pre-deal 0.8 second pause needs all three flags: this deal animates, animations are
        // globally on, and the caller asked to wait.
        if (isShowAnimtion && Singleton<RoomMgr>.Instance.isShowAnition && isWait)
        {
            yield return new WaitForSeconds(0.8f);
        }
        //底池
        if (bSNG)
        {
            RushSngPotInfo(false);
        }
        else
        {
            this.UpdateBasePots();
        }

        // A flop draws three cards through ShowFlop. Any other street uses only mcards[0], and an
        // empty list deals nothing.
        if (mType == DealEnum.FLOP)
		{
			//翻前3张牌
            PubAudioPlayer.SoundPlay("dealflop", PubAudioPlayer.ePubAudioType.pub);
            ShowFlop(mcards, isShowAnimtion, false);
            if (isShowAnimtion && Singleton<RoomMgr>.Instance.isShowAnition)
            {
                yield return new WaitForSeconds(TagDef.fAniFlopTime);
            }
		}
		else
		{
            if (mcards.Count >= 1)
            {
                //第2张牌
                PubAudioPlayer.SoundPlay("dealturn", PubAudioPlayer.ePubAudioType.pub);
                UpdateCommunityPockers(true, mcards[0], mType, isShowAnimtion, false);
                if (isShowAnimtion && Singleton<RoomMgr>.Instance.isShowAnition)
                {
                    yield return new WaitForSeconds(TagDef.fAniMtionTime);
                }
            }
		}
        if (isShowAnimtion && Singleton<RoomMgr>.Instance.isShowAnition)
        {
            yield return new WaitForSeconds(0.3f);
        }
        // Hand-strength labels are refreshed only after the new cards are visible.
        isWaitShowIsResult = false;
        //自己
        this.mMainRoleItem.UpdatePokerType(false);
        if (bSNG)
        {
            //玩家
            foreach (PosInfo_Match mpos in Singleton<GameMgr>.Instance.GetCurTableInfo.pos_info)
            {
                if (mpos.player_id == AvatarUtility.GetPlayerID())
                {
                    continue;
                }
                if (mpos.player_id == 0 || mpos.pos_status < PosStatus_Match.PSM_IN_THE_GAME)
                {
                    continue;
                }
                // An opponent's hand type is shown only when both hole cards are known, meaning
                // hand1 and hand2 are positive.
                if (mpos.hand1 > 0 && mpos.hand2 > 0)
                {
                    // Server seat ids are converted to client slots relative to the seat index
                    // held by arrPlayerItem[0]. Results outside the array are ignored.
                    int localpos = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mpos.pos_id);
                    if (localpos >= 0 && localpos < arrPlayerItem.Length)
                    {
                        arrPlayerItem[localpos].UpdatePokerType(false);
                    }
                }
            }
            //倒计时
            if (!Singleton<GameMgr>.Instance.isShowCd())
            {
                HiedeRaiseInfo();
                yield break;
            }
            ShowPlayerOperCD(Singleton<GameMgr>.Instance.iCurrOperPosIDX, 15, iMsgTime, false);
        }
        else
        {
            // An argument of -1 is passed to look up the room whose seat list is scanned.
            RoomInfo mtemp = Singleton<RoomMgr>.Instance.GetRoomInfoByRoomID(-1);
            if (mtemp != null)
            {
                //玩家
                foreach (PosInfo mpos in mtemp.pos)
                {
                    if (mpos.roleid_cur == AvatarUtility.GetPlayerID())
                    {
                        continue;
                    }
                    if (mpos.roleid_cur == 0)
                    {
                        continue;
                    }
                    // Only seats still playing the hand get their hand type refreshed.
                    if (mpos.roleStatus == RoleStatus.ROLE_PLAYING || mpos.roleStatus == RoleStatus.ROLE_PLAYING)
                    {
                        if (mpos.hand1 > 0 && mpos.hand2 > 0)
                        {
                            int localpos = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mpos.posid);
                            if (localpos >= 0 && localpos < arrPlayerItem.Length)
                            {
                                arrPlayerItem[localpos].UpdatePokerType(false);
                            }
                        }
                    }
                }
            }
            //倒计时
            if (!Singleton<RoomMgr>.Instance.isShowCd())
            {
                HiedeRaiseInfo();
                yield break;
            }
            ShowPlayerOperCD(Singleton<RoomMgr>.Instance.iCurrOperPosIDX, 15, iMsgTime, false);
        }
    }
    private void UpdateBasePots(bool isShowMainPot = false)
    {
        // Main-pot mode shows one pot built from the scaled room ante and ignores the server pot
        // list.
        if (isShowMainPot)
        {
            this.mPotItem.gameObject.SetActive(true);
            this.mPotItem.ShowMainPot(AvatarUtility.GetAntePots(Singleton<RoomMgr>.Instance.GetCurrentRoomOptions().ante * mconf.m_BigBlind / 10000, false));
            return;
        }
        PotInfo mpot = Singleton<RoomMgr>.Instance.GetCurrentPotInfo();
        // A missing pot record, or one with no pot list, hides the pot display instead of showing
        // stale values.
        if (mpot == null)
        {
            mPotItem.gameObject.SetActive(false);
            return;
        }
        if (mpot.pot==null)
        {
            mPotItem.gameObject.SetActive(false); ;
            return;
        }
        mPotItem.gameObject.SetActive(true);

        mPotItem.UpdateInfo(mpot.pot);
    }
	/// <summary>
	/// 筹码飞向底池
	/// </summary>
	bool CollectBets(bool isShowAni)
	{
        AvatarUtility.StopGameAnmi(true);
        Vector3 endpos = lbBasePot.gameObject.transform.localPosition;
        // count holds the number of chip clones launched and drives both the collect sound and the
        // return value.
        int count = 0;
        for (int i = 0; i < arrPlayerItem.Length; i++)
        {
            arrPlayerItem[i].CleanTempDate();
            if (!arrPlayerItem[i].mPlayerInfo.gameObject.activeInHierarchy)
            {
                continue;
            }
            // Raise widgets are hidden whether or not animation is on. With isShowAni false the
            // chips simply vanish and nothing flies.
            if (arrPlayerItem[i].mPlayerRaise.gameObject.activeInHierarchy)
            {
                arrPlayerItem[i].mPlayerRaise.gameObject.SetActive(false);
                if (isShowAni)
                {
                    GameObject go = GameObject.Instantiate(arrPlayerItem[i].mPlayerInfo.goFlyBet) as GameObject;
                    go.transform.parent = lbBasePot.gameObject.transform.parent.transform;
                    go.transform.localPosition = arrPlayerItem[i].mPlayerRaise.gameObject.transform.localPosition;
                    go.transform.localRotation = arrPlayerItem[i].mPlayerInfo.goFlyBet.transform.localRotation;
                    go.transform.localScale = arrPlayerItem[i].mPlayerInfo.goFlyBet.transform.localScale;
                    go.SetActive(true);
                    // Bet collection uses a fixed 0.5 second flight, unlike the
                    // TagDef.fChipMoveTime used for antes.
                    UIAnim.PlayChipMove(go, lbBasePot.gameObject, endpos, null, 0.5f);
                    count++;
                }
            }
        }
        this.mMainRoleItem.CleanTempDate();
        // The main role's chips are launched from the sum of its nested offsets, as in the ante
        // flight.
        if (this.mMainRoleItem.gameObject.activeInHierarchy && this.mMainRoleItem.mPlayerRaise.gameObject.activeInHierarchy)
        {
            this.mMainRoleItem.mPlayerRaise.gameObject.SetActive(false);

            if (isShowAni)
            {
                GameObject go = GameObject.Instantiate(this.mMainRoleItem.mPlayerInfo.goFlyBet) as GameObject;                
                go.transform.parent = lbBasePot.gameObject.transform.parent.transform;
                go.transform.localPosition = this.mMainRoleItem.gameObject.transform.localPosition + this.mMainRoleItem.mPlayerRaise.gameObject.transform.localPosition + this.mMainRoleItem.mPlayerRaise.goBet.transform.localPosition;
                go.transform.localRotation = this.mMainRoleItem.mPlayerInfo.goFlyBet.transform.localRotation;
                go.transform.localScale = this.mMainRoleItem.mPlayerInfo.goFlyBet.transform.localScale;
                go.SetActive(true);
                UIAnim.PlayChipMove(go, lbBasePot.gameObject, endpos, null, 0.5f);
                count++;
            }
        }
        // Returns true only when at least one chip was animated, so callers can tell whether a
        // collect animation is playing. No sound plays when nothing flew.
        if(count>0)
		{
            PubAudioPlayer.SoundPlay("chipcollect", PubAudioPlayer.ePubAudioType.pub);
            return true;
        }
        return false;
	}
}
