/*
 * Resets the table screen on entry or reconnect, runs the insurance phase, sells a look at the
 * next community card, highlights winning cards, plays received voice clips, shares screenshots
 * and starts the deuce-seven animation. Most methods branch on bSNG: match tables take their
 * options, cards and network targets from GameMgr, and regular rooms take them from RoomMgr and
 * mRoomOption. Insurance state passes through mISInfo, lstISouts and iCurBuyISNum.
 * NoteInsuranceBegin caches the begin message, RushOuts and RushInsurance update it, ShowInsurance
 * reopens the UIInsurance window from it, and NoteInsuranceEnd or ShowInsuranceBuy clears it.
 * ShowIsRes waits on isWaitShowIsResult and holds isWaitDoResult true while it runs.
 */
using System.Collections;
using UnityEngine;
using GameProtocol;
using System.Collections.Generic;
using System;
using System.Linq;

public partial class UIGame : UIForm, FriendMgr.Listener, PlayerMain.Listener, GameMgr.Listener, RoomMgr.Listener
{
    /// <summary>
    /// Rebuilds the table view to a neutral state: it hides transient panels, clears per-hand
    /// flags, restores card colours and then refreshes room or table info for the current mode.
    /// isReConnect picks the mode again, and bInitUI asks for a full info setup on a fresh entry.
    /// </summary>
    public void OnRushUI(bool isReConnect = false, bool bInitUI = false)
    {
        // The room id is checked before the game index, so when both are set the regular room
        // wins. Swapping listeners stops callbacks from the mode being left. With neither id set
        // the form closes and nothing below runs.
        if (isReConnect)
        {
            if (Singleton<RoomMgr>.Instance.CurrentRoomid != -1)
            {
                Singleton<GameMgr>.Instance.RemoveListener(this);
                Singleton<RoomMgr>.Instance.AddListener(this);
                bSNG = false;
            }
            else if (Singleton<GameMgr>.Instance.GetCurGameIDX != -1)
            {
                Singleton<RoomMgr>.Instance.RemoveListener(this);
                Singleton<GameMgr>.Instance.AddListener(this);
                bSNG = true;
            }
            else
            {
                OnClose();
                Debug.Log("id = 0");
                return;
            }
            // Coroutines and Invoke timers are cancelled only on reconnect, so delayed UI work
            // queued before the disconnect cannot fire into the rebuilt table.
            StopAllCoroutines();
            CancelInvoke();
            AvatarUtility.StopGameAnmi (false);
        }
     
        mLookActionName.HideAllTips();

        // These per-hand flags and the RoomMgr auto-operation settings are reset on every call,
        // reconnect or not.
        isRecord = false;
        isWaitPlayerRecord = false;
        mISInfo = null;
        bWaitTableRushReturn = false;
        StopAllTalkTIps();
        Singleton<RoomMgr>.Instance.isShowAudo = false;
        Singleton<RoomMgr>.Instance.m_OperIdx = 0;
        Singleton<RoomMgr>.Instance.m_OperType = CfgDef.AduoOper.NONE;
        Singleton<RoomMgr>.Instance.m_AudoAddNum = 0;
        isEndAniDoind = false;
        mTempWinTips = null;

        OnClickCloseAddBet();
        PRI_SetActive(false);

        if (goCheckNextPokers)
        {
            goCheckNextPokers.SetActive(false);
        }
        if (goWhoWangCheck)
        {
            goWhoWangCheck.SetActive(false);
        }
        if (mMainRoleItem)
            mMainRoleItem.gameObject.SetActive(false);
        if (mPotItem)
            mPotItem.gameObject.SetActive(false);
        if (mCommunityPockers)
            mCommunityPockers.gameObject.SetActive(false);
        if (btnBegin)
            btnBegin.gameObject.SetActive(false);
        if (spBtnBegin)
            spBtnBegin.gameObject.SetActive(false);

        if (mMeuaItem)
            mMeuaItem.gameObject.SetActive (false);
        OnCloseRoomInfo();
        OnCloseOtherRoleInfo();
        CloseRubPokerUI(false);

        mMeuaItem.isShow = false;

        if (mExpressionItem)
            mExpressionItem.gameObject.SetActive(false);

        if (mReview)
            mReview.gameObject.SetActive(false);
        if (goExpression)
            goExpression.SetActive(false);

        if (goLookerTalk)
            goLookerTalk.SetActive(false);

        if (mInsuranceStatus)
            mInsuranceStatus.gameObject.SetActive(false);

        if (goDeuceSevenAni)
        {
            goDeuceSevenAni.SetActive(false);
        }

        if (mRecordView)
        {
            mRecordView.gameObject.SetActive(false);
            mRecordView.isOpen = false;
            if (isReConnect)
            {
                // The screen lock is reapplied from the static s_bScreenLocked only on reconnect.
                SetScreenLocked(s_bScreenLocked);
            }
        }
        OnCloseSNGZhanji();
        // The match table list is closed and dropped, so it has to be created again before it is
        // used.
        if (sngTables != null)
        {
            sngTables.OnClose();
            sngTables = null;
        }
        if (goAddTime)
            goAddTime.SetActive(false);

        if (goIsChattingPanel)
        {
            goIsChattingPanel.SetActive(false);
        }

        // -1 means no seat is currently marked as acting.
        mCurrentOperPosIDX = -1;

        goWho1.SetActive(false);
        goWho2.SetActive(false);
        goWho3.SetActive(false);

        UIInsurance tempIns = UIFormManager.GetForm<UIInsurance>();
        if (tempIns != null)
        {
            tempIns.CloseUi();
        }

        // Full info setup runs only on a fresh entry that asks for it; a reconnect passes false
        // even when bInitUI is true.
        if (bSNG)
        {
            SetSngTableInfo(!isReConnect && bInitUI);
        }
        else
        {
            SetRoomInfo(!isReConnect && bInitUI);
        }
        RushBtnSoundStatus();
        RushTaskInfo();
        RushRoomLockStatus();
        UpdateStraddleInfo();

        // Every hole-card sprite, both the two-card and the four-card Omaha slots, goes back to
        // white for each seat and for the main role. This undoes the gray set by HideWinPokers.
        mCommunityPockers.SetAllPokersEnable();
        foreach (PlayerItem item in arrPlayerItem)
        {
            item.mPlayerInfo.mShowPockers.spPoker1.color = Color.white;
            item.mPlayerInfo.mShowPockers.spPoker2.color = Color.white;

            item.mPlayerInfo.mShowPockers.spOmahaPoker1.color = Color.white;
            item.mPlayerInfo.mShowPockers.spOmahaPoker2.color = Color.white;
            item.mPlayerInfo.mShowPockers.spOmahaPoker3.color = Color.white;
            item.mPlayerInfo.mShowPockers.spOmahaPoker4.color = Color.white;
        }
        mMainRoleItem.mPlayerInfo.mShowPockers.spPoker1.color = Color.white;
        mMainRoleItem.mPlayerInfo.mShowPockers.spPoker2.color = Color.white;
        mMainRoleItem.mPlayerInfo.mShowPockers.spOmahaPoker1.color = Color.white;
        mMainRoleItem.mPlayerInfo.mShowPockers.spOmahaPoker2.color = Color.white;
        mMainRoleItem.mPlayerInfo.mShowPockers.spOmahaPoker3.color = Color.white;
        mMainRoleItem.mPlayerInfo.mShowPockers.spOmahaPoker4.color = Color.white;
        mTempWinTips = null;

        // GPS timing is on only when the mode's options require GPS and the client GPS switch is
        // also on.
        if (bSNG)
        {
            Singleton<GPSManager>.Instance.TimingUpdate = Singleton<GameMgr>.Instance.GetCurGameOptions.is_gps_restriction && ClientSwitchUtility.GetSwitch(ClientSwitchType.GPS);
        }
        else
        {
            Singleton<GPSManager>.Instance.TimingUpdate = mRoomOption.gps_limit && ClientSwitchUtility.GetSwitch(ClientSwitchType.GPS);
        }

        // Table tips exist only in match mode. s_bScreenH decides whether tableTipsH or tableTips
        // is visible, but both are refreshed so either one shows current text.
        if (bSNG)
        {
            SetTableDetailInfo(isReConnect);
            if (s_bScreenH)
            {
                tableTipsH.gameObject.SetActive(true);
                tableTips.gameObject.SetActive(false);
            }
            else
            {
                tableTipsH.gameObject.SetActive(false);
                tableTips.gameObject.SetActive(true);
            }
            
            tableTips.RushTips();
            tableTipsH.RushTips();
        }
        else
        {
            SetRoomDetailInfo(isReConnect);
            tableTips.gameObject.SetActive(false);
            tableTipsH.gameObject.SetActive(false);
        }

        // Temporary action effect objects are deactivated, destroyed and then dropped from the
        // list. Entries that are already destroyed fail the Unity bool check and are skipped.
        if (lstTempActionRes != null && lstTempActionRes.Count != 0)
        {
            foreach (GameObject temp in lstTempActionRes)
            {
                if (temp)
                {
                    temp.SetActive(false);
                    UnityEngine.Object.Destroy(temp);
                }
            }
            lstTempActionRes.Clear();
        }
    }

