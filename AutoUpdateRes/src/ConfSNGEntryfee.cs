/// <summary>
/// Loads entry-fee rows from tab-separated text after a header line. Each row fills one
/// CFG_SNGEntryfee with index, cost, service charge and two further integers. Lookups return the
/// stored objects themselves, so changes made by a caller show up in later lookups.
/// </summary>
public class ConfSNGEntryfee : Singleton<ConfSNGEntryfee>, IConfBase
{
    public bool isHaveData
    {
	get;
	set;
    }
    private System.Collections.Generic.List<CfgDef.CFG_SNGEntryfee> lstSNGEntryfees = new System.Collections.Generic.List<CfgDef.CFG_SNGEntryfee>();

    public void LoadTexts(string data)
    {
        System.IO.StringReader reader = new System.IO.StringReader(data);
        string line = reader.ReadLine();

        while ((line = reader.ReadLine()) != null)
        {
            string[] strArray = line.Split('\t');
            // Rows with fewer than five cells are skipped, and cells past the fifth are ignored. A
            // cell that fails to parse leaves that field 0.
            if (strArray.Length >= 5)
            {
                var conf = new CfgDef.CFG_SNGEntryfee();
                int.TryParse(strArray[0], out conf.m_IDX);
                int.TryParse(strArray[1], out conf.m_Cost);
                int.TryParse(strArray[2], out conf.m_ServiceCharge);
                int.TryParse(strArray[3], out conf.m_CheckNextCost);
		int.TryParse(strArray[4], out conf.m_CheckNewtNum);
                lstSNGEntryfees.Add(conf);
            }
        }
        reader.Close();
        reader = null;

        isHaveData = true;
    }

    public System.Collections.Generic.List<CfgDef.CFG_SNGEntryfee> GetAllEntryfeeSet()
    {
        return lstSNGEntryfees;
    }

    /// <summary>
    /// Returns the first row whose index matches, or null when the list is empty or no row matches.
    /// </summary>
    public CfgDef.CFG_SNGEntryfee GetEnterfeeConf(int iDX)
    {
        CfgDef.CFG_SNGEntryfee conf = null;
        if (lstSNGEntryfees != null && lstSNGEntryfees.Count > 0)
        {
            foreach (CfgDef.CFG_SNGEntryfee cfg in lstSNGEntryfees)
            {
                if (cfg.m_IDX == iDX)
                {
                    conf = cfg;
                    break;
                }
            }
        }
        return conf;
    }
}
