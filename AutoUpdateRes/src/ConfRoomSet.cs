/*
 * Loads a tab-separated list of setting-type and value rows. It answers which rows belong to a
 * type and how many there are. isHaveData is set after the load.
 */
using System.Collections.Generic;
using System;
public class ConfRoomSet : Singleton<ConfRoomSet>, IConfBase
{
    private List<CfgDef.CFG_RoomSet> lstRoomSetConf = new List<CfgDef.CFG_RoomSet>();
    public bool isHaveData { get; set; }

    public void LoadTexts(string data)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);

        string s = file.ReadLine(); //first is description

        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');
            if (columns.Length >= 2)
            {
                CfgDef.CFG_RoomSet cfg = new CfgDef.CFG_RoomSet();
                Int32.TryParse(columns[0], out cfg.m_SetType);
                Int32.TryParse(columns[1], out cfg.m_SetNum);
                lstRoomSetConf.Add(cfg);
            }
        }
        file.Close();
        file = null;

        isHaveData = true;
    }

    /// <summary>
    /// Returns a new list of matching rows in file order; the list is empty, not null, when none
    /// match.
    /// </summary>
    public List<CfgDef.CFG_RoomSet> GetRoomSetByType(int ctye)
    {
        List<CfgDef.CFG_RoomSet> lstP = new List<CfgDef.CFG_RoomSet>();
        foreach (var item in lstRoomSetConf)
        {
            if (item.m_SetType == ctye)
            {
                lstP.Add(item);
            }
        }

        return lstP;
    }

    /// <summary>
    /// The count of rows for the type, or 0 when none match.
    /// </summary>
    public int GetSetNumByType(int ctype)
    {
        int iNum = 0;

        List<CfgDef.CFG_RoomSet> lstRoomSet = GetRoomSetByType(ctype);
        if (lstRoomSet != null && lstRoomSet.Count > 0)
        {
            iNum = lstRoomSet.Count;
        }

        return iNum;
    }
}
