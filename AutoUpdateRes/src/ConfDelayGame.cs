/*
 * Parses delay rows into CFG_DelayGame entries, each with a cost array as long as its row allows,
 * and finds a row by small blind.
 */
using System.Collections.Generic;

/// <summary>
/// 延时时间和花费配置: big blind, minutes, then one cost per further column.
/// </summary>
public class ConfDelayGame : Singleton<ConfDelayGame>, IConfBase
{
    private List<CfgDef.CFG_DelayGame> lstDelayGame = new List<CfgDef.CFG_DelayGame>();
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
                CfgDef.CFG_DelayGame cfg = new CfgDef.CFG_DelayGame();
                int.TryParse(columns[0], out cfg.m_SB);
                int.TryParse(columns[1], out cfg.m_Minutes);
                // Every column from the third on becomes one cost: "a\tb\tc\td" splits into four
                // columns and gets m_Cost of length 2. Rows under three columns are skipped, so
                // each kept row has at least one cost.
                cfg.m_Cost = new int[columns.Length - 2];
                for (int i = 2; i < columns.Length; ++i)
                {
                    int.TryParse(columns[i], out cfg.m_Cost[i - 2]);
                }
                lstDelayGame.Add(cfg);
            }
        }
        file.Close();
        file = null;

        isHaveData = true;
    }

    /// <summary>
    /// 根据小盲获取延时配置, 没有时返回null
    /// </summary>
    public CfgDef.CFG_DelayGame GetConfBySB(int iSB)
    {
        // Find returns the first match in load order.
        return lstDelayGame.Find(cfg => cfg.m_SB == iSB);
    }
}
