/// <summary>
/// Reads (index, total bet) pairs from tab-separated text after a header line, keeping only rows
/// with at least two cells. The pairs stay in load order in one list. Lookups scan it for the first
/// matching index: GetTotalBetByIDX returns the bet and GetPosByIDX returns the position, each
/// giving -1 when nothing matches. GetAllSNGChip exposes the same list.
/// </summary>
public class ConfSNGChip : Singleton<ConfSNGChip>, IConfBase
{
    public bool isHaveData
    {
        get;
        set;
    }
    private System.Collections.Generic.List<CfgDef.CFG_SNGChip> lstSNGChops = new System.Collections.Generic.List<CfgDef.CFG_SNGChip>();

    /// <summary>
    /// Does not clear lstSNGChops, so a second call appends rows and the earlier copies win in both
    /// lookups.
    /// </summary>
    public void LoadTexts(string data)
    {
        System.IO.StringReader reader = new System.IO.StringReader(data);
        string line = reader.ReadLine();

        while ((line = reader.ReadLine()) != null)
        {
            string[] strArray = line.Split('\t');
            if (strArray.Length >= 2)
            {
                var conf = new CfgDef.CFG_SNGChip();
                int.TryParse(strArray[0], out conf.m_IDX);
                int.TryParse(strArray[1], out conf.m_TotalBet);
                lstSNGChops.Add(conf);
            }
        }
        reader.Close();
        reader = null;

        isHaveData = true;
    }

    public int GetTotalBetByIDX(int idx)
    {
        int bet = -1;
        if (lstSNGChops == null || lstSNGChops.Count == 0)
            return bet;
        foreach (CfgDef.CFG_SNGChip conf in lstSNGChops)
        {
            if (conf.m_IDX == idx)
            {
                bet = conf.m_TotalBet;
                break;
            }
        }
        return bet;
    }

    public System.Collections.Generic.List<CfgDef.CFG_SNGChip> GetAllSNGChip
    {
        get
        {
            return lstSNGChops;
        }
    }

    /// <summary>
    /// Returns the zero-based position in load order, with the header not counted. That position
    /// can be used with the list from GetAllSNGChip.
    /// </summary>
    public int GetPosByIDX(int idx)
    {
        int pos = -1;
        for (int i = 0; i < lstSNGChops.Count; i++)
        {
            if (lstSNGChops[i].m_IDX == idx)
            {
                pos = i;
                break;
            }
        }
        return pos;
    }

}
