/*
 * Builds the selected club's chat list by cloning one of two hidden row templates for each message
 * from ChatManager, and adds a row for each message passed to OnChatUpdate. lstContent holds every
 * row created, so _Show can destroy the old rows before rebuilding and voice replies or stop
 * requests can reach them. The send buttons pass text or recorded voice to ClubProtocol and add no
 * row themselves.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Chat page of the selected club: the messages (own ones on the right), the send box, and the
/// counts of running games and unread admin news. A long press on a message copies its text into
/// CopyContent and shows the copy button.
/// </summary>
public class UIClub_Chat : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares it; btnCopy puts whatever was last stored here on the
    /// clipboard.
    /// </summary>
    public static string CopyContent = string.Empty;

    public GameObject Target;           //UIClub
    public UITable tbChat;
    public GameObject goChatLeft;       //别人的聊天
    public GameObject goChatRight;      //自己的聊天
    public UIInput inputText;
    public UILabel ulGamesNum;
    public UILabel ulNewsNum;
    public GameObject goNews;
    public GameObject goCopy;
    public ChatAudioRecord mAudioRecord;

    /// <summary>
    /// Holds every row made by AddChatItem; only _Show empties it.
    /// </summary>
    List<UIClub_ChatContent> lstContent = new List<UIClub_ChatContent>();

    public void _Show()
    {
        // Old rows are destroyed before the rebuild; without this, reopening the page would show
        // each message twice.
        foreach (UIClub_ChatContent item in lstContent)
        {
            Destroy(item.gameObject);
        }
        lstContent.Clear();
        // The templates stay hidden; only their clones are activated in AddChatItem.
        goChatLeft.SetActive(false);
        goChatRight.SetActive(false);
        goCopy.SetActive(false);

        // With no stored messages for the club, the list stays empty.
        ChatManager.ChatMsgList msgList = ChatManager.Instance().GetClubChatData(ClubUtility.SelectClubID);
        if (msgList != null)
        {
            foreach (ChatMsg msg in msgList.GetChatAllList())
            {
                AddChatItem(msg);
            }
        }
        // Layout runs once after all rows are added, not once per row.
        tbChat.Reposition();
        NewsMsg news = ClubManager.Instance.GetClubNews(ClubUtility.SelectClubID);
        if (news != null)
        {
            // Opening the chat sets the club's unread chat count to zero.
            news.chat_num = 0;
        }
        UpdateClubGamesNum(ClubUtility.SelectClubID);
        UpdateNewsNum();
    }

    void AddChatItem(ChatMsg msg)
    {
        // The right-hand template is used when the sender's id equals the local player's id.
        GameObject prefab = msg.role_id == AvatarUtility.GetPlayerID() ? goChatRight : goChatLeft;
        GameObject go = GameObject.Instantiate(prefab) as GameObject;
        // Parenting under the table lets Reposition lay the row out; scale is then set back to
        // one.
        go.transform.parent = tbChat.transform;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        UIClub_ChatContent content = go.GetComponent<UIClub_ChatContent>();
        content.Target = Target;
        content.ShowChatInCtrl(msg);
        lstContent.Add(content);
    }

    public void OnChatUpdate(ChatMsg msg)
    {
        AddChatItem(msg);
        tbChat.Reposition();
    }

    /// <summary>
    /// Voice data asked for by a message arrived: it is played by that message.
    /// </summary>
    public void OnRecvAudioData(GameProtocol.GetVoiceInCLub_Res res)
    {
        foreach (UIClub_ChatContent item in lstContent)
        {
            // Only the first row with a matching voice_id gets the data, because the loop stops
            // there.
            if (item.mChatMsg.voice_id == res.voice_id)
            {
                item.mChatMsg.voice = res.voice;
                item.OnRecvAudioData(item.mChatMsg);
                break;
            }
        }
    }

    public void stopAudio()
    {
        foreach (UIClub_ChatContent item in lstContent)
        {
            item.PlayStop();
        }
    }

    public void UpdateClubGamesNum(int club_id)
    {
        // Counts for any club other than the selected one are ignored.
        if (club_id != ClubUtility.SelectClubID)
            return;
        ulGamesNum.text = ClubManager.Instance.GetGetDiscoverRunNum(club_id).ToString();
    }

    public void UpdateNewsNum()
    {
        NewsMsg news = ClubManager.Instance.GetClubNews(ClubUtility.SelectClubID);
        // With no news record the count is 0, so the badge is hidden.
        int iNum = news != null ? news.Admin_num : 0;
        goNews.SetActive(iNum > 0);
        ulNewsNum.text = iNum.ToString();
    }

    public void btnSend()
    {
        if (inputText.value == string.Empty)
            return;
        if (Singleton<WordFilterMgr>.Instance.IsFilted(inputText.value, true))
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000322, "有非法字符,请检查后重新输入"));
            return;
        }
        // Text messages send a voice length of 0 and no voice data; the box is cleared after
        // sending.
        ClubProtocol.SendChatInClub(ClubUtility.SelectClubID, 0, inputText.value, 0, null);
        inputText.value = string.Empty;
    }

    /// <summary>
    /// Voice button held: records up to 10 seconds; released: sends the recording (shorter than
    /// 0.3 s is dropped).
    /// </summary>
    public void btnVoicePress()
    {
        mAudioRecord.BeginRecord(10);
    }

    public void btnVoiceRelease()
    {
        mAudioRecord.EndRecord();
        if (mAudioRecord.mAudioData == null || mAudioRecord.mAudioData.len < 0.3f)
            return;
        // The length is rounded up to whole seconds, so a 2.1 s recording is sent as 3.
        ClubProtocol.SendChatInClub(ClubUtility.SelectClubID, 0, string.Empty, Mathf.CeilToInt(mAudioRecord.mAudioData.len), mAudioRecord.mAudioData.ms.ToArray());
    }

    public void btnCopy()
    {
        DORSALIO_Clipboard.CopyToClipboard(CopyContent);
        goCopy.SetActive(false);
    }

    public void btnAdmin()
    {
        Target.GetComponent<UIClub>()._ReShowClubUI(UITypeEnum.Club_Admin);
    }
}
