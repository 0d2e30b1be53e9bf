/*
 * Fills one bar row that shows a month's cash-game result for either Texas or Omaha, chosen by the
 * TexasOrOmh flag. The sign of the net profit sets one shared color for the sign label, game
 * label, bar and per-hundred label. The bar's width grows with the size of the profit against the
 * shared scale tMax, and the game label then moves to sit just past the bar's end. Omaha figures
 * are the sum of the plo and nlo fields of the record.
 */
using UnityEngine;

public class UIMe_HistoryProfitLoss : MonoBehaviour
{
    public UILabel ul_Negative;
    public UISprite us_Line;
    public UILabel ul_TexasOrOmh;
    public UILabel ul_Hands;
    public UILabel ul_hundredNum;
    /// <summary>
    /// Profit uses the red tone, loss the green tone and an even result the grey tone, and all four
    /// widgets of a row take the same one.
    /// </summary>
    private Color positiveColor = new Color(210 / 255f, 50 / 255f, 50 / 255f);
    private Color negativeColor = new Color(20 / 255f, 200 / 255f, 112 / 255f);
    private Color zeroColor = new Color(70 / 255f, 70 / 255f, 70 / 255f);
    private int lineMinWidth   = 40;
    private int lineMxaWidth = 260;

    /// <summary>
    /// TexasOrOmh 0 selects the holdem fields and any other value selects plo plus nlo. tMax must
    /// be the same for every row in a list so bar lengths can be compared, and it must not be zero
    /// because it divides the width.
    /// </summary>
    public void initPor(GameProtocol.RoleRecordGeneral hg, int TexasOrOmh, int tMax)
    {
        if (TexasOrOmh == 0)
        {
            // Only a positive result gets a "+" prefix, because ToString already writes the minus
            // sign of a negative number.
            if (hg.profit_holdem > 0)
            {
                ul_Negative.color = positiveColor;
                ul_Negative.text = "+";
                ul_TexasOrOmh.color = positiveColor;
                us_Line.color = positiveColor;
                ul_hundredNum.color = positiveColor;
                ul_hundredNum.text = "+";
            }
            else if (hg.profit_holdem == 0)
            {
                ul_Negative.color = zeroColor;
                ul_Negative.text = string.Empty;
                ul_TexasOrOmh.color = zeroColor;
                us_Line.color = zeroColor;
                ul_hundredNum.color = zeroColor;
                ul_hundredNum.text = string.Empty;
            }
            else
            {
                ul_Negative.color = negativeColor;
                ul_Negative.text = string.Empty;
                ul_TexasOrOmh.color = negativeColor;
                us_Line.color = negativeColor;
                ul_hundredNum.color = negativeColor;
                ul_hundredNum.text = string.Empty;
            }
            // Appending to the prefix set above gives, for example, "+1500" for a profit of 1500
            // and "-1500" for a loss of 1500.
            ul_Negative.text += hg.profit_holdem.ToString();
            ul_TexasOrOmh.text = "Texas";
            ul_Hands.text = hg.hands_holdem.ToString() + StringUtility.Localize(40010054, "手");
            // Below 100 hands the per-hundred figure shows "-" in grey. Otherwise it is integer
            // profit per 100 hands, so 1500 profit over 250 hands gives 1500*100/250 = 600 and
            // shows "+600".
            if (hg.hands_holdem >= 100)
            {
                int num = hg.profit_holdem * 100 / hg.hands_holdem;
                ul_hundredNum.text += num.ToString();
            }
            else
            {
                ul_hundredNum.text = "-";
                ul_hundredNum.color = zeroColor;
            }
            // Width is 40 plus up to 232 in proportion to the profit, with integer division. For
            // example, a loss of 5000 with tMax 10000 gives 40 + 1160000/10000 = 156, and a result
            // equal to tMax gives 272.
            us_Line.width = 40 + 232 * Mathf.Abs(hg.profit_holdem) / tMax;
            // Must run after the width is set, because the label goes 5 units past the bar's right
            // end.
            ul_TexasOrOmh.gameObject.transform.localPosition = new Vector3((us_Line.gameObject.transform.localPosition.x + us_Line.width + 5), ul_TexasOrOmh.gameObject.transform.localPosition.y, ul_TexasOrOmh.gameObject.transform.localPosition.z);
        }
        else
        {
            // Omaha is judged on the combined plo and nlo profit, so a gain in one can cancel a
            // loss in the other.
            if (hg.profit_plo + hg.profit_nlo > 0)
            {
                ul_Negative.color = positiveColor;
                ul_Negative.text = "+";
                ul_TexasOrOmh.color = positiveColor;
                us_Line.color = positiveColor;
                ul_hundredNum.color = positiveColor;
                ul_hundredNum.text = "+";
            }
            else if (hg.profit_plo + hg.profit_nlo == 0)
            {
                ul_Negative.color = zeroColor;
                ul_Negative.text = string.Empty;
                ul_TexasOrOmh.color = zeroColor;
                us_Line.color = zeroColor;
                ul_hundredNum.color = zeroColor;
                ul_hundredNum.text = string.Empty;
            }
            else
            {
                ul_Negative.color = negativeColor;
                ul_Negative.text = string.Empty;
                ul_TexasOrOmh.color = negativeColor;
                us_Line.color = negativeColor;
                ul_hundredNum.color = negativeColor;
                ul_hundredNum.text = string.Empty;
            }
            ul_Negative.text += (hg.profit_plo + hg.profit_nlo).ToString();
            ul_TexasOrOmh.text = "Omaha";
            ul_Hands.text = (hg.hands_plo + hg.hands_nlo).ToString() + StringUtility.Localize(40010054, "手");
            if (hg.hands_plo + hg.hands_nlo >= 100)
            {
                int num2 = (hg.profit_plo + hg.profit_nlo) * 100 / (hg.hands_plo + hg.hands_nlo);
                ul_hundredNum.text += num2.ToString();
            }
            else
            {
                ul_hundredNum.text = "-";
                ul_hundredNum.color = zeroColor;
            }
            us_Line.width = 40 + 232 * Mathf.Abs(hg.profit_plo + hg.profit_nlo) / tMax;
            ul_TexasOrOmh.gameObject.transform.localPosition = new Vector3((us_Line.gameObject.transform.localPosition.x+us_Line.width+5), ul_TexasOrOmh.gameObject.transform.localPosition.y, ul_TexasOrOmh.gameObject.transform.localPosition.z);
        }
    }
}
