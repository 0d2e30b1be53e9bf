/*
 * Builds the monthly tournament history list from the info_sng part of the server response. Each
 * call destroys the month rows from the previous call. It then derives one shared bar scale and
 * adds a row per month while summing row heights. It hands that total to UIAnim for the
 * empty-state placeholder, and finally repositions the table. Each month row creates its own Texas
 * and Omaha bars.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMe_History_OldMonthSNG : MonoBehaviour
{
    public UIPanel panel_OldMonth_SNG;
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
        foreach (GameProtocol.RoleRecordGeneral_SNG hg in data.info_sng)
        {
            // The scale uses the absolute value of buy-in plus bonus for each game type, while
            // each bar's width uses bonus minus buy-in. A bar can therefore reach full length only
            // when one of the two values is zero.
            int tHoldem = System.Math.Abs(hg.buy_in_holdem + hg.bonus_holdem);
            int tOmaha = System.Math.Abs(hg.buy_in_plo + hg.bonus_plo + hg.buy_in_nlo + hg.bonus_nlo);
            if (tHoldem > tMax)
            {
                tMax = tHoldem;
            }
            if (tOmaha > tMax)
            {
                tMax = tOmaha;
            }
        }
        // A floor of 10000 keeps tMax positive and keeps small amounts from filling the bar.
        if (tMax < 10000)
        {
            tMax = 10000;
        }
        foreach (GameProtocol.RoleRecordGeneral_SNG hg in data.info_sng)
        {
            tHeight += AddOldItem(hg,tMax);
        }

        GameObject objAnim = GameObject.Find("GameFramework");
        UIAnim animGame = objAnim.GetComponent<UIAnim>();
        // The summed heights include the extra 128 units that a month row adds when it shows both
        // game types.
        animGame.UpdateNoneObj1(tHeight, panel_OldMonth_SNG.baseClipRegion, goNoneInfo);
        Table_Old_M_Panel.Reposition();
    }

    float AddOldItem(GameProtocol.RoleRecordGeneral_SNG t,int tMax)
    {
        GameObject goOld_M = GameObject.Instantiate(goOld_M_Item) as GameObject;
        string strDate = string.Format("{0}{1:D2}", t.year, t.month);
        goOld_M.name = (1000000 - int.Parse(strDate)).ToString();
        goOld_M.transform.parent = Table_Old_M_Panel.transform;
        goOld_M.transform.localPosition = Vector3.zero;
        goOld_M.transform.localRotation = Quaternion.identity;
        goOld_M.transform.localScale = Vector3.one;

        UIMe_History_OldMonthSNG_Member mOld_Member = goOld_M.GetComponent<UIMe_History_OldMonthSNG_Member>();
        mOld_Member.initPor(t,tMax);
        goOld_M.SetActive(true);
        mOldList.Add(goOld_M);

        return mOld_Member.us_Line.height;
    }
}
