/*
 * Shows a short centered tip with a message and an optional sprite. The form hides itself two
 * seconds after it is shown. The text and sprite name are passed to _OnShow through static fields.
 */
using UnityEngine;

public class UITipsSuccess : UIForm
{
    public UISprite sp;
    public UILabel lbDis;

    static string s_strDesc;
    static string s_strSpriteName;

    public static void OpenTipsSuccessWnd(string desc, string strSpriteName = null, string strPatentName = null )
    {
        s_strDesc = desc;
        s_strSpriteName = strSpriteName;
        // Closing first means a tip that is already open is replaced and shown again with the new
        // text.
        UIFormManager.CloseForm<UITipsSuccess>();
        UIFormManager.OpenForm<UITipsSuccess>(UILayerType.LATER_UP, ShowHideDirection.none, ShowHideDirection.none, UIAnchorType.CENTER, true, "UITipsSuccess", false, strPatentName);
    }

    protected override void _OnShow()
    {
        if (!string.IsNullOrEmpty(s_strSpriteName))
        {
            sp.spriteName = s_strSpriteName;
        }
        lbDis.text = s_strDesc;
        Invoke("HideMySelf", 2.0f);
    }

    public void HideMySelf()
    {
        base.OnClose();
    }
}
