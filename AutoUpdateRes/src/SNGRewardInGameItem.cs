/*
 * Fills one row of an SNG prize table covering ranks iLastRank to m_RankNum and fits its scroll
 * collider to the row. SetInfo shows the per-place payout as a share of the total cost and a medal
 * or rank-range label, and returns the payout summed over every place in the range. GetItemHeight
 * measures the filled row and refits the collider. ResetReward rewrites the payout text with an
 * extra amount added.
 */
using UnityEngine;

public class SNGRewardInGameItem : MonoBehaviour
{
    public UISprite spRank;
    public UILabel lbRank;
    public UISprite spCostType;
    public UILabel lbDis;
    public UILabel lbCustom;
    public UISprite goLineTop;
    public UISprite goLineButtom;
    public BoxCollider bcSrollView;
    public GameObject goRewardTips;
    private string strCustomDis = string.Empty;
    private int iDisIDX = -1;

    /// <summary>
    /// dwRetWin stays 0 when lbDis is not assigned.
    /// </summary>
    public long SetInfo(CfgDef.CFG_SNGBonus conf, string strDis, int iLastRank, int iIDX, long iTotolCost, bool bGold = true)
    {
        long dwRetWin = 0;
        strCustomDis = strDis;
        iDisIDX = iIDX;
        if (bGold)
        {
            spCostType.spriteName = "gold";
        }
        else
        {
            spCostType.spriteName = "integral";
        }
        if (goRewardTips)
        {
            // With no remark text, the tips object is hidden.
            if (string.IsNullOrEmpty(strDis))
            {
                goRewardTips.SetActive(false);
            }
            else
            {
                lbCustom.text = string.Format(StringUtility.Localize(20000364, "备注：{0}"), strDis);
                lbCustom.spacingY = lbCustom.fontSize / 2;
                goRewardTips.SetActive(true);
            }
        }

        if (lbDis)
        {
            // m_Reward is in thousandths of a percent: a total cost of 200000 with m_Reward 25000
            // gives 200000*25000/100000 = 50000 per place, shown as "(25%)".
            long result = (long)(iTotolCost * conf.m_Reward / 100000.0);
            // Each place in the range receives the same amount; ranks 4 to 6 with 50000 each give
            // 150000.
            dwRetWin = result * (conf.m_RankNum - iLastRank + 1);
            lbDis.text = result.ToCurrency() + " (" + conf.m_Reward / 1000.0 + "%)";
        }


        // A single-rank row: ranks 1 to 3 get medal sprites, and later ranks get the number as
        // text.
        if (iLastRank == conf.m_RankNum)
        {
            if (iLastRank == 1)
            {
                spRank.gameObject.SetActive(true);
                lbRank.gameObject.SetActive(false);
                spRank.spriteName = "reward_no1";
            }
            else if (iLastRank == 2)
            {
                spRank.gameObject.SetActive(true);
                lbRank.gameObject.SetActive(false);
                spRank.spriteName = "reward_no2";
            }
            else if (iLastRank == 3)
            {
                spRank.gameObject.SetActive(true);
                lbRank.gameObject.SetActive(false);
                spRank.spriteName = "reward_no3";
            }
            else
            {
                spRank.gameObject.SetActive(false);
                lbRank.gameObject.SetActive(true);
                lbRank.text = iLastRank.ToString();
            }
        }
        else if (iLastRank < conf.m_RankNum)
        {
            spRank.gameObject.SetActive(false);
            lbRank.gameObject.SetActive(true);
            string sLast = iLastRank.ToString();
            string sFirst = conf.m_RankNum.ToString();
            // Pads the start rank with leading spaces to the width of the end rank, so ranks 4 to
            // 10 give " 4-10".
            int iCount = sFirst.Length - sLast.Length;
            string strAlign = string.Empty;
            for (int i = 0; i < iCount; i++)
            {
                strAlign = strAlign + " ";
            }
            strAlign = strAlign + sLast + "-" + sFirst;
            lbRank.text = strAlign;
            // Length of the text without the padding: " 4-10" gives 4, so the font drops to 23 and
            // the label is resized.
            iCount = (strAlign.Length - iCount);
            if (iCount <= 3)
                lbRank.fontSize = 26;
            else if (4 <= iCount && iCount <= 5)
            {
                lbRank.fontSize = 23;
                lbRank.width = 64;
                lbRank.height = 25;
            }
            else
            {
                lbRank.fontSize = 20;
                lbRank.width = 84;
                lbRank.height = 21;
            }
        }
        else
        {
            // A start rank past the end rank hides the whole row.
            gameObject.SetActive(false);
        }

        return dwRetWin;
    }

    public float GetItemHeight()
    {
        // Row height is the floored vertical size of this item's widget bounds relative to its
        // parent.
        float fLen = UnityEngine.Mathf.FloorToInt(NGUIMath.CalculateRelativeWidgetBounds(transform.parent, transform).size.y);
        UpdateBoxClider(fLen);
        return fLen;
    }

    private void UpdateBoxClider(float fNewHeight)
    {
        bcSrollView.size = new Vector3(bcSrollView.size.x, fNewHeight, bcSrollView.size.z);
        // Places the collider's center half a row height below the top line's localPosition.y plus
        // half its height, so the collider extends fNewHeight downward from there.
        float newCenterY = goLineTop.transform.localPosition.y + goLineTop.height / 2;
        bcSrollView.center = new Vector3(bcSrollView.center.x, newCenterY - fNewHeight / 2, bcSrollView.center.z);
    }
    public void ResetReward(CfgDef.CFG_SNGBonus conf, long iTotolCost, long lLost)
    {
        // Uses the same per-place amount as SetInfo plus lLost. The amount is not multiplied by
        // the number of places, and the percentage text is unchanged.
        long result = (long)(iTotolCost * conf.m_Reward / 100000.0) + lLost;
        lbDis.text = result.ToCurrency() + " (" + conf.m_Reward / 1000.0 + "%)";
    }
}
