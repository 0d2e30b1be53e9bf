/*
 * Fills one bar row with a month's tournament summary for either Texas or Omaha, chosen by the
 * TexasOrOmh flag. Net result is bonus minus buy-in; its sign colors the bar and its size sets the
 * bar width against the shared scale tMax. The labels show buy-in, bonus, prize-finish count over
 * games, and the counts of first, second and third places. Omaha values sum the plo and nlo
 * fields.
 */
using UnityEngine;

public class UIMe_HistoryProfitLoss_SNG : MonoBehaviour
{
    public UILabel ul_bug_in;
    public UILabel ul_bonus;
    public UISprite us_Line;
    public UILabel ul_bonusTimes_Games;
    public UILabel ul_gold_Times;
    public UILabel ul_silver_Times;
    public UILabel ul_copper_Times;
    public UILabel ul_TexasOrOmh;
    public UISprite us_TexasOrOmh_bg;

    private Color positiveColor = new Color(210 / 255f, 50 / 255f, 50 / 255f);
    private Color negativeColor = new Color(20/255f,200/255f,112/255f);
    private Color zeroColor = new Color(70/255f,70/255f,70/255f);

    private int lineMinWidth   = 40;
    private int lineMxaWidth = 260;

    public void initPor(GameProtocol.RoleRecordGeneral_SNG hg, int TexasOrOmh, int tMax)
    {
        if (TexasOrOmh == 0)
        {
            // Only the bar is colored by the net result. The game tag uses a fixed color per game
            // type.
            if (hg.bonus_holdem - hg.buy_in_holdem > 0)
            {
                us_Line.color = positiveColor;
            }
            else if (hg.bonus_holdem - hg.buy_in_holdem == 0)
            {
                us_Line.color = zeroColor;
            }
            else
            {
                us_Line.color = negativeColor;
            }

            ul_bug_in.text = hg.buy_in_holdem.ToString();
            ul_bonus.text = hg.bonus_holdem.ToString();
            ul_TexasOrOmh.text = "Texas";
            ul_TexasOrOmh.color = new Color(25 / 255f, 82 / 255f, 152 / 255f);
            us_TexasOrOmh_bg.color = new Color(25 / 255f, 82 / 255f, 152 / 255f);
            // Written as "itm/num"; for example, 4 and 10 become "4/10".
            ul_bonusTimes_Games.text = hg.itm_holdem.ToString() + "/" + hg.num_holdem.ToString();
            ul_gold_Times.text = hg.holdem_1.ToString();
            ul_silver_Times.text = hg.holdem_2.ToString();
            ul_copper_Times.text = hg.holdem_3.ToString();

            // Same width formula as the cash-game row: 40 plus 232 times the absolute net over
            // tMax, with integer division. A net of -2000 with tMax 10000 gives 40 + 46 = 86.
            us_Line.width = 40 + 232 * Mathf.Abs(hg.bonus_holdem - hg.buy_in_holdem) / tMax;
        }
        else
        {
            // Buy-ins of both Omaha kinds are subtracted together from the combined bonuses.
            if (hg.bonus_plo + hg.bonus_nlo - (hg.buy_in_plo + hg.buy_in_nlo) > 0)
            {
                us_Line.color = positiveColor;
            }
            else if (hg.bonus_plo + hg.bonus_nlo - (hg.buy_in_plo + hg.buy_in_nlo) == 0)
            {
                us_Line.color = zeroColor;
            }
            else
            {
                us_Line.color = negativeColor;
            }

            ul_bug_in.text = (hg.buy_in_nlo + hg.buy_in_plo).ToString();
            ul_bonus.text = (hg.bonus_nlo + hg.bonus_plo).ToString();
            ul_TexasOrOmh.text = "Omaha";
            // The Omaha tag reuses the profit color as its fixed tag color, whatever the net
            // result.
            ul_TexasOrOmh.color = positiveColor;
            us_TexasOrOmh_bg.color = positiveColor;
            ul_bonusTimes_Games.text = (hg.itm_nlo + hg.itm_plo).ToString() + "/" + (hg.num_nlo + hg.num_plo).ToString();
            ul_gold_Times.text = (hg.nlo_1 + hg.plo_1).ToString();
            ul_silver_Times.text = (hg.nlo_2 + hg.plo_2).ToString();
            ul_copper_Times.text = (hg.nlo_3 + hg.plo_3).ToString();

            us_Line.width = 40 + 232 * Mathf.Abs(hg.bonus_plo + hg.bonus_nlo - (hg.buy_in_plo + hg.buy_in_nlo)) / tMax;
        }
    }
}
