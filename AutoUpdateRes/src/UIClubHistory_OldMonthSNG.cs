/*
 * Builds the list of past-month sit-and-go records from a club history response, reading
 * data.info_sng. _Show destroys the previous rows, adds one row per entry, sums the line heights,
 * and hands the total to UIAnim on GameFramework to toggle the empty placeholder. The table is
 * repositioned 0.2 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
public class UIClubHistory_OldMonthSNG : MonoBehaviour {
    /// <summary>
    /// 大列表
    /// </summary>
    public UIPanel panel_OldMonth_PT;
    /// <summary>
    /// item父脚本
    /// </summary>
    public UITable Table_Old_M_Panel;
    //PT_item项
    public GameObject goOld_M_Item;
    /// <summary>
    /// 暂无项
    /// </summary>
    public GameObject goNoneInfo;
    //list
    List<GameObject> mOldList = new List<GameObject>();

	// Use this for initialization
	void Start () {
        // The template stays hidden; only the clones made in AddOldItem are switched on.
        goOld_M_Item.SetActive(false);	
	}
    public void _Show(GetClubHistoryRecordGeneral_Res data)
    {
        foreach (GameObject obj in mOldList)
        {
            if (obj != null)
            {
                obj.SetActive(false);
                GameObject.Destroy(obj);
            }
        }
        mOldList.Clear();

        float allHeight = 0;

        foreach (ClubRecordGeneral_SNG t in data.info_sng)
        {
            allHeight += AddOldItem(t);
        }

        //无项时
        GameObject go0 = GameObject.Find("GameFramework");
        UIAnim anim0 = go0.GetComponent<UIAnim>();
        anim0.UpdateNoneObj1(allHeight, panel_OldMonth_PT.GetComponent<UIPanel>().baseClipRegion, goNoneInfo, 0);

        // Delayed so the rows destroyed above, which are only removed at the end of the frame, are
        // out of the layout.
        Invoke("ReSetPos", 0.2f);
    }
    public void ReSetPos()
    {
        Table_Old_M_Panel.Reposition();
    }
    private float AddOldItem(ClubRecordGeneral_SNG t)
    {
        GameObject go = Instantiate(goOld_M_Item) as GameObject;
        string monthStr = string.Format("{0}{1:D2}", t.year, t.month);
        // The year plus a two-digit month forms one number that grows with time, so subtracting it
        // gives later months smaller names.
        go.name = (1000000 - int.Parse(monthStr)).ToString();
        go.transform.parent = Table_Old_M_Panel.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        UIClubHistory_OldMonthSNG_Member Item = go.GetComponent<UIClubHistory_OldMonthSNG_Member>();
        Item.initPor(t);
        go.SetActive(true);
        mOldList.Add(go);
        // Read after initPor, which adds 90 when the row holds two entries.
        return Item.us_Line.height;
    }
}
