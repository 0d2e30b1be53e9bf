using System.Collections.Generic;

/// <summary>
/// Localized texts by id, one table per language (LocalizeText for 1, LocalizeText2 for 2); the
/// table in use follows LoginMgr.LanguageID. File: first line description, then id TAB text.
/// </summary>
public class BaseDataMgr : Singleton<BaseDataMgr>
{
    private Dictionary<int, string> mapLocalize1 = new Dictionary<int, string>();
    private Dictionary<int, string> mapLocalize2 = new Dictionary<int, string>();
    private Dictionary<int, string> mapCurLocalize = null;
    private bool bReady = false;

    public void LoadLocalizeCfg(string data, int language)
    {
        Dictionary<int, string> map = language == 1 ? mapLocalize1 : mapLocalize2;
        map.Clear();

        System.IO.StringReader file = new System.IO.StringReader(data);
        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            int id = 0;
            if (columns.Length >= 2 && int.TryParse(columns[0], out id))
            {
                // A repeated id keeps the last row.
                map[id] = columns[1].Replace("\\n", "\n");
            }
        }
        file.Close();
        file = null;

        LanguageChange();
    }

    public bool GetReadyStatus()
    {
        return bReady;
    }

    public void SetReadyStatus(bool ready)
    {
        bReady = ready;
    }

    public void LanguageChange()
    {
        if (LoginMgr.LanguageID == 1)
        {
            mapCurLocalize = mapLocalize1;
        }
        else
        {
            mapCurLocalize = mapLocalize2;
        }
    }

    //没有这个id时返回null
    public string GetLocalizeText(int id)
    {
        string str = null;
        if (mapCurLocalize != null)
        {
            mapCurLocalize.TryGetValue(id, out str);
        }
        return str;
    }
}
