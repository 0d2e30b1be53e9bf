/*
 * Shows one club row: portrait, name, member count against the level's capacity from config, city,
 * and a level badge drawn as repeated star or crown icons. Tapping the row depends on the parent
 * list's mInType. In type 0 it stores the club as the search selection and opens the club search
 * view. Otherwise it checks whether the target role is already a member and asks for confirmation,
 * and OnShare receives the message box result and sends ShareClub_Req.
 */
using UnityEngine;
using GameProtocol;
public class UIClubList_Item : MonoBehaviour {
    /// <summary>
    /// 社团显示
    /// </summary>
    public UIClubList mClubList;
    /// <summary>
    /// 俱乐部名称
    /// </summary>
    public UILabel ul_Name;
    /// <summary>
    /// 俱乐部成员数
    /// </summary>
    public UILabel ul_MeNum;
    /// <summary>
    /// 几个星
    /// </summary>
    public GameObject go_Star;
    /// <summary>
    /// 俱乐部地区
    /// </summary>
    public UILabel ul_City;
    /// <summary>
    /// Kept from init for btnClubItem and OnShare, which need the club id and name.
    /// </summary>
    private ClubBaseInfo ClubInfo;
    /// <summary>
    /// 头像
    /// </summary>
    public UIPortraitComponent Portrait;
    /// <summary>
    /// 设置俱乐部信息
    /// </summary>
    /// <param name="_club_info"></param>
    public void init(ClubBaseInfo _club_info)
    {
        //头像
        if (Portrait)
        {
            Portrait.SetPortrait(_club_info.club_icon);
        }

        ClubInfo = _club_info;

        if (ClubInfo != null)
        {
            //名称
            ul_Name.text = _club_info.club_name;
            //成员数 最大值
            CfgDef.CFG_Shop mCharges = Singleton<ConfStore>.Instance.GetClubLevelItem(_club_info.club_lvl);
            // Capacity comes from the level config's m_C1_A; with no config entry the member label
            // keeps whatever text the template had.
            if (mCharges != null)
                ul_MeNum.text = string.Format("{0}/{1}", _club_info.num, mCharges.m_C1_A);
            //城市
            ul_City.text = Singleton<ConfCity>.Instance.GetCityName(_club_info.club_city);
        }
        int showstar = 1;
        string spriteName = string.Empty;
        // Converted levels above 10 use crowns, counted as the value modulo 10 (13 gives 3
        // crowns); 10 or below gives that many stars (7 gives 7).
        if (ClubManager.Instance.ClubLvlChange(_club_info.club_lvl) > 10)
        {
            spriteName = "club_crown";
            showstar = ClubManager.Instance.ClubLvlChange(_club_info.club_lvl) % 10;
        }
        else
        {
            spriteName = "Star";
            showstar = ClubManager.Instance.ClubLvlChange(_club_info.club_lvl);
        }
        //改变alt值
        UISprite us = go_Star.GetComponent<UISprite>();
        if (us != null)
        {
            us.spriteName = spriteName;
            // Resizes the sprite to the native size of the newly chosen icon.
            us.MakePixelPerfect();
        }
        GameObject goFramework = GameObject.Find("GameFramework");
        UIAnim anim = goFramework.GetComponent<UIAnim>();
        // Creates showstar copies of the icon under its parent, so the badge is a row of repeated
        // icons.
        anim.CreateMoreObj(go_Star, go_Star.transform.parent.gameObject, showstar, true, 0, -1);

    }
    /// <summary>
    /// 我的俱乐部
    /// </summary>
    public void btnClubItem()
    {
        // The parent list's mode decides whether a tap joins or shares.
        if (mClubList.mInType == 0)
        {
            if (ClubInfo != null)
                ClubUtility.SelectSearchClub = ClubInfo;

            UIClub mUiClub = UIFormManager.OpenForm<UIClub>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none);
            if (mUiClub)
                mUiClub._ReShowClubUI(UITypeEnum.Club_Search);

            // Looked up after opening the club form, which brings the search info panel into the
            // scene.
            UIClub_SearchInfo mUiSearch = FindObjectOfType(typeof(UIClub_SearchInfo)) as UIClub_SearchInfo;
            //显示编号 只可申请加入
            if (mUiSearch)
                mUiSearch.init(3);
        }
        else
        {
            // A non-null member record for the target role means the club already has them.
            GameProtocol.RoleInfoInClub roleInfo = ClubManager.Instance.GetClubMember(ClubInfo.club_id, mClubList.mCurSeeRoleID);
            //已是俱乐部成员
            if (roleInfo != null)
            {
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030160, "玩家已在该俱乐部中！"), null);
                return;
            }
            string strText = string.Format(StringUtility.Localize(30030139, "是否向{0}分享俱乐部“{1}”"), mClubList.mCurSeeRoleName, ClubInfo.club_name);

            // The message box calls OnShare by name on this object with the user's choice.
            UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), strText, this.gameObject, "OnShare", null);
        }
    }
    //------------提示框反馈---------------------------
    public void OnShare(UIMessageBox.Message msg)
    {
        // Only an OK result sends; cancelling does nothing.
        if (msg.result == UIMessageBox.eResult.ok)
        {
            ShareClub_Req _req1 = new ShareClub_Req();//获取协议数据
            // The target role comes from the parent list, not from this row.
            _req1.role_id = mClubList.mCurSeeRoleID;
            _req1.club_id = ClubInfo.club_id;
            NetUtility.Send(_req1);
        }
    }
}
