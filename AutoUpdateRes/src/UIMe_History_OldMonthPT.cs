/*
 * Builds the monthly cash-game history list from a server response. Every call first destroys the
 * month rows made by the previous call. It then finds one bar scale for all months and creates a
 * row per month, adding up the rows' line heights. It passes the total height to UIAnim to handle
 * the empty-state placeholder, and finally repositions the table. Each month row builds its own
 * Texas and Omaha bars.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMe_History_OldMonthPT : MonoBehaviour
{
    public UIPanel panel_OldMonth_PT;
    public UITable Table_Old_M_Panel;
    public GameObject goOld_M_Item;
    public GameObject goNoneInfo;
    List<GameObject> mOldList = new List<GameObject>();

    public void _Show(GameProtocol.GetRoleHistoryRecordGeneral_Res data)
    {
        goOld_M_Item.SetActive(false);
        foreach (GameObject go in mOldList)
        {
            if (go != null)
            {
                go.SetActive(false);
                Destroy(go);
            }
        }
        mOldList.Clear();

        float tHeight = 0f;
        int tMax = 0;
        // tMax is the largest absolute profit of either game type over all months, so bars in
        // every row share one scale and the largest reaches full length.
        foreach (GameProtocol.RoleRecordGeneral hg in data.info)
        {
            int tHoldem = System.Math.Abs(hg.profit_holdem);
            int tOmaha = System.Math.Abs(hg.profit_plo + hg.profit_nlo);
            if (tHoldem > tMax)
            {
                tMax = tHoldem;
            }
            if (tOmaha > tMax)
            {
                tMax = tOmaha;
            }
        }
        // The 10000 floor keeps small results from filling the bar and keeps the divisor used for
        // bar width above zero.
        if (tMax < 10000)
        {
            tMax = 10000;
        }
        foreach (GameProtocol.RoleRecordGeneral hg in data.info)
        {
            tHeight += AddOldItem(hg,tMax);
        }

        GameObject objAnim = GameObject.Find("GameFramework");
        UIAnim animGame = objAnim.GetComponent<UIAnim>();
        animGame.UpdateNoneObj1(tHeight, panel_OldMonth_PT.baseClipRegion, goNoneInfo);
        Table_Old_M_Panel.Reposition();
    }

    float AddOldItem(GameProtocol.RoleRecordGeneral t,int tMax)
    {
        GameObject goOld_M = GameObject.Instantiate(goOld_M_Item) as GameObject;
        // Month is padded to two digits to make a six-digit year-month number. The name is 1000000
        // minus that number, so later months get smaller names. The height returned already
        // includes any extra height the row added for a second bar.
        string strDate = string.Format("{0}{1:D2}", t.year, t.month);
        goOld_M.name = (1000000 - int.Parse(strDate)).ToString();
        goOld_M.transform.parent = Table_Old_M_Panel.transform;
        goOld_M.transform.localPosition = Vector3.zero;
        goOld_M.transform.localRotation = Quaternion.identity;
        goOld_M.transform.localScale = Vector3.one;

        UIMe_History_OldMonthPT_Member mOld_Member = goOld_M.GetComponent<UIMe_History_OldMonthPT_Member>();
        mOld_Member.initPor(t,tMax);
        goOld_M.SetActive(true);
        mOldList.Add(goOld_M);

        return mOld_Member.us_Line.height;
    }
}
