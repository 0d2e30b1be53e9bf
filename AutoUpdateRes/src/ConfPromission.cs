/*
 * Loads a tab-separated table that maps a small-blind value to seventeen on/off flags. A lookup by
 * that value returns the whole flag set for a row. Each row must have at least eighteen columns,
 * and isHaveData is set after parsing.
 */
using System.Collections.Generic;
using System;
public class ConfPromission : Singleton<ConfPromission>, IConfBase
{
    private List<CfgDef.CFG_Promission> lstPromission = new List<CfgDef.CFG_Promission>();
    public bool isHaveData { get; set; }

    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);
        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            // A short row is skipped whole, so a row missing even its last flag column contributes
            // nothing.
            if (columns.Length < 18)
            {
                continue;
            }
            int iTemp = 0;
            CfgDef.CFG_Promission cfg = new CfgDef.CFG_Promission();
            // m_SB is the lookup key used by GetPromission; a non-numeric key becomes 0.
            Int32.TryParse(columns[0], out cfg.m_SB);
            // Every flag column turns into a bool the same way: any nonzero integer gives true.
            // Blank or non-numeric text makes TryParse write 0, which gives false. iTemp is
            // overwritten by each call, so no value carries over from the previous column.
            Int32.TryParse(columns[1], out iTemp);
            cfg.m_bRoomNum = iTemp != 0 ? true : false;
            Int32.TryParse(columns[2], out iTemp);
            cfg.m_bMinCarry = iTemp != 0 ? true : false;
            Int32.TryParse(columns[3], out iTemp);
            cfg.m_bMaxCarry = iTemp != 0 ? true : false;
            Int32.TryParse(columns[4], out iTemp);
            cfg.m_bMaxBuy = iTemp != 0 ? true : false;
            Int32.TryParse(columns[5], out iTemp);
            cfg.m_bAnte = iTemp != 0 ? true : false;
            Int32.TryParse(columns[6], out iTemp);
            cfg.m_bStraddle = iTemp != 0 ? true : false;
            Int32.TryParse(columns[7], out iTemp);
            cfg.m_bIP = iTemp != 0 ? true : false;
            Int32.TryParse(columns[8], out iTemp);
            cfg.m_bGPS = iTemp != 0 ? true : false;
            Int32.TryParse(columns[9], out iTemp);
            cfg.m_bPause = iTemp != 0 ? true : false;
            Int32.TryParse(columns[10], out iTemp);
            cfg.m_bBanRoomSpeak = iTemp != 0 ? true : false;
            Int32.TryParse(columns[11], out iTemp);
            cfg.m_bLock = iTemp != 0 ? true : false;
            Int32.TryParse(columns[12], out iTemp);
            cfg.m_bBlackList = iTemp != 0 ? true : false;
            Int32.TryParse(columns[13], out iTemp);
            cfg.m_bKick = iTemp != 0 ? true : false;
            Int32.TryParse(columns[14], out iTemp);
            cfg.m_bSetMaxBuy = iTemp != 0 ? true : false;
            Int32.TryParse(columns[15], out iTemp);
            cfg.m_bBanSitdown = iTemp != 0 ? true : false;
            Int32.TryParse(columns[16], out iTemp);
            cfg.m_bBanSpeak = iTemp != 0 ? true : false;
            Int32.TryParse(columns[17], out iTemp);
            cfg.m_27Play = iTemp != 0 ? true : false;

            lstPromission.Add(cfg);
        }

        file.Close();
        file = null;

        isHaveData = true;
    }


    /// <summary>
    /// Returns the first row whose m_SB equals iSB, or null when none does.
    /// </summary>
    public CfgDef.CFG_Promission GetPromission(int iSB)
    {
        if (lstPromission == null)
        {
            return null;
        }

        CfgDef.CFG_Promission cfg = null;
        foreach (var item in lstPromission)
        {
            if (item.m_SB == iSB)
            {
                cfg = item;
                break;
            }
        }

        return cfg;
    }

}
