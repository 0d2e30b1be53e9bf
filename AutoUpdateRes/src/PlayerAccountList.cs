/*
 * Shows the saved accounts in a recycling scroll list built on NGUIDynamicScrollBase.
 * SetAccountDate takes a fresh snapshot from LoginMgr.GetCurAccountDate and sets the row count.
 * BaseUpdate, run each frame, handles the rows and fills each one through ResetItemData. Deletions
 * come back from the rows through OnDeleteAccountDate. bHaveDate holds back both Update and
 * RushListDate until a non-empty list has been set.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class PlayerAccountList : NGUIDynamicScrollBase
{

    public GameObject goNoneInfo;
    private List<CfgDef.PlayerAccountDate> lstAccountDate = null;

    private bool bEditer = false;              //是否为编辑状态
    private bool bHaveDate = false;            //是否有数据   

    //数值变化时调用
    protected override void ResetItemData(GameObject go, int index)
    {
        if (go != null)
        {
            PlayerAccountListItem item = go.GetComponent<PlayerAccountListItem>();
            if (item != null)
            {
                // index reads the current snapshot directly, so DataListCount must match its
                // count. The row is renamed with four digits, so index 7 becomes "0007".
                item.SetItemDate(lstAccountDate[index], bEditer);
            }
            go.name = string.Format("{0:D4}", index);
        }
    }

    /// <summary>
    /// 清空列表
    /// </summary>
    public void ClearList()
    {
        if (m_cellList != null)
        {
            // Rows are destroyed and m_cellList is set to null, which makes the callers run
            // BaseOnEnable again.
            foreach (GameObject go in m_cellList)
            {
                UnityEngine.Object.Destroy(go.gameObject);
            }
            m_cellList = null;
        }
    }

    //设置数据极
    public void SetAccountDate(bool bEdit) {
        bEditer = bEdit;
        bHaveDate = false;
        
        ClearList();
        if (prefab) {
            prefab.SetActive(false);
        }

        // An empty snapshot returns with bHaveDate still false, so Update stops driving the base
        // list.
        lstAccountDate = LoginMgr.GetCurAccountDate;
        if (lstAccountDate == null || lstAccountDate.Count == 0) {
            goNoneInfo.SetActive(false);
            return;
        }
        

        if (m_cellList == null)
            this.BaseOnEnable();

        if (panel)
        {
            UICustomScrollView scrollView = panel.GetComponent<UICustomScrollView>();
            if (scrollView != null)
            {
                // Scrolls back to the top for the new data.
                scrollView.verticalScrollBar.value = 0;
            }
        }

        ListNoneNoneHeight = 0;
        // With fewer rows than fit in the view, UIAnim places goNoneInfo and returns the height
        // stored in ListNoneNoneHeight. A full list hides the placeholder and leaves the height at
        // 0.
        if (lstAccountDate.Count < m_maxLine)
        {//列表物体行数小于最大行数，不能滑动列表，没有显示内容列表的内容为空
            GameObject Game = GameObject.Find("GameFramework");
            UIAnim uiAnim = Game.GetComponent<UIAnim>();
            if (uiAnim)
            {
                ListNoneNoneHeight = uiAnim.UpdateNoneObj(lstAccountDate.Count, grid, goNoneInfo, 0);
            }
        }
        else
        {
            goNoneInfo.SetActive(false);
        }
        bHaveDate = true;

        RefreshData(lstAccountDate.Count);
    }

    //刷新数据
    private void RefreshData(int _count)
    {
        this.DataListCount = _count;
    }

    //重新设置列表状态
    public void RushListDate(bool bEdit) {
        if (bHaveDate == false) {
            return;
        }
        bEditer = bEdit;
        // Only the edit flag changes; rows read the new bEditer when they are next filled through
        // ResetItemData.
        RefreshData(lstAccountDate.Count);
    }
		
    //UNITY UPDATE
    private void Update()
    {
        if (bHaveDate == false)
        {
            return;
        }
        // 回收物体,在cellforitem时生成物体
        this.BaseUpdate();
    }

    //删除账号
    public void OnDeleteAccountDate(CfgDef.PlayerAccountDate date) {
        if (date != null) {
            if (lstAccountDate != null) {
                CfgDef.PlayerAccountDate playerTempDate = null;
                foreach (CfgDef.PlayerAccountDate playerDate in lstAccountDate) {
                    if (date.iPlayerId == playerDate.iPlayerId) {
                        playerTempDate = playerDate;
                        break;
                    }
                }

                if (playerTempDate != null) {
                    // The snapshot is a separate list from LoginMgr's, so the entry is removed
                    // from both: here for display, there for the saved file.
                    lstAccountDate.Remove(playerTempDate);
                    Singleton<GameSystem>.Instance.mClient.mLoginMgr.DeletePlayerAccountDate(playerTempDate.iPlayerId);

                    ListNoneNoneHeight = 0;
                    // Uses the same placeholder layout as SetAccountDate; rows are rebuilt only
                    // when the list no longer fills the view.
                    if (lstAccountDate.Count < m_maxLine)
                    {//列表物体行数小于最大行数，不能滑动列表，没有显示内容列表的内容为空
                        ClearList();
                        if (m_cellList == null)
                            this.BaseOnEnable();

                        GameObject Game = GameObject.Find("GameFramework");
                        UIAnim uiAnim = Game.GetComponent<UIAnim>();
                        if (uiAnim)
                        {
                            ListNoneNoneHeight = uiAnim.UpdateNoneObj(lstAccountDate.Count, grid, goNoneInfo, 0);
                        }
                    }
                    else
                    {
                        goNoneInfo.SetActive(false);
                    }
                    RefreshData(lstAccountDate.Count);
                }
            }
        }
    }

    //重新刷新账号界面
    public void RushOnChangeAccount() {
        // Takes a new snapshot after an account switch, without changing bHaveDate or the
        // placeholder.
        lstAccountDate = LoginMgr.GetCurAccountDate;
        RefreshData(lstAccountDate.Count);
    }
}
