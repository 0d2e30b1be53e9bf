using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Language picker: one row per language, the current one marked; the chosen language's index is
/// sent to the caller's object through the method named by the caller.
/// </summary>
public class UILanguageList : UIPopupListUnity
{
    public static void ShowUI(List<CfgDef.CFG_Language> lstLanguage, int iCurChoose, GameObject target, string callBack, string strTitle)
    {
        List<KeyValuePair<int, string>> lstRow = new List<KeyValuePair<int, string>>();
        foreach (CfgDef.CFG_Language item in lstLanguage)
        {
            lstRow.Add(new KeyValuePair<int, string>(item.m_idx, item.m_strName));
        }
        Show<UILanguageList>(lstRow, iCurChoose, target, callBack, strTitle);
    }
}
