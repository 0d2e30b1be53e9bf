/*
 * Loads a city table per language into dictionaries keyed by city ID and mirrors the one for
 * LoginMgr.LanguageID into the active dictionary, which every lookup reads. Lookups by ID go
 * through the dictionary, lookups by name scan it, and the name and ID helpers wrap those with
 * empty-string and 0 defaults. LanguageChange must run again after the login language changes for
 * lookups to switch language.
 */
using System.Collections.Generic;

/// <summary>
/// 城市配置, held per language with the active table copied from one of them. Level 1 rows are
/// regions; other rows hang under their m_MotherID. CurLevel and the selected mother are the city
/// screens' browsing state.
/// </summary>
public class ConfCity : Singleton<ConfCity>, IConfBase
{
    public bool isHaveData { get; set; }

    /// <summary>
    /// 当前加载的是中文还是英文 1是中文 其他是英文
    /// </summary>
    public int Language { get; set; }

    //当前显示的层级 0-第一级 1-第二级
    public int CurLevel = 0;

    //当前选中的上级区域
    public int SelectMotherID = 0;
    /// <summary>
    /// Kept with SelectMotherID for the city screens; nothing in this class reads or writes either.
    /// </summary>
    public string SelectMotherName = string.Empty;

    private Dictionary<int, CfgDef.CFG_City> lstCityConf = new Dictionary<int, CfgDef.CFG_City>();
    private Dictionary<int, CfgDef.CFG_City> lstCityConf1 = new Dictionary<int, CfgDef.CFG_City>();
    private Dictionary<int, CfgDef.CFG_City> lstCityConf2 = new Dictionary<int, CfgDef.CFG_City>();

    public void LoadTexts(string data)
    {
        // Language chooses which per-language table is cleared and refilled; the other is kept.
        Dictionary<int, CfgDef.CFG_City> lstLoad = Language == 1 ? lstCityConf1 : lstCityConf2;
        lstLoad.Clear();

        System.IO.StringReader file = new System.IO.StringReader(data);
        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            // Needs six columns; numbers that fail to parse become 0, so a row with a blank mother
            // ID is listed under ID 0.
            if (columns.Length >= 6)
            {
                CfgDef.CFG_City cfg = new CfgDef.CFG_City();
                int.TryParse(columns[0], out cfg.m_ID);
                int.TryParse(columns[1], out cfg.m_Level);
                int.TryParse(columns[2], out cfg.m_Type);
                int.TryParse(columns[3], out cfg.m_MotherID);
                cfg.m_Name = columns[4];
                int.TryParse(columns[5], out cfg.m_Limit);
                // A repeated city ID makes Add throw and ends the load at that row.
                lstLoad.Add(cfg.m_ID, cfg);
            }
        }
        file.Close();
        file = null;

        isHaveData = true;
        LanguageChange();
    }

    /// <summary>
    /// 切换语言: the active table follows LoginMgr.LanguageID.
    /// </summary>
    public void LanguageChange()
    {
        lstCityConf.Clear();
        foreach (var item in (LoginMgr.LanguageID == 1 ? lstCityConf1 : lstCityConf2))
        {
            lstCityConf.Add(item.Key, item.Value);
        }
    }

    //第一级区域, 按配置顺序
    public Dictionary<int, CfgDef.CFG_City> GetFirstList()
    {
        // A new dictionary is built on each call, so callers may change it freely; the entries are
        // still the shared config rows.
        Dictionary<int, CfgDef.CFG_City> dict = new Dictionary<int, CfgDef.CFG_City>();
        foreach (var item in lstCityConf)
        {
            if (item.Value.m_Level == 1)
            {
                dict.Add(item.Key, item.Value);
            }
        }
        return dict;
    }

    //某区域下的子级, 按配置顺序
    public Dictionary<int, CfgDef.CFG_City> GetSecoudSubList(int iMotherID)
    {
        Dictionary<int, CfgDef.CFG_City> dict = new Dictionary<int, CfgDef.CFG_City>();
        foreach (var item in lstCityConf)
        {
            // Matches on m_MotherID alone, not level, so GetSecoudSubList(0) returns every row
            // whose mother ID is 0 or failed to parse.
            if (item.Value.m_MotherID == iMotherID)
            {
                dict.Add(item.Key, item.Value);
            }
        }
        return dict;
    }

    //根据ID获取, 没有时返回null
    public CfgDef.CFG_City GetCityItem(int id)
    {
        CfgDef.CFG_City cfg = null;
        lstCityConf.TryGetValue(id, out cfg);
        return cfg;
    }

    //根据名称获取, 没有时返回null
    public CfgDef.CFG_City GetCityItem(string strName)
    {
        // Exact, case-sensitive match; if names repeat, the first row enumerated is returned.
        foreach (var item in lstCityConf)
        {
            if (item.Value.m_Name == strName)
            {
                return item.Value;
            }
        }
        return null;
    }

    //根据ID获取名称, 没有时为空
    public string GetCityName(int id)
    {
        CfgDef.CFG_City cfg = GetCityItem(id);
        return cfg != null ? cfg.m_Name : string.Empty;
    }

    //根据名称获取ID, 没有时为0
    public int GetCityIDByName(string strName)
    {
        CfgDef.CFG_City cfg = GetCityItem(strName);
        // Because a miss gives 0, a real city with ID 0 cannot be told apart from an unknown name.
        return cfg != null ? cfg.m_ID : 0;
    }
}
