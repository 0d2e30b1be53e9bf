/*
 * Handles the tournament side of the table screen: countdown labels, the local player's live rank,
 * the elimination result, reward cut-off ranks, header layout, late registration and server
 * notices that are passed on to child views. The countdown methods are run by Unity Invoke timers
 * under their own method names and cancel themselves when the server clock passes their end time.
 * OnMovePosEndInSngGame starts a 70-second SeqRushPlayerList poll while the player has a table,
 * and NoteMainRoleFinshSNG cancels it. Most values come from the GameMgr singleton (options,
 * sign-in count, level, table id). iEntryfee and iServerfee are set by OnClickDelaySignIn and read
 * later by OnSureSignIn, so those two must run in that order.
 */
using System;
using System.Collections.Generic;
using CfgDef;
using GameProtocol;
using UnityEngine;


public partial class UIGame : UIForm, FriendMgr.Listener, PlayerMain.Listener, GameMgr.Listener, RoomMgr.Listener
{
    public delegate void DelegateOnPotShowEnd();

    /// <summary>
    /// Shows the time left until iCurLevelEndTime by the server clock as MM:SS, capped at
    /// iRiaseTime. For example, 125 seconds left gives "02:05". Once the time is zero or negative
    /// it shows "00:00" and cancels every pending invoke of this method by name, which stops the
    /// repeating timer.
    /// </summary>
    public void RushUpTimeDis()
    {
        int iRestTimes = iCurLevelEndTime - Singleton<ServerTime>.Instance.CurServerTime;
        if (iRestTimes > 0)
        {
            if (iRestTimes > iRiaseTime)
            {
                iRestTimes = iRiaseTime;
            }
            int iMin = iRestTimes / 60;
            int iSec = iRestTimes % 60;
            lbSNGUpTimeTips.text = string.Format("{0:D2}:{1:D2}", iMin, iSec);
        }
        else
        {
            lbSNGUpTimeTips.text = "00:00";
            CancelInvoke("RushUpTimeDis");
        }
    }

    /// <summary>
    /// Runs when the local player's tournament ends. With bRushMySelf it first hides the player's
    /// own seat widget, stops the ShowRaiseInfo timer and resets seat 0. It then always stops
    /// player-list polling, hides the expression and back-to-table controls and refreshes the rank
    /// label, before showing either a notice or the end dialog.
    /// </summary>
    public void NoteMainRoleFinshSNG(int iRank, bool bRushMySelf)
    {
        if (bRushMySelf)
        {
            mMainRoleItem.gameObject.SetActive(false);
            CancelInvoke("ShowRaiseInfo");
            arrPlayerItem[0].RushZreoState(-1);
        }
        CancelInvoke("SeqRushPlayerList");
        goExpression.SetActive(false);
        RusnCurPlayerMainRank();
        goBackToMyTable.SetActive(false);

        if (iRank <= 0)
        {
            //总决赛未进入就淘汰
            string title = StringUtility.Localize(20000020, "提示");
            string msg = StringUtility.Localize(21000143, "您已被淘汰，请等待本轮同步发牌结束后查看名次");
            UIMessageBox.ShowMessageOk(title, msg);
        }
        else
        {
            // 判断是否显示继续按钮
            bool bShotBtn = false;
            // The button stays hidden while late registration is still open: late_register_level
            // is above 0, the current level has not passed it, and sign-ins are below player_max.
            // This is the same test that RushDelaySignInStatus uses.
            if (Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level > 0 && Singleton<GameMgr>.Instance.GetCurLevel <= Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level
                && Singleton<GameMgr>.Instance.GetCurGameOptions.player_max > Singleton<GameMgr>.Instance.GetCurSignInNum)
            {
                bShotBtn = false;
            }
            else
            {
                // 判断是否获奖,没获奖 没按钮
                int iRewardPlayerNum = GetRewardCriceLastRank();
                if (iRewardPlayerNum != -1)
                {
                    // The button appears only when the rank is inside the paid places. With a
                    // cut-off of 3, rank 2 shows it and rank 4 does not. A cut-off of -1 (unknown)
                    // leaves it hidden.
                    bShotBtn = iRank <= iRewardPlayerNum;
                }
            }


            // Passes the rank, the button flag and the current orientation flag, and names
            // OnSelfSureLevelGame as the callback on this object.
            UISNGend.ShowSNGEndIndo(gameObject, "OnSelfSureLevelGame", iRank, bShotBtn, s_bScreenH);
        }
    }