    /// <summary>
    /// Passes the data-ready notice to the review panel, with the current mode, only when the panel
    /// exists.
    /// </summary>
    public void OnDateSuccess()
    {
        if (mReview)
        {
            mReview.OnReviewDateSuccess(bSNG, true);
        }
    }

    // 展示获胜牌或者
    void ShowWinPokers(List<int> lstCards)
    {
        // Entries are 1-based card positions. In Hold'em, 1–2 are the winner's hole cards and 3–7
        // are community cards 1–5; in Omaha, 1–4 are hole cards and 5–9 are community cards. For
        // example, Hold'em {2,3,4,6,7} whitens hole card 2 and community cards 1, 2, 4 and 5.
        // Other values are ignored. Nothing happens until mTempWinTips names the winning seat.
        if (mTempWinTips == null)
        {
            return;
        }
        // Match mode treats only tp_type TP_OMAHA as four-card play, while rooms treat any
        // game_type other than GT_HOLDEM as four-card.
        bool IsOmaha = false;
        if (bSNG)
            IsOmaha = Singleton<GameMgr>.Instance.GetCurGameOptions.tp_type == TP_Type.TP_OMAHA;
        else
            IsOmaha = mRoomOption.game_type != GameType.GT_HOLDEM;
        for (int i = 1; i <= lstCards.Count; i++)
        {
            int iV = lstCards[i - 1];

            // 德州扑克
            if (!IsOmaha)
            {
                switch (iV)
                {
                    case 1:
                        if (mTempWinTips)
                        { mTempWinTips.mShowPockers.spPoker1.color = Color.white; }
                        break;
                    case 2:
                        if (mTempWinTips)
                        { mTempWinTips.mShowPockers.spPoker2.color = Color.white; }
                        break;
                    case 3:
                        mCommunityPockers.spPocker1.color = Color.white;
                        break;
                    case 4:
                        mCommunityPockers.spPocker2.color = Color.white;
                        break;
                    case 5:
                        mCommunityPockers.spPocker3.color = Color.white;
                        break;
                    case 6:
                        mCommunityPockers.spPocker4.color = Color.white;
                        break;
                    case 7:
                        mCommunityPockers.spPocker5.color = Color.white;
                        break;
                    default:
                        break;
                }
            } 
            else
            {
                // 4张
                switch (iV)
                {
                    case 1:
                        if (mTempWinTips)
                        { mTempWinTips.mShowPockers.spOmahaPoker1.color = Color.white; }
                        break;
                    case 2:
                        if (mTempWinTips)
                        { mTempWinTips.mShowPockers.spOmahaPoker2.color = Color.white; }
                        break;
                    case 3:
                        if (mTempWinTips)
                        { mTempWinTips.mShowPockers.spOmahaPoker3.color = Color.white; }
                        break;
                    case 4:
                        if (mTempWinTips)
                        { mTempWinTips.mShowPockers.spOmahaPoker4.color = Color.white; }
                        break;
                    case 5:
                        mCommunityPockers.spPocker1.color = Color.white;
                        break;
                    case 6:
                        mCommunityPockers.spPocker2.color = Color.white;
                        break;
                    case 7:
                        mCommunityPockers.spPocker3.color = Color.white;
                        break;
                    case 8:
                        mCommunityPockers.spPocker4.color = Color.white;
                        break;
                    case 9:
                        mCommunityPockers.spPocker5.color = Color.white;
                        break;
                    default:
                        break;
                }
            }
        }
    }

