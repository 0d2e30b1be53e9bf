/*
 * Displays one table's summary (number, seats filled, highest, lowest and average chips) and lets
 * a click request entry to that table. The player's own table is tinted gold with an own-table
 * icon, the table GameMgr reports as currently in gets a guest icon, and the rest are grey.
 */
using CfgDef;
using UnityEngine;

public class SNGTableInfoItem : MonoBehaviour
{
    public UISprite usIcon;
    public UILabel lbTableNum;
    public UILabel lbTablePlayerNum;
    public UILabel lbHighest;
    public UILabel lbLowest;
    public UILabel lbMean;
    public UISprite spCD;

    /// <summary>
    /// Stays -1 until SetInfo runs, so clicks on an unfilled item are ignored.
    /// </summary>
    int iTableID = -1;

    public void SetInfo(GameProtocol.TableSimpleInfo_Item info, int iTableNum)
    {
        iTableID = info.table_id;
        if (spCD)
        {
            spCD.gameObject.SetActive(false);
        }
        // Table ids are zero-based; id 0 is shown as table 1.
        lbTableNum.text = string.Format(StringUtility.Localize(21000050, "{0}号桌"), (info.table_id + 1));
        // Shown as players over seat count, e.g. 4/9.
        lbTablePlayerNum.text = info.player_num + "/" + iTableNum;
        lbHighest.text = StringUtility.ToCurrency(info.highest_chip);
        lbLowest.text = StringUtility.ToCurrency(info.lowest_chip);
        lbMean.text = StringUtility.ToCurrency(info.average_chip);

        if (iTableID == Singleton<GameMgr>.Instance.GetMyTableID)
        {
            // Gold on a 0–255 scale (226,194,85), applied to every label of the own table.
            lbTableNum.color = new Color((226f / 255f), (194 / 255f), (85.0f / 255f));
            lbTablePlayerNum.color = new Color((226f / 255f), (194 / 255f), (85.0f / 255f));
            lbHighest.color = new Color((226f / 255f), (194 / 255f), (85.0f / 255f));
            lbLowest.color = new Color((226f / 255f), (194 / 255f), (85.0f / 255f));
            lbMean.color = new Color((226f / 255f), (194 / 255f), (85.0f / 255f));

            if (usIcon)
            {
                usIcon.gameObject.SetActive(true);
                usIcon.spriteName = "UItable_minetip";
            }
        }
        else
        {
            // The table number stays near white while the other figures are dimmed to grey.
            lbTableNum.color = new Color((225f / 255f), (225f / 255f), (225f / 255f));
            lbTablePlayerNum.color = new Color((150f / 255f), (150f / 255f), (150f / 255f));
            lbHighest.color = new Color((150f / 255f), (150f / 255f), (150f / 255f));
            lbLowest.color = new Color((150f / 255f), (150f / 255f), (150f / 255f));
            lbMean.color = new Color((150f / 255f), (150f / 255f), (150f / 255f));

            if (usIcon)
            {
                // Not the own table, but the current-in table, so it gets the guest icon.
                if (iTableID == Singleton<GameMgr>.Instance.GetCurInTableID)
                {
                    usIcon.gameObject.SetActive(true);
                    usIcon.spriteName = "UItable_guesttip";
                }
                else
                {
                    usIcon.gameObject.SetActive(false);
                }
            }
        }
    }

    public void OnClickTable()
    {
        // Clicking the current-in table sends nothing; any other filled item requests entry.
        if (iTableID == -1 || iTableID == Singleton<GameMgr>.Instance.GetCurInTableID)
        {
            return;
        }

        Singleton<GameMgr>.Instance.SendEnterTableMsg(iTableID, true);
    }
}
