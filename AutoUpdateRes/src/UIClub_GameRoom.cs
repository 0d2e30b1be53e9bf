/*
 * Fills one club game-list row from a Club_GamesInfo and handles its create and join buttons. init
 * shows the room panel and branches on m_Games_Type. MT_TD rows show blinds, duration in minutes
 * and a status worked out from begin_t and end_t against server time. MT_SNG rows show entry fee,
 * level time and time elapsed since game_t. m_DisRoom is kept so that btnGame and the message-box
 * callback OnClick can build an EnterGame_Req with the invitation for that type.
 */
#pragma warning disable 1591

using UnityEngine;
using CfgDef;
using GameProtocol;

/// Desc: 俱乐部约局 Room
public class UIClub_GameRoom : MonoBehaviour
{
    public GameObject       goRoom;             // 房间信息
    public GameObject       goNone;             // 空白显示信息
    public UILabel          ul_Name;            // 创建者名字
    public UISprite         us_Blind;            // 盲注图
    public UILabel          ul_Blind;           // 盲注信息
    public UISprite         us_Time;             // 时间图片
    public UILabel          ul_SurTime;         // 持续时间
    public UILabel          ul_People;          // 人数
    public UILabel          ul_RoomName;        // 房间名字
    public UILabel          ul_Status;          // 开局状态
    public UIPortraitComponent Portrait;        // 头像信息
    public UISprite         sp_GameType;
    public UILabel          ul_GameType;
    public UISprite         us_MatchIcon;       // 赛事类型图标
    public UIAtlas          ua_lobby;
    public UIAtlas          ua_lobby2;
    // 房间数据
    public Club_GamesInfo   m_DisRoom;
	// Use this for initialization
	void Start ()
    {
	}

    // 初始化
    public void init(Club_GamesInfo Runing)
    {
        // A null record leaves the row as it was, including which of goRoom and goNone is shown.
        if (Runing == null)
            return;
        m_DisRoom = Runing;
        goRoom.SetActive(true);
        goNone.SetActive(false);
        // The match icon is hidden first and only the SNG path shows it again; any other type
        // shows just the room panel.
        us_MatchIcon.gameObject.SetActive(false);
        if (Runing.m_Games_Type == MatchType.MT_TD)
        {
            // 更新德州数据
            UpdateData_TD();
        }
        else if(Runing.m_Games_Type == MatchType.MT_SNG)
        {
            // 更新SNG数据
            UpdateData_SNG();
        }
    }

