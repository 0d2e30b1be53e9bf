/*
 * Fills one profit and loss card from a ClubRecordGeneral. TexasOrOmh 0 shows the holdem fields
 * with the blue tint; any other value shows Omaha with the red tint, where each figure is the sum
 * of its plo and nlo fields.
 */
using UnityEngine;

public class UIClubHistoryProfitLoss : MonoBehaviour {
    public UILabel ul_TotleBug;
    public UILabel ul_Games;
    public UILabel ul_Hands;
    public UILabel ul_Type;
    public UISprite us_TypeBg;
    Color TexasColor = new Color(25.0f / 255, 82.0f / 255, 153.0f / 255);
    Color OmahaColor = new Color(146.0f / 255, 52.0f / 255, 70.0f / 255);
    int lineMinWidth = 40;
    int lineMxaWidth = 260;
    public void initPor(GameProtocol.ClubRecordGeneral hg, int TexasOrOmh) {
        if (TexasOrOmh == 0) {
            us_TypeBg.color = TexasColor;
            ul_Type.text = "Texas";
            ul_TotleBug.text = hg.jettons_holdem.ToString();
            ul_Games.text = hg.games_holdem.ToString();
            ul_Hands.text = hg.hands_holdem.ToString();
        } else {
            us_TypeBg.color = OmahaColor;
            ul_Type.text = "Omaha";
            // For example, jettons_plo 300 and jettons_nlo -100 display as 200.
            ul_TotleBug.text = (hg.jettons_plo+hg.jettons_nlo).ToString();
            ul_Games.text = (hg.games_plo+hg.games_nlo).ToString();
            ul_Hands.text = (hg.hands_plo+hg.hands_nlo).ToString();
        }
    }
}
