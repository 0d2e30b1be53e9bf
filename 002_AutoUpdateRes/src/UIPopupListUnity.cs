using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Country or area picker: one row per area, the current one marked; the chosen area's index is
/// sent to the caller's object through the method named by the caller.
/// </summary>
public class UIPopupListUnity : UIForm
{
    public UILabel lbTitle;
    public UIGrid gridItem;
    public GameObject goItem;

    GameObject goTarget;
    string strCallBack;
    List<GameObject> lstItem = new List<GameObject>();

    public static void ShowUI(List<CfgDef.CFG_Countrycode> lstArea, int iCurChoose, GameObject target, string callBack, string strTitle)
    {
        UIPopupListUnity form = UIFormManager.OpenForm<UIPopupListUnity>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, false);
        if (form != null)
        {
            form.goTarget = target;
            form.strCallBack = callBack;
            form.lbTitle.text = strTitle;
            form.InitList(lstArea, iCurChoose);
        }
    }

    void InitList(List<CfgDef.CFG_Countrycode> lstArea, int iCurChoose)
    {
        foreach (GameObject go in lstItem)
        {
            Destroy(go);
        }
        lstItem.Clear();
        goItem.SetActive(false);
        foreach (CfgDef.CFG_Countrycode item in lstArea)
        {
            GameObject go = GameObject.Instantiate(goItem) as GameObject;
            go.name = item.m_idx.ToString();
            go.transform.parent = gridItem.transform;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            go.GetComponentInChildren<UILabel>().text = (item.m_idx == iCurChoose ? "√ " : string.Empty) + item.m_strName + " +" + item.m_strCode;
            lstItem.Add(go);
        }
        gridItem.Reposition();
    }

    /// <summary>
    /// A row was clicked: idx is the area's index (the row's name).
    /// </summary>
    public void OnChooseItem(int idx)
    {
        if (goTarget != null)
        {
            goTarget.SendMessage(strCallBack, idx);
        }
        OnClose();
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
