/*
 * Drives the seat area of the poker table: it resets the table when the room pauses or rests, lays
 * out room labels, rebuilds seats from the server's position list, runs the per-turn countdown,
 * and deals hole cards or hands later streets to bet collection. Server seat ids are turned into
 * display slots by GetClientPosIdxByServerPosIdx, which is mostly given slot 0's mIdx as the
 * reference. Slot 0 is shared: while the main player is seated, mMainRoleItem stands in for
 * arrPlayerItem[0]. mCurrentOperPosIDX holds the slot whose countdown is running, and each path
 * that starts or ends a turn first ends that countdown. bSNG switches seat and turn data between
 * GameMgr and RoomMgr.
 */
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GP = GameProtocol;

/// <summary>
/// 处理牌桌逻辑显示的界面
/// </summary>
public partial class UIGame : UIForm, FriendMgr.Listener, PlayerMain.Listener, GameMgr.Listener, RoomMgr.Listener
{
    /// <summary>
    /// Puts the table back into a neutral state after an abnormal room status: stops pending table
    /// coroutines and animations, hides the prompt and rub-card views, and, for pause or rest only,
    /// clears every seat and shows the waiting text. Any running turn countdown is ended in every
    /// case.
    /// </summary>
    public void OnGameStatusError(RoomStatus mGameStatus)
    {
        // Stopping by name only affects coroutines started with the string overload of
        // StartCoroutine, which is how OnPockerChange starts OnEndFlop and OnCollectBetEnd.
        StopCoroutine("OnGameEnd");
        StopCoroutine("OnGameEndInSng");
        StopCoroutine("OnEndFlop");
        StopCoroutine("OnCollectBetEnd");
        StopCoroutine("OnGetAnteEnd");
        StopCoroutine("ShowSBBlind");
        StopCoroutine("ShowIsRes");

        AvatarUtility.StopGameAnmi(true);

        goCheckNextPokers.SetActive(false);
        goWhoWangCheck.SetActive(false);
        goWho1.SetActive(false);
        goWho2.SetActive(false);
        goWho3.SetActive(false);
        mISInfo = null;


        if (goDeuceSevenAni)
        {
            goDeuceSevenAni.SetActive(false);
        }

        CloseRubPokerUI(true);

        // Only pause and rest clear the seats, pot and community cards; any other status keeps
        // them and only loses the countdown below.
        if (mGameStatus == RoomStatus.ROOM_PAUSE ||
            mGameStatus == RoomStatus.ROOM_REST)
        {
            // A PlayerMainIsSitDown result of -1 is treated as "not seated" throughout this class.
            // In that case the main player's own panel is hidden and slot 0 is reset to an empty
            // state instead.
            if (mMainRoleItem.gameObject.activeInHierarchy)
            {
                if (RoomMgr.Instance.PlayerMainIsSitDown() != -1)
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
            // Every slot is reset with the same EveryTurnInit(0, true) call, including slot 0,
            // whichever object is currently displaying it.
            for (int i = 0; i < arrPlayerItem.Length; ++i)
            {
                arrPlayerItem[i].EveryTurnInit(0, true);
            }

            mCommunityPockers.gameObject.SetActive(false);
            mPotItem.gameObject.SetActive(false);
            btnBegin.gameObject.SetActive(false);
            spBtnBegin.gameObject.SetActive(true);

            if (mGameStatus == RoomStatus.ROOM_REST)
            {
                lbBtnBegin.text = StringUtility.Localize(10000152, "等待另一名玩家");
            }
            else if (mGameStatus == RoomStatus.ROOM_PAUSE)
            {
                lbBtnBegin.text = StringUtility.Localize(10000153, "房主已暂停发牌");
            }
        }

        HiedeRaiseInfo();

        // Slot 0's countdown belongs to mMainRoleItem while the main player is seated, otherwise
        // to arrPlayerItem[0]. Resetting the index to -1 stops later calls from ending the same
        // countdown again.
        if (mCurrentOperPosIDX != -1)
        {
            if (mCurrentOperPosIDX == 0)
            {
                if (RoomMgr.Instance.PlayerMainIsSitDown() != -1)
                {
                    mMainRoleItem.mPlayerInfo.EndCd(false);
                }
                else
                {
                    arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd(false);
                }

            }
            else
            {
                arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd(false);
            }
            mCurrentOperPosIDX = -1;
        }
    }

    /// <summary>
    /// 点击开始游戏按钮
    /// </summary>
    public void OnClickStartGame()
    {
        // A blocking wait indicator is shown before the owner's RESTART request is sent for the
        // current room id.
        UIWaitBlock.ShowUI(StringUtility.Localize(20000045, "开局中..."), 8, true);
        GP.HouseOwnerOper_Req req = new GP.HouseOwnerOper_Req();
        req.oper = OperTypeByHouseOwner.RESTART;
        NetUtility.Send<GP.HouseOwnerOper_Req>(req, RoomMgr.Instance.CurrentRoomid);
    }

    /// <summary>
    /// 显示自己和其他玩家信息
    /// </summary>
    private void ShowAllRoleInfo(bool IsRusState)
    {
        // Any game type other than Hold'em, including GT_PLO and GT_NLO, is flagged as Omaha on
        // the other players' seats.
        bool bIsOmahaGame = mRoomOption.game_type != GameType.GT_HOLDEM;

        List<PosInfo> mPosInfos = RoomMgr.Instance.GetCurrentPosInfo();
        // Seats are rebuilt only when the server list has exactly one entry per display slot. If
        // it does not, the seats keep their old state, but the begin button is still updated
        // below.
        if (mPosInfos != null && mPosInfos.Count == arrPlayerItem.Length)
        {
            // Hidden before the loop so that, unless OnMainPlaySitDown handles the main player's
            // own position, the main player's panel stays hidden after this method.
            if (mMainRoleItem)
            {
                mMainRoleItem.gameObject.SetActive(false);
            }
            goExpression.SetActive(false);

            foreach (PosInfo mInfo in mPosInfos)
            {
                // A slot outside the array means the server sent a bad position; that entry is
                // skipped rather than indexing out of range.
                int iShowPosIDX = RoomMgr.Instance.GetClientPosIdxByServerPosIdx(-1, mInfo.posid);
                //服务器位置传递错误不处理  
                if (iShowPosIDX < 0 || iShowPosIDX >= (int)arrPlayerItem.Length)
                {
                    continue;
                }

                if (mInfo.roleid_cur != AvatarUtility.GetPlayerID())
                {
                    arrPlayerItem[iShowPosIDX].isOmahaGame = bIsOmahaGame;
                    // A roleid_cur of 0 marks an empty seat. An occupied seat whose RoleInfoInRoom
                    // cannot be found is left as it was.
                    if (mInfo.roleid_cur == 0)
                    {
                        arrPlayerItem[iShowPosIDX].InitCommpentState(mInfo.posid, mInfo);
                    }
                    else
                    {
                        RoleInfoInRoom mRoomRoles = RoomMgr.Instance.GetRoleInfoByPos(mInfo.posid);
                        if (mRoomRoles != null)
                        {
                            arrPlayerItem[iShowPosIDX].PlayerSitDown(mRoomRoles, IsRusState, mInfo);
                        }
                    }
                }
                else
                {
                    OnMainPlaySitDown(mInfo.posid, IsRusState, mInfo, bIsOmahaGame);
                }
            }
        }

        // The begin area follows the room status: running builds the action buttons, rest and
        // pause show the disabled sprite with a waiting or paused text, and any other status hides
        // both button objects.
        if (RoomMgr.Instance.GetCurrentRoomStatus() == RoomStatus.ROOM_RUNNING)
        {
            InitBtnInfo();
        }
        else if (RoomMgr.Instance.GetCurrentRoomStatus() == RoomStatus.ROOM_REST)
        {
            btnBegin.gameObject.SetActive(false);
            spBtnBegin.gameObject.SetActive(true);
            lbBtnBegin.text = StringUtility.Localize(10000152, "等待另一名玩家");
        }
        else if (RoomMgr.Instance.GetCurrentRoomStatus() == RoomStatus.ROOM_PAUSE)
        {
            btnBegin.gameObject.SetActive(false);
            spBtnBegin.gameObject.SetActive(true);
            lbBtnBegin.text = StringUtility.Localize(10000153, "房主已暂停发牌");
        }
        else
        {
            btnBegin.gameObject.SetActive(false);
            spBtnBegin.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 设置房间信息
    /// </summary>
    private void SetRoomInfo(bool bInit)
    {
        // Refreshes the header labels. bInit is true on the first layout only, and the horizontal
        // positions of the labels are recomputed only then; bReSetPosOnRoate is set to its
        // opposite.
        if (goBackToMyTable)
        {
            goBackToMyTable.SetActive(false);
        }
        if (btnDelaySignIn)
        {
            btnDelaySignIn.gameObject.SetActive(false);
        }

        bReSetPosOnRoate = !bInit;

        mCountDown.gameObject.SetActive(false);
        spCurLevelBG.gameObject.SetActive(false);
        spNextLevelBG.gameObject.SetActive(false);
        lbCurLevel.gameObject.SetActive(false);
        lbNextLevel.gameObject.SetActive(false);
        spSngUpTimeBG.transform.parent.gameObject.SetActive(false);
        lbCurMainRoleRankH.gameObject.SetActive(false);
        lbCurMainRoleRankV.gameObject.SetActive(false);

        // Club rooms show the club name between dashes instead of the room number. If the club
        // info lookup returns null, the label keeps its previous text.
        if (RoomMgr.Instance.GetClubIDInRoom() != 0)
        {
			ClubBaseInfo c = ClubManager.Instance.GetCurClubInfo(RoomMgr.Instance.GetClubIDInRoom());
            if (c != null)
            {
                lbRoomNum.text = "- " + c.club_name + " -";
            }
            
        }
        else
        {
            lbRoomNum.text = StringUtility.Localize(20000039, "房间号：") + RoomMgr.Instance.CurrentShowRoomId.ToString();
        }
        
        // Builds "盲注：small/big". For example, blinds of 1 and 2 give "1/2", and with straddle on
        // the text becomes "1/2/4".
        lbRoomSet.text = StringUtility.Localize(20000100, "盲注：") + mconf.m_SmallBlind.ToString() + "/" + mconf.m_BigBlind.ToString();
        int ante = 0;
        RoomOptions opt = mRoomOption;
        if (opt != null)
        {
            if (bInit)
            {
                // The name and number labels are placed as a pair around x = 0. For example, name
                // width 100 and number width 60 give fALLWidth 80, name x = -80 + 50 - 10 = -40
                // and number x = 80 - 30 + 10 = 60. With centred pivots the pair spans -90 to 90
                // with a 20-unit gap between them.
                float fSpace = 10;
                lbRoomName.text = opt.name;
                lbRoomName.gameObject.SetActive(true);

                float fNumWidth = lbRoomNum.width, fNameWidth = lbRoomName.width;
                float fALLWidth = (fNameWidth + fNumWidth) / 2;

                lbRoomName.transform.localPosition = new Vector3(-fALLWidth + fNameWidth / 2 - fSpace, lbRoomName.transform.localPosition.y, 0);
                lbRoomNum.transform.localPosition = new Vector3(fALLWidth - fNumWidth / 2 + fSpace, lbRoomNum.transform.localPosition.y, 0);
            }

            if (opt.straddle)
            {
                lbRoomSet.text += "/" + (2 * mconf.m_BigBlind).ToString();
            }

            // opt.ante is applied to the big blind in units of 1/10000, using integer division.
            // For example, ante 5000 with big blind 200 gives 100, shown as "(100)". Ante 100 with
            // big blind 50 gives 5000 / 10000 = 0, so nothing is appended.
            ante = opt.ante * mconf.m_BigBlind / 10000;
            if (ante > 0)
            {
                lbRoomSet.text += "(" + ante.ToString() + ")";
            }

            // Hold'em and NLO show "保险开启" only when insurance is on. PLO always shows the
            // pot-limit text and appends the insurance text when insurance is on. Any other type
            // hides the label.
            if (opt.game_type == GameType.GT_HOLDEM)
            {
                lbInsurance.text = StringUtility.Localize(10000133, "保险开启");
                lbInsurance.gameObject.SetActive(opt.insurance);
            }
            else if (opt.game_type == GameType.GT_PLO)
            {
                lbInsurance.gameObject.SetActive(true);
                lbInsurance.text = StringUtility.Localize(10000140, "限注1倍底池");
                if (opt.insurance)
                {
                    lbInsurance.text += "(" + StringUtility.Localize(10000133, "保险开启") + ")";
                }
            }
            else if (opt.game_type == GameType.GT_NLO)
            {
                lbInsurance.text = StringUtility.Localize(10000133, "保险开启");
                lbInsurance.gameObject.SetActive(opt.insurance);
            }
            else
            {
                lbInsurance.gameObject.SetActive(false);
            }

            if (bInit)
            {
                // activeInHierarchy also reports false when a parent is inactive. When the
                // insurance label counts as hidden, the blind label is centred alone at x = 0;
                // otherwise the two labels are paired with the same layout as the name and number
                // above.
                if (!lbInsurance.gameObject.activeInHierarchy)
                {
                    lbRoomSet.transform.localPosition = new Vector3(0, lbRoomSet.transform.localPosition.y);
                }
                else
                {
                    float fSpace = 10;
                    float fSaftyWidth = lbInsurance.width, fRoomSetWidth = lbRoomSet.width;
                    float fALLWidth = (fRoomSetWidth + fSaftyWidth) / 2;

                    lbRoomSet.transform.localPosition = new Vector3(-fALLWidth + fRoomSetWidth / 2 - fSpace, lbRoomSet.transform.localPosition.y);
                    lbInsurance.transform.localPosition = new Vector3(fALLWidth - fSaftyWidth / 2 + fSpace, lbInsurance.transform.localPosition.y);
                }
            }

        }
    }
    
    /// <summary>
    /// 新玩家入座/玩家离座 提示
    /// </summary>
    /// <param name="ibefore"></param>
    /// <param name="iafter"></param> 
    /// <param name="iMsgTime"></param>
    /// <param name="isStart"></param>
    public void OnPlayerListChange(int ibefore, int iafter, int iMsgTime, bool isStart = true)
    {
        // Called when players join or leave. InitOnEveryTurn runs first. When isStart is set and
        // isShowAnimtion accepts the message time, the ante animation replaces the seat refresh
        // and both begin objects are hidden.
        InitOnEveryTurn();
        bool ismin = StringUtility.isShowAnimtion(iMsgTime);

        if (isStart && ismin)
        {
            ShowAnteAnimtion(ibefore, iafter);

            btnBegin.gameObject.SetActive(false);
            spBtnBegin.gameObject.SetActive(false);

        }
        else
        {
            // A running room, or a game in prepare or start status, refreshes seats with the flag
            // true; any other state passes false. This uses the same rule as OnPlayerSitDown for
            // other players.
            if (RoomMgr.Instance.GetCurrentRoomStatus() == RoomStatus.ROOM_RUNNING)
            {
                ShowAllRoleInfo(true);
            }
            else if (RoomMgr.Instance.GetCurrentGameStatus() == GameStatus.GAME_PREPARE ||
                     RoomMgr.Instance.GetCurrentGameStatus() == GameStatus.GAME_START)
            {
                ShowAllRoleInfo(true);
            }
            else
            {
                ShowAllRoleInfo(false);
            }

            // Without the animation, the pot and community cards are hidden directly, because
            // nothing is animating them away.
            UpdateBasePot(false);
            mPotItem.gameObject.SetActive(false);
            mCommunityPockers.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 显示玩家操作倒计时
    /// </summary>
    private void ShowPlayerOperCD(int CurrentPosID, int itime, int iMsgTime = -1, bool isDelay = false)
    {
        //倒计时开始前结束之前的倒计时及动画显示
        int cdTime = itime;
        // The countdown length is reduced by the time the message spent in transit. For example,
        // itime 15 with a message time of 100 and a server time of 104 leaves 11 seconds. A
        // negative elapsed time, meaning the server clock is behind the message, keeps the full
        // 15.
        if (iMsgTime != -1)
        {
            cdTime = ServerTime.Instance.CurServerTime - iMsgTime;
            if (cdTime >= 0)
            {
                cdTime = itime - cdTime;
            }
            else
            {
                //负值则使用完整倒计时
                cdTime = itime;
            }
        }
        // The previous countdown is always ended before a new one starts. In match mode EndCd
        // receives true, and slot 0 ownership is checked with GameMgr.iGetCurMainRolePosID instead
        // of PlayerMainIsSitDown.
        if (mCurrentOperPosIDX != -1)
        {
            if (mCurrentOperPosIDX == 0)
            {
                if (bSNG)
                {
                    if (GameMgr.Instance.iGetCurMainRolePosID != -1)
                    {
                        mMainRoleItem.mPlayerInfo.EndCd(true);

                    }
                    else
                    {
                        arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd(true);
                    }
                }
                else
                {
                    if (RoomMgr.Instance.PlayerMainIsSitDown() != -1)
                    {
                        mMainRoleItem.mPlayerInfo.EndCd(false);
                    }
                    else
                    {
                        arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd(false);
                    }
                }


            }
            else
            {
                arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd(bSNG);
            }
        }

        // A position of -1 means nobody is to act, so only the raise panel is hidden after the old
        // countdown ends.
        if (CurrentPosID == -1)
        {
            HiedeRaiseInfo();
            return;
        }

        int iShowPosIDX = -1;
        if (bSNG)
        {

            // The server position is mapped relative to slot 0's mIdx. When slot 0 is the seated
            // main player, the countdown runs on mMainRoleItem and the hint sound plays. The last
            // ShowCD argument is true in match mode and false in room mode.
            iShowPosIDX = GameMgr.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, CurrentPosID);
            if (iShowPosIDX == 0 && GameMgr.Instance.iGetCurMainRolePosID != -1)
            {
                mMainRoleItem.mPlayerInfo.ShowCD(true, cdTime,isDelay,true);
                PubAudioPlayer.SoundPlay("hint",PubAudioPlayer.ePubAudioType.pub);
            }
            else
            {
                arrPlayerItem[iShowPosIDX].mPlayerInfo.ShowCD(false, cdTime,isDelay,true);
            }

        }
        else
        {
            iShowPosIDX = RoomMgr.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, CurrentPosID);
            if (iShowPosIDX == 0 && RoomMgr.Instance.PlayerMainIsSitDown() != -1)
            {
                mMainRoleItem.mPlayerInfo.ShowCD(true, cdTime,isDelay,false);
                PubAudioPlayer.SoundPlay("hint",PubAudioPlayer.ePubAudioType.pub);
            }
            else
            {
                arrPlayerItem[iShowPosIDX].mPlayerInfo.ShowCD(false, cdTime,isDelay,false);
            }
        }

        // Remembered so the next turn change, a round end or a status error can end this
        // countdown.
        mCurrentOperPosIDX = iShowPosIDX;
    }

    /// <summary>
    /// [服]玩家桌面信息变化
    /// </summary>
    /// <param name="mOper"></param>
    /// <param name="mPlayerDeskInfo"></param>
    /// <param name="mposition"></param>
    /// <param name="isEnd"></param>
    /// <param name="iMsgTime"></param>
    /// <param name="bBet"></param>
    public void OnRoleDeakInfoChange(OperType mOper, GP.RoleInfoInRoom mPlayerDeskInfo, int mposition, bool isEnd, int iMsgTime, bool bBet)
    {
        // Handles one player's action or desk update. If the other-player detail panel is open on
        // the changed position, it is refreshed from the latest PosInfo, or closed when that
        // position no longer has info.
        UpdateBasePot(false);
        if (mOtherRoleInfo!= null && mOtherRoleInfo.mposinfo != null
           && mOtherRoleInfo.mposinfo.posid == mposition)
        {
            PosInfo mInfo = RoomMgr.Instance.GetPosInfoByPosID(mPlayerDeskInfo.position);
            if (mInfo == null)
            {
                OnCloseOtherRoleInfo();
            }
            else
            {
                mOtherRoleInfo.isAllIn = mInfo.isallin;
                mOtherRoleInfo.RushBtnsStatus(mInfo);
            }
        }

        bool bIsAnimotion = StringUtility.isShowAnimtion(iMsgTime);

        // Position -1 carries the main player's own update, which goes to mMainRoleItem. Any open
        // message box is closed and any pending ShowRaiseInfo invoke is cancelled first, so
        // neither outlives the action.
        if (mposition == -1)
        {
            if (UIFormManager.IsActive<UIMessageBox>())
            {
                UIFormManager.CloseForm<UIMessageBox>();

            }

            CancelInvoke("ShowRaiseInfo");

            PosInfo mPosInfo = RoomMgr.Instance.GetPosInfoByPosID(mPlayerDeskInfo.position);
            mMainRoleItem.UpdatePlayerDeskInfo(mOper, mPlayerDeskInfo, mPosInfo, bIsAnimotion, bBet);

            // A raise by the main player plays MainRoleFlopAnimtion, but only when the message is
            // fresh enough to animate.
            if (mOper == OperType.RAISE && bIsAnimotion)
            {
                MainRoleFlopAnimtion(mPosInfo);
            }

            // isEnd ends the betting round: the raise panel is hidden, the countdown is ended and
            // cleared, and no next operator is chosen.
            if (isEnd)
            {
                HiedeRaiseInfo();
                if (mCurrentOperPosIDX != -1)
                {
                    if (mCurrentOperPosIDX == 0)
                    {
                        if (RoomMgr.Instance.PlayerMainIsSitDown() != -1)
                        {
                            mMainRoleItem.mPlayerInfo.EndCd(false);
                        }
                        else
                        {
                            arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd(false);
                        }

                    }
                    else
                    {
						arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd(false);
                    }
                    mCurrentOperPosIDX = -1;
                }

                return;
            }
            else
            {
                // If the main player was the one to act, the turn moves to the next operator after
                // slot 0's server index. A 15-second countdown then starts, reduced by message
                // age; for example, a message 3 seconds old shows 12.
                if (RoomMgr.Instance.iCurrOperPosIDX == RoomMgr.Instance.PlayerMainIsSitDown())
                {
                    RoomMgr.Instance.iCurrOperPosIDX = RoomMgr.Instance.GetNextOperPos(arrPlayerItem[0].mPlayerInfo.mIdx);
                    ShowPlayerOperCD(RoomMgr.Instance.iCurrOperPosIDX, 15, iMsgTime);
                }
            }
        }
        else
        {
            // An update for another player whose slot falls outside the array is ignored,
            // including the turn advance.
            PosInfo mPosInfo = RoomMgr.Instance.GetPosInfoByPosID(mposition);
            int iShowPosIDX = RoomMgr.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mposition);
            if (iShowPosIDX >= 0 && iShowPosIDX < (int)arrPlayerItem.Length)
            {
                arrPlayerItem[iShowPosIDX].UpdatePlayerDeskInfo(mOper, mPlayerDeskInfo, mPosInfo, bIsAnimotion, bBet);

                if (isEnd)
                {
                    HiedeRaiseInfo();
                    if (mCurrentOperPosIDX != -1)
                    {
                        if (mCurrentOperPosIDX == 0)
                        {
                            if (RoomMgr.Instance.PlayerMainIsSitDown() != -1)
                            {
                                mMainRoleItem.mPlayerInfo.EndCd(false);
                            }
                            else
                            {
                                arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd(false);
                            }
                        }
                        else
                        {
                            arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd(false);
                        }
                        mCurrentOperPosIDX = -1;
                    }

                    return;
                }
                else
                {
                    // The turn advances only when the acting position is the current operator. The
                    // countdown is shown with isDelay set after a check or call.
                    if (RoomMgr.Instance.iCurrOperPosIDX == mposition)
                    {
                        RoomMgr.Instance.iCurrOperPosIDX = RoomMgr.Instance.GetNextOperPos(mposition);
                        ShowPlayerOperCD(RoomMgr.Instance.iCurrOperPosIDX, 15, iMsgTime, mOper == OperType.CHECK || mOper == OperType.CALL);
                    }
                }
            }
        }
    }



    /// <summary>
    /// [服][广播][补充桌面信息]有玩家下注 ，显示下注金钱
    /// </summary>
    /// <param name="mPlayerDeskInfo"></param>
    /// <param name="mposition"></param>

    public void NotePlayerAddJetton(RoleInfoInRoom mPlayerDeskInfo, int mposition)
    {
        // Stores the new desk info on the seat and refreshes its bet and buy-in display. Slot 0
        // goes to mMainRoleItem while the main player is seated.
        int iShowPosIDX = RoomMgr.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mposition);

        if (iShowPosIDX == 0 && RoomMgr.Instance.PlayerMainIsSitDown() != -1)
        {
            mMainRoleItem.mPlayerInfo.mPlayer = mPlayerDeskInfo;
            mMainRoleItem.mPlayerInfo.RushSelfBet();
            mMainRoleItem.mPlayerInfo.ShowBuyBetStatus();
        }
        else
        {
            arrPlayerItem[iShowPosIDX].mPlayerInfo.mPlayer = mPlayerDeskInfo;
            arrPlayerItem[iShowPosIDX].mPlayerInfo.RushSelfBet();
            arrPlayerItem[iShowPosIDX].mPlayerInfo.ShowBuyBetStatus();
        }
    }

    /// <summary>
    /// [服]有玩家入座
    /// </summary>
    /// <param name="mPlayerDeskInfo"></param>
    /// <param name="mChangePosInfo"></param>
    /// <param name="mposition"></param>
    /// <param name="isMainRole"></param>
    public void OnPlayerSitDown(GP.RoleInfoInRoom mPlayerDeskInfo, GP.PosInfo mChangePosInfo, int mposition, bool isMainRole, int iMsgTime)
    {

        if (isMainRole)
        {
            //该次入座事件标志主角离座
            if (mposition == -1)
            {
                // mMainRoleItem is null-checked here, and its bet and buy-in display is refreshed
                // from the new desk info.
                if (mMainRoleItem != null)
                {
                    mMainRoleItem.mPlayerInfo.mPlayer = mPlayerDeskInfo;
                    mMainRoleItem.mPlayerInfo.RushSelfBet();
                    mMainRoleItem.mPlayerInfo.ShowBuyBetStatus();
                }


                // When isSendBackMsg is set, a BACK_PLACE request is sent. In a GPS-limited room,
                // a longitude or latitude of exactly 0 counts as no fix: GPS is restarted and a
                // message asks the player to retry, and no request is sent.
                if (isSendBackMsg)
                {
                    if (mRoomOption.gps_limit)
                    {
                        LocationInfo mLocationInfo = GPSManager.Instance.GetData();
                        if (mLocationInfo.longitude == 0 || mLocationInfo.latitude == 0)
                        {
                            GPSManager.Instance.Start();
                            string str = StringUtility.Localize(20000214, "GPS信息获取失败，请稍后再试。");
                            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), str, null, null);
                        }
                        else
                        {
                            UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8, true);
                            OperOption_Req mdq = new OperOption_Req();
                            mdq.type = OptionType.BACK_PLACE;
                            mdq.gps = new GP.PositionCoord();
                            mdq.gps.height = mLocationInfo.altitude;
                            mdq.gps.longitude = mLocationInfo.longitude;
                            mdq.gps.latitude = mLocationInfo.latitude;

                            NetUtility.Send<OperOption_Req>(mdq, RoomMgr.Instance.CurrentRoomid);
                        }
                    }
                    else
                    {
                        OperOption_Req mdq = new OperOption_Req();
                        mdq.type = OptionType.BACK_PLACE;
                        NetUtility.Send<OperOption_Req>(mdq, RoomMgr.Instance.CurrentRoomid);
                        isSendBackMsg = false;
                    }


                }

                return;
            }

