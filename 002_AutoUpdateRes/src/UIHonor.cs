using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Club honour board: one row per member of the selected club with the member's hands and
/// achievement points, asked for from the server when shown.
/// </summary>
public class UIHonor : UIForm
{
    public UIGrid gridMember;
    public GameObject goMemberItem;
    public GameObject NoneInfo;

    List<GameObject> lstItem = new List<GameObject>();

    protected override void _OnShow()
    {
        base._OnShow();
        GameProtocol.GetClubAchievement_Req req = new GameProtocol.GetClubAchievement_Req();
        req.club_id = ClubUtility.SelectClubID;
        NetUtility.Send(req);
        OnShowAchievementData();
    }

    public void OnShowAchievementData()
    {
        foreach (GameObject go in lstItem)
        {
            Destroy(go);
        }
        lstItem.Clear();
        goMemberItem.SetActive(false);

        Dictionary<int, GameProtocol.ClubAchievementInfo> dicHonor = ClubManager.Instance.GetClubMemberHonorLists(ClubUtility.SelectClubID);
        if (dicHonor != null)
        {
            foreach (KeyValuePair<int, GameProtocol.ClubAchievementInfo> item in dicHonor)
            {
                GameProtocol.RoleInfoInClub member = ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, item.Key);
                GameObject go = GameObject.Instantiate(goMemberItem) as GameObject;
                go.transform.parent = gridMember.transform;
                go.transform.localScale = Vector3.one;
                go.SetActive(true);
                go.GetComponentInChildren<UILabel>().text = (member != null ? member.role_name : item.Key.ToString())
                    + "  " + item.Value.hands + "  " + item.Value.achievements;
                lstItem.Add(go);
            }
        }
        NoneInfo.SetActive(lstItem.Count == 0);
        gridMember.Reposition();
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
