/// <summary>
/// Keeps shop and club-shop rows in two language sets plus one active pair that the getters read.
/// LoadTexts fills the set chosen by Language. LanguageChange then copies the set chosen by
/// LoginMgr.LanguageID into the active pair. Loading both languages needs one LoadTexts call per
/// Language value. A later LanguageChange call swaps the active tables without parsing again.
/// </summary>
public class ConfStore : Singleton<ConfStore>, IConfBase
{
    public bool isHaveData
    {
        get;
        set;
    }
    /// <summary>
    /// 当前配置中激活的是中文还是英文 1是中文 其他是英文
    /// </summary>
    public int Language { get; set; }
    /// <summary>
    /// These active tables serve every getter. They are rebuilt only by LanguageChange.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, CfgDef.CFG_Shop> lstShopConf = new System.Collections.Generic.Dictionary<int, CfgDef.CFG_Shop>();
    private System.Collections.Generic.Dictionary<int, CfgDef.CFG_Shop> lstClubListConf = new System.Collections.Generic.Dictionary<int, CfgDef.CFG_Shop>();

    //中文配置
    private System.Collections.Generic.Dictionary<int, CfgDef.CFG_Shop> lstShopConf1 = new System.Collections.Generic.Dictionary<int, CfgDef.CFG_Shop>();
    private System.Collections.Generic.Dictionary<int, CfgDef.CFG_Shop> lstClubListConf1 = new System.Collections.Generic.Dictionary<int, CfgDef.CFG_Shop>();

    //英文配置
    private System.Collections.Generic.Dictionary<int, CfgDef.CFG_Shop> lstShopConf2 = new System.Collections.Generic.Dictionary<int, CfgDef.CFG_Shop>();
    private System.Collections.Generic.Dictionary<int, CfgDef.CFG_Shop> lstClubListConf2 = new System.Collections.Generic.Dictionary<int, CfgDef.CFG_Shop>();

    /// <summary>
    /// 加载商城表
    /// </summary>
    public void LoadTexts(string data)
    {
        // Only the set for the current Language is cleared and refilled, so the other language's
        // set keeps what an earlier load put there.
        if (Language == 1)
        {
            lstShopConf1.Clear();
            lstClubListConf1.Clear();
        }
        else
        {
            lstShopConf2.Clear();
            lstClubListConf2.Clear();
        }
        lstShopConf.Clear();
        lstClubListConf.Clear();

        System.IO.StringReader reader = new System.IO.StringReader(data);
        string line = reader.ReadLine();
        while ((line = reader.ReadLine()) != null)
        {
            string[] strArray = line.Split('\t');
            // Rows need at least 17 cells. An m_Shop of 1 goes to the shop tables and 2 to the
            // club tables; rows with other values are parsed and then dropped.
            if (strArray.Length >= 17)
            {
                var shopconf = new CfgDef.CFG_Shop();

                int.TryParse(strArray[0], out shopconf.m_ID);
                int.TryParse(strArray[1], out shopconf.m_Shop);
                int.TryParse(strArray[2], out shopconf.m_Type);
                int.TryParse(strArray[3], out shopconf.m_status);

                shopconf.m_Icon = strArray[4];
                shopconf.m_Name = strArray[5];
                // Turns the two-character text backslash-n in the cell into a real line break.
                shopconf.m_Brief = strArray[6].Replace("\\n", "\n");

                int.TryParse(strArray[7], out shopconf.m_Cost);
                int.TryParse(strArray[8], out shopconf.m_Time);
                int.TryParse(strArray[9], out shopconf.m_Counter1);
                int.TryParse(strArray[10], out shopconf.m_C1_A);
                int.TryParse(strArray[11], out shopconf.m_Counter2);
                int.TryParse(strArray[12], out shopconf.m_C2_A);

                int.TryParse(strArray[13], out shopconf.m_Counter3);
                int.TryParse(strArray[14], out shopconf.m_C3_A);
                int.TryParse(strArray[15], out shopconf.m_Counter4);
                int.TryParse(strArray[16], out shopconf.m_C4_A);

                if (shopconf.m_Shop == 1)
                {
                    if (Language == 1)
                    {
                        // Dictionary.Add throws ArgumentException if an m_ID repeats within the
                        // same table.
                        lstShopConf1.Add(shopconf.m_ID, shopconf);
                    }
                    else
                    {
                        lstShopConf2.Add(shopconf.m_ID, shopconf);
                    }

                }
                else if (shopconf.m_Shop == 2)
                {
                    if (Language == 1)
                    {
                        lstClubListConf1.Add(shopconf.m_ID, shopconf);
                    }
                    else
                    {
                        lstClubListConf2.Add(shopconf.m_ID, shopconf);
                    }

                }
            }
        }
        reader.Close();
        reader = null;
        // Refreshes the active tables at once. The rows just loaded become visible only if
        // LoginMgr.LanguageID selects the set that Language filled.
        LanguageChange();
    }
    /// <summary>
    /// 切换语言
    /// </summary>
    public void LanguageChange()
    {
        lstShopConf.Clear();
        lstClubListConf.Clear();
        // The choice follows LoginMgr.LanguageID, not Language. A value of 1 picks set 1 and any
        // other value picks set 2.
        if (LoginMgr.LanguageID == 1)
        {
            foreach (var item in lstShopConf1)
            {
                lstShopConf.Add(item.Key, item.Value);
            }

            foreach (var item in lstClubListConf1)
            {
                lstClubListConf.Add(item.Key, item.Value);
            }

        }
        else
        {
            foreach (var item in lstShopConf2)
            {
                lstShopConf.Add(item.Key, item.Value);
            }

            foreach (var item in lstClubListConf2)
            {
                lstClubListConf.Add(item.Key, item.Value);
            }
        }

    }

    /// <summary>
    /// 获取通用商城配置
    /// </summary>
    /// <returns></returns>
    public System.Collections.Generic.Dictionary<int, CfgDef.CFG_Shop> GetShopConf()
    {
        // Returns the live dictionary, which is cleared and refilled in place on the next load or
        // language switch.
        return lstShopConf;
    }
    /// <summary>
    /// 获取会所商城配置
    /// </summary>
    /// <returns></returns>
    public System.Collections.Generic.Dictionary<int, CfgDef.CFG_Shop> GetClubLevelConf()
    {
        return lstClubListConf;
    }
    /// <summary>
    /// 获取指定ID的 商城配置
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public CfgDef.CFG_Shop GetShopItem(int _id)
    {
        CfgDef.CFG_Shop data = null;
        // Leaves data null when the ID is not in the active shop table.
        lstShopConf.TryGetValue(_id, out data);
        return data;
    }
    /// <summary>
    /// 获取指定ID的 指定会所等级之力商城技能
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public CfgDef.CFG_Shop GetClubLevelItem(int _id)
    {
        CfgDef.CFG_Shop data = null;
        lstClubListConf.TryGetValue(_id, out data);
        return data;
    }
}
