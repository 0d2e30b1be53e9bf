using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// List of pending requests and notes of one kind (cash game, SNG or club); opening it marks that
/// kind as read.
/// </summary>
public class UIPokerNews : UIForm
{
    public UIGrid gridTask;
    public GameObject goTaskItem;
    public GameObject NoneInfo;

    CfgDef.enumPokerNewType mType;
    List<GameObject> lstItem = new List<GameObject>();

    public static void ShowTips(string strParentName, CfgDef.enumPokerNewType type)
    {
        UIPokerNews form = UIFormManager.OpenForm<UIPokerNews>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, false, strParentName);
        if (form != null)
        {
            form.ShowType(type);
        }
    }

    /// <summary>
    /// One row per pending request, then one per note; each row's label says who asked for what.
    /// </summary>
    public void ShowType(CfgDef.enumPokerNewType type)
    {
        mType = type;
        foreach (GameObject go in lstItem)
        {
            Destroy(go);
        }
        lstItem.Clear();
        goTaskItem.SetActive(false);

        foreach (CfgDef.CreaterTask task in Singleton<PlayerMain>.Instance.GetDoingTaskByType(type))
        {
            AddItem(task.m_strRoleName + " " + task.m_strRoomName + " " + task.m_strApplyMsg);
        }
        foreach (CfgDef.RoomNoteMessage note in Singleton<PlayerMain>.Instance.GetNotMessageByType(type))
        {
            AddItem(note.m_strRoomName);
        }
        NoneInfo.SetActive(lstItem.Count == 0);
        gridTask.Reposition();
        Singleton<PlayerMain>.Instance.OnOpenUi(type);
    }

    void AddItem(string strText)
    {
        GameObject go = GameObject.Instantiate(goTaskItem) as GameObject;
        go.transform.parent = gridTask.transform;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        go.GetComponentInChildren<UILabel>().text = strText;
        lstItem.Add(go);
    }

    public void OnClickClose()
    {
        OnClose();
    }

    public override void OnClose()
    {
        isDestroy = true;
        base.OnClose();
    }
}
