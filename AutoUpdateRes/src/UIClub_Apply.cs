/*
 * Rebuilds the selected club's join request rows from ClubManager on every call, cloning a hidden
 * template row into the grid, and shows the empty notice when there are none. Drawing the list
 * marks the club's admin news as read. Agree and refuse only send the answer under a wait block.
 * The rows change only when UpdAppler runs again, through _Show or AddApplyInfo for the same club.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Join requests of the selected club. A pending request's row is named by the applicant's role
/// id; agree and refuse answer it (1 agree, 0 refuse, the result values the club notices use).
/// </summary>
public class UIClub_Apply : MonoBehaviour
{
    public GameObject Target;       //UIClub
    public UIGrid gridApply;
    public GameObject goApplyItem;
    public GameObject NoneInfo;

    /// <summary>
    /// Holds the clones of the last draw so that the next draw can destroy them before building new
    /// ones.
    /// </summary>
    List<GameObject> lstItem = new List<GameObject>();

    public void _Show()
    {
        UpdAppler(ClubUtility.SelectClubID);
    }

    public void AddApplyInfo(ApplyerInfo applyInfo)
    {
        if (applyInfo.club_id == ClubUtility.SelectClubID)
        {
            UpdAppler(applyInfo.club_id);
        }
    }

    public void UpdAppler(int club_id)
    {
        // Notices for any other club are ignored, so a request for a club that is not open never
        // redraws this page.
        if (club_id != ClubUtility.SelectClubID)
            return;
        foreach (GameObject go in lstItem)
        {
            Destroy(go);
        }
        lstItem.Clear();
        // The template stays hidden, and each clone is activated on its own, because Instantiate
        // copies the template's inactive state.
        goApplyItem.SetActive(false);
        List<ApplyerInfo> list = ClubManager.Instance.GetApplyerInfoList(club_id);
        if (list != null)
        {
            foreach (ApplyerInfo info in list)
            {
                GameObject go = GameObject.Instantiate(goApplyItem) as GameObject;
                go.name = info.applyer_id.ToString();
                go.transform.parent = gridApply.transform;
                go.transform.localScale = Vector3.one;
                go.SetActive(true);
                // An answered request shows its verdict (result 1 agreed, 0 refused).
                string verdict = info.msgType != GameProtocol.ClubOptMsgType.CLUB_APPLAY_OPT_CACHE_TYPE ? string.Empty
                    : "  " + (info.result == 0 ? StringUtility.Localize(20000091, "已拒绝") : StringUtility.Localize(20000194, "已同意"));
                go.GetComponentInChildren<UILabel>().text = info.applyer_name + "  " + info.verify_msg + verdict;
                lstItem.Add(go);
            }
        }
        // A null list from ClubManager leaves lstItem empty, so it shows the notice just like an
        // empty list does.
        NoneInfo.SetActive(lstItem.Count == 0);
        gridApply.Reposition();
        NewsMsg news = ClubManager.Instance.GetClubNews(club_id);
        if (news != null)
        {
            // Opening the list counts as reading it: Admin_num drops to 0, and the unread badge
            // that UIClub_Admin.UpdateNewsNum draws from it hides on its next refresh.
            news.Admin_num = 0;
        }
    }

    public void OnClickAgree(int applyer_id)
    {
        SendVerify(1, applyer_id);
    }

    public void OnClickRefuse(int applyer_id)
    {
        SendVerify(0, applyer_id);
    }

    void SendVerify(int iCode, int applyer_id)
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
        // The same call serves both answers; only iCode differs, and the final argument is always
        // an empty string here.
        ClubProtocol.SendVerifyJoinClub(iCode, ClubUtility.SelectClubID, applyer_id, string.Empty);
    }

    public void btnBack()
    {
        Target.GetComponent<UIClub>()._ReShowClubUI(UITypeEnum.Club_Admin);
    }
}
