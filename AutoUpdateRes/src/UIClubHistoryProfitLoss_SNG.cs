/*
 * Fills one SNG summary card from a ClubRecordGeneral_SNG. TexasOrOmh 0 shows the holdem counts
 * with the blue tint; any other value shows Omaha, summing the plo and nlo fields, with the red
 * tint. Afterwards it moves the players and pond icons so that each sits next to its label.
 */
using UnityEngine;

public class UIClubHistoryProfitLoss_SNG : MonoBehaviour {

    public UILabel ul_Games;
    public UISprite us_Players;
    public UILabel ul_Players;
    public UISprite us_Ponds;
    public UILabel ul_Ponds;
    public UILabel ul_Type;
    public UISprite us_TypeBg;
    Color TexasColor = new Color(25.0f / 255, 82.0f / 255, 153.0f / 255);
    Color OmahaColor = new Color(146.0f / 255, 52.0f / 255, 70.0f / 255);
    int lineMinWidth = 40;
    int lineMxaWidth = 260;
    public void initPor(GameProtocol.ClubRecordGeneral_SNG hg, int TexasOrOmh)
    {
        if (TexasOrOmh == 0)
        {
            us_TypeBg.color = TexasColor;
            ul_Type.color = TexasColor;
            ul_Type.text = "Texas";
            ul_Games.text = hg.num_holdem.ToString();
            ul_Players.text = hg.player_holdem.ToString();
            ul_Ponds.text = hg.pond_holdem.ToString();
        }
        else
        {
            us_TypeBg.color = OmahaColor;
            ul_Type.color = OmahaColor;
            ul_Type.text = "Omaha";
            // For example, num_plo 4 and num_nlo 2 display as 6 games.
            ul_Games.text = (hg.num_plo + hg.num_nlo).ToString();
            ul_Players.text = (hg.player_plo + hg.player_nlo).ToString();
            ul_Ponds.text = (hg.pond_plo + hg.pond_nlo).ToString();
        }

        // Puts the icon half the label's width plus 5 units left of the label's position, keeping
        // the icon's own y and z. For example, a label at x 100 with width 61 gives 100 - 30 - 5 =
        // 65, since the halving is integer division.
        us_Players.transform.localPosition = new Vector3(ul_Players.transform.localPosition.x - ul_Players.width / 2 - 5, us_Players.transform.localPosition.y, us_Players.transform.localPosition.z);
        us_Ponds.transform.localPosition = new Vector3(ul_Ponds.transform.localPosition.x - ul_Ponds.width / 2 - 5, us_Ponds.transform.localPosition.y, us_Ponds.transform.localPosition.z);
    }
}