    /// <summary>
    /// Returns the worst rank that still gets a reward, or -1 when it cannot be found. How it is
    /// found depends on award_type: a bonus-table lookup, a percentage of the field, or a fixed
    /// number of places. The method is static and reads only singletons, so it can be called
    /// without a UIGame instance.
    /// </summary>
    public static int GetRewardCriceLastRank()
    {
        int iLastRank = -1;
        int iPlayerNum = Singleton<GameMgr>.Instance.GetCurSignInNum;   // 报名人数
        if (Singleton<GameMgr>.Instance.GetCurGameOptions.award_type == GameAwardType.GWT_NORMAL)
        {
            // 按名次取奖励
            List<CFG_SNGBonus> rewardlist = Singleton<ConfSNGBonus>.Instance.GetRewardByPlayerNum(iPlayerNum);
            if (rewardlist != null && rewardlist.Count > 0)
            {
                // Takes the rank number from the last entry of the bonus list for this sign-in
                // count.
                iLastRank = rewardlist[rewardlist.Count - 1].m_RankNum;
            }
        }
        else
        {
            int iRewardPlayerNum = -1;
            if (Singleton<GameMgr>.Instance.GetCurGameOptions.award_type == GameAwardType.GWT_FIXED_RATE)
            {
                // 按百分比取奖励
                iRewardPlayerNum = Mathf.CeilToInt((Singleton<GameMgr>.Instance.GetCurGameOptions.award_param * iPlayerNum * 1.0f / 100));
                // The raw count is then adjusted through the bonus config. The false flag here
                // contrasts with the true flag in the fixed-count branch.
                iRewardPlayerNum = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(iPlayerNum, iRewardPlayerNum, false);
            }
            else
            {
                // 按固定奖励人数取
                iRewardPlayerNum = Singleton<GameMgr>.Instance.GetCurGameOptions.award_param;
                bool bSpcReward = false;
                // A fixed count larger than the field is capped to the number of signed-up
                // players. For example, award_param 10 with 6 entrants gives 6, and only that
                // capped case goes through the config lookup with true. When no capping is needed,
                // award_param is returned as it is.
                if (iPlayerNum < iRewardPlayerNum)
                {
                    iRewardPlayerNum = iPlayerNum;
                    bSpcReward = true;
                }
                if (bSpcReward)
                {
                    iRewardPlayerNum = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(iPlayerNum, iRewardPlayerNum, true);   // 只收报名筹码
                }
            }
            if (iRewardPlayerNum != -1)
            {
                iLastRank = iRewardPlayerNum;
            }
        }
        return iLastRank;
    }

    public void OnSelfSureLevelGame()
    {
    }

    /// <summary>
    /// Asks the server for the player list and sends the last known change time. Any value that is
    /// not positive is sent as 0.
    /// </summary>
    public void SeqRushPlayerList()
    {
        int iLocalTime = 0;
        if (Singleton<GameMgr>.Instance.GetCurLastPlayerListChangeTime > 0)
        {
            iLocalTime = Singleton<GameMgr>.Instance.GetCurLastPlayerListChangeTime;
        }
        RefreshPlayerList_Req req = new RefreshPlayerList_Req();
        req.local_t = iLocalTime;
        NetUtility.Send<RefreshPlayerList_Req>(req, Singleton<GameMgr>.Instance.GetCurGameIDX, 2, string.Empty);
    }

