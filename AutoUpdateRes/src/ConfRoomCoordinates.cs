/*
 * Loads seat layout rows for a table type: five screen positions and a raise direction per seat.
 * There are separate lists and ready flags for horizontal and vertical layouts. LoadTexts is
 * called once per orientation, with bVertical choosing where the rows go. GetLocationConfByIdx
 * reads from the matching list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class ConfRoomCoordinates : Singleton<ConfRoomCoordinates>
{
    /// <summary>
    /// The flags are set independently; each is true only after a load for its own orientation.
    /// </summary>
    public bool isHaveData = false;
    public bool isHaveDateV = false;

    List<CfgDef.CFG_PlayerLocation> lstPlayerLocationConf = new List<CfgDef.CFG_PlayerLocation>();
    List<CfgDef.CFG_PlayerLocation> lstPlayerLocationConf_v = new List<CfgDef.CFG_PlayerLocation>();

    public void LoadTexts(string data, bool bVertical = false)
    {
        System.IO.StringReader file = new System.IO.StringReader(data);

        string s = file.ReadLine(); //first is description
        while ((s = file.ReadLine()) != null)
        {
            string[] columns = s.Split('\t');

            // All thirteen columns are required; float.Parse and int.Parse throw
            // on a bad number, unlike TryParse.
            if (columns.Length >= 13)
            {
                CfgDef.CFG_PlayerLocation cfgPlayerLocation = new CfgDef.CFG_PlayerLocation();
                // Desk type and seat index still use TryParse, so a bad value there becomes 0
                // instead of throwing.
                int.TryParse(columns[0], out cfgPlayerLocation.m_DeskType);
                int.TryParse(columns[1], out cfgPlayerLocation.m_idx);
                // Vector2 is a struct, so each assignment to a field stores a copy. Reusing v2 for
                // the next pair does not change positions already stored.
                Vector2 v2 = Vector2.zero;
                // float.Parse uses the invariant culture, so the file always uses a dot as the
                // decimal separator.
                v2.x = float.Parse(columns[2], CultureInfo.InvariantCulture);
                v2.y = float.Parse(columns[3], CultureInfo.InvariantCulture);
                cfgPlayerLocation.m_DealerLocation = v2;

                v2.x = float.Parse(columns[4], CultureInfo.InvariantCulture);
                v2.y = float.Parse(columns[5], CultureInfo.InvariantCulture);
                cfgPlayerLocation.m_HanderPockerLocation = v2;

                v2.x = float.Parse(columns[6], CultureInfo.InvariantCulture);
                v2.y = float.Parse(columns[7], CultureInfo.InvariantCulture);
                cfgPlayerLocation.m_PlayerRaiseLocation = v2;

                v2.x = float.Parse(columns[8], CultureInfo.InvariantCulture);
                v2.y = float.Parse(columns[9], CultureInfo.InvariantCulture);
                cfgPlayerLocation.m_PlayerInfo = v2;

                v2.x = float.Parse(columns[10], CultureInfo.InvariantCulture);
                v2.y = float.Parse(columns[11], CultureInfo.InvariantCulture);
                cfgPlayerLocation.m_HanderDlind = v2;
                cfgPlayerLocation.m_RaiseDir = int.Parse(columns[12]);

                if (bVertical)
                {
                    lstPlayerLocationConf_v.Add(cfgPlayerLocation);
                }
                else
                {
                    lstPlayerLocationConf.Add(cfgPlayerLocation);
                }
            }
        }
        file.Close();
        file = null;

        // Only the flag for the loaded orientation is set.
        if (!bVertical)
        {
            isHaveData = true;
        }
        else
        {
            isHaveDateV = true;
        }
    }

    /// <summary>
    /// A match needs both desk type and seat index; the first match in file order wins.
    /// </summary>
    public CfgDef.CFG_PlayerLocation GetLocationConfByIdx(int mDeskType, int mIdx, bool bVertical = false)
    {
        // When nothing matches, a default instance is returned, with zero vectors instead of null.
        CfgDef.CFG_PlayerLocation cfgPlayerLocation = new CfgDef.CFG_PlayerLocation();

        if (bVertical)
        {
            foreach (var item in lstPlayerLocationConf_v)
            {
                if (item.m_DeskType == mDeskType && item.m_idx == mIdx)
                {
                    cfgPlayerLocation = item;
                    break;
                }
            }
        }
        else
        {
            foreach (var item in lstPlayerLocationConf)
            {
                if (item.m_DeskType == mDeskType && item.m_idx == mIdx)
                {
                    cfgPlayerLocation = item;
                    break;
                }
            }
        }
        
        return cfgPlayerLocation;
    }
}
