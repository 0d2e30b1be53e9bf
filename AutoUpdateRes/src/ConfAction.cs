/*
 * Turns a tab-separated action table into CFG_Action rows and serves them by index or as the whole
 * list. ConfigMgr.LoadCSV calls LoadTexts only when the text is non-empty, and the getters see
 * nothing until it has run; isHaveData is set at its end whether or not any row qualified.
 */
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// 道具(动作)使用配置, one row per action in file order.
/// </summary>
public class ConfAction : Singleton<ConfAction>, IConfBase
{
    /// <summary>
    /// Rows are kept in file order; LoadTexts appends without clearing, so a second load adds all
    /// rows again after the first set.
    /// </summary>
    private List<CfgDef.CFG_Action> lstActionConf = new List<CfgDef.CFG_Action>();
    public bool isHaveData { get; set; }

    /// <summary>
    /// Columns in the order of CFG_Action's fields; a row needs all 25.
    /// </summary>
    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);

        // The header line is read and dropped; the loop then reads until ReadLine returns null at
        // the end of the text.
        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            // Shorter rows are skipped whole and columns past the 25th are ignored; a row with 24
            // tabs splits into exactly 25 columns and is kept.
            if (columns.Length >= 25)
            {
                CfgDef.CFG_Action cfg = new CfgDef.CFG_Action();
                // A cell that fails to parse leaves its field at 0, because TryParse writes 0 on
                // failure, so a blank cell reads as 0 instead of stopping the load.
                int.TryParse(columns[0], out cfg.m_idx);
                cfg.m_Name = columns[1];
                cfg.m_Action = columns[2];
                int.TryParse(columns[3], out cfg.m_Type);
                int.TryParse(columns[4], out cfg.m_Cost);
                int.TryParse(columns[5], out cfg.m_Num);
                int.TryParse(columns[6], out cfg.m_Frame);
                // Floats use the invariant culture, so "0.5" reads as 0.5 whatever the device
                // locale; a comma decimal such as "0,5" fails and gives 0.
                float.TryParse(columns[7], NumberStyles.Float, CultureInfo.InvariantCulture, out cfg.m_Time2);
                float.TryParse(columns[8], NumberStyles.Float, CultureInfo.InvariantCulture, out cfg.m_Time3);
                int.TryParse(columns[9], out cfg.m_Start1);
                int.TryParse(columns[10], out cfg.m_End1);
                int.TryParse(columns[11], out cfg.m_Start2);
                int.TryParse(columns[12], out cfg.m_End2);
                int.TryParse(columns[13], out cfg.m_Start3);
                int.TryParse(columns[14], out cfg.m_Frame1);
                int.TryParse(columns[15], out cfg.m_Frame2);
                int.TryParse(columns[16], out cfg.m_Frame3);
                float.TryParse(columns[17], NumberStyles.Float, CultureInfo.InvariantCulture, out cfg.m_Scale1);
                float.TryParse(columns[18], NumberStyles.Float, CultureInfo.InvariantCulture, out cfg.m_Scale2);
                float.TryParse(columns[19], NumberStyles.Float, CultureInfo.InvariantCulture, out cfg.m_SS1);
                float.TryParse(columns[20], NumberStyles.Float, CultureInfo.InvariantCulture, out cfg.m_SE1);
                float.TryParse(columns[21], NumberStyles.Float, CultureInfo.InvariantCulture, out cfg.m_SS2);
                float.TryParse(columns[22], NumberStyles.Float, CultureInfo.InvariantCulture, out cfg.m_SE2);
                float.TryParse(columns[23], NumberStyles.Float, CultureInfo.InvariantCulture, out cfg.m_SS3);
                float.TryParse(columns[24], NumberStyles.Float, CultureInfo.InvariantCulture, out cfg.m_SE3);
                lstActionConf.Add(cfg);
            }
        }
        file.Close();
        file = null;

        isHaveData = true;
    }

    //根据序列号获取, 没有时返回null
    public CfgDef.CFG_Action GetExpressionByID(int id)
    {
        // Linear scan in load order; with repeated ids the first row loaded wins.
        foreach (CfgDef.CFG_Action item in lstActionConf)
        {
            if (item.m_idx == id)
            {
                return item;
            }
        }
        return null;
    }

    public List<CfgDef.CFG_Action> GetExpressionList()
    {
        // The live list is returned, so a caller that edits it changes the table for every other
        // caller.
        return lstActionConf;
    }
}
