/*
 * Form that lists clubs, either as the player's joined clubs (type 0) or as clubs to share with
 * another role (type 1). _Show sets the title, hides the template row and resets the scroll view;
 * in share mode it fills rows at once from ClubManager's cached list, otherwise rows arrive when
 * ShowItem gets a server response. Each row is cloned from ClubInfo, tracked in ClubList_Obj and
 * reported to UIAnim so the empty-state object can be toggled. Escape or a back gesture clears the
 * rows and closes the form.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
public class UIClubList : UIForm
{
    /// <summary>
    /// 背景
    /// </summary>
    public GameObject goBase;
    /// <summary>
    /// 俱乐部列表
    /// </summary>
    public GameObject ClubList;
    /// <summary>
    /// 列表项
    /// </summary>
    public GameObject ClubInfo;
    /// <summary>
    /// 暂无信息
    /// </summary>
    public GameObject NoneInfo;
    /// <summary>
    /// 表格
    /// </summary>
    public UIGrid Grid;
    /// <summary>
    /// 标签
    /// </summary>
    public UILabel ul_Name;

    /// <summary>
    /// Owns every created row; nothing in _Show or ShowItem empties it, so rows pile up across
    /// calls until ClearList runs.
    /// </summary>
    public List<GameObject> ClubList_Obj = new List<GameObject>();
    //进入类型 0我的俱乐部列表 1分享俱乐部
    public int mInType = 0;
    //分享给谁 角色ID 名字
    public int mCurSeeRoleID = 0;
    /// <summary>
    /// Read by UIClubList_Item in share mode, for the membership check, the confirmation text and
    /// the share request.
    /// </summary>
    public string mCurSeeRoleName;

    //=============================================================
    public void _Show(int type)
    {
        mInType = type;

        if(mInType == 0)
        {
            ul_Name.text = StringUtility.Localize(30030138, "加入的俱乐部");
        }
        else
        {
            ul_Name.text = StringUtility.Localize(30030146, "分享俱乐部");
        }
       
        //初始化ClubInfo
        if (ClubInfo)
        {
            // The template is hidden; only its clones show in the list.
            ClubInfo.SetActive(false);
        }

        //滚动条回默认位置
        if (goBase)
        {
            UIScrollView usv = goBase.GetComponent<UIScrollView>();
            if (usv)
            {
                // Puts the vertical scrollbar back to its start position for a fresh list.
                usv.verticalScrollBar.value = 0.0f;
            }
            UIPanel uip = goBase.GetComponent<UIPanel>();
            if (uip)
            {
                Vector4 pv4 = uip.finalClipRegion;
                pv4.x = 0;
                uip.finalClipRegion.Scale(pv4);
            }
        }

        if (mInType == 1)
        {
            int iter = 0;
            // The loop counter becomes each row's name prefix, so rows follow the dictionary's
            // enumeration order.
            foreach (System.Collections.Generic.KeyValuePair<int, ClubBaseInfo> info in ClubManager.Instance.GetClubList())
            {
                AddClubItemObject(info.Value, iter);

                iter++;
            }
        }
    }
    //------------------------------------------------------------
    void Update()
    {
        // Escape is only checked in the Windows player build.
        if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                btnBack();
            }
        }
        // Android手机的返回键 
        UISystem uiSystem = FindObjectOfType(typeof(UISystem)) as UISystem;
        // Clearing isGesture consumes the back gesture so it triggers btnBack only once.
        if (uiSystem && uiSystem.isGesture)
        {
            uiSystem.isGesture = false;
            btnBack();
        }
    }
    /// <summary>
    /// 刷新界面
    /// </summary>
    public void ShowItem(GetClubListWithRid_Res res)
    {
        int iter = 0;
        foreach (ClubBaseInfo info in res.clubinfo)
        {
            AddClubItemObject(info, iter);

            iter++;
        }
    }
    /// <summary>
    /// 增加列表项
    /// </summary>
    /// <param name="_clubInfo"></param>
    public void AddClubItemObject(ClubBaseInfo _clubInfo, int i)
    {
        //创建
        GameObject go = GameObject.Instantiate(ClubInfo) as GameObject;
        //设置顺序
        go.name = string.Format("{0:D4}", i) + go.name;

        // The four-digit prefix set above (index 7 gives "0007") keeps name order equal to add
        // order for up to 9999 rows; the local transform is reset so the clone keeps the
        // template's size under the list.
        go.transform.parent = ClubList.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);

        UIClubList_Item info = go.GetComponent<UIClubList_Item>();
        if (info)
            info.init(_clubInfo);

        // Repositioned on each add, so the grid is laid out even if no further rows come.
        Grid.Reposition();

        ClubList_Obj.Add(go);

        GameObject goFramework = GameObject.Find("GameFramework");
        UIAnim anim = goFramework.GetComponent<UIAnim>();
        if (anim)
        {
            // Passes the current row count, which UIAnim uses to decide whether NoneInfo shows.
            anim.UpdateNoneObj(ClubList_Obj.Count, Grid, NoneInfo, 0);
        }
    }
    /// <summary>
    /// 清理列表
    /// </summary>
    public void ClearList()
    {
        foreach (GameObject go in ClubList_Obj)
            GameObject.Destroy(go.gameObject);
        ClubList_Obj.Clear();

    }
    /// <summary>
    /// 返回按钮
    /// </summary>
    public void btnBack()
    {
        // Back is ignored while a message box or wait block is up, so the form cannot close under
        // them.
        if (UIFormManager.IsActive<UIMessageBox>()) return;
        if (UIWaitBlock.IsShowed()) return;

        // Rows are destroyed before closing, so a reopened form starts empty.
        ClearList();
        OnClose();
    }
    /// <summary>
    /// 隐藏
    /// </summary>
    protected override void _OnHide()
    {
        base._OnHide();
    }
    public override void OnClose()
    {
        // Slides out to the right and is destroyed rather than kept hidden.
        mDirection = ShowHideDirection.right_out;
        isDestroy = true;
        base.OnClose();
    }
    /// <summary>
    /// 发送俱乐部
    /// </summary>
    public void OnShareClub()
    {
        // Only shows the success message; it sends nothing itself.
        UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030151, "分享成功！"), null);
    }

}
