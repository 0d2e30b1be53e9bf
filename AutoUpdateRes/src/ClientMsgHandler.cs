/*
 * Routes decoded server messages to the client's managers and screens. The constructor registers
 * one method per message name with the NetworkManager's PackHandler, and each method pulls its
 * typed message out of the Pack with GetMessage. Many handlers first hide the wait block and then
 * check the message's code: a zero code goes to a singleton such as RoomMgr (normal rooms),
 * GameMgr (matches), ClubManager, ChatManager, PlayerMain or FriendMgr, or to a form found in the
 * scene, and any other code goes to ShowErrorCode. OnLoginRes sets up the session and sets flags
 * on LoginMgr, GameSystem and ClubManager that later handlers read. Applicant records and club
 * chat history that arrive while isAlreadyGetClubData is false stay in this object until
 * OnGetClubListRes releases them, so OnLoginRes clears that flag before it requests the club list.
 */
using UnityEngine;
using GameProtocol;
using CfgDef;
using System.Collections.Generic;
using System;

/// <summary>
/// Receives every server message for the client and sends each one to a manager or screen. Failures
/// are shown through ShowErrorCode. Club applicant data and chat history are buffered until the
/// first club list arrives.
/// </summary>
public class ClientMsgHandler
{
    /// <summary>
    /// Holds applicant records while isAlreadyGetClubData is false. OnGetClubListRes drains it.
    /// </summary>
    private System.Collections.Generic.List<ApplyerInfo> bufferApplyerInfo = new System.Collections.Generic.List<ApplyerInfo>();
    /// <summary>
    /// The client this handler serves. OnLoginRes uses its LoginMgr for the area code and the saved
    /// account list, and the login-queue handlers forward queue data through it. Other handlers
    /// reach a LoginMgr through Singleton&lt;GameSystem&gt;.Instance.mClient instead of this field.
    /// </summary>
    private Client m_client;

    /// <summary>
    /// The pending chat history push, or null when none is waiting. It stays non-null only from a
    /// push that arrives before club data until the OnGetClubListRes call that hands it to
    /// ClubManager. A push that arrives after club data is cleared again within
    /// OnPushClubChatHistory.
    /// </summary>
    GameProtocol.PushClubChatHistory mPushClubChatHistory;

    /// <summary>
    /// Handlers are registered only when a NetworkManager exists. Without one, this object receives
    /// nothing.
    /// </summary>
    public ClientMsgHandler( Client client )
    {
        // Stored before the NetworkManager check, so the client reference is set even when no
        // handlers get registered.
        m_client = client;
        if ( Singleton<NetworkManager>.Instance != null ) 
        {
            // Handlers are keyed by these strings, not by the method names. For example, the key
            // DownLoadIcon_Res is bound to OnResDownLoadIcon and Notice_BoardCast to
            // OnBoardcastNotice. Editing a key string changes which incoming message name reaches
            // the method, so spellings such as KickCLub_Res, GetVoiceInCLub_Res and HearBeat_Req
            // are kept exactly as written.
            MsgHandler PackHandler = Singleton<NetworkManager>.Instance.PackHandler;
            // Club replies and broadcasts. Most of these go to ClubManager or ChatManager. The
            // applicant and chat-history ones share the buffering that OnGetClubListRes releases.
            PackHandler.Register("GetClubList_Res", OnGetClubListRes);
            PackHandler.Register("CreateClub_Res", OnCreateClubRes);
	        PackHandler.Register("LookupClub_Res", OnLookupClubRes);
	        PackHandler.Register("ApplyClub_Res", OnApplyClubRes);
	        PackHandler.Register("ApplyClub", OnApplyClub);
	        PackHandler.Register("VerifyJoinClub_Req", OnVerifyJoinClubReq);
	        PackHandler.Register("VerifyJoinClub", OnVerifyJoinClub);
	        PackHandler.Register("GetClubMember_Res", OnGetClubMemberRes);
	        PackHandler.Register("ModifyClubInfo_Res", OnModifyClubInfoRes);
	        PackHandler.Register("ModifyClubInfo", OnModifyClubInfo);
	        PackHandler.Register("KickCLub_Res", OnKickCLubRes);
	        PackHandler.Register("AdvancementClubMem_Res", OnAdvancementClubMemRes);
	        PackHandler.Register("AdvancementClubMem", OnAdvancementClubMem);
	        PackHandler.Register("ExitClub_Res", OnExitClubRes);
	        PackHandler.Register("ChatInClub_Res", OnChatInClubRes);
	        PackHandler.Register("ChatInClub", OnChatInClub);
            PackHandler.Register("PushClubChatHistory", OnPushClubChatHistory);
	        PackHandler.Register("GetHistoryChatInClub_Res", OnGetHistoryChatInClubRes);
	        PackHandler.Register("GetVoiceInCLub_Res", OnGetVoiceInCLubRes);
	        PackHandler.Register("BroadcastMemChange", OnBroadcastMemChange);
	        PackHandler.Register("GetGameInClubRuning_Res", OnGetGameInClubRuningRes);
	        PackHandler.Register("BroadCreateRoom", OnBroadCreateRoom);
            PackHandler.Register("PushNotification", OnPushNotification);

            PackHandler.Register("BCCloseRoom_InClub", OnBCCloseRoom_InClub);

            // Store, contacts, sharing, renaming, achievement and notification-setting replies.
            // Many of these are delivered only to a form found in the scene and have no effect
            // when that form is not open.
            PackHandler.Register("StoreBuyGoods_Res", OnStoreBuyGoodsRes);
	        PackHandler.Register("LoadMobileInfos_Res", OnLoadMobileInfosRes);
	        PackHandler.Register("SetMobilePrivacy_Res", OnSetMobilePrivacyRes);
	        PackHandler.Register("ShareClub_Res", OnShareClubRes);
	        PackHandler.Register("GetClubListWithRid_Res", OnGetClubListWithRidRes);
	        PackHandler.Register("GetClubInfo_Res", OnGetClubInfoRes);
	        PackHandler.Register("ModifyRoleName_Res", OnModifyRoleNameRes);
	        PackHandler.Register("ModifyClubName_Res", OnModifyClubNameRes);
	        PackHandler.Register("GetClubAchievement_Res", OnGetClubAchievementRes);
	        PackHandler.Register("GetClubAchievementCalcFormula_Res", OnGetClubAchievementCalcFormulaRes);
	        PackHandler.Register("ModifyClubRoleAchievement_Res", OnModifyClubRoleAchievementRes);
	        PackHandler.Register("ModifyClubAchievementCalcFormula_Res", OnModifyClubAchievementCalcFormulaRes);
	        PackHandler.Register("GetClubRoleAchievement_Res", OnGetClubRoleAchievementRes);
	        PackHandler.Register("ClubAchievementEmpty_Res", OnClubAchievementEmptyRes);
	        PackHandler.Register("ModifyClubAchi_Res", OnModifyClubAchiRes);
	        PackHandler.Register("Changelanguage_Res", OnChangelanguageRes);

	        PackHandler.Register("ClubOptMsgNotice", OnClubOptMsgNotice);
	        PackHandler.Register("GetNotiSwitchs_Res", OnGetNotiSwitchsRes);
	        PackHandler.Register("SaveNotiSwitchs_Res", OnSaveNotiSwitchsRes);
            PackHandler.Register("PushIconAddress", OnPushIconAddress);
	        PackHandler.Register("GetRemarks_Res", OnGetRemarksRes);
	        PackHandler.Register("NoticeSignUpOver", OnNoticeSignUpOver);
            // Login and normal-room play. Room handlers pass pack.RoomIdx, which is read from the
            // pack rather than the message body, to RoomMgr.
            PackHandler.Register("Login_Res", OnLoginRes);
            PackHandler.Register("CreateRoom_Res", OnCreateRoomRes);
	        PackHandler.Register("EnterGame_Res", OnEnterGameRes);
	        PackHandler.Register("BuyJettons_Res", OnBuyJettonsRes);
	        // In pairs such as OperGame_Res and OperGame, the _Res handler answers the local
	        // player's own request and checks a code. The bare-named handler forwards the same
	        // kind of action to the same manager without a code check, usually adding the acting
	        // seat or role.
	        PackHandler.Register("OperGame_Res", OnOperGameRes);
	        PackHandler.Register("OperGame", OnOperGame);
	        PackHandler.Register("BuyJettons", OnBuyJettons);
	        PackHandler.Register("Deal", OnDeal);
	        PackHandler.Register("OperOption_Res", OnOperOptionRes);
	        PackHandler.Register("OperOption", OnOperOption);
	        PackHandler.Register("HouseOwnerOper_Res", OnHouseOwnerOperRes);
	        PackHandler.Register("HouseOwnerOper", OnHouseOwnerOper);
	        PackHandler.Register("EnterRoom", OnEnterRoom);
	        PackHandler.Register("BroadcastRoomInfo", OnBroadcastRoomInfo);
	        PackHandler.Register("BroadcastSettle", OnBroadcastSettle);
	        PackHandler.Register("SetRoleInfo_Res", OnSetRoleInfoRes);
	        PackHandler.Register("SyncTime_Res", OnSyncTimeRes);
	        PackHandler.Register("SitDown_Res", OnSitDownRes);
	        PackHandler.Register("SitDown", OnSitDown);
	        PackHandler.Register("ApplyDelay_Res", OnApplyDelayRes);
	        PackHandler.Register("ApplyDelay", OnApplyDelay);
	        PackHandler.Register("ShowPoker_Res", OnShowPokerRes);
	        PackHandler.Register("ShowPoker", OnShowPoker);
	        PackHandler.Register("ChooseStraddle_Res", OnChooseStraddleRes);
	        PackHandler.Register("ChooseStraddle", OnChooseStraddle);
	        PackHandler.Register("ApplyMaxBuy_Res", OnApplyMaxBuyRes);
            PackHandler.Register("ApplyMaxBuyToHouseOwner_Req", OnApplyMaxBuyToHouseOwnerReq);
	        PackHandler.Register("PropsChange", OnPropsChange);
	        PackHandler.Register("PropsVipChange", OnPropsVipChange);
	        PackHandler.Register("ChatInRoom_Res", OnChatInRoomRes);
	        PackHandler.Register("ChatInRoom", OnChatInRoom);
	        PackHandler.Register("GetOtherInfo_Res", OnGetOtherInfoRes);
	        PackHandler.Register("SetRemarks_Res", OnSetRemarksRes);
	        PackHandler.Register("SetRemarksTag_Res", OnSetRemarksTagRes);
            PackHandler.Register("PushRemarks", OnPushRemarks);
	        PackHandler.Register("BroadcastGameRecord", OnBroadcastGameRecord);
	        PackHandler.Register("GetRoomInfo_Res", OnGetRoomInfoRes);
	        PackHandler.Register("GetGameRecord_Res", OnGetGameRecordRes);
	        PackHandler.Register("HOSetRoleMaxBuy_Res", OnHOSetRoleMaxBuyRes);
	        PackHandler.Register("HOSetRoleMaxBuy", OnHOSetRoleMaxBuy);
	        PackHandler.Register("BroadcastCloseRoom_HONotClick", OnBroadcastCloseRoom_HONotClick);
	        PackHandler.Register("ApplyEnterRoom_Req", OnApplyEnterRoomReq);
	        PackHandler.Register("ApplyEnterRoom", OnApplyEnterRoom);
	        PackHandler.Register("GetRSTime_Res", OnGetRSTimeRes);
            PackHandler.Register("Logout_Res", OnLogoutRes);
            // The server's heartbeat request is answered straight back in OnHearBeatReq. CPing_Res
            // only refreshes the ping image on the system bar.
            PackHandler.Register("HearBeat_Req", OnHearBeatReq);
            PackHandler.Register("CPing_Res", OnCPingRes);

            // Insurance and card-rubbing messages for normal rooms. Most of them forward to
            // RoomMgr with the pack's room index, and the _Res ones that do not forward only
            // report failures.
            PackHandler.Register("InsuranceBegin", OnInsuranceBegin);
            PackHandler.Register("InsuranceTimeOut", OnInsuranceTimeOut);
            PackHandler.Register("InsuranceSettle", OnInsuranceSettle);
            PackHandler.Register("InsuranceConFirm_Res", OnInsuranceConFirmRes);
            PackHandler.Register("InsuranceConfirm", OnInsuranceConfirm);
            PackHandler.Register("InsuranceChangeOuts_Res", OnInsuranceChangeOutsRes);
            PackHandler.Register("InsuranceChangeOuts", OnInsuranceChangeOuts);
            PackHandler.Register("InsuranceChangeNum_Res", OnInsuranceChangeNumRes);
            PackHandler.Register("InsuranceChangeNum", OnInsuranceChangeNum);
            PackHandler.Register("InsuranceApplyDelay_Res", OnInsuranceApplyDelayRes);
            PackHandler.Register("InsuranceApplyDelay", OnInsuranceApplyDelay);
            PackHandler.Register("ShowPubPoker_Res", OnShowPubPokerRes);
            PackHandler.Register("BCDeuceSeven", OnBCDeuceSeven);
            PackHandler.Register("RubApply_Res", OnRubApplyRes);
            PackHandler.Register("RubBegin", OnRubBegin);
            PackHandler.Register("RubTimeOut", OnRubTimeOut);
            PackHandler.Register("RubChangeCardPos_Res", OnRubChangeCardPosRes);
            PackHandler.Register("RubChangeCardPos", OnRubChangeCardPos);
            PackHandler.Register("RubShowCard_Res", OnRubShowCardRes);
            PackHandler.Register("RubShowCard", OnRubShowCard);

            // Login-queue state goes to LoginMgr through m_client.
            PackHandler.Register("LoginQueue_Res", OnLoginQueueRes);
            PackHandler.Register("LoginQueue", OnLoginQueue);

	        PackHandler.Register("InsertBlackList_Res", OnInsertBlackListRes);
	        PackHandler.Register("InsertBlackList", OnInsertBlackList);
	        PackHandler.Register("PushDiscover", OnPushDiscover);
	        PackHandler.Register("GetDiscoverRuning_Res", OnGetDiscoverRuningRes);
	        PackHandler.Register("ChangeRoomSetup_Res", OnChangeRoomSetupRes);
	        PackHandler.Register("ChangeRoomSetup", OnChangeRoomSetup);
	        PackHandler.Register("HODelayGame_Res", OnHODelayGameRes);
	        PackHandler.Register("HODelayGame", OnHODelayGame);
	        PackHandler.Register("NoticeBuyinOver", OnNoticeBuyinOver);
	        // Match handlers from here on mostly go to GameMgr and use the pack's room index as
	        // the match index. OnNoticeMoneyRound compares pack.RoomIdx with
	        // GameMgr.GetCurGameIDX, which shows the two values refer to the same thing.
	        PackHandler.Register("CreateGame_Res", OnCreateGameRes);
	        PackHandler.Register("CreateGame", OnCreateGame);
	        PackHandler.Register("CancelGame_Res", OnCancelGameRes);
	        PackHandler.Register("CancelGame", OnCancelGame);
	        PackHandler.Register("ApplyJoinGame_Res", OnApplyJoinGameRes);
	        PackHandler.Register("CancelJoinGame_Res", OnCancelJoinGameRes);
	        PackHandler.Register("ApplyJoinGame", OnApplyJoinGame);
	        PackHandler.Register("ApplySignUP_Req", OnApplySignUPReq);

	        // Table-level match messages carry a table_id in addition to the pack's room index,
	        // and GameMgr receives both.
	        PackHandler.Register("RefreshPlayerList_Res", OnRefreshPlayerListRes);
	        PackHandler.Register("RefreshTableSimpList_Res", OnRefreshTableSimpListRes);
	        PackHandler.Register("MatchCancel_Condition", OnMatchCancelCondition);
	        PackHandler.Register("EnterTable_Res", OnEnterTableRes);
	        PackHandler.Register("OperateMatch_Res", OnOperateMatchRes);
	        PackHandler.Register("OperateMatch", OnOperateMatch);
	        PackHandler.Register("ShowPokerMatch_Res", OnShowPokerMatchRes);
	        PackHandler.Register("ShowPokerMatch", OnShowPokerMatch);
            PackHandler.Register("ShowPubPokerMatch_Res", OnShowPubPokerMatchRes);
            PackHandler.Register("ApplyExtend_Res", OnApplyExtendRes);
            PackHandler.Register("ApplyExtend", OnApplyExtend);
	        PackHandler.Register("Deal_Match", OnDealMatch);
	        PackHandler.Register("BroadcastSettle_Match", OnBroadcastSettleMatch);
	        PackHandler.Register("BCTableInfo", OnBCTableInfo);
	        PackHandler.Register("NoticeMatchStart", OnNoticeMatchStart);
	        PackHandler.Register("NoticeJoinGame", OnNoticeJoinGame);

	        PackHandler.Register("SendFaceInTable_Res", OnSendFaceInTableRes);
	        PackHandler.Register("SendFaceInTable", OnSendFaceInTable);
	        PackHandler.Register("SendActonInTable_Res", OnSendActonInTableRes);
	        PackHandler.Register("SendActonInTable", OnSendActonInTable);
	        PackHandler.Register("ChatInTable_Res", OnChatInTableRes);
	        PackHandler.Register("ChatInTable", OnChatInTable);
	        PackHandler.Register("ClubNoticSelfHelp_Res", OnClubNoticSelfHelpRes);
	        PackHandler.Register("SuspendGame_Res", OnSuspendGameRes);
	        PackHandler.Register("SuspendGame", OnSuspendGame);
	        PackHandler.Register("RestartGame_Res", OnRestartGameRes);
	        PackHandler.Register("RestartGame", OnRestartGame);
	        PackHandler.Register("BCMatchResult", OnBCMatchResult);
	        PackHandler.Register("NoticeLevelChange", OnNoticeLevelChange);
	        PackHandler.Register("NoticeBreak", OnNoticeBreak);
	        PackHandler.Register("NoticePlayerFrom", OnNoticePlayerFrom);
	        PackHandler.Register("NoticePlayerTo", OnNoticePlayerTo);
	        PackHandler.Register("NoticePlayerFinish", OnNoticePlayerFinish);
	        PackHandler.Register("BuilderSetBan_Res", OnBuilderSetBanRes);
	        PackHandler.Register("BuilderSetBan", OnBuilderSetBan);
	        PackHandler.Register("BuilderSetGlobalBan_Res", OnBuilderSetGlobalBanRes);
	        PackHandler.Register("BuilderSetGlobalBan", OnBuilderSetGlobalBan);
	        PackHandler.Register("BuilderStartGame_Res", OnBuilderStartGameRes);
	        PackHandler.Register("CancelAutoOper_Res", OnCancelAutoOperRes);
	        PackHandler.Register("CancelAutoOper", OnCancelAutoOper);
	        PackHandler.Register("NoticePlayerAuto", OnNoticePlayerAuto);
	        PackHandler.Register("NoticeMoneyRound", OnNoticeMoneyRound);
	        PackHandler.Register("NoticeSplitTable", OnNoticeSplitTable);
	        PackHandler.Register("NoticeAddPlayerOrDesk", OnNoticeAddPlayerOrDesk);
	        PackHandler.Register("NoticeLookerInTable", OnNoticeLookerInTable);
	        PackHandler.Register("NoticeLookerOutTable", OnNoticeLookerOutTable);
	        PackHandler.Register("NoticeNewerInMatch", OnNoticeNewerInMatch);
	        PackHandler.Register("NoticeStartMyTable", OnNoticeStartMyTable);
	        PackHandler.Register("NoticeMatchOverToAll", OnNoticeMatchOverToAll);
	        PackHandler.Register("ConsumeProp_Res", OnConsumePropRes);
	        PackHandler.Register("GetClubFund_Res", OnGetClubFundRes);
	        PackHandler.Register("ClubBuyFund_Res", OnClubBuyFundRes);
	        PackHandler.Register("SendClubFund_Res", OnSendClubFundRes);
	        PackHandler.Register("NoticeClubBan", OnNoticeClubBan);
	        PackHandler.Register("GetHistoryRecord_Res", OnGetHistoryRecordRes);
			PackHandler.Register("GetRoleHistoryRecordGeneral_Res", OnGetRoleHistoryRecordGeneralRes);
	        PackHandler.Register("GetClubHistoryRecord_Res", OnGetClubHistoryRecordRes);
			PackHandler.Register("GetClubHistoryRecordGeneral_Res", OnGetClubHistoryRecordGeneralRes);

	        // Broadcast notices, client switches, gift codes, career rewards, presents and
	        // portrait transfers are not tied to a room, and their handlers do not read
	        // pack.RoomIdx.
	        PackHandler.Register("Notice_BoardCast", OnBoardcastNotice);
            PackHandler.Register("Push_Client_Switch", OnPushClientSwitch);

	        PackHandler.Register("GetGiftBagByCode_Res", OnGetGiftBagByCodeRes);

            PackHandler.Register("AwardCareerReward", OnAwardCareerReward);

            PackHandler.Register("Present_Res", OnPresentRes);
            PackHandler.Register("Present_Notice", OnPresentNotice);
            PackHandler.Register("DownLoadIcon_Res", OnResDownLoadIcon);
			PackHandler.Register("UploadingIcon_Res", OnResUploadingIcon);
        }
    }

