/*
 * Keeps message rows (id, type, text) for two languages in separate buffers and copies one buffer
 * into the list that lookups read. Language must be set before each LoadTexts call to pick the
 * buffer to fill. LanguageChange then chooses the active buffer from LoginMgr.LanguageID.
 */
using System.Collections.Generic;
using UnityEngine;
class ConfResCode : Singleton<ConfResCode>, IConfBase
{
    public bool isHaveData
    {
        get;
        set;
    }
    /// <summary>
    /// 1 sends LoadTexts output to the first buffer; any other value sends it to the second.
    /// </summary>
    public int Language
    {
        get;
        set;
    }
    #region Fields

    List<CfgDef.CFG_ResCode> lstResCodeConf1 = new List<CfgDef.CFG_ResCode>();
    List<CfgDef.CFG_ResCode> lstResCodeConf2 = new List<CfgDef.CFG_ResCode>();
    List<CfgDef.CFG_ResCode> lstResCodeConf = new List<CfgDef.CFG_ResCode>();

    #endregion
    public void LoadTexts(string data)
    {
        // Only the buffer for the current Language is cleared. Loading the other language
        // afterwards keeps the one already loaded.
        if (Language == 1)
        {
            lstResCodeConf1.Clear();
        }
        else
        {
            lstResCodeConf2.Clear();
        }

        lstResCodeConf.Clear();
        System.IO.StringReader file = new System.IO.StringReader(data);
        string s = file.ReadLine(); //first is description

        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');

            if (columns.Length >= 3)
            {
                CfgDef.CFG_ResCode rc = new CfgDef.CFG_ResCode();
                int.TryParse(columns[0], out rc.m_Id);
                int.TryParse(columns[1], out rc.m_Type);
                rc.m_Msg = columns[2];

                if (Language == 1)
                {
                    lstResCodeConf1.Add(rc);
                }
                else
                {
                    lstResCodeConf2.Add(rc);
                }

            }
        }
        file.Close();
        file = null;

        // The active list is rebuilt from LoginMgr.LanguageID, which can differ from the Language
        // used for this load.
        LanguageChange();
    }
    /// <summary>
    /// Called again after a language switch so lookups read from the other buffer, without parsing
    /// again.
    /// </summary>
    public void LanguageChange()
    {
        lstResCodeConf.Clear();
        if (LoginMgr.LanguageID == 1)
        {
            foreach (CfgDef.CFG_ResCode cfg in lstResCodeConf1)
            {
                lstResCodeConf.Add(cfg);
            }
        }
        else
        {
            foreach (CfgDef.CFG_ResCode cfg in lstResCodeConf2)
            {
                lstResCodeConf.Add(cfg);
            }
        }
    }
    public CfgDef.CFG_ResCode GetDisByID(int idx)
    {
        // On a miss the caller gets a new default object instead of null, so fields can be read
        // without a null check.
        CfgDef.CFG_ResCode cfg = new CfgDef.CFG_ResCode();

        if (lstResCodeConf != null)
        {
            foreach (CfgDef.CFG_ResCode item in lstResCodeConf)
            {
                if (item.m_Id == idx)
                {
                    cfg = item;
                    break;
                }
            }
        }
        return cfg;
    }
}
