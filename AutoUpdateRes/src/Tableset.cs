using UnityEngine;

/// <summary>
/// Table style tab of the game settings: table colour and card face style. A choice is stored in
/// TableStyleMgr and applied to the open table at once.
/// </summary>
public class Tableset : MonoBehaviour
{
    public UIToggle tgBlackStyle;
    public UIToggle tgBlueStyle;
    public UIToggle tgGreenStyle;
    public UIToggle tgPokerDefault;
    public UIToggle tgPokerColor1;
    public UIToggle tgPokerColor2;

    public void SetUIInfo()
    {
        CfgDef.eumTableStyle eTable = Singleton<TableStyleMgr>.Instance.eumCurTableStyle;
        tgBlackStyle.value = eTable == CfgDef.eumTableStyle.blackStyle;
        tgBlueStyle.value = eTable == CfgDef.eumTableStyle.blueStyle;
        tgGreenStyle.value = eTable == CfgDef.eumTableStyle.greenStyle;
        CfgDef.eumPokerStyle ePoker = Singleton<TableStyleMgr>.Instance.eumCurPokerStyle;
        tgPokerDefault.value = ePoker == CfgDef.eumPokerStyle.DefaultStyle;
        tgPokerColor1.value = ePoker == CfgDef.eumPokerStyle.ColorStyle1;
        tgPokerColor2.value = ePoker == CfgDef.eumPokerStyle.ColorStyle2;
    }

    /// <summary>
    /// iStyle is the eumTableStyle value of the clicked toggle.
    /// </summary>
    public void OnClickTableStyle(int iStyle)
    {
        Singleton<TableStyleMgr>.Instance.eumCurTableStyle = (CfgDef.eumTableStyle)iStyle;
        ApplyStyle();
    }

    /// <summary>
    /// iStyle is the eumPokerStyle value of the clicked toggle.
    /// </summary>
    public void OnClickPokerStyle(int iStyle)
    {
        Singleton<TableStyleMgr>.Instance.eumCurPokerStyle = (CfgDef.eumPokerStyle)iStyle;
        ApplyStyle();
    }

    void ApplyStyle()
    {
        UIGame game = UIFormManager.GetForm<UIGame>();
        if (game != null)
        {
            game.OnStyleChange();
        }
    }
}
