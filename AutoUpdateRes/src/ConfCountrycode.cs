using System.Collections.Generic;

/// <summary>
/// 国家区号配置, held per language with the active list copied from one of them.
/// </summary>
public class ConfCountrycode : Singleton<ConfCountrycode>, IConfBase
{
    public bool isHaveData { get; set; }

    /// <summary>
    /// 当前加载的是中文还是英文 1是中文 其他是英文
    /// </summary>
    public int Language { get; set; }

    private List<CfgDef.CFG_Countrycode> lstCountryConf = new List<CfgDef.CFG_Countrycode>();
    private List<CfgDef.CFG_Countrycode> lstCountryConf1 = new List<CfgDef.CFG_Countrycode>();
    private List<CfgDef.CFG_Countrycode> lstCountryConf2 = new List<CfgDef.CFG_Countrycode>();

    public void LoadTexts(string data)
    {
        List<CfgDef.CFG_Countrycode> lstLoad = Language == 1 ? lstCountryConf1 : lstCountryConf2;
        lstLoad.Clear();

        System.IO.StringReader file = new System.IO.StringReader(data);
        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            if (columns.Length >= 4)
            {
                CfgDef.CFG_Countrycode cfg = new CfgDef.CFG_Countrycode();
                int.TryParse(columns[0], out cfg.m_idx);
                cfg.m_strName = columns[1];
                cfg.m_strCode = columns[2];
                cfg.m_strLogogram = columns[3];
                lstLoad.Add(cfg);
            }
        }
        file.Close();
        file = null;

        isHaveData = true;
        LanguageChange();
    }

    /// <summary>
    /// 切换语言: the active list follows LoginMgr.LanguageID.
    /// </summary>
    public void LanguageChange()
    {
        lstCountryConf.Clear();
        lstCountryConf.AddRange(LoginMgr.LanguageID == 1 ? lstCountryConf1 : lstCountryConf2);
    }

    //根据序号获取, 没有时返回null
    public CfgDef.CFG_Countrycode GetCfgItemByIDX(int idx)
    {
        foreach (CfgDef.CFG_Countrycode item in lstCountryConf)
        {
            if (item.m_idx == idx)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// The area list hands back the chosen row's index, so this is the lookup by index.
    /// </summary>
    public CfgDef.CFG_Countrycode GetCfgItemByAreaName(int idx)
    {
        return GetCfgItemByIDX(idx);
    }

    /// <summary>
    /// Returns a new list so callers can change it without touching the loaded table.
    /// </summary>
    public List<CfgDef.CFG_Countrycode> GetAllAreaName()
    {
        return new List<CfgDef.CFG_Countrycode>(lstCountryConf);
    }
}
