/*
 * Drives a paged, sortable table list for a tournament screen, reading table summaries from
 * GameMgr into lstDate. InitUI resets state, sizes the panel, sorts, and then fills either a grid
 * of tables (TableList) or a plain list (NormalList) with the current page of 40 entries. Page and
 * sort clicks repeat the same sort, then RushPanel, then SetPageDis sequence. Update polls the
 * search input every frame, and NameSeanch swaps in the SR lists with the tables matched by number
 * or by player name. The grid or list choice is saved to PlayerPrefs on close and restored on the
 * next open outside the lobby.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameProtocol;

//渠道赛/锦标赛牌桌界面
public class UISNGtableList : UIForm
{
    public GameObject goSearchResult = null;
    public GameObject goSearch = null;
    public GameObject goTitle = null;
    public GameObject goButtom = null;
    public GameObject goList = null;
    public GameObject goNoStart = null;

    /// <summary>
    /// TableList and SRTableList are filled in grid mode (bChooseTable true), and NormalList and
    /// SRNormalList in list mode; the SR pair only ever shows search results.
    /// </summary>
    public SNGTableInfoList TableList = null;
    public SNGTableInfoList NormalList = null;
    public SNGTableInfoList SRTableList = null;
    public SNGTableInfoList SRNormalList = null;

    /// <summary>
    /// Card for the player's own table in grid mode; it is shown only when GetMyTableID is not -1
    /// and that id is present in lstDate.
    /// </summary>
    public SNGTableInfoItem MainRoleTableInfo = null;

    public UITexture spBg = null;
    public GameObject goTitleNum = null;
    public GameObject goTitleHightest = null;
    public GameObject goTitleLowest = null;
    public GameObject goAverage = null;

    public UILabel lbPageDis = null;
    public UILabel lbCurStyleDis = null;

    public UISprite spTableUp = null;
    public UISprite spTableDown = null;
    public UISprite spHeightUp = null;
    public UISprite spHeightDown = null;
    public UISprite spLowUp = null;
    public UISprite spLowDown = null;
    public UISprite spAverageUp = null;
    public UISprite spAverageDown = null;

    /// <summary>
    /// Page count fixed at InitUI as ceil(lstDate.Count / iPageNum), so 81 tables give 3 pages.
    /// </summary>
    int iTotalPage = 0;
    /// <summary>
    /// True shows the grid lists and false shows the plain lists; InitUI forces it to false in the
    /// lobby.
    /// </summary>
    bool bChooseTable = false;
    public UIInput uin_Search = null;


    /// <summary>
    /// Entries per page; iCurPage counts from 1.
    /// </summary>
    int iPageNum = 40;
    int iCurPage = 1;
    /// <summary>
    /// True while a non-empty search is shown, which hides the paged list, its headers and the
    /// bottom bar.
    /// </summary>
    bool bSerch = false;
    /// <summary>
    /// Set only at the end of a successful InitUI. It blocks re-entry to InitUI, gates Update, and
    /// decides whether RushPanel refills the list.
    /// </summary>
    public bool isOpen = false;
    /// <summary>
    /// Holds the list returned by GetCurTablesInfo; SortLst sorts it in place.
    /// </summary>
    List<TableSimpleInfo_Item> lstDate = new List<TableSimpleInfo_Item>();
    CfgDef.enmTableSort curSortType = CfgDef.enmTableSort.TABLE_ID;
    /// <summary>
    /// Descending flags for the table id, highest, lowest and average chip sorts. InitUI resets
    /// them so that only the highest-chip sort starts descending.
    /// </summary>
    bool bInvertedOrder1 = false;
    bool bInvertedOrder2 = true;
    bool bInvertedOrder3 = false;
    bool bInvertedOrder4 = true;
    /// <summary>
    /// Highlight colour for the active sort arrow; cNotChoose greys out all the other arrows.
    /// </summary>
    Color cChoose = new Color(227.0f / 255.0f, 193.0f / 255.0f, 83.0f / 255.0f);
    Color cNotChoose = new Color(118.0f / 255.0f, 118.0f / 255.0f, 118.0f / 255.0f);
    /// <summary>
    /// Last search text seen by Update, which compares the field against it to detect edits.
    /// </summary>
    string sOldInputContent = string.Empty;
    bool bIsInLobby = false;
    /// <summary>
    /// Static layout values captured on the first RushPanel call outside the lobby and reused by
    /// every later call and every later instance.
    /// </summary>
    static float s_fBtnGroupY = 0.0f;
    static bool s_bFirstReview = true;
    static float fInitBgHeight = 0.0f;
    //------------------------------------
    TableSimpleInfo_Item GetTableInfo(int table_id)
    {
        // Linear search by table_id that returns the first match, or null when no table has that
        // id.
        TableSimpleInfo_Item r_item = null;
        foreach (TableSimpleInfo_Item item in lstDate)
        {
            if (item.table_id == table_id)
            {
                r_item = item;
                break;
            }
        }
        return r_item;
    }
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="bInLobby">是否在大厅中</param>
    public void InitUI(bool bInLobby = false)
    {
        // When the form is already open, nothing happens, so repeated calls don't reset the page
        // or the sort.
        if (isOpen)
            return;
        bIsInLobby = bInLobby;

        //得到当前详细牌桌信息
        lstDate = Singleton<GameMgr>.Instance.GetCurTablesInfo;
        //没有牌桌
        if (lstDate == null || lstDate.Count == 0)
        {
            // With no tables, the lobby shows the not-started notice, while the in-game form
            // closes itself.
            isOpen = false;
            if (bInLobby)
                ShowNotStart();
            else
                OnClose();
            return;
        }

        iCurPage = 1;
        if (bInLobby)
            bChooseTable = false;
        else
            bChooseTable = (PlayerPrefs.GetInt("PokerFishs_TableList_isTable", 0) == 1); 
        bSerch = false;
        curSortType = CfgDef.enmTableSort.TABLE_ID;
        bInvertedOrder1 = false;
        bInvertedOrder2 = true;
        bInvertedOrder3 = false;
        bInvertedOrder4 = false;

        //在lobby中会为空,需要注意
        if (goSearch)
            goSearch.SetActive(true);
        if (goTitle)
            goTitle.SetActive(true);
        if (goNoStart)
            goNoStart.SetActive(false);

        // Uses bSerch, which was just reset to false, so the headers, list and bottom bar become
        // visible.
        SetSerchItemActive();

        if (MainRoleTableInfo != null)
            MainRoleTableInfo.gameObject.SetActive(false);
        // 重新计算界面大小
        RushPanel(bIsInLobby);

        // 总界面数
        iTotalPage = Mathf.CeilToInt(lstDate.Count * 1.0f / iPageNum);
        // Execution only reaches this point with at least one table, so iTotalPage is at least 1
        // and the bottom bar is shown.
        if (iTotalPage == 0)
            goButtom.SetActive(false);
        else
            goButtom.SetActive(true);

        // 刷新列表排序样式
        RushSortBtnStatus();
        // 先排序
        SortLst();
        // 列表或者单一牌桌
        SetTableOrList();
        // 刷新当前页数/总页数
        SetPageDis();
        // 刷新界面显示状态
        RushBtnShowStyleLable();

        // Set last on purpose. RushPanel above ran while isOpen was false, so it skipped
        // SetTableOrList, which then ran explicitly after SortLst. Setting the flag earlier would
        // fill the page before the sort.
        isOpen = true;
    }

    void SetPageDis()
    {
        // 刷新当前页数/总页数

        if (lbPageDis)
            lbPageDis.text = iCurPage + "/" + iTotalPage;
    }
    /// <summary>
    /// 转到第一页
    /// </summary>
    public void OnClickToStartPage()
    {
        // Page buttons re-run RushPanel, which refills the page through SetTableOrList because
        // isOpen is true, and then update the page label.
        if (iCurPage <= 1)
            return;
        iCurPage = 1;
        RushPanel(bIsInLobby);
        SetPageDis();
    }
    /// <summary>
    /// 转到最后一页
    /// </summary>
    public void OnClickToEndPage()
    {
        // Does nothing on the last page; otherwise jumps straight to iTotalPage.
        if (iCurPage >= iTotalPage)
            return;
        iCurPage = iTotalPage;
        RushPanel(bIsInLobby);
        SetPageDis();
    }
    /// <summary>
    /// 上一页按钮
    /// </summary>
    public void OnClickToLastPage()
    {
        if (iCurPage <= 1)
            return;
        iCurPage--;
        RushPanel(bIsInLobby);
        SetPageDis();
    }
    /// <summary>
    /// 下一页按钮
    /// </summary>
    public void OnClickToNextPage()
    {
        if (iCurPage >= iTotalPage)
            return;
        iCurPage++;
        RushPanel(bIsInLobby);
        SetPageDis();
    }

    /// <summary>
    /// 修改界面显示风格
    /// </summary>
    public void OnChangeShowStyle()
    {
        // The lobby always uses the plain list, so the style toggle is ignored there.
        if (bIsInLobby)
            return;
        bChooseTable = !bChooseTable;
        RushBtnShowStyleLable();
        RushPanel(bIsInLobby);
    }

    void RushBtnShowStyleLable()
    {
        if (lbCurStyleDis)
        {
            // The label names the mode the button switches to: grid mode shows the list caption,
            // and list mode shows the table caption.
            if (bChooseTable)
                lbCurStyleDis.text =StringUtility.Localize(21000080, "列表");//列表
            else
                lbCurStyleDis.text = StringUtility.Localize(21000081, "牌桌");//牌桌
        }
    }

    /// <summary>
    /// Shows either the search result area or the paged view with its column headers, never both.
    /// MainRoleTableInfo is then shown only outside a search, in grid mode, and when the player's
    /// table is in lstDate.
    /// </summary>
    void SetSerchItemActive()
    {
        bool showSearchItem = bSerch;
        goSearchResult.SetActive(showSearchItem);

        goTitleNum.SetActive(!showSearchItem);
        goTitleHightest.SetActive(!showSearchItem);
        goTitleLowest.SetActive(!showSearchItem);
        goAverage.SetActive(!showSearchItem);
        goList.SetActive(!showSearchItem);
        goButtom.SetActive(!showSearchItem);

        // Hidden first so that every branch below leaves the card in a defined state.
        if (MainRoleTableInfo)
            MainRoleTableInfo.gameObject.SetActive(false);
        if (!showSearchItem && bChooseTable && MainRoleTableInfo)
        {
            if (Singleton<GameMgr>.Instance.GetMyTableID == -1)
            {
                MainRoleTableInfo.gameObject.SetActive(false);
            }
            else
            {
                TableSimpleInfo_Item r_item = null;
                foreach (TableSimpleInfo_Item item in lstDate)
                {
                    if (item.table_id == Singleton<GameMgr>.Instance.GetMyTableID)
                    {
                        r_item = item;
                        break;
                    }
                }
                if (r_item == null)
                    MainRoleTableInfo.gameObject.SetActive(false);
                else
                    MainRoleTableInfo.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Fills the visible list for iCurPage. Grid mode feeds TableList and may show the player's own
    /// table card; list mode feeds NormalList together with the page number that holds the player's
    /// table.
    /// </summary>
    void SetTableOrList()
    {
        //得到当前列表,如果为空不处理
        List<TableSimpleInfo_Item> curDatelst = GetCurPageDate();
        // GetCurPageDate returns null only when iCurPage is below 1; an empty page still passes
        // through to the lists.
        if (curDatelst == null)
        {
            if (TableList)
                TableList.gameObject.SetActive(false);
            NormalList.gameObject.SetActive(false);
            if (MainRoleTableInfo)
                MainRoleTableInfo.gameObject.SetActive(false);
            return;
        }
        // 通过updown来判断
        if (bChooseTable)
        {
            NormalList.gameObject.SetActive(false);
            // 列表里显示
            if (TableList)
            {
                TableList.gameObject.SetActive(true);
                TableList.RushInfo(curDatelst, true);
            }

            if (MainRoleTableInfo)
            {
                if (Singleton<GameMgr>.Instance.GetMyTableID == -1)
                {
                    MainRoleTableInfo.gameObject.SetActive(false);
                }
                else
                {
                    TableSimpleInfo_Item r_item = GetTableInfo(Singleton<GameMgr>.Instance.GetMyTableID);
                    if (r_item == null)
                        MainRoleTableInfo.gameObject.SetActive(false);
                    else
                    {
                        MainRoleTableInfo.gameObject.SetActive(true);
                        // Passes seat_num from the current game options along with the table data.
                        MainRoleTableInfo.SetInfo(r_item, Singleton<GameMgr>.Instance.GetCurGameOptions.seat_num);
                    }
                }
            }
        }
        else
        {
            if (MainRoleTableInfo)
                MainRoleTableInfo.gameObject.SetActive(false);
            // 列表形式显示
            int curpage = GetPlayerTablePage();
            if (TableList)
                TableList.gameObject.SetActive(false);
            NormalList.gameObject.SetActive(true);
            // curpage is 0 when the player's table is not in lstDate, and GetTableInfo then passes
            // null.
            NormalList.RushInfo(curDatelst, false, iCurPage, curpage, GetTableInfo(Singleton<GameMgr>.Instance.GetMyTableID));
        }
    }

    List<TableSimpleInfo_Item> GetCurPageDate()
    {
        // 当前页数
        int beginIndex = (iCurPage - 1) * iPageNum;
        // Example: page 2 starts at index 40 and takes up to 40 items, and page 1 with 25 tables
        // yields 25. A page below 1 gives a negative start and returns null.
        if (beginIndex < 0)
            return null;

        List<TableSimpleInfo_Item> curDatelst = new List<TableSimpleInfo_Item>();
        curDatelst.Clear();
        // 添加当前页数信息
        for (int i = 0; i < iPageNum; i++)
        {
            if (beginIndex + i >= lstDate.Count)
                break;
            curDatelst.Add(lstDate[beginIndex + i]);
        }
        return curDatelst;
    }

    // 自己在页数
    int GetPlayerTablePage()
    {
        // Stays 0 when the player's table is not found.
        int curpage = 0;
        for (int i = 0; i < lstDate.Count; i++)
        {
            if (lstDate[i].table_id == Singleton<GameMgr>.Instance.GetMyTableID)
            {
                // Example: index 85 gives floor(85/40)+1 = 3.
                float cur = Mathf.Floor(i * 1.0f / (float)iPageNum) + 1;
                if (cur < 1)
                    cur = 1;
                return (int)cur;
            }
        }
        return curpage;
    }

    // 根据界面大小刷新界面
    public void RushPanel(bool bInLobby = false)
    {
        // In the lobby the layout is left unchanged; only the page contents are refreshed below.
        if (!bInLobby)
        {
            //求Sng大厅背景的伸展值
            Vector2 scrSize = UIGame.GetScreenAdpWH();
            float fCurHeight = scrSize.y;

            UITexture bgTexture = spBg;
            GameObject rootObj = goButtom.transform.parent.transform.gameObject;

            //根据界面显示类型来设置
            // 牌桌界面
            if (s_bFirstReview)
            {
                // Captured once per run from the unscaled background, so later calls scale from
                // the original height rather than from an already resized one.
                s_bFirstReview = false;

                fInitBgHeight = bgTexture.height;
                // Offset between the original background height and the button group's starting y.
                // For example, height 1000 and y -950 give 50.
                s_fBtnGroupY = bgTexture.height + rootObj.transform.localPosition.y;
            }

            NormalList.ReSetPanelSize(fInitBgHeight, fCurHeight);

            // When the player has no table, the grid panel gets MainRoleTableInfo's spCD height
            // added, because SetTableOrList keeps that card hidden in that case.
            if (Singleton<GameMgr>.Instance.GetMyTableID != -1)
            {
                TableList.ReSetPanelSize(fInitBgHeight, fCurHeight);
            }
            else
            {
                float addHeight = MainRoleTableInfo.spCD.height;
                TableList.ReSetPanelSize(fInitBgHeight, fCurHeight, addHeight);
            }

            bgTexture.height = (int)fCurHeight;
            BoxCollider coll = bgTexture.GetComponent<BoxCollider>();
            if(coll != null)
            {
                Vector3 size = coll.size;
                size.y = (int)fCurHeight;
                coll.size = size;
                // The centre sits half the height below the origin; for example, a height of 1280
                // gives -640.
                coll.center = new Vector3(coll.center.x, -((int)fCurHeight / 2) ,0);
            }
            // Keeps the button group at the same offset from the background's bottom edge. With
            // the 50 from the example above and a 1280 height, the group moves to y -1230.
            rootObj.transform.localPosition = new Vector3(rootObj.transform.localPosition.x, -fCurHeight + s_fBtnGroupY, rootObj.transform.localPosition.z);

        }

        // Skipped during InitUI, which fills the list itself after sorting.
        if (isOpen)
            SetTableOrList();
    }

    /// <summary>
    /// 根据当前列表显示类型排序
    /// </summary>
    void SortLst()
    {
        // Sorts lstDate in place by the active column; a true bInvertedOrder flag means descending
        // for its column.
        switch (curSortType)
        {
            case CfgDef.enmTableSort.TABLE_ID:
                if (bInvertedOrder1)
                    lstDate.Sort((TableSimpleInfo_Item t1, TableSimpleInfo_Item t2) => { return t2.table_id.CompareTo(t1.table_id); });
                else
                    lstDate.Sort((TableSimpleInfo_Item t1, TableSimpleInfo_Item t2) => { return t1.table_id.CompareTo(t2.table_id); });
                break;
            case CfgDef.enmTableSort.HEIGHTEST:
                if (bInvertedOrder2)
                    lstDate.Sort((TableSimpleInfo_Item t1, TableSimpleInfo_Item t2) => { return t2.highest_chip.CompareTo(t1.highest_chip); });
                else
                    lstDate.Sort((TableSimpleInfo_Item t1, TableSimpleInfo_Item t2) => { return t1.highest_chip.CompareTo(t2.highest_chip); });
                break;
            case CfgDef.enmTableSort.LOWEST:
                if (bInvertedOrder3)
                    lstDate.Sort((TableSimpleInfo_Item t1, TableSimpleInfo_Item t2) => { return t2.lowest_chip.CompareTo(t1.lowest_chip); });
                else
                    lstDate.Sort((TableSimpleInfo_Item t1, TableSimpleInfo_Item t2) => { return t1.lowest_chip.CompareTo(t2.lowest_chip); });
                break;
            case CfgDef.enmTableSort.AVAERAGE:
                if (bInvertedOrder4)
                    lstDate.Sort((TableSimpleInfo_Item t1, TableSimpleInfo_Item t2) => { return t2.average_chip.CompareTo(t1.average_chip); });
                else
                    lstDate.Sort((TableSimpleInfo_Item t1, TableSimpleInfo_Item t2) => { return t1.average_chip.CompareTo(t2.average_chip); });
                break;
            default:
                break;
        }
    }

    // 刷新列表按钮显示状态
    void RushSortBtnStatus()
    {
        //重置按钮状态为灰色
        spTableUp.color = cNotChoose;
        spTableDown.color = cNotChoose;
        spHeightUp.color = cNotChoose;
        spHeightDown.color = cNotChoose;
        spLowUp.color = cNotChoose;
        spLowDown.color = cNotChoose;
        spAverageUp.color = cNotChoose;
        spAverageDown.color = cNotChoose;

        // Lights one arrow for the active column. When the column's flag is true, the lit arrow is
        // spTableUp, spHeightDown, spLowDown or spAverageUp; when it is false, it is the opposite
        // arrow of that column.
        switch (curSortType)
        {
            case CfgDef.enmTableSort.TABLE_ID:
                if (bInvertedOrder1)
                {
                    spTableUp.color = cChoose;
                }
                else
                {
                    spTableDown.color = cChoose;
                }
                break;
            case CfgDef.enmTableSort.HEIGHTEST:
                if (bInvertedOrder2)
                {
                    spHeightDown.color = cChoose;
                }
                else
                {
                    spHeightUp.color = cChoose;
                }
                break;
            case CfgDef.enmTableSort.LOWEST:
                if (bInvertedOrder3)
                {
                    spLowDown.color = cChoose;
                }
                else
                {
                    spLowUp.color = cChoose;
                }
                break;
            case CfgDef.enmTableSort.AVAERAGE:
                if (bInvertedOrder4)
                {
                    spAverageUp.color = cChoose;
                }
                else
                {
                    spAverageDown.color = cChoose;
                }
                break;
            default:
                break;
        }
    }

    public void OnClickTableSort()
    {
        // Clicking the active column flips its direction; clicking another column switches to it
        // and keeps the direction it last had.
        if (curSortType == CfgDef.enmTableSort.TABLE_ID)
            bInvertedOrder1 = !bInvertedOrder1;
        else
            curSortType = CfgDef.enmTableSort.TABLE_ID;

        // Returns to page 1 and re-sorts before RushPanel, so the refilled page reflects the new
        // order.
        RushSortBtnStatus();
        iCurPage = 1;
        SortLst();
        RushPanel(bIsInLobby);
        SetPageDis();
    }
    public void OnClickHeightSort()
    {
        if (curSortType == CfgDef.enmTableSort.HEIGHTEST)
            bInvertedOrder2 = !bInvertedOrder2;
        else
            curSortType = CfgDef.enmTableSort.HEIGHTEST;

        RushSortBtnStatus();
        iCurPage = 1;
        SortLst();
        RushPanel(bIsInLobby);
        SetPageDis();
    }
    public void OnClickLowSort()
    {
        if (curSortType == CfgDef.enmTableSort.LOWEST)
            bInvertedOrder3 = !bInvertedOrder3;
        else
            curSortType = CfgDef.enmTableSort.LOWEST;

        RushSortBtnStatus();
        iCurPage = 1;
        SortLst();
        RushPanel(bIsInLobby);
        SetPageDis();
    }
    public void OnClickAverageSort()
    {
        if (curSortType == CfgDef.enmTableSort.AVAERAGE)
            bInvertedOrder4 = !bInvertedOrder4;
        else
            curSortType = CfgDef.enmTableSort.AVAERAGE;

        RushSortBtnStatus();
        iCurPage = 1;
        SortLst();
        RushPanel(bIsInLobby);
        SetPageDis();
    }

    /// <summary>
    /// 显示SNG大厅还没有开赛
    /// </summary>
    public void ShowNotStart() 
    {
        // Hides both the search view and the paged view and shows the not-started notice.
        // goSearch, goTitle and goNoStart may be absent in the lobby, so they are null-checked.
        goSearchResult.SetActive(false);
        if (goSearch) goSearch.SetActive(false);
        if (goTitle) goTitle.SetActive(false);
        goButtom.SetActive(false);
        goList.SetActive(false);
        goTitleNum.SetActive(false);
        goTitleHightest.SetActive(false);
        goTitleLowest.SetActive(false);
        goAverage.SetActive(false);
        if (goNoStart)
            goNoStart.SetActive(true);
    }

    void Update()
    {
        // Polls the search field every frame while the form is open; any change of text, including
        // clearing it, re-runs NameSeanch.
        if (!isOpen)
            return;
        if(sOldInputContent != uin_Search.value)
        {
            sOldInputContent = uin_Search.value;
            NameSeanch();
        }
    }
    /// <summary>
    /// 搜索玩家
    /// </summary>
    public void NameSeanch()
    {
        // Reset first so that an empty query falls back to the paged view.
        bSerch = false;
        string content = uin_Search.value;
        // Lowercased once, so the name checks below compare it against lowercased nicknames and
        // remark names.
        content = content.ToLower();
        // 输入为空时返回所有结果
        if (string.IsNullOrEmpty(content))
        {
            SetSerchItemActive();
            return;
        }

        List<TableSimpleInfo_Item> infolst = new List<TableSimpleInfo_Item>();
        // 搜索桌子号
        foreach (TableSimpleInfo_Item item in lstDate)
        {
            // Matches the number shown for a table, which is table_id plus one. Table_id 11 is
            // searched as "12", so the inputs "1", "2" and "12" all match it.
            string str = (item.table_id + 1).ToString();
            if(str.Contains(content))
            {
                infolst.Add(item);
                continue;
            }
        }
        //搜索玩家
        // 所属牌桌集合
        foreach (CfgDef.SNG_PlayerInfo item in Singleton<GameMgr>.Instance.GetSignInPlayerIist)
        {
            // Players whose m_iCurTableID is -1 or below are skipped.
            if (item.m_iCurTableID > -1)
            {
                // 搜索昵称
                string remarkname = string.Empty;
                //如果有备注
                string strRemarkname = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(item.m_id);
                if (!string.IsNullOrEmpty(strRemarkname))
                {
                    remarkname = strRemarkname;
                }

                //玩家再做原始昵称
                if ( item.m_strName.ToLower().Contains(content) || remarkname.ToLower().Contains(content) )
                {
                    //只需要找对应的需要添加的牌桌的信息到table list中即可
                    TableSimpleInfo_Item r_item = GetTableInfo(item.m_iCurTableID);
                    // Each matched player adds their table only once. Tables already added by
                    // number or by another player are skipped, and tables missing from lstDate are
                    // ignored.
                    if (r_item != null && !infolst.Contains(r_item))
                    {
                        infolst.Add(r_item);
                    }
                    continue;
                }
            }
        }
        // Search results bypass paging: every match goes at once to the SR list for the current
        // mode.
        bSerch = true;
        SetSerchItemActive();
        if (bChooseTable)
        {
            if (SRTableList)
            {
                SRTableList.gameObject.SetActive(true);
                SRTableList.RushInfo(infolst, true);
            }
            SRNormalList.gameObject.SetActive(false);
        }
        else
        {
            if (SRTableList)
                SRTableList.gameObject.SetActive(false);
            SRNormalList.gameObject.SetActive(true);
            SRNormalList.RushInfo(infolst, false);
        }
    }
    public override void OnClose()
    {
        // Saves the grid or list mode, which InitUI restores outside the lobby.
        PlayerPrefs.SetInt("PokerFishs_TableList_isTable", bChooseTable ? 1 : 0);
        isOpen = false;
        mDirection = ShowHideDirection.none;
        isDestroy = true;
        base.OnClose();
    }
    public void HideUI()
    {
        // Same as OnClose except mDirection, which is custom_ani here instead of none.
        PlayerPrefs.SetInt("PokerFishs_TableList_isTable", bChooseTable ? 1 : 0);
        isOpen = false;
        mDirection = ShowHideDirection.custom_ani;
        isDestroy = true;
        base.OnClose();
    }
}
