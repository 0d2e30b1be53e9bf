/*
 * Drives a recycled scroll list that shows table summaries either as rows of two tables or as
 * single entries. RushInfo stores the data, rebuilds cells through the base class and sets the row
 * count; the base class then calls ResetItemData per visible index. In single-entry mode, Update
 * watches the scroll position and pins a copy of the player's own table above or below the view
 * while its row is out of sight. ReSetPanelSize resizes the clip region against a baseline
 * captured on its first call.
 */
using System.Collections.Generic;
using UnityEngine;
using CfgDef;

public class SNGTableInfoList : NGUIDynamicScrollBase
{
    public GameObject goNoneInfo;

    /// <summary>
    /// Pairs built from lst_ListDate; used only in paired (table) mode.
    /// </summary>
    List<Sng_TableGroupDate> lst_TableData=null;
    List<GameProtocol.TableSimpleInfo_Item> lst_ListDate=null;
    /// <summary>
    /// Index of the player's own table in lst_ListDate, or -1; only set in single-entry mode.
    /// </summary>
    int tMyTable = -1;
    /// <summary>
    /// Last value passed to ShowMyData, so repeated frames with the same state do no work.
    /// </summary>
    int iCurShow = -1;

    /// <summary>
    /// True until ReSetPanelSize first runs and records the baseline clip fields below.
    /// </summary>
    private bool bFirstReview = true;

    bool bTable = false;

    private float fSliderHeightDifferReview;
    private float fSliderYReview;
    private Vector2 vSliderOffset;

    public GameObject goMyPanel;
    public SNGTableInfoItem spMyUpMember;
    public SNGTableInfoItem spMyDownMember;
    public int m_CurPage;
    public int m_PlayerTablePage;

    public UIPanel pl;
    float fInitHeight;
    float fInitY;
    public void RushInfo(List<GameProtocol.TableSimpleInfo_Item> lstTableInfo, bool isTableList, int CurPage = 1, int PlayerTablePage = 1, GameProtocol.TableSimpleInfo_Item PlayerItemData = null)
    {
        bTable = isTableList;
        lst_ListDate = lstTableInfo;
        m_CurPage = CurPage;
        m_PlayerTablePage = PlayerTablePage;

        if (bTable)
        {
            if (lst_TableData == null)
            {
                lst_TableData = new List<Sng_TableGroupDate>();
            }
            lst_TableData.Clear();

            // Groups consecutive entries two by two; five tables give rows (0,1), (2,3) and a
            // single (4).
            for (int m = 0; m < lst_ListDate.Count; m += 2)
            {
                if (m + 1 < lst_ListDate.Count)
                {
                    Sng_TableGroupDate sg = new Sng_TableGroupDate();
                    sg.iTotalTableNum = 2;
                    sg.tableDate1 = lst_ListDate[m];
                    sg.tableDate2 = lst_ListDate[m + 1];
                    lst_TableData.Add(sg);
                }
                else
                {
                    if (m < lst_ListDate.Count)
                    {
                        Sng_TableGroupDate sg1 = new Sng_TableGroupDate();
                        sg1.iTotalTableNum = 1;
                        sg1.tableDate1 = lst_ListDate[m];
                        lst_TableData.Add(sg1);
                    }
                }
            }
        }

        // Old cells are destroyed and m_cellList nulled, so BaseOnEnable below recreates them.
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
            UICustomScrollView ucsv = panel.GetComponent<UICustomScrollView>();
            if (ucsv)
            {
                // The scroll bar returns to the start for the new data.
                ucsv.verticalScrollBar.value = 0;
            }
        }


        ListNoneNoneHeight = 0;

        int ListLen = 0;
        if (bTable)
        {
            ListLen = lst_TableData.Count;
        }
        else
        {
            ListLen = lst_ListDate.Count;
        }

        // With fewer rows than fit the view, UIAnim places the empty-info object and returns a
        // height stored in ListNoneNoneHeight.
        if (ListLen < m_maxLine)
        {
            GameObject go = GameObject.Find("GameFramework");
            UIAnim UAnim = go.GetComponent<UIAnim>();
            if (UAnim)
            {
                ListNoneNoneHeight = UAnim.UpdateNoneObj(ListLen, grid, goNoneInfo, 0);
            }
        }
        else
        {
            goNoneInfo.SetActive(false);
        }

        RefreshData(ListLen);

