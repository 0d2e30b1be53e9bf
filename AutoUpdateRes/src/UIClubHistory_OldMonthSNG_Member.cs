/*
 * Fills one sit-and-go month row with month and year labels, then clones the hidden goProfitLoss
 * template into the grid. One clone is for hold'em tournaments (mode 0) and one for PLO and NLO
 * combined (mode 1), each only when its count is positive. With both present, the line sprite and
 * collider grow so the list's summed height and the tap area include the second entry.
 */
using UnityEngine;
using GameProtocol;
public class UIClubHistory_OldMonthSNG_Member : MonoBehaviour {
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

    public void initPor(ClubRecordGeneral_SNG hg)
    {
        // Hidden so only the configured clones show; each clone is activated explicitly.
        goProfitLoss.SetActive(false);
        ul_Month.text = hg.month.ToString();
        // Months 10 to 12 have two digits and get tighter spacing.
        if (hg.month > 9)
        {
            ul_Month.spacingX = -5;
        }
        ul_Year.text = hg.year.ToString();

        int koal = 0;
        if (hg.num_holdem > 0)
        {
            GameObject gosng = GameObject.Instantiate(goProfitLoss) as GameObject;
            gosng.transform.parent = grid.transform;
            gosng.transform.localPosition = Vector3.zero;
            gosng.transform.localRotation = Quaternion.identity;
            gosng.transform.localScale = Vector3.one;
            UIClubHistoryProfitLoss_SNG hsng = gosng.GetComponent<UIClubHistoryProfitLoss_SNG>();
            hsng.initPor(hg, 0);
            gosng.SetActive(true);
            koal++;
        }

        // Either PLO or NLO alone makes this entry, since they are summed.
        if (hg.num_plo + hg.num_nlo > 0)
        {
            GameObject go3 = GameObject.Instantiate(goProfitLoss) as GameObject;
            go3.transform.parent = grid.transform;
            go3.transform.localPosition = Vector3.zero;
            go3.transform.localRotation = Quaternion.identity;
            go3.transform.localScale = Vector3.one;
            UIClubHistoryProfitLoss_SNG hProfitLoss = go3.GetComponent<UIClubHistoryProfitLoss_SNG>();
            hProfitLoss.initPor(hg, 1);
            go3.SetActive(true);
            koal++;
        }

        // Growth applies only when both entries were created.
        if (koal >=2)
        {
            us_Line.height += 90;
            BoxCollider bc = gameObject.GetComponent<BoxCollider>();
            if (bc)
            {
                // Center moves down by half the size growth: size +90 and center -45 keep the top
                // edge where it was.
                bc.center = new Vector3(bc.center.x, bc.center.y - 45, bc.center.z);
                bc.size = new Vector3(bc.size.x, bc.size.y + 90, bc.size.z);
            }
        }

        // Places the entries just added inside the row.
        grid.Reposition();
    }
}
