/*
 * Scrolling list of 7-day holdem records, built on NGUIDynamicScrollBase. UpdateDraw stores the
 * record list, sizes the filler shown under a short list, and sets DataListCount through
 * RefreshData. ResetItemData fills one row GameObject from the record at its index. _Show destroys
 * the existing rows, resets the scroll bar and reruns the base setup. Update forwards each frame
 * to BaseUpdate.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using System;

public class UIClubHistory_7DayPT : NGUIDynamicScrollBase
{
	public GameObject goBase;
    public GameObject NoneInfo;

    /// <summary>
    /// Holds the list passed to UpdateDraw, which UIClubHistory has already sorted newest first.
    /// </summary>
    private List<HistoryRecord_InClub> AllHistoryRecord = new List<HistoryRecord_InClub>();

    /// <summary>
    /// Stays true until the first _Show; UIClubHistory reads it to decide whether to call _Show
    /// before UpdateDraw.
    /// </summary>
    public bool isFristIn = true;

    public void RefreshData(int _count)
    {
        DataListCount = _count;
    }

    protected override void ResetItemData(GameObject go, int index)
    {
        if (go != null)
        {
            UIClubHistory_7DayPT_Member cs = go.GetComponent<UIClubHistory_7DayPT_Member>();
            if (cs != null)
            {
                HistoryRecord_InClub h = AllHistoryRecord[index];
                long t = 10000000000 - h.time;
                go.name = t.ToString();
                DateTime dt = Singleton<ServerTime>.Instance.GetDateTimeByTime32(h.time);
                string strDate = string.Format("{0:D2}-{1:D2}", dt.Month, dt.Day);
                string strTime = string.Format("{0:D2}:{1:D2}", dt.Hour, dt.Minute);
                bool isAdd = false;
                // A row shows the weekday and date only when it is the first row or its day
                // differs from the previous row's. For example, two games at 14:00 and 09:00 on
                // the same day leave the second row's heading blank.
                if (index > 0)
                {
                    DateTime dt2 = Singleton<ServerTime>.Instance.GetDateTimeByTime32(AllHistoryRecord[index-1].time);
                    if (dt.Day != dt2.Day)
                    {
                        isAdd = true;
                    }
                    else
                    {
                        isAdd = false;
                    }
                }
                else
                {
                    isAdd = true;
                }
                if (isAdd)
                {
                    // DayOfWeek converts to 0 through 6 with Sunday as 0, which matches the
                    // strWeekday order.
                    int t5 = Convert.ToInt32(dt.DayOfWeek);
                    if (t5 >= 0 && t5 < 7)
                    {
                        cs.lbWeekday.text = UIClubHistory.strWeekday[t5];
                    }
                    cs.lbDate.text = strDate;
                }
                else
                {
                    cs.lbWeekday.text = string.Empty;
                    cs.lbDate.text = string.Empty;
                }

                cs.lbTime.text = strTime;
                cs.iGameID = h.id;
                cs.lbRoomName.text = h.room_name;
                cs.lbDesc.text = h.sb.ToString() + "/" + h.bb.ToString();
                // Divides duration by 60, so a duration of 90 displays as "1.5h".
                float _f = h.duration / 60f;
                cs.lbTimes.text = _f.ToString() + "h";
                cs.lbHandsNum.text = h.hands.ToString() + StringUtility.Localize(40010054, "手");
                // The game type marker is hidden for holdem and shown for any other game type.
                if (h.game_type == GameType.GT_HOLDEM)
                {
                    cs.spGameType.gameObject.SetActive(false);
                }
                else
                {
                    cs.spGameType.gameObject.SetActive(true);
                }
                go.SetActive(true);
                cs.initPor(h);
            }
            // Renames the row to its index padded to four digits, e.g. 7 becomes "0007".
            go.name = string.Format("{0:D4}", index);
        }
    }


    public void _Show()
    {
        isFristIn = false;
        ClearList();
        if (prefab)
        {
            prefab.SetActive(false);
        }
        // ClearList always leaves m_cellList null, so the base setup reruns on every _Show.
        if (m_cellList == null)
        {
            BaseOnEnable();
        }
        if (goBase)
        {
			UICustomScrollView s = goBase.GetComponent<UICustomScrollView>();
			if (s)
			{
				// Returns the scroll bar to 0 so that a redrawn list starts at the top.
				s.verticalScrollBar.value = 0;
			}

            // 清空滑动
            UIPanel p = goBase.GetComponent<UIPanel>();
            if(p)
            {
                Vector4 v4 = p.finalClipRegion;
                v4.x = 0;
                p.finalClipRegion.Scale(v4);
            }
        }
    }
    public void UpdateDraw(List<HistoryRecord_InClub> clubList)
    {
        this.AllHistoryRecord = clubList;
        ListNoneNoneHeight = 0;
        // With fewer records than m_maxLine, the UIAnim on the "GameFramework" object places
        // NoneInfo and returns the filler height; a full list just hides NoneInfo.
        if(clubList.Count < m_maxLine)
        {
            GameObject preFab = GameObject.Find("GameFramework");
            UIAnim cs_Anim = preFab.GetComponent<UIAnim>();
            if (cs_Anim)
            {
                ListNoneNoneHeight = cs_Anim.UpdateNoneObj(clubList.Count, grid, NoneInfo);
            }
        }
        else
        {
            NoneInfo.SetActive(false);
        }
        RefreshData(clubList.Count);
    }

    void Update()
    {
        BaseUpdate();
    }

    /// <summary>
    /// Destroys every row object and nulls m_cellList, which is what makes _Show rerun
    /// BaseOnEnable.
    /// </summary>
    public void ClearList()
    {
        if(m_cellList != null)
        {
            foreach(GameObject item in m_cellList)
            {
                Destroy(item.gameObject);
            }
            m_cellList = null;
        }
    }
}
