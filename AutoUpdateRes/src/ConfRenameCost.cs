/*
 * Loads a tab-separated table of id, type and cost rows into a dictionary keyed by id. The class
 * offers the whole dictionary or a single entry by id. isHaveData is set after the load.
 */
using System;
using System.Collections.Generic;

class ConfRenameCost : Singleton<ConfRenameCost>, IConfBase
{
    public bool isHaveData
    {
        get;
        set;
    }

    #region Fields

    Dictionary<int, CfgDef.CFG_Rename> lstRenameCost = new Dictionary<int, CfgDef.CFG_Rename>();

    #endregion
    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);
        string s = file.ReadLine(); //first is description

        int totalLengh = 0;
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            if (columns.Length >= 3)
            {
                CfgDef.CFG_Rename cfg = new CfgDef.CFG_Rename();
                Int32.TryParse(columns[0], out cfg.m_Id);
                Int32.TryParse(columns[1], out cfg.m_Type);
                Int32.TryParse(columns[2], out cfg.m_Cost);
                ++totalLengh;
                // Dictionary.Add throws ArgumentException on a repeated id. This includes two rows
                // whose id column failed to parse, since both become 0.
                lstRenameCost.Add(cfg.m_Id, cfg);
            }
        }
        file.Close();
        file = null;

        isHaveData = true;
    }

    /// <summary>
    /// Returns the live dictionary, not a copy.
    /// </summary>
    public Dictionary<int, CfgDef.CFG_Rename> GetLstRenameCost()
    {
        return lstRenameCost;
    }

    public CfgDef.CFG_Rename GetRenameCost(int idx)
    {
        CfgDef.CFG_Rename retCfgGuideData = null;
        // On a miss, TryGetValue sets the out value to null, and that is returned.
        lstRenameCost.TryGetValue(idx, out retCfgGuideData);
        return retCfgGuideData;
    }
}
