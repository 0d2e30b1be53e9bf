/*
 * Parses a tab-separated cost table keyed by a small-blind value, with a cost type and flop, turn
 * and river amounts on each row. Lookups return the first row whose key matches.
 */
using System.Collections.Generic;

public class ConfMoreCard : Singleton<ConfMoreCard>, IConfBase
{
    private List<CfgDef.CFG_MoreCard> lstExpression = new List<CfgDef.CFG_MoreCard>();
    public bool isHaveData { get; set; }

    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);

        // 在第一步出牌之后的花费表
        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            // Rows need five columns; any column that fails int.TryParse is stored as 0.
            if (columns.Length >= 5)
            {
                CfgDef.CFG_MoreCard cfg = new CfgDef.CFG_MoreCard();
                int.TryParse(columns[0], out cfg.m_iSB);
                int.TryParse(columns[1], out cfg.m_iCostType);
                int.TryParse(columns[2], out cfg.m_iFlop);
                int.TryParse(columns[3], out cfg.m_iTurn);
                int.TryParse(columns[4], out cfg.m_iRiver);
                lstExpression.Add(cfg);
            }
        }

        file.Close();
        file = null;

        isHaveData = true;
    }

    /// <summary>
    /// Compares only m_iSB. The result is null when no row has that value; the first match wins on
    /// duplicates.
    /// </summary>
    public CfgDef.CFG_MoreCard GetNextPriceByCount(int iSB)
    {
        CfgDef.CFG_MoreCard cfg = null;
        foreach (var item in lstExpression)
        {
            if (iSB == item.m_iSB)
            {
                cfg = item;
                break;
            }
        }

        return cfg;
    }

}
