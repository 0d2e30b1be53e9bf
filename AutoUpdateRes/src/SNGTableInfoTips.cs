/*
 * Shows the number of the table being watched, adding one for display, hides the cooldown sprite,
 * and switches the label between two tints through ReSetBg.
 */
using UnityEngine;

public class SNGTableInfoTips : MonoBehaviour
{
    public UISprite spCD;
    public UISprite spBG;
    public UILabel lbTableNum;
    /// <summary>
    /// The table id is read only when this runs, so the label stays stale until RushTips is called
    /// again.
    /// </summary>
    public void RushTips()
    {
        // Table ids start at 0, so 1 is added for display.
        lbTableNum.text = StringUtility.Localize(21000135, "牌桌:") + (Singleton<GameMgr>.Instance.GetCurInTableID + 1);
        spCD.gameObject.SetActive(false);
    }

    public void ReSetBg(bool bBlue)
    {
        if (bBlue)
        {
            lbTableNum.color = new Color((155f / 255f), (180.0f / 255f), (205.0f / 255f));
        }
        else
        {
            lbTableNum.color = new Color((130f / 255f), (170.0f / 255f), (155.0f / 255f));
        }
    }
}
