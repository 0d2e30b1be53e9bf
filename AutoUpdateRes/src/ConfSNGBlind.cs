/*
 * Keeps a tab-separated blind schedule: each row has an index, a type, a starting stack, a level,
 * a big blind and an ante. It answers lookups by index, by type, or by type and start. Rows that
 * share m_IDX form one schedule. GetUpBlingListByIdx and GetBetSetByIDX go past its highest level
 * by doubling big blind and ante per level, and GetCurLevelInfo reverses this by halving.
 * LoadTexts must run first, and it appends without clearing.
 */
using System.Collections.Generic;

public class ConfSNGBlind : Singleton<ConfSNGBlind>, IConfBase
{
    private List<CfgDef.CFG_SNGBlind> lstSNGBlind = new List<CfgDef.CFG_SNGBlind>();

    public bool isHaveData { get; set; }

    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);

        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            // Rows need six columns; a column that fails to parse is stored as 0.
            if (columns.Length >= 6)
            {
                CfgDef.CFG_SNGBlind cfg = new CfgDef.CFG_SNGBlind();
                int.TryParse(columns[0], out cfg.m_IDX);
                int.TryParse(columns[1], out cfg.m_Type);
                int.TryParse(columns[2], out cfg.m_Start);
                int.TryParse(columns[3], out cfg.m_Level);
                int.TryParse(columns[4], out cfg.m_BB);
                int.TryParse(columns[5], out cfg.m_ANTE);
                lstSNGBlind.Add(cfg);
            }
        }

        file.Close();
        file = null;
        isHaveData = true;
    }
    //根据序号获取初始大盲
    public int GetInitBBByType(int iDX)
    {
        // Returns the level-1 big blind for this index, or -1 if no level-1 row exists.
        int iBB = -1;

        if (lstSNGBlind != null && lstSNGBlind.Count > 0)
        {
            foreach (CfgDef.CFG_SNGBlind each in lstSNGBlind)
            {
                if (each.m_IDX == iDX && each.m_Level == 1)
                {
                    iBB = each.m_BB;
                    break;
                }
            }
        }

        return iBB;
    }

    //根据类型和初始筹码获取初始大盲
    public int GetInitBBByStartAndType(int iType, int iStart)
    {
        // Same as above, but the row is picked by type and starting stack; -1 when absent.
        int iBB = -1;
        if (lstSNGBlind != null && lstSNGBlind.Count > 0)
        {
            foreach (CfgDef.CFG_SNGBlind each in lstSNGBlind)
            {
                if (each.m_Type==iType && each.m_Start == iStart && each.m_Level == 1)
                {
                    iBB = each.m_BB;
                    break;
                }
            }
        }
        return iBB;
    }
    /// <summary>
    /// 根据大盲设置获取ID
    /// </summary>
    /// <param name="iType">类型</param>
    /// <param name="iStart">初始筹码</param>
    /// <returns></returns>
    public int GetConfIDXByStartAndType(int iType, int iStart)
    {
        // Takes the first row with this type and start, at any level, and returns its index; -1 if
        // none.
        int iConfIDX = -1;
        if (lstSNGBlind != null && lstSNGBlind.Count > 0)
        {
            foreach (CfgDef.CFG_SNGBlind each in lstSNGBlind)
            {
                if (each.m_Type == iType && each.m_Start == iStart)
                {
                    iConfIDX = each.m_IDX;
                    break;
                }
            }
        }
        return iConfIDX;
    }
    /// <summary>
    /// 获取所有的大盲类型
    /// </summary>
    /// <returns></returns>
    public List<int> GetAllBlindType()
    {
        // Distinct types, sorted ascending before return.
        List<int> lstInt = new List<int>();
        lstInt.Clear();
        if (lstSNGBlind != null && lstSNGBlind.Count > 0)
        {
            foreach (CfgDef.CFG_SNGBlind each in lstSNGBlind)
            {
                if (!lstInt.Contains(each.m_Type))
                {
                    lstInt.Add(each.m_Type);
                }
            }
        }
        lstInt.Sort();
        return lstInt;
    }
    /// <summary>
    /// 获取该类型所有的初始筹码
    /// </summary>
    /// <returns></returns>
    public List<int> GetAllInitBlindType(int iType)
    {
        // Distinct starting stacks for the type, in file order and not sorted.
        List<int> lstInt = new List<int>();
        lstInt.Clear();
        List<CfgDef.CFG_SNGBlind> lst = GetUpBlingListByType(iType);
        if (lst != null && lst.Count > 0)
        {
            foreach (CfgDef.CFG_SNGBlind each in lst)
            {
                if (!lstInt.Contains(each.m_Start))
                {
                    lstInt.Add(each.m_Start);
                }
            }
        }
        return lstInt;
    }
    //整合所有相同类型的
    public List<CfgDef.CFG_SNGBlind> GetUpBlingListByType(int iType)
    {
        // Returns every row of the type in file order, in a new list.
        List<CfgDef.CFG_SNGBlind> lstP = new List<CfgDef.CFG_SNGBlind>();
        lstP.Clear();

        if (lstSNGBlind != null && lstSNGBlind.Count > 0)
        {
            foreach (CfgDef.CFG_SNGBlind each in lstSNGBlind)
            {
                if (each.m_Type == iType)
                {
                    lstP.Add(each);
                }
            }
        }

        return lstP;
    }
    //整合所有相同类型的序号
    public List<CfgDef.CFG_SNGBlind> GetUpBlingListByIdx(int IDX, int iCurLevel = -1)
    {
        // With the default iCurLevel of -1, this returns only the table rows for the index, in
        // file order.
        List<CfgDef.CFG_SNGBlind> lstP = new List<CfgDef.CFG_SNGBlind>();
        lstP.Clear();

        if (lstSNGBlind != null && lstSNGBlind.Count > 0)
        {
            // tempCfg ends as the highest-level row of the index; on a tie, the earlier row stays.
            CfgDef.CFG_SNGBlind tempCfg = null;
            foreach (CfgDef.CFG_SNGBlind each in lstSNGBlind)
            {
                if (each.m_IDX == IDX)
                {
                    if (tempCfg == null)
                    {
                        tempCfg = each;
                    }
                    lstP.Add(each);
                    if (tempCfg != null)
                        if (each.m_Level > tempCfg.m_Level)
                        {
                            tempCfg = each;
                        }
                }
            }
            // Rows are added only when iCurLevel is at or above the top level, and they run
            // through iCurLevel + 1. Example: top level 10 has BB 200 and ante 20. iCurLevel 11
            // adds level 11 (400/40) and level 12 (800/80); iCurLevel 10 adds only level 11.
            if (iCurLevel != -1)
            {
                if (tempCfg != null && iCurLevel >= tempCfg.m_Level)
                {
                    int iCount = 1;
                    for (int i = tempCfg.m_Level + 1; i <= iCurLevel + 1; ++i)
                    {
                        iCount = iCount * 2;
                        CfgDef.CFG_SNGBlind conf = new CfgDef.CFG_SNGBlind();
                        conf.m_IDX = tempCfg.m_IDX;
                        conf.m_Type = tempCfg.m_Type;
                        conf.m_Start = tempCfg.m_Start;
                        conf.m_Level = i;
                        conf.m_BB = tempCfg.m_BB * iCount;
                        conf.m_ANTE = tempCfg.m_ANTE * iCount;
                        lstP.Add(conf);
                    }
                }
            }
        }
        return lstP;
    }

    /// <summary>
    /// Needs type, start and level all to match; null otherwise.
    /// </summary>
    public CfgDef.CFG_SNGBlind GetBetSetByTypeAndSatrt(int iType, int iStart, int ilevel)
    {
        if (lstSNGBlind != null && lstSNGBlind.Count > 0)
        {
            foreach (CfgDef.CFG_SNGBlind each in lstSNGBlind)
            {
                if (each.m_Type == iType && each.m_Start == iStart && each.m_Level == ilevel)
                {
                    return each;
                }
            }
        }
        return null;
    }

    public CfgDef.CFG_SNGBlind GetBetSetByIDX(int idx, int ilevel)
    {
        // An exact level match returns at once. Otherwise the loop keeps the highest-level row
        // seen.
        if (lstSNGBlind != null && lstSNGBlind.Count > 0)
        {
            CfgDef.CFG_SNGBlind temp = null;
            foreach (CfgDef.CFG_SNGBlind each in lstSNGBlind)
            {
                if (each.m_IDX == idx)
                {
                    if (each.m_Level == ilevel)
                    {
                        return each;
                    }
                    if (temp == null)
                    {
                        temp = each;
                    }
                    if (temp != null)
                        if (each.m_Level > temp.m_Level)
                        {
                            temp = each;
                        }
                }
            }
            // A level above the top is built from the top row times 2^(gap). Example: top level 10
            // has BB 200; ilevel 12 gives Pow 4, so BB 800, the same doubling as
            // GetUpBlingListByIdx. An unknown index, or a level missing below the top, returns
            // null.
            if (temp != null)
            {
                if (ilevel > temp.m_Level)
                {
                    CfgDef.CFG_SNGBlind cfgNew = new CfgDef.CFG_SNGBlind();
                    cfgNew.m_IDX = temp.m_IDX;
                    cfgNew.m_Type = temp.m_Type;
                    cfgNew.m_Start = temp.m_Start;
                    cfgNew.m_Level = ilevel;
                    int iPow = (int)UnityEngine.Mathf.Pow(2, ilevel - temp.m_Level);
                    cfgNew.m_BB = temp.m_BB * iPow;
                    cfgNew.m_ANTE = temp.m_ANTE * iPow;
                    return cfgNew;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 通过大盲盲注获取等级
    /// </summary>
    /// <param name="iBB"></param>
    /// <param name="iAnte"></param>
    /// <returns></returns>
    public int GetCurLevelInfo(int idx, int iBB, int iAnte)
    {
        // Uses only the table rows, with no extension. The list is new, so sorting it does not
        // reorder the stored table.
        List<CfgDef.CFG_SNGBlind> lstData = ConfSNGBlind.Instance.GetUpBlingListByIdx(idx);
        if (lstData != null && lstData.Count > 0)
        {
            lstData.Sort((CfgDef.CFG_SNGBlind t1, CfgDef.CFG_SNGBlind t2) =>
            {
                return t1.m_Level.CompareTo(t2.m_Level);
            }
            );
            int index = -1;
            CfgDef.CFG_SNGBlind cfgMax = null;
            // After sorting, the last element is the highest level, and cfgMax is taken from it.
            // The first row where both BB and ante match gives the result.
            for (int i = 0; i < lstData.Count; ++i)
            {
                if (i == lstData.Count - 1)
                {
                    cfgMax = lstData[i];
                }
                if (lstData[i].m_BB == iBB && iAnte == lstData[i].m_ANTE)
                {
                    index = i;
                    break;
                }
            }

            if (index >= 0 && index < lstData.Count)
            {
                return lstData[index].m_Level;
            }
            else
            {
                if (cfgMax != null)
                {
                    int iBBMax = cfgMax.m_BB;
                    int iDevideNum = 0;
                    // Past the top big blind, the level is found by halving with integer division.
                    // Example: top level 10 has BB 200; iBB 800 goes to 400 and then 200, so the
                    // result is 12. iBB 700 goes to 350 and then 175, also 12. Ante is not checked
                    // here. An unmatched iBB at or below the top BB gives -1.
                    if (iBB > iBBMax)
                    {
                        while (iBB > iBBMax)
                        {
                            iBB = iBB / 2;
                            ++iDevideNum;
                        }
                        return iDevideNum + cfgMax.m_Level;
                    }
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// 获取符合当前类型和起始值的所有大盲信息
    /// </summary>
    /// <param name="iType"></param>
    /// <param name="iStart"></param>
    /// <returns></returns>
    public List<CfgDef.CFG_SNGBlind> GetUpBlingListByTypeAndStart(int iType, int iStart)
    {
        // Returns every row with this type and start, in file order; empty when none match.
        List<CfgDef.CFG_SNGBlind> lstP = new List<CfgDef.CFG_SNGBlind>();
        lstP.Clear();

        if (lstSNGBlind != null && lstSNGBlind.Count > 0)
        {
            foreach (CfgDef.CFG_SNGBlind each in lstSNGBlind)
            {
                if (each.m_Type == iType && each.m_Start == iStart)
                {
                    lstP.Add(each);
                }
            }
        }

        return lstP;
    }
}