    // 更新比赛数据
    private void UpdateData_TD()
    {
        // 拉取比赛创建者头像 和 创建者名字
        if (Portrait)
            Portrait.SetPortrait(m_DisRoom.builder_icon, m_DisRoom.builder_id, true);

        // 备注字段
        string replyName = FriendMgr.Instance.GetRemarkNameByPlayerID(m_DisRoom.builder_id);
        if (!string.IsNullOrEmpty(replyName))
        {
            ul_Name.text = replyName;
        }
        else
        {
            ul_Name.text = m_DisRoom.builder_name;
        }
        // 设置盲注信息
        us_Blind.spriteName = "Find_chouma";
        // Blinds show as small/big, e.g. 1/2.
        ul_Blind.text = string.Format("{0}/{1}", m_DisRoom.sb, m_DisRoom.bb);
        // 游戏额外设置信息
        us_Time.spriteName = "Find_time";
        // end_t is a length in minutes, since the status code multiplies it by 60 to get seconds.
        ul_SurTime.text = m_DisRoom.end_t.ToString() + "m";
        // 人数设置
        ul_People.text = string.Format("{0}/{1}", m_DisRoom.sitdow_num, m_DisRoom.pos_num);
        ul_RoomName.text = m_DisRoom.name;
        // 开局状态
        if (m_DisRoom.begin_t == 0)
        {
            // A zero begin_t means the game has not started.
            ul_Status.text = StringUtility.Localize(20000242, "准备中");
            ul_Status.color = new Color(1, 0xDC/255.0f, 0x68/255.0f);
        }
        else
        {
            // Finished when begin_t + end_t*60 is earlier than now. Example: begin_t 1000 and
            // end_t 30 end at 2800, so at now 3000 the row shows ended with that end time.
            int nCurTime = Singleton<ServerTime>.Instance.CurServerTime;
            // 如果结束时间小于当前时间
            if (m_DisRoom.begin_t + m_DisRoom.end_t * 60 < nCurTime)
            {
                ul_Status.text = StringUtility.Localize(20000243, "已结束");
                ul_Status.color = Color.gray;
                // 计算结束时间
                System.DateTime time = Singleton<ServerTime>.Instance.GetDateTimeByTime32(m_DisRoom.begin_t + m_DisRoom.end_t * 60);
                // Hour and minute are not zero-padded, so 9:05 shows as 9:5.
                ul_Status.text += "(" + time.Hour.ToString() + ":" + time.Minute.ToString() + ")";
            }
            else
            {
                ul_Status.text = StringUtility.Localize(50070003, "进行中");
                ul_Status.color = new Color(0x53/255.0f, 0xbf/255.0f, 0xe2/255.0f);
                // Remaining seconds = the length minus the time elapsed. Example: end_t 30,
                // begin_t 1000, now 2200 gives 1800 - 1200 = 600, shown as 10m; 5400 would show
                // 1.5h.
                int nSurvTime = m_DisRoom.end_t * 60 - (nCurTime - m_DisRoom.begin_t);
                // 剩余：
                float nHour = nSurvTime / 3600.0f;
                if (nHour >= 1.0f)
                {
                    ul_Status.text += "(" + StringUtility.Localize(20000244, "剩余:") + nHour.ToString("F1") + "h)";
                }
                else
                {
                    float nMin = nSurvTime/ 60.0f; 
                    ul_Status.text += "(" + StringUtility.Localize(20000244, "剩余:") + nMin.ToString("F0") + "m)";
                }
            }
            

        }

        // 赛事类型设置
        if (m_DisRoom.game_type == GameType.GT_HOLDEM)
        {
            // Any game_type other than GT_HOLDEM is labelled Omaha.
            ul_GameType.text = "Texas";
            sp_GameType.color = new Color(25 / 255.0f, 82 / 255.0f, 152 / 255.0f);
        }
        else
        {
            ul_GameType.text = "Omaha";
            sp_GameType.color = new Color(146 / 255.0f, 51 / 255.0f, 69 / 255.0f);
        }
    }

