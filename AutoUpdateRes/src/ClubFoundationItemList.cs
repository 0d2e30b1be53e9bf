/*
 * Drives a recycled scroll list of club members on top of NGUIDynamicScrollBase. SetListInfo
 * destroys and rebuilds the cells, then enables per-frame updates, and ResetItemData binds a cell
 * to a list index. RushDate and RusnSomeOneGoldNum change the data and only reset the item count.
 * The member list is held by reference, so gold edits change the caller's own records.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 显示完整信息
/// </summary>
public class ClubFoundationItemList : NGUIDynamicScrollBase
{
    /// <summary>
    /// 无战绩提示
    /// </summary>
    public GameObject goNoneInfo;

    List<GameProtocol.RoleInfoInClub> lstPlayerDate;
    /// <summary>
    /// Gates Update; it stays false for an empty list, so BaseUpdate never runs without data.
    /// </summary>
    bool bHaveDate = false;

    protected override void ResetItemData(GameObject go, int index)
    {
        if (go != null)
        {
            ClubFoundationItem item = go.GetComponent<ClubFoundationItem>();
            if (item != null)
            {
                item.SetPlayerInfo(lstPlayerDate[index]);
            }
            // Cell names follow the index with four zero-padded digits, e.g. index 7 → "0007".
            go.name = string.Format("{0:D4}", index);
        }
    }

    public void ClearList()
    {
        if (null != m_cellList)
        {
            foreach (GameObject item in m_cellList)
            {
                Object.Destroy(item.gameObject);
            }
            // Nulling the list is what makes SetListInfo call BaseOnEnable to build fresh cells.
            m_cellList = null;
        }
    }
    
    void Update()
    {
        if (!bHaveDate)
        {
            return;
        }
        BaseUpdate();
    }

    public void SetListInfo(List<GameProtocol.RoleInfoInClub> lstDate)
    {
        lstPlayerDate = lstDate;
        // Cleared first so Update skips BaseUpdate while cells are destroyed and rebuilt.
        bHaveDate = false;
        ClearList();
        if (prefab)
        {
            prefab.SetActive(false);
        }
        if (lstPlayerDate == null || lstPlayerDate.Count == 0)
        {
            goNoneInfo.SetActive(false);
            return;
        }
        if (null == m_cellList)
        {
            BaseOnEnable();
        }
        //滚动到顶部 
        if (panel)
        {
            UICustomScrollView uiScroll = panel.GetComponent<UICustomScrollView>();
            if (uiScroll)
            {
                uiScroll.verticalScrollBar.value = 0f;
            }
        }

        // Reset on each call. Only a list shorter than m_maxLine gets a height from
        // UIAnim.UpdateNoneObj; otherwise it stays 0 and goNoneInfo is hidden.
        ListNoneNoneHeight = 0;
        if (lstPlayerDate.Count<m_maxLine)
        {
            GameObject obj = GameObject.Find("GameFramework");
            UIAnim anim = obj.GetComponent<UIAnim>();
            if (anim)
            {
                ListNoneNoneHeight = anim.UpdateNoneObj(lstPlayerDate.Count, grid, goNoneInfo, 0);
            }
        }
        else
        {
            goNoneInfo.SetActive(false);
        }
        bHaveDate = true;
        RefreshData(lstPlayerDate.Count);
    }

    void RefreshData(int _count)
    {
        DataListCount = _count;
    }

    public void RushDate(List<GameProtocol.RoleInfoInClub> lstDate)
    {
        // Swaps in new data and resets the count without destroying cells or touching bHaveDate,
        // so it relies on SetListInfo having already run with a non-empty list.
        lstPlayerDate = lstDate;
        RefreshData(lstPlayerDate.Count);
    }

    /// <summary>
    /// 刷新某个玩家的金币数目
    /// </summary>
    /// <param name="iPlayerID"></param>
    /// <param name="iNewGoldNum"></param>
    public void RusnSomeOneGoldNum(int iPlayerID,int iNewGoldNum)
    {
        bool bShowFind = false;
        // Only the first member with a matching role_id is changed; with no match, nothing is
        // refreshed.
        foreach (GameProtocol.RoleInfoInClub date in lstPlayerDate)
        {
            if (iPlayerID == date.role_id)
            {
                date.gold = iNewGoldNum;
                bShowFind = true;
                break;
            }
        }
        if (bShowFind)
        {
            RefreshData(lstPlayerDate.Count);
        }
    }
}
