/*
 * Loads the charge table for one language into its own dictionary keyed by item ID, then refreshes
 * the active dictionary from whichever table matches LoginMgr.LanguageID. Language must be set
 * before LoadTexts because it picks the target table; LanguageChange can also be called alone
 * later to swap the active table after the login language changes.
 */
using System.Collections.Generic;

/// <summary>
/// 充值配置, held per language with the active table copied from one of them; keyed by item ID.
/// </summary>
public class ConfCharge : Singleton<ConfCharge>, IConfBase
{
    public bool isHaveData { get; set; }

    /// <summary>
    /// 当前加载的是中文还是英文 1是中文 其他是英文
    /// </summary>
    public int Language { get; set; }

    private Dictionary<int, CfgDef.CFG_Charge> lstChargeConf = new Dictionary<int, CfgDef.CFG_Charge>();
    private Dictionary<int, CfgDef.CFG_Charge> lstChargeConf1 = new Dictionary<int, CfgDef.CFG_Charge>();
    private Dictionary<int, CfgDef.CFG_Charge> lstChargeConf2 = new Dictionary<int, CfgDef.CFG_Charge>();

    public void LoadTexts(string data)
    {
        // Only the chosen table is cleared, so reloading one language leaves the other one
        // untouched.
        Dictionary<int, CfgDef.CFG_Charge> lstLoad = Language == 1 ? lstChargeConf1 : lstChargeConf2;
        lstLoad.Clear();

        System.IO.StringReader reader = new System.IO.StringReader(data);
        string line = reader.ReadLine(); //first is description
        while ((line = reader.ReadLine()) != null)
        {
            string[] strArray = line.Split('\t');
            if (strArray.Length >= 12)
            {
                var chargeconf = new CfgDef.CFG_Charge();
                int.TryParse(strArray[0], out chargeconf.m_ID);
                chargeconf.m_Icon = strArray[1];
                chargeconf.m_Name = strArray[2];
                // Turns the two characters backslash and n in the cell into a real line break, so
                // a brief can span several lines while its row stays on one line.
                chargeconf.m_Brief = strArray[3].Replace("\\n", "\n");
                chargeconf.m_Price = strArray[4];
                int.TryParse(strArray[5], out chargeconf.m_Diamond);
                int.TryParse(strArray[6], out chargeconf.m_Counter1);
                int.TryParse(strArray[7], out chargeconf.m_C1_A);
                int.TryParse(strArray[8], out chargeconf.m_Counter2);
                int.TryParse(strArray[9], out chargeconf.m_C2_A);
                int.TryParse(strArray[10], out chargeconf.m_Counter3);
                int.TryParse(strArray[11], out chargeconf.m_C3_A);
                // Dictionary.Add throws ArgumentException on a repeated ID, which ends the load at
                // that row.
                lstLoad.Add(chargeconf.m_ID, chargeconf);
            }
        }
        reader.Close();
        reader = null;

        isHaveData = true;
        // Rebuilt after each load, so the active table follows LoginMgr.LanguageID even when the
        // table just loaded was for the other language.
        LanguageChange();
    }

    /// <summary>
    /// 切换语言: the active table follows LoginMgr.LanguageID.
    /// </summary>
    public void LanguageChange()
    {
        // Cleared first so Add meets no key copied earlier; the entries are the same CFG_Charge
        // objects as in the per-language table.
        lstChargeConf.Clear();
        foreach (var item in (LoginMgr.LanguageID == 1 ? lstChargeConf1 : lstChargeConf2))
        {
            lstChargeConf.Add(item.Key, item.Value);
        }
    }

    public Dictionary<int, CfgDef.CFG_Charge> GetChargeConf()
    {
        return lstChargeConf;
    }

    //获取指定ID的充值配置, 没有时返回null
    public CfgDef.CFG_Charge GetChargeItem(int _id)
    {
        CfgDef.CFG_Charge data = null;
        lstChargeConf.TryGetValue(_id, out data);
        return data;
    }
}
