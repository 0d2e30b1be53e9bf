using UnityEngine;

/// <summary>
/// One table action in a player's info panel: its icon and name, greyed when not usable; a click
/// on a usable one hands its config upwards to the method named in msthod.
/// </summary>
public class ActionItem : MonoBehaviour
{
    public string msthod;

    CfgDef.CFG_Action mConf;
    bool isEnable = false;

    public void SetInfo(CfgDef.CFG_Action conf, bool enable)
    {
        mConf = conf;
        isEnable = enable;
        UILabel lbName = GetComponentInChildren<UILabel>();
        if (lbName != null)
        {
            lbName.text = conf.m_Name;
        }
        UISprite spIcon = GetComponentInChildren<UISprite>();
        if (spIcon != null)
        {
            spIcon.spriteName = conf.m_Action;
            spIcon.color = enable ? Color.white : Color.gray;
        }
    }

    void OnClick()
    {
        if (isEnable)
        {
            SendMessageUpwards(msthod, mConf);
        }
    }
}