    // 还原获胜牌颜色
    void HideWinPokers()
    {
        // Grays the winner's hole cards again, resets the community cards through
        // SetAllPokersColoer and clears mTempWinTips, so ShowWinPokers does nothing until a new
        // winner is set.
        if (mTempWinTips != null)
        {
            //快速开始时候 头像还没来得及创建
            mTempWinTips.mShowPockers.spPoker1.color = Color.gray;
            mTempWinTips.mShowPockers.spPoker2.color = Color.gray;

            mTempWinTips.mShowPockers.spOmahaPoker1.color = Color.gray;
            mTempWinTips.mShowPockers.spOmahaPoker2.color = Color.gray;
            mTempWinTips.mShowPockers.spOmahaPoker3.color = Color.gray;
            mTempWinTips.mShowPockers.spOmahaPoker4.color = Color.gray;
            mCommunityPockers.SetAllPokersColoer();
            mTempWinTips = null;
        }
    }

    /// <summary>
    /// Only regular rooms react to money changes; the match branch is empty.
    /// </summary>
    public void OnMoneyChange()
    {
        if (bSNG)
        {
             
        }
        else
        {

            OnUpdateSelfGoldChange();
           
        }
    }

    /// <summary>
    /// Unity calls this on focus changes. Losing focus stops game animations with true, while
    /// OnRushUI passes false on reconnect.
    /// </summary>
    void OnApplicationFocus(bool isFocus)
    {
        if (!isFocus)
        {
            AvatarUtility.StopGameAnmi(true);
        }
    }

    // 恢复动画显示
    public void ReSetShowAnition()
    {
        // Turns RoomMgr.isShowAnition back on two seconds later. Repeated calls within that time
        // start separate coroutines, and each one sets the flag.
        StartCoroutine("ReSaveAnition");
    }
    IEnumerator ReSaveAnition()
    {
        yield return new WaitForSeconds(2);
        Singleton<RoomMgr>.Instance.isShowAnition = true;
    }

