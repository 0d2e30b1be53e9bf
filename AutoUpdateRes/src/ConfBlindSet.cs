/*
 * Reads the tab-separated blind table into CFG_BetSet rows, then answers lookups by index or by
 * small blind, lists every small blind and counts rows. Each getter scans the list that LoadTexts
 * fills, so they return null, an empty array or 0 before loading.
 */
using System.Collections.Generic;

/// <summary>
/// 盲注设置配置: each row is one blind level (idx, small blind, big blind, minimum pot, service
/// charge), in file order.
/// </summary>
public class ConfBlindSet : Singleton<ConfBlindSet>, IConfBase
{
    private List<CfgDef.CFG_BetSet> lstBetSetConf = new List<CfgDef.CFG_BetSet>();
    public bool isHaveData { get; set; }

    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);

        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            // Rows with fewer than five columns are dropped; a cell that does not parse as an int
            // becomes 0.
            if (columns.Length >= 5)
            {
                CfgDef.CFG_BetSet cfg = new CfgDef.CFG_BetSet();
                int.TryParse(columns[0], out cfg.idx);
                int.TryParse(columns[1], out cfg.m_SmallBlind);
                int.TryParse(columns[2], out cfg.m_BigBlind);
                int.TryParse(columns[3], out cfg.m_MinTotalBlind);
                int.TryParse(columns[4], out cfg.m_ServiceCharge);
                lstBetSetConf.Add(cfg);
            }
        }
        file.Close();
        file = null;

        isHaveData = true;
    }

    //根据IDX获取盲注配置, 没有时返回null
    public CfgDef.CFG_BetSet GetConfByIDX(int idx)
    {
        foreach (CfgDef.CFG_BetSet item in lstBetSetConf)
        {
            if (item.idx == idx)
            {
                return item;
            }
        }
        return null;
    }

    //根据小盲获取盲注配置, 没有时返回null
    public CfgDef.CFG_BetSet GetBetConfBySmallBet(int iSB)
    {
        // If two levels share a small blind, the first one loaded is returned.
        foreach (CfgDef.CFG_BetSet item in lstBetSetConf)
        {
            if (item.m_SmallBlind == iSB)
            {
                return item;
            }
        }
        return null;
    }

    //所有小盲, 按配置顺序
    public int[] GetAllSmallBet()
    {
        // Same length and order as the list, so arrSB[i] belongs to GetConfigs()[i].
        int[] arrSB = new int[lstBetSetConf.Count];
        for (int i = 0; i < lstBetSetConf.Count; ++i)
        {
            arrSB[i] = lstBetSetConf[i].m_SmallBlind;
        }
        return arrSB;
    }

    public int GetConfNum()
    {
        return lstBetSetConf.Count;
    }

    public List<CfgDef.CFG_BetSet> GetConfigs()
    {
        // The live list is returned, not a copy.
        return lstBetSetConf;
    }
}
