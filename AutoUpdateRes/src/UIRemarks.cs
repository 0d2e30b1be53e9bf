/*
 * Builds rows from FriendMgr's remark map. OnEnable fills the full grid each time the page shows,
 * and TotleSeanch fills a second grid with one tag's remarks and swaps which grid is visible. The
 * two lists hold separate rows, so UpdateItem and UpdateSearchFrendItem each reach only their own
 * grid, and UpdateObj redraws only the full list. Every row gets this page as its remarksList.
 */
using System.Collections.Generic;
using CfgDef;
using GameProtocol;
using UnityEngine;

/// <summary>
/// Friend remarks list: one UIRemarks_Item per remarked player, searchable by colour tag; the search
/// result is shown in its own grid.
/// </summary>
public class UIRemarks : MonoBehaviour
{
    public UIGrid gridFrend;
    public UIGrid gridSearch;
    public GameObject goFrendItem;
    public GameObject NoneInfo;
    public UILabel ulRemarksNum;

    List<UIRemarks_Item> lstItem = new List<UIRemarks_Item>();
    List<UIRemarks_Item> lstSearchItem = new List<UIRemarks_Item>();

    void OnEnable()
    {
        // The template is hidden so it never shows as a row; each clone is set active on its own
        // in AddItem.
        goFrendItem.SetActive(false);
        // Rows from the last showing are destroyed first, so showing the page again does not
        // double them.
        ClearItems(lstItem);
        foreach (KeyValuePair<int, Remarks> data in Singleton<FriendMgr>.Instance.GetMappingRemarks())
        {
            lstItem.Add(AddItem(gridFrend, data.Value));
        }
        gridFrend.Reposition();
        // An earlier search grid is only hidden here; its rows stay in lstSearchItem until the
        // next search or a cancel.
        gridSearch.gameObject.SetActive(false);
        gridFrend.gameObject.SetActive(true);
        UpdateRemarksNum();
    }

    UIRemarks_Item AddItem(UIGrid grid, Remarks remark)
    {
        // The protocol Remarks is copied into a FrendRemarks for the row. tag_id is cast to the
        // enum unchecked, so an id with no named value is kept as its number.
        FrendRemarks frend = new FrendRemarks();
        frend.mRole_Id = remark.role_id;
        frend.mIcon = remark.icon_id;
        frend.mName = remark.role_name;
        frend.mRemark = remark.remarks;
        frend.mNotes = remark.game_notes;
        frend.mTag = (RemarkTagType)remark.tag_id;

        GameObject go = GameObject.Instantiate(goFrendItem) as GameObject;
        go.transform.parent = grid.transform;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        UIRemarks_Item item = go.GetComponent<UIRemarks_Item>();
        item.remarksList = this;
        item.Init(frend);
        return item;
    }

    void ClearItems(List<UIRemarks_Item> lst)
    {
        foreach (UIRemarks_Item item in lst)
        {
            item.RemoveLis();
            Destroy(item.gameObject);
        }
        lst.Clear();
    }

    /// <summary>
    /// Lists the remarks with the given tag (the colour tags search with iType 1).
    /// </summary>
    public void TotleSeanch(int iType, RemarkTagType tag)
    {
        ClearItems(lstSearchItem);
        foreach (KeyValuePair<int, Remarks> data in Singleton<FriendMgr>.Instance.GetMappingRemarks())
        {
            Remarks remark = data.Value;
            // Only an exact tag match is listed; every other remark is skipped.
            if ((RemarkTagType)remark.tag_id == tag)
            {
                lstSearchItem.Add(AddItem(gridSearch, remark));
            }
        }
        gridFrend.gameObject.SetActive(false);
        gridSearch.gameObject.SetActive(true);
        gridSearch.Reposition();
        // NoneInfo here tells of an empty search result; cancelling sets it again from the full
        // list.
        NoneInfo.SetActive(lstSearchItem.Count == 0);
    }

    public void OnClickCancelSearch()
    {
        ClearItems(lstSearchItem);
        gridSearch.gameObject.SetActive(false);
        gridFrend.gameObject.SetActive(true);
        NoneInfo.SetActive(lstItem.Count == 0);
    }

    public void UpdateItem(int role_id, string strRemark, RemarkTagType tag, string strNotes)
    {
        UpdateItemIn(lstItem, role_id, strRemark, tag, strNotes);
    }

    public void UpdateSearchFrendItem(int role_id, string strRemark, RemarkTagType tag, string strNotes)
    {
        UpdateItemIn(lstSearchItem, role_id, strRemark, tag, strNotes);
    }

    void UpdateItemIn(List<UIRemarks_Item> lst, int role_id, string strRemark, RemarkTagType tag, string strNotes)
    {
        foreach (UIRemarks_Item item in lst)
        {
            if (item.mFrend.mRole_Id == role_id)
            {
                item.DrawRemark(strRemark, tag, strNotes);
            }
        }
    }

    /// <summary>
    /// A tag was renamed: the rows carrying it are drawn again.
    /// </summary>
    public void UpdateObj(int tag_id)
    {
        // Only lstItem is walked; rows in the search grid are not redrawn by this method.
        foreach (UIRemarks_Item item in lstItem)
        {
            if ((int)item.mFrend.mTag == tag_id)
            {
                // The row's own stored remark, tag and notes are passed back, so only the tag's
                // look is refreshed.
                item.DrawRemark(item.mFrend.mRemark, item.mFrend.mTag, item.mFrend.mNotes);
            }
        }
    }

    public void UpdateRemarksNum()
    {
        // Counts the entries in the map, not the rows on show, so the number stays the total
        // during a search.
        ulRemarksNum.text = Singleton<FriendMgr>.Instance.GetMappingRemarks().Count.ToString();
    }
}
