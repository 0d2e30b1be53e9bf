using System;

public class MsgMapping
{
    /// <summary>
    /// Name-to-code table; keys are message name strings and values are boxed GameProtocol.MsgCode
    /// values. Both tables are static and only filled by BuildMsgMapping.
    /// </summary>
    static System.Collections.Hashtable m_MappingMsgNameType = new System.Collections.Hashtable();
    /// <summary>
    /// Code-to-name table; keys are boxed GameProtocol.MsgCode values, so a lookup must pass a
    /// MsgCode, not a plain int, to find an entry.
    /// </summary>
    static System.Collections.Hashtable m_MappingMsgTypeName = new System.Collections.Hashtable();

    /// <summary>
    /// Fills both tables from scratch. Every name and every code must appear at most once, because
    /// AddMapping uses Hashtable.Add, which throws ArgumentException on a repeated key. A throw
    /// stops the build partway, leaving only the entries added before it.
    /// </summary>
    public static void BuildMsgMapping()
    {
        // Clearing both tables first lets this method run more than once without the second run
        // throwing on keys it already added.
        m_MappingMsgNameType.Clear();
        m_MappingMsgTypeName.Clear();
        // The string name is what callers pass to GetIdByName and what GetNameByid returns; it
        // does not have to match the enum member name, as here where "Login_Req" maps to
        // UserLogin_Req.
        AddMapping("Login_Req", GameProtocol.MsgCode.UserLogin_Req);
        AddMapping("Login_Res", GameProtocol.MsgCode.UserLogin_Res);

        AddMapping("CreateRoom_Req", GameProtocol.MsgCode.CreateRoom_Req);
        AddMapping("CreateRoom_Res", GameProtocol.MsgCode.CreateRoom_Res);

        AddMapping("BuyJettons_Req", GameProtocol.MsgCode.BuyJettons_Req);
        AddMapping("BuyJettons_Res", GameProtocol.MsgCode.BuyJettons_Res);
        // A name without _Req or _Res gets its own code, separate from the request and response
        // pair, so all three entries must stay distinct.
        AddMapping("BuyJettons", GameProtocol.MsgCode.BuyJettons);

        //C-S
        AddMapping("OperGame_Req", GameProtocol.MsgCode.OperGame_Req); 
        AddMapping("OperGame_Res", GameProtocol.MsgCode.OperGame_Res);
        //S-C
        AddMapping("OperGame", GameProtocol.MsgCode.OperGame); 

        //明牌发牌 S-C
        AddMapping("Deal",      GameProtocol.MsgCode.Deal);

        //聊天
        AddMapping("ChatInRoom_Req", GameProtocol.MsgCode.ChatInRoom_Req);
        AddMapping("ChatInRoom_Res", GameProtocol.MsgCode.ChatInRoom_Res);
        AddMapping("ChatInRoom",    GameProtocol.MsgCode.ChatInRoom); 

        //OperOption
        AddMapping("OperOption_Req", GameProtocol.MsgCode.OperOption_Req);
        AddMapping("OperOption_Res", GameProtocol.MsgCode.OperOption_Res);
        AddMapping("OperOption",    GameProtocol.MsgCode.OperOption); 

        //包桌常用callmenu
        AddMapping("HouseOwnerOper_Req", GameProtocol.MsgCode.HouseOwnerOper_Req);
        AddMapping("HouseOwnerOper_Res", GameProtocol.MsgCode.HouseOwnerOper_Res);
        AddMapping("HouseOwnerOper",     GameProtocol.MsgCode.HouseOwnerOper);

        AddMapping("GetOtherInfo_Req", GameProtocol.MsgCode.GetOtherInfo_Req);
        AddMapping("GetOtherInfo_Res", GameProtocol.MsgCode.GetOtherInfo_Res);

        AddMapping("GetRoomInfo_Req",   GameProtocol.MsgCode.GetRoomInfo_Req);
        AddMapping("GetRoomInfo_Res",   GameProtocol.MsgCode.GetRoomInfo_Res);
        AddMapping("BroadcastRoomInfo", GameProtocol.MsgCode.BroadcastRoomInfo);

        AddMapping("EnterRoom", GameProtocol.MsgCode.EnterRoom); 

        AddMapping("BroadcastSettle", GameProtocol.MsgCode.BroadcastSettle); 
        AddMapping("SetRoleInfo_Req", GameProtocol.MsgCode.SetRoleInfo_Req);

        AddMapping("SetRoleInfo_Res", GameProtocol.MsgCode.SetRoleInfo_Res);
        AddMapping("StoreBuyGoods_Req", GameProtocol.MsgCode.StoreBuyGoods_Req);
        AddMapping("StoreBuyGoods_Res", GameProtocol.MsgCode.StoreBuyGoods_Res);

        AddMapping("GetClubList_Req", GameProtocol.MsgCode.GetClubList_Req);
        AddMapping("GetClubList_Res", GameProtocol.MsgCode.GetClubList_Res);

        AddMapping("CreateClub_Req", GameProtocol.MsgCode.CreateClub_Req);
        AddMapping("CreateClub_Res", GameProtocol.MsgCode.CreateClub_Res);
       
        AddMapping("LookupClub_Req",GameProtocol.MsgCode.LookupClub_Req);
        AddMapping("LookupClub_Res",GameProtocol.MsgCode.LookupClub_Res);

        AddMapping("ApplyClub_Req", GameProtocol.MsgCode.ApplyClub_Req);
        AddMapping("ApplyClub_Res", GameProtocol.MsgCode.ApplyClub_Res);
        AddMapping("ApplyClub",    GameProtocol.MsgCode.ApplyClub);

        AddMapping("VerifyJoinClub_Req", GameProtocol.MsgCode.VerifyJoinClub_Req);
        AddMapping("VerifyJoinClub_Res", GameProtocol.MsgCode.VerifyJoinClub_Res);
        AddMapping("VerifyJoinClub",   GameProtocol.MsgCode.VerifyJoinClub);

        AddMapping("GetClubMember_Req", GameProtocol.MsgCode.GetClubMember_Req);
        AddMapping("GetClubMember_Res", GameProtocol.MsgCode.GetClubMember_Res);

        AddMapping("ModifyClubInfo_Req",GameProtocol.MsgCode.ModifyClubInfo_Req);
        AddMapping("ModifyClubInfo_Res",GameProtocol.MsgCode.ModifyClubInfo_Res);
        AddMapping("ModifyClubInfo",    GameProtocol.MsgCode.ModifyClubInfo);

        AddMapping("KickCLub_Req", GameProtocol.MsgCode.KickCLub_Req);
        AddMapping("KickCLub_Res", GameProtocol.MsgCode.KickCLub_Res);

        AddMapping("AdvancementClubMem_Req", GameProtocol.MsgCode.AdvancementClubMem_Req);
        AddMapping("AdvancementClubMem_Res", GameProtocol.MsgCode.AdvancementClubMem_Res);
        AddMapping("AdvancementClubMem",     GameProtocol.MsgCode.AdvancementClubMem);

        AddMapping("ExitClub_Req", GameProtocol.MsgCode.ExitClub_Req);
        AddMapping("ExitClub_Res", GameProtocol.MsgCode.ExitClub_Res);

        AddMapping("BroadcastMemChange", GameProtocol.MsgCode.BroadcastMemChange);

        // Lookups are case-sensitive, so callers must use "ChatInCLub_Req" spelled exactly as
        // registered here, while its response is registered as "ChatInClub_Res".
        AddMapping("ChatInCLub_Req", GameProtocol.MsgCode.ChatInCLub_Req);
        AddMapping("ChatInClub_Res", GameProtocol.MsgCode.ChatInClub_Res);
        AddMapping("ChatInClub",     GameProtocol.MsgCode.ChatInClub);
        AddMapping("PushClubChatHistory",     GameProtocol.MsgCode.PushClubChatHistory);

        AddMapping("GetHistoryChatInClub_Req", GameProtocol.MsgCode.GetHistoryChatInClub_Req);
        AddMapping("GetHistoryChatInClub_Res", GameProtocol.MsgCode.GetHistoryChatInClub_Res);

        AddMapping("GetVoiceInCLub_Req", GameProtocol.MsgCode.GetVoiceInCLub_Req);
        AddMapping("GetVoiceInCLub_Res", GameProtocol.MsgCode.GetVoiceInCLub_Res);

        AddMapping("GetGameInClubRuning_Req", GameProtocol.MsgCode.GetGameInClubRuning_Req);
        AddMapping("GetGameInClubRuning_Res", GameProtocol.MsgCode.GetGameInClubRuning_Res);

        AddMapping("BroadCreateRoom",GameProtocol.MsgCode.BroadCreateRoom);
        AddMapping("PushNotification", GameProtocol.MsgCode.PushNotification);

        AddMapping("BCCloseRoom_InClub",GameProtocol.MsgCode.BCCloseRoom_InClub);

        AddMapping("ModifyRoleName_Req", GameProtocol.MsgCode.ModifyRoleName_Req);
        AddMapping("ModifyRoleName_Res", GameProtocol.MsgCode.ModifyRoleName_Res);
        AddMapping("ModifyClubName_Req", GameProtocol.MsgCode.ModifyClubName_Req);
        AddMapping("ModifyClubName_Res", GameProtocol.MsgCode.ModifyClubName_Res);

        AddMapping("SyncTime_Req", GameProtocol.MsgCode.SyncTime_Req);
        AddMapping("SyncTime_Res", GameProtocol.MsgCode.SyncTime_Res);

        //权限：黑名单
        AddMapping("InsertBlackList_Req", GameProtocol.MsgCode.InsertBlackList_Req);
        AddMapping("InsertBlackList_Res", GameProtocol.MsgCode.InsertBlackList_Res);
        AddMapping("InsertBlackList",     GameProtocol.MsgCode.InsertBlackList);

        //操作限额
        AddMapping("ApplyMaxBuy_Req", GameProtocol.MsgCode.ApplyMaxBuy_Req);
        AddMapping("ApplyMaxBuy_Res", GameProtocol.MsgCode.ApplyMaxBuy_Res);

        AddMapping("ApplyMaxBuyToHouseOwner_Req", GameProtocol.MsgCode.ApplyMaxBuyToHouseOwner_Req);
        AddMapping("ApplyMaxBuyToHouseOwner_Res", GameProtocol.MsgCode.ApplyMaxBuyToHouseOwner_Res);

        //sitdown
        AddMapping("SitDown_Req", GameProtocol.MsgCode.SitDown_Req);
        AddMapping("SitDown_Res", GameProtocol.MsgCode.SitDown_Res);
        AddMapping("SitDown",   GameProtocol.MsgCode.SitDown);

        //公告类型
        AddMapping("PushDiscover", GameProtocol.MsgCode.PushDiscover);
        AddMapping("GetDiscoverRuning_Req", GameProtocol.MsgCode.GetDiscoverRuning_Req);
        AddMapping("GetDiscoverRuning_Res", GameProtocol.MsgCode.GetDiscoverRuning_Res);

        //GetHistoryRecord
        AddMapping("GetHistoryRecord_Req", GameProtocol.MsgCode.GetHistoryRecord_Req);
        AddMapping("GetHistoryRecord_Res", GameProtocol.MsgCode.GetHistoryRecord_Res);
        AddMapping("GetRoleHistoryRecordGeneral_Req", GameProtocol.MsgCode.GetRoleHistoryRecordGeneral_Req);
        AddMapping("GetRoleHistoryRecordGeneral_Res", GameProtocol.MsgCode.GetRoleHistoryRecordGeneral_Res);
        AddMapping("GetClubHistoryRecord_Req", GameProtocol.MsgCode.GetClubHistoryRecord_Req);
        AddMapping("GetClubHistoryRecord_Res", GameProtocol.MsgCode.GetClubHistoryRecord_Res);
        AddMapping("GetClubHistoryRecordGeneral_Req", GameProtocol.MsgCode.GetClubHistoryRecordGeneral_Req);
        AddMapping("GetClubHistoryRecordGeneral_Res", GameProtocol.MsgCode.GetClubHistoryRecordGeneral_Res);

        //GetGiftBagByCode
        AddMapping("GetGiftBagByCode_Req", GameProtocol.MsgCode.GetGiftBagByCode_Req);
        AddMapping("GetGiftBagByCode_Res", GameProtocol.MsgCode.GetGiftBagByCode_Res);

        //ApplyDelay
        AddMapping("ApplyDelay_Req",GameProtocol.MsgCode.ApplyDelay_Req);
        AddMapping("ApplyDelay_Res",GameProtocol.MsgCode.ApplyDelay_Res);
        AddMapping("ApplyDelay", GameProtocol.MsgCode.ApplyDelay);

        AddMapping("ShowPoker_Req", GameProtocol.MsgCode.ShowPoker_Req);
        AddMapping("ShowPoker_Res", GameProtocol.MsgCode.ShowPoker_Res);
        AddMapping("ShowPoker", GameProtocol.MsgCode.ShowPoker);

        //房主修改房间的大小盲注，补码区间，买入
        AddMapping("ChangeRoomSetup_Req", GameProtocol.MsgCode.ChangeRoomSetup_Req);
        AddMapping("ChangeRoomSetup_Res", GameProtocol.MsgCode.ChangeRoomSetup_Res);
        AddMapping("ChangeRoomSetup", GameProtocol.MsgCode.ChangeRoomSetup);

        //房主开启本局延迟发牌
        AddMapping("HODelayGame_Req",GameProtocol.MsgCode.HODelayGame_Req);
        AddMapping("HODelayGame_Res",GameProtocol.MsgCode.HODelayGame_Res);
        AddMapping("HODelayGame",GameProtocol.MsgCode.HODelayGame);
        AddMapping("Notice_BoardCast", GameProtocol.MsgCode.Notice_BoardCast);

        AddMapping("AwardCareerReward", GameProtocol.MsgCode.AwardCareerReward);

        AddMapping("Push_Client_Switch", GameProtocol.MsgCode.Push_Client_Switch);

        AddMapping("ChooseStraddle_Req", GameProtocol.MsgCode.ChooseStraddle_Req);
        AddMapping("ChooseStraddle_Res", GameProtocol.MsgCode.ChooseStraddle_Res);
        AddMapping("ChooseStraddle", GameProtocol.MsgCode.ChooseStraddle);

        AddMapping("PropsChange", GameProtocol.MsgCode.PropsChange);
        AddMapping("PropsVipChange", GameProtocol.MsgCode.PropsVipChange);

        //好友备注
        AddMapping("SetRemarks_Req", GameProtocol.MsgCode.SetRemarks_Req);
        AddMapping("SetRemarks_Res", GameProtocol.MsgCode.SetRemarks_Res);
        AddMapping("PushRemarks", GameProtocol.MsgCode.PushRemarks);
        //好友备注
        AddMapping("SetRemarksTag_Req", GameProtocol.MsgCode.SetRemarksTag_Req);
        AddMapping("SetRemarksTag_Res", GameProtocol.MsgCode.SetRemarksTag_Res);

        //对局单个分享
        AddMapping("BroadcastGameRecord", GameProtocol.MsgCode.BroadcastGameRecord);

        AddMapping("UploadingIcon_Req", GameProtocol.MsgCode.UploadingIcon_Req);
        AddMapping("UploadingIcon_Res", GameProtocol.MsgCode.UploadingIcon_Res);
        AddMapping("DownLoadIcon_Req", GameProtocol.MsgCode.DownLoadIcon_Req);
        AddMapping("DownLoadIcon_Res", GameProtocol.MsgCode.DownLoadIcon_Res);

        AddMapping("GetGameRecord_Req", GameProtocol.MsgCode.GetGameRecord_Req);
        AddMapping("GetGameRecord_Res", GameProtocol.MsgCode.GetGameRecord_Res);

        AddMapping("HOSetRoleMaxBuy_Req", GameProtocol.MsgCode.HOSetRoleMaxBuy_Req);
        AddMapping("HOSetRoleMaxBuy_Res", GameProtocol.MsgCode.HOSetRoleMaxBuy_Res);
        AddMapping("HOSetRoleMaxBuy", GameProtocol.MsgCode.HOSetRoleMaxBuy);

        AddMapping("BroadcastCloseRoom_HONotClick", GameProtocol.MsgCode.BroadcastCloseRoom_HONotClick);

        AddMapping("Logout_Req", GameProtocol.MsgCode.Logout_Req);
        AddMapping("Logout_Res", GameProtocol.MsgCode.Logout_Res);

        AddMapping("ApplyEnterRoom_Req", GameProtocol.MsgCode.ApplyEnterRoom_Req);
        AddMapping("ApplyEnterRoom_Res", GameProtocol.MsgCode.ApplyEnterRoom_Res);
        AddMapping("ApplyEnterRoom", GameProtocol.MsgCode.ApplyEnterRoom);

        AddMapping("GetRSTime_Req", GameProtocol.MsgCode.GetRSTime_Req);
        AddMapping("GetRSTime_Res", GameProtocol.MsgCode.GetRSTime_Res);

        AddMapping("HearBeat_Req", GameProtocol.MsgCode.HearBeat_Req);
        AddMapping("HearBeat_Res", GameProtocol.MsgCode.HearBeat_Res);

         AddMapping("CPing_Req", GameProtocol.MsgCode.CPing_Req);
        AddMapping("CPing_Res", GameProtocol.MsgCode.CPing_Res);
        //赠送金币
        AddMapping("Present_Req", GameProtocol.MsgCode.Present_Req);
        AddMapping("Present_Res", GameProtocol.MsgCode.Present_Res);

        AddMapping("Present_Notice", GameProtocol.MsgCode.Present_Notice);

        //保险
        AddMapping("InsuranceBegin", GameProtocol.MsgCode.InsuranceBegin);
        AddMapping("InsuranceTimeOut", GameProtocol.MsgCode.InsuranceTimeOut);
        AddMapping("InsuranceSettle", GameProtocol.MsgCode.InsuranceSettle);
        AddMapping("InsuranceConfirm_Req", GameProtocol.MsgCode.InsuranceConfirm_Req);
        // The name is registered as "InsuranceConFirm_Res" with a capital F, and GetIdByName only
        // finds it under that exact spelling.
        AddMapping("InsuranceConFirm_Res", GameProtocol.MsgCode.InsuranceConFirm_Res);
        AddMapping("InsuranceConfirm", GameProtocol.MsgCode.InsuranceConfirm);

        AddMapping("InsuranceChangeOuts_Req", GameProtocol.MsgCode.InsuranceChangeOuts_Req);
        AddMapping("InsuranceChangeOuts_Res", GameProtocol.MsgCode.InsuranceChangeOuts_Res);
        AddMapping("InsuranceChangeOuts", GameProtocol.MsgCode.InsuranceChangeOuts);

        AddMapping("InsuranceChangeNum_Req", GameProtocol.MsgCode.InsuranceChangeNum_Req);
        AddMapping("InsuranceChangeNum_Res", GameProtocol.MsgCode.InsuranceChangeNum_Res);
        AddMapping("InsuranceChangeNum", GameProtocol.MsgCode.InsuranceChangeNum);
        //购买保险申请延迟发牌
        AddMapping("InsuranceApplyDelay_Req", GameProtocol.MsgCode.InsuranceApplyDelay_Req);
        AddMapping("InsuranceApplyDelay_Res", GameProtocol.MsgCode.InsuranceApplyDelay_Res);
        AddMapping("InsuranceApplyDelay", GameProtocol.MsgCode.InsuranceApplyDelay);
        AddMapping("ShowPubPoker_Req", GameProtocol.MsgCode.ShowPubPoker_Req);
        AddMapping("ShowPubPoker_Res", GameProtocol.MsgCode.ShowPubPoker_Res);
        //偷车
        AddMapping("BCDeuceSeven", GameProtocol.MsgCode.BCDeuceSeven);
        //rub
        AddMapping("RubApply_Req", GameProtocol.MsgCode.RubApply_Req);
        AddMapping("RubApply_Res", GameProtocol.MsgCode.RubApply_Res);
        AddMapping("RubBegin", GameProtocol.MsgCode.RubBegin);
        AddMapping("RubTimeOut", GameProtocol.MsgCode.RubTimeOut);
        AddMapping("RubChangeCardPos_Req", GameProtocol.MsgCode.RubChangeCardPos_Req);
        AddMapping("RubChangeCardPos_Res", GameProtocol.MsgCode.RubChangeCardPos_Res);
        AddMapping("RubChangeCardPos", GameProtocol.MsgCode.RubChangeCardPos);
        AddMapping("RubShowCard_Req", GameProtocol.MsgCode.RubShowCard_Req);
        AddMapping("RubShowCard_Res", GameProtocol.MsgCode.RubShowCard_Res);
        AddMapping("RubShowCard", GameProtocol.MsgCode.RubShowCard);

        AddMapping("LoadMobileInfos_Req", GameProtocol.MsgCode.LoadMobileInfos_Req);
        AddMapping("LoadMobileInfos_Res", GameProtocol.MsgCode.LoadMobileInfos_Res);

        AddMapping("SetMobilePrivacy_Req", GameProtocol.MsgCode.SetMobilePrivacy_Req);
        AddMapping("SetMobilePrivacy_Res", GameProtocol.MsgCode.SetMobilePrivacy_Res);

        AddMapping("ShareClub_Req", GameProtocol.MsgCode.ShareClub_Req);
        AddMapping("ShareClub_Res", GameProtocol.MsgCode.ShareClub_Res);



        AddMapping("GetClubListWithRid_Req", GameProtocol.MsgCode.GetClubListWithRid_Req);
        AddMapping("GetClubListWithRid_Res", GameProtocol.MsgCode.GetClubListWithRid_Res);

        AddMapping("GetClubInfo_Req", GameProtocol.MsgCode.GetClubInfo_Req);
        AddMapping("GetClubInfo_Res", GameProtocol.MsgCode.GetClubInfo_Res);

        AddMapping("LoginQueue_Req", GameProtocol.MsgCode.LoginQueue_Req);
        AddMapping("LoginQueue_Res", GameProtocol.MsgCode.LoginQueue_Res);
        AddMapping("LoginQueue",     GameProtocol.MsgCode.LoginQueue);

        //锦标赛
        AddMapping("CreateGame_Req", GameProtocol.MsgCode.CreateGame_Req);
        AddMapping("CreateGame_Res", GameProtocol.MsgCode.CreateGame_Res);
        AddMapping("CreateGame",     GameProtocol.MsgCode.CreateGame);

        AddMapping("CancelGame_Req", GameProtocol.MsgCode.CancelGame_Req);
        AddMapping("CancelGame_Res", GameProtocol.MsgCode.CancelGame_Res);
        AddMapping("CancelGame",     GameProtocol.MsgCode.CancelGame);

        AddMapping("EnterGame_Req", GameProtocol.MsgCode.EnterGame_Req);
        AddMapping("EnterGame_Res", GameProtocol.MsgCode.EnterGame_Res);

        AddMapping("QuitMatch_Req", GameProtocol.MsgCode.QuitMatch_Req);
        AddMapping("QuitMatch_Res", GameProtocol.MsgCode.QuitMatch_Res);
        //锦标赛----玩家操作入口
     
        AddMapping("ApplyJoinGame_Req", GameProtocol.MsgCode.ApplyJoinGame_Req);
        AddMapping("ApplyJoinGame_Res", GameProtocol.MsgCode.ApplyJoinGame_Res);
        AddMapping("ApplyJoinGame",     GameProtocol.MsgCode.ApplyJoinGame);

        AddMapping("ApplySignUP_Req", GameProtocol.MsgCode.ApplySignUP_Req);
        AddMapping("ApplySignUP_Res", GameProtocol.MsgCode.ApplySignUP_Res);

        AddMapping("CancelJoinGame_Req", GameProtocol.MsgCode.CancelJoinGame_Req);
        AddMapping("CancelJoinGame_Res", GameProtocol.MsgCode.CancelJoinGame_Res);

        AddMapping("NoticeJoinGame", GameProtocol.MsgCode.NoticeJoinGame);

        AddMapping("RefreshPlayerList_Req", GameProtocol.MsgCode.RefreshPlayerList_Req);
        AddMapping("RefreshPlayerList_Res", GameProtocol.MsgCode.RefreshPlayerList_Res);

        AddMapping("RefreshTableSimpList_Req", GameProtocol.MsgCode.RefreshTableSimpList_Req);
        AddMapping("RefreshTableSimpList_Res", GameProtocol.MsgCode.RefreshTableSimpList_Res);

        AddMapping("EnterTable_Req", GameProtocol.MsgCode.EnterTable_Req);//进入牌局
        AddMapping("EnterTable_Res", GameProtocol.MsgCode.EnterTable_Res);

        AddMapping("QuitTable_Req", GameProtocol.MsgCode.QuitTable_Req);//退出牌局
        AddMapping("QuitTable_Res", GameProtocol.MsgCode.QuitTable_Res);

        AddMapping("RefreshTableInfo_Req", GameProtocol.MsgCode.RefreshTableInfo_Req);//刷新牌局信息
        AddMapping("RefreshTableInfo_Res", GameProtocol.MsgCode.RefreshTableInfo_Res);

        AddMapping("OperateMatch_Req", GameProtocol.MsgCode.OperateMatch_Req);//玩家操作
        AddMapping("OperateMatch_Res", GameProtocol.MsgCode.OperateMatch_Res);
        AddMapping("OperateMatch", GameProtocol.MsgCode.OperateMatch);

        AddMapping("ShowPokerMatch_Req", GameProtocol.MsgCode.ShowPokerMatch_Req);//玩家明牌操作
        AddMapping("ShowPokerMatch_Res", GameProtocol.MsgCode.ShowPokerMatch_Res);
        AddMapping("ShowPokerMatch", GameProtocol.MsgCode.ShowPokerMatch);

        AddMapping("ShowPubPokerMatch_Req", GameProtocol.MsgCode.ShowPubPokerMatch_Req);//玩家亮牌操作
        AddMapping("ShowPubPokerMatch_Res", GameProtocol.MsgCode.ShowPubPokerMatch_Res);

        AddMapping("ApplyExtend_Req", GameProtocol.MsgCode.ApplyExtend_Req);
        AddMapping("ApplyExtend_Res", GameProtocol.MsgCode.ApplyExtend_Res);

        AddMapping("ApplyExtend", GameProtocol.MsgCode.ApplyExtend);

        AddMapping("ChatInTable_Req", GameProtocol.MsgCode.ChatInTable_Req);
        AddMapping("ChatInTable_Res", GameProtocol.MsgCode.ChatInTable_Res);
        AddMapping("ChatInTable", GameProtocol.MsgCode.ChatInTable);

        AddMapping("SendActonInTable_Req", GameProtocol.MsgCode.SendActonInTable_Req);
        AddMapping("SendActonInTable_Res", GameProtocol.MsgCode.SendActonInTable_Res);
        AddMapping("SendActonInTable", GameProtocol.MsgCode.SendActonInTable);

        AddMapping("SendFaceInTable_Req", GameProtocol.MsgCode.SendFaceInTable_Req);
        AddMapping("SendFaceInTable_Res", GameProtocol.MsgCode.SendFaceInTable_Res);
        AddMapping("SendFaceInTable", GameProtocol.MsgCode.SendFaceInTable);


        AddMapping("Deal_Match", GameProtocol.MsgCode.Deal_Match);
        AddMapping("BroadcastSettle_Match", GameProtocol.MsgCode.BroadcastSettle_Match);
        AddMapping("BCMatchResult", GameProtocol.MsgCode.BCMatchResult);
        AddMapping("MatchCancel_Condition", GameProtocol.MsgCode.MatchCancel_Condition);
        AddMapping("NoticeMatchFinish_InClub", GameProtocol.MsgCode.NoticeMatchFinish_InClub);
        AddMapping("NoticeMatchStart", GameProtocol.MsgCode.NoticeMatchStart);
        AddMapping("BCTableInfo", GameProtocol.MsgCode.BCTableInfo);
        AddMapping("NoticeLevelChange", GameProtocol.MsgCode.NoticeLevelChange);
        AddMapping("NoticeBreak", GameProtocol.MsgCode.NoticeBreak);

        AddMapping("NoticePlayerFrom", GameProtocol.MsgCode.NoticePlayerFrom);
        AddMapping("NoticePlayerTo", GameProtocol.MsgCode.NoticePlayerTo);

        AddMapping("SuspendGame_Req", GameProtocol.MsgCode.SuspendGame_Req);
        AddMapping("SuspendGame_Res", GameProtocol.MsgCode.SuspendGame_Res);
        AddMapping("SuspendGame",     GameProtocol.MsgCode.SuspendGame);

        AddMapping("RestartGame_Req", GameProtocol.MsgCode.RestartGame_Req);
        AddMapping("RestartGame_Res", GameProtocol.MsgCode.RestartGame_Res);
        AddMapping("RestartGame", GameProtocol.MsgCode.RestartGame);

        AddMapping("NoticeSplitTable", GameProtocol.MsgCode.NoticeSplitTable);

        AddMapping("NoticePlayerFinish", GameProtocol.MsgCode.NoticePlayerFinish);

        AddMapping("BuilderSetBan_Req", GameProtocol.MsgCode.BuilderSetBan_Req);
        AddMapping("BuilderSetBan_Res", GameProtocol.MsgCode.BuilderSetBan_Res);
        AddMapping("BuilderSetBan", GameProtocol.MsgCode.BuilderSetBan);

        AddMapping("BuilderSetGlobalBan_Req", GameProtocol.MsgCode.BuilderSetGlobalBan_Req);
        AddMapping("BuilderSetGlobalBan_Res", GameProtocol.MsgCode.BuilderSetGlobalBan_Res);
        AddMapping("BuilderSetGlobalBan", GameProtocol.MsgCode.BuilderSetGlobalBan);

        AddMapping("BuilderStartGame_Req", GameProtocol.MsgCode.BuilderStartGame_Req);
        AddMapping("BuilderStartGame_Res", GameProtocol.MsgCode.BuilderStartGame_Res);

        AddMapping("CancelAutoOper_Req", GameProtocol.MsgCode.CancelAutoOper_Req);
        AddMapping("CancelAutoOper_Res", GameProtocol.MsgCode.CancelAutoOper_Res);
        AddMapping("CancelAutoOper", GameProtocol.MsgCode.CancelAutoOper);

        AddMapping("NoticePlayerAuto", GameProtocol.MsgCode.NoticePlayerAuto);

        AddMapping("NoticeMoneyRound", GameProtocol.MsgCode.NoticeMoneyRound);

        AddMapping("NoticeLookerInTable", GameProtocol.MsgCode.NoticeLookerInTable);

        AddMapping("NoticeLookerOutTable", GameProtocol.MsgCode.NoticeLookerOutTable);

        AddMapping("NoticeAddPlayerOrDesk", GameProtocol.MsgCode.NoticeAddPlayerOrDesk);

        AddMapping("NoticeNewerInMatch", GameProtocol.MsgCode.NoticeNewerInMatch);

        AddMapping("NoticeStartMyTable", GameProtocol.MsgCode.NoticeStartMyTable);

        AddMapping("NoticeBuyinOver", GameProtocol.MsgCode.NoticeBuyinOver);

        //道具赠送Consume
        AddMapping("ConsumeProp_Req", GameProtocol.MsgCode.ConsumeProp_Req);
        AddMapping("ConsumeProp_Res", GameProtocol.MsgCode.ConsumeProp_Res);


        //俱乐部基金存取
        AddMapping("GetClubFund_Req", GameProtocol.MsgCode.GetClubFund_Req);
        AddMapping("GetClubFund_Res", GameProtocol.MsgCode.GetClubFund_Res);
        AddMapping("ClubBuyFund_Req", GameProtocol.MsgCode.ClubBuyFund_Req);
        AddMapping("ClubBuyFund_Res", GameProtocol.MsgCode.ClubBuyFund_Res);
        AddMapping("SendClubFund_Req", GameProtocol.MsgCode.SendClubFund_Req);
        AddMapping("SendClubFund_Res", GameProtocol.MsgCode.SendClubFund_Res);

        AddMapping("NoticeClubBan", GameProtocol.MsgCode.NoticeClubBan);

        //俱乐部数据成绩相关
        AddMapping("GetClubAchievement_Req", GameProtocol.MsgCode.GetClubAchievement_Req);
        AddMapping("GetClubAchievement_Res", GameProtocol.MsgCode.GetClubAchievement_Res);
        AddMapping("GetClubAchievementCalcFormula_Req", GameProtocol.MsgCode.GetClubAchievementCalcFormula_Req);
        AddMapping("GetClubAchievementCalcFormula_Res", GameProtocol.MsgCode.GetClubAchievementCalcFormula_Res);
        AddMapping("ModifyClubRoleAchievement_Req", GameProtocol.MsgCode.ModifyClubRoleAchievement_Req);
        AddMapping("ModifyClubRoleAchievement_Res", GameProtocol.MsgCode.ModifyClubRoleAchievement_Res);
        AddMapping("ModifyClubAchievementCalcFormula_Req", GameProtocol.MsgCode.ModifyClubAchievementCalcFormula_Req);
        AddMapping("ModifyClubAchievementCalcFormula_Res", GameProtocol.MsgCode.ModifyClubAchievementCalcFormula_Res);

        AddMapping("GetClubRoleAchievement_Req", GameProtocol.MsgCode.GetClubRoleAchievement_Req);
        AddMapping("GetClubRoleAchievement_Res", GameProtocol.MsgCode.GetClubRoleAchievement_Res);

        AddMapping("ClubAchievementEmpty_Req", GameProtocol.MsgCode.ClubAchievementEmpty_Req);
        AddMapping("ClubAchievementEmpty_Res", GameProtocol.MsgCode.ClubAchievementEmpty_Res);

        //语言切换
        AddMapping("Changelanguage_Req", GameProtocol.MsgCode.Changelanguage_Req);
        AddMapping("Changelanguage_Res", GameProtocol.MsgCode.Changelanguage_Res);

        //说明书
        AddMapping("ClubNoticSelfHelp_Req", GameProtocol.MsgCode.ClubNoticSelfHelp_Req);
        AddMapping("ClubNoticSelfHelp_Res", GameProtocol.MsgCode.ClubNoticSelfHelp_Res);

        //已推送的自动记分设置发布状态修改
        AddMapping("ModifyClubAchi_Req", GameProtocol.MsgCode.ModifyClubAchi_Req);
        AddMapping("ModifyClubAchi_Res", GameProtocol.MsgCode.ModifyClubAchi_Res);

        //俱乐部操作成员消息通知
        AddMapping("ClubOptMsgNotice", GameProtocol.MsgCode.ClubOptMsgNotice);
        //消息量频
        AddMapping("GetNotiSwitchs_Req", GameProtocol.MsgCode.GetNotiSwitchs_Req);
        AddMapping("GetNotiSwitchs_Res", GameProtocol.MsgCode.GetNotiSwitchs_Res);
        AddMapping("SaveNotiSwitchs_Req", GameProtocol.MsgCode.SaveNotiSwitchs_Req);
        AddMapping("SaveNotiSwitchs_Res", GameProtocol.MsgCode.SaveNotiSwitchs_Res);
        //头像地址更新
        AddMapping("PushIconAddress", GameProtocol.MsgCode.PushIconAddress);

        AddMapping("GetRemarks_Req", GameProtocol.MsgCode.GetRemarks_Req);
        AddMapping("GetRemarks_Res", GameProtocol.MsgCode.GetRemarks_Res);

        AddMapping("NoticeSignUpOver", GameProtocol.MsgCode.NoticeSignUpOver);
        AddMapping("NoticeMatchOverToAll", GameProtocol.MsgCode.NoticeMatchOverToAll);
    }

