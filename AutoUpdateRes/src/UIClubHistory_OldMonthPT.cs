/*
 * Builds the list of past-month records from a club history response. _Show destroys the rows left
 * from the previous call, adds one row per entry in data.info, and sums the rows' line heights.
 * That total goes to the UIAnim on the GameFramework object, which toggles the empty placeholder,
 * and the table is repositioned 0.2 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
public class UIClubHistory_OldMonthPT : MonoBehaviour {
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
        // The template stays hidden; only its clones are switched on, in AddOldItem.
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

        foreach (ClubRecordGeneral t in data.info)
        {
            allHeight += AddOldItem(t);
        }

        //无项时
        GameObject go0 = GameObject.Find("GameFramework");
        UIAnim anim0 = go0.GetComponent<UIAnim>();
        anim0.UpdateNoneObj1(allHeight, panel_OldMonth_PT.GetComponent<UIPanel>().baseClipRegion, goNoneInfo, 0);

        // Destroy on the old rows only completes at the end of the frame, so repositioning right
        // away could still lay them out.
        Invoke("ReSetPos", 0.2f);
    }
    public void ReSetPos()
    {
        Table_Old_M_Panel.Reposition();
    }
    private float AddOldItem(ClubRecordGeneral t)
    {
        GameObject go = Instantiate(goOld_M_Item) as GameObject;
        string monthStr = string.Format("{0}{1:D2}", t.year, t.month);
        // The year followed by a two-digit month reads as one growing number, so a later month
        // gives a larger number and thus a smaller name.
        go.name = (1000000 - int.Parse(monthStr)).ToString();
        go.transform.parent = Table_Old_M_Panel.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        UIClubHistory_OldMonthPT_Member Item = go.GetComponent<UIClubHistory_OldMonthPT_Member>();
        Item.initPor(t);
        go.SetActive(true);
        mOldList.Add(go);
        // Read after initPor, which may have grown the line when two entries were added.
        return Item.us_Line.height;
    }
}
