/*
 * Loads a tab-separated payout table, with a count and two float pay rates per row, and returns
 * the rate for a count. Counts at or past the table length are clamped to the last row. isHaveData
 * is set after the load.
 */
using System.Collections.Generic;
using System.Globalization;

public class ConfOdds : Singleton<ConfOdds>, IConfBase
{
    private List<CfgDef.CFG_Odds> lstBetSetConf = new List<CfgDef.CFG_Odds>();
    public bool isHaveData { get; set; }

    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);

        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            if (columns.Length >= 3)
            {
                CfgDef.CFG_Odds cfg = new CfgDef.CFG_Odds();
                int.TryParse(columns[0], out cfg.m_iNum);
                // The invariant culture makes "1.5" parse the same under any device locale; a
                // failed parse leaves 0.
                float.TryParse(columns[1], NumberStyles.Float, CultureInfo.InvariantCulture, out cfg.m_fPay);
                float.TryParse(columns[2], NumberStyles.Float, CultureInfo.InvariantCulture, out cfg.m_fOmhaPay);
                lstBetSetConf.Add(cfg);
            }
        }
        file.Close();
        file = null;

        isHaveData = true;
    }

    //获取赔率
    public float GetOddsByNum(int iNum, bool bOmha)
    {
        float fRet = 0.0f;

        // A zero or negative count returns 0 before any row is read.
        if (iNum <= 0)
        {
            return fRet;
        }

        // The clamp compares against the number of rows, not against m_iNum. With 5 rows, iNum 7
        // returns the last row's rate, whatever m_iNum that row holds.
        if (iNum >= lstBetSetConf.Count)
        {
            if (bOmha)
            {
                fRet = lstBetSetConf[lstBetSetConf.Count - 1].m_fOmhaPay;
            }
            else
            {
                fRet = lstBetSetConf[lstBetSetConf.Count - 1].m_fPay;
            }

            return fRet;
        }

        // Below the clamp, a row's m_iNum must equal iNum exactly; if none does, the result is 0.
        // bOmha picks the second rate column.
        for (int i = 0; i < lstBetSetConf.Count; ++i)
        {
            if (lstBetSetConf[i].m_iNum == iNum)
            {
                if (bOmha)
                {
                    fRet = lstBetSetConf[i].m_fOmhaPay;
                }
                else
                {
                    fRet = lstBetSetConf[i].m_fPay;
                }

                return fRet;
            }
        }

        return fRet;
    }

    //获取所有cfg
    public List<CfgDef.CFG_Odds> GetAllOuts()
    {
        // Returns the internal list itself, so changes made by a caller change later lookups.
        return lstBetSetConf;
    }
}
