using System.Collections.Generic;

/// <summary>
/// 买盲花费配置: rows of (buy amount, cost), read in ascending amount order.
/// </summary>
public class ConfBuyBlindCost : Singleton<ConfBuyBlindCost>, IConfBase
{
    private List<CfgDef.CFG_BuyBlindCost> lstBuyCost = new List<CfgDef.CFG_BuyBlindCost>();
    public bool isHaveData { get; set; }

    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);

        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            if (columns.Length >= 2)
            {
                CfgDef.CFG_BuyBlindCost cfg = new CfgDef.CFG_BuyBlindCost();
                int.TryParse(columns[0], out cfg.m_BuyNum);
                int.TryParse(columns[1], out cfg.m_BuyCost);
                lstBuyCost.Add(cfg);
            }
        }
        file.Close();
        file = null;

        isHaveData = true;
    }

    /// <summary>
    /// 获取购买花费: the cost of the last row whose amount is not above iBuyNum; 0 below the first
    /// row.
    /// </summary>
    public long GetBuyCost(int iBuyNum)
    {
        long lCost = 0;
        foreach (CfgDef.CFG_BuyBlindCost item in lstBuyCost)
        {
            if (item.m_BuyNum <= iBuyNum)
            {
                lCost = item.m_BuyCost;
            }
        }
        return lCost;
    }
}
