/// <summary>
/// Holds bonus sets read from tab-separated text and looks them up by index. LoadTexts clears the
/// list first, so a reload replaces the earlier rows. Each row with two or more cells becomes one
/// entry: the first cell is the index and the later cells fill its integer list. GetSetByID returns
/// the stored list of the first matching entry, or null when nothing matches.
/// </summary>
public class ConfSNGBonusSet : Singleton<ConfSNGBonusSet>, IConfBase
{
    public bool isHaveData
    {
	get;
	set;
    }
    private System.Collections.Generic.List<CfgDef.CFG_SNGBonusset> lstAllSet = new System.Collections.Generic.List<CfgDef.CFG_SNGBonusset>();

    public void LoadTexts(string data)
    {
        lstAllSet.Clear();
        System.IO.StringReader reader = new System.IO.StringReader(data);
        // Reads and discards the header line; the loop's own ReadLine then starts at the second
        // line.
        string line = reader.ReadLine();

        while ((line = reader.ReadLine()) != null)
        {
            string[] strArray = line.Split('\t');
            if (strArray.Length > 1)
            {
                var conf = new CfgDef.CFG_SNGBonusset();
                int.TryParse(strArray[0], out conf.m_IDX);
                for (int i = 1; i < strArray.Length; i++)
                {
                    int tmp = -1;
                    int.TryParse(strArray[i], out tmp);
                    // Blank, non-numeric, zero and negative cells are dropped, so a row of 3, 10,
                    // blank, -1, 5 yields index 3 with the list [10, 5].
                    if (tmp > 0)
                        conf.lst.Add(tmp);
                }
                lstAllSet.Add(conf);
            }
        }
        reader.Close();
        reader = null;

        isHaveData = true;
    }

    public System.Collections.Generic.List<int> GetSetByID(int iType)
    {
        System.Collections.Generic.List<int> set = null;
        if (lstAllSet == null || lstAllSet.Count == 0)
            return set;
        foreach (CfgDef.CFG_SNGBonusset oneset in lstAllSet)
        {
            if (iType == oneset.m_IDX)
            {
                set = oneset.lst;
                break;
            }
        }
        return set;
    }
}
