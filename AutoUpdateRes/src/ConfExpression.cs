/*
 * Turns each tab-separated line after the header into a CFG_Expression and keeps them in file
 * order for GetConfByID to scan; isHaveData is set once LoadTexts finishes.
 */
using System.Collections.Generic;

/// <summary>
/// 表情配置: index, frame count, icon, atlas name, frame rate.
/// </summary>
public class ConfExpression : Singleton<ConfExpression>, IConfBase
{
    private List<CfgDef.CFG_Expression> lstExpression = new List<CfgDef.CFG_Expression>();
    public bool isHaveData { get; set; }

    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);

        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            // Rows with fewer than five cells are skipped; numeric cells that fail to parse become
            // 0, so a blank frame rate reads as 0.
            if (columns.Length >= 5)
            {
                CfgDef.CFG_Expression cfg = new CfgDef.CFG_Expression();
                int.TryParse(columns[0], out cfg.m_Idx);
                int.TryParse(columns[1], out cfg.m_Times);
                cfg.m_Icon = columns[2];
                cfg.m_AtlsName = columns[3];
                int.TryParse(columns[4], out cfg.m_Framerate);
                lstExpression.Add(cfg);
            }
        }
        file.Close();
        file = null;

        isHaveData = true;
    }

    //根据序列号获取, 没有时返回null
    public CfgDef.CFG_Expression GetConfByID(int id)
    {
        // First match wins; LoadTexts appends, so after a second load a row from the earlier load
        // is the one returned.
        foreach (CfgDef.CFG_Expression item in lstExpression)
        {
            if (item.m_Idx == id)
            {
                return item;
            }
        }
        return null;
    }
}
