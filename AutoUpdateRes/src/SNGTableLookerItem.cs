/*
 * Shows one watcher's portrait and name and, on click, opens that player's info in the game form,
 * passing the table, rank and bet found in the stored player list.
 */
using UnityEngine;
using System.Collections.Generic;
using CfgDef;

public class SNGTableLookerItem : MonoBehaviour
{
    public UIPortraitComponent Portrait;
    public UILabel ul_Name;

    List<CfgDef.SNG_PlayerInfo> lstDate;
    /// <summary>
    /// -1 until SetPlayerIndo runs; clicks are ignored while it is -1.
    /// </summary>
    int iPlayerID = -1;

    public void SetPlayerIndo(GameProtocol.PlayerInfo_Simp player, List<CfgDef.SNG_PlayerInfo> lstShowDate)
    {
        iPlayerID = player.role_id;
        lstDate = lstShowDate;

        // Icon id 0 selects the default portrait.
        if (player.role_icon == 0)
        {
            Portrait.setDefault();
        }
        else
        {
            Portrait.SetPortrait(player.role_icon, player.role_id, true);
        }
        ul_Name.text = StringUtility.GetPlayerRemark(player.role_id, player.role_name);
    }

    public void OnClickInToPlayerDesk()
    {
        if (iPlayerID != -1)
        {
            UIGame form = UIFormManager.GetForm<UIGame>();
            // Nothing happens unless the game form exists and is showing.
            if (form != null && form.IsShowed())
            {
                int iTableId = -1;
                int iCurRank = -1;
                int iCurBet = -1;
                // Takes the first entry whose m_id matches; with no match or no list, table, rank
                // and bet are all passed as -1.
                if (lstDate != null && lstDate.Count != 0)
                {
                    foreach (CfgDef.SNG_PlayerInfo info in lstDate)
                    {
                        if (iPlayerID == info.m_id)
                        {
                            iTableId = info.m_iCurTableID;
                            iCurRank = info.m_iCurRank;
                            iCurBet = info.m_iCurBet;
                            break;
                        }
                    }
                }
                form.ShowOtherRoleInfo(iPlayerID, iTableId, iCurRank, iCurBet);
            }
        }
    }
}
