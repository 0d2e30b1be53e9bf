/*
 * Drives a recycled vertical scroll list of recent cash-game records on top of
 * NGUIDynamicScrollBase. UpdateDraw stores the record list, sizes the empty-state filler, and sets
 * DataListCount. The base class then calls ResetItemData to fill each visible cell from
 * AllHistoryRecord by index. _Show clears the old cells, rebuilds them through BaseOnEnable and
 * scrolls back to the top. Update passes every frame to BaseUpdate.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UIMe_History_7DayPT : NGUIDynamicScrollBase
{
    public GameObject goBase;
    public GameObject NoneInfo;
    /// <summary>
    /// Holds the list passed to UpdateDraw by reference. Cell filling indexes it directly, so it
    /// must hold at least DataListCount items.
    /// </summary>
    List<GameProtocol.HistoryRecord> AllHistoryRecord = new List<GameProtocol.HistoryRecord>();

	/// <summary>
	/// The base scroller reads DataListCount to decide how many rows exist.
	/// </summary>
	public void RefreshData(int _count)
    {
        DataListCount = _count;
    }

    protected override void ResetItemData(GameObject go, int index)
    {
        if (go != null)
        {
            UIMe_History_7DayPT_Member member = go.GetComponent<UIMe_History_7DayPT_Member>();
            if (member != null)
            {
                // index comes from the base scroller and is expected to be within the current
                // list.
                GameProtocol.HistoryRecord historyInfo = AllHistoryRecord[index];
                long num = (10000000000 - historyInfo.time);
                go.name = num.ToString();
                System.DateTime _date = Singleton<ServerTime>.Instance.GetDateTimeByTime32(historyInfo.time);
                string strDate = string.Format("{0:D2}-{1:D2}", _date.Month, _date.Day);
                string strTime = string.Format("{0:D2}:{1:D2}", _date.Hour, _date.Minute);
                bool bShowDate = false;

                // A weekday and date header appears on the first row, and on any row whose day of
                // month differs from the row above. Rows on the same day as the one above leave
                // both labels empty, which groups a day's games under a single header.
                if (index > 0)
                {
                    System.DateTime _dateOld = Singleton<ServerTime>.Instance.GetDateTimeByTime32(AllHistoryRecord[index - 1].time);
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
                    // DayOfWeek converts to 0 for Sunday through 6 for Saturday, which indexes the
                    // weekday names in UIMe_History.strWeekday.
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

                // A non-empty club name adds a club suffix to the time; otherwise the quick-game
                // suffix is added.
                if (historyInfo.club_name != string.Empty)
                {
                    strTime += string.Format(StringUtility.Localize(40010052," (来自{0}俱乐部)"), historyInfo.club_name);
                }
                else
                {
                    strTime += StringUtility.Localize(40010053," (来自快速局)");
                }
                member.lbTime.text = strTime;

                member.iGameID = historyInfo.id;
                member.lbRoomName.text = historyInfo.room_name;
                member.lbDesc.text = historyInfo.sb.ToString() + "/" + historyInfo.bb.ToString();
                // Duration is divided by 60 to show hours, so 90 displays as "1.5h".
                float fHours = historyInfo.duration / 60f;
                member.lbTimes.text = fHours.ToString() + "h";
                member.lbHandsNum.text = historyInfo.hands.ToString() + StringUtility.Localize(40010054,"手");
                
                if (historyInfo.game_type == GameProtocol.GameType.GT_HOLDEM)
                {
                    member.spGameType.gameObject.SetActive(false);
                }
                else
                {
                    member.spGameType.gameObject.SetActive(true);
                }

                string strResult = string.Empty;
                // A negative amount shows an explicit "-" before the currency text of its absolute
                // value. Zero shows a plain grey "0".
                if (historyInfo.gain_loss > 0)
                {
                    strResult = "+" + StringUtility.ToCurrency(historyInfo.gain_loss);
                    member.lbResult.color = new Color(230 / 255f, 81 / 255f, 81 / 255f);
                }
                else if (historyInfo.gain_loss == 0)
                {
                    strResult = "0";
                    member.lbResult.color = Color.gray;
                }
                else
                {
                    strResult = "-" + StringUtility.ToCurrency(Mathf.Abs(historyInfo.gain_loss));
                    member.lbResult.color = new Color(88 / 255f, 214 / 255f, 141 / 255f);
                }
                member.lbResult.text = strResult;

                go.SetActive(true);
                member.initPor(historyInfo);
            }
            // Every cell ends up named by its four-digit index, so index 7 becomes "0007",
            // replacing the time-based name set earlier.
            go.name = string.Format("{0:D4}", index);
        }
    }

    /// <summary>
    /// ClearList sets m_cellList to null, which makes the following check rebuild the cells through
    /// BaseOnEnable. The template prefab is hidden first, and the scroll bar is reset to the top.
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
    /// The list is stored before the count is set, so cells filled for the new count read the new
    /// records. With fewer records than m_maxLine, UIAnim on the GameFramework object returns the
    /// filler height and handles NoneInfo. With a full page, NoneInfo is hidden.
    /// </summary>
    public void UpdateDraw(List<GameProtocol.HistoryRecord> clubList)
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
    /// Destroys every cell object and sets the list to null so _Show knows to rebuild.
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
