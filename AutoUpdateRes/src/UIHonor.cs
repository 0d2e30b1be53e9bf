/*
 * Shows the selected club's honour board and lets the founder act on it. On show it asks the
 * server for the achievement list, then redraws at once from whatever ClubManager already holds.
 * Each redraw destroys the earlier rows and clones a hidden template into the grid, one row per
 * entry. Clearing points needs a confirm box, which replies by name to OnSureEmpty; a change to
 * the toggle is sent straight away.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Club honour board: one row per member of the selected club with the member's hands and
/// achievement points, asked for from the server when shown. The founder opens the formula from
/// here, clears every member's points, and switches whether plain members may see the others'.
/// </summary>
public class UIHonor : UIForm
{
    public UIGrid gridMember;
    public GameObject goMemberItem;
    public GameObject NoneInfo;
    public UIToggle tgAchiSwitch;

    List<GameObject> lstItem = new List<GameObject>();

    protected override void _OnShow()
    {
        base._OnShow();
        GameProtocol.GetClubAchievement_Req req = new GameProtocol.GetClubAchievement_Req();
        req.club_id = ClubUtility.SelectClubID;
        NetUtility.Send(req);
        // The request above has no answer yet, so this first drawing uses the lists already cached
        // and may be out of date.
        OnShowAchievementData();
    }

    public void OnShowAchievementData()
    {
        // Old rows are destroyed and the list is emptied, so a second redraw does not stack
        // duplicate rows.
        foreach (GameObject go in lstItem)
        {
            Destroy(go);
        }
        lstItem.Clear();
        // The template stays hidden so it is never shown as a row of its own; each clone is
        // activated one by one.
        goMemberItem.SetActive(false);

        Dictionary<int, GameProtocol.ClubAchievementInfo> dicHonor = ClubManager.Instance.GetClubMemberHonorLists(ClubUtility.SelectClubID);
        if (dicHonor != null)
        {
            foreach (KeyValuePair<int, GameProtocol.ClubAchievementInfo> item in dicHonor)
            {
                // A member missing from the club list shows the role id instead; for example, id
                // 1234 with 10 hands and 5 points reads "1234  10  5".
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
        // The empty notice shows when the dictionary is null or has no entries.
        NoneInfo.SetActive(lstItem.Count == 0);
        gridMember.Reposition();
    }

    public void OnClickRule()
    {
        UIFormManager.OpenForm<UIHonorRule>(UILayerType.LATER_UP, ShowHideDirection.right_in, ShowHideDirection.none, UIAnchorType.CENTER, true, null);
    }

    public void OnClickEmpty()
    {
        // The callback string must match the name of OnSureEmpty, since the box replies through
        // SendMessage.
        UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30040054, "是否清空所有成员的成就点？"), gameObject, "OnSureEmpty");
    }

    public void OnSureEmpty(UIMessageBox.Message msg)
    {
        // Cancel leaves every member's points as they are.
        if (msg.result != UIMessageBox.eResult.ok)
            return;
        GameProtocol.ClubAchievementEmpty_Req req = new GameProtocol.ClubAchievementEmpty_Req();
        req.club_id = ClubUtility.SelectClubID;
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false);
        NetUtility.Send(req);
    }

    /// <summary>tgAchiSwitch on: plain members may see every member's points (1), off: only their own (0).</summary>
    public void OnAchiSwitchChange()
    {
        GameProtocol.ModifyClubAchi_Req req = new GameProtocol.ModifyClubAchi_Req();
        req.club_id = ClubUtility.SelectClubID;
        req.achi_switch = tgAchiSwitch.value ? 1 : 0;
        NetUtility.Send(req);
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
