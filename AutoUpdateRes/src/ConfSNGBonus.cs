/*
 * Loads prize rows with a total player count, a rank, a reward value and an m_iPlayerNum count,
 * and returns the rows for a total or for an m_iPlayerNum value. The loader also builds two index
 * lists: distinct totals sorted ascending, and distinct m_iPlayerNum values in file order. Row
 * lookups take only the first contiguous run of matches, so rows of one group must be adjacent in
 * the file. Two methods read their steps from ConfSNGBonusSet instead.
 */
using System.Collections.Generic;
using System.Globalization;
using System;
public class ConfSNGBonus : Singleton<ConfSNGBonus>, IConfBase
{
    private List<CfgDef.CFG_SNGBonus> lstSNGBonus = new List<CfgDef.CFG_SNGBonus>();
    public bool isHaveData { get;set; }
    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);
        // The main list and the two index lists are cleared, so a reload replaces the prize rows.
        lstSNGBonus.Clear();
        lstAllRewardNum.Clear();
        lstAllPlayerNum.Clear();
        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            if (columns.Length >= 4)
            {
                CfgDef.CFG_SNGBonus cfg = new CfgDef.CFG_SNGBonus();
                int.TryParse(columns[0], out cfg.m_TotalNum);
                int.TryParse(columns[1], out cfg.m_RankNum);
                // The invariant culture keeps a dot as the decimal separator on any locale; a
                // failed parse leaves 0.
                double.TryParse(columns[2], NumberStyles.Float, CultureInfo.InvariantCulture, out cfg.m_Reward);
                int.TryParse(columns[3], out cfg.m_iPlayerNum);
                lstSNGBonus.Add(cfg);


                if (!lstAllPlayerNum.Contains(cfg.m_TotalNum))
                {
                    lstAllPlayerNum.Add(cfg.m_TotalNum);
                }

                if (!lstAllRewardNum.Contains(cfg.m_iPlayerNum))
                {
                    lstAllRewardNum.Add(cfg.m_iPlayerNum);
                }
            }
        }

        file.Close();
        file = null;
        // Only the totals list is sorted; lstAllRewardNum stays in file order.
        lstAllPlayerNum.Sort();
        isHaveData = true;
    }

    public List<CfgDef.CFG_SNGBonus> GetRewardByPlayerNum(int iNum)
    {
        List<CfgDef.CFG_SNGBonus> lstCfg = new List<CfgDef.CFG_SNGBonus>();
        lstCfg.Clear();
        if (lstAllPlayerNum.Count <= 0)
        {
            return lstCfg;
        }
        // Picks the smallest total at or above iNum, or the largest total if iNum exceeds every
        // one. With totals [6, 9]: iNum 3 gives 6, 7 gives 9, and 12 gives 9.
        int iFirst = lstAllPlayerNum[lstAllPlayerNum.Count - 1];
        for (int i = 0; i < lstAllPlayerNum.Count; ++i)
        {
            if (iNum <= lstAllPlayerNum[i])
            {
                iFirst = lstAllPlayerNum[i];
                break;
            }
        }

        // Collects rows with the chosen total until the first different row after the run begins.
        bool bGet = false;
        for (int i = 0; i < lstSNGBonus.Count; ++i)
        {
            if (lstSNGBonus[i].m_TotalNum == iFirst)
            {
                if (!bGet)
                {
                    bGet = true;
                }
                lstCfg.Add(lstSNGBonus[i]);
            }
            else
            {
                if (bGet)
                {
                    break;
                }
            }
        }

        return lstCfg;
    }


    /// <summary>
    /// Holds the distinct m_TotalNum values, filled and sorted by LoadTexts.
    /// </summary>
    List<int> lstAllPlayerNum = new List<int>();
    public List<int> AllAwardPlayerNumbyTotalPlayerNum(int iNum)
    {
        List<int> lstNum = new List<int>();
        lstNum.Clear();
        List<int> lstAwards = ConfSNGBonusSet.Instance.GetSetByID((int)CfgDef.CFG_SNGBonusset.SNGRewardSet.eNum);
        if (lstAwards == null || lstAwards.Count <= 0)
        {
            return lstNum;
        }
        // Keeps leading entries up to iNum and stops at the first larger one, so only an ascending
        // list yields every smaller step. Example: [2, 3, 5] with iNum 4 gives [2, 3].
        for (int i = 0; i < lstAwards.Count; ++i)
        {
            if (iNum >= lstAwards[i])
            {
                lstNum.Add(lstAwards[i]);
            }
            else
            {
                break;
            }
        }

        return lstNum;
    }


    //获取获赠玩家的数目
    private List<int> lstAllRewardNum = new List<int>();
    public int GetRewardPlayerNum(int iMaxNum, int iNum, bool bFixed = false)
    {
        // 1 is returned for an empty list or when iNum exceeds iMaxNum.
        int retValue = 1;
        List<int> lstAwards = lstAllRewardNum;
        if (bFixed)
        {
            lstAwards = ConfSNGBonusSet.Instance.GetSetByID((int)CfgDef.CFG_SNGBonusset.SNGRewardSet.eNum);
        }
        if (lstAwards == null || lstAwards.Count <= 0)
        {
            return retValue;
        }
        if (iNum > iMaxNum)
        {
            return retValue;
        }

        // These end checks, and the search below, read the list as ascending.
        if (iNum >= lstAwards[lstAwards.Count - 1])
        {
            return lstAwards[lstAwards.Count - 1];
        }

        if (iNum <= lstAwards[0])
        {
            return lstAwards[0];
        }

        // Walking down from the end, find the first i where lstAwards[i-1] < iNum ≤ lstAwards[i].
        // Then keep stepping down until a value ≤ iMaxNum. Example: [2, 3, 5, 8] with iNum 4 gives
        // 5 when iMaxNum is 9, and 3 when iMaxNum is 4.
        bool bGet = false;
        for (int i = lstAwards.Count - 1; i >= 0; --i)
        {
            retValue = lstAwards[i];
            if (!bGet)
            {
                if (iNum <= lstAwards[i] && iNum > lstAwards[i - 1])
                {
                    bGet = true;
                }
            }

            if (bGet)
            {
                if (retValue <= iMaxNum)
                {
                    break;
                }
            }


        }


        return retValue;
    }

    public List<CfgDef.CFG_SNGBonus> GetRewardByRewardNum(int iNum)
    {
        List<CfgDef.CFG_SNGBonus> lstCfg = new List<CfgDef.CFG_SNGBonus>();
        lstCfg.Clear();
        if (lstSNGBonus == null || lstSNGBonus.Count == 0)
        {
            return lstCfg;
        }

        // Returns the first contiguous run of rows whose m_iPlayerNum equals iNum; matching rows
        // after that run are not included.
        bool bGet = false;
        for (int i = 0; i < lstSNGBonus.Count; ++i)
        {
            if (lstSNGBonus[i].m_iPlayerNum == iNum)
            {
                if (!bGet)
                {
                    bGet = true;
                }
                lstCfg.Add(lstSNGBonus[i]);
            }
            else
            {
                if (bGet)
                {
                    break;
                }
            }
        }

        return lstCfg;
    }
}
