/// <summary>
/// Maps a table player count to a sorted list of positive integers read from tab-separated text.
/// The header line is skipped. GetDragSetListByTablePlayerNum returns the stored list of the first
/// matching row, or null.
/// </summary>
public class ConfSNGQuickSet : Singleton<ConfSNGQuickSet>, IConfBase
{
    public bool isHaveData
    {
        get;
        set;
    }
    private System.Collections.Generic.List<CfgDef.CFG_SNGQuickset> lstSNGQuickSets = new System.Collections.Generic.List<CfgDef.CFG_SNGQuickset>();

    public void LoadTexts(string data)
    {
        System.IO.StringReader reader = new System.IO.StringReader(data);
        string line = reader.ReadLine();

        while ((line = reader.ReadLine()) != null)
        {
            string[] strArray = line.Split('\t');
            // Split always returns at least one element, so every line after the header becomes an
            // entry. A blank line gives index 0 and an empty list.
            if (strArray.Length >= 1)
            {
                var conf = new CfgDef.CFG_SNGQuickset();
                int.TryParse(strArray[0], out conf.m_IDX);

                conf.lstSet.Clear();
                for (int j = 1; j < strArray.Length; j++)
                {
                    int set = 0;
                    int.TryParse(strArray[j], out set);
                    if (set > 0)
                        conf.lstSet.Add(set);
                }
                // Sorts ascending, so a row of 6, 30, 10, 20 returns [10, 20, 30] whatever the
                // column order.
                conf.lstSet.Sort();
                lstSNGQuickSets.Add(conf);
            }
        }
        reader.Close();
        reader = null;

        isHaveData = true;
    }

    public System.Collections.Generic.List<int> GetDragSetListByTablePlayerNum(int iNum)
    {
        if (lstSNGQuickSets != null && lstSNGQuickSets.Count != 0)
        {
            foreach (CfgDef.CFG_SNGQuickset set in lstSNGQuickSets)
            {
                if (set.m_IDX == iNum)
                {
                    return set.lstSet;
                }
            }
        }
        return null;
    }

}
