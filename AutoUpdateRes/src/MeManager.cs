using UnityEngine;
using System.Collections.Generic;

public enum UIMeTypeEnum
{
    News,
    Info,
    History,
    Detailed,
    System,
    Feedback,
    About,
    Exchange,
	FindClub,
	Activity,
    Report,
}
/// <summary>
/// Lazily created singleton that keeps the player's club notices and the unread admin count.
/// </summary>
public class MeManager
{
    public static MeManager Instance { get; private set; }
    public static MeManager CreateMeManager()
    {
        if (Instance == null)
        {
            Instance = new MeManager();
            
        }
        return Instance;
    }
    private List<GameProtocol.ClubNoticeMsg> MineMsg = new List<GameProtocol.ClubNoticeMsg>();
    public List<GameProtocol.ClubNoticeMsg> GetMineMsgLists()
    {
        return MineMsg;
    }
    public void AddMineMsg(GameProtocol.ClubNoticeMsg mineMsg)
    {
        if (Singleton<GameAudio>.Instance.bMsgTipsOn)
        {
            if (!UIFormManager.IsActive<UIGame>())
            {
                PubAudioPlayer.SoundPlay("infos", PubAudioPlayer.ePubAudioType.ui2);
            }
        }
        // The unread count goes up even when a duplicate ban notice is dropped below.
        Instance.GetMineNews().Admin_num += 1;
        bool isCheck = false;
        //只能有一个房间禁止
        if (mineMsg.type == GameProtocol.ClubNoticeType.CNT_CLUB_BAN_EXPIRE)
        {
            foreach (GameProtocol.ClubNoticeMsg tempmineMsg in MineMsg)
            {


                if (tempmineMsg.type == mineMsg.type && tempmineMsg.extinfo == mineMsg.extinfo&& tempmineMsg.club_id== mineMsg.club_id)
                {
                    isCheck = true;
                }
            }
        }

        if (!isCheck)
        {
            MineMsg.Add(mineMsg);
        }
       
        // Refreshes the lobby and Me badges if those forms currently exist.
        UILobby form1 = MonoBehaviour.FindObjectOfType<UILobby>();
        if (form1)
            form1.UpdateMineNews();

        UISubMe form2 = MonoBehaviour.FindObjectOfType<UISubMe>();
        if (form2 != null)
            form2.UpdateAdminNewsNum();
    }

    public void Clear()
    {
        MineMsg.Clear();
        // Replaced rather than reset, so callers holding the old MineNewsMsg keep the old count.
        MineNews = new MineNewsMsg();
    }

    MineNewsMsg MineNews = new MineNewsMsg();
    public MineNewsMsg GetMineNews()
    {
        return MineNews;
    }

    public UIMeTypeEnum OldMeType;
    public UIMeTypeEnum CurMeType;
}

public class MineNewsMsg
{
    public int Admin_num;//管理未读消息数

}
