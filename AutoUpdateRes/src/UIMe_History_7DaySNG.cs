/*
 * Drives a recycled vertical scroll list of recent tournament records on top of
 * NGUIDynamicScrollBase. It follows the same flow as the cash-game list: UpdateDraw stores the
 * records and sets DataListCount, the base class calls ResetItemData to fill each visible cell by
 * index, _Show rebuilds and rewinds, and Update forwards to BaseUpdate. The cells show buy-in,
 * bonus, finishing place and creator portrait instead of cash results. Dates come from each
 * record's start_t.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UIMe_History_7DaySNG : NGUIDynamicScrollBase
{
    /// <summary>
    /// Assigned by reference in UpdateDraw and read by index in ResetItemData.
    /// </summary>
    List<GameProtocol.HistoryRecord_Match> AllHistoryRecord = new List<GameProtocol.HistoryRecord_Match>();
    public GameObject goBase;
    public GameObject NoneInfo;

    public void RefreshData(int _count)
    {
        DataListCount = _count;
    }

    protected override void ResetItemData(GameObject go, int index)
    {
        if (go != null)
        {
            UIMe_History_7DaySNG_Member member = go.GetComponent<UIMe_History_7DaySNG_Member>();
            if (member != null)
            {
                // The record's start time drives both the time label and the day-header grouping
                // below.
                GameProtocol.HistoryRecord_Match historyInfo = AllHistoryRecord[index];
                long num = (10000000000 - historyInfo.start_t);
                go.name = num.ToString();
                System.DateTime _date = Singleton<ServerTime>.Instance.GetDateTimeByTime32(historyInfo.start_t);
                string strDate = string.Format("{0:D2}-{1:D2}", _date.Month, _date.Day);
                string strTime = string.Format("{0:D2}:{1:D2}", _date.Hour, _date.Minute);
                bool bShowDate = false;

                // A weekday and date header appears on the first row, and on any row whose day of
                // month differs from the previous record's. Rows on the same day as the one above
                // get empty header labels.
                if (index > 0)
                {
                    System.DateTime _dateOld = Singleton<ServerTime>.Instance.GetDateTimeByTime32(AllHistoryRecord[index - 1].start_t);
                    if (_date.Day != _dateOld.Day)
                    {
                        bShowDate = true;
                    }
                    else
                    {
                        bShowDate = false;
                    }
                }
                else
                {
                    bShowDate = true;
                }

                if (bShowDate)
                {
                    int num1 = System.Convert.ToInt32(_date.DayOfWeek);
                    if (num1 >= 0 && num1 < 7)
                    {
                        member.lbWeekday.text = UIMe_History.strWeekday[num1];
                    }
                    member.lbDate.text = strDate;
                }
                else
                {
                    member.lbWeekday.text = string.Empty;
                    member.lbDate.text = string.Empty;
                }

                // A club suffix is added only when club_info exists and has a non-zero club_id;
                // otherwise the quick-game suffix is used.
                if (historyInfo.club_info != null && historyInfo.club_info.club_id != 0)
                {
                    strTime += string.Format(StringUtility.Localize(40010052," (来自{0}俱乐部)"), historyInfo.club_info.club_name);
                }
                else
                {
                    strTime += StringUtility.Localize(40010053," (来自快速局)");
                }
                member.lbTime.text = strTime;

                member.iGameID = historyInfo.game_id;
                member.lbRoomName.text = historyInfo.game_name;

                member.lbBuyIn.text = historyInfo.buy_in.ToString();
                member.lbBonus.text = historyInfo.bonus.ToString();

                // A place is shown only when both buy_num and ranking are positive; otherwise it
                // is "-". For example, ranking 3 of 9 players shows "3/9", and buy_num 0 shows
                // "-/9".
                int tNum = 0;
                if (historyInfo.buy_num > 0 && historyInfo.ranking > 0)
                {
                    tNum = historyInfo.ranking;
                }
                else
                {
                    tNum = 0;
                }
                member.lbRanking.text = (tNum <= 0 ? "-" : tNum.ToString()) + "/" + historyInfo.player_num;

                if (historyInfo.tp_type == GameProtocol.TP_Type.TP_TEXAS)
                {
                    member.spGameType.gameObject.SetActive(false);
                }
                else
                {
                    member.spGameType.gameObject.SetActive(true);
                }

                // The table is re-laid-out after the label texts change, so items with new widths
                // are spaced again.
                member.utRank.Reposition();

                go.SetActive(true);
                member.initPor(historyInfo);
            }
            // Every cell ends up named by its four-digit index, replacing the time-based name set
            // above.
            go.name = string.Format("{0:D4}", index);
        }
    }

    /// <summary>
    /// ClearList sets m_cellList to null, so the check that follows rebuilds the cells; then the
    /// scroll bar goes back to the top.
    /// </summary>
    public void _Show()
    {
        ClearList();
        if (prefab)
        {
            prefab.SetActive(false);
        }
        if (m_cellList == null)
            BaseOnEnable();
        if (goBase)
        {
            UICustomScrollView scroView = goBase.GetComponent<UICustomScrollView>();
            if (scroView)
            {
                scroView.verticalScrollBar.value = 0;
            }
            UIPanel panel = goBase.GetComponent<UIPanel>();
            if (panel)
            {
                Vector4 finalClip = panel.finalClipRegion;
                finalClip.x = 0;
                panel.finalClipRegion.Scale(finalClip);
            }
        }
    }

    /// <summary>
    /// With fewer records than m_maxLine, the filler height and the NoneInfo state come from
    /// UIAnim; otherwise NoneInfo is hidden. The count is set last, after the list is stored.
    /// </summary>
    public void UpdateDraw(List<GameProtocol.HistoryRecord_Match> clubList)
    {
        AllHistoryRecord = clubList;
        ListNoneNoneHeight = 0;
        if (clubList.Count < m_maxLine)
        {
            GameObject objAnim = GameObject.Find("GameFramework");
            UIAnim animGame = objAnim.GetComponent<UIAnim>();
            if (animGame)
            {
                ListNoneNoneHeight = animGame.UpdateNoneObj(clubList.Count, grid, NoneInfo);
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
    /// Destroys all cells and sets the list to null so _Show rebuilds them.
    /// </summary>
    public void ClearList()
    {
        if (m_cellList != null)
        {
            foreach (GameObject go in m_cellList)
            {
                Destroy(go.gameObject);
            }
            m_cellList = null;
        }
    }
}
