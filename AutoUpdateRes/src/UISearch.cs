/*
 * Rebuilds the club result grid from each list it is given. Old rows are destroyed, then one
 * template clone per ClubBaseInfo is added, and each clone is given the same Target.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Club search results: one Search_Club row per club found.
/// </summary>
public class UISearch : MonoBehaviour
{
    public GameObject Target;       //UIClub
    public UIGrid gridClub;
    public GameObject goClubItem;
    public GameObject NoneInfo;

    List<GameObject> lstItem = new List<GameObject>();

    public void _Show()
    {
        // Only hides the template; rows are made in UpdateDraw.
        goClubItem.SetActive(false);
    }

    public void UpdateDraw(List<GameProtocol.ClubBaseInfo> clubList)
    {
        foreach (GameObject go in lstItem)
        {
            Destroy(go);
        }
        lstItem.Clear();
        foreach (GameProtocol.ClubBaseInfo info in clubList)
        {
            GameObject go = GameObject.Instantiate(goClubItem) as GameObject;
            go.transform.parent = gridClub.transform;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            Search_Club item = go.GetComponent<Search_Club>();
            item.Target = Target;
            item.init(info);
            lstItem.Add(go);
        }
        // An empty clubList leaves no rows and shows NoneInfo.
        NoneInfo.SetActive(lstItem.Count == 0);
        gridClub.Reposition();
    }

    public void btnBack()
    {
        // Back goes through Target's UIClub to its join page, so Target must carry a UIClub
        // component.
        Target.GetComponent<UIClub>()._ReShowClubUI(UITypeEnum.Club_Join);
    }
}
