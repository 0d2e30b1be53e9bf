/*
 * Fills one month row of the cash-game history. It sets the month and year labels, then clones the
 * hidden goProfitLoss template into the grid once for Texas and once for Omaha. A clone is made
 * only for a game type with games played that month. When both appear, the row's line and collider
 * grow to fit the second bar.
 */
using UnityEngine;

public class UIMe_History_OldMonthPT_Member : MonoBehaviour
{
    public UILabel ul_Month;
    public UILabel ul_Year;
    public UISprite us_Line;
    public UIGrid grid;
    public GameObject goProfitLoss;

    public void initPor(GameProtocol.RoleRecordGeneral hg, int tMax)
    {
        goProfitLoss.SetActive(false);
        ul_Month.text = hg.month.ToString();
        // Two-digit months get tighter letter spacing.
        if (hg.month > 9)
        {
            ul_Month.spacingX = -5;
        }
        ul_Year.text = hg.year.ToString();

        int tNum = 0;
        // Each clone is set up by UIMe_HistoryProfitLoss before it is activated; flag 0 selects
        // Texas and 1 selects Omaha.
        if (hg.games_holdem > 0)
        {
            GameObject goDouble = GameObject.Instantiate(goProfitLoss) as GameObject;
            goDouble.transform.parent = grid.transform;
            goDouble.transform.localPosition = Vector3.zero;
            goDouble.transform.localRotation = Quaternion.identity;
            goDouble.transform.localScale = Vector3.one;

            UIMe_HistoryProfitLoss mDouble = goDouble.GetComponent<UIMe_HistoryProfitLoss>();
            if (mDouble)
            {
                mDouble.initPor(hg,0,tMax);
            }
            goDouble.SetActive(true);
            tNum++;
        }
        if (hg.games_plo + hg.games_nlo > 0)
        {
            GameObject goCharge = GameObject.Instantiate(goProfitLoss) as GameObject;
            goCharge.transform.parent = grid.transform;
            goCharge.transform.localPosition = Vector3.zero;
            goCharge.transform.localRotation = Quaternion.identity;
            goCharge.transform.localScale = Vector3.one;
            UIMe_HistoryProfitLoss mCharge = goCharge.GetComponent<UIMe_HistoryProfitLoss>();
            if (mCharge)
            {
                mCharge.initPor(hg,1,tMax);
            }
            goCharge.SetActive(true);
            tNum++;
        }
        // With two bars the line grows 70 units. The collider grows 70 and its center moves down
        // 35, half of the growth, so its top edge stays put and it extends only downward. The
        // parent list sums the grown height.
        if (tNum >= 2)
        {
            us_Line.height += 70;
            BoxCollider boxCollider = gameObject.GetComponent<BoxCollider>();
            if (boxCollider)
            {
                boxCollider.center = new Vector3(boxCollider.center.x, boxCollider.center.y - 35f, boxCollider.center.z);
                boxCollider.size = new Vector3(boxCollider.size.x, boxCollider.size.y + 70f, boxCollider.size.z);
            }
        }
        grid.Reposition();
    }
}