    /// <summary>
    /// Works out the local player's rank as "rank/count" for the label that matches the current
    /// orientation. Both labels are hidden first and stay hidden unless the player has a table and
    /// a rank is found.
    /// </summary>
    private void RusnCurPlayerMainRank()
    {
        lbCurMainRoleRankH.gameObject.SetActive(false);
        lbCurMainRoleRankV.gameObject.SetActive(false);
        if (Singleton<GameMgr>.Instance.GetMyTableID != -1)
        {
            int iCurRank = -1;
            int iPlayerNum = 0;
            List<SNG_PlayerInfo> listNormalPlayer = new List<SNG_PlayerInfo>(); // 没淘汰的人
            listNormalPlayer.Clear();
            List<SNG_PlayerInfo> listLeavePlayer = new List<SNG_PlayerInfo>();  // 淘汰的人(主角没淘汰)
            listLeavePlayer.Clear();
            bool bMainRoleLeave = false;
            // Sorts each entrant into a group. Anyone with chips is still playing. Anyone without
            // chips but with a positive m_iCurRank is out. An entrant with neither goes into no
            // group.
            foreach (SNG_PlayerInfo myitem in Singleton<GameMgr>.Instance.GetSignInPlayerIist)
            {
                if (myitem.m_iCurBet > 0)
                {
                    listNormalPlayer.Add(myitem);
                }
                else if(myitem.m_iCurRank > 0)
                {
                    listLeavePlayer.Add(myitem);
                }
                if (myitem.m_id == AvatarUtility.GetPlayerID())
                {
                    // The local player counts as out only when their own entry has exactly 0
                    // chips. If they have no entry, they count as still playing.
                    bMainRoleLeave = myitem.m_iCurBet == 0;
                }
            }
            if (bMainRoleLeave)
            {
                // 主角已淘汰
                if (listLeavePlayer.Count > 0)
                {
                    for (int i = 0; i < listLeavePlayer.Count; i++)
                    {
                        if (listLeavePlayer[i].m_id == AvatarUtility.GetPlayerID())
                        {
                            // An eliminated player's rank is the one the server gave them.
                            // iPlayerNum is set only in the still-playing branch.
                            iCurRank = listLeavePlayer[i].m_iCurRank;
                        }
                    }
                }
            }
            else
            {
                // 主角还在 
                if (listNormalPlayer.Count > 0)
                {
                    iPlayerNum = listNormalPlayer.Count;
                    // Sorts by chips from high to low, and equal stacks by id from high to low.
                    // For example, chips 800 (id 3), 800 (id 9) and 500 (id 7) sort as 9, 3, 7, so
                    // player 3 is ranked 2/3.
                    listNormalPlayer.Sort(delegate(SNG_PlayerInfo t1, SNG_PlayerInfo t2)
                    {
                        if (t1.m_iCurBet != t2.m_iCurBet)
                        {
                            return t2.m_iCurBet - t1.m_iCurBet;
                        }
                        return t2.m_id - t1.m_id;
                    }
                    );
                    for (int i = 0; i < listNormalPlayer.Count; i++)
                    {
                        if (listNormalPlayer[i].m_id == AvatarUtility.GetPlayerID())
                        {
                            iCurRank = i + 1;
                        }
                    }
                }
            }

            // Only the label for the current orientation is made visible, but both get the text,
            // so the other label is already up to date after a rotation.
            if (s_bScreenH)
            {
                if (iCurRank != -1)
                {
                    lbCurMainRoleRankH.gameObject.SetActive(true);
                    lbCurMainRoleRankH.text = iCurRank.ToString() + "/" + iPlayerNum.ToString();
                    lbCurMainRoleRankV.text = iCurRank.ToString() + "/" + iPlayerNum.ToString();
                }
            }
            else
            {
                if (iCurRank != -1)
                {
                    lbCurMainRoleRankV.gameObject.SetActive(true);
                    lbCurMainRoleRankV.text = iCurRank.ToString() + "/" + iPlayerNum.ToString();
                    lbCurMainRoleRankH.text = iCurRank.ToString() + "/" + iPlayerNum.ToString();
                }
            }
        }
    }