    /// <summary>
    /// Returns the registered name for a numeric code. Returns null when the code was never
    /// registered or BuildMsgMapping has not run, because the Hashtable indexer gives null for a
    /// missing key and casting null to string does not throw.
    /// </summary>
    public static string GetNameByid(int idx)
    {
        // The int is cast to MsgCode before lookup because keys were stored as boxed enum values;
        // a boxed int key would never equal them and the lookup would always return null.
        return (string)m_MappingMsgTypeName[(GameProtocol.MsgCode)idx];
    }

    /// <summary>
    /// Returns the numeric code for a registered name. An unknown name, or a call before
    /// BuildMsgMapping, makes the indexer return null, and unboxing that null to int throws
    /// NullReferenceException. A null name makes the Hashtable indexer throw ArgumentNullException.
    /// </summary>
    public static int GetIdByName(string msgname)
    {
        // The stored value is a boxed MsgCode. Unboxing it straight to int works only while the
        // enum's underlying type is int; any other underlying type would throw
        // InvalidCastException here.
        return (int)m_MappingMsgNameType[msgname];
    }

    /// <summary>
    /// Registers one name and code in both directions, so every successful call keeps the two
    /// tables as exact inverses of each other.
    /// </summary>
    static void AddMapping(string Name, GameProtocol.MsgCode Type)
    {
        // A null name is skipped rather than passed on, because Hashtable.Add throws on a null
        // key.
        if (Name == null)
            return;

        // Add rather than the indexer setter, so a repeated name throws instead of silently
        // replacing the earlier code.
        m_MappingMsgNameType.Add(Name, Type);

        // If this second Add throws on a repeated code, the name from the line above is already in
        // the first table with no reverse entry, and the two tables stop being inverses.
        m_MappingMsgTypeName.Add(Type, Name);
    }
}
