/*
 * Shows the search matches that SNGPlayerList passes in, in a scroll list of the same
 * SNGPlayerListItem rows. RushInfo stores the rows and the big blind, rebuilds the cells, scrolls
 * to the top and sets the row count. OnEnable redraws from whatever was stored last. Update runs
 * the scroll base every frame.
 */
using GameProtocol;
using UnityEngine;
using System;
using System.Collections.Generic;

public class SNGPlayerListSearch : NGUIDynamicScrollBase
{
    public GameObject goNoneInfo;

    private List<CfgDef.SNG_PlayerInfo> SNG_PlayerInfo_Data;

    /// <summary>
    /// The big blind passed in by RushInfo, forwarded to each row.
    /// </summary>
    private int iCurGameBB;


    public void RefreshData(int _count)
    {
        this.DataListCount = _count;
    }

    public void OnEnable()
    {
        // Nothing happens until RushInfo has stored a list.
        RefreshPlayerInfoList();
    }


    protected override void ResetItemData(GameObject go, int index)
    {

        if (go != null)
        {
            SNGPlayerListItem itemScript = go.GetComponent<SNGPlayerListItem>();
            if (itemScript != null)
            {
                itemScript.InitInfo(SNG_PlayerInfo_Data[index], iCurGameBB);
            }

            // Row index zero-padded to four digits, for example 12 becomes "0012".
            go.name = string.Format("{0:D4}", index);
        }
    }


    public void RushInfo(List<CfgDef.SNG_PlayerInfo> lst, int iCurBB)
    {
        iCurGameBB = iCurBB;

        SNG_PlayerInfo_Data = lst;

        // A null list keeps the old cells. The big blind is still replaced before this check.
        if (SNG_PlayerInfo_Data == null)
        {
            return;
        }

        ClearList();

        if (prefab)
        {
            prefab.SetActive(false);
        }

        if (m_cellList == null)
        {
            BaseOnEnable();
        }

        if (panel)
        {
            UICustomScrollView uiCustomTmp = panel.GetComponent<UICustomScrollView>();
            if (uiCustomTmp)
            {
                uiCustomTmp.verticalScrollBar.value = 0;
            }
        }

        //无数据
        ListNoneNoneHeight = 0;
        // Short lists let UIAnim place the empty-info object and report its height. Full lists
        // hide that object.
        if (SNG_PlayerInfo_Data.Count < m_maxLine)
        {
            GameObject fake = GameObject.Find("GameFramework");
            UIAnim anim = fake.GetComponent<UIAnim>();
            if (anim)
            {
                ListNoneNoneHeight = anim.UpdateNoneObj(SNG_PlayerInfo_Data.Count, this.grid, goNoneInfo, 0);
            }
        }
        else
        {
            goNoneInfo.SetActive(false);
        }

        this.RefreshData(SNG_PlayerInfo_Data.Count);
    }
    public void RefreshPlayerInfoList()
    {
        if (SNG_PlayerInfo_Data != null)
        {
            //无数据
            ListNoneNoneHeight = 0;
            if (SNG_PlayerInfo_Data.Count < m_maxLine)
            {
                // A full rebuild happens only for short lists. Longer lists keep their cells and
                // just update the row count.
                ClearList();

                if (m_cellList == null)
                {
                    BaseOnEnable();
                }
                GameObject fake = GameObject.Find("GameFramework");
                UIAnim anim = fake.GetComponent<UIAnim>();
                if (anim)
                {
                    ListNoneNoneHeight = anim.UpdateNoneObj(SNG_PlayerInfo_Data.Count, this.grid, goNoneInfo, 0);
                }
            }
            else
            {
                goNoneInfo.SetActive(false);
            }

            this.RefreshData(SNG_PlayerInfo_Data.Count);
        }
    }

    public void ClearList()
    {
        if (m_cellList != null)
        {
            foreach (GameObject obj in m_cellList)
            {
                // Cells are destroyed and m_cellList is set to null, so the next BaseOnEnable
                // creates them again.
                Destroy(obj.gameObject);
            }
            m_cellList = null;
        }
    }

    void Update()
    {
        BaseUpdate();
    }
}