    //----------------------------------------------------------------------
    public void NoteRoleBanChange(int iPlayerID, int iNewBan)
    {
        // A ban value of 0 means chat is allowed. The local player is told whether they were
        // allowed or muted, and for anyone else the acting player just gets a success message.
        if (iPlayerID == AvatarUtility.GetPlayerID())
        {
            if (iNewBan == 0)
            {
                HUDInfo.ShowErrorMsg(StringUtility.Localize(21000139, "比赛创建者已允许你聊天"));
            }
            else
            {
                HUDInfo.ShowErrorMsg(StringUtility.Localize(21000138, "比赛创建者已禁止你聊天"));
            }
        }
        else
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000104, "操作成功"));
        }

        if (mOtherRoleInfo != null)
        {
            mOtherRoleInfo.ReSetBtnsStatue(iPlayerID, iNewBan);
        }

        // The black list is reloaded only when someone is unbanned while the room-info panel and
        // its black-list tab are both open.
        if (mRoomInfoItem != null && iNewBan == 0 && mRoomInfoItem.isOpened && mRoomInfoItem.isOpenBlackList)
        {
            mRoomInfoItem.RushBlackList(true);
        }

        // 改变自己的禁言状态的播放声音按钮状态
        if (iPlayerID == AvatarUtility.GetPlayerID())
        {
            RushBtnSoundStatus();
        }
    }

    public void NoteTalkingStatusChange(bool bCanSpeek)
    {
        // Refreshes the tournament buttons only if the room-info panel is open. The sound button
        // is refreshed every time.
        if (mRoomInfoItem != null && mRoomInfoItem.isOpened)
        {
            mRoomInfoItem.RushSngBtnsInfo();
        }

        // 改变自己的禁言状态的播放声音按钮状态
        RushBtnSoundStatus();
    }

    public void NoteRushBreakTime(int iBreakTime)
    {
        // Updates the next-level time only when the record view exists and is open.
        if (mSngRecordView != null && mSngRecordView.isOpen)
        {
            mSngRecordView.RushNextLevelTime();
        }
    }

    //----------------------------------------------------------------------
    private void ReSetTableInfoPos()
    {
        // Lays out the header labels around x = 0 from their current widths. Outside a tournament,
        // the room name and number are centred as a pair and each is pushed 10 outward. For
        // example, widths 100 and 60 give a half-width of 80, putting the name at -40 and the
        // number at 60.
        if (bSNG == false)
        {
            //标题位置复位
            float space = 10.0f;
            float iRoomNumWidth = lbRoomNum.width;
            float iRoomNameWidth = lbRoomName.width;
            float iTotalWidth = (iRoomNameWidth + iRoomNumWidth) / 2;
            lbRoomName.transform.localPosition = new Vector3(-iTotalWidth + iRoomNameWidth / 2 - space, lbRoomName.transform.localPosition.y, 0);
            lbRoomNum.transform.localPosition = new Vector3(iTotalWidth - iRoomNumWidth / 2 + space, lbRoomNum.transform.localPosition.y, 0);

            //房间信息复位
            if (lbInsurance.gameObject.activeInHierarchy == false)
            {
                lbRoomSet.transform.localPosition = new Vector3(0, lbRoomSet.transform.localPosition.y);
            }
            else
            {
                float iInsuranceWidth = lbInsurance.width;
                float iRoomSetWidth = lbRoomSet.width;
                float iMidWidth = (iRoomSetWidth + iInsuranceWidth) / 2;
                lbRoomSet.transform.localPosition = new Vector3(-iMidWidth + iRoomSetWidth / 2 - space, lbRoomSet.transform.localPosition.y);
                lbInsurance.transform.localPosition = new Vector3(iMidWidth - iInsuranceWidth / 2 + space, lbInsurance.transform.localPosition.y);
            }
        }
        else
        {
            //标题位置复位
            float space = 10.0f;
            float space2 = 4.0f;
            float iRoomNumWidth = lbRoomNum.width;
            float iRoomNameWidth = lbRoomName.width;
            float iTimeBgWidth = spSngUpTimeBG.width;
            // In a tournament the name, number and timer background share one row of this
            // half-width. For example, widths 100, 60 and 80 give (240 + 20) / 2 = 130. The name
            // is centred at -80, the number at 10 and the timer at 90, leaving a gap of 10 between
            // each item.
            float iTotalWidth = (iRoomNameWidth + iRoomNumWidth + iTimeBgWidth + 2 * space) / 2;

            lbRoomName.transform.localPosition = new Vector3(-iTotalWidth + iRoomNameWidth / 2, lbRoomName.transform.localPosition.y, 0);
            lbRoomNum.transform.localPosition = new Vector3(-iTotalWidth + iRoomNameWidth + iRoomNumWidth / 2 + space, lbRoomNum.transform.localPosition.y, 0);
            // It is the timer background's parent that is moved, so every child under that parent
            // moves with it.
            spSngUpTimeBG.transform.parent.transform.localPosition = new Vector3(iTotalWidth - iTimeBgWidth / 2, spSngUpTimeBG.transform.parent.transform.localPosition.y, 0);

            //盲注复位
            float iInsuranceWidth = lbInsurance.width;
            float iRoomSetWidth = lbRoomSet.width;
            float iCurLevelBGWidth = spCurLevelBG.width;
            float iNextLevelBGWidth = spNextLevelBG.width;
            // The second row holds the current-level badge, room settings, next-level badge and
            // blinds from left to right. Gaps of space2 follow the current-level badge and the
            // room settings, and a gap of space follows the room settings; the total of these gaps
            // is the space + 2 * space2 added here. Each badge shares its x with its level label.
            iTotalWidth = (iRoomSetWidth + iInsuranceWidth + iCurLevelBGWidth + iNextLevelBGWidth + space + 2 * space2) / 2;

            float tx = -iTotalWidth + iCurLevelBGWidth / 2;
            spCurLevelBG.transform.localPosition = lbCurLevel.transform.localPosition = new Vector3(tx, lbRoomSet.transform.localPosition.y);
            lbRoomSet.transform.localPosition = new Vector3(-iTotalWidth + iCurLevelBGWidth + iRoomSetWidth / 2 + space2, lbRoomSet.transform.localPosition.y);
            tx = -iTotalWidth + iCurLevelBGWidth + iRoomSetWidth + space + space2 + iNextLevelBGWidth / 2;
            spNextLevelBG.transform.localPosition = lbNextLevel.transform.localPosition = new Vector3(tx, lbInsurance.transform.localPosition.y);
            lbInsurance.transform.localPosition = new Vector3(iTotalWidth - iInsuranceWidth / 2, lbInsurance.transform.localPosition.y);
        }
    }

    /// <summary>
    /// Shows or hides the status marker for a seat. The local player uses mMainRoleItem. Other
    /// players map the server seat to a client seat relative to the player in client seat 0.
    /// </summary>
    public void NoteLevelStatusChange(bool isMainRole, bool bLevel, int iPosID)
    {
        if (bLevel)
        {
            if (isMainRole)
            {
                mMainRoleItem.ShowLevelStatus();
            }
            else
            {
                int iClientPosID = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, iPosID);
                arrPlayerItem[iClientPosID].ShowLevelStatus();
            }
        }
        else
        {
            if (isMainRole)
            {
                mMainRoleItem.HideLevelStatus();
            }
            else
            {
                int iClientPosID = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, iPosID);
                arrPlayerItem[iClientPosID].HideLevelStatus();
            }
        }
    }

    /// <summary>
    /// Without a table it only hides the button. Otherwise it shows a wait block and asks the
    /// server to go back to the player's own table with is_go_back set.
    /// </summary>
    public void OnClickBackMyTable()
    {
        if (Singleton<GameMgr>.Instance.GetMyTableID == -1)
        {
            goBackToMyTable.SetActive(false);
            return;
        }
        UIWaitBlock.ShowUI(StringUtility.Localize(21000052, "进入牌桌..."), 8, true, false, true);
        EnterTable_Req req = new EnterTable_Req();
        req.table_id = Singleton<GameMgr>.Instance.GetMyTableID;
        req.is_go_back = true;
        NetUtility.Send<EnterTable_Req>(req, Singleton<GameMgr>.Instance.GetCurGameIDX, 2, string.Empty);
    }


    /// <summary>
    /// Works like RushUpTimeDis without the cap: it adds MM:SS to the localized break label and,
    /// once time runs out, leaves the label alone and cancels its own timer.
    /// </summary>
    public void RushHalfTimeOnHalf()
    {
        int iRestTimes = iCurHalfEndTime - Singleton<ServerTime>.Instance.CurServerTime;
        if (iRestTimes > 0)
        {
            int iMin = iRestTimes / 60;
            int iSec = iRestTimes % 60;
            lbBtnBegin.text = StringUtility.Localize(21000057, "休息中") + " " + string.Format("{0:D2}:{1:D2}", iMin, iSec);
        }
        else
        {
            lbBtnBegin.text = StringUtility.Localize(21000057, "休息中");
            CancelInvoke("RushHalfTimeOnHalf");
        }
    }

    /// <summary>
    /// The same countdown pattern for a paused match, timed against iCurStopEndTime.
    /// </summary>
    public void RushStopTime()
    {
        int iRestTimes = iCurStopEndTime - Singleton<ServerTime>.Instance.CurServerTime;
        if (iRestTimes > 0)
        {
            int iMin = iRestTimes / 60;
            int iSec = iRestTimes % 60;
            lbBtnBegin.text = StringUtility.Localize(21000055, "赛事暂停中") + " " + string.Format("{0:D2}:{1:D2}", iMin, iSec);
        }
        else
        {
            lbBtnBegin.text = StringUtility.Localize(21000055, "赛事暂停中");
            CancelInvoke("RushStopTime");
        }
    }

    /// <summary>
    /// Shows the blinds of the next level from the blind config chosen by blind_change_id. The
    /// small blind is shown as half the big blind and the ante is added only when it is not zero;
    /// for example, BB 200 with ante 25 shows as "100/200(25)". Without a config the label shows
    /// "-/-(-)".
    /// </summary>
    private void RushNextLevel(bool bInit, int iNextLevel)
    {
        //刷新盲注
        CFG_SNGBlind blinfo = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(Singleton<GameMgr>.Instance.GetCurGameOptions.blind_change_id,iNextLevel);
        lbNextLevel.text = "L" + iNextLevel.ToString();
        if (blinfo == null)
        {
            lbInsurance.text = "-/-(-)";
        }
        else
        {
            lbInsurance.text = StringUtility.ToCurrency_1(blinfo.m_BB / 2) + "/" + StringUtility.ToCurrency_1(blinfo.m_BB);
            if (blinfo.m_ANTE != 0)
            {
                lbInsurance.text += "(" + StringUtility.ToCurrency_1(blinfo.m_ANTE) + ")";
            }
        }

        //刷新赛制显示
        if (bInit == true || s_bScreenH)
        {
            //盲注位置复位
            float space = 10.0f;
            float space2 = 4.0f;
            float iInsuranceWidth = lbInsurance.width;
            float iRoomSetWidth = lbRoomSet.width;
            float iCurLevelBGWidth = spCurLevelBG.width;
            float iNextLevelBGWidth = spNextLevelBG.width;
            float iTotalWidth = (iRoomSetWidth + iInsuranceWidth + iCurLevelBGWidth + iNextLevelBGWidth + space + 2 * space2) / 2;


            float tx = -iTotalWidth + iCurLevelBGWidth / 2;
            spCurLevelBG.transform.localPosition = lbCurLevel.transform.localPosition = new Vector3(tx, lbRoomSet.transform.localPosition.y);
            lbRoomSet.transform.localPosition = new Vector3(-iTotalWidth + iCurLevelBGWidth + iRoomSetWidth / 2 + space2, lbRoomSet.transform.localPosition.y);
            tx = -iTotalWidth + iCurLevelBGWidth + iRoomSetWidth + space + space2 + iNextLevelBGWidth / 2;
            spNextLevelBG.transform.localPosition = lbNextLevel.transform.localPosition = new Vector3(tx, lbInsurance.transform.localPosition.y);
            lbInsurance.transform.localPosition = new Vector3(iTotalWidth - iInsuranceWidth / 2, lbInsurance.transform.localPosition.y);
        }
        if (bInit == false && !s_bScreenH)
        {
            float space2 = 4.0f;
            float iInsuranceWidth = lbInsurance.width;
            float iRoomSetWidth = lbRoomSet.width;
            float iCurLevelBGWidth = spCurLevelBG.width;
            float iNextLevelBGWidth = spNextLevelBG.width;
            float iTotalWidth = (iRoomSetWidth + iCurLevelBGWidth + space2) / 2;


            // Portrait refreshes split the row in two, each centred on its own. The current level
            // and room settings go under the blind-info position, and the next level and blinds go
            // under the insurance position. Both rows are lowered by the timer background height
            // plus 10.
            spCurLevelBG.transform.localPosition = lbCurLevel.transform.localPosition = new Vector3(-iTotalWidth + iCurLevelBGWidth / 2, m_stPosV.vBlindInfo.y - spSngUpTimeBG.height - 10);
            lbRoomSet.transform.localPosition = new Vector3(iTotalWidth - iRoomSetWidth / 2, m_stPosV.vBlindInfo.y - spSngUpTimeBG.height - 10);

            iTotalWidth = (iInsuranceWidth + iNextLevelBGWidth + space2) / 2;
            spNextLevelBG.transform.localPosition = lbNextLevel.transform.localPosition = new Vector3(-iTotalWidth + iNextLevelBGWidth / 2, m_stPosV.vInsurance.y - spSngUpTimeBG.height - 10);
            lbInsurance.transform.localPosition = new Vector3(iTotalWidth - iInsuranceWidth / 2, m_stPosV.vInsurance.y - spSngUpTimeBG.height - 10);
        }
    }

    /// <summary>
    /// Runs after seat positions have moved. It redraws all seats, with the first flag true unless
    /// the table is waiting. It then applies any countdown saved for currentposid to that seat and
    /// clears the saved values, starts player-list polling every 70 seconds when the player has a
    /// table, and refreshes the rank.
    /// </summary>
    private void OnMovePosEndInSngGame()
    {
        if (Singleton<GameMgr>.Instance.GetCurTableInfo.table_status != TableStatus.TS_WAITING)
        {
            ShowAllPosInfo(true, Singleton<GameMgr>.Instance.GetCurTableInfo.pos_info, false);
        }
        else
        {
            ShowAllPosInfo(false, Singleton<GameMgr>.Instance.GetCurTableInfo.pos_info, false);
        }
        if (currentposid != -1)
        {
            mCurrentOperPosIDX = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, currentposid);
            arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.UpdateCDTimes(mEndTimes);
            mEndTimes = 0.0f;
            currentposid = -1;
        }
        if (Singleton<GameMgr>.Instance.GetMyTableID != -1)
        {
            InvokeRepeating("SeqRushPlayerList", 70.0f, 70.0f);
        }
        RusnCurPlayerMainRank();
    }


    /// <summary>
    /// Holds the positions and colours used for one screen orientation. RushNextLevel reads
    /// vBlindInfo and vInsurance from the portrait copy m_stPosV.
    /// </summary>
    private struct stPosHV
    {
        public Vector2 vMainPlayer;
        public Vector2 vSpeaker;
        public Vector2 vRecord;
        public Vector2 vExpression;
        public Vector2 vStraddle;
        public Vector2 vDelay;
        public Vector2 vPot;
        public Vector2 vMainPot;
        public Vector2 vBasePot;
        public Vector2 vRoomName;
        public Vector2 vDeskInfo;
        public Vector2 vBlindInfo;
        public Vector2 vPublicCard;
        public Vector2 vPublicCardScale;
        public Color colorPot;
        public Color colorRoomInfo;
        public Color colorLogo;
        public Vector2 vLogo;
        public Vector2 vLogoLeft;
        public Vector2 vMainPlayerChip;
        public Vector2 vInsurance;
        public Vector2 vIsTips;
        public Vector2 vCheckNextPoker;
        public Vector2 vWhoWangCheck;
        public Vector2 vSngTimeTips;
    }

    /// <summary>
    /// 延时报名
    /// </summary>
    private void RushDelaySignInStatus()
    {
        // The Unity object checks skip everything when either control is missing. The button is
        // shown only while late registration is open: enabled for a player in START status, grey
        // and disabled while waiting for approval, and hidden for any other status.
        if (btnDelaySignIn && lbBtnDelaySignIn)
        {
            if (Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level > 0 && Singleton<GameMgr>.Instance.GetCurLevel <= Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level
                    && Singleton<GameMgr>.Instance.GetCurGameOptions.player_max > Singleton<GameMgr>.Instance.GetCurSignInNum)
            {
                CurPlayerStatus iStatus = AvatarUtility.GetMainRoleCurStatus();
                if (iStatus == CfgDef.CurPlayerStatus.START)
                {
                    // 显示继续参赛
                    btnDelaySignIn.gameObject.SetActive(true);
                    btnDelaySignIn.isEnabled = true;
                    lbBtnDelaySignIn.text = StringUtility.Localize(11000086, "延时报名");
                    lbBtnDelaySignIn.color = new Color(26 / 255.0f, 34 / 255.0f, 53 / 255.0f); 
                }
                else if (iStatus == CfgDef.CurPlayerStatus.WAIT_AGREE)
                {
                    // 显示等待审核
                    btnDelaySignIn.gameObject.SetActive(true); ;
                    btnDelaySignIn.isEnabled = false;
                    lbBtnDelaySignIn.text = StringUtility.Localize(21000018, "等待审核");
                    lbBtnDelaySignIn.color = new Color(210/255.0f,210/255.0f,210/255.0f);  // Gray
                }
                else
                {
                    // 不显示延时报名  玩家可能高于当前级别 刷级加人而进入的
                    btnDelaySignIn.gameObject.SetActive(false);
                }
            }
            else
            {
                // 不显示延时报名
                btnDelaySignIn.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 延时报名按钮
    /// </summary>
    public void OnClickDelaySignIn()
    {
        // The click is ignored until the match status reaches GSM_IN_PLAY, and it acts only for a
        // player in START status.
        if (Singleton<GameMgr>.Instance.GetCurGameStatus < GameProtocol.GameStatus_Match.GSM_IN_PLAY)
        {
            return;
        }
        CurPlayerStatus iStatus = AvatarUtility.GetMainRoleCurStatus();
        if (iStatus == CfgDef.CurPlayerStatus.START)
        {
            string tips = StringUtility.Localize(21000025, "是否花费[00ccff]{0}[-]{1}报名参赛？将收取[00ccff]{2}[-]{3}服务费。");
            string strTypeName = string.Empty;
            if (bGold == true)
            {
                strTypeName = StringUtility.Localize(20000118, "金币");
            }
            else
            {
                strTypeName = StringUtility.Localize(21000029, "积分");
            }
            CFG_SNGEntryfee enterfeeInfo = Singleton<ConfSNGEntryfee>.Instance.GetEnterfeeConf(Singleton<GameMgr>.Instance.GetCurGameOptions.buy_in_id);
            if (enterfeeInfo != null)
            {
                iEntryfee = enterfeeInfo.m_Cost;
                // The service charge is scaled by 10000. For example, a cost of 1000 with a charge
                // of 500 gives a fee of 50. If no fee config exists for buy_in_id, no dialog is
                // shown.
                iServerfee = enterfeeInfo.m_Cost * enterfeeInfo.m_ServiceCharge / 10000;
                UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), string.Format(tips, iEntryfee, strTypeName, iServerfee, strTypeName),
                    gameObject, "OnSureSignIn");
            }
        }
        
    }

    /// <summary>
    /// Runs only when the dialog is confirmed. It checks that the gold or club points balance
    /// covers iEntryfee + iServerfee as set by OnClickDelaySignIn, then sends the join request. Any
    /// failed check shows a message and sends nothing.
    /// </summary>
    public void OnSureSignIn(UIMessageBox.Message res)
    {
        if (res.result == UIMessageBox.eResult.ok)
        {
            if (bGold == true)
            {
                if (AvatarUtility.GetPlayerGold() < (iEntryfee + iServerfee))
                {
                    UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(50090012, "金币不足"), this.gameObject);
                    return;
                }
            }
            else
            {
                long myclubintegral = AvatarUtility.GetPlayerClubIntegralByClubID(Singleton<GameMgr>.Instance.GetCurGameBaseInfo.club_info.club_id);
                if (myclubintegral < (iEntryfee + iServerfee))
                {
                    //积分不足
                    string tip3 = StringUtility.Localize(21000053, "俱乐部积分不足，请联系俱乐部创始人。");
                    UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), tip3);
                    return;
                }
            }
            
            if (Singleton<GameMgr>.Instance.GetCurGameOptions.is_gps_restriction)
            {
                LocationInfo loc = Singleton<GPSManager>.Instance.GetData();
                // A longitude or latitude of exactly 0 counts as no fix. GPS is restarted and the
                // player must try again. With a fix, the altitude is sent as the height.
                if (loc.longitude == 0 || loc.latitude == 0)
                {
                    Singleton<GPSManager>.Instance.Start();
                    string tip = StringUtility.Localize(20000214, "GPS信息获取失败，请稍后再试。");
                    UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), tip);
                    return;
                }
                ApplyJoinGame_Req req = new ApplyJoinGame_Req();
                req.gps = new PositionCoord();
                req.gps.height = loc.altitude;
                req.gps.longitude = loc.longitude;
                req.gps.latitude = loc.latitude;
                UIWaitBlock.ShowUI(StringUtility.Localize(21000032, "报名赛事..."), 8, true, false, true);
                NetUtility.Send<ApplyJoinGame_Req>(req, Singleton<GameMgr>.Instance.GetCurGameIDX,
                2, string.Empty);
            }
            else
            {
                ApplyJoinGame_Req req = new ApplyJoinGame_Req();
                UIWaitBlock.ShowUI(StringUtility.Localize(21000032, "报名赛事..."), 8, true, false, true);
                NetUtility.Send<ApplyJoinGame_Req>(req, Singleton<GameMgr>.Instance.GetCurGameIDX,
                2, string.Empty);
            }
        }
    }

    /// <summary>
    /// 通知我的牌桌开始发牌
    /// </summary>
    public void NoteMyTableStart()
    {
        // The alert is given only while the back-to-table button is visible. It shows the
        // highlight, plays a sound, vibrates the phone and schedules StopBackTips to hide the
        // highlight 5 seconds later.
        if (goBackToMyTable && goBackToMyTable.activeInHierarchy)
        {
            if (spBackToMyTableBg)
            {
                spBackToMyTableBg.gameObject.SetActive(true);
            }
            PubAudioPlayer.SoundPlay("newhandtip", PubAudioPlayer.ePubAudioType.pub);
            PubAudioPlayer.ShakePhone();
            Invoke("StopBackTips", 5.0f);
        }
    }


    private void StopBackTips()
    {
        if (spBackToMyTableBg)
        {
            spBackToMyTableBg.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 买入结束时刷新奖励表
    /// </summary>
    public void NoticeSNGBuyinOver()
    {
        // Reloads the reward table only when the record view exists and is open.
        if (mSngRecordView != null && mSngRecordView.isOpen)
        {
            mSngRecordView.RushRewardTable();
        }
    }
}