        tMyTable = -1;
        if (!bTable)
        {
            // If the id appears more than once, the last index wins.
            for (int m = 0; m < ListLen; ++m)
            {
                if (lst_ListDate[m].table_id == Singleton<GameMgr>.Instance.GetMyTableID)
                {
                    tMyTable = m;
                }
            }

            if (goMyPanel)
            {
                goMyPanel.SetActive(false);
            }
            if (spMyUpMember)
            {
                spMyUpMember.gameObject.SetActive(false);
            }
            if (spMyDownMember)
            {
                spMyDownMember.gameObject.SetActive(false);
            }
            iCurShow = -1;
            // Pinned copies start hidden; when the own table is on another page one is shown now,
            // the upper copy for an earlier page and the lower copy for a later page. On the same
            // page Update decides instead.
            if (PlayerItemData != null && PlayerTablePage > 0)
            {
                DrawMyData(PlayerItemData);
                if (PlayerTablePage < CurPage)
                {
                    if (goMyPanel)
                    {
                        goMyPanel.SetActive(true);
                    }
                    if (spMyUpMember)
                    {
                        spMyUpMember.gameObject.SetActive(true);
                    }
                }
                else if (PlayerTablePage > CurPage)
                {
                    if (goMyPanel)
                    {
                        goMyPanel.SetActive(true);
                    }
                    if (spMyDownMember)
                    {
                        spMyDownMember.gameObject.SetActive(true);
                    }
                }
            }
        }
        else
        {
            if (goMyPanel)
            {
                goMyPanel.SetActive(false);
            }
        }
    }

    public void DrawMyData(GameProtocol.TableSimpleInfo_Item info)
    {
        if (spMyUpMember)
        {
            spMyUpMember.SetInfo(info, Singleton<GameMgr>.Instance.GetCurGameOptions.seat_num);
        }
        if (spMyDownMember)
        {
            spMyDownMember.SetInfo(info, Singleton<GameMgr>.Instance.GetCurGameOptions.seat_num);
        }
    }

    public void ShowMyData(int showid) 
    {
        if (iCurShow == showid)
        {
            return;
        }
        iCurShow = showid;

        if (goMyPanel)
        {
            goMyPanel.SetActive(true);
        }
        if (spMyUpMember)
        {
            spMyUpMember.gameObject.SetActive(false);
        }
        if (spMyDownMember)
        {
            spMyDownMember.gameObject.SetActive(false);
        }

        // showid 0 shows the upper pinned copy, 1 the lower, and any other value hides the whole
        // panel.
        if (showid == 0)
        {
            if (spMyUpMember)
            {
                spMyUpMember.gameObject.SetActive(true);
            }
        }
        else if (showid == 1)
        {
            if (spMyDownMember)
            {
                spMyDownMember.gameObject.SetActive(true);
            }
        }
        else
        {
            if (goMyPanel)
            {
                goMyPanel.SetActive(false);
            }
        } 
    }

    public void RefreshData(int _count)
    {
        DataListCount = _count;
    }

    public void ClearList()
    {
        if (m_cellList != null)
        {
            foreach (GameObject go in m_cellList)
                Destroy(go.gameObject);
            m_cellList = null;
        }
    }

    void Update()
    {
        BaseUpdate();

        // Runs only in single-entry mode, when the own table is in the list and the current page
        // is its page.
        if (!bTable && tMyTable > -1 && m_CurPage == m_PlayerTablePage)
        {
            // Compares the panel offset with the row's span: with cellHeight 100 and tMyTable 3, y
            // above 300 pins the upper copy, and y plus the clip height below 400 pins the lower
            // copy; otherwise the row is in view and the panel hides.
            if (panel.transform.localPosition.y > tMyTable * cellHeight)
            {
                ShowMyData(0);
            }
            else if (panel.transform.localPosition.y + panel.finalClipRegion.w < (tMyTable + 1) * cellHeight)
            {
                ShowMyData(1);
            }
            else
            {
                ShowMyData(2);
            }
        }
    }

    protected override void ResetItemData(GameObject go, int index)
    {
        if (go != null)
        {
            if (bTable)
            {
                SNGTableInfoItemGroup tableItem = go.GetComponent<SNGTableInfoItemGroup>();
                if (tableItem != null)
                {
                    tableItem.FillInfo(lst_TableData[index], Singleton<GameMgr>.Instance.GetCurGameOptions.seat_num);
                }
            }
            else
            {
                SNGTableInfoItem tableItem = go.GetComponent<SNGTableInfoItem>();
                if (tableItem != null)
                {
                    tableItem.SetInfo(lst_ListDate[index], Singleton<GameMgr>.Instance.GetCurGameOptions.seat_num);
                }
            }
            // Cell names carry the data index padded to four digits, e.g. 7 becomes 0007.
            go.name = string.Format("{0:D4}", index);
        }
    }

    /// <summary>
    /// The first call records the gap between fInitBgHeight and the clip height, plus the panel y,
    /// clip offset, clip height and centre y; later calls resize from those values.
    /// </summary>
    public void ReSetPanelSize(float fInitBgHeight, float fHeight, float fChange = -1)
    {
        if(bFirstReview)
        {
            bFirstReview = false;
            fSliderHeightDifferReview = fInitBgHeight - pl.baseClipRegion.w;
            fSliderYReview = pl.transform.localPosition.y;
            vSliderOffset = pl.clipOffset;
            fInitHeight = pl.baseClipRegion.w;
            fInitY = pl.baseClipRegion.y;
        }

        float fX = pl.baseClipRegion.x;
        float fZ = pl.baseClipRegion.z;

        // Panel y and clip offset are reset to the baseline, so earlier scrolling is discarded.
        pl.transform.localPosition = new Vector3(pl.transform.localPosition.x, fSliderYReview, pl.transform.localPosition.z);

        float fTal = fHeight - fSliderHeightDifferReview;
        // Moves the centre down by half the growth so the top edge stays put: height 500 at y 0
        // grown to 600 gives y -50, top at 250 either way.
        float fTalY =  fInitY - (fTal - fInitHeight) / 2;
        pl.baseClipRegion = new Vector4(fX, fTalY, fZ, fTal);
        pl.clipOffset = vSliderOffset;

        // An extra fChange grows the height again without moving the centre; the clip offset moves
        // up by half of it instead.
        if (fChange > 0)
        {
            fTal = fTal + fChange;
            pl.baseClipRegion = new Vector4(fX, fTalY, fZ, fTal);
            pl.clipOffset = new Vector2(vSliderOffset.x, vSliderOffset.y + fChange / 2);
        }

        if (spMyDownMember != null && spMyUpMember != null)
        {
            // Places the lower pinned copy one clip height below the upper one, then 65 units back
            // up.
            spMyDownMember.transform.localPosition = new Vector3(spMyDownMember.transform.localPosition.x, spMyUpMember.transform.localPosition.y - pl.baseClipRegion.w + 65, spMyDownMember.transform.localPosition.z);
        }
    }
}
