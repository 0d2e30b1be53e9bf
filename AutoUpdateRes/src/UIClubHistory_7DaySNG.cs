/*
 * Fills the rows of a scrolling list with match history records. UpdateDraw stores the records,
 * sets up filler height and the placeholder, then passes the row count to the base class. The base
 * class then calls ResetItemData for each visible cell with an index into the stored list. _Show
 * clears the cells, which makes it call BaseOnEnable to rebuild the pool, and moves the scroll bar
 * back to the start. Update hands each frame to BaseUpdate.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using System;

public class UIClubHistory_7DaySNG : NGUIDynamicScrollBase
{
	public GameObject goBase;
    public GameObject NoneInfo;

    /// <summary>
    /// UpdateDraw replaces this with the caller's list, and ResetItemData reads it by index, so the
    /// list must hold every index that DataListCount allows.
    /// </summary>
    private List<HistoryRecord_Match> AllHistoryRecord = new List<HistoryRecord_Match>();

    public bool isFristIn = true;

    /// <summary>
    /// DataListCount is how the base class learns how many rows there are.
    /// </summary>
    public void RefreshData(int _count)
    {
        DataListCount = _count;
    }

    /// <summary>
    /// Receives a pooled cell and a data index, and fills the cell's labels from the record at that
    /// index.
    /// </summary>
    protected override void ResetItemData(GameObject go, int index)
    {
        if (go != null)
        {
            UIClubHistory_7DaySNG_Member cs = go.GetComponent<UIClubHistory_7DaySNG_Member>();
            if (cs != null)
            {
                HistoryRecord_Match h = AllHistoryRecord[index];
                // This name is replaced at the end of the method, so the time-based name is only
                // temporary.
                long t = 10000000000 - h.start_t;
                go.name = t.ToString();
                DateTime dt = Singleton<ServerTime>.Instance.GetDateTimeByTime32(h.start_t);
                // For example, 5 March at 09:07 gives "03-05" for the date and "09:07" for the
                // time.
                string strDate = string.Format("{0:D2}-{1:D2}", dt.Month, dt.Day);
                string strTime = string.Format("{0:D2}:{1:D2}", dt.Hour, dt.Minute);
                bool isAdd = false;
                // A date header is shown only when the day of the month differs from the row
                // above. This needs the list sorted newest first by start_t.
                if (index > 0)
                {
                    DateTime dt2 = Singleton<ServerTime>.Instance.GetDateTimeByTime32(AllHistoryRecord[index-1].start_t);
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
                    // DayOfWeek converts to 0 for Sunday up to 6 for Saturday, and that number
                    // indexes strWeekday.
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
                cs.iGameID = h.game_id;
                cs.lbRoomName.text = h.game_name;
                cs.lbBuyIn.text = h.buy_in.ToString();
                cs.lbBonus.text = h.bonus.ToString();
                // The ranking label shows player_num.
                cs.lbRanking.text = h.player_num.ToString();
                // The game type badge is hidden for Texas and shown for every other type.
                if (h.tp_type == TP_Type.TP_TEXAS)
                {
                    cs.spGameType.gameObject.SetActive(false);
                }
                else
                {
                    cs.spGameType.gameObject.SetActive(true);
                }
                // Repositions the rank table after the label text changes, because the widths may
                // have changed.
                cs.utRank.Reposition();
                go.SetActive(true);
                // initPor gets the whole record for anything the labels above do not cover.
                cs.initPor(h);
            }
            // A zero-padded index keeps child names in row order.
            go.name = string.Format("{0:D4}", index);
        }
    }


    /// <summary>
    /// ClearList always sets m_cellList to null, so every call here goes on to run BaseOnEnable.
    /// </summary>
    public void _Show()
    {
        isFristIn = false;
        ClearList();
        if (prefab)
        {
            prefab.SetActive(false);
        }
        if (m_cellList == null)
        {
            BaseOnEnable();
        }
        if (goBase)
        {
			UICustomScrollView s = goBase.GetComponent<UICustomScrollView>();
			if (s)
			{
				// Setting the value to 0 puts the bar back at its start.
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
    public void UpdateDraw(List<HistoryRecord_Match> clubList)
    {
        this.AllHistoryRecord = clubList;
        // This is reset so that a full list keeps no filler height from an earlier call.
        ListNoneNoneHeight = 0;
        // Fewer rows than a screen's worth gets filler and a placeholder from UIAnim.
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
            // A list that fills the screen does not show the placeholder.
            NoneInfo.SetActive(false);
        }
        RefreshData(clubList.Count);
    }

    void Update()
    {
        BaseUpdate();
    }

    /// <summary>
    /// Destroys each pooled cell and sets the pool to null, which is how _Show knows to rebuild it.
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
