/*
 * Keeps a local copy of the selected club's members from ClubManager, plus a filtered copy for a
 * name or id search, and redraws rows from whichever one is active. UpdateShow reloads the copy,
 * and NameSeanch filters it; both end in UpdList, which destroys and re-clones the rows. Manager
 * changes reload from ClubManager and keep the search. A kick only removes the member from both
 * local lists.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Member list of the selected club, with a search by name. A row's name is the member's role id;
/// clicking it opens the member card.
/// </summary>
public class UIClub_Member : MonoBehaviour
{
    public GameObject Target;       //UIClub
    public UIGrid gridMember;
    public GameObject goMemberItem;
    public GameObject NoneInfo;
    public UIInput inputSearch;
    public UILabel ulMemberNum;

    /// <summary>
    /// When true, UpdList draws lstSearch in place of lstMember.
    /// </summary>
    public bool isInSearchState = false;

    List<GameProtocol.RoleInfoInClub> lstMember = new List<GameProtocol.RoleInfoInClub>();
    List<GameProtocol.RoleInfoInClub> lstSearch = new List<GameProtocol.RoleInfoInClub>();
    List<GameObject> lstItem = new List<GameObject>();

    /// <summary>
    /// Runs each time the page is activated, so reopening it always leaves the search and clears
    /// its text.
    /// </summary>
    void OnEnable()
    {
        UpdateShow(true);
    }

    /// <summary>
    /// Reloads the members from ClubManager; bReset also leaves the search.
    /// </summary>
    public void UpdateShow(bool bReset)
    {
        if (bReset)
        {
            isInSearchState = false;
            inputSearch.value = string.Empty;
        }
        // The list is rebuilt from the dictionary's values, so the row order is the dictionary's
        // enumeration order.
        lstMember.Clear();
        Dictionary<int, GameProtocol.RoleInfoInClub> dicMember = ClubManager.Instance.GetClubMemberList(ClubUtility.SelectClubID);
        if (dicMember != null)
        {
            lstMember.AddRange(dicMember.Values);
        }
        // While searching, the current search text is applied again to the freshly loaded members.
        if (isInSearchState)
            NameSeanch();
        else
            UpdList(false);
    }

    /// <summary>
    /// Redraws the rows of the members or of the search result.
    /// </summary>
    public void UpdList(bool bReset)
    {
        foreach (GameObject go in lstItem)
        {
            Destroy(go);
        }
        lstItem.Clear();
        goMemberItem.SetActive(false);
        // The bReset argument is not read here; only isInSearchState chooses the list.
        foreach (GameProtocol.RoleInfoInClub member in (isInSearchState ? lstSearch : lstMember))
        {
            GameObject go = GameObject.Instantiate(goMemberItem) as GameObject;
            go.name = member.role_id.ToString();
            go.transform.parent = gridMember.transform;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            go.GetComponentInChildren<UILabel>().text = member.role_name;
            lstItem.Add(go);
        }
        // The count shows all members even during a search: with 30 members and 2 matches, the
        // label reads 30 over 2 rows.
        ulMemberNum.text = lstMember.Count.ToString();
        NoneInfo.SetActive(lstItem.Count == 0);
        gridMember.Reposition();
    }

    public void NameSeanch()
    {
        // Empty search text leaves the search and shows every member.
        if (inputSearch.value == string.Empty)
        {
            isInSearchState = false;
            UpdList(false);
            return;
        }
        isInSearchState = true;
        lstSearch.Clear();
        foreach (GameProtocol.RoleInfoInClub member in lstMember)
        {
            // string.Contains is case-sensitive. The id must match exactly: "12" matches role_id
            // 12 and any name containing "12", but not id 123.
            if (member.role_name.Contains(inputSearch.value) || member.role_id.ToString() == inputSearch.value)
            {
                lstSearch.Add(member);
            }
        }
        UpdList(false);
    }

    public void DelMember(int role_id)
    {
        // Removes every entry with that id, so duplicates go too; an unknown id changes nothing.
        lstMember.RemoveAll(m => m.role_id == role_id);
    }

    public void DelSearchMember(int role_id)
    {
        lstSearch.RemoveAll(m => m.role_id == role_id);
    }

    public void OnClickMember(int role_id)
    {
        // The member is stored in ClubUtility before the card opens, and it is stored even when it
        // is null, in which case no card opens.
        ClubUtility.SelectClubRoleInfo = ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, role_id);
        if (ClubUtility.SelectClubRoleInfo == null)
            return;
        UIMember_info form = UIFormManager.OpenForm<UIMember_info>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none);
        if (form)
        {
            form._Show(1);
        }
    }

    /// <summary>
    /// A member was made or unmade manager by someone else.
    /// </summary>
    public void AdvancementClubMem(GameProtocol.AdvancementClubMem res)
    {
        // Changes in other clubs are ignored; passing false keeps any search that is running.
        if (res.club_id == ClubUtility.SelectClubID)
            UpdateShow(false);
    }

    public void OnAdvancementClubMemRes(GameProtocol.AdvancementClubMem_Res res)
    {
        UpdateShow(false);
    }

    public void OnKickClubRes(int role_id)
    {
        // The kicked member is removed from both local lists without reloading from ClubManager,
        // so the rows and the count drop at once.
        DelMember(role_id);
        DelSearchMember(role_id);
        UpdList(false);
    }
}