    // 更新SNG比赛
    private void UpdateData_SNG()
    {
        // 拉取比赛创建者头像 和 创建者名字
        if (Portrait)  Portrait.SetPortrait(m_DisRoom.base_info.createor_info.role_icon, m_DisRoom.base_info.createor_info.role_id, true);
        string replyName2 = FriendMgr.Instance.GetRemarkNameByPlayerID(m_DisRoom.base_info.createor_info.role_id);
        if (!string.IsNullOrEmpty(replyName2))
        {
            ul_Name.text= replyName2;
        }
        else
        {
            ul_Name.text = m_DisRoom.base_info.createor_info.role_name;
        }
        // 报名费
        us_Blind.spriteName = "Find_entryfee";
        // MakePixelPerfect resizes the widget to the new sprite's native size after the swap.
        us_Blind.MakePixelPerfect();
        // Shows the buy-in plus its charge, both formatted as currency.
        ul_Blind.text = StringUtility.ToCurrency(m_DisRoom.buy_in) + "+" + StringUtility.ToCurrency(m_DisRoom.buy_in_charge);
        us_Time.spriteName = "Find_uptime";
        us_Time.MakePixelPerfect();
        // level_time is in seconds and shown as minutes, e.g. 300 shows 5, while 150 shows 2.5.
        ul_SurTime.text = (m_DisRoom.level_time / 60.0f) + StringUtility.Localize(20000059, "分钟");
        // 人数
        ul_People.text = m_DisRoom.player_num.ToString() + "/" + m_DisRoom.need_num.ToString();
        ul_RoomName.text = m_DisRoom.match_name;

        // Any status whose enum value is at or below GSM_PREPARE counts as registering; anything
        // later counts as running.
        if ((int)m_DisRoom.match_status <= (int)GameStatus_Match.GSM_PREPARE)
        {
            ul_Status.text = StringUtility.Localize(21000076, "报名中");
            ul_Status.color = Color.yellow;
        }
        else
        {
            // 开局
            int nCurTime = Singleton<ServerTime>.Instance.CurServerTime;
            // Elapsed seconds since game_t, e.g. 5400 shows 1.5h and 1800 shows 30m.
            int nSurvTime = nCurTime - m_DisRoom.game_t;
            float nHour =  nSurvTime/ 3600.0f; 
            if (nHour >= 1.0f)
            {
                ul_Status.text = string.Format(StringUtility.Localize(50090025, "已进行：{0}h"), nHour.ToString("F1"));
            }
            else
            {    
                float nMin = nSurvTime/ 60.0f;
                ul_Status.text = string.Format(StringUtility.Localize(50090026, "已进行：{0}m"), nMin.ToString("F0"));
            }
            ul_Status.color = Color.green;
        }

        // Any tp_type other than TP_TEXAS is labelled Omaha.
        if (m_DisRoom.tp_type == TP_Type.TP_TEXAS)
        {
            ul_GameType.text = "Texas";
            sp_GameType.color = new Color(25 / 255.0f, 82 / 255.0f, 152 / 255.0f);
        }
        else
        {
            ul_GameType.text = "Omaha";
            sp_GameType.color = new Color(146 / 255.0f, 51 / 255.0f, 69 / 255.0f);
        }
        us_MatchIcon.gameObject.SetActive(true);

    }

    // 点击创建对局
    public void btnCreateGame()
    {
        // 只有创建者和管理员可以创建对局
        if (!ClubManager.Instance.IsHaveCreateGamePower(ClubUtility.SelectClubID, AvatarUtility.GetPlayerID()))
        {
            // Players without create power get an OK-only notice, and the quick game form is not
            // opened.
            string sTile = StringUtility.Localize(20000020, "提示");
            string sBody = StringUtility.Localize(30030086, "该俱乐部只有创建者和管理员可以开局！");
            UIMessageBox.ShowMessageOk(sTile, sBody, gameObject, null);
            return;
        }
        // 打开创建约局界面
        UIFastPoker form = UIFormManager.OpenForm<UIFastPoker>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none);
        if (form != null)
        {
            form.SetClubID(ClubUtility.SelectClubID);
        }
    }

    // 点击进入对局
    public void btnGame()
    {
        if (m_DisRoom != null)
        {
            // A type value of 0 uses name; any other value uses match_name.
            string sText = StringUtility.Localize(30030087, "进入房间:") + (m_DisRoom.m_Games_Type==0? m_DisRoom.name : m_DisRoom.match_name);
            // The confirm box sends its result to OnClick on this object, by method name.
            UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), sText, gameObject, "OnClick");
        }
    }
	
    public void OnClick(UIMessageBox.Message msg)
    {
        // Only OK joins. MT_TD rows send the top-level invitation, and other types send the one in
        // base_info.
        if (msg.result == UIMessageBox.eResult.ok)
        {
            // 进入游戏
            EnterGame_Req req = new EnterGame_Req();
            if (m_DisRoom.m_Games_Type == MatchType.MT_TD)
            {
                req.invitation = m_DisRoom.invitation;
                UIWaitBlock.ShowUI(StringUtility.Localize(20000033, "加入房间..."), 8, true, false);
            }
            else
            {
                req.invitation = m_DisRoom.base_info.invitation;
                UIWaitBlock.ShowUI(StringUtility.Localize(21000045, "进入赛事..."), 8, true, false);
            }
            NetUtility.Send(req);
        }
    }
	
}
#pragma warning restore 1591
