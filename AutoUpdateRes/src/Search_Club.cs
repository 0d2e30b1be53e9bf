/*
 * Fills one row of a club search list from a GameProtocol.ClubBaseInfo and opens that club's
 * detail view when the row is pressed. init writes the portrait, name, member count, city and
 * level icons. It clones the go_Star template through the UIAnim on the GameFramework object and
 * keeps the clones in MoreObjStar. The next init destroys those clones first. btnSearchClubItem
 * stores the row's club in ClubUtility.SelectSearchClub, then switches the Target's UIClub to the
 * Club_Search panel.
 */
using UnityEngine;

public class Search_Club : MonoBehaviour
{
    public GameObject  Target;
    public UILabel     ul_Name;
    public UILabel     ul_MeNum;
    public GameObject  go_Star;
    public UILabel     ul_City;
    GameProtocol.ClubBaseInfo       ClubInfo;//记录加入的俱乐部信息;Record the join club information

    public UIPortraitComponent Portrait;                            // 俱乐部头像选择组件;Icon component of joined club
    private bool isLoadIcon;//加载图标成功;Load the icon successed
    /// <summary>
    /// Clones made by the previous init call; this row owns them and destroys them at the start of
    /// the next init.
    /// </summary>
    GameObject[]  MoreObjStar;//星星对象列表;Stars

    //初始化搜索俱乐部的信息;Initialize the search club information
    public void init(GameProtocol.ClubBaseInfo _club_info)
    {
        // Removing the old clones first keeps a reused row from piling up icons across repeated
        // init calls.
        if (MoreObjStar != null)
        {
            foreach (GameObject goo in MoreObjStar)
            {
                Destroy(goo.gameObject);
            }
        }


        ClubInfo = _club_info;
        if (ClubInfo != null)
        {
            if (Portrait)
            {
                Portrait.SetPortrait(_club_info.club_icon);
            }
            ul_Name.text   = _club_info.club_name;
            CfgDef.CFG_Shop tShop = Singleton<ConfStore>.Instance.GetClubLevelItem(_club_info.club_lvl);
            if (tShop != null)
            {
                // Shows current members over the m_C1_A value of the level's config entry, e.g.
                // "12/30"; when the level has no entry the label keeps its old text.
                ul_MeNum.text = string.Format("{0}/{1}",_club_info.num,tShop.m_C1_A);
            }
            ul_City.text   = Singleton<ConfCity>.Instance.GetCityName(_club_info.club_city) ;
        }

        
        int startnum = 1;
        string startstr = string.Empty;
        // ClubLvlChange values above 10 switch to crown icons counted by the last digit: 13 gives
        // three crowns, while 7 gives seven stars.
        if (ClubManager.Instance.ClubLvlChange(_club_info.club_lvl) > 10)
        {
            startstr = "club_crown";
            startnum = ClubManager.Instance.ClubLvlChange(_club_info.club_lvl) % 10;
        }
        else
        {
            startstr = "Star";
            startnum = ClubManager.Instance.ClubLvlChange(_club_info.club_lvl);
        }

        UISprite t_Star = go_Star.GetComponent<UISprite>();
        if (t_Star != null)
        {
            t_Star.spriteName = startstr;
            t_Star.MakePixelPerfect();
        }
        GameObject GameFramworkInstanceObj = GameObject.Find("GameFramework");
        UIAnim GameFramewokAnim = GameFramworkInstanceObj.GetComponent<UIAnim>();
        MoreObjStar = GameFramewokAnim.CreateMoreObj(go_Star, go_Star.transform.parent.gameObject, startnum, true);
    }

    public void LoadIcon()
    {
        // One-shot latch: the portrait is set at most once per row, even if LoadIcon is called
        // repeatedly.
        if (!isLoadIcon)
        {
            if ((ClubInfo != null) && (Portrait))
            {
                Portrait.SetPortrait(ClubInfo.club_icon);
            }
            isLoadIcon = true;
        }
    }

    //搜索俱乐部列表上的单个俱乐部操作;Search club list for a single club operation
    public void btnSearchClubItem()
    {
        if (ClubInfo != null)
        {
            // The selection is stored before the search panel is switched to and initialized
            // below.
            ClubUtility.SelectSearchClub = ClubInfo;//设置选择的俱乐部数据信息;Set selected club data information
        }

        UIClub tUIClub = Target.GetComponent<UIClub>();
        if (tUIClub)
        {
            tUIClub._ReShowClubUI(UITypeEnum.Club_Search);//显示俱乐部信息UI;Display club information UI
        }

        UIClub_SearchInfo tUIClub_SearchInfo = GameObject.FindObjectOfType<UIClub_SearchInfo>();
        if (tUIClub_SearchInfo != null)
        {
            tUIClub_SearchInfo.init(1);
        }
    }
}
