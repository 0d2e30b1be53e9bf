using UnityEngine;

/// <summary>
/// One club member's achievement record: hands and points for the period and in total.
/// </summary>
public class UIHonorDetails : UIForm
{
    public UILabel lbName;
    public UILabel lbHands;
    public UILabel lbAllHands;
    public UILabel lbAchievements;
    public UILabel lbAllAchievements;

    public void InitData(GameProtocol.ClubAchievementInfo info, int role_id)
    {
        GameProtocol.RoleInfoInClub member = ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, role_id);
        lbName.text = member != null ? member.role_name : role_id.ToString();
        if (info == null)
            return;
        lbHands.text = info.hands.ToString();
        lbAllHands.text = info.all_hands.ToString();
        lbAchievements.text = info.achievements.ToString();
        lbAllAchievements.text = info.all_achievements.ToString();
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