            // Before the seats move for the main player, a countdown still running on the active
            // slot has its end time and server index saved into mEndTimes and currentposid. The
            // countdown is then stopped and the slot cleared.
            if (mCurrentOperPosIDX != -1)
            {
                if (arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.GetTimesToEnd() > 0)
                {
                    mEndTimes = arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.GetCdEndTime();
                    currentposid = arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.mIdx;
                    arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd(false);
                    mCurrentOperPosIDX = -1;
                }
            }

            // When the main player's seat differs from slot 0's index and animation is allowed,
            // the table rotates by the difference and the method returns. For example, slot 0 mIdx
            // 2 and a new position 5 give MovePlace(3). Otherwise the UI is refreshed immediately.
            if (mposition != arrPlayerItem[0].mPlayerInfo.mIdx)
            {
                if (StringUtility.isShowAnimtion(iMsgTime))
                {
                    MovePlace(mposition - arrPlayerItem[0].mPlayerInfo.mIdx);
                    return;
                }
            }

            OnMovePosEndRushUI();
        }
        else
        {
            // Another player sat down. Seats outside the display range are skipped, but the record
            // view and the straddle info are refreshed in every case.
            int iShowPosIDX = RoomMgr.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mposition);

            if (iShowPosIDX >= 0 && iShowPosIDX < (int)arrPlayerItem.Length)
            {


                PosInfo mNewPos = RoomMgr.Instance.GetPosInfoByPosID(mposition);
                if (RoomMgr.Instance.GetCurrentRoomStatus() == RoomStatus.ROOM_RUNNING)
                {
                    arrPlayerItem[iShowPosIDX].PlayerSitDown(mPlayerDeskInfo, true, mNewPos);
                }
                else if (RoomMgr.Instance.GetCurrentGameStatus() == GameStatus.GAME_PREPARE ||
                    RoomMgr.Instance.GetCurrentGameStatus() == GameStatus.GAME_START)
                {
                    arrPlayerItem[iShowPosIDX].PlayerSitDown(mPlayerDeskInfo, true, mNewPos);
                }
                else
                {
                    arrPlayerItem[iShowPosIDX].PlayerSitDown(mPlayerDeskInfo, false, mNewPos);
                }

            }
            if (mRecordView && mRecordView.isOpen)
            {
                mRecordView.UpdateRecordViewInfo();
            }

            UpdateStraddleInfo();

		}
    }

    /// <summary>
    /// 桌面牌发牌接口
    /// </summary>
    /// <param name="mType"></param>
    /// <param name="mcards"></param>
    public void OnPockerChange(GP.DealEnum mType, List<int> mcards, int iMsgTime)
    {
        // Deals cards. PERFLOP deals hole cards seat by seat with staggered delays and then runs
        // OnEndFlop. Every later street collects bets and then runs OnCollectBetEnd. Any open
        // rub-card view is closed first.
        float fShowTime = 0;
        bool bIsAni = StringUtility.isShowAnimtion(iMsgTime);
        CloseRubPokerUI(true);

        if (mType == GP.DealEnum.PERFLOP)
        {
            // Dealing starts at the seat after the banker. A result of -1 aborts the deal with no
            // cards shown.
            int iPokersStartIDX = -1;
            if (!bSNG)
            {
                iPokersStartIDX = RoomMgr.Instance.GetBankNextOper();
            }
            else
            {
                iPokersStartIDX = GameMgr.Instance.GetBankNextOper(true);
            }
            if (iPokersStartIDX == -1)
            {
                return;
            }

            // iPostCount is the number of hole cards per player: 2, or 4 in a non-Hold'em room or
            // an Omaha match. The current operator is also set before dealing.
            int iServerCount = 0;
            int iPostCount = 2;
            if (!bSNG)
            {
                RoomMgr.Instance.iCurrOperPosIDX = RoomMgr.Instance.GetCurrentOpertionPos();

                iServerCount = RoomMgr.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, iPokersStartIDX);
                if (mRoomOption.game_type != GameType.GT_HOLDEM)
                {
                    iPostCount = 4;
                }
            }
            else
            {
                GameMgr.Instance.iCurrOperPosIDX = GameMgr.Instance.GetCurrentOpertionPos();

                iServerCount = GameMgr.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, iPokersStartIDX);
                if (GameMgr.Instance.GetCurGameOptions.tp_type == TP_Type.TP_OMAHA)
                {
                    iPostCount = 4;
                }
            }

            float fInterval = 0;
            // The outer loop is the card round and the inner loop visits every slot once, starting
            // at the dealer-relative slot and wrapping with the modulo. For example, with 6 slots
            // starting at 4 the order is 4, 5, 0, 1, 2, 3.
            for (int j = 0; j < iPostCount; j++)
            {
                for (int i = iServerCount; i < iServerCount + arrPlayerItem.Length; ++i)
                {
                    int index = i % arrPlayerItem.Length;
                    //0是主角，其他是别人
                    if (index == 0 && mcards.Count >= 2)
                    {
                        mMainRoleItem.mPlayerPocker.SetGameType(mcards.Count == 2, j == 0);

                        if (!mMainRoleItem.mPlayerPocker.gameObject.activeInHierarchy)
                        {
                            mMainRoleItem.mPlayerPocker.gameObject.SetActive(true);
                        }

                        if (j == 0)
                        {
                            if (mcards.Count == 2)
                            {
                                mMainRoleItem.mPlayerPocker.SetPockerInfo(mcards[0], -1, bIsAni, fInterval, mMainRoleItem.gameObject);
                            }
                            else
                            {
                                mMainRoleItem.mPlayerPocker.SetOmahaPockerInfo(mcards[0], -1, -1, -1, bIsAni, fInterval, mMainRoleItem.gameObject);
                            }
                            // Each dealt card pushes the next card's delay back by 0.08 seconds.
                            // For example, the third card dealt at the table starts at 0.16.
                            fInterval += 0.08f;
                        }
                        else if (j == 1)
                        {
                            if (mcards.Count == 2)
                            {
                                mMainRoleItem.mPlayerPocker.SetPockerInfo(-1, mcards[1], bIsAni, fInterval, mMainRoleItem.gameObject);
                            }
                            else
                            {
                                mMainRoleItem.mPlayerPocker.SetOmahaPockerInfo(-1, mcards[1], -1, -1, bIsAni, fInterval, mMainRoleItem.gameObject);
                            }
                            fInterval += 0.08f;
                            // fShowTime is the delay of the main player's last card plus 0.3
                            // seconds. For Hold'em it is set on round 1 and for Omaha on round 3;
                            // for example, a last card at 0.40 gives 0.48 + 0.3 = 0.78. It stays 0
                            // when the main player got no cards.
                            if (mcards.Count == 2)
                            {
                                fShowTime = fInterval + 0.3f;
                            }

                        }
                        else if (j == 2)
                        {
                            mMainRoleItem.mPlayerPocker.SetOmahaPockerInfo(-1, -1, mcards[2], -1, bIsAni, fInterval, mMainRoleItem.gameObject);
                            fInterval += 0.08f;
                        }
                        else if (j == 3)
                        {
                            mMainRoleItem.mPlayerPocker.SetOmahaPockerInfo(-1, -1, -1, mcards[3], bIsAni, fInterval, mMainRoleItem.gameObject);
                            fInterval += 0.08f;

                            fShowTime = fInterval + 0.3f;
                        }


                    }
                    else
                    {
                        // Other seats get face-down cards (value 0) only when their panel is
                        // active and they are in the hand. In match mode that means a non-zero
                        // player id with status in-game or all-in; in room mode it means desk info
                        // is present, status is ROLE_PLAYING and roleid_cur is non-zero. All other
                        // seats have their hand hidden.
                        bool bShowCard = false;
                        if (arrPlayerItem[index].mPlayerInfo.gameObject.activeInHierarchy)
                        {
                            if (bSNG)
                            {
                                if (arrPlayerItem[index].mPlayerInfo.mSngPosInfo != null
                                    && arrPlayerItem[index].mPlayerInfo.mSngPosInfo.player_id != 0)
                                {
                                    if (arrPlayerItem[index].mPlayerInfo.mSngPosInfo.pos_status == PosStatus_Match.PSM_IN_THE_GAME
                                        || arrPlayerItem[index].mPlayerInfo.mSngPosInfo.pos_status == PosStatus_Match.PSM_ALLIN)
                                    {
                                        bShowCard = true;
                                    }
                                }
                            }
                            else
                            {
                                if (arrPlayerItem[index].mPlayerInfo.mPlayer != null && arrPlayerItem[index].mPlayerInfo.mPos.roleStatus == RoleStatus.ROLE_PLAYING
                                    && arrPlayerItem[index].mPlayerInfo.mPos.roleid_cur != 0)
                                {
                                    bShowCard = true;
                                }
                            }
                        }

                        if (bShowCard)
                        {
                            arrPlayerItem[index].mPlayerPocker.gameObject.SetActive(true);
                            arrPlayerItem[index].mPlayerPocker.SetGameType(iPostCount == 2, j == 0);
                            if (j == 0)
                            {
                                if (iPostCount == 2)
                                {
                                    arrPlayerItem[index].mPlayerPocker.SetPockerInfo(0, -1, bIsAni, fInterval, null);
                                }
                                else
                                {
                                    arrPlayerItem[index].mPlayerPocker.SetOmahaPockerInfo(0, -1, -1, -1, bIsAni, fInterval, null);
                                }
                            }
                            else if (j == 1)
                            {
                                if (iPostCount == 2)
                                {
                                    arrPlayerItem[index].mPlayerPocker.SetPockerInfo(-1, 0, bIsAni, fInterval, null);
                                }
                                else
                                {
                                    arrPlayerItem[index].mPlayerPocker.SetOmahaPockerInfo(-1, 0, -1, -1, bIsAni, fInterval, null);
                                }
                            }
                            else if (j == 2)
                            {
                                arrPlayerItem[index].mPlayerPocker.SetOmahaPockerInfo(-1, -1, 0, -1, bIsAni, fInterval, null);
                            }
                            else if (j == 3)
                            {
                                arrPlayerItem[index].mPlayerPocker.SetOmahaPockerInfo(-1, -1, -1, 0, bIsAni, fInterval, null);
                            }
                            fInterval += 0.08f;
                        }
                        else
                        {
                            arrPlayerItem[index].mPlayerPocker.gameObject.SetActive(false);
                        }
                    }
                }
            }

            // The card count, wait time, animation flag and message time are passed to OnEndFlop.
            // Any earlier run is stopped first so only one preflop finish is pending.
            CfgDef.DateEndPreFlop mData = new CfgDef.DateEndPreFlop();
            mData.iCount = mcards.Count;
            mData.fWaitTime = fShowTime;
            mData.bAni = bIsAni;
            mData.iMsgTime = iMsgTime;
            StopCoroutine("OnEndFlop");
            StartCoroutine("OnEndFlop", mData);
        }
        else
        {
            if (!bSNG)
            {
                // On later streets the next operator is the seat after the banker. CollectBets
                // runs the bet-gathering step and reports whether OnCollectBetEnd must wait for it
                // before dealing mcards.
                RoomMgr.Instance.iCurrOperPosIDX = RoomMgr.Instance.GetBankNextOper();
            }
            else
            {
                GameMgr.Instance.iCurrOperPosIDX = GameMgr.Instance.GetBankNextOper(false);
            }

            bool bCollectBetWait = CollectBets(bIsAni);

            CfgDef.DateOnDeal mData = new CfgDef.DateOnDeal();
            mData.lstCards = mcards;
            mData.eumDealTyep = mType;
            mData.bAni = bIsAni;
            mData.iMsgTime = iMsgTime;
            mData.bWait = bCollectBetWait;

            StartCoroutine("OnCollectBetEnd", mData);
        }

    }
}
