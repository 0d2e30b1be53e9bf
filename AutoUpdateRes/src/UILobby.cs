using UnityEngine;

/// <summary>
/// Main lobby: a tab bar switching between the game, club, friend and me pages. The club page is
/// the club list; a player without a club gets its create/join choice opened.
/// </summary>
public class UILobby : UIForm
{
    public enum ChooseType
    {
        GAME,       //牌局
        CLUB,       //俱乐部
        FRIEND,     //好友
        ME,         //我
    }

    public UIFind uiFind;
    public GameObject uiClubHave;
    public GameObject uiFrends;
    public UISubMe uiSubMe;
    public GameObject goMineNews;       //我的未读消息红点
    public UILabel ulMineNewsNum;
    public UIInput ipInvitation;       //邀请码

    ChooseType mCurChoose = ChooseType.GAME;

    protected override void _OnShow()
    {
        base._OnShow();
        // Showing the lobby again returns to the tab that was open last.
        _ReShowLobbyUI(mCurChoose);
        UpdateMineNews();
    }

    public ChooseType GetCurrentLobbyChoose()
    {
        return mCurChoose;
    }

    /// <summary>
    /// Shows the page of the chosen tab and hides the others.
    /// </summary>
    public void _ReShowLobbyUI(ChooseType type)
    {
        mCurChoose = type;
        uiFind.gameObject.SetActive(type == ChooseType.GAME);
        uiFrends.SetActive(type == ChooseType.FRIEND);
        uiSubMe.gameObject.SetActive(type == ChooseType.ME);
        // The club page goes through InitClubInfo, which hides the other pages itself.
        if (type == ChooseType.CLUB)
        {
            InitClubInfo(ClubManager.Instance.curLobbyClubType);
        }
        else
        {
            uiClubHave.SetActive(false);
        }
    }

    public void InitClubInfo(ClubManager.Lobby_ClubType type)
    {
        // Set here as well because InitClubInfo is also called directly, not only from
        // _ReShowLobbyUI.
        mCurChoose = ChooseType.CLUB;
        uiFind.gameObject.SetActive(false);
        uiFrends.SetActive(false);
        uiSubMe.gameObject.SetActive(false);
        uiClubHave.SetActive(true);
        UIClub_Have have = uiClubHave.GetComponent<UIClub_Have>();
        have._Show();
        if (type == ClubManager.Lobby_ClubType.Club_None)
        {
            have.btnC_J();
        }
    }

    public void UpdateMineNews()
    {
        // The red dot shows only for a count above 0; the number label is updated either way.
        int iNum = MeManager.Instance.GetMineNews().Admin_num;
        goMineNews.SetActive(iNum > 0);
        ulMineNewsNum.text = iNum.ToString();
    }

    /// <summary>
    /// 创建牌局
    /// </summary>
    public void OnClickCreateGame()
    {
        UIFormManager.OpenForm<UIFastPoker>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none);
    }

    /// <summary>
    /// 输入邀请码加入牌局或比赛；房间不存在时由服务器回复错误码
    /// </summary>
    public void OnClickJoinGame()
    {
        int iInvitation;
        // Empty or non-numeric input leaves 0, and 0 is sent as the invitation.
        int.TryParse(ipInvitation.value, out iInvitation);
        GameProtocol.EnterGame_Req req = new GameProtocol.EnterGame_Req();
        req.invitation = iInvitation;
        UIWaitBlock.ShowUI(StringUtility.Localize(20000033, "加入房间..."), 8.0f);
        NetUtility.Send<GameProtocol.EnterGame_Req>(req, -1, 2, string.Empty);
    }

    public void OnClickGame()
    {
        _ReShowLobbyUI(ChooseType.GAME);
    }

    public void OnClickClub()
    {
        _ReShowLobbyUI(ChooseType.CLUB);
    }

    public void OnClickFriend()
    {
        _ReShowLobbyUI(ChooseType.FRIEND);
    }

    public void OnClickMe()
    {
        _ReShowLobbyUI(ChooseType.ME);
    }
}