    /// <summary>
    /// Collects bets into the pots, then finds the first hand with type 1 as the insured player.
    /// The status panel opens only when that player is someone else. Outs from type 0 hands are
    /// gathered into lstISouts, keeping positive values once each: {5,0,5,12} and {12,7} give
    /// {5,12,7}. The insurance window opens in either case.
    /// </summary>
    public void NoteInsuranceBegin(GameProtocol.InsuranceBegin info,bool isFirst)
    {
        CollectBets(false);

        UpdateBasePots(false);

        bool bIsOpen = true;
        // Stays -1 when no hand has type 1, and that -1 is then passed to the status panel.
        int tempRoleID = -1;
        // mISInfo is filled only in the branch below, so when the local player is the insured one
        // ShowInsurance has nothing to reopen.
        mISInfo = null;

        foreach (GameProtocol.InsuranceHands temp in info.player_hands)
        {
            if (temp.type == 1)
            {
                tempRoleID = temp.player_id;
                if (tempRoleID == AvatarUtility.GetPlayerID())
                {
                    bIsOpen = false;
                }
                break;
            }
        }
        if (bIsOpen)
        {
            if (mInsuranceStatus)
            {
                mInsuranceStatus.gameObject.SetActive(true);
                mInsuranceStatus.SetBuyInsuranceBegin(tempRoleID, info.end_time);
                mISInfo = info;

                lstISouts.Clear();
                foreach (GameProtocol.InsuranceHands temp in info.player_hands)
                {
                    if (temp.type == 0 && temp.outs.Count > 0)
                    {
                        foreach (int t in temp.outs)
                        {
                            if (t > 0)
                            {
                                if (!lstISouts.Contains(t))
                                {
                                    lstISouts.Add(t);
                                }
                            }
                        }
                    }
                }
            }
        }
        // The local player gets the rub-card option only when the server names them in
        // rub_role_id.
        bool isRubPoker = false;
        if (info.rub_role_id == AvatarUtility.GetPlayerID())
        {
            isRubPoker = true;
        }
        Singleton<UIFormManager>.Instance.CloseAllModalForm();
        UIAtlas tempAtlas = GetCurPokersAtls();
        // The first open passes false for the rub choice; ShowInsurance passes bChooseRubPoker
        // instead.
        UIInsurance.OpenInsuranceWnd(info, isRubPoker, tempAtlas, false);
        PubAudioPlayer.SoundPlay("insurance_open", PubAudioPlayer.ePubAudioType.pub);
    }

    /// <summary>
    /// Reopens the window from the cached begin message, then reapplies the latest outs, buy amount
    /// and rub choice kept by RushOuts, RushInsurance and SetRubPolerStatus. Does nothing when no
    /// begin message is cached.
    /// </summary>
    public void ShowInsurance()
    {
        if (mISInfo != null)
        {
            bool isRubPoker = false;
            if (mISInfo.rub_role_id == AvatarUtility.GetPlayerID())
            {
                isRubPoker = true;
            }
            UIAtlas tempAtlas = GetCurPokersAtls();
            UIInsurance.OpenInsuranceWnd(mISInfo, isRubPoker, tempAtlas, bChooseRubPoker);
            UIInsurance.RushOuts(lstISouts);
            UIInsurance.RushBuyValue(iCurBuyISNum);
            PubAudioPlayer.SoundPlay("insurance_open", PubAudioPlayer.ePubAudioType.pub);
        }
    }

    public void SetRubPolerStatus(bool bSet)
    {
        bChooseRubPoker = bSet;
    }


    /// <summary>
    /// Ends insurance by dropping the cache and hiding the status panel. It passes true to
    /// CloseInsuranceWnd, where the buy and result paths pass false.
    /// </summary>
    public void NoteInsuranceEnd()
    {
        mISInfo = null;
        UIInsurance.CloseInsuranceWnd(true);
        if (mInsuranceStatus)
            mInsuranceStatus.gameObject.SetActive(false);
    }
    /// <summary>
    /// A buy or a cancel also ends the cached insurance. A cancel hides the status panel; otherwise
    /// the panel shows the outs, the bought amount and the payout.
    /// </summary>
    public void ShowInsuranceBuy(int iOuts, int iBuy, int iPay,bool isCancel, bool isMainRole)
    {
        mISInfo = null;
        UIInsurance.CloseInsuranceWnd(false);
        if (mInsuranceStatus)
        {
            if (isCancel)
            {
                mInsuranceStatus.gameObject.SetActive(false);
            }
            else
            {
                mInsuranceStatus.gameObject.SetActive(true);
                mInsuranceStatus.ShowBuyResult(iOuts, iBuy, iPay, isMainRole);
            }
        }
    }

    /// <summary>
    /// Stores the caller's list itself, not a copy, so the Clear in NoteInsuranceBegin acts on that
    /// same list object.
    /// </summary>
    public void RushOuts(List<int> outs)
    {
        lstISouts = outs;
        UIInsurance.RushOuts(outs);
    }

    /// <summary>
    /// Kept so ShowInsurance can restore the chosen buy amount after the window is reopened.
    /// </summary>
    public void RushInsurance(int inum)
    {
        iCurBuyISNum = inum;
        UIInsurance.RushBuyValue(inum);
    }

