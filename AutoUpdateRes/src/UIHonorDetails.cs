using UnityEngine;

/// <summary>
/// One club member's achievement record: hands and points for the period and in total, and the
/// points the founder adjusted by hand; the founder adjusts them here.
/// </summary>
public class UIHonorDetails : UIForm
{
    public UILabel lbName;
    public UILabel lbHands;
    public UILabel lbAllHands;
    public UILabel lbAchievements;
    public UILabel lbAllAchievements;
    public UILabel lbModify;
    public UIInput ipModify;

    int m_iRoleID;

    public void InitData(GameProtocol.ClubAchievementInfo info, int role_id)
    {
        m_iRoleID = role_id;
        GameProtocol.RoleInfoInClub member = ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, role_id);
        lbName.text = member != null ? member.role_name : role_id.ToString();
        if (info == null)
            return;
        lbHands.text = info.hands.ToString();
        lbAllHands.text = info.all_hands.ToString();
        lbAchievements.text = info.achievements.ToString();
        lbAllAchievements.text = info.all_achievements.ToString();
        lbModify.text = info.modify_achievements.ToString();
    }

    /// <summary>Adds the points typed (less than 0 takes them off); a number other than 0 is asked for.</summary>
    public void OnClickModify()
    {
        int iNum = 0;
        if (!int.TryParse(ipModify.value, out iNum) || iNum == 0)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30040052, "成就点数错误！"));
            return;
        }
        GameProtocol.ModifyClubRoleAchievement_Req req = new GameProtocol.ModifyClubRoleAchievement_Req();
        req.club_id = ClubUtility.SelectClubID;
        req.role_id = m_iRoleID;
        req.modify_count = iNum;
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false);
        NetUtility.Send(req);
        ipModify.value = string.Empty;
    }

    public void OnClickClose()
    {
        OnClose();
    }

    public override void OnClose()
    {
        mDirection = ShowHideDirection.right_out;
        isDestroy = true;
        base.OnClose();
    }
}
