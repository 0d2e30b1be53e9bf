/*
 * Renders one club entry in the club list and handles taps on it. init registers the item as a
 * ClubManager listener and draws it. OnUpdateClubItemObject reads the cached club info, works out
 * the ban state, and fills the name, head count, city, last-chat preview, role tag, message tag
 * and running-games labels. The two buttons use the ban state from that last refresh: a banned
 * club only shows a notice. Otherwise they set the selected club and view, open UIClub, request
 * running games and remove the listener.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Club_Item : MonoBehaviour, ClubManager.ItemListener
{

    /// <summary>
    /// Set by init; every lookup in this item goes through it.
    /// </summary>
    public int ClubID = 0;

    public UILabel ClubName;
    public UILabel ulPeople;
    public UILabel ulArea;
    public UILabel LastTalk;
    public UILabel LastTime;
    public GameObject MsgTag;
    public GameObject goClub_News;
    public UILabel ulNews_Num;

    public GameObject Tag;

    public UIPortraitComponent Portrait;

    public GameObject goHaveGames;
    public GameObject goNoneGames;
    public UILabel ul_Games;
    public UITable table_Top;

    /// <summary>
    /// 0 means open, 1 a permanent ban, 2 a ban until the club's expire_ban time. It is recomputed
    /// by each OnUpdateClubItemObject that finds club info.
    /// </summary>
    int iBanned = 0;

    void Start()
    {
    }

    void OnEnable()
    {

    }

    public void init(int club_id)
    {
        // The role tag stays hidden until UpdatePlayerTag finds the player's role.
        if (Tag)
        {
            Tag.SetActive(false);
        }
        // The listener is added before ClubID is set and before the first draw; RemoveListener
        // undoes it, which both buttons call after opening UIClub.
        ClubManager.Instance.AddListener(this);
        ClubID = club_id;
        OnUpdateClubItemObject();
    }

    public void RemoveListener()
    {
        ClubManager.Instance.RemoveListener(this);
    }

    public void BtnGoClub()
    {
        // Uses the ban state from the last refresh, not a fresh lookup.
        if (iBanned != 0)
        {
            string strMsg = string.Empty;
            if (iBanned == 1)
            {
                strMsg = StringUtility.Localize(30030209, "永久封号");
            }
            else if (iBanned == 2)
            {
                GameProtocol.ClubBaseInfo club_info = ClubManager.Instance.GetCurClubInfo(ClubID);
                if (null == club_info)
                    return;

                System.DateTime stopTimeTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32(club_info.expire_ban);
                // The ban expiry is a 32-bit server time converted by ServerTime; hour and minute
                // are zero-padded, e.g. 9:05.
                strMsg = string.Format(StringUtility.Localize(30030210, "封至{0}年{1}月{2}日{3:D2}:{4:D2}"), stopTimeTime.Year, stopTimeTime.Month, stopTimeTime.Day, stopTimeTime.Hour, stopTimeTime.Minute);
            }
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strMsg);
            return;
        }

        ClubManager.Instance.CurClubType = UITypeEnum.Club_chat;
        ClubUtility.SelectClubID = ClubID;
        NewsMsg newsMsg = ClubManager.Instance.GetClubNews(ClubUtility.SelectClubID);
        if (newsMsg != null)
        {
            // Clears the club's unread chat count before UIClub opens; Admin_num is left
            // unchanged.
            newsMsg.chat_num = 0;
        }

        UIFormManager.OpenForm<UIClub>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true, null);
        ClubProtocol.SendGetGameInClubRuning(ClubID);
        // After this, the item no longer receives ClubManager updates.
        this.RemoveListener();
    }

    public void BtnGoClubGames()
    {
        if (iBanned != 0)
        {
            string strMsg = string.Empty;
            if (iBanned == 1)
            {
                strMsg = StringUtility.Localize(30030209, "永久封号");
            }
            else if (iBanned == 2)
            {
                GameProtocol.ClubBaseInfo club_info = ClubManager.Instance.GetCurClubInfo(ClubID);
                if (null == club_info)
                    return;

                System.DateTime stopTimeTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32(club_info.expire_ban);
                strMsg = string.Format(StringUtility.Localize(30030210, "封至{0}年{1}月{2}日{3:D2}:{4:D2}"), stopTimeTime.Year, stopTimeTime.Month, stopTimeTime.Day, stopTimeTime.Hour, stopTimeTime.Minute);
            }
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strMsg);
            return;
        }
        // Same ban check as BtnGoClub, but this picks the games view, sets m_InClubGamesUIType to
        // 1 and leaves the unread chat count alone.
        ClubManager.Instance.m_InClubGamesUIType = 1;
        ClubManager.Instance.CurClubType = UITypeEnum.Games;
        ClubUtility.SelectClubID = ClubID;

        UIFormManager.OpenForm<UIClub>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true, null);
        ClubProtocol.SendGetGameInClubRuning(ClubID);
        this.RemoveListener();
    }

    public void OnUpdateClubItemObject()
    {
        GameProtocol.ClubBaseInfo info = ClubManager.Instance.GetCurClubInfo(ClubID);
        if (null == info)
            return;
        if (Portrait)
        {
            Portrait.SetPortrait(info.club_icon, 0, true);
        }
        if (ClubName)
        {
            ClubName.text = info.club_name;
        }
        CfgDef.CFG_Shop club_lvlItem = Singleton<ConfStore>.Instance.GetClubLevelItem(info.club_lvl);
        if (ulPeople)
        {
            // Shows members over the level's cap, e.g. 12 members at a level whose m_C1_A is 50
            // gives "12/50"; with no level config the cap shows as 0.
            ulPeople.text = info.num + "/" + (club_lvlItem != null ? club_lvlItem.m_C1_A : 0);
        }
        if (ulArea)
        {
            ulArea.text = Singleton<ConfCity>.Instance.GetCityName(info.club_city);
        }
        iBanned = 0;
        GameProtocol.ClubBaseInfo club_info = ClubManager.Instance.GetCurClubInfo(ClubID);
        if (club_info != null)
        {
            // Bit 2 of achi_switch is tested before bit 4, so a value of 6 (both set) counts as a
            // permanent ban and 4 alone as a timed ban.
            if ((club_info.achi_switch & 2) > 0)
            {
                iBanned = 1;
            }
            else if ((club_info.achi_switch & 4) > 0)
            {
                iBanned = 2;
            }
        }
        if (iBanned != 0)
        {
            // A banned club shows its ban notice in the preview label in red (210,50,50), and no
            // chat time.
            LastTime.text = string.Empty;

            if (iBanned == 1)
            {
                LastTalk.text = StringUtility.Localize(30030204, "永久封号");
            }
            else if (iBanned == 2)
            {
                System.DateTime stopTimeTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32(club_info.expire_ban);
                LastTalk.text = string.Format(StringUtility.Localize(30030205, "封至{0}年{1}月{2}日{3:D2}:{4:D2}"), stopTimeTime.Year, stopTimeTime.Month, stopTimeTime.Day, stopTimeTime.Hour, stopTimeTime.Minute);
            }
            else
            {
                LastTalk.text = string.Empty;
            }
            LastTalk.color = new Color(210 / 255.0f, 50 / 255.0f, 50 / 255.0f);
        }
        else
        {
            // Unbanned clubs use grey (134,136,142) for the preview text.
            LastTalk.color = new Color(134 / 255.0f, 136 / 255.0f, 142 / 255.0f);
            ChatManager.ChatMsgList chatMsgList = ChatManager.Instance().GetClubChatData(ClubID);
            if (chatMsgList != null)
            {
                List<ChatMsg> lstMsg = chatMsgList.GetChatAllList();
                if (lstMsg.Count > 0)
                {
                    // The preview is taken from the last message in the club's chat list.
                    ChatMsg chatMsg = lstMsg[lstMsg.Count - 1];
                    string strData = string.Empty;
                    // A time of 0 or less leaves the time label empty.
                    if (chatMsg.time <= 0)
                    {
                        strData = string.Empty;
                    }
                    else
                    {
                        System.DateTime msgTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32(chatMsg.time);
                        System.DateTime nowTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32(Singleton<ServerTime>.Instance.CurServerTime);
                        // The same day shows hour and minute, and the previous day in the same
                        // month shows "yesterday". Other days this year show month and day, and
                        // other years the full date. Example: sent 3 March and now 4 March gives
                        // yesterday; sent 28 February and now 1 March differs in month, so month
                        // and day are shown.
                        if (msgTime.Year == nowTime.Year)
                        {
                            if (msgTime.Month == nowTime.Month)
                            {
                                if (msgTime.Day == nowTime.Day)
                                {
                                    strData = string.Format(StringUtility.Localize(30030088, "{0:HH:mm}"), msgTime);
                                }
                                else if ((msgTime.Day + 1) == nowTime.Day)
                                {
                                    strData = string.Format(StringUtility.Localize(30030091, "昨天"));
                                }
                                else
                                {
                                    strData = string.Format(StringUtility.Localize(30030089, "{0:MM月dd日}"), msgTime);
                                }
                            }
                            else
                            {
                                strData = string.Format(StringUtility.Localize(30030089, "{0:MM月dd日}"), msgTime);
                            }
                        }
                        else
                        {
                            strData = string.Format(StringUtility.Localize(30030090, "{0:yyyy年MM月dd日}"), msgTime);
                        }
                    }
                    if (LastTime)
                    {
                        LastTime.text = strData;
                    }
                    if (LastTalk)
                    {
                        string strNickName = string.Empty;
                        // A friend remark wins over the name carried in the message, and the club
                        // member record is the last fallback when both are empty.
                        string strRemarkName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(chatMsg.role_id);
                        if (!string.IsNullOrEmpty(strRemarkName))
                        {
                            strNickName = strRemarkName;
                        }
                        else
                        {
                            strNickName = chatMsg.role_name;
                        }
                        if (string.IsNullOrEmpty(strNickName) && ClubManager.Instance.GetClubMember(ClubID, chatMsg.role_id) != null)
                        {
                            strNickName = ClubManager.Instance.GetClubMember(ClubID, chatMsg.role_id).role_name;
                        }
                        if (chatMsg.type == (int)GameProtocol.ClubMsgType.Voice)
                        {
                            LastTalk.text = string.Format("{0}：{1}", strNickName, StringUtility.Localize(30030187, "[语音]"));
                        }
                        else if (chatMsg.type == (int)GameProtocol.ClubMsgType.Talk)
                        {
                            LastTalk.text = string.Format("{0}：{1}", strNickName, chatMsg.Text);
                        }
                        else if (chatMsg.type == (int)GameProtocol.ClubMsgType.Query)
                        {
                            // Query messages show their msg text alone, without a sender name.
                            LastTalk.text = chatMsg.msg;
                        }
                        else if (LastTalk)
                        {
                            LastTalk.text = string.Empty;
                        }

                        // Truncation happens after the name is added: a 25-character preview keeps
                        // its first 20 characters plus "...", 23 in all.
                        if (LastTalk.text.Length > 20)
                        {
                            LastTalk.text = LastTalk.text.Substring(0, 20) + "...";
                        }
                        // Talk and voice previews from a sender no longer found among the club's
                        // members are blanked; query previews stay.
                        if (ClubManager.Instance.GetClubMember(chatMsg.club_id, chatMsg.role_id) == null)
                        {
                            if (chatMsg.type == (int)GameProtocol.ClubMsgType.Talk || chatMsg.type == (int)GameProtocol.ClubMsgType.Voice)
                            {
                                LastTalk.text = string.Empty;
                            }
                        }
                    }
                }
                else
                {
                    if (LastTime)
                    {
                        LastTime.text = string.Empty;
                    }
                    if (LastTalk)
                    {
                        LastTalk.text = string.Empty;
                    }
                }
            }
        }
        UpdatePlayerTag();
        Dictionary<int, int> msgSwitch = ClubManager.Instance.Club_MsgSwitch;
        if (msgSwitch != null && msgSwitch.ContainsKey(ClubID)&&MsgTag)
        {
            // The tag shows only when the club's switch value is exactly 0; a club missing from
            // Club_MsgSwitch leaves the tag as it was.
            MsgTag.SetActive(msgSwitch[ClubID] == 0);
        }
        UpdateClubGamesUI();
    }

    public void UpdateClubGamesUI()
    {
        // Any positive running-game count shows the games block with that count in the localized
        // label; zero shows the empty block.
        if (ClubManager.Instance.GetGetDiscoverRunNum(ClubID) > 0)
        {
            if (goHaveGames)
                goHaveGames.SetActive(true);
            if (goNoneGames)
                goNoneGames.SetActive(false);
            if (ul_Games)
                ul_Games.text = string.Format(StringUtility.Localize(30030186, "{0}桌"), ClubManager.Instance.GetGetDiscoverRunNum(ClubID));
        }
        else
        {
            if (goHaveGames)
                goHaveGames.SetActive(false);

            if (goNoneGames)
                goNoneGames.SetActive(true);
        }
    }

    public void UpdatePlayerTag()
    {
        // Looks up the local player's own member record in this club; if it is missing, the tag
        // and table are left as they were.
        GameProtocol.RoleInfoInClub roleInfo = ClubManager.Instance.GetClubMember(ClubID, AvatarUtility.GetPlayerID());
        if (roleInfo != null)
        {
            // Founder and manager get their own sprites and a normal member hides the tag; any
            // other role value leaves the tag unchanged.
            switch (roleInfo.character)
            {
                case GameProtocol.MemberCharacter.CLUB_FOUNDER:
                    if (Tag)
                    {
                        Tag.SetActive(true);
                        Tag.GetComponent<UISprite>().spriteName = "creator";
                    }
                    break;
                case GameProtocol.MemberCharacter.CLUB_MANAGER:
                    if (Tag)
                    {
                        Tag.SetActive(true);
                        Tag.GetComponent<UISprite>().spriteName = "administrator";
                    }
                    break;
                case GameProtocol.MemberCharacter.CLUB_NORMAL:
                    if (Tag)
                    {
                        Tag.SetActive(false);
                    }
                    break;
            }
            if (table_Top)
            {
                // Repositions the top table so the row lays out again after the tag is shown or
                // hidden.
                table_Top.Reposition();
            }
        }
    }

    public void UpdateNews()
    {
        int chatNews = 0;
        NewsMsg newsMsg = ClubManager.Instance.GetClubNews(ClubID);
        if (newsMsg != null)
        {
            // Admin and chat notices are counted together, and above 99 the badge shows ".."
            // instead of the number, e.g. 120 → "..".
            chatNews = newsMsg.Admin_num + newsMsg.chat_num;
        }

        if (chatNews > 0)
        {
            if (goClub_News)
                goClub_News.SetActive(true);
            if (ulNews_Num)
                ulNews_Num.text = (chatNews > 99) ? ".." : (chatNews.ToString());
        }
        else
        {
            if (goClub_News)
                goClub_News.SetActive(false);
        }
    }
}
