using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Remark editor: remark name, game notes and a coloured tag picked from the tag list. OK sends a
/// GameProtocol.Remarks to the caller's object through the method named by the caller.
/// </summary>
public class UIMessageInput : UIForm
{
    public UIInput inputRemark;
    public UIInput inputNote;
    public UISprite spTagColor;
    public UILabel lbTagName;
    public GameObject goTagManager;
    public UIGrid gridTag;
    public GameObject goTagItem;

    GameObject goTarget;
    string strCallBack;
    CfgDef.RemarkTagType mTag = CfgDef.RemarkTagType.NONE;
    List<GameObject> lstTagObj = new List<GameObject>();

    public static void ShowInput(GameObject target, string callBack, CfgDef.RemarkTagType tag, string remark, string note)
    {
        UIMessageInput form = UIFormManager.OpenForm<UIMessageInput>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, false);
        if (form != null)
        {
            form.goTarget = target;
            form.strCallBack = callBack;
            form.inputRemark.value = remark;
            form.inputNote.value = note;
            form.goTagManager.SetActive(false);
            form.LoadTag(tag);
        }
    }

    /// <summary>
    /// Shows the chosen tag; reached by name from UIColorTag_Item.
    /// </summary>
    public void LoadTag(CfgDef.RemarkTagType tag)
    {
        mTag = tag;
        CfgDef.CFG_RemarkTag item = Singleton<ConfTagColor>.Instance.GetRemarkTag(tag);
        if (item == null || tag == CfgDef.RemarkTagType.NONE)
        {
            spTagColor.gameObject.SetActive(false);
            lbTagName.text = StringUtility.Localize(20000290, "无");
            return;
        }
        spTagColor.gameObject.SetActive(true);
        spTagColor.color = new Color(item.m_R / 255f, item.m_G / 255f, item.m_B / 255f);
        lbTagName.text = item.m_TagName;
    }

    /// <summary>
    /// A tag was renamed: redraw it if it is the one shown.
    /// </summary>
    public void UpdateObj(int tag_id)
    {
        if ((int)mTag == tag_id)
        {
            LoadTag(mTag);
        }
    }

    public void OnClickTag()
    {
        foreach (GameObject go in lstTagObj)
        {
            Destroy(go);
        }
        lstTagObj.Clear();
        goTagItem.SetActive(false);
        foreach (KeyValuePair<CfgDef.RemarkTagType, CfgDef.CFG_RemarkTag> data in Singleton<ConfTagColor>.Instance.GetLstTagColor())
        {
            GameObject go = GameObject.Instantiate(goTagItem) as GameObject;
            go.transform.parent = gridTag.transform;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            UIColorTag_Item item = go.GetComponent<UIColorTag_Item>();
            item.goEvent = gameObject;
            item.Init(data.Value, 0);
            lstTagObj.Add(go);
        }
        gridTag.Reposition();
        goTagManager.SetActive(true);
    }

    /// <summary>
    /// Reached by name from UIColorTag_Item after a tag is picked.
    /// </summary>
    public void CloseTagManager()
    {
        goTagManager.SetActive(false);
    }

    public void OnClickOk()
    {
        GameProtocol.Remarks tRemark = new GameProtocol.Remarks();
        tRemark.remarks = inputRemark.value;
        tRemark.game_notes = inputNote.value;
        tRemark.tag_id = (int)mTag;
        if (goTarget != null)
        {
            goTarget.SendMessage(strCallBack, tRemark);
        }
        OnClose();
    }

    public void OnClickCancel()
    {
        OnClose();
    }

    public override void OnClose()
    {
        isDestroy = true;
        base.OnClose();
    }
}
