/// <summary>
/// 俱乐部聊天的一条记录。type：0 文字，1 语音，2 时间提示，3 系统消息
/// </summary>
public class ChatMsg
{
    public int type;
    public int club_id;
    public int role_id;
    public string role_name = string.Empty;
    public int head;            //头像
    public string msg = string.Empty;
    public int time;            //服务器时间(秒)
    /// <summary>
    /// Seconds times 1000 plus the key's last three digits; see AddClubChat.
    /// </summary>
    public long sort_time;      //排序用
    public int voice_id;
    public int voice_len;       //语音长度(秒)
    public byte[] voice;

    /// <summary>
    /// 文字内容
    /// </summary>
    public string Text
    {
        get { return msg; }
    }
}
