/*
 * Loads a tab-separated language table of index and name rows into a list. It offers two reads:
 * one entry by index, or every entry. isHaveData turns true only after a full parse.
 */
using System.Collections.Generic;

public class ConfLanguage : Singleton<ConfLanguage>, IConfBase
{
    private List<CfgDef.CFG_Language> lstLanguageConf = new List<CfgDef.CFG_Language>();
    public bool isHaveData { get; set; }

    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);
        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            // Only two columns are needed: an index, where a failed parse becomes 0, and a name
            // kept as raw text.
            if (columns.Length >= 2)
            {
                CfgDef.CFG_Language cfg = new CfgDef.CFG_Language();
                int.TryParse(columns[0], out cfg.m_idx);
                cfg.m_strName = columns[1];
                lstLanguageConf.Add(cfg);
            }
        }

        file.Close();
        file = null;

        isHaveData = true;
    }

    public CfgDef.CFG_Language GetCfgItemByIDX(int idx)
    {
        // Stays null when no entry has this index; on a repeated index, the first row read wins.
        CfgDef.CFG_Language retCfg = null;
        if (lstLanguageConf != null && lstLanguageConf.Count > 0)
        {
            foreach (CfgDef.CFG_Language item in lstLanguageConf)
            {
                if (item.m_idx == idx)
                {
                    retCfg = item;
                    break;
                }
            }
        }

        return retCfg;
    }

    public List<CfgDef.CFG_Language> GetAllLanguageName()
    {
        // A new list is built on every call and holds the same item references. Adding or removing
        // entries does not touch the table, but editing an item's fields does.
        List<CfgDef.CFG_Language> lstStr = new List<CfgDef.CFG_Language>();
        lstStr.Clear();

        if (lstLanguageConf != null && lstLanguageConf.Count > 0)
        {
            for (int i = 0; i < lstLanguageConf.Count; ++i)
            {
                lstStr.Add(lstLanguageConf[i]);
            }
        }
        return lstStr;
    }
}
