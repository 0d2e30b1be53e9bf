using UnityEngine;

/// <summary>
/// Short note that drops in over any screen when a new request arrives; it hides itself after a
/// few seconds, and a click on it opens the matching request list.
/// </summary>
public class UIMessagrNote : UIForm
{
    public UILabel lbNote;

    CfgDef.enumPokerNewType mType;

    public static void ShowNote(string strNote, CfgDef.enumPokerNewType type)
    {
        UIMessagrNote form = UIFormManager.OpenForm<UIMessagrNote>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER_UP, true, null, false);
        if (form != null)
        {
            form.mType = type;
            form.lbNote.text = strNote;
            form.CancelInvoke("OnClose");
            form.Invoke("OnClose", 3);
        }
    }

    public void OnClickNote()
    {
        CancelInvoke("OnClose");
        OnClose();
        UIPokerNews.ShowTips(null, mType);
    }

    public override void OnClose()
    {
        isDestroy = true;
        base.OnClose();
    }
}
