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
    Dictionary<GameObject, CfgDef.CreaterTask> mTaskOfItem = new Dictionary<GameObject, CfgDef.CreaterTask>();
    CfgDef.CreaterTask mSliderTask;

    public static void ShowTips(string strParentName, CfgDef.enumPokerNewType type)
    {
        UIPokerNews form = UIFormManager.OpenForm<UIPokerNews>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, false, strParentName);
        if (form != null)
        {
            form.ShowType(type);
        }
    }

    /// <summary>
    /// One row per pending request, then one per note; each row's label says who asked for what
    /// (a note of the owner's answer: the request and the answer). Rows are named Item0, Item1, ...
    /// </summary>
    public void ShowType(CfgDef.enumPokerNewType type)
    {
        mType = type;
        foreach (GameObject go in lstItem)
        {
            Destroy(go);
        }
        lstItem.Clear();
        mTaskOfItem.Clear();
        goTaskItem.SetActive(false);

        foreach (CfgDef.CreaterTask task in Singleton<PlayerMain>.Instance.GetDoingTaskByType(type))
        {
            // a request for a higher buy-in limit shows the limit asked for
            string strAsk = task.m_iTaskType == 1 ? StringUtility.ToCurrency(task.m_iApplyMax) : task.m_strApplyMsg;
            mTaskOfItem[AddItem(task.m_strRoleName + " " + task.m_strRoomName + " " + strAsk)] = task;
        }
        foreach (CfgDef.RoomNoteMessage note in Singleton<PlayerMain>.Instance.GetNotMessageByType(type))
        {
            // a note of the owner's answer: the request, the answer and the limit given instead (-2: none)
            string strNote = note.m_strInfo == string.Empty ? note.m_strRoomName : note.m_strInfo + " " + note.m_strResult;
            AddItem(note.m_iNewMax == -2 ? strNote : strNote + " " + StringUtility.ToCurrency(note.m_iNewMax));
        }
        NoneInfo.SetActive(lstItem.Count == 0);
        gridTask.Reposition();
        Singleton<PlayerMain>.Instance.OnOpenUi(type);
    }

    GameObject AddItem(string strText)
    {
        GameObject go = GameObject.Instantiate(goTaskItem) as GameObject;
        go.name = "Item" + lstItem.Count;
        go.transform.parent = gridTask.transform;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        go.GetComponentInChildren<UILabel>().text = strText;
        lstItem.Add(go);
        return go;
    }

    /// <summary>The owner lets the row's asker in, or gives the buy-in limit asked for.</summary>
    public void OnClickAgree(GameObject goItem)
    {
        CfgDef.CreaterTask task;
        if (mTaskOfItem.TryGetValue(goItem, out task))
        {
            Answer(task, 1, task.m_iApplyMax);
        }
    }

    public void OnClickRefuse(GameObject goItem)
    {
        CfgDef.CreaterTask task;
        if (mTaskOfItem.TryGetValue(goItem, out task))
        {
            Answer(task, 2, 0);
        }
    }

    /// <summary>The owner gives another buy-in limit: the slider starts at the asker's current one, and its OK answers through OnSetNewMax.</summary>
    public void OnClickNewMax(GameObject goItem)
    {
        if (mTaskOfItem.TryGetValue(goItem, out mSliderTask) && mSliderTask.m_iTaskType == 1)
        {
            int iMinBuy = Singleton<PlayerMain>.Instance.GetRoomMinBuyByRoomid(mSliderTask.m_iRoomID);
            UIMessageSlider.ShowSlider(mSliderTask, gameObject, "OnSetNewMax", iMinBuy, false);
        }
    }

    public void OnSetNewMax(int iNewMax)
    {
        if (mSliderTask != null)
        {
            Answer(mSliderTask, 3, iNewMax);
            mSliderTask = null;
        }
    }

    /// <summary>
    /// Sends the owner's answer (iArgee 1 agreed, 2 refused, 3 another limit) for the server to pass on to the
    /// asker (code 1 yes, 0 no), and turns the row into a note of the answer.
    /// </summary>
    void Answer(CfgDef.CreaterTask task, int iArgee, int iNewMax)
    {
        if (task.m_iTaskType == 2)//玩家请求进入房间
        {
            GameProtocol.ApplyEnterRoom_Res res = new GameProtocol.ApplyEnterRoom_Res();
            res.code = iArgee == 2 ? 0 : 1;
            res.room_id = task.m_iRoomID;
            res.applyer_id = task.m_iRoleID;
            NetUtility.Send<GameProtocol.ApplyEnterRoom_Res>(res, task.m_iRoomID);
        }
        else if (task.m_iTaskType == 1)//玩家再次带入
        {
            GameProtocol.ApplyMaxBuyToHouseOwner_Res res = new GameProtocol.ApplyMaxBuyToHouseOwner_Res();
            res.code = iArgee == 2 ? 0 : 1;
            res.applyerid = task.m_iRoleID;
            res.newMax = iNewMax;
            NetUtility.Send<GameProtocol.ApplyMaxBuyToHouseOwner_Res>(res, task.m_iRoomID);
        }
        else
        {
            return;
        }
        Singleton<PlayerMain>.Instance.UpateTask(task, iArgee, iNewMax);
        ShowType(mType);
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
