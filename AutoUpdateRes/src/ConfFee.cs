/*
 * Loads fee rows into a list in file order and looks one up by ID with a linear scan; nothing is
 * found until LoadTexts has run.
 */
using System.Collections.Generic;

/// <summary>
/// 费用配置: id, cost type (100001 gold, 100002 diamond), price, count, two display texts.
/// </summary>
public class ConfFee : Singleton<ConfFee>, IConfBase
{
    private List<CfgDef.CFG_Fee> lstFee = new List<CfgDef.CFG_Fee>();
    public bool isHaveData { get; set; }

    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);

        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            if (columns.Length >= 6)
            {
                CfgDef.CFG_Fee cfg = new CfgDef.CFG_Fee();
                int.TryParse(columns[0], out cfg.ID);
                // A cost type or price that fails to parse is stored as 0, which matches neither
                // code named in the summary.
                int.TryParse(columns[1], out cfg.iCostType);
                int.TryParse(columns[2], out cfg.iNum);
                int.TryParse(columns[3], out cfg.iCount);
                cfg.dis1 = columns[4];
                cfg.dis2 = columns[5];
                lstFee.Add(cfg);
            }
        }
        file.Close();
        file = null;

        isHaveData = true;
    }

    //根据ID获取费用, 没有时返回null
    public CfgDef.CFG_Fee GetCfgByID(int id)
    {
        // With repeated IDs the first row loaded wins; LoadTexts appends on each call.
        foreach (CfgDef.CFG_Fee item in lstFee)
        {
            if (item.ID == id)
            {
                return item;
            }
        }
        return null;
    }
}
