using UnityEngine;

/// <summary>
/// Management page of the selected club: its name, level and members, the unread request count,
/// and the ways to its other pages. Founder and managers see the management buttons.
/// </summary>
public class UIClub_Admin : MonoBehaviour
{
    public GameObject Target;       //UIClub
    public UIPortraitComponent Portrait;
    public UILabel ul_Name;
    public UILabel ul_ID;
    public UILabel ul_MeNum;
    public UILabel ul_ManagerNum;
    public GameObject goManagerBtns;
    public GameObject goNews;
    public UILabel ulNewsNum;

    public void _Show()
    {
        GameProtocol.ClubBaseInfo info = ClubManager.Instance.GetCurClubInfo(ClubUtility.SelectClubID);
        if (info != null)
        {
            ModifyClubInfo(info);
        }
        UpdateDataShow();
        UpdateNewsNum();
    }

    public void ModifyClubInfo(GameProtocol.ClubBaseInfo club_info)
    {
        if (club_info.club_id != ClubUtility.SelectClubID)
            return;
        Portrait.SetPortrait(club_info.club_icon);
        ul_Name.text = club_info.club_name;
        ul_ID.text = club_info.club_id.ToString();
        ul_MeNum.text = ClubManager.Instance.GetClubMemberNum(club_info.club_id).ToString();
    }

    /// <summary>
    /// Managers changed: redraws the manager count and whether this player may manage.
    /// </summary>
    public void UpdateDataShow()
    {
        ul_ManagerNum.text = ClubManager.Instance.GetCurClubManagerNum(ClubUtility.SelectClubID).ToString();
        int iMe = AvatarUtility.GetPlayerID();
        goManagerBtns.SetActive(ClubManager.Instance.IsClubFounder(ClubUtility.SelectClubID, iMe) || ClubManager.Instance.IsClubManager(ClubUtility.SelectClubID, iMe));
    }

    public void UpdateNewsNum()
    {
        NewsMsg news = ClubManager.Instance.GetClubNews(ClubUtility.SelectClubID);
        int iNum = news != null ? news.Admin_num : 0;
        goNews.SetActive(iNum > 0);
        ulNewsNum.text = iNum.ToString();
    }

    public void btnInfo()
    {
        UIClub club = Target.GetComponent<UIClub>();
        club._ReShowClubUI(UITypeEnum.Club_info);
        // the edit page fills itself from the selected club when opened
        UIClub_InfoEdit edit = club.uiClub_info.GetComponent<UIClub_InfoEdit>();
        if (edit)
            edit._Show();
    }

    public void btnApply()
    {
        Target.GetComponent<UIClub>()._ReShowClubUI(UITypeEnum.Club_Apply);
    }

    public void btnMember()
    {
        Target.GetComponent<UIClub>()._ReShowClubUI(UITypeEnum.Club_Member);
    }

    public void btnStar()
    {
        Target.GetComponent<UIClub>()._ReShowClubUI(UITypeEnum.Club_Star);
    }

    public void btnHonor()
    {
        UIFormManager.OpenForm<UIHonor>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null);
    }

    public void btnFund()
    {
        UIClubFoundation form = UIFormManager.OpenForm<UIClubFoundation>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null);
        if (form)
            form.SetInfoOnInit();
    }

    public void btnHistory()
    {
        UIClubHistory form = UIFormManager.OpenForm<UIClubHistory>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null);
        if (form)
            form.InitHistoryUi(true);
    }

    /// <summary>
    /// The hand records page of the hands played in club games.
    /// </summary>
    public void btnPokerRecord()
    {
        // Loaded without showing, then shown: the page's address is built from these when the form shows.
        UIPokerRecord form = UIFormManager.OpenForm<UIPokerRecord>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, false);
        if (form == null)
            return;
        form.recordItem.bComeFormClub = true;
        form.recordItem.iClubID = ClubUtility.SelectClubID;
        Singleton<UIFormManager>.Instance.ShowUIForm(form, UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none);
    }

    /// <summary>
    /// The founder dissolves the club through the SMS check; anyone else just leaves it.
    /// </summary>
    public void btnExit()
    {
        if (ClubManager.Instance.IsClubFounder(ClubUtility.SelectClubID, AvatarUtility.GetPlayerID()))
        {
            UIFormManager.OpenForm<UIDismissClub>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, false);
        }
        else
        {
            UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
            ClubProtocol.SendExitClub(ClubUtility.SelectClubID);
        }
    }

    public void btnBack()
    {
        Target.GetComponent<UIClub>()._ReShowClubUI(UITypeEnum.Club_chat);
    }
}
