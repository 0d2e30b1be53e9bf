/*
 * Fills one row of the in-game ranking list. It shows rank, name, table, chips and stack in big
 * blinds, with colors that mark the local player, players in the prize places, players outside
 * them, and players with no chips. The player, table, rank and chip values stored by
 * SetRankItemInfo are what the click handlers and RushAvagerBB use later.
 */
using GameProtocol;
using UnityEngine;
using System;

public class SNGPlayerRankListItem : MonoBehaviour
{
    public UILabel lbRank;
    public UILabel lbName;
    public UILabel lbBet;

    public UILabel lbTable;
    public UILabel lbBB;

    public GameObject goSelfTips;

    private int iTableID = -1;
    private int iPalyerID = -1;
    private int iPlayerRank = -1;
    /// <summary>
    /// The chip count as of the last SetRankItemInfo call. RushAvagerBB divides it by a new blind
    /// without needing the row data again.
    /// </summary>
    private int iPlayerBet = -1;

    public void SetRankItemInfo(CfgDef.SNG_PlayerInfo playerInfo,int iRank,int iBB)
    {
        // A rank of 0 or below shows "-".
        if (playerInfo.m_iCurRank > 0)
        {
            lbRank.text = playerInfo.m_iCurRank.ToString();
        }
        else
        {
            lbRank.text = "-";
        }
        lbName.text = StringUtility.GetPlayerRemark(playerInfo.m_id, playerInfo.m_strName);
        iPalyerID = playerInfo.m_id;
        iTableID = playerInfo.m_iCurTableID;
        iPlayerRank = playerInfo.m_iCurRank;
        iPlayerBet = playerInfo.m_iCurBet;

        if(iTableID != -1)
        {
            // The table number is shown starting from 1. A table id of -1 shows "-".
            lbTable.text = string.Format(StringUtility.Localize(21000050, "{0}号桌"), (playerInfo.m_iCurTableID + 1));
        }
        else
        {
            lbTable.text = "-";
        }

        lbBet.text = StringUtility.ToCurrency(playerInfo.m_iCurBet);


        // The local player's row is always shown in the highlight color, no matter their rank or
        // chips.
        if (playerInfo.m_id == AvatarUtility.GetPlayerID())
        {
            goSelfTips.SetActive(true);
            lbRank.color = new Color(226f / 255f, 194f / 255f, 85f / 255f);
            lbName.color = new Color(226f / 255f, 194f / 255f, 85f / 255f);
            lbBet.color = new Color(226f / 255f, 194f / 255f, 85f / 255f);
            lbBB.color = new Color(226f / 255f, 194f / 255f, 85f / 255f);
            lbTable.color = new Color(226f / 255f, 194f / 255f, 85f / 255f);
        }
        else
        {
            goSelfTips.SetActive(false);

            if(playerInfo.m_iCurBet > 0)
            {
                // iRank is the paid-place count. For example, with 3 paid places rank 3 gets the
                // prize color and rank 4 does not. While the count is -1, no positive rank counts
                // as paid.
                if (playerInfo.m_iCurRank <= iRank)
                {
                    lbRank.color = new Color(230f / 255f, 230f / 255f, 230f / 255f);
                    lbName.color = new Color(230f / 255f, 230f / 255f, 230f / 255f);
                    lbBet.color = new Color(230f / 255f, 230f / 255f, 230f / 255f);
                    lbBB.color = new Color(230f / 255f, 230f / 255f, 230f / 255f);
                    lbTable.color = new Color(230f / 255f, 230f / 255f, 230f / 255f);
                }
                else
                {
                    lbRank.color = new Color(128f / 255f, 155f / 255f, 188f / 255f);
                    lbName.color = new Color(128f / 255f, 155f / 255f, 188f / 255f);
                    lbBet.color = new Color(128f / 255f, 155f / 255f, 188f / 255f);
                    lbBB.color = new Color(128f / 255f, 155f / 255f, 188f / 255f);
                    lbTable.color = new Color(128f / 255f, 155f / 255f, 188f / 255f);
                }
            }
            else
            {
                // Players with no chips left are shown in dim grey.
                lbRank.color = new Color(120f / 255f, 120f / 255f, 120f / 255f);
                lbName.color = new Color(120f / 255f, 120f / 255f, 120f / 255f);
                lbBet.color = new Color(120f / 255f, 120f / 255f, 120f / 255f);
                lbBB.color = new Color(120f / 255f, 120f / 255f, 120f / 255f);
                lbTable.color = new Color(120f / 255f, 120f / 255f, 120f / 255f);
            }

            

        }

        if (iBB == 0 || iPlayerBet <= 0)
        {
            lbBB.text = "-";
        }
        else
        {
            // Whole big blinds are shown at 10 or more. Below that, one decimal is shown. For
            // example, 900/100 gives 9, shown as "9".
            long result = iPlayerBet / iBB;
            if(result >= 10)
            {
                lbBB.text = result.ToString();
            }
            else
            {
                double f = Math.Round((double)iPlayerBet / (double)iBB, 1);
                lbBB.text = f.ToString();
            }   
        }
    }

    public void OnClickInToPlayerDesk()
    {
        if(iPalyerID != -1)
        {
            UIGame formGame = UIFormManager.GetForm<UIGame>();
            // Acts only while the game form is showing. It passes the stored ids, rank and chips
            // to the role info view.
            if (formGame != null && formGame.IsShowed())
            {
                formGame.ShowOtherRoleInfo(iPalyerID, iTableID, iPlayerRank, iPlayerBet);
            }
        }
    }


    /// <summary>
    /// Named to match a message box callback by name. It enters the stored table only when OK was
    /// pressed.
    /// </summary>
    public void OnSuerEnter(UIMessageBox.Message msg)
    {
        if (msg.result == UIMessageBox.eResult.ok)
        {           
            Singleton<GameMgr>.Instance.SendEnterTableMsg(iTableID, true);
        }
    }

    public void RushAvagerBB(int iBB)
    {
        // Updates the big-blind text only when both the blind and the chips are positive.
        // Otherwise the label is left as it was, unlike SetRankItemInfo, which writes "-".
        if (iBB > 0 && iPlayerBet > 0)
        {
            long result = iPlayerBet / iBB;
            if (result >= 10)
            {
                lbBB.text = result.ToString();
            }
            else
            {
                double f = Math.Round((double)iPlayerBet / (double)iBB , 1);
                lbBB.text = f.ToString();
            }
        }
    }
}
