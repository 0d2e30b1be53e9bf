/*
 * Parses a tab-separated counter table into id, description and value rows and answers value
 * lookups by id. LoadTexts has to run before GetCounterValueByID can find anything, and it sets
 * isHaveData once all the text is read.
 */
using System;
using System.Collections.Generic;

public class ConfGameCounter : Singleton<ConfGameCounter>, IConfBase
{
    private List<CfgDef.CFG_Counter> lstCounterCfg = new List<CfgDef.CFG_Counter>();
    public bool isHaveData { get; set; }

    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);

        string s = file.ReadLine(); //first is description
        // Rows with fewer than three columns are skipped, and a column that fails int.TryParse is
        // stored as 0. The list is never cleared, so a second load appends to the first.
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            if (columns.Length >= 3)
            {
                CfgDef.CFG_Counter cfg = new CfgDef.CFG_Counter();
                int.TryParse(columns[0], out cfg.m_iCounterID);
                cfg.strDis = columns[1];
                int.TryParse(columns[2], out cfg.m_iCounterValue);
                lstCounterCfg.Add(cfg);
            }
        }

        file.Close();
        file = null;

        isHaveData = true;
    }

    public int GetCounterValueByID(int iDX)
    {
        // -1 means no row matched. When ids repeat, the first row in file order wins.
        int iValue = -1;

        if (lstCounterCfg != null && lstCounterCfg.Count > 0)
        {
            foreach (CfgDef.CFG_Counter each in lstCounterCfg)
            {
                if (iDX == each.m_iCounterID)
                {
                    iValue = each.m_iCounterValue;
                    break;
                }
            }
        }
        return iValue;
    }
}