    /// <summary>
    /// Shows a server result code to the user. If the code has a config entry with a non-empty
    /// message, that message is shown: in a dialog box when m_Type is 1, otherwise as a HUD line.
    /// Otherwise sMsg and the raw code are shown as "sMsg:code".
    /// </summary>
    public static void ShowErrorCode(string sMsg, int nCode)
    {
		// The result-code table is looked up by the raw code. A code with no entry gives null and
		// falls through to the plain fallback text at the end.
		ConfResCode Item = Singleton<ConfResCode>.Instance;
        CfgDef.CFG_ResCode CfgResCode = Item.GetDisByID(nCode);
        // Example: ShowErrorCode("X", 123) with no table entry for 123 shows the HUD line "X:123".
        // If the entry exists and its m_Msg is set, only m_Msg is shown and sMsg is not used.
        if (CfgResCode != null && CfgResCode.m_Msg != string.Empty)
        {
            // Code 401006 shows no message at all. It only starts the login form's APK version
            // check, and does nothing if that form is not open.
            if (nCode == 401006)
            {
                UILogin form = UIFormManager.GetForm<UILogin>();
                if (form != null)
                {
                    form.CheckApkVersion();
                }
                return;
            }
            if (CfgResCode.m_Type == 1)
            {
                // The dialog gets the localized title 20000020 and no callback target, so closing
                // it triggers nothing else.
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), CfgResCode.m_Msg, null, null, null);
            }
            else
            {
                HUDInfo.ShowErrorMsg(CfgResCode.m_Msg);
            }
        }
        else
        {
            HUDInfo.ShowErrorMsg(sMsg + ":" + nCode.ToString());
        }
    }

    /// <summary>
    /// Handles the reply to every login request, whether it is a first login, a relogin or an
    /// account switch. On code 0 it sets up the session and leaves at one of three points: after
    /// the relogin branch, after saving the account when switching accounts, or at the language
    /// update for an ordinary login. On any other code it recovers a failed account switch, asks
    /// once for a new token, or tears the session down and returns to the login form.
    /// </summary>
    public void OnLoginRes(Pack pack)
    {
        // As in the other handlers, code 0 means success. Ret.roleinfo is read only on that
        // branch.
        GameProtocol.Login_Res Ret = pack.GetMessage<GameProtocol.Login_Res>();
        if (Ret.code == 0)
        {
            // The main role must exist before the time sync and heartbeat start, and before the
            // account record below reads from Ret.roleinfo.
            Singleton<PlayerMain>.Instance.CreateMainRole(Ret.roleinfo);
			GameProtocol.SyncTime_Req protoSyncTime = new GameProtocol.SyncTime_Req(); 
			// The reply to this request is handled by OnSyncTimeRes, which sets ServerTime. Other
			// handlers here stamp notices and tasks with ServerTime.CurServerTime, so that value
			// depends on this request. The -1 is passed in the same position where OnEnterTableRes
			// passes the pack's room index.
			NetUtility.Send<GameProtocol.SyncTime_Req>(protoSyncTime, -1, 2, string.Empty);

			string strGameFramework = "GameFramework";
			// GameObject.Find returns only an active object with that name. If the object is
			// missing or has no EngineFramework, no heartbeat is started and the login still
			// continues.
			GameObject objGameFramework = GameObject.Find(strGameFramework);
			if (objGameFramework != null) 
			{
				EngineFramework EngineFramewrorkInit = objGameFramework.GetComponent<EngineFramework>();
				if (EngineFramewrorkInit != null) 
				{
					EngineFramewrorkInit.StartHeartBeat();
				}
			}

            // The login wait form is closed on every successful login, before the relogin check,
            // so all three exits below leave it closed.
            UIFormManager.CloseForm<UIWaitLogin>();

			#region 是否触发账号连接重登
			// There are two relogin paths: a pending invitation code (not -1) or an account-link
			// relogin. Both finish login and request the club list, then return early. Because of
			// that early return, they skip saving the account, the remark fetch and the language
			// update below. The wait block is hidden only when there is no pending invitation
			// code.
			if(LoginMgr.iTempInvitationCode != -1 || LoginMgr.isReLogin)
			{
				// -1 means no invitation code is pending. When a code is pending, the wait block
				// is left up here, and it stays up until some other handler calls
				// UIWaitBlock.HideUI, such as OnEnterGameRes or OnEnterTableRes.
				if(LoginMgr.iTempInvitationCode == -1)
				{
					UIWaitBlock.HideUI();
				}
				// OnLoginOK is called on both success exits. On this one, the account list is not
				// updated before the call.
				Singleton<GameSystem>.Instance.mClient.mLoginMgr.OnLoginOK();
				// This makes the next ClubOptMsgNotice be ignored; see OnClubOptMsgNotice.
				ClubManager.Instance.isReLogin_Apply = true;
				// isAlreadyGetClubData is not reset on this path. If club data was loaded before
				// the reconnect, new applicant records and chat history go straight to ClubManager
				// instead of into the buffer while this club list request is in flight.
				ClubManager.Instance.CleanLogDate();
			    ClubProtocol.SendGetClubList();

				return ;
			}
			#endregion

			#region 切换账号重登
			// When switching accounts, the new credentials are copied into the login fields before
			// the account record is built below. The saved account is then the new one, not the
			// previous one.
			if(Singleton<GameSystem>.Instance.bChangeAccount)
			{
				UIWaitBlock.HideUI();
                UILogin.UserID = Singleton<GameSystem>.Instance.strNewUserID;
                UILogin.UserPassWord = Singleton<GameSystem>.Instance.strNewPassWord;
                m_client.mLoginMgr.strAreaCode = Singleton<GameSystem>.Instance.strNewArea;
			}
			#endregion

            Singleton<RemindManager>.Instance.RefreshAll();       // 更新各个红点显示
            Singleton<NoticeManager>.Instance.LoadViewedList();   // 读取本地公告查看记录
            Singleton<PlayerMain>.Instance.ReadHidePortraitRec(); // 读取头像互斥信息
            CfgDef.PlayerAccountDate Account = new CfgDef.PlayerAccountDate();
			// The current credentials are also stored as "old" values. If a later account switch
			// fails, OnLoginRes uses them to log back into this account.
			Singleton<GameSystem>.Instance.strOldUserID = Account.strPlayerAccount = UILogin.UserID;  
			Singleton<GameSystem>.Instance.strOldPassWord = UILogin.UserPassWord;
			// Only the encrypted password is placed in the saved account record. The plain text
			// copy stays in GameSystem.
			Account.strPlayerPassword = StringUtility.Encrypt(UILogin.UserPassWord);  
			Singleton<GameSystem>.Instance.strOldArea = Account.strAreaCode = m_client.mLoginMgr.strAreaCode;
			Account.bArgee = true;
			// The id, icon and name come from the server's role info, not from the login form, so
			// the saved record describes the role the server returned.
			Account.iPlayerId = Ret.roleinfo.roleid;
			Account.iPlayeIcon = Ret.roleinfo.rolebaseinfo.icon;
			Account.strPlayerName = Ret.roleinfo.rolebaseinfo.name;
			// The login type is stored twice: in the saved account and as iOldLoginType. The
			// failure branch below reads iOldLoginType to choose how to restore this account.
			// Types 1 and 2 have their own recovery logins, and any other value returns to manual
			// login.
			Singleton<GameSystem>.Instance.iOldLoginType = Account.iLoginType = LoginMgr.iLoginType;

			// The account is saved before OnLoginOK is called and before the club list is
			// requested.
			m_client.mLoginMgr.AddPlayerAccountDate(Account);
			Singleton<GameSystem>.Instance.mClient.mLoginMgr.OnLoginOK();

			// These three flags mark a fresh club-list fetch. isAlreadyGetClubData = false makes
			// applicant records and chat history buffer until the list comes back.
			ClubManager.Instance.isSwitchUI_GetClubList = false;
			ClubManager.Instance.isLoginIn_GetClubList = true;
			ClubManager.Instance.isAlreadyGetClubData = false;
			// The three flags are set before the request goes out, so the GetClubList_Res can only
			// arrive while buffering is on. OnGetClubListRes then flushes the buffer and sets
			// isAlreadyGetClubData back to true.
			ClubProtocol.SendGetClubList();

            ClubManager.Instance.DataDirectory();
			
			GameProtocol.RoleBaseInfo pInfo = AvatarUtility.GetPlayBaseInfo();
			// Remarks are requested only when the base info has a nonzero city.
			if(pInfo.city != 0){
				GameProtocol.GetRemarks_Req proto = new GameProtocol.GetRemarks_Req(); 
				// The reply is handled by OnGetRemarksRes, which loads both the friend remarks and
				// the remark tags into FriendMgr.
				NetUtility.Send<GameProtocol.GetRemarks_Req>(proto, -1, 2, string.Empty);
			}

			#region 切换账号重登
			// For an account switch, the flag is cleared here and the method returns before the
			// language update.
			if(Singleton<GameSystem>.Instance.bChangeAccount)
			{
				Singleton<GameSystem>.Instance.bChangeAccount = false;
				return;
			}
			#endregion

            // 确认语言
            ConfigMgr.UpdateLanguage();
        }
        else
        {
			#region 切换账号下异常报错信息
			// An account switch failed. The heartbeat is stopped, and then the client tries to
			// recover by the previous login type: 1 and 2 log in again through MELVARIO and set
			// isReLogin, so the next Login_Res takes the relogin path; any other type returns to
			// the login screen. The error is shown in every case.
			if(Singleton<GameSystem>.Instance.bChangeAccount)
			{
				// The flag is cleared first so that the Login_Res answering the recovery login
				// below does not enter this branch again. If that recovery login also fails, its
				// reply takes the general failure path further down.
				Singleton<GameSystem>.Instance.bChangeAccount = false;

				// The heartbeat is stopped before any recovery login starts. A successful recovery
				// Login_Res starts it again in the success branch above.
				string strGameFramework = "GameFramework";
				GameObject objGameFramework = GameObject.Find(strGameFramework);
				if (objGameFramework != null) 
				{
					EngineFramework EngineFramewrorkInit = objGameFramework.GetComponent<EngineFramework>();
					if (EngineFramewrorkInit != null) 
					{
						EngineFramewrorkInit.StopHeartBeat();
					}
				}

				if(Singleton<GameSystem>.Instance.iOldLoginType == 1)
				{
					// The credentials saved on the last successful login are put back into the
					// login fields. The area code is restored before it is read as the argument of
					// MELVARIOStartLogin.
					UILogin.UserID = Singleton<GameSystem>.Instance.strOldUserID;
					UILogin.UserPassWord = Singleton<GameSystem>.Instance.strOldPassWord;
					m_client.mLoginMgr.strAreaCode = Singleton<GameSystem>.Instance.strOldArea;
					MELVARIO.Instance.MELVARIOStartLogin(Singleton<GameSystem>.Instance.mClient.mLoginMgr.strAreaCode);
					LoginMgr.isReLogin = true;
				}
				else if(Singleton<GameSystem>.Instance.iOldLoginType == 2)
				{
					// Type 2 recovers with the old user id alone. The password and area fields are
					// left unchanged.
					MELVARIO.Instance.MELVARIOStartVisLogin(Singleton<GameSystem>.Instance.strOldUserID);
					LoginMgr.isReLogin = true;
				}
				else
				{
					UIWaitBlock.HideUI();
					// The value 0 is written to the "SYisAduoLogin" preference before falling back
					// to manual login.
					PlayerPrefs.SetInt("SYisAduoLogin",0);
					UILogin form = UIFormManager.GetForm<UILogin>();
					// If the login form is missing or hidden, the client goes back to the login
					// scene. If the form is visible, only its login button is shown again.
					if(form == null || !form.IsShowed())
					{
						Singleton<GameSystem>.Instance.mClient.ReturnToLogin();
                    }
					else if(form.IsShowed())
					{
						form.ShowLoginBtn();
                    }
				}

				// This return skips the general teardown below, so a failed account switch runs no
				// Disconnect, no HideAllForms and no ClearCurrentRoleData.
				ShowErrorCode(StringUtility.Localize(20000019,"登陆错误"), Ret.code);
				return;
			}
			#endregion

			// Code 401005 while an old token is in use is handled quietly: a new token is
			// requested once and no error is shown. isUseOldToken is cleared first, so a second
			// 401005 falls through to the normal failure path.
			if(Singleton<GameSystem>.Instance.mClient.mLoginMgr.isUseOldToken)
			{
				if(Ret.code == 401005)
				{
					Singleton<GameSystem>.Instance.mClient.mLoginMgr.isUseOldToken = false;
					// The current stoken is passed when asking for a new token. Because
					// isUseOldToken is now false, this branch cannot be taken again until
					// something sets the flag back.
					MELVARIO.Instance.GetNewToken(Singleton<GameSystem>.Instance.mClient.mLoginMgr.stoken);
					return;
				}
			}

            // For any other login failure the session is torn down. The action is set to loginout
            // before Disconnect so the network layer records why it disconnected. All forms are
            // hidden, the role data is cleared, and the login form is opened again.
            UIWaitBlock.HideUI();

            //主角,连接状态
            Singleton<NetworkManager>.Instance.CurrentAction = NetworkAction.loginout;
            Singleton<NetworkManager>.Instance.Disconnect(false);

			// Pending invitation and relogin state is reset so that the next successful login does
			// not take the relogin branch.
			if(LoginMgr.iTempInvitationCode != -1)
			{
				// bSendEnterTableMsg is cleared together with the pending invitation code. It is
				// the same flag that OnEnterGameRes clears on any failed entry.
				LoginMgr.iTempInvitationCode = -1;
				Singleton<GameMgr>.Instance.bSendEnterTableMsg = false;
			}
			if(LoginMgr.isReLogin)
			{
				LoginMgr.isReLogin = false;
			}
		    // All forms are hidden, then the role data and the current game mode are cleared, and
		    // only then is the login form reopened on the LATER_UP layer.
		    Singleton<UIFormManager>.Instance.HideAllForms();
            Singleton<GameSystem>.Instance.mClient.ClearCurrentRoleData();
			Singleton<GameSystem>.Instance.mClient.curGameMode = null;
			// iLoginType is reset to 0. On the next successful login, OnLoginRes copies whatever
			// value it holds then into the saved account and into iOldLoginType.
			LoginMgr.iLoginType = 0;
			UILogin form1 = UIFormManager.OpenForm<UILogin>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true,null);
			// UnityEngine.Object converts to false for both null and destroyed objects, so the
			// login button is shown only on a form that actually opened.
			if(form1)
			{
				form1.ShowLoginBtn();
			}

            // The error is shown after the login form has been reopened.
            ShowErrorCode(StringUtility.Localize(20000019, "登陆错误"), Ret.code);
        }
    }

    /// <summary>
    /// Replies to the local player's create-room request. The wait block is hidden before the code
    /// is read, so it clears on both success and failure.
    /// </summary>
    public void OnCreateRoomRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.CreateRoom_Res Ret = pack.GetMessage<GameProtocol.CreateRoom_Res>();
        if (Ret.code == 0)
        {
            Singleton<RoomMgr>.Instance.OnCreateRoom(Ret.invitation_code, Ret.roominfo);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000032,"创建房间失败"), Ret.code);
        }
    }

    /// <summary>
    /// Answers an entry request for either a normal room or a match. The type field in the reply
    /// decides which manager gets the result, and the same wait block is hidden first either way.
    /// </summary>
    public void OnEnterGameRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.EnterGame_Res Ret = pack.GetMessage<GameProtocol.EnterGame_Res>();
        if (Ret.code == 0)
        {
			// Match types other than MT_TD are sent to GameMgr with the pack's room
			// index. Normal rooms are sent to RoomMgr with the room id from the response.
			if(Ret.type != GameProtocol.MatchType.MT_TD)
			{
				Singleton<GameMgr>.Instance.OnEnterGame(pack.RoomIdx, Ret.match);
			}
			else
			{
                Singleton<RoomMgr>.Instance.OnEnterGame(Ret.room.room_id, Ret.room.info);
			}
        }
		else
		{
			// On any failure the enter-table flag is cleared so another enter request can be sent.
			Singleton<GameMgr>.Instance.bSendEnterTableMsg = false;
			#region 是否触发账号连接重登
			// A pending invitation code means the client opened the game screen before this reply.
			// That screen is closed and its data is cleared. If the match cannot be identified
			// (current game index -1) and the code is not 202030, the match is reported as already
			// over instead of showing the error code.
			if(LoginMgr.iTempInvitationCode != -1)
			{
				LoginMgr.iTempInvitationCode = -1;
				// A form counts here only if IsShowed() is true. A UIGame that exists but is
				// hidden falls through to the SNG wait check in the else branch.
				UIGame form = UIFormManager.GetForm<UIGame>();
				if(form != null && form.IsShowed())
				{
					Singleton<GameMgr>.Instance.ClearData();
					form.OnClose();
					if(Ret.code == 202030)
					{
						ShowErrorCode(StringUtility.Localize(20000034,"加入房间失败"), Ret.code);
					}
					else if(Singleton<GameMgr>.Instance.GetCurGameIDX != -1)
					{
						ShowErrorCode(StringUtility.Localize(20000034,"加入房间失败"), Ret.code);
					}
					else
					{
						string Info = StringUtility.Localize(20000200,"牌局已结束");
						UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020,"提示"), Info, null, null, null);
					}
				}
				else
				{
					// If the game screen is not showing, an open SNG wait screen is closed
					// quietly. The error is shown only when neither screen is open.
					UISNGWait form2 = UIFormManager.GetForm<UISNGWait>();
					if(form2 != null && form2.IsShowed())
					{
						Singleton<GameMgr>.Instance.ClearData();
						form2.OnClose();
					}
					else
						ShowErrorCode(StringUtility.Localize(20000034,"加入房间失败"), Ret.code);
				}
			}
			#endregion
			else
			{
				// With no pending invitation, only the error is shown. No form is closed and
				// GameMgr's data is kept.
				ShowErrorCode(StringUtility.Localize(20000034,"加入房间失败"), Ret.code);
			}
        }
    }

    /// <summary>
    /// RoomMgr receives the bought amount, seat position and time for the room in the pack. The
    /// OnBuyJettons broadcast below passes the whole room info instead of an amount.
    /// </summary>
    public void OnBuyJettonsRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.BuyJettons_Res Ret = pack.GetMessage<GameProtocol.BuyJettons_Res>();
        if (Ret.code == 0)
        {
            Singleton<RoomMgr>.Instance.OnBuyJettonsRes(pack.RoomIdx, Ret.num, Ret.position, Ret.time);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000036,"购买筹码失败"), Ret.code);
        }
    }

    /// <summary>
    /// Confirms the local player's own bet action. RoomMgr gets the type, amount and time but no
    /// seat position, unlike the OperGame broadcast further down.
    /// </summary>
    public void OnOperGameRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.OperGame_Res Ret = pack.GetMessage<GameProtocol.OperGame_Res>();
        if (Ret.code == 0)
        {
            Singleton<RoomMgr>.Instance.OnOperGameRes(pack.RoomIdx, Ret.type, Ret.num, Ret.time);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000038,"注码操作失败"), Ret.code);
        }
    }

	/// <summary>
	/// The match counterpart of OnOperGameRes. It goes to GameMgr with the table id from the reply
	/// and uses the same error text.
	/// </summary>
	public void OnOperateMatchRes(Pack pack)
	{
		UIWaitBlock.HideUI();
		GameProtocol.OperateMatch_Res Ret = pack.GetMessage<GameProtocol.OperateMatch_Res>();
		if (Ret.code == 0)
		{
			Singleton<GameMgr>.Instance.OnOperGameRes(pack.RoomIdx, Ret.table_id, Ret.type, Ret.num, Ret.time);
		}
		else
		{
			ShowErrorCode(StringUtility.Localize(20000038,"注码操作失败"), Ret.code);
		}
	}

    public void OnOperGame(Pack pack)
    {
        GameProtocol.OperGame Ret = pack.GetMessage<GameProtocol.OperGame>();
        // The broadcast adds the acting seat position, which the _Res form does not carry.
        Singleton<RoomMgr>.Instance.OnOperGame(pack.RoomIdx, Ret.type, Ret.num, Ret.position, Ret.time);
    }

	public void OnOperateMatch(Pack pack)
	{
		GameProtocol.OperateMatch Ret = pack.GetMessage<GameProtocol.OperateMatch>();
		// GameMgr.OnNotePosOper takes the seat (pos_id) last, after the time. In the RoomMgr
		// broadcast, the position comes before the time.
		Singleton<GameMgr>.Instance.OnNotePosOper(pack.RoomIdx, Ret.table_id, Ret.type, Ret.num, Ret.time, Ret.pos_id);
	}

    public void OnBuyJettons(Pack pack)
    {
        GameProtocol.BuyJettons Ret = pack.GetMessage<GameProtocol.BuyJettons>();
        Singleton<RoomMgr>.Instance.OnBuyJettons(pack.RoomIdx, Ret.roominfo, Ret.position, Ret.time);
    }

    public void OnDeal(Pack pack)
    {

        GameProtocol.Deal Ret = pack.GetMessage<GameProtocol.Deal>();
        // Deals are not code-checked, so every Deal message reaches RoomMgr together with
        // req_role_id.
        Singleton<RoomMgr>.Instance.OnDeal(pack.RoomIdx, Ret.type, Ret.card, Ret.time, Ret.req_role_id);
    }

	public void OnDealMatch(Pack pack)
	{
		GameProtocol.Deal_Match Ret = pack.GetMessage<GameProtocol.Deal_Match>();
		// Match deals add the table id and go to GameMgr instead of RoomMgr.
		Singleton<GameMgr>.Instance.OnDeal(pack.RoomIdx, Ret.table_id, Ret.type, Ret.card, Ret.time, Ret.req_role_id);
	}

    public void OnOperOptionRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.OperOption_Res Ret = pack.GetMessage<GameProtocol.OperOption_Res>();
        if (Ret.code == 0)
        {
            // -1 as the role id marks this as the local player's own reply, as opposed to the
            // OperOption broadcast.
            Singleton<RoomMgr>.Instance.OnOperOption(pack.RoomIdx, -1, Ret.type, Ret.time);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000043,"房间操作失败"), Ret.code);
        }
    }

    public void OnOperOption(Pack pack)
    {
        GameProtocol.OperOption Ret = pack.GetMessage<GameProtocol.OperOption>();
        // Here the acting role id comes from the message, where OnOperOptionRes passes -1.
        Singleton<RoomMgr>.Instance.OnOperOption(pack.RoomIdx, Ret.roleid, Ret.type, Ret.time);
    }

    public void OnHouseOwnerOperRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.HouseOwnerOper_Res Ret = pack.GetMessage<GameProtocol.HouseOwnerOper_Res>();
        if (Ret.code == 0)
        {
			// ShowErrorMsg is the HUD-line method. It is also used for success text here and in
			// OnModifyClubRoleAchievementRes.
			HUDInfo.ShowErrorMsg(StringUtility.Localize(20000104,"操作成功"));
            // The last argument is true for the owner's own reply and false in the HouseOwnerOper
            // broadcast below.
            Singleton<RoomMgr>.Instance.NoteCreaterOption(pack.RoomIdx, Ret.oper, true);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000044,"房主操作失败"), Ret.code);
        }
    }

    public void OnHouseOwnerOper(Pack pack)
    {
        GameProtocol.HouseOwnerOper Ret = pack.GetMessage<GameProtocol.HouseOwnerOper>();
        Singleton<RoomMgr>.Instance.NoteCreaterOption(pack.RoomIdx, Ret.oper, false);
    }

    public void OnEnterRoom(Pack pack)
    {
        GameProtocol.EnterRoom Ret = pack.GetMessage<GameProtocol.EnterRoom>();
        // Room-entry broadcasts are not code-checked. RoomMgr gets the room index from the pack
        // and the room info from the message.
        Singleton<RoomMgr>.Instance.OnEnterRoom(pack.RoomIdx, Ret.info);
    }

    public void OnBroadcastRoomInfo(Pack pack)
    {
        GameProtocol.BroadcastRoomInfo Ret = pack.GetMessage<GameProtocol.BroadcastRoomInfo>();
        Singleton<RoomMgr>.Instance.OnBroadcastRoomInfo(pack.RoomIdx, Ret.type, Ret.roominfo, Ret.why, Ret.time);
    }

    public void OnBroadcastSettle(Pack pack)
    {
        GameProtocol.BroadcastSettle Ret = pack.GetMessage<GameProtocol.BroadcastSettle>();
        // The insurance result and the hand number are passed in the same call as the hand result.
        Singleton<RoomMgr>.Instance.OnBroadcastSettle(pack.RoomIdx, Ret.result, Ret.time, Ret.insurance_result, Ret.hand_num);
    }

	public void OnBroadcastSettleMatch(Pack pack)
	{
		GameProtocol.BroadcastSettle_Match Ret = pack.GetMessage<GameProtocol.BroadcastSettle_Match>();
		// Match settlement carries no insurance result. GameMgr gets the table id in its place.
		Singleton<GameMgr>.Instance.OnBroadcastSettle(pack.RoomIdx, Ret.table_id, Ret.result, Ret.time, Ret.hand_num);
	}

    public void OnSetRoleInfoRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.SetRoleInfo_Res Ret = pack.GetMessage<GameProtocol.SetRoleInfo_Res>();
        if (Ret.code == 0)
        {
            // FindObjectOfType returns an active instance or null. Without an open UIMe_Info, a
            // successful save is not confirmed anywhere.
            UIMe_Info form = UnityEngine.Object.FindObjectOfType<UIMe_Info>();
            if (form != null) form.ConfirmSave();
        }
        else
        {
            // The fallback text is a literal rather than a Localize call. It is shown only when
            // the code has no message in the result-code table.
            ShowErrorCode("玩家信息设置错误", Ret.code);
        }
    }

    public void OnGetClubListRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetClubList_Res Ret = pack.GetMessage<GameProtocol.GetClubList_Res>();
        if ( Ret.code == 0 )
        {
            ClubManager.Instance.OnGetClubList(Ret.clubinfo);
        }

        // Until the first club list has arrived, applicant records and the pushed chat history are
        // held in this handler instead of going to ClubManager. This is the only place they are
        // flushed. The flag is set before the buffer is cleared, so records that arrive later go
        // straight to the manager and not into a list that is never drained again. This runs
        // whether or not the response code was 0, so a failed club-list request still releases the
        // buffered data.
        if (ClubManager.Instance.isAlreadyGetClubData == false)
        {
            // Records are flushed in list order. Example: notices A and B arrive and are appended,
            // then a live request C is inserted at index 0, giving C, A, B, so ClubManager
            // receives C first.
            for (int i = 0; i < bufferApplyerInfo.Count; ++i)
            {
                // Every buffered record goes through OnApplyerInfo here, including the
                // ClubOptMsgNotice records that OnClubOptMsgNotice passes to AddApplyer when it
                // does not buffer them.
                ClubManager.Instance.OnApplyerInfo(bufferApplyerInfo[i]);
            }
            ClubManager.Instance.isAlreadyGetClubData = true;
            bufferApplyerInfo.Clear();

            // Chat history is released after the applicants. The field is then set to null so the
            // same push is not delivered a second time.
            if (mPushClubChatHistory != null)
            {
                ClubManager.Instance.OnPushClubChatHistory(mPushClubChatHistory);
                mPushClubChatHistory = null;
            }
        }
    }

    /// <summary>
    /// On success ClubManager takes the new club info. Only the failure branch touches the create
    /// form.
    /// </summary>
    public void OnCreateClubRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.CreateClub_Res Ret = pack.GetMessage<GameProtocol.CreateClub_Res>();
        if (Ret.code == 0)
        {
            ClubManager.Instance.OnCreateClubRes(Ret.clubinfo);
        }
        else
        {
            ShowErrorCode("创建俱乐部失败", Ret.code);

			UICreate_Have form = UnityEngine.Object.FindObjectOfType<UICreate_Have>();
			if (form) 
			{
				// isCreateAction is cleared only here, on failure.
				form.isCreateAction = false;
			}
        }
    }

    public void OnLookupClubRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.LookupClub_Res Ret = pack.GetMessage<GameProtocol.LookupClub_Res>();
        // A failed search does nothing: no error is shown and ClubManager is not called.
        if (Ret.code == 0)
        {
            ClubManager.Instance.OnSearchClub(Ret.clubinfo);
        }
    }

    public void OnApplyClubRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ApplyClub_Res Ret = pack.GetMessage<GameProtocol.ApplyClub_Res>();
        if (Ret.code == 0)
        {
            // A successful application calls two ClubManager methods: OnApplyClubRes with the club
            // info here, and OnApplyClub with the whole reply in the check at the end.
            ClubManager.Instance.OnApplyClubRes(Ret.clubinfo);
        }
		else if(Ret.code == 301003)
		{
			UIClub_Add form = UnityEngine.Object.FindObjectOfType<UIClub_Add>();
			if (form) 
			{
				// The dialog is offered only while UIClub_Add is open. It is given that form's
				// GameObject and the name "Return" as its callback target.
				UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020,"提示"), StringUtility.Localize(30020001,"申请消息已成功发送"), form.gameObject, "Return", null);
			}
		}
        else if (Ret.code != 301004)
        {
            ShowErrorCode("申请加入俱乐部失败", Ret.code);
        }

        // Codes 0 and 301004 both update ClubManager. 301004 shows no error, and 301003 shows a
        // "request sent" dialog that calls back Return on this object.
        if (Ret.code == 301004 || Ret.code == 0)
        {
            ClubManager.Instance.OnApplyClub(Ret);
        }
    }

	/// <summary>
	/// This is the dialog callback named "Return" from the code-301003 branch of OnApplyClubRes. It
	/// closes the add-club form if that form still exists.
	/// </summary>
	public void Return()
	{
		// The form is looked up again when the callback runs rather than kept from the earlier
		// lookup, so a form closed in the meantime is simply skipped.
		UIClub_Add form = UnityEngine.Object.FindObjectOfType<UIClub_Add>();
		if (form) 
		{
			form.Return();
		}
	}

    public void OnApplyClub(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ApplyClub Ret = pack.GetMessage<GameProtocol.ApplyClub>();
        // Only a failure has any effect here. A zero code changes nothing.
        if (Ret.code != 0)
        {
            ShowErrorCode("俱乐部人数已满", Ret.code);
        }
    }

    public void OnVerifyJoinClubReq(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.VerifyJoinClub_Req Ret = pack.GetMessage<GameProtocol.VerifyJoinClub_Req>();

        // The record is built from the request fields. isRemind is true here and false for records
        // from ClubOptMsgNotice, and msgType is fixed to CLUB_APPLAY_CACHE_TYPE instead of coming
        // from the server.
        ApplyerInfo info = new ApplyerInfo();
        info.msgType = GameProtocol.ClubOptMsgType.CLUB_APPLAY_CACHE_TYPE;
        info.applyer_id = Ret.applyer_id;
        info.applyer_name = Ret.applyer_name;
        info.applyer_icon = Ret.applyer_icon;
        info.club_id = Ret.club_id;
        info.verify_msg = Ret.verify_msg;
        info.time = Ret.time;
        info.isRemind = true;

        if (ClubManager.Instance.isAlreadyGetClubData == false)
        {
            // Live applications are inserted at the front of the buffer, while history from
            // ClubOptMsgNotice is appended at the end. After the flush, the newest live requests
            // therefore come before the older notice records.
            bufferApplyerInfo.Insert(0, info);
        }
        else
        {
            ClubManager.Instance.OnApplyerInfo(info);
        }

        // When the player is in a room or match, the application is also queued as a task (type 3)
        // so it can be shown in game. The club id is stored in the task's room id field.
        if ((Singleton<GameMgr>.Instance.GetCurGameIDX != -1) || (Singleton<RoomMgr>.Instance.CurrentRoomid != -1))
        {
            // Example: with CurrentRoomid 12 and GetCurGameIDX -1 the task is added, but with both
            // at -1 the application reaches only the club record above. This check ignores
            // isAlreadyGetClubData, so an application that is still buffered can already produce a
            // task.
            CfgDef.CreaterTask TempTask = new CfgDef.CreaterTask();
            TempTask.m_iRoomID = Ret.club_id;
            TempTask.m_iTaskType = 3;
            TempTask.m_iRoleID = Ret.applyer_id;
            TempTask.m_strRoleName = Ret.applyer_name;
            TempTask.m_iRoleHead = Ret.applyer_icon;
            TempTask.m_strApplyMsg = Ret.verify_msg;
            // m_iTaskID is 0. The time comes from ServerTime rather than from Ret.time, which only
            // the ApplyerInfo record keeps.
            TempTask.m_iTaskID = 0;
            TempTask.m_iMsgTime = Singleton<ServerTime>.Instance.CurServerTime;

            Singleton<PlayerMain>.Instance.AddTask(TempTask, true);
        }
    }

    public void OnVerifyJoinClub(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.VerifyJoinClub Ret = pack.GetMessage<GameProtocol.VerifyJoinClub>();
        // Follows the same pattern as OnApplyClub: only a nonzero code has an effect, and it uses
        // the same literal fallback text.
        if (Ret.code != 0)
        {
            ShowErrorCode("俱乐部人数已满", Ret.code);
        }
    }

    public void OnGetClubMemberRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetClubMember_Res Ret = pack.GetMessage<GameProtocol.GetClubMember_Res>();
        // A failed member request is dropped without a message.
        if (Ret.code == 0)
        {
            ClubManager.Instance.UpdateClubMemberListsData(Ret.club_id, Ret.member);
        }
    }

    public void OnModifyClubInfoRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ModifyClubInfo_Res Ret = pack.GetMessage<GameProtocol.ModifyClubInfo_Res>();
        // A failed modify shows nothing. Only a successful reply reaches ClubManager.
        if (Ret.code == 0)
        {
            ClubManager.Instance.OnModifyClubInfoRes(Ret.clubinfo);
        }

    }
    public void OnModifyClubInfo(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ModifyClubInfo Ret = pack.GetMessage<GameProtocol.ModifyClubInfo>();
        // The broadcast is passed whole and without a code check.
        ClubManager.Instance.OnModifyClubInfo(Ret);
    }

    public void OnKickCLubRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.KickCLub_Res Ret = pack.GetMessage<GameProtocol.KickCLub_Res>();
        if (Ret.code == 0)
        {
            // ClubManager gets the club id and the kicked role id from the reply itself.
            ClubManager.Instance.OnKickCLubRes(Ret.club_id, Ret.role_id);
        }
        else
        {
            ShowErrorCode("踢人失败", Ret.code);
        }
    }

    public void OnAdvancementClubMemRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.AdvancementClubMem_Res Ret = pack.GetMessage<GameProtocol.AdvancementClubMem_Res>();
        if (Ret.code == 0)
        {
			// The whole reply goes to ClubManager on success. The AdvancementClubMem broadcast
			// below is passed the same way but without a code check.
			ClubManager.Instance.OnAdvancementClubMemRes(Ret);
        }
        else
        {
            ShowErrorCode("修改成员身份失败", Ret.code);
        }

    }
    public void OnAdvancementClubMem(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.AdvancementClubMem Ret = pack.GetMessage<GameProtocol.AdvancementClubMem>();
        ClubManager.Instance.OnAdvancementClubMem(Ret);
    }

    public void OnExitClubRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ExitClub_Res Ret = pack.GetMessage<GameProtocol.ExitClub_Res>();
        if (Ret.code == 0)
        {
            // Only the club id is passed. ClubManager works out the rest from its own data.
            ClubManager.Instance.OnExitClubRes(Ret.club_id);
        }
        else
        {
            // ShowErrorCode prefers the table message for this code, so this literal fallback
            // appears only for codes missing from the result-code table.
            ShowErrorCode("验证码错误", Ret.code);
        }
    }

    public void OnBroadcastMemChange(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.BroadcastMemChange Ret = pack.GetMessage<GameProtocol.BroadcastMemChange>();
        // Member changes are broadcast without a code. Like the other club broadcasts here, this
        // handler still hides the wait block.
        ClubManager.Instance.OnBroadcastMemChange(Ret);
    }
    public void OnChatInClubRes(Pack pack)
    {
        GameProtocol.ChatInClub_Res Ret = pack.GetMessage<GameProtocol.ChatInClub_Res>();
        if (Ret.code == 0)
        {
            // ChatManager is reached through an Instance() method call, unlike ClubManager's
            // Instance property.
            ChatManager.Instance().OnChatInClubRes(Ret);
        }
        else
        {
            ShowErrorCode("错误", Ret.code);
        }

    }
    public void OnChatInClub(Pack pack)
    {
        GameProtocol.ChatInClub Ret = pack.GetMessage<GameProtocol.ChatInClub>();
        ChatManager.Instance().OnChatInClub(Ret);
    }

    /// <summary>
    /// Until club data exists, the chat history is stored here and OnGetClubListRes passes it to
    /// ClubManager. A second push before that replaces the first. Once club data exists, it goes
    /// straight to ClubManager.
    /// </summary>
    public void OnPushClubChatHistory(Pack pack)
    {
        mPushClubChatHistory = pack.GetMessage<GameProtocol.PushClubChatHistory>();
        if (ClubManager.Instance.isAlreadyGetClubData)
        {
            ClubManager.Instance.OnPushClubChatHistory(mPushClubChatHistory);
            mPushClubChatHistory = null;
        }
    }

    public void OnGetHistoryChatInClubRes(Pack pack)
    {
        GameProtocol.GetHistoryChatInClub_Res Ret = pack.GetMessage<GameProtocol.GetHistoryChatInClub_Res>();
        // History replies get no code check and leave the wait block as it is.
        ChatManager.Instance().OnGetHistoryChatInClubRes(Ret);
    }

    public void OnGetVoiceInCLubRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetVoiceInCLub_Res Ret = pack.GetMessage<GameProtocol.GetVoiceInCLub_Res>();
        if (Ret.code == 0)
        {
			UIClub_Chat form = UnityEngine.Object.FindObjectOfType<UIClub_Chat>();
            if (form)
            {
                // Voice data is delivered only to an open UIClub_Chat. With no chat form open, the
                // audio in the reply is dropped.
                form.OnRecvAudioData(Ret);
            }
        }
    }

    public void OnGetGameInClubRuningRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetGameInClubRuning_Res Ret = pack.GetMessage<GameProtocol.GetGameInClubRuning_Res>();
        if (Ret.code == 0)
        {
            ClubManager.Instance.OnGetGameInClubRuningList(Ret);
        }
    }

    public void OnBroadCreateRoom(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.BroadCreateRoom Ret = pack.GetMessage<GameProtocol.BroadCreateRoom>();
        ClubManager.Instance.OnBroadCreateRoom(Ret);
    }

    public void OnCreateGame(Pack pack)
    {
        GameProtocol.CreateGame Ret = pack.GetMessage<GameProtocol.CreateGame>();
        // CreateGame broadcasts go to ClubManager. The creator's own CreateGame_Res goes to
        // GameMgr in OnCreateGameRes.
        ClubManager.Instance.OnBroadCreateGame(Ret);
    }

    public void OnPushNotification(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.PushNotification Ret = pack.GetMessage<GameProtocol.PushNotification>();
        // Each notice in club_msg is added in order, and an empty list adds nothing.
        foreach (GameProtocol.ClubNoticeMsg msg in Ret.club_msg)
        {
            MeManager.Instance.AddMineMsg(msg);
        }
    }

    public void OnBCCloseRoom_InClub(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.BCCloseRoom_InClub Ret = pack.GetMessage<GameProtocol.BCCloseRoom_InClub>();
        // Uses the room_id from the message. OnCancelGame removes a match from the same discover
        // list by the pack's room index instead.
        ClubManager.Instance.RemoveDiscoverRun(Ret.room_id);
    }

    public void OnLoadMobileInfosRes(Pack pack)
    {
        // No code is checked. The whole reply goes to an open UIMailList and is dropped if there
        // is none.
        GameProtocol.LoadMobileInfos_Res Ret = pack.GetMessage<GameProtocol.LoadMobileInfos_Res>();
        UIMailList form = UnityEngine.Object.FindObjectOfType<UIMailList>();
        if (form)
        {
            form.OnLoadMobileInfos(Ret);
        }
    }

    public void OnSetMobilePrivacyRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        // The reply is decoded but not used. Its only effect is hiding the wait block.
        pack.GetMessage<GameProtocol.SetMobilePrivacy_Res>();
    }

    public void OnShareClubRes(Pack pack)
    {
        GameProtocol.ShareClub_Res Ret = pack.GetMessage<GameProtocol.ShareClub_Res>();
        // On a successful share, both the mail list and the club list are notified if they are
        // open. A failed share shows nothing.
        if (Ret.code == 0)
        {
            UIMailList form = UnityEngine.Object.FindObjectOfType<UIMailList>();
            if (form)
            {
                form.OnShareClub();
            }
            UIClubList form2 = UnityEngine.Object.FindObjectOfType<UIClubList>();
            if (form2)
            {
                form2.OnShareClub();
            }
        }
    }

    public void OnGetClubListWithRidRes(Pack pack)
    {
        GameProtocol.GetClubListWithRid_Res Ret = pack.GetMessage<GameProtocol.GetClubListWithRid_Res>();
        if (Ret.code == 0)
        {
            UIClubList form = UnityEngine.Object.FindObjectOfType<UIClubList>();
            if (form)
            {
                form.ShowItem(Ret);
            }
        }
        else
        {
            ShowErrorCode("找不到俱乐部", Ret.code);
        }
    }

    public void OnGetClubInfoRes(Pack pack)
    {
        GameProtocol.GetClubInfo_Res Ret = pack.GetMessage<GameProtocol.GetClubInfo_Res>();
        if (Ret.code == 0)
        {
            UIClub_SearchInfo form = UnityEngine.Object.FindObjectOfType<UIClub_SearchInfo>();
            if (form)
            {
                // SelectSearchClub is set before _Show runs and only when the form is open.
                // Without the form, the shared selection keeps its previous value.
                ClubUtility.SelectSearchClub = Ret.info;
                form._Show();
            }
        }
        else
        {
            ShowErrorCode("找不到俱乐部", Ret.code);
        }
    }

    public void OnModifyRoleNameRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ModifyRoleName_Res Ret = pack.GetMessage<GameProtocol.ModifyRoleName_Res>();
        if (Ret.code == 0)
        {
            UIMe_Info form = UnityEngine.Object.FindObjectOfType<UIMe_Info>();
            if (form)
            {
                // The success dialog needs an open UIMe_Info, whose GameObject and the name
                // SuccessRevise are passed as the dialog's callback target. Without that form, a
                // successful rename shows nothing.
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030174, "修改成功"), form.gameObject, "SuccessRevise", null);
            }
        }
        else
        {
            ShowErrorCode("修改名字失败", Ret.code);
        }
    }

    public void OnModifyClubNameRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ModifyClubName_Res Ret = pack.GetMessage<GameProtocol.ModifyClubName_Res>();
        if (Ret.code == 0)
        {
            UIClub_InfoEdit form = UnityEngine.Object.FindObjectOfType<UIClub_InfoEdit>();
            if (form)
            {
                // Same as the role rename, but with UIClub_InfoEdit and the callback name
                // SuccessReviseClubName.
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030174, "修改成功"), form.gameObject, "SuccessReviseClubName", null);
            }
        }
        else
        {
            ShowErrorCode("修改俱乐部名字失败", Ret.code);
        }
    }

    public void OnGetClubAchievementRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetClubAchievement_Res Ret = pack.GetMessage<GameProtocol.GetClubAchievement_Res>();
        if (Ret.code == 0)
        {
            // This reply also ends the blocking wait that OnClubAchievementEmptyRes starts after
            // clearing honours, because HideUI runs at the top of this method.
            ClubManager.Instance.OnGetClubAchievement(Ret);
        }
        else
        {
            ShowErrorCode("获取俱乐部成员成就集合失败", Ret.code);
        }
    }

    public void OnGetClubAchievementCalcFormulaRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetClubAchievementCalcFormula_Res Ret = pack.GetMessage<GameProtocol.GetClubAchievementCalcFormula_Res>();
        if (Ret.code == 0)
        {
            UIHonorRule form = UnityEngine.Object.FindObjectOfType<UIHonorRule>();
            if (form)
            {
                form.OnGetClubAchievementCalcFormula(Ret);
            }
        }
        else
        {
            ShowErrorCode("获取俱乐部成就点计算方式失败", Ret.code);
        }
    }

    public void OnModifyClubRoleAchievementRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ModifyClubRoleAchievement_Res Ret = pack.GetMessage<GameProtocol.ModifyClubRoleAchievement_Res>();
        if (Ret.code == 0)
        {
            // The success text is shown even when the details form is closed. Only the form
            // refresh and the ClubManager update depend on the form.
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000104, "操作成功"));
            UIHonorDetails form = UnityEngine.Object.FindObjectOfType<UIHonorDetails>();
            if (form)
            {
                form.InitData(Ret.infos, Ret.role_id);
                // The member's honour in ClubManager is updated only when the details form is
                // open.
                ClubManager.Instance.UpdateClubMemberHonor(Ret.club_id, Ret.role_id, Ret.infos);
            }
        }
        else
        {
            ShowErrorCode("修正成员成就点失败", Ret.code);
        }
    }

    public void OnModifyClubAchievementCalcFormulaRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ModifyClubAchievementCalcFormula_Res Ret = pack.GetMessage<GameProtocol.ModifyClubAchievementCalcFormula_Res>();
        if (Ret.code != 0)
        {
            // Only failures are reported. Success leads to no local update here.
            ShowErrorCode("修改俱乐部成就点计算方式失败", Ret.code);
        }
    }

    public void OnGetClubRoleAchievementRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetClubRoleAchievement_Res Ret = pack.GetMessage<GameProtocol.GetClubRoleAchievement_Res>();
        if (Ret.code == 0)
        {
            UIHonorDetails form = UnityEngine.Object.FindObjectOfType<UIHonorDetails>();
            if (form)
            {
                form.InitData(Ret.infos, Ret.role_id);
            }
        }
        else
        {
            ShowErrorCode("获取成员成就点失败", Ret.code);
        }
    }

    public void OnClubAchievementEmptyRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ClubAchievementEmpty_Res Ret = pack.GetMessage<GameProtocol.ClubAchievementEmpty_Res>();
        if (Ret.code == 0)
        {
            // The club's local honour list is reset before the fresh list is requested below.
            ClubManager.Instance.UpdateClubMemberHonorLists(Ret.club_id);
            // After the honours are cleared, the local list is reset and fetched again. A blocking
            // wait (8 seconds) covers the round trip until GetClubAchievement_Res hides it.
            UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
            GameProtocol.GetClubAchievement_Req proto = new GameProtocol.GetClubAchievement_Req();
            proto.club_id = Ret.club_id;
            // The reply arrives in OnGetClubAchievementRes, which hides the wait block and passes
            // the list to ClubManager.
            NetUtility.Send<GameProtocol.GetClubAchievement_Req>(proto, -1, 10, string.Empty);
        }
        else
        {
            ShowErrorCode("清空成员成就点失败", Ret.code);
        }
    }

    public void OnModifyClubAchiRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ModifyClubAchi_Res Ret = pack.GetMessage<GameProtocol.ModifyClubAchi_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode("修改俱乐部成就查看开关失败", Ret.code);
        }
    }

    public void OnChangelanguageRes(Pack pack)
    {
        // The reply is decoded and discarded. The client-side language is applied by
        // ConfigMgr.UpdateLanguage at the end of an ordinary OnLoginRes.
        pack.GetMessage<GameProtocol.Changelanguage_Res>();
    }

    public void OnClubOptMsgNotice(Pack pack)
    {
        GameProtocol.ClubOptMsgNotice Ret = pack.GetMessage<GameProtocol.ClubOptMsgNotice>();
        // The first ClubOptMsgNotice after an account-link relogin is dropped, and the flag is
        // then cleared. The relogin path in OnLoginRes sets this flag and clears the club log
        // data, so this skips one batch of records. The batch is skipped only once, so any later
        // notice is processed normally.
        if (ClubManager.Instance.isReLogin_Apply)
        {
            ClubManager.Instance.isReLogin_Apply = false;
            return;
        }

        // Each entry becomes one record whose club id comes from the notice, not from the entry.
        // Buffered records are appended, so they keep the server's order behind any live requests
        // inserted at the front.
        foreach (GameProtocol.ClubOptMsg msg in Ret.opt_msg)
        {
            ApplyerInfo info = new ApplyerInfo();
            info.msgType = msg.type;
            info.applyer_id = msg.role_id;
            info.applyer_name = msg.name;
            info.applyer_icon = msg.icon;
            info.club_id = Ret.club_id;
            info.verify_msg = msg.msg;
            info.isRemind = false;
            info.opt_role_id = msg.opt_role_id;
            info.time = msg.time;
            info.result = msg.result;

            if (ClubManager.Instance.isAlreadyGetClubData == false)
            {
                bufferApplyerInfo.Add(info);
            }
            else
            {
                ClubManager.Instance.AddApplyer(info.club_id, info);
            }
        }
    }

    public void OnGetNotiSwitchsRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetNotiSwitchs_Res Ret = pack.GetMessage<GameProtocol.GetNotiSwitchs_Res>();
        if (Ret.code == 0)
        {
            UIPushSet form = UnityEngine.Object.FindObjectOfType<UIPushSet>();
            if (form)
            {
                // Switch settings go only to an open UIPushSet, and failures are silent.
                form.OnGetNotiSwitchs(Ret);
            }
        }
    }

    public void OnSaveNotiSwitchsRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        // The reply is decoded but not used. It only hides the wait block.
        pack.GetMessage<GameProtocol.SaveNotiSwitchs_Res>();
    }

    public void OnPushIconAddress(Pack pack)
    {
        GameProtocol.PushIconAddress Ret = pack.GetMessage<GameProtocol.PushIconAddress>();
        // An empty or null address is ignored and the previous download path is kept.
        if (!string.IsNullOrEmpty(Ret.address))
        {
            Singleton<PortraitManager>.Instance.SetHttpDownLoadPath(Ret.address);
        }
    }

    public void OnGetRemarksRes(Pack pack)
    {
        GameProtocol.GetRemarks_Res Ret = pack.GetMessage<GameProtocol.GetRemarks_Res>();
        if (Ret.code == 0)
        {
            // The remarks list and the tag list come from the same reply. A nonzero code leaves
            // FriendMgr unchanged.
            Singleton<FriendMgr>.Instance.InitFriendList(Ret.remarks);
            Singleton<FriendMgr>.Instance.InitRemarksTag(Ret.tag);
        }
    }

    public void OnNoticeSignUpOver(Pack pack)
    {
        GameProtocol.NoticeSignUpOver Ret = pack.GetMessage<GameProtocol.NoticeSignUpOver>();
        string strFull = StringUtility.Localize(21000182, "您申请报名的“{0}”赛事，参赛人数已达上限，报名失败。");
        string strLate = StringUtility.Localize(21000183, "您申请报名的“{0}”赛事，已过延时报名阶段，报名失败。");
        // The notice is built on the client as a CNT_OTHER_NOTICE and stamped with ServerTime, not
        // with a time from the message.
        GameProtocol.ClubNoticeMsg msg = new GameProtocol.ClubNoticeMsg();
        msg.type = GameProtocol.ClubNoticeType.CNT_OTHER_NOTICE;
        // Type 1 uses the late-signup text. Every other type uses the match-full text.
        msg.notification = string.Format(Ret.type == 1 ? strLate : strFull, Ret.match_name);
        msg.time = Singleton<ServerTime>.Instance.CurServerTime;
        MeManager.Instance.AddMineMsg(msg);
    }

    public void OnSyncTimeRes(Pack pack)
    {
        GameProtocol.SyncTime_Res Ret = pack.GetMessage<GameProtocol.SyncTime_Res>();
        if (Ret.code == 0)
        {
            // The timezone is passed along with the time. VIPExpirePush runs only after a
            // successful sync, once ServerTime has been updated.
            Singleton<ServerTime>.Instance.SyncTime(Ret.time, Ret.timezone);
            Singleton<PlayerMain>.Instance.VIPExpirePush();
        }
    }

    public void OnStoreBuyGoodsRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.StoreBuyGoods_Res Ret = pack.GetMessage<GameProtocol.StoreBuyGoods_Res>();
        // The goods type is taken from the shop table first, then from the club-level table. It
        // stays 0 if the goods id is in neither table, and then nothing below handles the reply.
        int iType = 0;
        // Example: a goods id that is found only in the club-level table, with m_Type 3, gives
        // iType 3 and takes the club-star branch below.
        if (Singleton<ConfStore>.Instance.GetShopItem(Ret.goods_id) != null)
        {
            iType = Singleton<ConfStore>.Instance.GetShopItem(Ret.goods_id).m_Type;
        }
        else if (Singleton<ConfStore>.Instance.GetClubLevelItem(Ret.goods_id) != null)
        {
            iType = Singleton<ConfStore>.Instance.GetClubLevelItem(Ret.goods_id).m_Type;
        }

        // Types 1 and 2 go to whichever shop form is in use, together with the result code, so
        // that form handles failures itself. Type 2 also refreshes the VIP info on the analysis
        // form.
        if (iType == 1 || iType == 2)
        {
            UIGame gameForm = UIFormManager.GetForm<UIGame>();
            // && binds tighter than ||. The in-game shop is used whenever a room is current. For a
            // match, it is used only if the game form is also showing.
            if (Singleton<RoomMgr>.Instance.CurrentRoomid != -1 || Singleton<GameMgr>.Instance.GetCurGameIDX != -1 && gameForm != null && gameForm.IsShowed())
            {
                // Example: CurrentRoomid -1, GetCurGameIDX 7 and a hidden UIGame make the
                // condition false, so the UIShop branch runs. With CurrentRoomid 4, the in-game
                // shop is used whatever the game form is doing.
                UIShopInGame form = UIFormManager.GetForm<UIShopInGame>();
                if (form)
                {
                    form.ConfirmSave(Ret, iType);
                }
            }
            else
            {
                UIShop form = UIFormManager.GetForm<UIShop>();
                if (form)
                {
                    form.ConfirmSave(Ret, iType);
                }
                // The analysis VIP refresh runs only on the UIShop branch. Type 2 results routed
                // to the in-game shop do not refresh it.
                if (iType == 2)
                {
                    UIAnalysis analysis = UIFormManager.GetForm<UIAnalysis>();
                    if (analysis != null)
                    {
                        analysis.RusnVipInfo();
                    }
                }
            }
        }
        else if (iType == 3)
        {
            if (Ret.code == 0)
            {
                // Both the level and its expiry date are written into ClubManager's cached club. A
                // success for a club that is not in that cache updates nothing and calls no form.
                if (ClubManager.Instance.GetCurClubInfo(Ret.club_id) != null)
                {
                    ClubManager.Instance.GetCurClubInfo(Ret.club_id).club_lvl = Ret.club_lvl;
                    ClubManager.Instance.GetCurClubInfo(Ret.club_id).expire_date = Ret.club_lvl_date;
                    UIClub_Star form = UnityEngine.Object.FindObjectOfType<UIClub_Star>();
                    if (form)
                    {
                        form.OnUpdateClubStar();
                        form.ConfirmSave(Ret);
                    }
                }
            }
            else
            {
                // On failure the star form receives the reply, and no club data is changed.
                UIClub_Star form = UnityEngine.Object.FindObjectOfType<UIClub_Star>();
                if (form)
                {
                    form.ConfirmSave(Ret);
                }
            }
        }
    }

    public void OnInsertBlackListRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.InsertBlackList_Res Ret = pack.GetMessage<GameProtocol.InsertBlackList_Res>();
        if (Ret.code == 0)
        {
            // The fourth argument is false for the local player's own change and true in the
            // InsertBlackList broadcast.
            Singleton<RoomMgr>.Instance.OnRoleInBlackList(pack.RoomIdx, Ret.roleid, Ret.ban, false, Ret.time);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000087, "黑名单操作失败"), Ret.code);
        }
    }

    public void OnInsertBlackList(Pack pack)
    {
        GameProtocol.InsertBlackList Ret = pack.GetMessage<GameProtocol.InsertBlackList>();
        Singleton<RoomMgr>.Instance.OnRoleInBlackList(pack.RoomIdx, Ret.roleid, Ret.ban, true, Ret.time);
    }

    public void OnSitDownRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.SitDown_Res Ret = pack.GetMessage<GameProtocol.SitDown_Res>();
        if (Ret.code == 0)
        {
            // The local player's own seat comes with a time. The SitDown broadcast instead gives
            // the target seat and the role that sat down.
            Singleton<RoomMgr>.Instance.OnPlayerSitDownRes(pack.RoomIdx, Ret.pos, Ret.time);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000101, "坐下失败"), Ret.code);
        }
    }

    public void OnSitDown(Pack pack)
    {
        GameProtocol.SitDown Ret = pack.GetMessage<GameProtocol.SitDown>();
        Singleton<RoomMgr>.Instance.OnOtherRoleSitDown(pack.RoomIdx, Ret.topos, Ret.roleid);
    }

    public void OnPushDiscover(Pack pack)
    {
        GameProtocol.PushDiscover Ret = pack.GetMessage<GameProtocol.PushDiscover>();
        UIFind form = UnityEngine.Object.FindObjectOfType<UIFind>();
        if (form != null)
        {
            // Discover data reaches only an open UIFind. Pushes go to OnPushGameDate and requested
            // lists go to OnBackGameDate.
            form.OnPushGameDate(Ret);
        }
    }

    public void OnGetDiscoverRuningRes(Pack pack)
    {
        GameProtocol.GetDiscoverRuning_Res Ret = pack.GetMessage<GameProtocol.GetDiscoverRuning_Res>();
        UIFind form = UnityEngine.Object.FindObjectOfType<UIFind>();
        if (form != null)
        {
            form.OnBackGameDate(Ret);
        }
    }

    public void OnGetHistoryRecordRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetHistoryRecord_Res Ret = pack.GetMessage<GameProtocol.GetHistoryRecord_Res>();
        if (Ret.code == 0)
        {
            UIMe_History form = UnityEngine.Object.FindObjectOfType<UIMe_History>();
            if (form != null)
            {
                // Player history goes to an open UIMe_History. The GetRoleHistoryRecordGeneral_Res
                // reply below goes to OnOldMonthPush on the same form.
                form.OnPush(Ret);
            }
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000140, "获取战绩失败"), Ret.code);
        }
    }

    public void OnGetRoleHistoryRecordGeneralRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetRoleHistoryRecordGeneral_Res Ret = pack.GetMessage<GameProtocol.GetRoleHistoryRecordGeneral_Res>();
        if (Ret.code == 0)
        {
            UIMe_History form = UnityEngine.Object.FindObjectOfType<UIMe_History>();
            if (form != null)
            {
                form.OnOldMonthPush(Ret);
            }
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000140, "获取战绩失败"), Ret.code);
        }
    }

    public void OnGetClubHistoryRecordRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetClubHistoryRecord_Res Ret = pack.GetMessage<GameProtocol.GetClubHistoryRecord_Res>();
        if (Ret.code == 0)
        {
            UIClubHistory form = UnityEngine.Object.FindObjectOfType<UIClubHistory>();
            if (form != null)
            {
                // Club history uses UIClubHistory, with the same split between OnPush and
                // OnOldMonthPush.
                form.OnPush(Ret);
            }
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000140, "获取战绩失败"), Ret.code);
        }
    }

    public void OnGetClubHistoryRecordGeneralRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetClubHistoryRecordGeneral_Res Ret = pack.GetMessage<GameProtocol.GetClubHistoryRecordGeneral_Res>();
        if (Ret.code == 0)
        {
            UIClubHistory form = UnityEngine.Object.FindObjectOfType<UIClubHistory>();
            if (form != null)
            {
                form.OnOldMonthPush(Ret);
            }
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000140, "获取战绩失败"), Ret.code);
        }
    }

    public void OnChangeRoomSetupRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ChangeRoomSetup_Res Ret = pack.GetMessage<GameProtocol.ChangeRoomSetup_Res>();
        // There is no code check here. RoomMgr receives the whole reply, code included, for the
        // room in the pack.
        Singleton<RoomMgr>.Instance.OnChangeRoomSetup(pack.RoomIdx, Ret);
    }

    public void OnChangeRoomSetup(Pack pack)
    {
        GameProtocol.ChangeRoomSetup Ret = pack.GetMessage<GameProtocol.ChangeRoomSetup>();
        Singleton<RoomMgr>.Instance.OnChangeRoomSetup_Boardcast(pack.RoomIdx, Ret);
    }

    public void OnHODelayGameRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.HODelayGame_Res Ret = pack.GetMessage<GameProtocol.HODelayGame_Res>();
        if (Ret.code == 0)
        {
            // Both this reply and the HODelayGame broadcast call the same RoomMgr method with the
            // added minutes and the new timeout. Neither passes a room index.
            Singleton<RoomMgr>.Instance.OnHODelayGame(Ret.minute, Ret.new_timeout);
        }
        else
        {
            ShowErrorCode("延时房间失败", Ret.code);
        }
    }

    public void OnHODelayGame(Pack pack)
    {
        GameProtocol.HODelayGame Ret = pack.GetMessage<GameProtocol.HODelayGame>();
        Singleton<RoomMgr>.Instance.OnHODelayGame(Ret.minute, Ret.new_timeout);
    }

    public void OnBoardcastNotice(Pack pack)
    {
        GameProtocol.Notice_BoardCast Ret = pack.GetMessage<GameProtocol.Notice_BoardCast>();
        // Notice_BoardCast messages are queued as public top notices.
        UITopNotice.AddNotice_Public(Ret);
    }

    public void OnPushClientSwitch(Pack pack)
    {
        GameProtocol.Push_ClientSwitch Ret = pack.GetMessage<GameProtocol.Push_ClientSwitch>();
        // The switch data is stored before the scene lookup, so it is kept even when Anchor_Center
        // is missing and the UI is left unchanged.
        ClientSwitchUtility.SetClientSwitchData(Ret);

        GameObject objAnchor = GameObject.Find("Anchor_Center");
        if (objAnchor == null)
        {
            return;
        }
        // Transform.Find searches the anchor's children by name and also finds inactive ones, so a
        // hidden UISystem can be switched back on.
        Transform trSystem = objAnchor.transform.Find("UISystem");
        if (trSystem)
        {
            GameObject objSystem = trSystem.gameObject;
            if (objSystem != null)
            {
                bool bShow = ClientSwitchUtility.GetSwitch(GameProtocol.ClientSwitchType.SYSTEM_INFO);
                // Every push sets UISystem's active state from the SYSTEM_INFO switch.
                objSystem.SetActive(bShow);
            }
        }
    }

    public void OnGetGiftBagByCodeRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetGiftBagByCode_Res Ret = pack.GetMessage<GameProtocol.GetGiftBagByCode_Res>();
        if (Ret.code == 0)
        {
            UIMe_Exchange form = UnityEngine.Object.FindObjectOfType<UIMe_Exchange>();
            if (form)
            {
                // Gift bag contents go to an open UIMe_Exchange. With no such form open, a
                // successful redeem is not shown.
                form.OnGetGiftBagByCodeRes(Ret);
            }
        }
        else
        {
            ShowErrorCode("无效的礼包码", Ret.code);
        }
    }

    public void OnAwardCareerReward(Pack pack)
    {
        GameProtocol.AwardCareerReward Ret = pack.GetMessage<GameProtocol.AwardCareerReward>();
        // An unknown career level is ignored, so no notice is shown for it.
        CfgDef.CFG_Career career = Singleton<ConfCareer>.Instance.GetCareerByID(Ret.career_lvl);
        if (career == null)
        {
            return;
        }
        // The career message is shown as a top notice and also stored as a CNT_OTHER_NOTICE in the
        // player's messages, stamped with ServerTime.
        UITopNotice.AddNotice_Career(career.m_message);
        GameProtocol.ClubNoticeMsg msg = new GameProtocol.ClubNoticeMsg();
        msg.type = GameProtocol.ClubNoticeType.CNT_OTHER_NOTICE;
        msg.notification = career.m_message;
        msg.time = Singleton<ServerTime>.Instance.CurServerTime;
        MeManager.Instance.AddMineMsg(msg);
    }

    public void OnPresentRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.Present_Res Ret = pack.GetMessage<GameProtocol.Present_Res>();
        if (Ret.code == 0)
        {
            // UIPresent is called through static methods, so no form lookup happens here.
            UIPresent.OnPresentRes(Ret);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000268, "赠送失败"), Ret.code);
        }
    }

    public void OnPresentNotice(Pack pack)
    {
        GameProtocol.Present_Notice Ret = pack.GetMessage<GameProtocol.Present_Notice>();
        // Notices with a nonzero code are dropped without a message.
        if (Ret.code == 0)
        {
            UIPresent.OnPresentNotice(Ret);
        }
    }

    public void OnApplyDelayRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ApplyDelay_Res Ret = pack.GetMessage<GameProtocol.ApplyDelay_Res>();
        if (Ret.code == 0)
        {
            // -1 as the position marks this as the local player's own delay.
            Singleton<RoomMgr>.Instance.OnAddTimes(pack.RoomIdx, Ret.timeout, -1);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000107, "增加时间失败"), Ret.code);
        }
    }

    public void OnApplyExtendRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ApplyExtend_Res Ret = pack.GetMessage<GameProtocol.ApplyExtend_Res>();
        if (Ret.code == 0)
        {
            // GameMgr.OnAddTimes takes the room, table, seat and timeout in that order. The -1
            // seat marks the local player's own extension, as in OnApplyDelayRes.
            Singleton<GameMgr>.Instance.OnAddTimes(pack.RoomIdx, Ret.table_id, -1, Ret.timeout);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000107, "增加时间失败"), Ret.code);
        }
    }

    public void OnApplyDelay(Pack pack)
    {
        GameProtocol.ApplyDelay Ret = pack.GetMessage<GameProtocol.ApplyDelay>();
        // The broadcast passes the seat that received more time.
        Singleton<RoomMgr>.Instance.OnAddTimes(pack.RoomIdx, Ret.timeout, Ret.pos);
    }

    public void OnApplyExtend(Pack pack)
    {
        GameProtocol.ApplyExtend Ret = pack.GetMessage<GameProtocol.ApplyExtend>();
        Singleton<GameMgr>.Instance.OnAddTimes(pack.RoomIdx, Ret.table_id, Ret.pos_id, Ret.timeout);
    }

    public void OnShowPokerRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ShowPoker_Res Ret = pack.GetMessage<GameProtocol.ShowPoker_Res>();
        if (Ret.code == 0)
        {
            // which and isshow come from the reply. The ShowPoker broadcast gives the seat and
            // four card values instead.
            Singleton<RoomMgr>.Instance.OnShowPoker(pack.RoomIdx, Ret.which, Ret.isshow);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000108, "秀牌失败"), Ret.code);
        }
    }

    public void OnShowPoker(Pack pack)
    {
        GameProtocol.ShowPoker Ret = pack.GetMessage<GameProtocol.ShowPoker>();
        // The broadcast is not code-checked. It passes the seat, four card values and the time.
        Singleton<RoomMgr>.Instance.OnOtherRoleShowPoker(pack.RoomIdx, Ret.pos, Ret.value1, Ret.value2, Ret.value3, Ret.value4, Ret.time);
    }

    public void OnChooseStraddleRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ChooseStraddle_Res Ret = pack.GetMessage<GameProtocol.ChooseStraddle_Res>();
        if (Ret.code == 0)
        {
            // -1 marks the local player's own straddle. The broadcast passes a seat position.
            Singleton<RoomMgr>.Instance.OnStraddle(pack.RoomIdx, -1);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000109, "Straddle失败"), Ret.code);
        }
    }

    public void OnChooseStraddle(Pack pack)
    {
        GameProtocol.ChooseStraddle Ret = pack.GetMessage<GameProtocol.ChooseStraddle>();
        Singleton<RoomMgr>.Instance.OnStraddle(pack.RoomIdx, Ret.pos);
    }

    public void OnApplyMaxBuyRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ApplyMaxBuy_Res Ret = pack.GetMessage<GameProtocol.ApplyMaxBuy_Res>();
        if (Ret.code == 0)
        {
            // Success updates the player's own max buy-in and room name through RoomMgr.
            // OnHOSetRoleMaxBuy uses the same call with an empty room name.
            Singleton<RoomMgr>.Instance.OnMainRoleMaxBuyChange(pack.RoomIdx, Ret.newMax, Ret.room_name);
        }
        else
        {
            // For code 202022 a room notice of type 4 is stored. It goes to the temporary list
            // when the room name is still unknown, otherwise to the notice list, and the UI temp
            // data for that room is cleared. The error is shown for every failure code.
            if (Ret.code == 202022)
            {
                string strRoomName = Singleton<PlayerMain>.Instance.GetRoomNameByRoomid(pack.RoomIdx);
                CfgDef.RoomNoteMessage msg = new CfgDef.RoomNoteMessage();
                msg.m_iMessageType = 4;
                msg.m_strRoomName = strRoomName;
                msg.m_iMsgTime = Singleton<ServerTime>.Instance.CurServerTime;
                msg.m_iRommid = pack.RoomIdx;
                // Example: if room index 9 has no known name, the lookup returns an empty string,
                // so the type 4 notice goes to the temporary list instead of the notice list.
                if (strRoomName == string.Empty)
                {
                    Singleton<PlayerMain>.Instance.AddTempMessage(msg);
                }
                else
                {
                    Singleton<PlayerMain>.Instance.AddNotMessage(msg);
                }
                Singleton<RoomMgr>.Instance.CleanUIGameTempDate(pack.RoomIdx);
            }
            ShowErrorCode(StringUtility.Localize(20000111, "提升总带入失败"), Ret.code);
        }
    }

    public void OnApplyMaxBuyToHouseOwnerReq(Pack pack)
    {
        GameProtocol.ApplyMaxBuyToHouseOwner_Req Ret = pack.GetMessage<GameProtocol.ApplyMaxBuyToHouseOwner_Req>();
        CfgDef.CreaterTask TempTask = new CfgDef.CreaterTask();
        // The room id comes from the pack, not the message, and the result starts at 0.
        TempTask.m_iRoomID = pack.RoomIdx;
        TempTask.m_strRoomName = Ret.room_name;
        // Type 1 is the max buy-in request built here. Type 2 is built in OnApplyEnterRoomReq and
        // type 3 in OnVerifyJoinClubReq.
        TempTask.m_iTaskType = 1;
        TempTask.m_iRoleID = Ret.applyerid;
        TempTask.m_strRoleName = Ret.name;
        TempTask.m_iApplyMax = Ret.newMax;
        TempTask.m_iCurMax = Ret.curMax;
        TempTask.m_iCurBuy = Ret.curBuy;
        TempTask.m_iResult = 0;
        TempTask.m_iMsgTime = Singleton<ServerTime>.Instance.CurServerTime;
        // false is passed here and for type 2. Only the club join task in OnVerifyJoinClubReq
        // passes true.
        Singleton<PlayerMain>.Instance.AddTask(TempTask, false);
    }

    public void OnPropsChange(Pack pack)
    {
        GameProtocol.PropsChange Ret = pack.GetMessage<GameProtocol.PropsChange>();
        Singleton<PlayerMain>.Instance.UpDatePlayerMianInfo(Ret.type, Ret.newnum, Ret.why);
    }

    public void OnPropsVipChange(Pack pack)
    {
        GameProtocol.PropsVipChange Ret = pack.GetMessage<GameProtocol.PropsVipChange>();
        Singleton<PlayerMain>.Instance.UpDatePlayerMianInfo_Vip(Ret.n_vip, Ret.n_vip_expire, Ret.why);
    }

    public void OnChatInRoomRes(Pack pack)
    {
        GameProtocol.ChatInRoom_Res Ret = pack.GetMessage<GameProtocol.ChatInRoom_Res>();
        if (Ret.code != 0)
        {
            // Room chat failures reuse the emoticon-failure text. Success has no local effect
            // here.
            ShowErrorCode(StringUtility.Localize(20000116, "表情发送失败"), Ret.code);
        }
    }

    public void OnChatInRoom(Pack pack)
    {
        GameProtocol.ChatInRoom Ret = pack.GetMessage<GameProtocol.ChatInRoom>();
        // Room chat is passed without the pack's room index, unlike the other room broadcasts
        // here.
        Singleton<RoomMgr>.Instance.OnChatInRoom(Ret);
    }

    public void OnGetOtherInfoRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetOtherInfo_Res Ret = pack.GetMessage<GameProtocol.GetOtherInfo_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000124, "查看信息失败"), Ret.code);
        }
        else
        {
            Singleton<FriendMgr>.Instance.OnGetOtherRoleInfo(Ret.roleinfo);
        }
    }

    public void OnSetRemarksRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.SetRemarks_Res Ret = pack.GetMessage<GameProtocol.SetRemarks_Res>();
        if (Ret.code == 0)
        {
            Singleton<FriendMgr>.Instance.OnRemarkSuccess(Ret.role_id);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000126, "备注失败"), Ret.code);
            // On failure, the error is shown and FriendMgr is told that the remark for that role
            // failed.
            Singleton<FriendMgr>.Instance.OnRemarkFaild(Ret.role_id);
        }
    }

    public void OnSetRemarksTagRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.SetRemarksTag_Res Ret = pack.GetMessage<GameProtocol.SetRemarksTag_Res>();
        if (Ret.code == 0)
        {
            // FriendMgr is updated before the forms. An open UIRemarks and an open UIMessageInput
            // both refresh for the tag id.
            Singleton<FriendMgr>.Instance.UpdateRemarksTag(Ret);
            UIRemarks form = UnityEngine.Object.FindObjectOfType<UIRemarks>();
            if (form)
            {
                form.UpdateObj(Ret.tag_id);
            }
            UIMessageInput form2 = UnityEngine.Object.FindObjectOfType<UIMessageInput>();
            if (form2)
            {
                form2.UpdateObj(Ret.tag_id);
            }
        }
        else
        {
            ShowErrorCode("修改标签失败", Ret.code);
        }
    }

    public void OnPushRemarks(Pack pack)
    {
        pack.GetMessage<GameProtocol.PushRemarks>();
    }

    public void OnBroadcastGameRecord(Pack pack)
    {
        GameProtocol.BroadcastGameRecord Ret = pack.GetMessage<GameProtocol.BroadcastGameRecord>();
        // The game record broadcast has no code check, and its result goes to RoomMgr.OnGameEnd
        // for the room in the pack.
        Singleton<RoomMgr>.Instance.OnGameEnd(pack.RoomIdx, Ret.result);
    }

    public void OnResDownLoadIcon(Pack pack)
    {
        GameProtocol.DownLoadIcon_Res Ret = pack.GetMessage<GameProtocol.DownLoadIcon_Res>();
        if (Ret.code != 0)
        {
            // A failed icon download is only logged. No UI is changed and no manager is told.
            Debug.Log(string.Format("下载头像失败：code = {0}, icon = {1}", Ret.code, Ret.icon_id));
        }
    }

    public void OnResUploadingIcon(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.UploadingIcon_Res Ret = pack.GetMessage<GameProtocol.UploadingIcon_Res>();
        if (Ret.code == 0)
        {
            Singleton<PortraitManager>.Instance.OnUploadPortraitData(Ret.key, Ret.icon_id);
        }
        else
        {
            // On a failed upload the icon id is reported as 0, so PortraitManager still gets a
            // reply for this key.
            Singleton<PortraitManager>.Instance.OnUploadPortraitData(Ret.key, 0);
            Debug.Log(string.Format("上传头像失败：code = {0}, key = {1}", Ret.code, Ret.key));
        }
    }

    public void OnGetRoomInfoRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetRoomInfo_Res Ret = pack.GetMessage<GameProtocol.GetRoomInfo_Res>();
        if (Ret.code == 0)
        {
            // Room options go to PlayerMain, not RoomMgr.
            Singleton<PlayerMain>.Instance.OnGetRoomOption(Ret.roominfo);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000138, "获取房间数据失败"), Ret.code);
        }
    }

    public void OnGetGameRecordRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.GetGameRecord_Res Ret = pack.GetMessage<GameProtocol.GetGameRecord_Res>();
        if (Ret.code == 0)
        {
            // Normal and Omaha records open the room statistics form with record. All other types
            // open the SNG form with record_m.
            if (Ret.type == GameProtocol.MatchType.MT_TD || Ret.type == GameProtocol.MatchType.MT_TD)
            {
                UIStatistics form = UIFormManager.OpenForm<UIStatistics>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true, null);
                if (form != null)
                {
                    form.SetInfo(Ret.record);
                }
            }
            else
            {
                UISNGStatistics form = UIFormManager.OpenForm<UISNGStatistics>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true, null);
                if (form != null)
                {
                    form.SetSngEndInfo(Ret.record_m);
                }
            }
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000142, "获取战绩详情失败"), Ret.code);
        }
    }

    public void OnHOSetRoleMaxBuyRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.HOSetRoleMaxBuy_Res Ret = pack.GetMessage<GameProtocol.HOSetRoleMaxBuy_Res>();
        if (Ret.code == 0)
        {
            // The owner's own reply names the role and its new limit. The broadcast below changes
            // only the local player's own limit.
            Singleton<RoomMgr>.Instance.OnHOSetRoleMaxBuyRes(pack.RoomIdx, Ret.role_id, Ret.new_maxbuy);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000157, "修改总带入失败"), Ret.code);
        }
    }

    public void OnHOSetRoleMaxBuy(Pack pack)
    {
        GameProtocol.HOSetRoleMaxBuy Ret = pack.GetMessage<GameProtocol.HOSetRoleMaxBuy>();
        // This broadcast has no room name, so RoomMgr is given string.Empty in its place.
        Singleton<RoomMgr>.Instance.OnMainRoleMaxBuyChange(pack.RoomIdx, Ret.new_maxbuy, string.Empty);
    }

    public void OnBroadcastCloseRoom_HONotClick(Pack pack)
    {
        // The message body is not decoded. Only the pack's room index is used.
        Singleton<RoomMgr>.Instance.OnRoomClose(pack.RoomIdx);
    }

    public void OnApplyEnterRoomReq(Pack pack)
    {
        GameProtocol.ApplyEnterRoom_Req Ret = pack.GetMessage<GameProtocol.ApplyEnterRoom_Req>();
        // The type 2 task is keyed by the room id from the message, unlike type 1, which uses the
        // pack's room index.
        CfgDef.CreaterTask TempTask = new CfgDef.CreaterTask();
        TempTask.m_iRoomID = Ret.room_id;
        TempTask.m_strRoomName = Ret.room_name;
        TempTask.m_iTaskType = 2;
        TempTask.m_iRoleID = Ret.applyer_id;
        TempTask.m_strRoleName = Ret.applyer_name;
        TempTask.m_iResult = 0;
        TempTask.m_iMsgTime = Singleton<ServerTime>.Instance.CurServerTime;
        Singleton<PlayerMain>.Instance.AddTask(TempTask, false);
    }

    public void OnApplyEnterRoom(Pack pack)
    {
        GameProtocol.ApplyEnterRoom Ret = pack.GetMessage<GameProtocol.ApplyEnterRoom>();
        // Code 0 becomes notice type 1 and any other code becomes type 2. As in OnApplyMaxBuyRes,
        // an empty room name sends the notice to the temporary list.
        int iMessageType = Ret.code == 0 ? 1 : 2;
        string strRoomName = Singleton<PlayerMain>.Instance.GetRoomNameByRoomid(Ret.room_id);
        CfgDef.RoomNoteMessage msg = new CfgDef.RoomNoteMessage();
        msg.m_iMessageType = iMessageType;
        msg.m_strRoomName = strRoomName;
        msg.m_iMsgTime = Singleton<ServerTime>.Instance.CurServerTime;
        msg.m_iRommid = Ret.room_id;
        if (strRoomName == string.Empty)
        {
            Singleton<PlayerMain>.Instance.AddTempMessage(msg);
        }
        else
        {
            Singleton<PlayerMain>.Instance.AddNotMessage(msg);
        }
    }

    public void OnGetRSTimeRes(Pack pack)
    {
        GameProtocol.GetRSTime_Res Ret = pack.GetMessage<GameProtocol.GetRSTime_Res>();
        // Unlike OnSyncTimeRes, this handler checks no code and does not run VIPExpirePush.
        Singleton<ServerTime>.Instance.SyncTime(Ret.time, Ret.timezone);
    }

    public void OnLogoutRes(Pack pack)
    {
        GameProtocol.Logout_Res Ret = pack.GetMessage<GameProtocol.Logout_Res>();
        // HasBeTick runs before the message is shown. The message always uses the localized
        // "logged in elsewhere" text with the code the server sent.
        Singleton<GameSystem>.Instance.mClient.HasBeTick();
        ShowErrorCode(StringUtility.Localize(20000203, "账号再其他地方登陆。"), Ret.code);
    }

    public void OnHearBeatReq(Pack pack)
    {
        GameProtocol.HearBeat_Res proto = new GameProtocol.HearBeat_Res();
        // Every server heartbeat request is answered with an empty response.
        NetUtility.Send<GameProtocol.HearBeat_Res>(proto, -1, 20, string.Empty);
    }

    public void OnCPingRes(Pack pack)
    {
        // CPing_Res is not decoded. Its arrival alone refreshes the ping image, and only when
        // UISystem exists under Anchor_Center.
        GameObject objAnchor = GameObject.Find("Anchor_Center");
        if (objAnchor != null)
        {
            Transform trSystem = objAnchor.transform.Find("UISystem");
            if (trSystem)
            {
                GameObject objSystem = trSystem.gameObject;
                if (objSystem != null)
                {
                    UISystem form = objSystem.GetComponent<UISystem>();
                    if (form != null)
                    {
                        form.RushPingPic();
                    }
                }
            }
        }
    }

    public void OnInsuranceBegin(Pack pack)
    {
        GameProtocol.InsuranceBegin Ret = pack.GetMessage<GameProtocol.InsuranceBegin>();
        if (Ret.code == 0)
        {
            // On success the whole message goes to RoomMgr. On failure, the insurance tips for
            // that room are closed before the error is shown.
            Singleton<RoomMgr>.Instance.OnInsuranceBegin(pack.RoomIdx, Ret);
        }
        else
        {
            Singleton<RoomMgr>.Instance.NoteCloseITTips(pack.RoomIdx);
            ShowErrorCode(StringUtility.Localize(20000260, "本轮无法购买保险"), Ret.code);
        }
    }

    public void OnInsuranceTimeOut(Pack pack)
    {
        // The timeout carries no decoded data. Only the room index is used.
        Singleton<RoomMgr>.Instance.OnInsuranceEnd(pack.RoomIdx);
    }

    public void OnInsuranceSettle(Pack pack)
    {
        GameProtocol.InsuranceSettle Ret = pack.GetMessage<GameProtocol.InsuranceSettle>();
        if (Ret.code == 0)
        {
            // Settlements with a nonzero code are ignored without a message.
            Singleton<RoomMgr>.Instance.NoteInsuranceSettle(pack.RoomIdx, Ret.player_id, Ret.result, Ret.time);
        }
    }

    public void OnInsuranceConFirmRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.InsuranceConFirm_Res Ret = pack.GetMessage<GameProtocol.InsuranceConFirm_Res>();
        // Code 1 is treated as a success that means the player gave up insurance. It is passed as
        // a flag, and true marks this as the player's own reply.
        if (Ret.code == 0 || Ret.code == 1)
        {
            Singleton<RoomMgr>.Instance.ShowInsuranceBuy(pack.RoomIdx, Ret.buy_outs, Ret.buy_num, Ret.payment_num, Ret.code == 1, true);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
    }

    public void OnInsuranceConfirm(Pack pack)
    {
        GameProtocol.InsuranceConfirm Ret = pack.GetMessage<GameProtocol.InsuranceConfirm>();
        // The broadcast form passes false for "own reply". For code 1 it also shows that a player
        // declined insurance.
        Singleton<RoomMgr>.Instance.ShowInsuranceBuy(pack.RoomIdx, Ret.buy_outs, Ret.buy_num, Ret.payment_num, Ret.code == 1, false);
        if (Ret.code == 1)
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000258, "玩家已放弃购买保险"));
        }
    }

    public void OnInsuranceChangeOutsRes(Pack pack)
    {
        GameProtocol.InsuranceChangeOuts_Res Ret = pack.GetMessage<GameProtocol.InsuranceChangeOuts_Res>();
        // Only failures are acted on. The outs list reaches RoomMgr through the
        // InsuranceChangeOuts broadcast handled next.
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
    }

    public void OnInsuranceChangeOuts(Pack pack)
    {
        GameProtocol.InsuranceChangeOuts Ret = pack.GetMessage<GameProtocol.InsuranceChangeOuts>();
        Singleton<RoomMgr>.Instance.OnInsuranceChangeOuts(pack.RoomIdx, Ret.lst_outs);
    }

    public void OnInsuranceChangeNumRes(Pack pack)
    {
        GameProtocol.InsuranceChangeNum_Res Ret = pack.GetMessage<GameProtocol.InsuranceChangeNum_Res>();
        // Only failures are acted on. The new buy amount reaches RoomMgr through the
        // InsuranceChangeNum broadcast handled next.
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
    }

    public void OnInsuranceChangeNum(Pack pack)
    {
        GameProtocol.InsuranceChangeNum Ret = pack.GetMessage<GameProtocol.InsuranceChangeNum>();
        Singleton<RoomMgr>.Instance.OnInsuranceChangeBuyValue(pack.RoomIdx, Ret.buy_num);
    }

    public void OnInsuranceApplyDelayRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.InsuranceApplyDelay_Res Ret = pack.GetMessage<GameProtocol.InsuranceApplyDelay_Res>();
        if (Ret.code == 0)
        {
            // -1 as the cost is passed for the broadcast form below. Only the player's own reply
            // passes the next delay cost.
            Singleton<RoomMgr>.Instance.NoteAddInsuranceTime(pack.RoomIdx, Ret.timeout, Ret.next_delay_cost);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
    }

    public void OnInsuranceApplyDelay(Pack pack)
    {
        GameProtocol.InsuranceApplyDelay Ret = pack.GetMessage<GameProtocol.InsuranceApplyDelay>();
        Singleton<RoomMgr>.Instance.NoteAddInsuranceTime(pack.RoomIdx, Ret.timeout, -1);
    }

    public void OnShowPubPokerRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ShowPubPoker_Res Ret = pack.GetMessage<GameProtocol.ShowPubPoker_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
            // After a failed reveal, the check-next control is hidden on the game form if that
            // form exists.
            UIGame form = UIFormManager.GetForm<UIGame>();
            if (form != null)
            {
                form.HideCheckNext();
            }
        }
    }

    public void OnShowPubPokerMatchRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ShowPubPokerMatch_Res Ret = pack.GetMessage<GameProtocol.ShowPubPokerMatch_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
            // The match version uses the same recovery on the same UIGame form.
            UIGame form = UIFormManager.GetForm<UIGame>();
            if (form != null)
            {
                form.HideCheckNext();
            }
        }
    }

    public void OnBCDeuceSeven(Pack pack)
    {
        GameProtocol.BCDeuceSeven Ret = pack.GetMessage<GameProtocol.BCDeuceSeven>();
        Singleton<RoomMgr>.Instance.OnGetBCDeuceSevenMsg(pack.RoomIdx, Ret);
    }

    public void OnRubApplyRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.RubApply_Res Ret = pack.GetMessage<GameProtocol.RubApply_Res>();
        // Rub requests report only failures. The rub data reaches RoomMgr through the RubBegin
        // broadcast.
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
    }

    public void OnRubBegin(Pack pack)
    {
        GameProtocol.RubBegin Ret = pack.GetMessage<GameProtocol.RubBegin>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000320, "搓牌失败"), Ret.code);
        }
        else
        {
            Singleton<RoomMgr>.Instance.OnGetShowRubInfo(pack.RoomIdx, Ret);
        }
    }

    public void OnRubTimeOut(Pack pack)
    {
        GameProtocol.RubTimeOut Ret = pack.GetMessage<GameProtocol.RubTimeOut>();
        // A nonzero code shows the error and skips the RoomMgr call.
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000320, "搓牌失败"), Ret.code);
        }
        else
        {
            Singleton<RoomMgr>.Instance.OnRubTimeOut(pack.RoomIdx);
        }
    }

    public void OnRubChangeCardPosRes(Pack pack)
    {
        GameProtocol.RubChangeCardPos_Res Ret = pack.GetMessage<GameProtocol.RubChangeCardPos_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000320, "搓牌失败"), Ret.code);
        }
    }

    public void OnRubChangeCardPos(Pack pack)
    {
        GameProtocol.RubChangeCardPos Ret = pack.GetMessage<GameProtocol.RubChangeCardPos>();
        Singleton<RoomMgr>.Instance.OnGetNewRubPos(pack.RoomIdx, Ret);
    }

    public void OnRubShowCardRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.RubShowCard_Res Ret = pack.GetMessage<GameProtocol.RubShowCard_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
        else
        {
            // A successful reveal of the player's own card calls the same RoomMgr.OnRubTimeOut as
            // the timeout and the RubShowCard broadcast.
            Singleton<RoomMgr>.Instance.OnRubTimeOut(pack.RoomIdx);
        }
    }

    public void OnRubShowCard(Pack pack)
    {
        // The RubShowCard broadcast is not decoded. Only the room index is used.
        Singleton<RoomMgr>.Instance.OnRubTimeOut(pack.RoomIdx);
    }

    public void OnLoginQueueRes(Pack pack)
    {
        GameProtocol.LoginQueue_Res Ret = pack.GetMessage<GameProtocol.LoginQueue_Res>();
        // Code 601000 means the login is queued and carries the queue numbers. Code 0 means the
        // queue was left and the wait block is hidden. Only other codes are shown as errors.
        if (Ret.code == 601000)
        {
            // LoginMgr receives limit_a, limit_b, scan_cd and curr_set unchanged. The wait block
            // is not hidden while the login is queued.
            m_client.mLoginMgr.OnOnLoginQueueRes(Ret.limit_a, Ret.limit_b, Ret.scan_cd, Ret.curr_set);
        }
        else if (Ret.code == 0)
        {
            UIWaitBlock.HideUI();
            m_client.mLoginMgr.OnCancelQueue();
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
    }

    public void OnLoginQueue(Pack pack)
    {
        GameProtocol.LoginQueue Ret = pack.GetMessage<GameProtocol.LoginQueue>();
        // Queue movement broadcasts pass move_set to LoginMgr without a code check.
        m_client.mLoginMgr.OnLoginQueueChange(Ret.move_set);
    }

    public void OnCreateGameRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.CreateGame_Res Ret = pack.GetMessage<GameProtocol.CreateGame_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(21000011, "创建比赛失败"), Ret.code);
        }
        else
        {
            // GameMgr gets the new match's base info and options for the match in the pack.
            Singleton<GameMgr>.Instance.OnCreatrGameSuccess(pack.RoomIdx, Ret.base_info, Ret.options);
        }
    }

    public void OnCancelGameRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.CancelGame_Res Ret = pack.GetMessage<GameProtocol.CancelGame_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
        else
        {
            // false and null mark the creator's own cancel. The CancelGame broadcast passes true
            // and the match name.
            Singleton<GameMgr>.Instance.OnCacelGameSuccess(pack.RoomIdx, false, null);
        }
    }

    public void OnCancelGame(Pack pack)
    {
        GameProtocol.CancelGame Ret = pack.GetMessage<GameProtocol.CancelGame>();
        Singleton<GameMgr>.Instance.OnCacelGameSuccess(pack.RoomIdx, true, Ret.match_name);
        // A cancelled match is also removed from the discover list, using the pack's room index.
        ClubManager.Instance.RemoveDiscoverRun(pack.RoomIdx);
    }

    public void OnApplyJoinGameRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ApplyJoinGame_Res Ret = pack.GetMessage<GameProtocol.ApplyJoinGame_Res>();
        if (Ret.code == 0)
        {
            // A normal sign-in passes false and the table id from the reply.
            Singleton<GameMgr>.Instance.OnSignInSuccess(pack.RoomIdx, false, Ret.table_id);
        }
        else if (Ret.code == 207011)
        {
            // Code 207011 is not shown as an error. GameMgr receives true and table -1 instead.
            Singleton<GameMgr>.Instance.OnSignInSuccess(pack.RoomIdx, true, -1);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
    }

    public void OnCancelJoinGameRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.CancelJoinGame_Res Ret = pack.GetMessage<GameProtocol.CancelJoinGame_Res>();
        if (Ret.code == 0)
        {
            Singleton<GameMgr>.Instance.OnCancelSignInSuccess(pack.RoomIdx);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
    }

    public void OnApplyJoinGame(Pack pack)
    {
        GameProtocol.ApplyJoinGame Ret = pack.GetMessage<GameProtocol.ApplyJoinGame>();
        // Code 0 calls OnCreaterReturn with true and the table id, and 103000 with false and -1.
        // Any other code is ignored without a message.
        if (Ret.code == 0)
        {
            Singleton<GameMgr>.Instance.OnCreaterReturn(pack.RoomIdx, true, Ret.match_name, Ret.table_id);
        }
        else if (Ret.code == 103000)
        {
            Singleton<GameMgr>.Instance.OnCreaterReturn(pack.RoomIdx, false, Ret.match_name, -1);
        }
    }

    public void OnApplySignUPReq(Pack pack)
    {
        GameProtocol.ApplySignUP_Req Ret = pack.GetMessage<GameProtocol.ApplySignUP_Req>();
        // Sign-up requests carry the applicant info, the invitation and the match name to GameMgr
        // without a code check.
        Singleton<GameMgr>.Instance.OnReceiveSingInReq(pack.RoomIdx, Ret.applyer_info, Ret.invitation, Ret.match_name);
    }

    public void OnRefreshPlayerListRes(Pack pack)
    {
        GameProtocol.RefreshPlayerList_Res Ret = pack.GetMessage<GameProtocol.RefreshPlayerList_Res>();
        if (Ret.code == 0)
        {
            Singleton<GameMgr>.Instance.RushPlayerList(pack.RoomIdx, Ret, false);
        }
        else if (Ret.code == 103003)
        {
            // Besides 0, code 103003 is handled: the current server time is stored as the last
            // player-list change time, and the list call gets true. Other codes are ignored.
            Singleton<GameMgr>.Instance.GetCurLastPlayerListChangeTime = Singleton<ServerTime>.Instance.CurServerTime;
            Singleton<GameMgr>.Instance.RushPlayerList(pack.RoomIdx, Ret, true);
        }
    }

    public void OnRefreshTableSimpListRes(Pack pack)
    {
        GameProtocol.RefreshTableSimpList_Res Ret = pack.GetMessage<GameProtocol.RefreshTableSimpList_Res>();
        if (Ret.code == 0)
        {
            Singleton<GameMgr>.Instance.RushTableInfoList(pack.RoomIdx, Ret.table_list);
        }
        else if (Ret.code == 103003)
        {
            // OnEnterTableRes sends the stamp saved here as local_t when it asks for the table
            // list again after code 207013. A null table list is passed in this case.
            Singleton<GameMgr>.Instance.GetCurLastTablesChangeTime = Singleton<ServerTime>.Instance.CurServerTime;
            Singleton<GameMgr>.Instance.RushTableInfoList(pack.RoomIdx, null);
        }
    }

    public void OnMatchCancelCondition(Pack pack)
    {
        GameProtocol.MatchCancel_Condition Ret = pack.GetMessage<GameProtocol.MatchCancel_Condition>();
        Singleton<GameMgr>.Instance.GameCancel(pack.RoomIdx, Ret.match_name);
    }

    public void OnEnterTableRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.EnterTable_Res Ret = pack.GetMessage<GameProtocol.EnterTable_Res>();
        if (Ret.code == 0)
        {
            Singleton<GameMgr>.Instance.EnterTableSuccess(pack.RoomIdx, Ret.info, Ret.lookers);
        }
        else
        {
            // Code 207013 without a pending invitation asks again for the table list. The request
            // sends the last known change time, or 0 if none has been recorded. With a pending
            // invitation, the invitation is cleared and the open game screen is closed. The error
            // is shown in every case.
            if (LoginMgr.iTempInvitationCode == -1)
            {
                if (Ret.code == 207013)
                {
                    int iLocalTime = 0;
                    // Example: a stored stamp of 0 or less sends local_t 0, and a stored stamp of
                    // 5000 sends 5000.
                    if (Singleton<GameMgr>.Instance.GetCurLastTablesChangeTime > 0)
                    {
                        iLocalTime = Singleton<GameMgr>.Instance.GetCurLastTablesChangeTime;
                    }
                    GameProtocol.RefreshTableSimpList_Req proto = new GameProtocol.RefreshTableSimpList_Req();
                    proto.local_t = iLocalTime;
                    // Unlike the other requests sent in this class, this one is sent with the
                    // pack's room index.
                    NetUtility.Send<GameProtocol.RefreshTableSimpList_Req>(proto, pack.RoomIdx, 2, string.Empty);
                }
            }
            else
            {
                LoginMgr.iTempInvitationCode = -1;
                UIGame form = UIFormManager.GetForm<UIGame>();
                if (form != null && form.IsShowed())
                {
                    Singleton<GameMgr>.Instance.ClearData();
                    form.OnClose();
                }
            }
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
    }

    public void OnShowPokerMatchRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ShowPokerMatch_Res Ret = pack.GetMessage<GameProtocol.ShowPokerMatch_Res>();
        if (Ret.code == 0)
        {
            Singleton<GameMgr>.Instance.OnShowPokerSuccess(pack.RoomIdx, Ret.table_id, Ret.which_card, Ret.is_show);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000108, "秀牌失败"), Ret.code);
        }
    }

    public void OnShowPokerMatch(Pack pack)
    {
        GameProtocol.ShowPokerMatch Ret = pack.GetMessage<GameProtocol.ShowPokerMatch>();
        Singleton<GameMgr>.Instance.OnOtherRoleShow(pack.RoomIdx, Ret.table_id, Ret.pos_id, Ret.hand1, Ret.hand2, Ret.hand3, Ret.hand4, Ret.time);
    }

    public void OnBCTableInfo(Pack pack)
    {
        GameProtocol.BCTableInfo Ret = pack.GetMessage<GameProtocol.BCTableInfo>();
        Singleton<GameMgr>.Instance.OnBCTableInfo(pack.RoomIdx, Ret.info, Ret.time);
    }

    public void OnNoticeMatchStart(Pack pack)
    {
        GameProtocol.NoticeMatchStart Ret = pack.GetMessage<GameProtocol.NoticeMatchStart>();
        Singleton<GameMgr>.Instance.OnNoticeMatchStart(pack.RoomIdx, Ret.table_id, Ret.match_name, Ret.invitation, Ret.table_list, Ret.start_t);
    }

    public void OnNoticeJoinGame(Pack pack)
    {
        GameProtocol.NoticeJoinGame Ret = pack.GetMessage<GameProtocol.NoticeJoinGame>();
        Singleton<GameMgr>.Instance.OnNoticeOtherSignIn(pack.RoomIdx, Ret.role_info, Ret.is_join);
    }

    public void OnSendFaceInTableRes(Pack pack)
    {
        GameProtocol.SendFaceInTable_Res Ret = pack.GetMessage<GameProtocol.SendFaceInTable_Res>();
        if (Ret.code != 0)
        {
            // Table emoticon failures reuse the same error text as room chat.
            ShowErrorCode(StringUtility.Localize(20000116, "表情发送失败"), Ret.code);
        }
    }

    public void OnSendFaceInTable(Pack pack)
    {
        GameProtocol.SendFaceInTable Ret = pack.GetMessage<GameProtocol.SendFaceInTable>();
        Singleton<GameMgr>.Instance.OnSendFaceInSng(pack.RoomIdx, Ret);
    }

    public void OnSendActonInTableRes(Pack pack)
    {
        GameProtocol.SendActonInTable_Res Ret = pack.GetMessage<GameProtocol.SendActonInTable_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(21000062, "动作发送失败"), Ret.code);
        }
    }

    public void OnSendActonInTable(Pack pack)
    {
        GameProtocol.SendActonInTable Ret = pack.GetMessage<GameProtocol.SendActonInTable>();
        Singleton<GameMgr>.Instance.OnSendActionInSng(pack.RoomIdx, Ret);
    }

    public void OnChatInTableRes(Pack pack)
    {
        GameProtocol.ChatInTable_Res Ret = pack.GetMessage<GameProtocol.ChatInTable_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(21000063, "发送语音失败"), Ret.code);
        }
    }

    public void OnChatInTable(Pack pack)
    {
        GameProtocol.ChatInTable Ret = pack.GetMessage<GameProtocol.ChatInTable>();
        Singleton<GameMgr>.Instance.OnChatInSng(pack.RoomIdx, Ret);
    }

    public void OnClubNoticSelfHelpRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ClubNoticSelfHelp_Res Ret = pack.GetMessage<GameProtocol.ClubNoticSelfHelp_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000358, "推送消息发送失败"), Ret.code);
        }
        else
        {
            // A successful note is passed to UIClubNote through UIFormManager.GetForm rather than
            // a scene search.
            UIClubNote form = UIFormManager.GetForm<UIClubNote>();
            if (form != null)
            {
                form.OnSendNoteSuccess();
            }
        }
    }

    public void OnSuspendGameRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.SuspendGame_Res Ret = pack.GetMessage<GameProtocol.SuspendGame_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
        else
        {
            // For both suspend and restart, the owner's reply and the broadcast call the same
            // GameMgr method, so the local view changes the same way in both cases.
            Singleton<GameMgr>.Instance.OnSuspendGame(pack.RoomIdx);
        }
    }

    public void OnSuspendGame(Pack pack)
    {
        Singleton<GameMgr>.Instance.OnSuspendGame(pack.RoomIdx);
    }

    public void OnRestartGameRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.RestartGame_Res Ret = pack.GetMessage<GameProtocol.RestartGame_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
        else
        {
            Singleton<GameMgr>.Instance.OnRestartGame(pack.RoomIdx, Ret.cur_breaks_t, Ret.cur_level_t);
        }
    }

    public void OnRestartGame(Pack pack)
    {
        GameProtocol.RestartGame Ret = pack.GetMessage<GameProtocol.RestartGame>();
        Singleton<GameMgr>.Instance.OnRestartGame(pack.RoomIdx, Ret.cur_breaks_t, Ret.cur_level_t);
    }

    public void OnBCMatchResult(Pack pack)
    {
        GameProtocol.BCMatchResult Ret = pack.GetMessage<GameProtocol.BCMatchResult>();
        Singleton<GameMgr>.Instance.OnSngGameOver(pack.RoomIdx, Ret.result);
        // The SNG task for this match is removed after GameMgr has handled the result.
        Singleton<PlayerMain>.Instance.RemoveSNGGameTask(pack.RoomIdx);
    }

    public void OnNoticeLevelChange(Pack pack)
    {
        GameProtocol.NoticeLevelChange Ret = pack.GetMessage<GameProtocol.NoticeLevelChange>();
        Singleton<GameMgr>.Instance.OnSngLevelChange(pack.RoomIdx, Ret.level, Ret.level_t);
    }

    public void OnNoticeBreak(Pack pack)
    {
        GameProtocol.NoticeBreak Ret = pack.GetMessage<GameProtocol.NoticeBreak>();
        Singleton<GameMgr>.Instance.OnSngBreak(pack.RoomIdx, Ret.from_t, Ret.to_t);
    }

    public void OnNoticePlayerFrom(Pack pack)
    {
        GameProtocol.NoticePlayerFrom Ret = pack.GetMessage<GameProtocol.NoticePlayerFrom>();
        // The leave notice also names the table the player moves to.
        Singleton<GameMgr>.Instance.OnRoleLevelTable(pack.RoomIdx, Ret.table_id, Ret.role_id, Ret.to_table_id);
    }

    public void OnNoticePlayerTo(Pack pack)
    {
        GameProtocol.NoticePlayerTo Ret = pack.GetMessage<GameProtocol.NoticePlayerTo>();
        Singleton<GameMgr>.Instance.OnRoleEnterTable(pack.RoomIdx, Ret.table_id, Ret.role_id, Ret.pos_id, Ret.jetton, Ret.time);
    }

    public void OnNoticeSplitTable(Pack pack)
    {
        GameProtocol.NoticeSplitTable Ret = pack.GetMessage<GameProtocol.NoticeSplitTable>();
        // A split table is closed in GameMgr together with the updated table list.
        Singleton<GameMgr>.Instance.OnTableClose(pack.RoomIdx, Ret.table_id, Ret.table_list);
    }

    public void OnNoticePlayerFinish(Pack pack)
    {
        GameProtocol.NoticePlayerFinish Ret = pack.GetMessage<GameProtocol.NoticePlayerFinish>();
        Singleton<GameMgr>.Instance.OnMainRoleFinish(pack.RoomIdx, Ret.rank);
    }

    public void OnBuilderSetBanRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.BuilderSetBan_Res Ret = pack.GetMessage<GameProtocol.BuilderSetBan_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
        else
        {
            Singleton<GameMgr>.Instance.OnBulidSetBanSuccess(pack.RoomIdx, Ret.role_id, Ret.ban);
        }
    }

    public void OnBuilderSetBan(Pack pack)
    {
        GameProtocol.BuilderSetBan Ret = pack.GetMessage<GameProtocol.BuilderSetBan>();
        // The broadcast form has no role id field, so the ban is applied to the local player.
        Singleton<GameMgr>.Instance.OnBulidSetBanSuccess(pack.RoomIdx, AvatarUtility.GetPlayerID(), Ret.ban);
    }

    public void OnBuilderSetGlobalBanRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.BuilderSetGlobalBan_Res Ret = pack.GetMessage<GameProtocol.BuilderSetGlobalBan_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
        else
        {
            // false marks the builder's own change and true marks the broadcast.
            Singleton<GameMgr>.Instance.OnChangeSpeekBan(pack.RoomIdx, Ret.ban, false);
        }
    }

    public void OnBuilderSetGlobalBan(Pack pack)
    {
        GameProtocol.BuilderSetGlobalBan Ret = pack.GetMessage<GameProtocol.BuilderSetGlobalBan>();
        Singleton<GameMgr>.Instance.OnChangeSpeekBan(pack.RoomIdx, Ret.ban, true);
    }

    public void OnBuilderStartGameRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.BuilderStartGame_Res Ret = pack.GetMessage<GameProtocol.BuilderStartGame_Res>();
        if (Ret.code != 0)
        {
            // Success has no local effect here.
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
    }

    public void OnCancelAutoOperRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.CancelAutoOper_Res Ret = pack.GetMessage<GameProtocol.CancelAutoOper_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
        else
        {
            // A successful cancel clears auto status for the table in the reply. The
            // CancelAutoOper broadcast marks one seat as not automatic, and NoticePlayerAuto can
            // set it either way through is_auto.
            Singleton<GameMgr>.Instance.CancelAutoStatus(pack.RoomIdx, Ret.table_id);
        }
    }

    public void OnCancelAutoOper(Pack pack)
    {
        GameProtocol.CancelAutoOper Ret = pack.GetMessage<GameProtocol.CancelAutoOper>();
        Singleton<GameMgr>.Instance.BeNotePosLeveChangeStatusChanged(pack.RoomIdx, Ret.table_id, Ret.pos_id, false);
    }

    public void OnNoticePlayerAuto(Pack pack)
    {
        GameProtocol.NoticePlayerAuto Ret = pack.GetMessage<GameProtocol.NoticePlayerAuto>();
        Singleton<GameMgr>.Instance.BeNotePosLeveChangeStatusChanged(pack.RoomIdx, Ret.table_id, Ret.pos_id, Ret.is_auto);
    }

    public void OnNoticeMoneyRound(Pack pack)
    {
        // The money-round notice is shown only for the match that is currently open.
        if (pack.RoomIdx == Singleton<GameMgr>.Instance.GetCurGameIDX)
        {
            string strNotice = StringUtility.Localize(21000145, "恭喜各位玩家进入本次比赛的奖励圈！");
            UITopNotice.AddNotice_GameTimer(strNotice);
        }
    }

    public void OnNoticeAddPlayerOrDesk(Pack pack)
    {
        GameProtocol.NoticeAddPlayerOrDesk Ret = pack.GetMessage<GameProtocol.NoticeAddPlayerOrDesk>();
        Singleton<GameMgr>.Instance.NoteAddPlayerOrDesk(pack.RoomIdx, Ret);
    }

    public void OnNoticeLookerInTable(Pack pack)
    {
        GameProtocol.NoticeLookerInTable Ret = pack.GetMessage<GameProtocol.NoticeLookerInTable>();
        Singleton<GameMgr>.Instance.NoteLookerIn(pack.RoomIdx, Ret.looker);
    }

    public void OnNoticeLookerOutTable(Pack pack)
    {
        GameProtocol.NoticeLookerOutTable Ret = pack.GetMessage<GameProtocol.NoticeLookerOutTable>();
        Singleton<GameMgr>.Instance.NoteLookerOut(pack.RoomIdx, Ret.role_id);
    }

    public void OnNoticeNewerInMatch(Pack pack)
    {
        GameProtocol.NoticeNewerInMatch Ret = pack.GetMessage<GameProtocol.NoticeNewerInMatch>();
        Singleton<GameMgr>.Instance.NoticeNewPlayerInMatch(pack.RoomIdx, Ret.role_info);
    }

    public void OnNoticeStartMyTable(Pack pack)
    {
        // These notices carry no decoded data. Only the pack's room index is used.
        Singleton<GameMgr>.Instance.NoticePlayerTableStart(pack.RoomIdx);
    }

    public void OnNoticeBuyinOver(Pack pack)
    {
        Singleton<GameMgr>.Instance.OnNoticeBuyinOver(pack.RoomIdx);
    }

    public void OnNoticeMatchOverToAll(Pack pack)
    {
        GameProtocol.NoticeMatchOverToAll Ret = pack.GetMessage<GameProtocol.NoticeMatchOverToAll>();
        // The dissolution notice is stored as a player message with the match name filled in and
        // the client's server time.
        string strNotice = StringUtility.Localize(21000023, "SNG赛事{0}已被解散，您的报名费已经退回。");
        GameProtocol.ClubNoticeMsg msg = new GameProtocol.ClubNoticeMsg();
        msg.type = GameProtocol.ClubNoticeType.CNT_OTHER_NOTICE;
        msg.notification = string.Format(strNotice, Ret.m_name);
        msg.time = Singleton<ServerTime>.Instance.CurServerTime;
        MeManager.Instance.AddMineMsg(msg);
    }

    public void OnConsumePropRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ConsumeProp_Res Ret = pack.GetMessage<GameProtocol.ConsumeProp_Res>();
        if (Ret.code != 0)
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
        else
        {
            // PlayerMain is told which prop type was consumed.
            Singleton<PlayerMain>.Instance.OnConsumePropRes(Ret.type);
        }
    }

    public void OnGetClubFundRes(Pack pack)
    {
        GameProtocol.GetClubFund_Res Ret = pack.GetMessage<GameProtocol.GetClubFund_Res>();
        if (Ret.code == 0)
        {
            // Fund events go to ClubManager by club id. Failures are silent, and the wait block is
            // not touched.
            ClubManager.Instance.ChangeClubFoundLogs(Ret.club_id, Ret.fund_events);
        }
    }

    public void OnClubBuyFundRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.ClubBuyFund_Res Ret = pack.GetMessage<GameProtocol.ClubBuyFund_Res>();
        if (Ret.code == 0)
        {
            // Both the buy reply and the send reply pass the new fund event and the updated club
            // info.
            ClubManager.Instance.OnBuyFoundSuccess(Ret.fund_event, Ret.clubinfo);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
    }

    public void OnSendClubFundRes(Pack pack)
    {
        UIWaitBlock.HideUI();
        GameProtocol.SendClubFund_Res Ret = pack.GetMessage<GameProtocol.SendClubFund_Res>();
        if (Ret.code == 0)
        {
            ClubManager.Instance.OnSendClubFundSuccess(Ret.fund_event, Ret.clubinfo);
        }
        else
        {
            ShowErrorCode(StringUtility.Localize(20000257, "操作失败"), Ret.code);
        }
    }

    public void OnNoticeClubBan(Pack pack)
    {
        GameProtocol.NoticeClubBan Ret = pack.GetMessage<GameProtocol.NoticeClubBan>();
        // Club ban notices are passed whole to ClubManager without a code check.
        ClubManager.Instance.OnNoticeClubBan(Ret);
    }
}
