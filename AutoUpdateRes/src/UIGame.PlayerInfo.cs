/*
 * Shows player details and table-side controls for a poker table UI that runs in two modes: when
 * bSNG is set it reads seats and state from GameMgr, otherwise from RoomMgr. Server replies drive
 * the flow: a role-info reply opens the other-player popup, a remark change renames that player
 * everywhere, and option, task and talk-status events refresh labels and buttons. Seat rotation
 * happens in MovePlace, and then a coroutine waits and refreshes the seat UI. Player requests go
 * out behind a wait block. Emote actions are cloned from a template, flown between seat heads by a
 * coroutine and then played as sprite animations.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class UIGame : UIForm ,FriendMgr.Listener, PlayerMain.Listener,GameMgr.Listener, RoomMgr.Listener
{
    /// <summary>
    /// Handles a role-info reply only if it is for the player last clicked (iTempRoleID). Both
    /// branches reset iTempRoleID to -1, so further replies are dropped until a new click sets it
    /// again. In SNG mode the popup gets the ban level and match seat from GameMgr. In room mode
    /// the player must still be found in RoomMgr, or no popup opens.
    /// </summary>
    public void OnShowOtherRoleInfo(GameProtocol.RoleInfo mrole)
    {
        if (mrole != null && mrole.rolebaseinfo != null)
        {
            if (iTempRoleID != mrole.roleid)
            {
                //不是当前点击的玩家,过期信息
                return;
            }


            if (bSNG)
            {
                // This lookup runs before iTempRoleID is reset to -1, because it is keyed by that
                // id.
                CfgDef.SNG_PlayerInfo snginfo = Singleton<GameMgr>.Instance.GetPlayerSimpleInfoByPlayerID(iTempRoleID, true);

                iTempRoleID = -1;
                // Used as the ban level when GameMgr has no SNG record for the player.
                int icurban = 1;
                if (snginfo != null)
                {
                    icurban = snginfo.m_iCurBan;
                }


                GameProtocol.PosInfo_Match posinfo = Singleton<GameMgr>.Instance.GerPosInfoByPlayerID(mrole.roleid);


                // Any open popup is closed first, so mOtherRoleInfo refers to one form at a time.
                if (mOtherRoleInfo != null)
                {
                    mOtherRoleInfo.OnClose();
                }

                mOtherRoleInfo = UIFormManager.OpenForm<OtherRoleInfo>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, "OtherRoleInfo", false, "UIGame");

                if (mOtherRoleInfo != null)
                {
                    // The room-mode fields are nulled and bInSng is set, so the form works only
                    // from the match data passed to ShowOtherInfo below.
                    mOtherRoleInfo.mroleinfoinroom = null;
                    mOtherRoleInfo.mposinfo = null;
                    mOtherRoleInfo.bInSng = true;

                    mOtherRoleInfo.gameObject.SetActive(true);
                    // The player counts as in the game only if GameMgr has a match seat for them.
                    bool bingame = false;
                    if (posinfo != null)
                    {
                        bingame = true;
                    }


                    // The table id, rank and bet stored when the player was clicked are passed
                    // through with the reply data.
                    mOtherRoleInfo.ShowOtherInfo(mrole.rolebaseinfo, mrole.roleexploits, bingame, null, posinfo, s_bScreenH, mrole.roletreasure.vip, icurban, iTempTableiID,iTempRank,iTempBet);
                }
            }
            else
            {

                // iTempRoleID equals mrole.roleid here, because of the check above.
                GameProtocol.RoleInfoInRoom mroleinfo = Singleton<RoomMgr>.Instance.GetRoleInfoByRoleID(iTempRoleID);

                iTempRoleID = -1;
                // The player is no longer in the room; iTempRoleID is already cleared, so the
                // reply is discarded.
                if(mroleinfo == null)
                {
                    return;
                }

                if (mOtherRoleInfo != null)
                {
                    mOtherRoleInfo.OnClose();
                }

                mOtherRoleInfo = UIFormManager.OpenForm<OtherRoleInfo>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, "OtherRoleInfo", false, "UIGame");


                if (mOtherRoleInfo != null)
                {
                    // isAllIn is reset before the seat lookup, so a player without a seat never
                    // shows an earlier all-in value.
                    mOtherRoleInfo.isAllIn = false;

                    bool bingame = false;
                    // A seated player yields a PosInfo; bingame and the all-in flag follow from
                    // it.
                    GameProtocol.PosInfo mposinfo = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(mroleinfo.position, -1);
                    if (mposinfo != null)
                    {
                        bingame = true;
                        mOtherRoleInfo.isAllIn = mposinfo.isallin;
                        
                    }

                    mOtherRoleInfo.mroleinfoinroom = mroleinfo;

                    mOtherRoleInfo.bInSng = false;

                    mOtherRoleInfo.gameObject.SetActive(true);

                    // Room mode has no ban level, table, rank or bet, so it passes 0 and -1 for
                    // them.
                    mOtherRoleInfo.ShowOtherInfo(mrole.rolebaseinfo, mrole.roleexploits, bingame, mposinfo, null, s_bScreenH, mrole.roletreasure.vip, 0, -1, -1, -1);
                    
                }

            }
        }

    }
    /// <summary>
    /// Applies a remark change to the popup, to the room info list if it is open, and to the seat
    /// name label. To find the seat, the server seat id is converted to an index into
    /// arrPlayerItem, using arrPlayerItem[0]'s mIdx as the reference point.
    /// </summary>
    public void ChanagePlayerRemark(GameProtocol.Remarks tRemarks)
    {
        if (tRemarks != null)
        {
            if (mOtherRoleInfo != null)
            {
                mOtherRoleInfo.UpdateName(tRemarks);
            }            

            if (mRoomInfoItem != null && mRoomInfoItem.isOpened)
            {
                mRoomInfoItem.UpdateName(tRemarks.role_id, tRemarks.remarks, tRemarks.game_notes);
            }

            if (bSNG)
            {
                GameProtocol.PosInfo_Match mposinfo = Singleton<GameMgr>.Instance.GerPosInfoByPlayerID(tRemarks.role_id);

                if (mposinfo != null)
                {
                    // Converts the server pos_id into a local slot index relative to the first
                    // seat item's mIdx.
                    int ilocalPos = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mposinfo.pos_id);

                    arrPlayerItem[ilocalPos].mPlayerInfo.ChangrRoleName(tRemarks.remarks);
                }
            }
            else
            {

                //房间做了改变
                GameProtocol.PosInfo mposinfo = Singleton<RoomMgr>.Instance.GetPosInfoByRoleIDNoRoomInfo(tRemarks.role_id);

                if (mposinfo != null)
                {
                    int ilocalPos = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mposinfo.posid);
                    arrPlayerItem[ilocalPos].mPlayerInfo.ChangrRoleName(tRemarks.remarks);
                }
            }
        }

    }

    /// <summary>
    /// SNG mode hands off to RushTalkBtnStatus. In room mode, the room creator may always speak.
    /// Anyone else may speak only if the Chat ban bit is clear, the room allows voice and local
    /// game voice is on. spSpeakMark appears when room voice is off, with the text hidden, or when
    /// the player is chat-banned, with the text shown.
    /// </summary>
    public void RushBtnSoundStatus()
    {
        if (bSNG)
        {
            RushTalkBtnStatus();
            return;
        }

        // The result is also cached in the mRoomOption field.
        mRoomOption = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
        if (mRoomOption == null)
        {
            return;
        }
        if (Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom == null)
        {
            return;
        }

        if (AvatarUtility.MainRoleIsCreater())
        {
            btnSpeak.isEnabled = true;
            spSpeakMark.gameObject.SetActive(false);
            if (goSpeakText)
            {
                goSpeakText.SetActive(false);
            }
            return;
        }

        // ban is a bit mask; testing it against the Chat flag checks only the chat restriction.
        if (((Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.ban & (int)CfgDef.enumPlayerBan.Chat) == 0) && mRoomOption.voice && Singleton<GameAudio>.Instance.bGameVoiceOn)
        {
            btnSpeak.isEnabled = true;
            spSpeakMark.gameObject.SetActive(false);
            
        }
        else
        {
            btnSpeak.isEnabled = false;
            spSpeakMark.gameObject.SetActive(false);
            if (mRoomOption.voice == false)
            {
                spSpeakMark.gameObject.SetActive(true);
                if (goSpeakText)
                {
                    goSpeakText.SetActive(false);
                }
            }
            else
            {
                // Reached only when room voice is on. If the player is not banned here, the button
                // was disabled by the local voice setting, and no mark is shown.
                if ((Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.ban & (int)CfgDef.enumPlayerBan.Chat) > 0)
                {
                    spSpeakMark.gameObject.SetActive(true);
                    if (goSpeakText)
                    {
                        goSpeakText.SetActive(true);
                    }
                }
            }
        }
    }

    public void OnChangeTalkStatus()
    {
        RushBtnSoundStatus();
    }

	/// <summary>
	/// SNG mode first checks GameMgr's bCanUseAddTime, then sends ApplyExtend_Req with the current
	/// table id to the current game. Room mode sends an empty ApplyDelay_Req to the current room
	/// id. Both show the wait block before sending.
	/// </summary>
	public void OnClickAddTime()
	{
		if(bSNG)
		{
			if(!Singleton<GameMgr>.Instance.bCanUseAddTime)
			{
				HUDInfo.ShowErrorMsg(StringUtility.Localize(21000059,"当前级别您的延时次数已使用完"));
				
				return;
			}
			
			GameProtocol.ApplyExtend_Req tApplyExtend_Req = new GameProtocol.ApplyExtend_Req();
			tApplyExtend_Req.table_id = Singleton<GameMgr>.Instance.GetCurInTableID;
			
			UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
			
			NetUtility.Send<GameProtocol.ApplyExtend_Req>(tApplyExtend_Req, Singleton<GameMgr>.Instance.GetCurGameIDX, NetProtocol.ChannelType.reliable_ordered);
		}
		else
		{
			GameProtocol.ApplyDelay_Req tApplyDelay_Req = new GameProtocol.ApplyDelay_Req();
			
			UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
			
			NetUtility.Send<GameProtocol.ApplyDelay_Req>(tApplyDelay_Req, Singleton<RoomMgr>.Instance.CurrentRoomid, NetProtocol.ChannelType.reliable_ordered);
		}
	}
	
    /// <summary>
    /// itimes is the number of delays already used, so the cost shown is for the next one: itimes 2
    /// looks up entry 3. bNotEnoughtMoney stays true when the player can afford it, or when the
    /// type is neither gold nor diamond, and then the button is enabled. A cost of 0 always shows
    /// the free label and enables the button.
    /// </summary>
    public void UpDateAddTimeLable(int itimes)
    {
        goAddTime.SetActive(true);
		lbSngAddTime.text = string.Empty;
		
        CfgDef.CFG_Delay AddTimeConf = Singleton<ConfDelay>.Instance.GetTimeCost(itimes + 1);
        
        bool bNotEnoughtMoney = true;
        if (AddTimeConf.m_Type == (int)CfgDef.enumIconType.GOLD)
        {
            spGodOrDia.spriteName = "gold";
            if (AddTimeConf.m_Cost > AvatarUtility.GetPlayerGold())
            {
                bNotEnoughtMoney = false;
            }
        }
        else if (AddTimeConf.m_Type == (int)CfgDef.enumIconType.DIAMOND)
        {
            spGodOrDia.spriteName = "diamond";
            if (AddTimeConf.m_Cost > AvatarUtility.GetPlayerJewel())
            {
                bNotEnoughtMoney = false;
            }
        }

        if (AddTimeConf.m_Cost == 0)
        {
            lbAddTimeCost.text = StringUtility.Localize(20000133,"免费");
            lbAddTimeCost.color = Color.white;

            btnAddTime.isEnabled = true;
        }
        else
        {
            lbAddTimeCost.text = "-" + AddTimeConf.m_Cost.ToString();
            if (bNotEnoughtMoney)
            {
                lbAddTimeCost.color = Color.white;
                btnAddTime.isEnabled = true;
            }
            else
            {
                // A reddish tint marks a price the player cannot pay.
                lbAddTimeCost.color = new Color(0.90196078695833683f, 0.31764706969261169f, 0.31764706969261169f, 1f);
                btnAddTime.isEnabled = false;			//没钱屏蔽按钮
            }
        }
    }
    /// <summary>
    /// Locks autorotation, sets RoomMgr.isUIGameMovePos and moves every seat item to the configured
    /// location of its rotated desk slot. The flag is cleared by the delayed Invoke or at the end
    /// of the OnMovePosEnd coroutine, whichever runs first.
    /// </summary>
    private void MovePlace(int iMovePos)
    {
        //做个动画过渡
        Screen.autorotateToLandscapeLeft = false;
        Screen.autorotateToLandscapeRight = false;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;

        Singleton<RoomMgr>.Instance.isUIGameMovePos = true;

        for (int i = 0; i < arrPlayerItem.Length; i++)
        {
            //用新的位置配置表.
            int iNewPosDesk = (arrPlayerItem[i].mPlayerInfo.mPlayerDeskIdx - iMovePos + mRoomNum) % mRoomNum;

            // The modulo yields 0..mRoomNum-1, but the location table is indexed 1..mRoomNum, so 0
            // maps to the last slot.
            if (iNewPosDesk == 0)
            {
                iNewPosDesk = mRoomNum;
            }

            // The last argument selects the layout variant for the current screen orientation.
            CfgDef.CFG_PlayerLocation mLocation = Singleton<ConfRoomCoordinates>.Instance.GetLocationConfByIdx(mRoomNum, iNewPosDesk,!s_bScreenH);
            arrPlayerItem[i].MovePlayerDeskInfo(mLocation.m_PlayerInfo);
            
        }
        Invoke("CloseisUIGameMovePos", 0.7f);
        StartCoroutine(OnMovePosEnd());   
    }

    public void CloseisUIGameMovePos()
    {
         Singleton<RoomMgr>.Instance.isUIGameMovePos = false;
    }
    /// <summary>
    /// Rebuilds the seat display after a seat move. The all-role info is shown while the room is
    /// closing, adding time or breaking up, or while the game is settling. A countdown deferred
    /// during the move is then applied to the acting seat, and straddle info is refreshed.
    /// </summary>
    public void OnMovePosEndRushUI()
    {
        if (bSNG)
        {
            OnMovePosEndInSngGame();
            return;
        }

        if (Singleton<RoomMgr>.Instance.GetCurrentRoomStatus() == GameProtocol.RoomStatus.ROOM_CLOSING ||
            Singleton<RoomMgr>.Instance.GetCurrentRoomStatus() == GameProtocol.RoomStatus.ROOM_ADDTIME ||
            Singleton<RoomMgr>.Instance.GetCurrentRoomStatus() == GameProtocol.RoomStatus.ROOM_BREAKUP)
        {
            ShowAllRoleInfo(true);
            
        }
        else if (Singleton<RoomMgr>.Instance.GetCurrentGameStatus() == GameProtocol.GameStatus.GAME_SETTLE ||
            Singleton<RoomMgr>.Instance.GetCurrentGameStatus() == GameProtocol.GameStatus.GAME_SETTLE)
        {
            ShowAllRoleInfo(true);
        }
        else
        {
            ShowAllRoleInfo(false);
        }
        
        // currentposid and mEndTimes hold a countdown that arrived during the move; both are
        // cleared once applied.
        if (currentposid != -1)
        {
            mCurrentOperPosIDX = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, currentposid);
            arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.UpdateCDTimes(mEndTimes);
            mEndTimes = 0;
            currentposid = -1;
        }      
            
        UpdateStraddleInfo();
    }

    /// <summary>
    /// Waits 0.6s when RoomMgr's isShowAnition is set, so the seat tween can finish before the UI
    /// is refreshed. SetScreenLocked then reapplies the saved s_bScreenLocked state after MovePlace
    /// turned autorotation off.
    /// </summary>
    IEnumerator OnMovePosEnd()
    {
        if (Singleton<RoomMgr>.Instance.isShowAnition)
        {
            yield return new WaitForSeconds(0.6f);
        }

        UIAnim.MovePosEnd();
        OnMovePosEndRushUI();
		SetScreenLocked(s_bScreenLocked);
        Singleton<RoomMgr>.Instance.isUIGameMovePos = false;
        
        yield break;
    }

    /// <summary>
    /// Returns false, with no animation or sound, when there is no pot info or at most one pot
    /// entry. Otherwise it collects all pots, plays the chip sound only when animated, and returns
    /// true.
    /// </summary>
    private bool CollectPots(bool isShowAni)
    {
        //收底池
        GameProtocol.PotInfo mPotInfo = Singleton<RoomMgr>.Instance.GetCurrentPotInfo();
        if (mPotInfo == null)
        {
            return false;
        }

        if (mPotInfo.pot == null)
        {
            return false;
        }

        if (mPotInfo.pot.Count <= 1)
        {
            return false;
        }

        //找到对应的pot.
        mPotItem.CollectAllPots(isShowAni);
        if (isShowAni)
        {
            PubAudioPlayer.SoundPlay("chipcollect", PubAudioPlayer.ePubAudioType.pub);
        }

        return true;

    }

    /// <summary>
    /// The message box is shown only if a UIRoot exists. The record rides along as the box data,
    /// and the box calls OnConfirmOnGameOver on this gameObject.
    /// </summary>
    public void NoteGameOver(GameProtocol.RoomRecord mResult)
    {
        if (mResult == null)
        {
            return;
        }
        UIRoot mRoot = GameObject.FindObjectOfType<UIRoot>();
        if (mRoot != null)
        {
            string headertext = StringUtility.Localize(20000020, "提示");
            string content = StringUtility.Localize(20000134, "时间到，牌局结束.");

            UIMessageBox.ShowMessageOk(headertext, content, gameObject, "OnConfirmOnGameOver", mResult, (UIMessageBox.TimerCallback)null);
            return;
        }
    }


    public void PlayerExpression(int id)
    {
        mMainRoleItem.mPlayerInfo.PlayerExpression(id);
    }


    /// <summary>
    /// Either button closes the game UI and opens the statistics form with the record carried in
    /// msg.data.
    /// </summary>
    public void OnConfirmOnGameOver(UIMessageBox.Message msg)
    {
        if (msg.result == UIMessageBox.eResult.ok || msg.result == UIMessageBox.eResult.cancel)
        {
            OnCloseUi();

            UIStatistics mUIForm = UIFormManager.OpenForm<UIStatistics>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true);

            if (mUIForm != null)
            {
                mUIForm.SetInfo(msg.data as GameProtocol.RoomRecord);
            }
        }

    }

    /// <summary>
    /// Closes the record panel, then requests the spectator's profile with no table, rank or bet.
    /// </summary>
    public void OnClickLooker(int mid)
    {
        OnCloseZhanji();
        ShowOtherRoleInfo(mid, -1, -1, -1);
    }

    public void OnGetRoomOption(int iSmallBuy)
    {
    }

    public void OnTaskChange(CfgDef.enumPokerNewType type)
    {
        RushTaskInfo();
    }
    /// <summary>
    /// The badge count is the new-note value plus the number of tasks in progress, e.g. 1 + 2 shows
    /// "3". If that is 0 but unread notes exist, the button shows with no badge. Otherwise the
    /// button is hidden.
    /// </summary>
    private void RushTaskInfo()
    {

        int idoingcount = Singleton<PlayerMain>.Instance.GetDoingTaskNum;
        int inewcount = Singleton<PlayerMain>.Instance.GetNoteMessageNum;

        int idisplaynum = Singleton<PlayerMain>.Instance.GetisHaveNewNote() + idoingcount;
        if (idisplaynum > 0)
        {
            goTaskBtn.SetActive(true);

            lbTask.gameObject.SetActive(true);
            goTaskBG.SetActive(true);

            lbTask.text = idisplaynum.ToString();

        }
        else if (inewcount > 0)
        {
            goTaskBtn.SetActive(true);

            lbTask.gameObject.SetActive(false);
            goTaskBG.SetActive(false);
        }
        else
        {
            goTaskBtn.SetActive(false);

            lbTask.gameObject.SetActive(false);
            goTaskBG.SetActive(false);
        }
      
    }

    /// <summary>
    /// Runs while hold-to-talk is pressed. A drag of 100 or more screen pixels from the touch point
    /// vtOnTouch switches to the release-to-cancel prompt. The timer fills with elapsed time: with
    /// fTotalSpeakTime 60 and 15s held, delt is 45, isp 0.75, the fill is 0.25 and the label reads
    /// "45".
    /// </summary>
    private void UpDateFinger()
    {

        float distance = Vector3.Distance(Input.mousePosition, vtOnTouch);

        //显示离开声音面板需要提示.
        if (distance >= 100)
        {

            if (spSpeakCancel)
            {
                spSpeakCancel.spriteName = "ui_game_talk_cancel";
            }

            if (lbSpeakCancel)
            {
                lbSpeakCancel.text = StringUtility.Localize(20000288, "松开确定取消");
            }

        }
        else
        {

            if (spSpeakCancel)
            {
                spSpeakCancel.spriteName = "ui_game_talk";
            }

            if (lbSpeakCancel)
            {
                lbSpeakCancel.text = StringUtility.Localize(20000287, "上滑取消发送");
            }

        }



        mPressEllaps += Time.deltaTime;
        float delt = fTotalSpeakTime - mPressEllaps;

        float isp = delt / fTotalSpeakTime;

        spSpeakTimer.fillAmount = 1 - isp;

        if (lbSpeakTimer)
        {
            lbSpeakTimer.text = ((int)delt).ToString();
        }

    }


    //同步房间信息
    private void RushRoomLockStatus()
    {
        // The lock icon follows the room's stranger option; SNG games never show it.
        if (bSNG)
        {
            goRoomLock.gameObject.SetActive(false);
            return;
        }

        GameProtocol.RoomOptions mRoomOption = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
        if (mRoomOption == null)
        {
            return;
        }
        goRoomLock.gameObject.SetActive(mRoomOption.stranger);
    }


    /// <summary>
    /// Only repoints the popup at the updated room role data, so later reads see the new values.
    /// </summary>
    public void OnCreaterOperRoleMaxBuy(GameProtocol.RoleInfoInRoom mRole, int iOldMax)
    {
        if (mOtherRoleInfo != null)
        {
            mOtherRoleInfo.mroleinfoinroom = mRole;
        }
    }

    /// <summary>
    /// Shows the wait block, then sends the operation. SNG sends OperateMatch_Req with the table id
    /// to the current game; room mode sends OperGame_Req to the current room.
    /// </summary>
    private void SendMessage(GameProtocol.OperType mOper, int Num)
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);

        if (bSNG)
        {
            GameProtocol.OperateMatch_Req mOperGame = new GameProtocol.OperateMatch_Req();
            mOperGame.type = mOper;
            mOperGame.num = Num;
            mOperGame.table_id = Singleton<GameMgr>.Instance.GetCurInTableID;

            NetUtility.Send<GameProtocol.OperateMatch_Req>(mOperGame, Singleton<GameMgr>.Instance.GetCurGameIDX, NetProtocol.ChannelType.reliable_ordered);
            return;
        }

        GameProtocol.OperGame_Req mOperGame2 = new GameProtocol.OperGame_Req();
        mOperGame2.type = mOper;
        mOperGame2.num = Num;
        NetUtility.Send<GameProtocol.OperGame_Req>(mOperGame2, Singleton<RoomMgr>.Instance.CurrentRoomid, NetProtocol.ChannelType.reliable_ordered);
    }

    /// <summary>
    /// ipos is the target's server seat. iFromPos stays 0, the main role's slot, unless the main
    /// role is not seated; then it is -1, and ShowAction starts the emote from the spectator name
    /// label. bOnSend is false here, so the popup is reduced to its face view instead of being
    /// faded.
    /// </summary>
    public void OnSendAction(int idx, int ipos)
    {
        if (ipos < 0)
        {
            return;
        }

        int iToPos = 0;
        int iFromPos = 0;
        if (bSNG)
        {

            iToPos = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, ipos);

            if (Singleton<GameMgr>.Instance.iGetCurMainRolePosID == -1)
            {
                iFromPos = -1;
            }
        }
        else
        {
           
            iToPos = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, ipos);

            if (Singleton<RoomMgr>.Instance.PlayerMainIsSitDown() == -1)
            {
                iFromPos = -1;
            }
        }


        ShowAction(iFromPos, iToPos, idx, StringUtility.Localize(20000144,"我~~~"),false);

        if (mOtherRoleInfo != null && mOtherRoleInfo.IsShowed())
        {
            mOtherRoleInfo.SetFaceOnly();
        }
    }

    /// <summary>
    /// iTime is in seconds and is truncated to whole minutes, e.g. 150 gives 2.
    /// </summary>
    private void ShowTopNote(int iTime)
    {
        int imin = iTime / 60;

        string smsg = string.Format(StringUtility.Localize(20000190, "牌局将在{0}分钟后结束"), imin);
        UITopNotice.AddNotice_GameTimer(smsg);

    }

    /// <summary>
    /// Builds the blinds label as small/big. Straddle adds twice the big blind. The ante option is
    /// scaled by the big blind over 10000: ante 1000 with big blind 200 shows "(20)". Multiplying
    /// before dividing keeps small antes from truncating to 0.
    /// </summary>
    public void SetOption(GameProtocol.RoomOptions options)
    {
        mRoomOption = options;

        lbRoomSet.text = StringUtility.Localize(20000100,"盲注：") +  mconf.m_SmallBlind.ToString() + "/" + mconf.m_BigBlind.ToString();

        if (options.straddle)
        {
            lbRoomSet.text = lbRoomSet.text + "/" + (mconf.m_BigBlind * 2).ToString();
        }

        int iAnte = options.ante * mconf.m_BigBlind / 10000;

        if (iAnte > 0)
        {
            lbRoomSet.text = lbRoomSet.text + "(" + iAnte.ToString() +")";
        }

		// Centers the blinds and insurance labels as a pair, 10 units further apart. With widths
		// 100 and 60, fHalf is 80, the blinds go to -40 and insurance to 60. The positions are
		// always stored in m_stPos, but are applied to the transforms only when s_bScreenH is set.
		if(lbInsurance.gameObject.activeInHierarchy)
		{
			float fJian = 10.0f;
			float fInsuranceWidth = lbInsurance.width;
			float fBlindWidth = lbRoomSet.width;
			
			float fHalf = (fBlindWidth + fInsuranceWidth) / 2.0f;
			
			m_stPos.vBlindInfo.x = -fHalf + fBlindWidth / 2.0f - fJian;
			m_stPos.vInsurance.x = fHalf - fInsuranceWidth / 2.0f + fJian;
			
			if (s_bScreenH)
			{
				lbRoomSet.transform.localPosition = new Vector3(-fHalf + fBlindWidth / 2.0f - fJian, lbRoomSet.transform.localPosition.y);
				lbInsurance.transform.localPosition = new Vector3(fHalf - fInsuranceWidth / 2.0f + fJian, lbInsurance.transform.localPosition.y);
			}
		}
		
        UpdateStraddleInfo();
    }

    //结束时候终止所有的allin状
    private void EndAllinAndStatus()
    {
        // Hides all-in tips and status sprites at the end of a hand and stops the acting seat's
        // countdown. Room mode keeps the status sprite for seats in POS_KEEP. Index 0 means the
        // main role's own item only while they are seated; otherwise it is a seat item. EndCd gets
        // true in SNG mode and false in room mode.
        if (bSNG)
        {
            for (int i = 0; i < arrPlayerItem.Length; i++)
            {
                arrPlayerItem[i].mPlayerInfo.spStatue.gameObject.SetActive(false);
                arrPlayerItem[i].mPlayerInfo.goAllinTips.SetActive(false);
            }
            mMainRoleItem.mPlayerInfo.goAllinTips.SetActive(false);
            mMainRoleItem.mPlayerInfo.spStatue.gameObject.SetActive(false);

            if (mCurrentOperPosIDX != -1)
            {
                //庄家结束时候不是自己才为allin
                if (mCurrentOperPosIDX == 0 && Singleton<GameMgr>.Instance.iGetCurMainRolePosID != -1)
                {
                    mMainRoleItem.mPlayerInfo.EndCd(true);
                }
                else
                {
                    arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd(true);
                }

                mCurrentOperPosIDX = -1;
            }
            return;
        }

        for (int i = 0; i < arrPlayerItem.Length; i++)
        {
            GameProtocol.PosInfo mPosInfo = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(arrPlayerItem[i].mPlayerInfo.mPos.posid, -1);
            if (mPosInfo.status != GameProtocol.PosStatus.POS_KEEP)
            {
                arrPlayerItem[i].mPlayerInfo.spStatue.gameObject.SetActive(false);
            }
            arrPlayerItem[i].mPlayerInfo.goAllinTips.SetActive(false);
        }
        mMainRoleItem.mPlayerInfo.goAllinTips.SetActive(false);
        mMainRoleItem.mPlayerInfo.spStatue.gameObject.SetActive(false);

        if (mCurrentOperPosIDX != -1)
        {
            //庄家结束时候不是自己才为allin
            if (mCurrentOperPosIDX == 0 && Singleton<RoomMgr>.Instance.PlayerMainIsSitDown() != -1)
            {
                mMainRoleItem.mPlayerInfo.EndCd(false);
            }
            else
            {
                //消掉下标为当前点击的玩家.
                arrPlayerItem[mCurrentOperPosIDX].mPlayerInfo.EndCd(false);
            }

            mCurrentOperPosIDX = -1;
        }
    }

    //关闭所有语音提示动画
    private void StopAllTalkTIps()
    {
        // Hides the talking overlay on every seat, on the main role item and on the spectator talk
        // indicator.
        for (int i = 0; i < arrPlayerItem.Length; i++)
        {
            arrPlayerItem[i].mPlayerInfo.goFGBlock.gameObject.SetActive(false);
        }
        mMainRoleItem.mPlayerInfo.goFGBlock.SetActive(false);

        //关掉围观者语音提示
        if (goLookerTalk)
        {
            goLookerTalk.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Does nothing if the target index is out of range or the template or config is missing.
    /// Otherwise it clones goAction and loads the action's atlas prefab from Resources, starting on
    /// sprite "1". The emote starts at the main role's head, the spectator label or a seat head.
    /// Type 1 flies straight to the target in 0.5s. Type 2 flies to goAction's position in 0.25s,
    /// then PlayAndMove carries it to the target. Type 3 uses MoveNewAction. A sound named after
    /// the action plays in every case.
    /// </summary>
    private void ShowAction(int iFrom, int iTo, int id, string strRoleName, bool bOnSend = false)
    {
        if (iTo < 0 || iTo >= arrPlayerItem.Length)
        {
            return;
        }

        if (goAction == null)
        {
            return;
        }

        CfgDef.CFG_Action mActionConf = Singleton<ConfAction>.Instance.GetExpressionByID(id);
        if (mActionConf == null)
        {
            return;
        }

        // The clone is destroyed again if it has no UISprite to play frames on.
        GameObject goMove = GameObject.Instantiate<GameObject>(goAction);
        goMove.SetActive(true);
        goMove.name = mActionConf.m_Action;

        UISprite spMove = goMove.GetComponent<UISprite>();
        if (spMove == null)
        {
            goMove.SetActive(false);
            GameObject.Destroy(goMove);
            return;
        }

        goMove.transform.parent = goAction.transform.parent.transform;

        string sResPath = sConfigPathInResource + mActionConf.m_Action;
        GameObject goPrefab = Resources.Load(sResPath) as GameObject;
        GameObject goRes = GameObject.Instantiate<GameObject>(goPrefab);
        goPrefab = null;

        UIAtlas mActionAtlas = goRes.GetComponentInChildren<UIAtlas>();
        if (mActionAtlas == null)
        {
            goRes.SetActive(false);
            GameObject.Destroy(goRes);
            goRes = null;
            return;
        }

        spMove.atlas = mActionAtlas;
        spMove.spriteName = "1";

        bool bMainRoleSitDown = false;
        if (bSNG)
        {
            bMainRoleSitDown = Singleton<GameMgr>.Instance.iGetCurMainRolePosID != -1;
        }
        else
        {
            bMainRoleSitDown = Singleton<RoomMgr>.Instance.PlayerMainIsSitDown() != -1;
        }

        //起点
        if (iFrom == 0 && bMainRoleSitDown)
        {
            goMove.transform.localPosition = mMainRoleItem.gameObject.transform.localPosition + mMainRoleItem.mPlayerInfo.gameObject.transform.localPosition + mMainRoleItem.mPlayerInfo.spPlayerHead.gameObject.transform.localPosition;
        }
        else if (iFrom < 0)
        {
            // The label stays for the frame count over the frame rate plus one second, e.g. 24
            // frames at 12 give 3.
            float fShowTime = mActionAtlas.spriteList.Count / mActionConf.m_Frame + 1f;
            goMove.transform.localPosition = mLookActionName.transform.localPosition + mLookActionName.GetAniPosAndSetName(strRoleName, mActionConf.m_Action, fShowTime);
        }
        else
        {
            goMove.transform.localPosition = arrPlayerItem[iFrom].mPlayerInfo.gameObject.transform.localPosition + arrPlayerItem[iFrom].mPlayerInfo.spPlayerHead.gameObject.transform.localPosition;
        }

        goMove.transform.localRotation = goAction.transform.localRotation;

        Vector3 vEndPos = new Vector3();
        Vector3 vMidPos = new Vector3();

        //终点
        if (iTo == 0 && bMainRoleSitDown)
        {
            vEndPos = mMainRoleItem.gameObject.transform.localPosition + mMainRoleItem.mPlayerInfo.gameObject.transform.localPosition + mMainRoleItem.mPlayerInfo.spPlayerHead.gameObject.transform.localPosition;
        }
        else
        {
            vEndPos = arrPlayerItem[iTo].mPlayerInfo.gameObject.transform.localPosition + arrPlayerItem[iTo].mPlayerInfo.spPlayerHead.gameObject.transform.localPosition;
        }

        spMove.MakePixelPerfect();

        // The scale is captured after MakePixelPerfect. The clone starts at m_Scale1 times that
        // scale and MoveAction grows or shrinks it to m_Scale2 times.
        Vector3 vScale = goMove.transform.localScale;
        if (mActionConf.m_Type == 1)
        {
            goMove.transform.localScale = new Vector3(goMove.transform.localScale.x * mActionConf.m_Scale1, goMove.transform.localScale.y * mActionConf.m_Scale1, 1f);
            vScale = new Vector3(vScale.x * mActionConf.m_Scale2, vScale.y * mActionConf.m_Scale2, 1f);
            StartCoroutine(MoveAction(vScale, goRes, mActionConf.m_Frame, goMove, vEndPos, 0.5f, true, vEndPos, bOnSend));
        }
        else if (mActionConf.m_Type == 2)
        {
            goMove.transform.localScale = new Vector3(goMove.transform.localScale.x * mActionConf.m_Scale1, goMove.transform.localScale.y * mActionConf.m_Scale1, 1f);
            vScale = new Vector3(vScale.x * mActionConf.m_Scale2, vScale.y * mActionConf.m_Scale2, 1f);
            vMidPos = goAction.transform.localPosition;
            StartCoroutine(MoveAction(vScale, goRes, mActionConf.m_Frame, goMove, vMidPos, 0.25f, false, vEndPos, bOnSend));
        }
        else if (mActionConf.m_Type == 3)
        {
            MoveNewAction(vScale, goRes, mActionConf, goMove, vEndPos, bOnSend);
        }
        else
        {
            Debug.Log("Action config error");
        }

        PubAudioPlayer.SoundPlay(mActionConf.m_Action, PubAudioPlayer.ePubAudioType.pub);
    }

    #region
    /// <summary>
    /// Both objects are added to lstTempActionRes. When bOnSend is set, the popup is faded to 0.70,
    /// and any pending alpha restore is cancelled so it cannot fire mid-animation. Movement and
    /// scale change are split into equal steps, one per 1/targetFrameRate seconds. The loop ends on
    /// arrival or at a deadline of ceil(ftime*2+2) seconds, e.g. 3s for ftime 0.5. Without a
    /// UISpritePlay, both objects are destroyed at once.
    /// </summary>
    private IEnumerator MoveAction(Vector3 fScale, GameObject goDestory, int iFrame, GameObject MoveObj, Vector3 end1, float ftime, bool isEnd, Vector3 end2,bool bOnSend)
    {
        lstTempActionRes.Add(goDestory);
        lstTempActionRes.Add(MoveObj);
		
		if(bOnSend && mOtherRoleInfo != null)
		{
			CancelInvoke("ReSetOtherInfoAplha");
			
			mOtherRoleInfo.SetAplha(0.70f);
		}

        int AniEndTime = Mathf.CeilToInt(ftime * 2 + 2) + Singleton<ServerTime>.Instance.CurLoaclSecond;
        float tDistance1 = Vector3.Distance(MoveObj.transform.localPosition, end1);
        // The step size spreads the distance over ftime seconds of frames: 300 units in 0.5s at 60
        // fps is 10 units per step, over 30 steps.
        float MoveSpeed1 = tDistance1 / ftime / Application.targetFrameRate;

        Vector3 oldScale = MoveObj.transform.localScale;
        float xChangeScale = 0;
        float yChangeScale = 0;
        // Per-step scale deltas stay 0 when the start and target scales already match.
        if (fScale != oldScale)
        {
            float x = fScale.x - oldScale.x;
            float y = fScale.y - oldScale.y;
            xChangeScale = x / ftime / Application.targetFrameRate;
            yChangeScale = y / ftime / Application.targetFrameRate;
        }
        while (AniEndTime - Singleton<ServerTime>.Instance.CurLoaclSecond >= 0)
        {
            if (MoveObj.transform.localPosition != end1)
            {
                MoveObj.transform.localPosition = Vector3.MoveTowards(MoveObj.transform.localPosition, end1, MoveSpeed1);
                MoveObj.transform.localScale = new Vector3(MoveObj.transform.localScale.x + xChangeScale, MoveObj.transform.localScale.y + yChangeScale, MoveObj.transform.localScale.z);
            }
            else
            {
                break;
            }
            yield return new WaitForSeconds(1.0f / Application.targetFrameRate);
        }
        UISpritePlay spPlayer = MoveObj.GetComponent<UISpritePlay>();
        if (spPlayer)
        {
            // UISpritePlay takes over destroying the atlas object once playback ends, since
            // isDestory is set.
            spPlayer.Framerate = iFrame;
            spPlayer.lstDestoty.Add(goDestory);
            spPlayer.isDestory = true;
            if (!isEnd)
            {
                // Second leg for type 2: plays while moving to end2 over ftime, using the scale
                // captured before the first leg.
                spPlayer.PlayAndMove(MoveObj, end2, ftime,oldScale);
				if(bOnSend && mOtherRoleInfo != null)
				{
                    
                    int iTotalFrame = -1;

                    UIAtlas mUIAtlas1 = goDestory.GetComponentInChildren<UIAtlas>();
                    if (mUIAtlas1 != null)
                    {
                        iTotalFrame = mUIAtlas1.spriteList.Count;
                    }

                    if (iTotalFrame != -1)
                    {
                        // The alpha is restored after all frames play plus the travel time: 20
                        // frames at 10 fps with ftime 0.25 give 2.25s.
                        Invoke("ReSetOtherInfoAplha", iTotalFrame / (iFrame * 1.0f) + ftime);
                    }
                    else
                    {
                        ReSetOtherInfoAplha();
                    }
				}
            }
            else
            {
                spPlayer.Play(false);
				if(bOnSend && mOtherRoleInfo != null)
				{
                    int iTotalFrame = -1;

                    UIAtlas mUIAtlas2 = goDestory.GetComponentInChildren<UIAtlas>();
                    if (mUIAtlas2 != null)
                    {
                        iTotalFrame = mUIAtlas2.spriteList.Count;
                    }

                    if (iTotalFrame != -1)
                    {
                        // Type 1 has no second leg, so the delay is only the playback time.
                        Invoke("ReSetOtherInfoAplha", iTotalFrame / (iFrame * 1.0f));
                    }
                    else
                    {
                        ReSetOtherInfoAplha();
                    }
                    
                    
				}
            }
        }
        else
        {
            goDestory.SetActive(false);
            GameObject.Destroy(goDestory);
            goDestory = null;

            MoveObj.SetActive(false);
            GameObject.Destroy(MoveObj);
            MoveObj = null;
        }
        yield break;
    }
    #endregion
}
