using UnityEngine;

/// <summary>
/// Loads a config table from the text kept with the client (Resources SetupRes/Config/name) and
/// keeps the language code in step with LoginMgr.LanguageID.
/// </summary>
public static class ConfigMgr
{
    //配置文本，没有时为空串
    public static string GetCSVText(string strName)
    {
        TextAsset text = Resources.Load("SetupRes/Config/" + strName) as TextAsset;
        if (text == null)
        {
            return string.Empty;
        }
        return text.text;
    }

    public static void LoadCSV(string strName, IConfBase conf, bool bReload)
    {
        string text = GetCSVText(strName);
        if (text.Length > 0)
        {
            conf.LoadTexts(text);
        }
    }

    //确认语言
    public static void UpdateLanguage()
    {
        CfgDef.CFG_Language language = Singleton<ConfLanguage>.Instance.GetCfgItemByIDX(LoginMgr.LanguageID);
        if (language != null)
        {
            LoginMgr.LanguageNameCode = language.m_strName;
        }
    }
}
