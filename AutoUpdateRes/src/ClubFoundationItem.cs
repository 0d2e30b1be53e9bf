/*
 * Shows one club member in the fund list: portrait, name, ID and gold. It keeps that member's
 * record so its buttons can open the fund-grant popup or the member info form for the same member.
 */
using UnityEngine;

public class ClubFoundationItem : MonoBehaviour {

    public UIPortraitComponent Portrait;
    public UILabel lbPlayerName;
    public UILabel lbPlayerID;
    public UILabel lbGold;

    /// <summary>
    /// Record from the last SetPlayerInfo; both button handlers do nothing while it is null.
    /// </summary>
    GameProtocol.RoleInfoInClub TempDate = null;

    public void SetPlayerInfo(GameProtocol.RoleInfoInClub date)
    {
        TempDate = date;
        // An icon_id of 0 takes the default portrait instead of loading one.
        if (date.icon_id == 0)
        {
            Portrait.setDefault();
        }
        else
        {
            Portrait.SetPortrait(date.icon_id, date.role_id, true);
        }
        lbPlayerName.text = StringUtility.GetPlayerRemark(date.role_id, date.role_name);
        lbPlayerID.text = "ID:"+date.role_id;
        RushGold(date.gold);
    }
    

    public void OnClickGrant()
    {
        if (TempDate == null)
        {
            return;
        }
        // Stays 0 when the selected club's info is not found, and UIClubFoundSend then rejects any
        // amount above this total.
        int iTotalFound = 0;
        GameProtocol.ClubBaseInfo info = ClubManager.Instance.GetCurClubInfo(ClubUtility.SelectClubID);
        if (info != null)
        {
            iTotalFound = info.fund_num;
        }
        string strRemarkName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(TempDate.role_id);
        UIClubFoundSend.OpenFoundSendWnd(TempDate.role_name, TempDate.role_id, TempDate.icon_id, strRemarkName, iTotalFound, ClubUtility.SelectClubID, "UIClubFoundation");
    }

    /// <summary>
    /// 显示玩家信息
    /// </summary>
    public void btnMemberInfo()
    {
        if (TempDate == null)
        {
            return;
        }
        // Stored in ClubUtility before the form opens, so the selection is already in place when
        // _Show runs.
        ClubUtility.SelectClubRoleInfo = TempDate;
        UIMember_info Member_info = UIFormManager.OpenForm<UIMember_info>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, "UIMember_info", false, "UIClubFoundation");
        if (Member_info)
        {
            Member_info._Show(1);
        }
    }

    public void RushGold(int iGoldNum)
    {
        // Public, so the gold label can be changed without resetting the portrait or name.
        lbGold.text = StringUtility.ToCurrency(iGoldNum);
    }
}
