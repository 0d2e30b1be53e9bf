using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Country or area picker: one row per area, the current one marked; the chosen area's index is
/// sent to the caller's object through the method named by the caller. UILanguageList is the same
/// picker for languages.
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
        List<KeyValuePair<int, string>> lstRow = new List<KeyValuePair<int, string>>();
        foreach (CfgDef.CFG_Countrycode item in lstArea)
        {
            lstRow.Add(new KeyValuePair<int, string>(item.m_idx, item.m_strName + " +" + item.m_strCode));
        }
        Show<UIPopupListUnity>(lstRow, iCurChoose, target, callBack, strTitle);
    }

    // lstRow: index and row text, in display order
    protected static void Show<T>(List<KeyValuePair<int, string>> lstRow, int iCurChoose, GameObject target, string callBack, string strTitle) where T : UIPopupListUnity
    {
        T form = UIFormManager.OpenForm<T>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, false);
        if (form != null)
        {
            form.goTarget = target;
            form.strCallBack = callBack;
            form.lbTitle.text = strTitle;
            form.InitList(lstRow, iCurChoose);
        }
    }

    void InitList(List<KeyValuePair<int, string>> lstRow, int iCurChoose)
    {
        foreach (GameObject go in lstItem)
        {
            Destroy(go);
        }
        lstItem.Clear();
        goItem.SetActive(false);
        foreach (KeyValuePair<int, string> row in lstRow)
        {
            GameObject go = GameObject.Instantiate(goItem) as GameObject;
            go.name = row.Key.ToString();
            go.transform.parent = gridItem.transform;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            go.GetComponentInChildren<UILabel>().text = (row.Key == iCurChoose ? "√ " : string.Empty) + row.Value;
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
