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

    public GameObject uiFind;
    public GameObject uiClubHave;
    public GameObject uiFrends;
    public GameObject uiSubMe;
    public GameObject goMineNews;       //我的未读消息红点
    public UILabel ulMineNewsNum;

    ChooseType mCurChoose = ChooseType.GAME;

    protected override void _OnShow()
    {
        base._OnShow();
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
        uiFind.SetActive(type == ChooseType.GAME);
        uiFrends.SetActive(type == ChooseType.FRIEND);
        uiSubMe.SetActive(type == ChooseType.ME);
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
        mCurChoose = ChooseType.CLUB;
        uiFind.SetActive(false);
        uiFrends.SetActive(false);
        uiSubMe.SetActive(false);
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
        int iNum = MeManager.Instance.GetMineNews().Admin_num;
        goMineNews.SetActive(iNum > 0);
        ulMineNewsNum.text = iNum.ToString();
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
