using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Language picker: one row per language, the current one marked; the chosen language's index is
/// sent to the caller's object through the method named by the caller.
/// </summary>
public class UILanguageList : UIForm
{
    public UILabel lbTitle;
    public UIGrid gridItem;
    public GameObject goItem;

    GameObject goTarget;
    string strCallBack;
    List<GameObject> lstItem = new List<GameObject>();

    public static void ShowUI(List<CfgDef.CFG_Language> lstLanguage, int iCurChoose, GameObject target, string callBack, string strTitle)
    {
        UILanguageList form = UIFormManager.OpenForm<UILanguageList>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, false);
        if (form != null)
        {
            form.goTarget = target;
            form.strCallBack = callBack;
            form.lbTitle.text = strTitle;
            form.InitList(lstLanguage, iCurChoose);
        }
    }

    void InitList(List<CfgDef.CFG_Language> lstLanguage, int iCurChoose)
    {
        foreach (GameObject go in lstItem)
        {
            Destroy(go);
        }
        lstItem.Clear();
        goItem.SetActive(false);
        foreach (CfgDef.CFG_Language item in lstLanguage)
        {
            GameObject go = GameObject.Instantiate(goItem) as GameObject;
            go.name = item.m_idx.ToString();
            go.transform.parent = gridItem.transform;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            go.GetComponentInChildren<UILabel>().text = (item.m_idx == iCurChoose ? "√ " : string.Empty) + item.m_strName;
            lstItem.Add(go);
        }
        gridItem.Reposition();
    }

    /// <summary>
    /// A row was clicked: idx is the language's index (the row's name).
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
