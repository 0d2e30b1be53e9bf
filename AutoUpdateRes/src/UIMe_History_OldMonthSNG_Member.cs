/*
 * Fills one month row of the tournament history. It sets the month and year labels, then clones
 * the hidden goProfitLoss template into the grid for each game type with tournaments that month.
 * Each clone is set up by UIMe_HistoryProfitLoss_SNG and then activated. When both game types are
 * present, the row's line and collider grow to fit the second, taller bar.
 */
using UnityEngine;

public class UIMe_History_OldMonthSNG_Member : MonoBehaviour
{
    public UILabel ul_Month;
    public UILabel ul_Year;
    public UISprite us_Line;
    public UIGrid grid;
    public GameObject goProfitLoss;

    public void initPor(GameProtocol.RoleRecordGeneral_SNG hg, int tMax)
    {
        goProfitLoss.SetActive(false);
        ul_Month.text = hg.month.ToString();
        if (hg.month > 9)
        {
            ul_Month.spacingX = -5;
        }
        ul_Year.text = hg.year.ToString();

        int tNum = 0;
        // Texas is included when num_holdem is positive, and Omaha when the plo and nlo counts add
        // up to more than zero.
        if (hg.num_holdem > 0)
        {
            GameObject goDouble = GameObject.Instantiate(goProfitLoss) as GameObject;
            goDouble.transform.parent = grid.transform;
            goDouble.transform.localPosition = Vector3.zero;
            goDouble.transform.localRotation = Quaternion.identity;
            goDouble.transform.localScale = Vector3.one;

            UIMe_HistoryProfitLoss_SNG mDouble = goDouble.GetComponent<UIMe_HistoryProfitLoss_SNG>();
            if (mDouble)
            {
                mDouble.initPor(hg,0,tMax);
            }
            goDouble.SetActive(true);
            tNum++;
        }
        if (hg.num_plo + hg.num_nlo > 0)
        {
            GameObject goCharge = GameObject.Instantiate(goProfitLoss) as GameObject;
            goCharge.transform.parent = grid.transform;
            goCharge.transform.localPosition = Vector3.zero;
            goCharge.transform.localRotation = Quaternion.identity;
            goCharge.transform.localScale = Vector3.one;
            UIMe_HistoryProfitLoss_SNG mCharge = goCharge.GetComponent<UIMe_HistoryProfitLoss_SNG>();
            if (mCharge)
            {
                mCharge.initPor(hg,1,tMax);
            }
            goCharge.SetActive(true);
            tNum++;
        }
        // With two bars the line grows 128 units. The collider grows 128 and its center moves down
        // 64, half of the growth, so its top edge stays fixed and it extends only downward.
        if (tNum >= 2)
        {
            us_Line.height += 128;
            BoxCollider boxCollider = gameObject.GetComponent<BoxCollider>();
            if (boxCollider)
            {
                boxCollider.center = new Vector3(boxCollider.center.x, boxCollider.center.y - 64f, boxCollider.center.z);
                boxCollider.size = new Vector3(boxCollider.size.x, boxCollider.size.y + 128f, boxCollider.size.z);
            }
        }
        grid.Reposition();
    }
}
