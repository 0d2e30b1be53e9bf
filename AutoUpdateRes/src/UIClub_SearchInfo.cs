using UnityEngine;

/// <summary>
/// Details of a club found by search (ClubUtility.SelectSearchClub), with the request to join.
/// init says where it was opened from: 1 search results, 2 a message, 3 a player's club list.
/// </summary>
public class UIClub_SearchInfo : MonoBehaviour
{
    public GameObject Target;       //UIClub
    public UIPortraitComponent Portrait;
    public UILabel ul_Name;
    public UILabel ul_ID;
    public UILabel ul_City;
    public UILabel ul_MeNum;
    public UILabel ul_Founder;
    public UILabel ul_Intro;

    int iFrom = 1;

    public void init(int from)
    {
        iFrom = from;
        _Show();
    }

    public void _Show()
    {
        GameProtocol.ClubBaseInfo info = ClubUtility.SelectSearchClub;
        if (info == null)
            return;
        Portrait.SetPortrait(info.club_icon);
        ul_Name.text = info.club_name;
        ul_ID.text = info.club_id.ToString();
        ul_City.text = Singleton<ConfCity>.Instance.GetCityName(info.club_city);
        ul_MeNum.text = info.num.ToString();
        ul_Founder.text = info.founder_name;
        ul_Intro.text = info.intro;
    }

    public void btnApply()
    {
        GameProtocol.ClubBaseInfo info = ClubUtility.SelectSearchClub;
        if (info == null)
            return;
        // The apply page (UIClub_Add) takes the message and sends it; its back goes where this page came from.
        Target.GetComponent<UIClub>()._ReShowClubUI(UITypeEnum.Club_Add);
        UIClub_Add add = GameObject.FindObjectOfType<UIClub_Add>();
        if (add != null)
            add.init(iFrom);
    }

    /// <summary>
    /// Back to the search results when opened from them; otherwise the club form closes.
    /// </summary>
    public void btnBack()
    {
        UIClub club = Target.GetComponent<UIClub>();
        if (iFrom == 1)
            club._ReShowClubUI(UITypeEnum.Search);
        else
            club.OnClose();
    }
}
