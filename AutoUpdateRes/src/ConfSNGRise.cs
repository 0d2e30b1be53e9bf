/// <summary>
/// Holds blind-rise rows parsed from tab-separated text after a header line, kept in load order.
/// GetRiseDisByID and GetPosByIDX find the first row with a matching index. GetCurLvelMaxAddTimes
/// builds on GetRiseDisByID to work out a per-level count from three of that row's fields.
/// </summary>
public class ConfSNGRise : Singleton<ConfSNGRise>, IConfBase
{
    public bool isHaveData
    {
        get;
        set;
    }
    private System.Collections.Generic.List<CfgDef.CFG_SNGRise> lstSNGRise = new System.Collections.Generic.List<CfgDef.CFG_SNGRise>();

    public void LoadTexts(string data)
    {
        System.IO.StringReader reader = new System.IO.StringReader(data);
        string line = reader.ReadLine();

        while ((line = reader.ReadLine()) != null)
        {
            string[] strArray = line.Split('\t');
            // Rows need at least seven cells, and each of the first seven fills one integer field
            // in order.
            if (strArray.Length >= 7)
            {
                var conf = new CfgDef.CFG_SNGRise();
                int.TryParse(strArray[0], out conf.m_IDX);
                int.TryParse(strArray[1], out conf.m_Time);
                int.TryParse(strArray[2], out conf.m_Total);
                int.TryParse(strArray[3], out conf.m_halfTime);
                int.TryParse(strArray[4], out conf.m_InitDelayTime);
                int.TryParse(strArray[5], out conf.m_AddLevel);
                int.TryParse(strArray[6], out conf.m_AddNum);

                lstSNGRise.Add(conf);
            }
        }
        reader.Close();
        reader = null;

        isHaveData = true;
    }

    public CfgDef.CFG_SNGRise GetRiseDisByID(int iDX)
    {
        CfgDef.CFG_SNGRise conf = null;
        if (lstSNGRise != null && lstSNGRise.Count != 0)
        {
            foreach (CfgDef.CFG_SNGRise sngrise in lstSNGRise)
            {
                if (sngrise.m_IDX == iDX)
                {
                    conf = sngrise;
                    break;
                }
            }
        }
        return conf;
    }

    public System.Collections.Generic.List<CfgDef.CFG_SNGRise> GetlstSNGRise
    {
        get
        {
            return lstSNGRise;
        }
    }

    public int GetPosByIDX(int idx)
    {
        int pos = -1;
        for (int i = 0; i < lstSNGRise.Count; i++)
        {
            if (lstSNGRise[i].m_IDX == idx)
            {
                pos = i;
                break;
            }
        }
        return pos;
    }

    /// <summary>
    /// 根据类型和关卡获取当前最大涨注次数
    /// </summary>
    /// <param name="iDX"></param>
    /// <param name="iLevel"></param>
    /// <returns></returns>
    public int GetCurLvelMaxAddTimes(int iDX,int iLevel)
    {
        int times = -1;
        CfgDef.CFG_SNGRise conf = GetRiseDisByID(iDX);
        if (conf == null)
            return times; 
        // Uses integer division, so the count steps up once every m_AddLevel levels. For example,
        // with m_InitDelayTime 2, m_AddLevel 3, m_AddNum 1 and level 7: (7-1)/3 = 2, giving 2 +
        // 2*1 = 4. Levels 4 to 6 give 3.
        times = conf.m_InitDelayTime + ((iLevel - 1) / conf.m_AddLevel) * conf.m_AddNum;
        return times;
    }
}
