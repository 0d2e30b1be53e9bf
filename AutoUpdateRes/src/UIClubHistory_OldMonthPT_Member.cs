/*
 * Fills one month row with the month and year labels, then clones the hidden goProfitLoss template
 * into the grid. One clone shows hold'em games (mode 0) and another shows PLO and NLO games
 * combined (mode 1); each is made only when its game count is positive. When both appear, the line
 * sprite and box collider are enlarged, so the height the list sums and the tap area cover the
 * second entry.
 */
using UnityEngine;
using GameProtocol;
public class UIClubHistory_OldMonthPT_Member : MonoBehaviour {
    /// <summary>
    /// 月
    /// </summary>
    public UILabel ul_Month;
    /// <summary>
    /// 年
    /// </summary>
    public UILabel ul_Year;
    /// <summary>
    /// 用于整体大小
    /// </summary>
    public UISprite us_Line;
    /// <summary>
    /// 用于定位
    /// </summary>
    public UIGrid grid;
    public GameObject goProfitLoss;

    public void initPor(ClubRecordGeneral hg)
    {
        // Hidden first so the template itself never shows in the grid; each clone is switched on
        // by hand after setup.
        goProfitLoss.SetActive(false);
        ul_Month.text = hg.month.ToString();
        // Two-digit months (10 to 12) get tighter letter spacing to fit the label.
        if (hg.month > 9)
        {
            ul_Month.spacingX = -5;
        }
        ul_Year.text = hg.year.ToString();

        int koal = 0;

        if (hg.games_holdem > 0)
        {
            GameObject gohg = GameObject.Instantiate(goProfitLoss) as GameObject;
            gohg.transform.parent = grid.transform;
            gohg.transform.localPosition = Vector3.zero;
            gohg.transform.localRotation = Quaternion.identity;
            gohg.transform.localScale = Vector3.one;
            UIClubHistoryProfitLoss hhg = gohg.GetComponent<UIClubHistoryProfitLoss>();
            hhg.initPor(hg, 0);
            gohg.SetActive(true);
            koal++;
        }

        // PLO and NLO share one entry, so either count alone is enough to create it.
        if (hg.games_plo + hg.games_nlo > 0)
        {
            GameObject gonl = GameObject.Instantiate(goProfitLoss) as GameObject;
            gonl.transform.parent = grid.transform;
            gonl.transform.localPosition = Vector3.zero;
            gonl.transform.localRotation = Quaternion.identity;
            gonl.transform.localScale = Vector3.one;
            UIClubHistoryProfitLoss hnl = gonl.GetComponent<UIClubHistoryProfitLoss>();
            hnl.initPor(hg, 1);
            gonl.SetActive(true);
            koal++;
        }       

        // koal counts created entries (0, 1 or 2); growth only happens when both exist.
        if (koal >= 2)
        {
            us_Line.height += 60;
            BoxCollider bc = gameObject.GetComponent<BoxCollider>();
            if (bc)
            {
                // Shifting the center down by half the size growth keeps the top edge fixed: size
                // grows by 70 and center moves by 35, so only the bottom extends.
                bc.center = new Vector3(bc.center.x, bc.center.y - 35, bc.center.z);
                bc.size = new Vector3(bc.size.x, bc.size.y + 70, bc.size.z);
            }
        }

        // Lays out the zero, one or two entries just added.
        grid.Reposition();
    }
}
