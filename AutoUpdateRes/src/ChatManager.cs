/*
 * Keeps each club's chat in memory and on disk. A club's ChatMsgList must be registered with
 * AddClubChatList, and is usually filled by ReadChatRec, before messages for that club are kept.
 * Live and history messages from the server both go through AddClubChat, which drops duplicates,
 * stamps a sort key, fills in the sender's name and icon from the club member list, appends the
 * message to the club file and notifies listeners. Live messages from other players also raise the
 * club's unread chat count.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// 俱乐部聊天：每个俱乐部一份聊天记录(ChatMsgList)，保存在本地俱乐部目录下，收到消息时通知界面
/// </summary>
public class ChatManager
{
    /// <summary>
    /// Screens implement this to redraw when a chat message is added.
    /// </summary>
    public interface Listener
    {
        void OnChatUpdate(ChatMsg msg);
    }

    /// <summary>
    /// 一个俱乐部的聊天记录。文件每行一条，字段以 Tab 分隔
    /// </summary>
    public class ChatMsgList
    {
        public int Club_ID;
        private List<ChatMsg> lstChat = new List<ChatMsg>();

        public List<ChatMsg> GetChatAllList()
        {
            return lstChat;
        }

        /// <summary>
        /// 只清空内存中的记录，文件不动
        /// </summary>
        public void Clean_AllList()
        {
            lstChat.Clear();
        }

        private string GetRecPath()
        {
            // There is one file per club under the club folder, named by the club id.
            return AvatarUtility.GetClubRootPath() + "Chat_" + Club_ID + ".txt";
        }

        /// <summary>
        /// 从文件读入聊天记录，按 sort_time 排好
        /// </summary>
        public void ReadChatRec()
        {
            lstChat.Clear();
            string strPath = GetRecPath();
            if (!File.Exists(strPath))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(strPath))
            {
                string[] arr = line.Split('\t');
                // Lines with fewer than ten fields are skipped, and numbers that fail to parse
                // become 0; the ninth field is written empty and never read.
                if (arr.Length < 10)
                {
                    continue;
                }
                ChatMsg chat = new ChatMsg();
                int.TryParse(arr[0], out chat.type);
                chat.club_id = Club_ID;
                int.TryParse(arr[1], out chat.role_id);
                chat.role_name = arr[2];
                int.TryParse(arr[3], out chat.head);
                int.TryParse(arr[4], out chat.time);
                long.TryParse(arr[5], out chat.sort_time);
                int.TryParse(arr[6], out chat.voice_id);
                int.TryParse(arr[7], out chat.voice_len);
                // Undoes the escaping that WriteChatRec applies, so tabs and newlines inside a
                // message cannot split the line.
                chat.msg = arr[9].Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");
                lstChat.Add(chat);
            }
            lstChat.Sort((a, b) => a.sort_time.CompareTo(b.sort_time));
        }

        /// <summary>
        /// 把一条聊天追加到文件
        /// </summary>
        public void WriteChatRec(ChatMsg chat)
        {
            string strDir = AvatarUtility.GetClubRootPath();
            if (!Directory.Exists(strDir))
            {
                Directory.CreateDirectory(strDir);
            }
            // Backslashes are escaped first, then tabs and newlines, and tabs in the name become
            // spaces, so every record stays on one line with ten fields.
            string strMsg = (chat.msg ?? string.Empty).Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");
            string line = string.Join("\t", new string[] { chat.type.ToString(), chat.role_id.ToString(), (chat.role_name ?? string.Empty).Replace("\t", " "),
                chat.head.ToString(), chat.time.ToString(), chat.sort_time.ToString(), chat.voice_id.ToString(), chat.voice_len.ToString(), string.Empty, strMsg });
            File.AppendAllText(GetRecPath(), line + "\n");
        }
    }

    private static ChatManager _instance = null;
    private Dictionary<int, ChatMsgList> dicClubChat = new Dictionary<int, ChatMsgList>();
    private List<Listener> lstListener = new List<Listener>();

    public static ChatManager Instance()
    {
        if (_instance == null)
        {
            _instance = new ChatManager();
        }
        return _instance;
    }

    /// <summary>
    /// A listener added twice is kept only once.
    /// </summary>
    public void AddListener(Listener lsn)
    {
        if (!lstListener.Contains(lsn))
        {
            lstListener.Add(lsn);
        }
    }

    public void RemoveListener(Listener lsn)
    {
        lstListener.Remove(lsn);
    }

    public Dictionary<int, ChatMsgList> GetClubChatLists()
    {
        return dicClubChat;
    }

    public void AddClubChatList(int club_id, ChatMsgList msgList)
    {
        dicClubChat[club_id] = msgList;
    }

    public void RemoveClubChatList(int club_id)
    {
        dicClubChat.Remove(club_id);
    }

    /// <summary>
    /// 没有这个俱乐部的记录时返回 null
    /// </summary>
    public ChatMsgList GetClubChatData(int club_id)
    {
        ChatMsgList msgList = null;
        dicClubChat.TryGetValue(club_id, out msgList);
        return msgList;
    }

    /// <summary>
    /// 加到内存中的聊天列表(不写文件)
    /// </summary>
    public void AddChat(int club_id, ChatMsg chat)
    {
        ChatMsgList msgList = GetClubChatData(club_id);
        if (msgList != null)
        {
            msgList.GetChatAllList().Add(chat);
        }
    }

    /// <summary>
    /// 通知界面有新的聊天
    /// </summary>
    public void OnChatUpdate(ChatMsg chat, bool isNew)
    {
        // Runs from the end, so a listener that removes itself during the callback does not cause
        // the loop to skip another listener.
        for (int i = lstListener.Count - 1; i >= 0; i--)
        {
            lstListener[i].OnChatUpdate(chat);
        }
    }

    /// <summary>
    /// 收到俱乐部里的一条聊天
    /// </summary>
    public void OnChatInClub(GameProtocol.ChatInClub res)
    {
        if (AddClubChat(res))
        {
            // Only newly added messages from other players raise the unread count, and only when
            // the club has a news entry.
            if (res.role_id != AvatarUtility.GetPlayerID())
            {
                NewsMsg news = ClubManager.Instance.GetClubNews(res.club_id);
                if (news != null)
                {
                    news.chat_num += 1;
                }
            }
        }
    }

    /// <summary>
    /// 自己的聊天发送成功，内容随后由 ChatInClub 广播回来
    /// </summary>
    public void OnChatInClubRes(GameProtocol.ChatInClub_Res res)
    {
    }

    /// <summary>
    /// 历史聊天：没有的记录补进来
    /// </summary>
    public void OnGetHistoryChatInClubRes(GameProtocol.GetHistoryChatInClub_Res res)
    {
        // A nonzero code or a missing chat list means the reply is ignored; history that overlaps
        // stored messages adds nothing because of the duplicate check.
        if (res.code != 0 || res.chat == null)
        {
            return;
        }
        foreach (GameProtocol.ChatInClub chat in res.chat)
        {
            AddClubChat(chat);
        }
    }

    /// <summary>
    /// 把服务器的一条聊天存进记录、写文件并通知界面；已有的(同一人同一时间同样内容)不再加
    /// </summary>
    private bool AddClubChat(GameProtocol.ChatInClub res)
    {
        ChatMsgList msgList = GetClubChatData(res.club_id);
        if (msgList == null)
        {
            // Messages for a club with no registered list are dropped.
            return false;
        }
        foreach (ChatMsg old in msgList.GetChatAllList())
        {
            // This is a linear scan over the club's whole list; a message with the same time,
            // sender, voice id, text and type counts as already held.
            if (old.time == res.time && old.role_id == res.role_id && old.voice_id == res.voice_id && old.msg == (res.text ?? string.Empty) && old.type == res.type)
            {
                return false;
            }
        }
        ChatMsg chat = new ChatMsg();
        chat.type = res.type;
        chat.club_id = res.club_id;
        chat.role_id = res.role_id;
        chat.time = res.time;
        // Orders messages within the same second by the last three digits of the key: time 1000
        // with key 123456 gives 1000123.
        chat.sort_time = (long)res.time * 1000 + res.key % 1000;
        chat.msg = res.text ?? string.Empty;
        chat.voice_id = res.voice_id;
        chat.voice_len = res.voice_len;
        GameProtocol.RoleInfoInClub member = ClubManager.Instance.GetClubMember(res.club_id, res.role_id);
        if (member != null)
        {
            chat.role_name = member.role_name;
            // When the sender is not in the member list, the name stays empty and the icon stays
            // 0.
            chat.head = member.icon_id;
        }
        ClubManager.Instance.ShowChatTime(chat);
        // The message is added to memory and written to the file before listeners run, so a redraw
        // already sees it.
        msgList.GetChatAllList().Add(chat);
        msgList.WriteChatRec(chat);
        OnChatUpdate(chat, true);
        return true;
    }
}
