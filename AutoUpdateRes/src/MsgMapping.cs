/*
 * Keeps a two-way lookup between message name strings and GameProtocol.MsgCode values in two
 * static Hashtables. BuildMsgMapping clears and refills both tables through AddMapping, which
 * writes each pair once in each direction; GetIdByName and GetNameByid then read from them. The
 * tables start empty, so BuildMsgMapping must run before either lookup, or GetNameByid returns
 * null and GetIdByName throws. Because the state is static, one build serves every caller in the
 * process, and a later build replaces what all of them see.
 */
using System;

/// <summary>
/// Every member is static, so all callers share one pair of tables and creating an instance of this
/// class adds nothing.
/// </summary>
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
        // The two Clear calls belong together: if only the name table were cleared, a second build
        // would pass its name Adds and then throw on the first code Add, LOGIN_REQ, which the code
        // table would still hold.
        m_MappingMsgTypeName.Clear();
        // The string name is what callers pass to GetIdByName and what GetNameByid returns; it
        // does not have to match the enum member name, as here where "Login_Req" maps to
        // LOGIN_REQ.
        AddMapping("Login_Req", GameProtocol.MsgCode.LOGIN_REQ);
        // A request and its response are registered under different strings and different codes,
        // so "Login_Req" and "Login_Res" are two unrelated keys; the tables hold no link between
        // them and never parse the _Req or _Res ending.
        AddMapping("Login_Res", GameProtocol.MsgCode.LOGIN_RES);

        AddMapping("CreateRoom_Req", GameProtocol.MsgCode.CREATE_ROOM_REQ);
        AddMapping("CreateRoom_Res", GameProtocol.MsgCode.CREATE_ROOM_RES);

        AddMapping("BuyJettons_Req", GameProtocol.MsgCode.BUY_JETTONS_REQ);
        AddMapping("BuyJettons_Res", GameProtocol.MsgCode.BUY_JETTONS_RES);
        // A name without _Req or _Res gets its own code, separate from the request and response
        // pair, so all three entries must stay distinct.
        AddMapping("BuyJettons", GameProtocol.MsgCode.BUY_JETTONS);

        //C-S
        AddMapping("OperGame_Req", GameProtocol.MsgCode.OPER_GAME_REQ); 
        // The direction notes around these entries only group them for the reader; AddMapping
        // stores every entry the same way, whichever way the message travels.
        AddMapping("OperGame_Res", GameProtocol.MsgCode.OPER_GAME_RES);
        //S-C
        AddMapping("OperGame", GameProtocol.MsgCode.OPER_GAME); 

        //明牌发牌 S-C
        AddMapping("Deal",      GameProtocol.MsgCode.DEAL);

        //聊天
        AddMapping("ChatInRoom_Req", GameProtocol.MsgCode.CHAT_IN_ROOM_REQ);
        AddMapping("ChatInRoom_Res", GameProtocol.MsgCode.CHAT_IN_ROOM_RES);
        // The extra spaces after the comma are layout only; the stored key is the string literal
        // itself, with no padding.
        AddMapping("ChatInRoom",    GameProtocol.MsgCode.CHAT_IN_ROOM); 

        //OperOption
        AddMapping("OperOption_Req", GameProtocol.MsgCode.OPER_OPTION_REQ);
        AddMapping("OperOption_Res", GameProtocol.MsgCode.OPER_OPTION_RES);
        AddMapping("OperOption",    GameProtocol.MsgCode.OPER_OPTION); 

        //包桌常用callmenu
        AddMapping("HouseOwnerOper_Req", GameProtocol.MsgCode.HOUSE_OWNER_OPER_REQ);
        AddMapping("HouseOwnerOper_Res", GameProtocol.MsgCode.HOUSE_OWNER_OPER_RES);
        // A three-entry group like this one takes three separate keys in each table, so adding a
        // related name means choosing a string and a code that no other call in this method
        // already uses.
        AddMapping("HouseOwnerOper",     GameProtocol.MsgCode.HOUSE_OWNER_OPER);

        AddMapping("GetOtherInfo_Req", GameProtocol.MsgCode.GET_OTHER_INFO_REQ);
        AddMapping("GetOtherInfo_Res", GameProtocol.MsgCode.GET_OTHER_INFO_RES);

        AddMapping("GetRoomInfo_Req",   GameProtocol.MsgCode.GET_ROOMINFO_REQ);
        AddMapping("GetRoomInfo_Res",   GameProtocol.MsgCode.GET_ROOMINFO_RES);
        AddMapping("BroadcastRoomInfo", GameProtocol.MsgCode.BROADCAST_ROOMINFO);

        // A name may stand alone with no _Req or _Res partner, as "EnterRoom" does; neither lookup
        // expects pairs, so a lone entry is found the same way as any other.
        AddMapping("EnterRoom", GameProtocol.MsgCode.ENTER_ROOM); 

        AddMapping("BroadcastSettle", GameProtocol.MsgCode.BROADCAST_SETTLE); 
        // Blank lines between calls carry no meaning; "SetRoleInfo_Req" and "SetRoleInfo_Res" are
        // registered one after the other like every other pair, wherever the gaps fall.
        AddMapping("SetRoleInfo_Req", GameProtocol.MsgCode.SET_ROLE_INFO_REQ);

        AddMapping("SetRoleInfo_Res", GameProtocol.MsgCode.SET_ROLE_INFO_RES);
        AddMapping("StoreBuyGoods_Req", GameProtocol.MsgCode.STORE_BUY_GOODS_REQ);
        AddMapping("StoreBuyGoods_Res", GameProtocol.MsgCode.STORE_BUY_GOODS_RES);

        AddMapping("GetClubList_Req", GameProtocol.MsgCode.GET_CLUB_lIST_REQ);
        // The string side and the enum side are spelled independently:
        // GetIdByName("GetClubList_Res") returns the numeric value of GET_CLUB_lIST_RES, and
        // GetNameByid on that value returns "GetClubList_Res", not the enum member's own text.
        AddMapping("GetClubList_Res", GameProtocol.MsgCode.GET_CLUB_lIST_RES);

        AddMapping("CreateClub_Req", GameProtocol.MsgCode.CREATE_CLUB_REQ);
        AddMapping("CreateClub_Res", GameProtocol.MsgCode.CREATE_CLUB_RES);
       
        AddMapping("LookupClub_Req",GameProtocol.MsgCode.LOOKUP_CLUB_REQ);
        AddMapping("LookupClub_Res",GameProtocol.MsgCode.LOOKUP_CLUB_RES);

        AddMapping("ApplyClub_Req", GameProtocol.MsgCode.APPLY_CLUB_REQ);
        AddMapping("ApplyClub_Res", GameProtocol.MsgCode.APPLY_CLUB_RES);
        AddMapping("ApplyClub",    GameProtocol.MsgCode.APPLY_CLUB);

        AddMapping("VerifyJoinClub_Req", GameProtocol.MsgCode.VERIFY_JOIN_REQ);
        AddMapping("VerifyJoinClub_Res", GameProtocol.MsgCode.VERIFY_JOIN_RES);
        // The lone name "VerifyJoinClub" maps to VERIFY_JOIN_CLUB while its pair uses
        // VERIFY_JOIN_REQ and VERIFY_JOIN_RES, so the enum members of one group need not share a
        // common stem.
        AddMapping("VerifyJoinClub",   GameProtocol.MsgCode.VERIFY_JOIN_CLUB);

        AddMapping("GetClubMember_Req", GameProtocol.MsgCode.GET_CLUB_MEMBER_REQ);
        AddMapping("GetClubMember_Res", GameProtocol.MsgCode.GET_CLUB_MEMBER_RES);

        AddMapping("ModifyClubInfo_Req",GameProtocol.MsgCode.MODIFY_CLUB_INFO_REQ);
        AddMapping("ModifyClubInfo_Res",GameProtocol.MsgCode.MODIFY_CLUB_INFO_RES);
        AddMapping("ModifyClubInfo",    GameProtocol.MsgCode.MODIFY_CLUB_INFO);

        AddMapping("KickCLub_Req", GameProtocol.MsgCode.KICK_CLUB_REQ);
        // Both names here keep the capital L in "KickCLub", so any string passed to GetIdByName
        // must reproduce that spelling exactly to find a match.
        AddMapping("KickCLub_Res", GameProtocol.MsgCode.KICK_CLUB_RES);

        AddMapping("AdvancementClubMem_Req", GameProtocol.MsgCode.ADVANCEMENT_CLUB_MEM_REQ);
        AddMapping("AdvancementClubMem_Res", GameProtocol.MsgCode.ADVANCEMENT_CLUB_MEM_RES);
        AddMapping("AdvancementClubMem",     GameProtocol.MsgCode.ADVANCEMENT_CLUB_MEM);

        AddMapping("ExitClub_Req", GameProtocol.MsgCode.EXIT_CLUB_REQ);
        AddMapping("ExitClub_Res", GameProtocol.MsgCode.EXIT_CLUB_RES);

        // Names are opaque keys: nothing splits them on a leading word such as Broadcast, BC or
        // Notice, so each such name has to be looked up in full.
        AddMapping("BroadcastMemChange", GameProtocol.MsgCode.BROADCAST_MEM_CHANGE);

        // Lookups are case-sensitive, so callers must use "ChatInCLub_Req" spelled exactly as
        // registered here, while its response is registered as "ChatInClub_Res".
        AddMapping("ChatInCLub_Req", GameProtocol.MsgCode.CHAT_IN_CLUB_REQ);
        AddMapping("ChatInClub_Res", GameProtocol.MsgCode.CHAT_IN_CLUB_RES);
        AddMapping("ChatInClub",     GameProtocol.MsgCode.CHAT_IN_CLUB);
        AddMapping("PushClubChatHistory",     GameProtocol.MsgCode.PUSH_CLUB_CHAT_HISTORY);

        AddMapping("GetHistoryChatInClub_Req", GameProtocol.MsgCode.GET_HISTROY_CHATINCLUB_REQ);
        AddMapping("GetHistoryChatInClub_Res", GameProtocol.MsgCode.GET_HISTROY_CHATINCLUB_RES);

        AddMapping("GetVoiceInCLub_Req", GameProtocol.MsgCode.GET_VOICE_INCLUB_REQ);
        AddMapping("GetVoiceInCLub_Res", GameProtocol.MsgCode.GET_VOICE_INCLUB_RES);

        AddMapping("GetGameInClubRuning_Req", GameProtocol.MsgCode.GET_GAME_IN_CLUB_RUNING_REQ);
        AddMapping("GetGameInClubRuning_Res", GameProtocol.MsgCode.GET_GAME_IN_CLUB_RUNING_RES);

        AddMapping("BroadCreateRoom",GameProtocol.MsgCode.BROAD_CREATE_ROOM);
        AddMapping("PushNotification", GameProtocol.MsgCode.PUSH_NOTIFICATION);

        AddMapping("BCCloseRoom_InClub",GameProtocol.MsgCode.BC_CLOSE_ROOM_IN_CLUB);

        AddMapping("ModifyRoleName_Req", GameProtocol.MsgCode.MODIFY_ROLE_NAME_REQ);
        AddMapping("ModifyRoleName_Res", GameProtocol.MsgCode.MODIFY_ROLE_NAME_RES);
        AddMapping("ModifyClubName_Req", GameProtocol.MsgCode.MODIFY_CLUB_NAME_REQ);
        AddMapping("ModifyClubName_Res", GameProtocol.MsgCode.MODIFY_CLUB_NAME_RES);

        AddMapping("SyncTime_Req", GameProtocol.MsgCode.SYNC_TIME_REQ);
        // The calls run strictly in order, so an exception from a repeated key at any earlier call
        // stops the method before it gets here; the later a mapping sits, the more earlier calls
        // it depends on finishing without a throw.
        AddMapping("SyncTime_Res", GameProtocol.MsgCode.SYNC_TIME_RES);

        //权限：黑名单
        AddMapping("InsertBlackList_Req", GameProtocol.MsgCode.INSERT_BLACK_LIST_REQ);
        AddMapping("InsertBlackList_Res", GameProtocol.MsgCode.INSERT_BLACK_LIST_RES);
        AddMapping("InsertBlackList",     GameProtocol.MsgCode.INSERT_BLACK_LIST);

        //操作限额
        AddMapping("ApplyMaxBuy_Req", GameProtocol.MsgCode.APPLY_MAX_BUY_REQ);
        AddMapping("ApplyMaxBuy_Res", GameProtocol.MsgCode.APPLY_MAX_BUY_RES);

        AddMapping("ApplyMaxBuyToHouseOwner_Req", GameProtocol.MsgCode.APPLY_MAX_BUY_TO_HOUSEOWNER_REQ);
        AddMapping("ApplyMaxBuyToHouseOwner_Res", GameProtocol.MsgCode.APPLY_MAX_BUY_TO_HOUSEOWNER_RES);

        //sitdown
        AddMapping("SitDown_Req", GameProtocol.MsgCode.SIT_DOWN_REQ);
        AddMapping("SitDown_Res", GameProtocol.MsgCode.SIT_DOWN_RES);
        // The lone name "SitDown" maps to SIT_DOWN_B rather than to a member named after it; a
        // reverse lookup with that code's value gives back "SitDown".
        AddMapping("SitDown",   GameProtocol.MsgCode.SIT_DOWN_B);

        //公告类型
        AddMapping("PushDiscover", GameProtocol.MsgCode.PUSH_DISCOVER);
        AddMapping("GetDiscoverRuning_Req", GameProtocol.MsgCode.GET_DISCOVER_RUNING_REQ);
        AddMapping("GetDiscoverRuning_Res", GameProtocol.MsgCode.GET_DISCOVER_RUNING_RES);

        //GetHistoryRecord
        AddMapping("GetHistoryRecord_Req", GameProtocol.MsgCode.GET_HISTORY_RECORD_REQ);
        AddMapping("GetHistoryRecord_Res", GameProtocol.MsgCode.GET_HISTORY_RECORD_RES);
        AddMapping("GetRoleHistoryRecordGeneral_Req", GameProtocol.MsgCode.GET_ROLE_HISTORY_RECORD_GENERAL_REQ);
        AddMapping("GetRoleHistoryRecordGeneral_Res", GameProtocol.MsgCode.GET_ROLE_HISTORY_RECORD_GENERAL_RES);
        AddMapping("GetClubHistoryRecord_Req", GameProtocol.MsgCode.GET_CLUB_HISTORY_RECORD_REQ);
        AddMapping("GetClubHistoryRecord_Res", GameProtocol.MsgCode.GET_CLUB_HISTORY_RECORD_RES);
        AddMapping("GetClubHistoryRecordGeneral_Req", GameProtocol.MsgCode.GET_CLUB_HISTORY_RECORD_GENERAL_REQ);
        AddMapping("GetClubHistoryRecordGeneral_Res", GameProtocol.MsgCode.GET_CLUB_HISTORY_RECORD_GENERAL_RES);

        //GetGiftBagByCode
        AddMapping("GetGiftBagByCode_Req", GameProtocol.MsgCode.GET_GIFT_BAG_BY_CODE_REQ);
        AddMapping("GetGiftBagByCode_Res", GameProtocol.MsgCode.GET_GIFT_BAG_BY_CODE_RES);

        //ApplyDelay
        AddMapping("ApplyDelay_Req",GameProtocol.MsgCode.APPLY_DELAY_REQ);
        AddMapping("ApplyDelay_Res",GameProtocol.MsgCode.APPLY_DELAY_RES);
        AddMapping("ApplyDelay", GameProtocol.MsgCode.APPLY_DELAY);

        AddMapping("ShowPoker_Req", GameProtocol.MsgCode.SHOW_POKER_REQ);
        AddMapping("ShowPoker_Res", GameProtocol.MsgCode.SHOW_POKER_RES);
        AddMapping("ShowPoker", GameProtocol.MsgCode.SHOW_POKER);

        //房主修改房间的大小盲注，补码区间，买入
        AddMapping("ChangeRoomSetup_Req", GameProtocol.MsgCode.CHANGE_ROOMSETUP_REQ);
        AddMapping("ChangeRoomSetup_Res", GameProtocol.MsgCode.CHANGE_ROOMSETUP_RES);
        AddMapping("ChangeRoomSetup", GameProtocol.MsgCode.CHANGE_ROOMSETUP);

        //房主开启本局延迟发牌
        AddMapping("HODelayGame_Req",GameProtocol.MsgCode.HO_DELAY_GAME_REQ);
        AddMapping("HODelayGame_Res",GameProtocol.MsgCode.HO_DELAY_GAME_RES);
        AddMapping("HODelayGame",GameProtocol.MsgCode.HO_DELAY_GAME);
        // "Notice_BoardCast" is registered against BOARDCAST_NOTICE, with the words in the
        // opposite order; these two tables are the only link between the two spellings.
        AddMapping("Notice_BoardCast", GameProtocol.MsgCode.BOARDCAST_NOTICE);

        AddMapping("AwardCareerReward", GameProtocol.MsgCode.AWARD_CAREER_REWARD);

        AddMapping("Push_Client_Switch", GameProtocol.MsgCode.PUSH_CLIENT_SWITCH);

        AddMapping("ChooseStraddle_Req", GameProtocol.MsgCode.CHOOSE_STRADDLE_REQ);
        AddMapping("ChooseStraddle_Res", GameProtocol.MsgCode.CHOOSE_STRADDLE_RES);
        AddMapping("ChooseStraddle", GameProtocol.MsgCode.CHOOSE_STRADDLE);

        AddMapping("PropsChange", GameProtocol.MsgCode.PROPS_CHANGE);
        // Two lone names with no request or response partner; both are matched by whole string, so
        // a lookup for "PropsChange" never returns the code of "PropsVipChange" or the other way
        // round.
        AddMapping("PropsVipChange", GameProtocol.MsgCode.PROPS_VIP_CHANGE);

        //好友备注
        AddMapping("SetRemarks_Req", GameProtocol.MsgCode.SET_REMARKS_REQ);
        AddMapping("SetRemarks_Res", GameProtocol.MsgCode.SET_REMARKS_RES);
        AddMapping("PushRemarks", GameProtocol.MsgCode.PUSH_REMARKS);
        //好友备注
        AddMapping("SetRemarksTag_Req", GameProtocol.MsgCode.SET_REMARKS_TAG_REQ);
        // The repeated note above this pair does not merge groups; "SetRemarksTag_Req" and
        // "SetRemarksTag_Res" are keys separate from the "SetRemarks" names registered just before
        // them.
        AddMapping("SetRemarksTag_Res", GameProtocol.MsgCode.SET_REMARKS_TAG_RES);

        //对局单个分享
        AddMapping("BroadcastGameRecord", GameProtocol.MsgCode.BROADCAST_GAME_RECORD);

        AddMapping("UploadingIcon_Req", GameProtocol.MsgCode.UPLOADING_ICON_REQ);
        AddMapping("UploadingIcon_Res", GameProtocol.MsgCode.UPLOADING_ICON_RES);
        AddMapping("DownLoadIcon_Req", GameProtocol.MsgCode.DOWNLOAD_ICON_REQ);
        // Capitals inside a name count, so "DownLoadIcon_Req" and a lookup for "DownloadIcon_Req"
        // are different keys, and the second would find no entry.
        AddMapping("DownLoadIcon_Res", GameProtocol.MsgCode.DOWNLOAD_ICON_RES);

        AddMapping("GetGameRecord_Req", GameProtocol.MsgCode.GET_GAME_RECORD_REQ);
        AddMapping("GetGameRecord_Res", GameProtocol.MsgCode.GET_GAME_RECORD_RES);

        AddMapping("HOSetRoleMaxBuy_Req", GameProtocol.MsgCode.HO_SET_ROLE_MAX_BUY_REQ);
        AddMapping("HOSetRoleMaxBuy_Res", GameProtocol.MsgCode.HO_SET_ROLE_MAX_BUY_RES);
        // The HO at the start is plain text in the key; "HOSetRoleMaxBuy" and its _Req and _Res
        // partners are three more independent entries, each with its own code.
        AddMapping("HOSetRoleMaxBuy", GameProtocol.MsgCode.HO_SET_ROLE_MAX_BUY);

        AddMapping("BroadcastCloseRoom_HONotClick", GameProtocol.MsgCode.BROADCAST_CLOSE_ROOM_HONOTCLICK);

        AddMapping("Logout_Req", GameProtocol.MsgCode.LOGOUT_REQ);
        AddMapping("Logout_Res", GameProtocol.MsgCode.LOGOUT_RES);

        AddMapping("ApplyEnterRoom_Req", GameProtocol.MsgCode.APPLY_ENTER_ROOM_REQ);
        AddMapping("ApplyEnterRoom_Res", GameProtocol.MsgCode.APPLY_ENTER_ROOM_RES);
        AddMapping("ApplyEnterRoom", GameProtocol.MsgCode.APPLY_ENTER_ROOM);

        AddMapping("GetRSTime_Req", GameProtocol.MsgCode.GET_RS_TIME_REQ);
        AddMapping("GetRSTime_Res", GameProtocol.MsgCode.GET_RS_TIME_RES);

        AddMapping("HearBeat_Req", GameProtocol.MsgCode.HEAR_BEAT_REQ);
        AddMapping("HearBeat_Res", GameProtocol.MsgCode.HEAR_BEAT_RES);

         AddMapping("CPing_Req", GameProtocol.MsgCode.CPING_REQ);
        // The extra leading space on the call above changes nothing; "CPing_Req" and "CPing_Res"
        // are added just like their neighbours.
        AddMapping("CPing_Res", GameProtocol.MsgCode.CPING_RES);
        //赠送金币
        AddMapping("Present_Req", GameProtocol.MsgCode.PRESENT_REQ);
        AddMapping("Present_Res", GameProtocol.MsgCode.PRESENT_RES);

        // "Present_Notice" is the lone name of this group; its _Notice ending is treated as
        // ordinary text, like every other part of a key.
        AddMapping("Present_Notice", GameProtocol.MsgCode.PRESENT_NOTICE);

        //保险
        AddMapping("InsuranceBegin", GameProtocol.MsgCode.INSURANCE_BOARDCAST_BEGIN);
        AddMapping("InsuranceTimeOut", GameProtocol.MsgCode.INSURANCE_BOARDCAST_TIMEOUT);
        // The insurance broadcast names leave out the BOARDCAST word that their enum members
        // carry, so "InsuranceBegin", "InsuranceTimeOut" and "InsuranceSettle" are the strings a
        // caller passes.
        AddMapping("InsuranceSettle", GameProtocol.MsgCode.INSURANCE_BOARDCAST_SETTLE);
        AddMapping("InsuranceConfirm_Req", GameProtocol.MsgCode.INSURANCE_CONFIRM_REQ);
        // The name is registered as "InsuranceConFirm_Res" with a capital F, and GetIdByName only
        // finds it under that exact spelling.
        AddMapping("InsuranceConFirm_Res", GameProtocol.MsgCode.INSURANCE_CONFIRM_RES);
        // "InsuranceConfirm", with a lower-case f, is a key separate from "InsuranceConFirm_Res"
        // above; because both are distinct strings, both Adds succeed.
        AddMapping("InsuranceConfirm", GameProtocol.MsgCode.INSURANCE_CONFIRM);

        AddMapping("InsuranceChangeOuts_Req", GameProtocol.MsgCode.INSURANCE_CHANGE_OUTS_REQ);
        AddMapping("InsuranceChangeOuts_Res", GameProtocol.MsgCode.INSURANCE_CHANGE_OUTS_RES);
        AddMapping("InsuranceChangeOuts", GameProtocol.MsgCode.INSURANCE_CHANGE_OUTS);

        AddMapping("InsuranceChangeNum_Req", GameProtocol.MsgCode.INSURANCE_CHANGE_NUM_REQ);
        AddMapping("InsuranceChangeNum_Res", GameProtocol.MsgCode.INSURANCE_CHANGE_NUM_RES);
        AddMapping("InsuranceChangeNum", GameProtocol.MsgCode.INSURANCE_CHANGE_NUM);
        //购买保险申请延迟发牌
        AddMapping("InsuranceApplyDelay_Req", GameProtocol.MsgCode.INSURANCE_APPLY_DELAY_REQ);
        AddMapping("InsuranceApplyDelay_Res", GameProtocol.MsgCode.INSURANCE_APPLY_DELAY_RES);
        AddMapping("InsuranceApplyDelay", GameProtocol.MsgCode.INSURANCE_APPLY_DELAY);
        AddMapping("ShowPubPoker_Req", GameProtocol.MsgCode.SHOW_PUB_POKER_REQ);
        AddMapping("ShowPubPoker_Res", GameProtocol.MsgCode.SHOW_PUB_POKER_RES);
        //偷车
        AddMapping("BCDeuceSeven", GameProtocol.MsgCode.BROADCAST_DEUCE_SEVEN);
        //rub
        AddMapping("RubApply_Req", GameProtocol.MsgCode.RUB_APPLY_REQ);
        AddMapping("RubApply_Res", GameProtocol.MsgCode.RUB_APPLY_RES);
        // As with the insurance entries, "RubBegin" and "RubTimeOut" map to members that carry
        // BOARDCAST in their names, while the strings do not.
        AddMapping("RubBegin", GameProtocol.MsgCode.RUB_BOARDCAST_BEGIN);
        AddMapping("RubTimeOut", GameProtocol.MsgCode.RUB_BOARDCAST_TIMEOUT);
        AddMapping("RubChangeCardPos_Req", GameProtocol.MsgCode.RUB_CHANGE_CARD_POS_REQ);
        AddMapping("RubChangeCardPos_Res", GameProtocol.MsgCode.RUB_CHANGE_CARD_POS_RES);
        AddMapping("RubChangeCardPos", GameProtocol.MsgCode.RUB_CHANGE_CARD_POS);
        AddMapping("RubShowCard_Req", GameProtocol.MsgCode.RUB_SHOW_CARD_REQ);
        AddMapping("RubShowCard_Res", GameProtocol.MsgCode.RUB_SHOW_CARD_RES);
        AddMapping("RubShowCard", GameProtocol.MsgCode.RUB_SHOW_CARD);

        AddMapping("LoadMobileInfos_Req", GameProtocol.MsgCode.LOAD_MOBILE_INFOS_REQ);
        AddMapping("LoadMobileInfos_Res", GameProtocol.MsgCode.LOAD_MOBILE_INFOS_RES);

        AddMapping("SetMobilePrivacy_Req", GameProtocol.MsgCode.SET_MOBILE_PRIVACY_REQ);
        AddMapping("SetMobilePrivacy_Res", GameProtocol.MsgCode.SET_MOBILE_PRIVACY_RES);

        AddMapping("ShareClub_Req", GameProtocol.MsgCode.SHARE_CLUB_REQ);
        AddMapping("ShareClub_Res", GameProtocol.MsgCode.SHARE_CLUB_RES);



        AddMapping("GetClubListWithRid_Req", GameProtocol.MsgCode.GET_CLUB_LIST_WITH_RID_REQ);
        // "GetClubListWithRid_Req" is a key separate from "GetClubList_Req"; Hashtable matches
        // whole strings, so a shared prefix never makes one lookup find the other.
        AddMapping("GetClubListWithRid_Res", GameProtocol.MsgCode.GET_CLUB_LIST_WITH_RID_RES);

        AddMapping("GetClubInfo_Req", GameProtocol.MsgCode.GET_CLUB_INFO_REQ);
        AddMapping("GetClubInfo_Res", GameProtocol.MsgCode.GET_CLUB_INFO_RES);

        AddMapping("LoginQueue_Req", GameProtocol.MsgCode.LOGIN_QUEUE_REQ);
        AddMapping("LoginQueue_Res", GameProtocol.MsgCode.LOGIN_QUEUE_RES);
        // "LoginQueue" and its pair are separate from "Login_Req" and "Login_Res"; no key is
        // derived from another, so the login entries are unaffected by this group.
        AddMapping("LoginQueue",     GameProtocol.MsgCode.LOGIN_QUEUE);

        //锦标赛
        AddMapping("CreateGame_Req", GameProtocol.MsgCode.CREATE_GAME_REQ);
        AddMapping("CreateGame_Res", GameProtocol.MsgCode.CREATE_GAME_RES);
        AddMapping("CreateGame",     GameProtocol.MsgCode.CREATE_GAME);

        AddMapping("CancelGame_Req", GameProtocol.MsgCode.CANCEL_GAME_REQ);
        AddMapping("CancelGame_Res", GameProtocol.MsgCode.CANCEL_GAME_RES);
        AddMapping("CancelGame",     GameProtocol.MsgCode.CANCEL_GAME);

        AddMapping("EnterGame_Req", GameProtocol.MsgCode.ENTER_GAME_REQ);
        AddMapping("EnterGame_Res", GameProtocol.MsgCode.ENTER_GAME_RES);

        AddMapping("QuitMatch_Req", GameProtocol.MsgCode.QUIT_MATCH_REQ);
        AddMapping("QuitMatch_Res", GameProtocol.MsgCode.QUIT_MATCH_RES);
        //锦标赛----玩家操作入口
     
        AddMapping("ApplyJoinGame_Req", GameProtocol.MsgCode.APPLY_JOIN_GAME_REQ);
        AddMapping("ApplyJoinGame_Res", GameProtocol.MsgCode.APPLY_JOIN_GAME_RES);
        AddMapping("ApplyJoinGame",     GameProtocol.MsgCode.APPLY_JOIN_GAME);

        AddMapping("ApplySignUP_Req", GameProtocol.MsgCode.APPLY_SINGN_UP_REQ);
        // "ApplySignUP_Req" keeps a capital P, and the match is case-sensitive, so a lookup for
        // "ApplySignUp_Req" would find nothing.
        AddMapping("ApplySignUP_Res", GameProtocol.MsgCode.APPLY_SINGN_UP_RES);

        AddMapping("CancelJoinGame_Req", GameProtocol.MsgCode.CANCEL_JOIN_GAME_REQ);
        AddMapping("CancelJoinGame_Res", GameProtocol.MsgCode.CANCEL_JOIN_GAME_RES);

        AddMapping("NoticeJoinGame", GameProtocol.MsgCode.NOTICE_JOIN_GAME);

        AddMapping("RefreshPlayerList_Req", GameProtocol.MsgCode.REFRESH_PLAYER_LIST_REQ);
        AddMapping("RefreshPlayerList_Res", GameProtocol.MsgCode.REFRESH_PLAYER_LIST_RES);

        AddMapping("RefreshTableSimpList_Req", GameProtocol.MsgCode.REFRESH_TABLE_SIMP_LIST_REQ);
        AddMapping("RefreshTableSimpList_Res", GameProtocol.MsgCode.REFRESH_TABLE_SIMP_LIST_RES);

        // The notes trailing some of these calls are comments only; each registered name is the
        // string literal alone.
        AddMapping("EnterTable_Req", GameProtocol.MsgCode.ENTER_TABLE_REQ);//进入牌局
        AddMapping("EnterTable_Res", GameProtocol.MsgCode.ENTER_TABLE_RES);

        AddMapping("QuitTable_Req", GameProtocol.MsgCode.QUIT_TABLE_REQ);//退出牌局
        AddMapping("QuitTable_Res", GameProtocol.MsgCode.QUIT_TABLE_RES);

        AddMapping("RefreshTableInfo_Req", GameProtocol.MsgCode.REFRESH_TABLE_INFO_REQ);//刷新牌局信息
        AddMapping("RefreshTableInfo_Res", GameProtocol.MsgCode.REFRESH_TABLE_INFO_RES);

        AddMapping("OperateMatch_Req", GameProtocol.MsgCode.OPERATE_MATCH_REQ);//玩家操作
        AddMapping("OperateMatch_Res", GameProtocol.MsgCode.OPERATE_MATCH_RES);
        AddMapping("OperateMatch", GameProtocol.MsgCode.OPERATE_MATCH);

        AddMapping("ShowPokerMatch_Req", GameProtocol.MsgCode.SHOW_POKER_MATCH_REQ);//玩家明牌操作
        AddMapping("ShowPokerMatch_Res", GameProtocol.MsgCode.SHOW_POKER_MATCH_RES);
        AddMapping("ShowPokerMatch", GameProtocol.MsgCode.SHOW_POKER_MATCH);

        AddMapping("ShowPubPokerMatch_Req", GameProtocol.MsgCode.SHOW_PUB_POKER_MATCH_REQ);//玩家亮牌操作
        AddMapping("ShowPubPokerMatch_Res", GameProtocol.MsgCode.SHOW_PUB_POKER_MATCH_RES);

        AddMapping("ApplyExtend_Req", GameProtocol.MsgCode.APPLY_EXTEND_REQ);
        AddMapping("ApplyExtend_Res", GameProtocol.MsgCode.APPLY_EXTEND_RES);

        AddMapping("ApplyExtend", GameProtocol.MsgCode.APPLY_EXTEND);

        AddMapping("ChatInTable_Req", GameProtocol.MsgCode.CHAT_IN_TABLE_REQ);
        AddMapping("ChatInTable_Res", GameProtocol.MsgCode.CHAT_IN_TABLE_RES);
        AddMapping("ChatInTable", GameProtocol.MsgCode.CHAT_IN_TABLE);

        AddMapping("SendActonInTable_Req", GameProtocol.MsgCode.SEND_ACTION_IN_TABLE_REQ);
        AddMapping("SendActonInTable_Res", GameProtocol.MsgCode.SEND_ACTION_IN_TABLE_RES);
        // The strings read "SendActon" while the enum members read SEND_ACTION; GetIdByName
        // answers only to the spelling in these three literals.
        AddMapping("SendActonInTable", GameProtocol.MsgCode.SEND_ACTION_IN_TABLE);

        AddMapping("SendFaceInTable_Req", GameProtocol.MsgCode.SEND_FACE_IN_TABLE_REQ);
        AddMapping("SendFaceInTable_Res", GameProtocol.MsgCode.SEND_FACE_IN_TABLE_RES);
        AddMapping("SendFaceInTable", GameProtocol.MsgCode.SEND_FACE_IN_TABLE);


        // "Deal_Match" is a key separate from "Deal"; the _Match ending is part of the string and
        // is never stripped, so it needs its own code, here DEAL_MATCH.
        AddMapping("Deal_Match", GameProtocol.MsgCode.DEAL_MATCH);
        AddMapping("BroadcastSettle_Match", GameProtocol.MsgCode.BROADCAST_SETTLE_MATCH);
        AddMapping("BCMatchResult", GameProtocol.MsgCode.BC_MATCH_RESULT);
        AddMapping("MatchCancel_Condition", GameProtocol.MsgCode.MATCH_CANCEL_CONDITION);
        AddMapping("NoticeMatchFinish_InClub", GameProtocol.MsgCode.NOTICE_MATCH_FINISH_IN_CLUB);
        AddMapping("NoticeMatchStart", GameProtocol.MsgCode.NOTICE_MATCH_START);
        AddMapping("BCTableInfo", GameProtocol.MsgCode.BC_TABLE_INFO);
        AddMapping("NoticeLevelChange", GameProtocol.MsgCode.NOTICE_LEVEL_CHANGE);
        AddMapping("NoticeBreak", GameProtocol.MsgCode.NOTICE_BREAK);

        AddMapping("NoticePlayerFrom", GameProtocol.MsgCode.NOTICE_PLAYER_FROM);
        AddMapping("NoticePlayerTo", GameProtocol.MsgCode.NOTICE_PLAYER_TO);

        AddMapping("SuspendGame_Req", GameProtocol.MsgCode.SUSPEND_GAME_REQ);
        AddMapping("SuspendGame_Res", GameProtocol.MsgCode.SUSPEND_GAME_RES);
        AddMapping("SuspendGame",     GameProtocol.MsgCode.SUSPEND_GAME);

        AddMapping("RestartGame_Req", GameProtocol.MsgCode.RESTART_GAME_REQ);
        AddMapping("RestartGame_Res", GameProtocol.MsgCode.RESTART_GAME_RES);
        // A lone name with the same stem as a pair, like "RestartGame", follows the same rule as
        // the pair: its code must differ from both of the pair's codes, or the second Add into the
        // code table throws.
        AddMapping("RestartGame", GameProtocol.MsgCode.RESTART_GAME);

        AddMapping("NoticeSplitTable", GameProtocol.MsgCode.NOTICE_SPLIT_TABLE);

        AddMapping("NoticePlayerFinish", GameProtocol.MsgCode.NOTICE_PLAYER_FINISH);

        AddMapping("BuilderSetBan_Req", GameProtocol.MsgCode.BUILDER_SET_BAN_REQ);
        AddMapping("BuilderSetBan_Res", GameProtocol.MsgCode.BUILDER_SET_BAN_RES);
        AddMapping("BuilderSetBan", GameProtocol.MsgCode.BUILDER_SET_BAN);

        AddMapping("BuilderSetGlobalBan_Req", GameProtocol.MsgCode.BUILDER_SET_GLOBAL_BAN_REQ);
        AddMapping("BuilderSetGlobalBan_Res", GameProtocol.MsgCode.BUILDER_SET_GLOBAL_BAN_RES);
        AddMapping("BuilderSetGlobalBan", GameProtocol.MsgCode.BUILDER_SET_GLOBAL_BAN);

        AddMapping("BuilderStartGame_Req", GameProtocol.MsgCode.BUILDER_START_GAME_REQ);
        AddMapping("BuilderStartGame_Res", GameProtocol.MsgCode.BUILDER_START_GAME_RES);

        AddMapping("CancelAutoOper_Req", GameProtocol.MsgCode.CANCEL_AUTO_OPER_REQ);
        AddMapping("CancelAutoOper_Res", GameProtocol.MsgCode.CANCEL_AUTO_OPER_RES);
        AddMapping("CancelAutoOper", GameProtocol.MsgCode.CANCEL_AUTO_OPER);

        AddMapping("NoticePlayerAuto", GameProtocol.MsgCode.NOTICE_PLAYER_AUTO);

        AddMapping("NoticeMoneyRound", GameProtocol.MsgCode.NOTICE_MONEY_ROUND);

        AddMapping("NoticeLookerInTable", GameProtocol.MsgCode.NOTICE_LOOKER_IN_TABLE);

        AddMapping("NoticeLookerOutTable", GameProtocol.MsgCode.NOTICE_LOOKER_OUT_TABLE);

        AddMapping("NoticeAddPlayerOrDesk", GameProtocol.MsgCode.NOTICE_ADD_PLAYER_OR_DESK);

        AddMapping("NoticeNewerInMatch", GameProtocol.MsgCode.NOTICE_NEWER_IN_MATCH);

        AddMapping("NoticeStartMyTable", GameProtocol.MsgCode.NOTICE_START_MY_TABLE);

        // Each of these lone notice names still takes a code of its own, since a code shared by
        // two names would make the code table's Add throw on the second of them.
        AddMapping("NoticeBuyinOver", GameProtocol.MsgCode.NOTICE_BUY_IN_OVER);

        //道具赠送Consume
        AddMapping("ConsumeProp_Req", GameProtocol.MsgCode.CONSUME_PROP_REQ);
        AddMapping("ConsumeProp_Res", GameProtocol.MsgCode.CONSUME_PROP_RES);


        //俱乐部基金存取
        AddMapping("GetClubFund_Req", GameProtocol.MsgCode.GET_CLUB_FUND_REQ);
        AddMapping("GetClubFund_Res", GameProtocol.MsgCode.GET_CLUB_FUND_RES);
        AddMapping("ClubBuyFund_Req", GameProtocol.MsgCode.CLUB_FUND_BUY_REQ);
        AddMapping("ClubBuyFund_Res", GameProtocol.MsgCode.CLUB_FUND_BUY_RES);
        AddMapping("SendClubFund_Req", GameProtocol.MsgCode.SEND_CLUB_FUND_REQ);
        // The club fund names do not all follow their enum members' word order: "ClubBuyFund_Req"
        // maps to CLUB_FUND_BUY_REQ, and only the string form is used for lookups by name.
        AddMapping("SendClubFund_Res", GameProtocol.MsgCode.SEND_CLUB_FUND_RES);

        AddMapping("NoticeClubBan", GameProtocol.MsgCode.NOTICE_CLUB_BAN);

        //俱乐部数据成绩相关
        AddMapping("GetClubAchievement_Req", GameProtocol.MsgCode.GET_CLUB_ACHIEVEMENT_REQ);
        AddMapping("GetClubAchievement_Res", GameProtocol.MsgCode.GET_CLUB_ACHIEVEMENT_RES);
        AddMapping("GetClubAchievementCalcFormula_Req", GameProtocol.MsgCode.GET_CLUB_ACHIEVEMENT_CALC_FORMULA_REQ);
        AddMapping("GetClubAchievementCalcFormula_Res", GameProtocol.MsgCode.GET_CLUB_ACHIEVEMENT_CALC_FORMULA_RES);
        AddMapping("ModifyClubRoleAchievement_Req", GameProtocol.MsgCode.MODIFY_CLUB_ROLE_ACHIEVEMENT_REQ);
        AddMapping("ModifyClubRoleAchievement_Res", GameProtocol.MsgCode.MODIFY_CLUB_ROLE_ACHIEVEMENT_RES);
        AddMapping("ModifyClubAchievementCalcFormula_Req", GameProtocol.MsgCode.MODIFY_CLUB_ACHIEVEMENT_CALC_FORMULA_REQ);
        AddMapping("ModifyClubAchievementCalcFormula_Res", GameProtocol.MsgCode.MODIFY_CLUB_ACHIEVEMENT_CALC_FORMULA_RES);

        AddMapping("GetClubRoleAchievement_Req", GameProtocol.MsgCode.GET_CLUB_ROLE_ACHIEVEMENT_REQ);
        AddMapping("GetClubRoleAchievement_Res", GameProtocol.MsgCode.GET_CLUB_ROLE_ACHIEVEMENT_RES);

        AddMapping("ClubAchievementEmpty_Req", GameProtocol.MsgCode.CLUB_ACHIEMENT_EMPTY_REQ);
        // The enum members here are spelled CLUB_ACHIEMENT_EMPTY, but GetNameByid gives back only
        // "ClubAchievementEmpty_Req" and "ClubAchievementEmpty_Res", the strings stored in the
        // code table.
        AddMapping("ClubAchievementEmpty_Res", GameProtocol.MsgCode.CLUB_ACHIEMENT_EMPTY_RES);

        //语言切换
        AddMapping("Changelanguage_Req", GameProtocol.MsgCode.CHANGE_LANGUAGE_REQ);
        // "Changelanguage_Req" has a lower-case l, so a lookup for "ChangeLanguage_Req" would find
        // no entry.
        AddMapping("Changelanguage_Res", GameProtocol.MsgCode.CHANGE_LANGUAGE_RES);

        //说明书
        AddMapping("ClubNoticSelfHelp_Req", GameProtocol.MsgCode.CLUB_NOTICE_SELFHELP_REQ);
        AddMapping("ClubNoticSelfHelp_Res", GameProtocol.MsgCode.CLUB_NOTICE_SELFHELP_RES);

        //已推送的自动记分设置发布状态修改
        AddMapping("ModifyClubAchi_Req", GameProtocol.MsgCode.MODIFY_CLUB_ACHI_REQ);
        AddMapping("ModifyClubAchi_Res", GameProtocol.MsgCode.MODIFY_CLUB_ACHI_RES);

        //俱乐部操作成员消息通知
        AddMapping("ClubOptMsgNotice", GameProtocol.MsgCode.CLUB_OPT_MSG_NOTICE);
        //消息量频
        AddMapping("GetNotiSwitchs_Req", GameProtocol.MsgCode.GET_NOTI_SWITCHS_REQ);
        AddMapping("GetNotiSwitchs_Res", GameProtocol.MsgCode.GET_NOTI_SWITCHS_RES);
        AddMapping("SaveNotiSwitchs_Req", GameProtocol.MsgCode.SAVE_NOTI_SWITCHS_REQ);
        // Get and Save here are four independent keys; nothing in this class ties a request to its
        // response beyond the names themselves.
        AddMapping("SaveNotiSwitchs_Res", GameProtocol.MsgCode.SAVE_NOTI_SWITCHS_RES);
        //头像地址更新
        AddMapping("PushIconAddress", GameProtocol.MsgCode.PUSH_ICON_ADDRESS);

        AddMapping("GetRemarks_Req", GameProtocol.MsgCode.GET_REMARKS_REQ);
        AddMapping("GetRemarks_Res", GameProtocol.MsgCode.GET_REMARKS_RES);

        AddMapping("NoticeSignUpOver", GameProtocol.MsgCode.NOTICE_SIGN_UP_OVER);
        // As the last call, this entry exists only if every earlier AddMapping succeeded, so a
        // working GetIdByName("NoticeMatchOverToAll") after a build shows that no earlier call
        // threw.
        AddMapping("NoticeMatchOverToAll", GameProtocol.MsgCode.NOTICE_MATCH_OVER_TO_ALL);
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