    /// <summary>
    /// The cached end time and delay cost are updated so a reopened window shows the extended
    /// deadline. The status timer changes only while that panel is active in the hierarchy.
    /// </summary>
    public void RushInsuranceTime(int iTime,int iCost)
    {
        if (mISInfo != null )
        {
            mISInfo.end_time = iTime;
            mISInfo.delay_cost = iCost;
        }
        PubAudioPlayer.SoundPlay("delay2", PubAudioPlayer.ePubAudioType.pub);
        UIInsurance.RushDelayTime(iTime, iCost);
        if (mInsuranceStatus && mInsuranceStatus.gameObject.activeInHierarchy)
        {
            mInsuranceStatus.UpdateTime(iTime);
        }

    }

    /// <summary>
    /// Nothing is shown when roleinfo is null. The arguments are packed into one object because the
    /// string-named StartCoroutine takes a single parameter.
    /// </summary>
    public void ShowInsuranceResult(int iPlauerID, int iResult, int iMsgTime, RoleInfoInRoom roleinfo)
    {
        UIInsurance.CloseInsuranceWnd(false);
        if (roleinfo == null)
        {
            return;
        }
        CfgDef.DateInsuranceResult mTempDate = new CfgDef.DateInsuranceResult();
        mTempDate.iPlayerID = iPlauerID;
        mTempDate.iResult = iResult;
        mTempDate.iMsgTime = iMsgTime;
        mTempDate.mRoleInfo = roleinfo;
        // Stopping by name first leaves at most one ShowIsRes running, so a newer result cuts off
        // an older one.
        StopCoroutine("ShowIsRes");
        StartCoroutine("ShowIsRes", mTempDate);
    }

    /// <summary>
    /// Shows one insurance payout: it waits for chip moves to end, shows the result on the status
    /// panel, then animates the payout chips onto the receiving seat.
    /// </summary>
    IEnumerator ShowIsRes(CfgDef.DateInsuranceResult mTempDate)
    {
        int iPlauerID = mTempDate.iPlayerID;
        int iResult = mTempDate.iResult;
        int iMsgTime = mTempDate.iMsgTime;
        RoleInfoInRoom roleinfo = mTempDate.mRoleInfo;
         
        // Stays true until the coroutine finishes normally, so other code can tell a result is
        // still in progress.
        isWaitDoResult = true;
        //如果此时正在等待人筹码移动动画结束 等待结束了再出保险结果动画
        for (int i = 0; i < 100; i++)
        {
            // Polls once per target frame for at most 100 rounds, so the wait has a limit. At a
            // targetFrameRate of 30 that is about 3.3 seconds, after which the result shows
            // anyway.
            if (isWaitShowIsResult)
            {
                yield return new WaitForSeconds(1f / Application.targetFrameRate);
            }
            else
                break;
        }
        // The short pauses of 0.1, 0.2 and 0.5 seconds happen only when the message time allows
        // animation and RoomMgr.isShowAnition is on; otherwise the steps run without waiting.
        bool IsShowAnimtion = StringUtility.isShowAnimtion(iMsgTime);
        if (IsShowAnimtion && Singleton<RoomMgr>.Instance.isShowAnition)
        {
            yield return new WaitForSeconds(0.1f);
        }

        if (mInsuranceStatus)
        {
            mInsuranceStatus.ShowRsultt(iPlauerID, iResult);
        }
        if (IsShowAnimtion && Singleton<RoomMgr>.Instance.isShowAnition)
        {
            yield return new WaitForSeconds(0.2f);
        }
        // 没有中
        if (iResult == 0)
        {
            // A result of zero means no payout, so the flag is cleared and no chip animation runs.
            isWaitDoResult = false;
            yield break;
        }
        // The local player's payout goes to the main role item. Others are found by turning the
        // server seat into a client index relative to arrPlayerItem[0]'s mIdx.
        if (iPlauerID == AvatarUtility.GetPlayerID())
        {
            mMainRoleItem.mPlayerInfo.mPlayer = roleinfo;
            mMainRoleItem.mPlayerInfo.GetIcJetton(iResult, IsShowAnimtion);
        }
        else
        {
            // An index outside arrPlayerItem skips the animation without any message.
            int localtemp = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, roleinfo.position);
            if (localtemp >= 0 && localtemp < arrPlayerItem.Length)
            {
                arrPlayerItem[localtemp].mPlayerInfo.mPlayer = roleinfo;
                arrPlayerItem[localtemp].mPlayerInfo.GetIcJetton(iResult, IsShowAnimtion);
            }
        }

