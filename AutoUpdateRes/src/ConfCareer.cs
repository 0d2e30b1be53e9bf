using System.Collections.Generic;

/// <summary>
/// 职业(生涯)配置, held per language in two lists with the active list copied from one of them.
/// Rows are in ascending required hands.
/// </summary>
public class ConfCareer : Singleton<ConfCareer>, IConfBase
{
    public bool isHaveData { get; set; }

    /// <summary>
    /// 当前加载的是中文还是英文 1是中文 其他是英文
    /// </summary>
    public int Language { get; set; }

    private List<CfgDef.CFG_Career> lstCareerConf = new List<CfgDef.CFG_Career>();
    private List<CfgDef.CFG_Career> lstCareerConf1 = new List<CfgDef.CFG_Career>();
    private List<CfgDef.CFG_Career> lstCareerConf2 = new List<CfgDef.CFG_Career>();

    public void LoadTexts(string data)
    {
        List<CfgDef.CFG_Career> lstLoad = Language == 1 ? lstCareerConf1 : lstCareerConf2;
        lstLoad.Clear();

        System.IO.StringReader file = new System.IO.StringReader(data);
        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            if (columns.Length >= 9)
            {
                CfgDef.CFG_Career cfg = new CfgDef.CFG_Career();
                int.TryParse(columns[0], out cfg.m_idx);
                int.TryParse(columns[1], out cfg.m_hands);
                cfg.m_title = columns[2];
                cfg.m_desc = columns[3];
                cfg.m_message = columns[4];
                int.TryParse(columns[5], out cfg.m_gold);
                int.TryParse(columns[6], out cfg.m_diamond);
                int.TryParse(columns[7], out cfg.m_Vip);
                int.TryParse(columns[8], out cfg.m_Vip_Time);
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
        lstCareerConf.Clear();
        lstCareerConf.AddRange(LoginMgr.LanguageID == 1 ? lstCareerConf1 : lstCareerConf2);
    }

    public List<CfgDef.CFG_Career> GetCareerConf()
    {
        return lstCareerConf;
    }

    //根据职业ID获取, 没有时返回null
    public CfgDef.CFG_Career GetCareerByID(int idx)
    {
        foreach (CfgDef.CFG_Career item in lstCareerConf)
        {
            if (item.m_idx == idx)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 根据总手数获取职业名称: the title of the last row whose required hands are reached.
    /// </summary>
    public string GetCarreName(int iHands)
    {
        string strName = string.Empty;
        foreach (CfgDef.CFG_Career item in lstCareerConf)
        {
            if (iHands >= item.m_hands)
            {
                strName = item.m_title;
            }
        }
        return strName;
    }
}
