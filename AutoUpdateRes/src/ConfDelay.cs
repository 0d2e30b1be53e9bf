using System.Collections.Generic;

/// <summary>
/// 延时花费配置: times, cost type, cost, instant cost, SNG instant cost; rows in ascending times.
/// </summary>
public class ConfDelay : Singleton<ConfDelay>, IConfBase
{
    private List<CfgDef.CFG_Delay> lstDelay = new List<CfgDef.CFG_Delay>();
    public bool isHaveData { get; set; }

    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);

        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            if (columns.Length >= 5)
            {
                CfgDef.CFG_Delay cfg = new CfgDef.CFG_Delay();
                int.TryParse(columns[0], out cfg.m_Times);
                int.TryParse(columns[1], out cfg.m_Type);
                int.TryParse(columns[2], out cfg.m_Cost);
                int.TryParse(columns[3], out cfg.m_ICoust);
                int.TryParse(columns[4], out cfg.m_ICostSng);
                lstDelay.Add(cfg);
            }
        }
        file.Close();
        file = null;

        isHaveData = true;
    }

    /// <summary>
    /// 获取第iTimes次延时的花费: the last row whose times is not above iTimes, so uses past the
    /// table keep the last price; an empty entry when no row fits.
    /// </summary>
    public CfgDef.CFG_Delay GetTimeCost(int iTimes)
    {
        CfgDef.CFG_Delay cfg = new CfgDef.CFG_Delay();
        foreach (CfgDef.CFG_Delay item in lstDelay)
        {
            if (item.m_Times <= iTimes)
            {
                cfg = item;
            }
        }
        return cfg;
    }
}
