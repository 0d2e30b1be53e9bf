/*
 * Holds club data records and the senders for club requests. Each Send method fills one
 * GameProtocol request from its arguments and passes it to NetUtility.Send under the CLUB
 * category. Create, look up, apply, modify, kick, advance and exit first put up a blocking wait
 * box with localized text. List, member, join verdict, chat, voice, history and running-game
 * requests go out without one. No method here waits for or reads a reply.
 */
using UnityEngine;

/// <summary>
/// Plain record of a club application message with no methods, so any field left unset keeps its
/// default of 0, null or false.
/// </summary>
public class ApplyerInfo
{
    public int applyer_id;
    public string applyer_name;
    public int applyer_icon;
    public int club_id;
    public string verify_msg;
    public bool isRemind;
    public GameProtocol.ClubOptMsgType msgType;
    public int opt_role_id;
    public int time;
    public int result;
}

/// <summary>
/// Per-club unread counters; Club_Item.UpdateNews shows their sum as a badge, and
/// Club_Item.BtnGoClub zeroes chat_num when the club is entered.
/// </summary>
public class NewsMsg
{
    public int chat_num;
    public int Admin_num;
}

public class ClubProtocol
{
    /// <summary>
    /// Sent without a wait box and with no fields set on the request.
    /// </summary>
    public static void SendGetClubList()
    {
        GameProtocol.GetClubList_Req _msg = new GameProtocol.GetClubList_Req();
        NetUtility.Send(_msg, -1, (int)GameProtocol.MsgCategory.CLUB, string.Empty);
    }

    //创建牌局俱乐部
    public static void SendCreateClub( string _name, int _icon, int _city)
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false);
        GameProtocol.CreateClub_Req msg = new GameProtocol.CreateClub_Req();
        msg.name = _name;
        msg.icon = _icon;
        msg.city = _city;
        NetUtility.Send(msg, -1, (int)GameProtocol.MsgCategory.CLUB, string.Empty);
    }
    //查找指定俱乐部 
    public static void SendLookupClub( string _name, int _city)
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false);

        GameProtocol.LookupClub_Req msg = new GameProtocol.LookupClub_Req();
        msg.name = _name;
        msg.city = _city;
        NetUtility.Send(msg, -1, (int)GameProtocol.MsgCategory.CLUB, string.Empty);
    }

    //申请加入俱乐部
    public static void SendApplyClub( int _club_id, string _verify_msg)
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false);

        GameProtocol.ApplyClub_Req msg = new GameProtocol.ApplyClub_Req();
        msg.club_id = _club_id;
        msg.verify_msg = _verify_msg;
        NetUtility.Send(msg, -1, (int)GameProtocol.MsgCategory.CLUB, string.Empty);
    }
    //批准或者拒绝申请者加入
    public static void SendVerifyJoinClub( int _code, int _club_id, int _applyer_id, string ext)
    {
        // _code carries the approve-or-reject decision and ext goes out as extinfo; no wait box is
        // shown for this verdict.
        GameProtocol.VerifyJoinClub_Res msg = new GameProtocol.VerifyJoinClub_Res();
        msg.code = _code;
        msg.club_id = _club_id;
        msg.applyer_id = _applyer_id;
        msg.extinfo = ext;
        NetUtility.Send(msg, -1, (int)GameProtocol.MsgCategory.CLUB, string.Empty);
    }

    //获取俱乐部成员 
    public static void SendGetClubMember( int _club_id)
    {
        GameProtocol.GetClubMember_Req msg = new GameProtocol.GetClubMember_Req();
        msg.club_id = _club_id;
        NetUtility.Send(msg, -1, (int)GameProtocol.MsgCategory.CLUB, string.Empty);
    }

    //修改俱乐部信息
    public static void SendModifyClubInfo(int club_id, int club_icon, string club_name, int club_city, string club_intro)
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false);
        GameProtocol.ModifyClubInfo_Req msg = new GameProtocol.ModifyClubInfo_Req();
        msg.club_id = club_id;
        msg.club_icon = club_icon;
        msg.club_name = club_name;
        msg.club_city = club_city;
        msg.intro = club_intro;
        NetUtility.Send(msg, -1, (int)GameProtocol.MsgCategory.CLUB, string.Empty);
    }

    public static void SendKickCLub( int club_id, int role_id)
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false);
        GameProtocol.KickCLub_Req msg = new GameProtocol.KickCLub_Req();
        msg.club_id = club_id;
        msg.role_id = role_id;
        NetUtility.Send(msg, -1, (int)GameProtocol.MsgCategory.CLUB, string.Empty);
    }

    public static void SendAdvancementClubMem(int club_id, int type, int role_id)
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false);
        GameProtocol.AdvancementClubMem_Req msg = new GameProtocol.AdvancementClubMem_Req();
        msg.club_id = club_id;
        msg.type = type;
        msg.role_id = role_id;
        NetUtility.Send(msg, -1, (int)GameProtocol.MsgCategory.CLUB, string.Empty);
    }
    //主动退出俱乐部
    public static void SendExitClub( int club_id, int Code = 0)
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false);
        GameProtocol.ExitClub_Req msg = new GameProtocol.ExitClub_Req();
        msg.club_id = club_id;
        msg.exit_code = Code;
        NetUtility.Send(msg, -1, (int)GameProtocol.MsgCategory.CLUB, string.Empty);
    }

    //在俱乐部中聊天
    public static void SendChatInClub( int club_id, int key, string text, int voice_len, byte[] voice)
    {

        // Text and voice data travel in one request; key, voice_len and voice are set exactly as
        // given.
        GameProtocol.ChatInCLub_Req msg = new GameProtocol.ChatInCLub_Req();
        msg.club_id = club_id;
        msg.key = key;
        msg.text = text;
        msg.voice_len = voice_len;
        msg.voice = voice;
        NetUtility.Send(msg, -1, (int)GameProtocol.MsgCategory.CLUB, string.Empty);
    }

    //取语音
    public static void SendGetVoiceInCLub( int club_id, int voice_id)
    {
        // Asks for one stored voice message by its voice_id within the given club.
        GameProtocol.GetVoiceInCLub_Req msg = new GameProtocol.GetVoiceInCLub_Req();
        msg.club_id = club_id;
        msg.voice_id = voice_id;
        NetUtility.Send(msg, -1, (int)GameProtocol.MsgCategory.CLUB, string.Empty);
    }

    //取历史聊天
    public static void SendGetHistoryChatInClub( int club_id)
    {
        // Only the club ID is sent; the history comes back in whatever reply the server sends.
        GameProtocol.GetHistoryChatInClub_Req msg = new GameProtocol.GetHistoryChatInClub_Req();
        msg.club_id = club_id;
        NetUtility.Send(msg, -1, (int)GameProtocol.MsgCategory.CLUB, string.Empty);
    }

    public static void SendGetGameInClubRuning(int club_id)
    {
        GameProtocol.GetGameInClubRuning_Req msg = new GameProtocol.GetGameInClubRuning_Req();
        msg.club_id = club_id;
        NetUtility.Send(msg, -1, (int)GameProtocol.MsgCategory.CLUB, string.Empty);
        // Stores the local clock in ticks (100-nanosecond units) in UIClub_Games.s_nLastRefeash
        // right after sending, marking when running games were last requested.
        UIClub_Games.s_nLastRefeash = System.DateTime.Now.Ticks;
    }
}