        if (IsShowAnimtion && Singleton<RoomMgr>.Instance.isShowAnition)
        {
            yield return new WaitForSeconds(0.5f);
        }
        isWaitDoResult = false;
    }


    public void CloseITTips()
    {
        if (mInsuranceStatus)
        {
            mInsuranceStatus.gameObject.SetActive(false);
        }
    }

    public void NoteRendEnd()
    {
        isRendEnd = true;
    }

    /// <summary>
    /// iCount is the number of community cards already dealt: 0, 3 or 4. In match mode the price
    /// comes from the entry-fee config for buy_in_id and is the same for every street. Rooms look
    /// the price up by small blind; counts 0 and 3 both use m_iTurn and 4 uses m_iRiver. Any
    /// missing config or other count leaves -1 and hides the button.
    /// </summary>
    void SetNextPokersPrice(int iCount)
    {
        int num = -1;
        int cost = -1;
        if (bSNG)
        {
            if (Singleton<GameMgr>.Instance.GetCurGameOptions == null)
            {
                goCheckNextPokers.SetActive(false);
                return;
            }
            CfgDef.CFG_SNGEntryfee temp = Singleton<ConfSNGEntryfee>.Instance.GetEnterfeeConf(Singleton<GameMgr>.Instance.GetCurGameOptions.buy_in_id);
            if (temp == null)
            {

                goCheckNextPokers.SetActive(false);
                return;
            }
           
            cost = temp.m_CheckNextCost;
            num = temp.m_CheckNewtNum;
        }
        else
        {
            // bSNG is false inside this branch, so the lookup always uses the RoomMgr small blind.
            CfgDef.CFG_MoreCard mCfgTempMC = Singleton<ConfMoreCard>.Instance.GetNextPriceByCount(bSNG ? (Singleton<GameMgr>.Instance.GetCurTableInfo.bb / 2) : Singleton<RoomMgr>.Instance.GetSmallBlind());
            if (mCfgTempMC == null)
            {
                goCheckNextPokers.SetActive(false);
                return;
            }

            cost = mCfgTempMC.m_iCostType;
            if (iCount == 0)
            {
                num = mCfgTempMC.m_iTurn;
            }
            else if (iCount == 3)
            {
                num = mCfgTempMC.m_iTurn;
            }
            else if (iCount == 4)
            {
                num = mCfgTempMC.m_iRiver;
            }
        }
     
        // The label names the street about to be revealed: 0 gives "flop", 3 gives "turn" and 4
        // gives "river".
        if (num == -1 || cost == -1)
        {
            goCheckNextPokers.SetActive(false);
            return;
        }
        string sT = string.Empty;
        if (iCount == 0)
        {
            sT = "flop";
        }
        else if (iCount == 3)
        {
            sT = "turn";
        }
        else if (iCount == 4)
        {
            sT = "river";
        }

        isEnoughMoneyToCheckNextPoker = true;

        // Cost code 100001 shows the gold sprite and checks gold; 100002 shows diamond and checks
        // jewels. Any other code leaves the sprite as it was and counts as affordable. For
        // example, a price of 20 against 15 gold shows "-20" in red.
        if (cost == 100001)
        {
            spPriceType.spriteName = "gold";
            if (num > AvatarUtility.GetPlayerGold())
            {
                isEnoughMoneyToCheckNextPoker = false;
            }
        }
        else if (cost == 100002)
        {
            spPriceType.spriteName = "diamond";
            if (num > AvatarUtility.GetPlayerJewel())
            {
                isEnoughMoneyToCheckNextPoker = false;
            }
        }
        lbPrice.text = "-" + num;

        if (isEnoughMoneyToCheckNextPoker)
        {
            lbPrice.color = Color.white;
        }
        else
        {
            lbPrice.color = new Color(230 / 255f, 81 / 255f, 81 / 255f);
        }
        // Fills the localized prompt with the street name chosen above.
        lbDis.text = string.Format(StringUtility.Localize(20000272, "看看{0}会发什么牌"), sT);
    }

    /// <summary>
    /// Shows who paid to see a street and deals the revealed cards. Role id 0 and PERFLOP are
    /// ignored. The shown name is the friend remark when one exists, otherwise the room name.
    /// </summary>
    public void OnPlayerCheckPoker(DealEnum mType, List<int> mcards, int iMsgTime, int iRoleid)
    {
        if (iRoleid == 0)
        {
            return;
        }

        if (mType == DealEnum.PERFLOP)
        {
            return;
        }

        string roleName = string.Empty;
        RoleInfoInRoom roleinfo = Singleton<RoomMgr>.Instance.GetRoleInfoByRoleID(iRoleid);
        if (roleinfo != null)
        {
            roleName = roleinfo.name;
            string tempName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(iRoleid);
            if (tempName != null)
            {
                roleName = tempName;
            }
        }

        // After the river there is nothing left to buy, so the button hides. Flop and turn
        // re-price the button for the street after them. Each street has its own line, and
        // grWhoSort stacks the lines.
        if (mType == DealEnum.RIVER)
        {
            goCheckNextPokers.SetActive(false);
            goWhoWangCheck.SetActive(true);

            goWho3.SetActive(true);
            lbWho3.text = string.Format(StringUtility.Localize(20000274, "[00ccff]{0}[-]想看[00ccff]{1}[-]会发什么牌"), roleName, "river");
        }
        else if (mType == DealEnum.FLOP)
        {
            SetNextPokersPrice(3);
            goWhoWangCheck.SetActive(true);

            goWho1.SetActive(true);
            lbWho1.text = string.Format(StringUtility.Localize(20000274, "[00ccff]{0}[-]想看[00ccff]{1}[-]会发什么牌"), roleName, "flop");
        }
        else if (mType == DealEnum.TURN)
        {
            SetNextPokersPrice(4);
            goWhoWangCheck.SetActive(true);

            goWho2.SetActive(true);
            lbWho2.text = string.Format(StringUtility.Localize(20000274, "[00ccff]{0}[-]想看[00ccff]{1}[-]会发什么牌"), roleName, "turn");
        }

        grWhoSort.Reposition();

        // A flop deals every card in mcards; turn and river deal only the first card, and only if
        // the list is not empty.
        bool showAni = StringUtility.isShowAnimtion(iMsgTime);
        if (mType == DealEnum.FLOP)
        {
            PubAudioPlayer.SoundPlay("dealflop", PubAudioPlayer.ePubAudioType.pub);
            ShowFlop(mcards, showAni, true);
        }
        else
        {
            if (mcards.Count >= 1)
            {
                PubAudioPlayer.SoundPlay("dealturn", PubAudioPlayer.ePubAudioType.pub);
                UpdateCommunityPockers(true, mcards[0], mType, showAni, true);
            }
        }
    }
    
    /// <summary>
    /// Buys a look at the next street. The street comes from the community card count: 0 gives
    /// FLOP, 3 gives TURN and 4 gives RIVER; 5 or any other count sends nothing. Match mode also
    /// sends the table id and uses the game index as the target.
    /// </summary>
    public void OnClickCheckNextPokers()
    {
        // DateTime ticks are 100 ns each, so 3,000,000 ticks block clicks within 0.3 seconds of
        // the last accepted one.
        if (DateTime.Now.Ticks < lTickTime + 3000000L)
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000273, "请勿频繁点击"));
            return;
        }
        // The time stamp is set before the money check, so a click the player cannot afford also
        // restarts the 0.3 second window.
        lTickTime = DateTime.Now.Ticks;
        if (!isEnoughMoneyToCheckNextPoker)
        {
            return;
        }
        bHideCheckNext = false;
        // bHideCheckNext was reset to false above and becomes true only for a river request, which
        // HideCheckNext reads later. The wait block times out after 8 seconds.
        if (bSNG == false)
        {
            PotInfo tempPot = Singleton<RoomMgr>.Instance.GetCurrentPotInfo();
            if (tempPot == null || tempPot.card.Count == 5)
            {
                return;
            }
            ShowPubPoker_Req tempReq = new ShowPubPoker_Req();
            if (tempPot.card.Count == 0)
            {
                tempReq.type = DealEnum.FLOP;
            }
            else if (tempPot.card.Count == 3)
            {
                tempReq.type = DealEnum.TURN;
            }
            else if (tempPot.card.Count == 4)
            {
                tempReq.type = DealEnum.RIVER;
                bHideCheckNext = true;
            }
            else
            {
                return;
            }
            UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);

            NetUtility.Send<ShowPubPoker_Req>(tempReq, Singleton<RoomMgr>.Instance.CurrentRoomid, 1, string.Empty);
        }
        else
        {
            if (Singleton<GameMgr>.Instance.GetCurPubPokers != null)
            {
                int len = Singleton<GameMgr>.Instance.GetCurPubPokers.Count;
                ShowPubPokerMatch_Req tempReq = new ShowPubPokerMatch_Req();
                if (len == 0)
                {
                    tempReq.type = DealEnum.FLOP;
                }
                else if (len == 3)
                {
                    tempReq.type = DealEnum.TURN;
                }
                else if (len == 4)
                {
                    tempReq.type = DealEnum.RIVER;
                    bHideCheckNext = true;
                }
                else
                {
                    return;
                }
                tempReq.table_id = Singleton<GameMgr>.Instance.GetCurInTableID;
                UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
                NetUtility.Send<ShowPubPokerMatch_Req>(tempReq, Singleton<GameMgr>.Instance.GetCurGameIDX, 1, string.Empty);
            }
        }
    }


    //当发5张公共牌时调用
    public void HideCheckNext()
    {
        // Hides the button only when the last request was for the river. In match mode with
        // s_bScreenH set, it also shows tableTipsH, and shows the rank label when GetMyTableID is
        // not -1.
        if (bHideCheckNext)
        {
            goCheckNextPokers.SetActive(false);
        }
        if (bSNG && s_bScreenH)
        {
            if (Singleton<GameMgr>.Instance.GetMyTableID != -1)
            {
                lbCurMainRoleRankH.gameObject.SetActive(true);
            }
            tableTipsH.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Resets the community card colours, grays the main role's mPlayerPocker cards and then
    /// whitens the listed positions. These are the sprites from mPlayerPocker, not the mShowPockers
    /// sprites that ShowWinPokers uses.
    /// </summary>
    public void SetOmhaPokerTips(List<int> lstPokersIdx)
    {
        mCommunityPockers.SetAllPokersColoer();
        mMainRoleItem.mPlayerPocker.SetColorToGray();
        ShowMainRoleWinPokers(lstPokersIdx);
    }
    /// <summary>
    /// Uses Omaha numbering only: 1–4 are the main role's hole cards and 5–9 are community cards
    /// 1–5. Other values are ignored.
    /// </summary>
    void ShowMainRoleWinPokers(List<int> lstPokersIdx)
    {
        for (int i = 1; i <= lstPokersIdx.Count; i++)
        {
            int iV = lstPokersIdx[i - 1];
            switch (iV)
            {
                case 1:
                    mMainRoleItem.mPlayerPocker.spOmahaPoker1.color = Color.white;
                    break;
                case 2:
                    mMainRoleItem.mPlayerPocker.spOmahaPoker2.color = Color.white;
                    break;
                case 3:
                    mMainRoleItem.mPlayerPocker.spOmahaPoker3.color = Color.white;
                    break;
                case 4:
                    mMainRoleItem.mPlayerPocker.spOmahaPoker4.color = Color.white;
                    break;
                case 5:
                    mCommunityPockers.spPocker1.color = Color.white;
                    break;
                case 6:
                    mCommunityPockers.spPocker2.color = Color.white;
                    break;
                case 7:
                    mCommunityPockers.spPocker3.color = Color.white;
                    break;
                case 8:
                    mCommunityPockers.spPocker4.color = Color.white;
                    break;
                case 9:
                    mCommunityPockers.spPocker5.color = Color.white;
                    break;
                default:
                    break;
            }
        }
    }


    // 恢复公共牌颜色
    public void ResetCommuityPokersColor()
    {
        // Whitens all five community card sprites, whatever was dealt.
        mCommunityPockers.spPocker1.color = Color.white;
        mCommunityPockers.spPocker2.color = Color.white;
        mCommunityPockers.spPocker3.color = Color.white;
        mCommunityPockers.spPocker4.color = Color.white;
        mCommunityPockers.spPocker5.color = Color.white;
    }

    // 收到其他人通过巨网络发送的声音数据包以后立即解压客户端
    public int PlayRecordSound(byte[] arrVoices)
    {
        // Decompresses the packet into float samples, builds a mono clip at
        // ChatDef.AUDIO_SAMPLE_FREQ, plays it as role talk and returns its length rounded up to
        // whole seconds. A 1.2 second clip returns 2. Failed decompression returns 0 and plays
        // nothing.
        int iLen = 0;
        float[] arrAudioSampleDecompressed;
        bool bOK = ChatAudioRecordCompress.DecompressAudioRaw(new System.IO.MemoryStream(arrVoices), out  arrAudioSampleDecompressed);
        if (bOK)
        {
            // If another clip is still playing on AudioUI1, isWaitPlayerRecord is set and the talk
            // tips stop. Otherwise the flag and mCurPlaySound are cleared.
            if (PubAudioPlayer.GetCurrent().AudioUI1.isPlaying)
            {
                isWaitPlayerRecord = true;
                StopAllTalkTIps();
            }
            else
            {
                isWaitPlayerRecord = false;
                mCurPlaySound = null;
            }

            // The sample count equals the decoded array length because the clip has one channel.
            AudioClip audio = AudioClip.Create("Recv", arrAudioSampleDecompressed.Length, 1, ChatDef.AUDIO_SAMPLE_FREQ, false, false);
            audio.SetData(arrAudioSampleDecompressed, 0);
            PubAudioPlayer.PlayRoleTalk(audio, false, false);
            iLen = Mathf.CeilToInt(audio.length);
        }
        return iLen;
    }

    /// <summary>
    /// Shares a screenshot by running GameShare as a coroutine.
    /// </summary>
    public void Pic_Share()
    {
        StartCoroutine(GameShare());
    }
    IEnumerator GameShare()
    {
        // Unity writes the capture at the end of the frame, so the half-second wait gives the file
        // time to exist before its bytes are read back for the share window.
        Application.CaptureScreenshot(UnityPlatformUtils.GetPersistPath() + "Screenshot.png");
        yield return new WaitForSeconds(0.5f);
        byte[] mShareData = Singleton<PortraitManager>.Instance.GetPortraitData(UnityPlatformUtils.GetPersistPath() + "Screenshot.png");
        UIShare.OpenShareWnd(SHARE_TYPE.ST_PIC, StringUtility.Localize(50070017, "德友圈"), null, null, mShareData,"UIGame");
    }

    /// <summary>
    /// Starts the deuce-seven animation only while no end animation is running and RoomMgr holds
    /// deuce-seven data.
    /// </summary>
    public void NoteShowDeuceSevenAni()
    {
        if (isEndAniDoind == false)
        {
            BCDeuceSeven data = Singleton<RoomMgr>.Instance.GetCurDeuceSevenInfo();
            if (data != null)
            {
                PayDeuceSevenAni(data);
            }
        }
    }

}
