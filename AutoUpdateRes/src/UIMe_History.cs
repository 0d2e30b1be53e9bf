/*
 * Match-history panel with two date pages, the last seven days and older months, chosen by one
 * slider, plus a game-type slider for normal (MT_TD), SNG and MTT. InitHistoryUi and
 * InitOldMonthHistoryUi set Date_type and send the matching request; OnPush and OnOldMonthPush
 * drop replies for the page not shown and hand data to child view components. Seven-day replies
 * are cached in m_Data, sorted newest first and filtered by SelectFilter, and the filter buttons
 * re-run OnPush on that cache. Slider releases snap the handle with Invoke, and two guard flags
 * swallow the change callback a snap done in code can raise.
 */
using UnityEngine;
using System.Collections.Generic;
 

public class UIMe_History : MonoBehaviour
{
    /// <summary>
    /// Values are stored in PlayerPrefs under "History_Filter" as 0, 1 and 2, and InitHistoryUi
    /// casts them back, so the order must stay.
    /// </summary>
    public enum eumFilterType
    { 
        ALL     = 0,           //全部对局
        ME_CRETE,              //我建的局
        ME_JOIN,               //参与的局
    }

    /// <summary>
    /// Static, so all instances share it; Start rebuilds it with index 0 as Sunday through 6 as
    /// Saturday, the same order as System.DayOfWeek.
    /// </summary>
    public static string[] strWeekday;

    /// <summary>
    /// Roots of the seven-day and older-months pages; InitHistoryUi puts the first at x = 0 and the
    /// second at x = 640, and the page-switch methods activate both before playing a slide
    /// animation.
    /// </summary>
    public GameObject goFrist7Day;
    public GameObject goFristOldMonth;

    public GameObject goFilter;
    public GameObject goTitle;

    //Slider状态
    public GameObject go7Day_PT;
    public GameObject go7Day_SNG;
    public GameObject goOldMonth_PT;
    public GameObject goOldMonth_SNG;

    /// <summary>
    /// Date slider: 0 is the seven-day page, 1 the older-months page, with 0.5 as the dividing
    /// point.
    /// </summary>
    public UISlider sdOldMonthOr7Day;
    public UILabel lbOldMonth;
    public UILabel lb7Day;
    Color cChoose = new Color(83f / 255f, 191f / 255f, 226f / 255f);
    Color cNotChoose = new Color(107f / 255f, 139f / 255f, 178f / 255f);
    /// <summary>
    /// When false, the next OnChooseDateType call only sets it back to true, skipping the recolor
    /// for a snap made in code.
    /// </summary>
    bool isChangeSlider = false;

    //无数据时显示
    public GameObject go7DayNoneData;
    public GameObject goOldMonthNoneData;

    //筛选条件
    public UILabel ul_Filter_Cur;
    public UILabel ul_Filter_All;
    public UILabel ul_Filter_MeCreate;
    public UILabel ul_Filter_MeJoin;
    eumFilterType SelectFilter = eumFilterType.ALL;

    /// <summary>
    /// OnPush acts only when this is 0 and OnOldMonthPush only when it is 1, so a late reply for
    /// the other page is dropped.
    /// </summary>
    int Date_type = 0;//0 七天 1 老记录
    /// <summary>
    /// Holds the last seven-day reply that got past the empty checks; its lists are sorted in
    /// place, and under the ALL filter the filtered lists are these same list objects.
    /// </summary>
    GameProtocol.GetHistoryRecord_Res m_Data = null;//筛选之前的数据
    eumFilterType old_SelectFilter = eumFilterType.ALL;//类型切换后原来的类型
    GameProtocol.MatchType old_MatchType;

    #region 筛选之后的数据
    /// <summary>
    /// Only the list for the current game type is replaced on each OnPush, so the other may still
    /// hold an earlier result; InitHistoryUi reads these counts to pick a view before the reply
    /// arrives.
    /// </summary>
    List<GameProtocol.HistoryRecord> Me_FilterData = new List<GameProtocol.HistoryRecord>();
    List<GameProtocol.HistoryRecord_Match> Me_MatchFilterData = new List<GameProtocol.HistoryRecord_Match>(); 
    #endregion

    //筛选列表
    public GameObject go7DayPT_Item;
    public GameObject go7DaySNG_Item;
    public GameObject goOldMonthPT_Item;
    public GameObject goOldMonthSNG_Item;

    //slider选择器
    public UISlider sdGameType;
    public UILabel lbNormal;
    public UILabel lbSNG;
    public UILabel lbMTT;
    public GameObject goTips1;
    public GameObject goTips2;
    Color NormalColor = new Color(107f / 255f, 139f / 255f, 178f / 255f);
    Color SelectColor = new Color(115f / 255f, 235f / 255f, 107f / 255f);//燕草绿
    Color cNotOpen    = new Color(50f / 255f, 64f / 255f, 83f / 255f, 0.4f);//不可选颜色
    //区间划分
    float fsdValue1 = 0.25f;
    float fsdValue2 = 0.75f;
    float fsdValueSNG = 0.5f;
    //事务
    bool bChangeGameTypeSlider = true;//游戏类型改变
    /// <summary>
    /// A closed type's label is drawn in cNotOpen, and releases in its band snap to an open type
    /// instead.
    /// </summary>
    bool bOpenSNG = true;//是否开启SNG
    bool bOpenMTT = false;//是否开启MTT
    GameProtocol.MatchType curGameType = GameProtocol.MatchType.MT_TD;//当前游戏类型

	void Start () 
	{
        strWeekday = null;
        strWeekday = new string[7];
        strWeekday[0] = StringUtility.Localize(50070009, "周日");
        strWeekday[1] = StringUtility.Localize(50070010, "周一");
        strWeekday[2] = StringUtility.Localize(50070011, "周二");
        strWeekday[3] = StringUtility.Localize(50070012, "周三");
        strWeekday[4] = StringUtility.Localize(50070013, "周四");
        strWeekday[5] = StringUtility.Localize(50070014, "周五");
        strWeekday[6] = StringUtility.Localize(50070015, "周六");

        // The filter menu and the four filter item roots start hidden.
        goTitle.SetActive(false);

        go7DayPT_Item.SetActive(false);
        go7DaySNG_Item.SetActive(false);
        goOldMonthPT_Item.SetActive(false);
        goOldMonthSNG_Item.SetActive(false);
    }

    public void InitHistoryUi(bool isAgainIn = false)
    {
        // A fresh entry resets both pages to their start positions, both sliders to 0 and the
        // filter to the saved choice (default 0, ALL); curGameType itself is not reset here.
        if (isAgainIn)
        {
            goFrist7Day.SetActive(true);
            goFristOldMonth.SetActive(false);
            Vector3 v = goFrist7Day.transform.localPosition;
            v.x = 0;
            goFrist7Day.transform.localPosition = v;
            v = goFristOldMonth.transform.localPosition;
            v.x = 640f;
            goFristOldMonth.transform.localPosition = v;

            sdOldMonthOr7Day.value = 0;
            sdGameType.value = 0;
            SelectFilter = (eumFilterType)PlayerPrefs.GetInt("History_Filter", 0);
        }
        goFilter.SetActive(false);
        go7DayNoneData.SetActive(false);

        // The view is chosen from the previous filtered result, so cached rows show at once and
        // OnPush replaces them when the reply comes.
        if (curGameType == GameProtocol.MatchType.MT_TD)
        {
            if (Me_FilterData.Count > 0)
            {
                go7DayNoneData.SetActive(false);
                go7Day_PT.SetActive(true);
                go7Day_SNG.SetActive(false);
            }
            else
            {
                go7DayNoneData.SetActive(true);
                go7Day_PT.SetActive(false);
                go7Day_SNG.SetActive(false);
            }

            sdGameType.value = 0;
        }
        else if (curGameType == GameProtocol.MatchType.MT_SNG)
        {
            if (Me_MatchFilterData.Count > 0)
            {
                go7DayNoneData.SetActive(false);
                go7Day_PT.SetActive(false);
                go7Day_SNG.SetActive(true);
            }
            else
            {
                go7DayNoneData.SetActive(true);
                go7Day_PT.SetActive(false);
                go7Day_SNG.SetActive(false);
            }

            sdGameType.value = fsdValueSNG;
        }

        // The game type goes both into the request and as the second argument of Send.
        NetUtility.Send(new GameProtocol.GetHistoryRecord_Req() { type = curGameType }, (int)curGameType);

        // Re-arms the date-slider callback and marks the seven-day page as current so OnPush
        // accepts the reply.
        isChangeSlider = true;
        Date_type = 0;
        FilterPromptUI();
    }

    public void InitOldMonthHistoryUi()
    {
        goFilter.SetActive(false);
        goOldMonthNoneData.SetActive(false);
        if (curGameType == GameProtocol.MatchType.MT_TD)
        {
            goOldMonth_PT.SetActive(true);
            goOldMonth_SNG.SetActive(false);
        }
        else if (curGameType == GameProtocol.MatchType.MT_SNG)
        {
            goOldMonth_PT.SetActive(false);
            goOldMonth_SNG.SetActive(true);
        }
        // Marks the older-months page as current, so OnOldMonthPush accepts the reply and OnPush
        // ignores later seven-day ones.
        NetUtility.Send(new GameProtocol.GetRoleHistoryRecordGeneral_Req() { type = curGameType }, (int)curGameType);
        Date_type = 1;
        FilterPromptUI();
    }

    //7天数据
    public void OnPush(GameProtocol.GetHistoryRecord_Res data)
    {
        // Also reached from the filter buttons with m_Data, which is null until a first non-empty
        // reply has been cached.
        if (data == null || Date_type == 1)
            return;

        if (curGameType == GameProtocol.MatchType.MT_TD)
        {
            // An empty list for the current type returns before caching, so m_Data keeps the
            // previous reply.
            if (data.record.Count <= 0)
            {
                go7Day_PT.SetActive(false);
                go7DayNoneData.SetActive(true);
                return;
            }
        }
        else if (curGameType == GameProtocol.MatchType.MT_SNG)
        {
            if (data.record_m.Count <= 0)
            {
                go7Day_SNG.SetActive(false);
                go7DayNoneData.SetActive(true);
                return;
            }
        }
       
        // The filter menu button is shown only once there is data to filter.
        goFilter.SetActive(true);
        #region 数据不更新
        // A re-run on the stored reply with the same filter and game type is not rebuilt. A fresh
        // reply is always rebuilt.
        if (m_Data != null)
        {
            if (curGameType == GameProtocol.MatchType.MT_TD)
            {
                // The filter buttons pass m_Data itself, so a changed SelectFilter fails this
                // check and rebuilds, while repeating the same choice only refreshes the no-data
                // state.
                if (object.ReferenceEquals(data, m_Data) && SelectFilter == old_SelectFilter && 
                    old_MatchType == curGameType)
                {
                    if (Me_FilterData.Count <= 0)
                    {
                        go7Day_PT.SetActive(false);
                        go7DayNoneData.SetActive(true);
                    }
                    return;
                }
            }
            else if (curGameType == GameProtocol.MatchType.MT_SNG)
            {
                if (object.ReferenceEquals(data, m_Data) && SelectFilter == old_SelectFilter && 
                    old_MatchType == curGameType)
                {
                    if (Me_MatchFilterData.Count <= 0)
                    {
                        go7Day_SNG.SetActive(false);
                        go7DayNoneData.SetActive(true);
                    }
                    return;
                }
            }  
        }
        #endregion
        // Recorded after the reuse check, so the next call compares against this reply, filter and
        // type.
        m_Data = data;
        old_SelectFilter = SelectFilter;
        old_MatchType = curGameType;

        #region 数据排序 data sort
        // Both lists are sorted newest first, whatever the current type, in place inside the
        // reply: times 100, 300, 200 become 300, 200, 100.
        data.record.Sort(delegate(GameProtocol.HistoryRecord t1, GameProtocol.HistoryRecord t2) { return t2.time.CompareTo(t1.time); });
        data.record_m.Sort(delegate(GameProtocol.HistoryRecord_Match t1, GameProtocol.HistoryRecord_Match t2) { return t2.start_t.CompareTo(t1.start_t); });
        #endregion

        #region 筛选数据
        List<GameProtocol.HistoryRecord> Filter1 = new List<GameProtocol.HistoryRecord>();
        List<GameProtocol.HistoryRecord_Match> Filter2 = new List<GameProtocol.HistoryRecord_Match>();

        // Both lists are filtered although only the one for the current type is kept; "created"
        // matches ho_id or the creator's role_id against the player, "joined" needs hands > 0 or
        // buy_num > 0.
        if (SelectFilter == eumFilterType.ME_CRETE)
        {
            foreach (GameProtocol.HistoryRecord n in data.record)
            {
                if (AvatarUtility.IsSelf(n.ho_id))
                {
                    Filter1.Add(n);
                }
            }
            foreach (GameProtocol.HistoryRecord_Match n in data.record_m)
            {
                if (AvatarUtility.IsSelf(n.createor_info.role_id))
                {
                    Filter2.Add(n);
                }
            }
        }
        else if (SelectFilter == eumFilterType.ME_JOIN)
        {
            foreach (GameProtocol.HistoryRecord n in data.record)
            {
                if (n.hands > 0)
                {
                    Filter1.Add(n);
                }
            }
            foreach (GameProtocol.HistoryRecord_Match n in data.record_m)
            {
                if (n.buy_num > 0)
                {
                    Filter2.Add(n);
                }
            }
        }
        #endregion

        if (SelectFilter == eumFilterType.ME_CRETE || SelectFilter == eumFilterType.ME_JOIN)
        {
            if (curGameType == GameProtocol.MatchType.MT_TD)
            {
                Me_FilterData = Filter1;
            }
            else if (curGameType == GameProtocol.MatchType.MT_SNG)
            {
                Me_MatchFilterData = Filter2;
            }
        }
        else
        {
            // With ALL, the reply's own lists are used rather than copies, so they stay shared
            // with m_Data.
            if (curGameType == GameProtocol.MatchType.MT_TD)
            {
                Me_FilterData = data.record;
            }
            else if (curGameType == GameProtocol.MatchType.MT_SNG)
            {
                Me_MatchFilterData = data.record_m;
            }
        }

        Filter1 = null;
        Filter2 = null;

        // A filter can empty a non-empty reply, for example ME_CRETE when the player created none
        // of the games, and the no-data view is shown.
        if (curGameType == GameProtocol.MatchType.MT_TD)
        {
            if (Me_FilterData.Count <= 0)
            {
                go7Day_PT.SetActive(false);
                go7DayNoneData.SetActive(true);
                return;
            }

            go7Day_PT.SetActive(true);
            go7DayNoneData.SetActive(false);
            // The child view is shown before UpdateDraw gets the filtered list; with no such
            // component on the object nothing is drawn.
            UIMe_History_7DayPT temp = go7Day_PT.GetComponent<UIMe_History_7DayPT>();
            if (temp)
            {
                temp._Show();
                temp.UpdateDraw(Me_FilterData);
            }
        }
        else if (curGameType == GameProtocol.MatchType.MT_SNG)
        {
            if (Me_MatchFilterData.Count <= 0)
            {
                go7Day_SNG.SetActive(false);
                go7DayNoneData.SetActive(true);
                return;
            }
            go7Day_SNG.SetActive(true);
            go7DayNoneData.SetActive(false);
            UIMe_History_7DaySNG temp = go7Day_SNG.GetComponent<UIMe_History_7DaySNG>();
            if (temp)
            {
                temp._Show();
                temp.UpdateDraw(Me_MatchFilterData);
            }
        }
    }
    //老数据
    public void OnOldMonthPush(GameProtocol.GetRoleHistoryRecordGeneral_Res data)
    {
        // Mirror of OnPush's guard: older-months replies are dropped while the seven-day page is
        // current. Nothing is cached; each reply goes straight to the child view.
        if (data == null || Date_type == 0)
            return;
        if (curGameType == GameProtocol.MatchType.MT_TD)
        {
            if (data.info.Count <= 0)
            {
                goOldMonth_PT.SetActive(false);
                goOldMonthNoneData.SetActive(true);
                return;
            }

            goOldMonth_PT.SetActive(true);
            goOldMonthNoneData.SetActive(false);
            UIMe_History_OldMonthPT temp = goOldMonth_PT.GetComponent<UIMe_History_OldMonthPT>();
            if (temp)
            {
                // The child receives the whole reply, not just the info list.
                temp._Show(data);
            }
        }
        else if (curGameType == GameProtocol.MatchType.MT_SNG)
        {
            if (data.info_sng.Count <= 0)
            {
                goOldMonth_SNG.SetActive(false);
                goOldMonthNoneData.SetActive(true);
                return;
            }

            UIMe_History_OldMonthSNG temp = goOldMonth_SNG.GetComponent<UIMe_History_OldMonthSNG>();
            if (temp)
            {
                temp._Show(data);
            }
        }
    }

    #region 筛选
    /// <summary>
    /// Each filter button stores its choice as the enum's int, updates the label, rebuilds the
    /// seven-day list from m_Data through OnPush and closes the menu; on the older-months page
    /// OnPush returns at once because Date_type is 1.
    /// </summary>
    public void LookAllGames()
    {
        SelectFilter = eumFilterType.ALL;
        PlayerPrefs.SetInt("History_Filter", 0);
        FilterPromptUI();
        OnPush(m_Data);
        CloseFilter();
    }
    public void LookMeCreateGames()
    {
        SelectFilter = eumFilterType.ME_CRETE;
        PlayerPrefs.SetInt("History_Filter", 1);
        FilterPromptUI();
        OnPush(m_Data);
        CloseFilter();
    }
    public void LookMeJoinGames()
    {
        SelectFilter = eumFilterType.ME_JOIN;
        PlayerPrefs.SetInt("History_Filter", 2);
        FilterPromptUI();
        OnPush(m_Data);
        CloseFilter();
    }

    //筛选条件提示UI
    public void FilterPromptUI()
    {
        switch (SelectFilter)
        {
            case eumFilterType.ALL:
                ul_Filter_Cur.text = StringUtility.Localize(40020006, "全部");
                break;
            case eumFilterType.ME_CRETE:
                ul_Filter_Cur.text = StringUtility.Localize(40010081, "我建的局");
                break;
            case eumFilterType.ME_JOIN:
                ul_Filter_Cur.text = StringUtility.Localize(40010082, "参与的局");
                break;
            default:
                break;
        }
    }
    //筛选菜单打开
    public void OpenFilter()
    {
        // goTitle is the filter menu; all three options are reset to NormalColor before the chosen
        // one is highlighted.
        goTitle.SetActive(true);
        
        ul_Filter_All.color = NormalColor;
        ul_Filter_MeCreate.color = NormalColor;
        ul_Filter_MeJoin.color = NormalColor;

        switch (SelectFilter)
        {
            case eumFilterType.ALL:
                ul_Filter_All.color = SelectColor;
                break;
            case eumFilterType.ME_CRETE:
                ul_Filter_MeCreate.color = SelectColor;
                break;
            case eumFilterType.ME_JOIN:
            // Any value not listed above highlights the joined option.
            default:
                ul_Filter_MeJoin.color = SelectColor;
                break;
        }
    }
    //筛选菜单关闭
    public void CloseFilter()
    {
        goTitle.SetActive(false);
    }
    #endregion

    #region 日期类型选择
    /// <summary>
    /// Only recolors the two date labels; the page switch happens in OnReleaseFg.
    /// </summary>
    public void OnChooseDateType()
    {
        if (!isChangeSlider)
        {
            isChangeSlider = true;
            return;
        }

        // The half the handle is in is highlighted: 0.6 highlights the older-months label, 0.4 the
        // seven-day label.
        if (sdOldMonthOr7Day.value >= 0.5f)
        {
            lbOldMonth.color = cChoose;
            lb7Day.color = cNotChoose;
            lbOldMonth.effectStyle = UILabel.Effect.Outline8;
            lb7Day.effectStyle = UILabel.Effect.None;
        }
        else
        {
            lbOldMonth.color = cNotChoose;
            lb7Day.color = cChoose;
            lbOldMonth.effectStyle = UILabel.Effect.None;
            lb7Day.effectStyle = UILabel.Effect.Outline8;
        }
    }

    public void OnReleaseFg()
    {
        // At an end the page is switched directly; in between, the nearer end wins and the handle
        // snaps there 0.05 s later through Invoke, which finds the method by its name string.
        if (sdOldMonthOr7Day.value == 0 || sdOldMonthOr7Day.value == 1)
        {
            if (sdOldMonthOr7Day.value == 0)
            {
                btn7DayHistory();
            }
            else
            {
                btnOldMonthHistory();
            }
        }
        else
        {
            if (sdOldMonthOr7Day.value >= 0.5f)
            {
                btnOldMonthHistory();
                Invoke("ResetSlideerToOne", 0.05f);
            }
            else
            {
                btn7DayHistory();
                Invoke("ResetSlideerToZero", 0.05f);
            } 
        }
    }

    /// <summary>
    /// Does nothing if the seven-day page is already current; both page roots are activated so the
    /// animation can slide between them.
    /// </summary>
    public void btn7DayHistory()
    {
        if (Date_type != 0)
        {
            InitHistoryUi();
            goFrist7Day.SetActive(true);
            goFristOldMonth.SetActive(true);

            Animation an = this.gameObject.GetComponent<Animation>();
            if (an)
            {
                an.Play("Anim_History2");
            }
        }
    }

    public void btnOldMonthHistory()
    {
        if (Date_type != 1)
        {
            InitOldMonthHistoryUi();
            goFrist7Day.SetActive(true);
            goFristOldMonth.SetActive(true);
            Animation an = this.gameObject.GetComponent<Animation>();
            if (an)
            {
                an.Play("Anim_History1");
            }
        }
    }

    //还原位置
    public void ResetSlideerToZero()
    {
        // The guard is lowered before the assignment, so the callback the snap can raise is
        // skipped rather than treated as a user move.
        isChangeSlider = false;
        sdOldMonthOr7Day.value = 0;
    }
    public void ResetSlideerToOne()
    {
        isChangeSlider = false;
        sdOldMonthOr7Day.value = 1;
    }
    #endregion

    #region 游戏类型选择

    public void OnChooseGameType()
    {
        if (!bChangeGameTypeSlider)
        {
            bChangeGameTypeSlider = true;
            return;
        }

        // Example: 0.6 is in the SNG band; with SNG open the SNG label is highlighted, with it
        // closed the method returns and the labels keep their colors.
        if (sdGameType.value < fsdValue1)
        {
            lbNormal.color = cChoose;
            lbSNG.color = bOpenSNG ? cNotChoose : cNotOpen;
            lbMTT.color = bOpenMTT ? cNotChoose : cNotOpen;
            lbNormal.effectStyle = UILabel.Effect.Outline8;
            lbSNG.effectStyle = UILabel.Effect.None;
            lbMTT.effectStyle = UILabel.Effect.None;
        }
        else if(sdGameType.value < fsdValue2)
        {
            if (!bOpenSNG)
            {
                return;
            }

            lbNormal.color = cNotChoose;
            lbSNG.color = cChoose;
            lbMTT.color = bOpenMTT ? cNotChoose : cNotOpen;
            lbNormal.effectStyle = UILabel.Effect.None;
            lbSNG.effectStyle = UILabel.Effect.Outline8;
            lbMTT.effectStyle = UILabel.Effect.None;
        }
        else
        {
            if (!bOpenMTT)
            {
                return;
            }

            lbNormal.color = cNotChoose;
            lbSNG.color = cNotChoose;
            lbMTT.color = cChoose;
            lbNormal.effectStyle = UILabel.Effect.None;
            lbSNG.effectStyle = UILabel.Effect.None;
            lbMTT.effectStyle = UILabel.Effect.Outline8;
        }

        // The tips depend only on the side of 0.5: below it goTips2, above it goTips1, exactly 0.5
        // neither.
        if (sdGameType.value < fsdValueSNG)
        {
            goTips1.SetActive(false);
            goTips2.SetActive(true);
        }
        else if (sdGameType.value > fsdValueSNG)
        {
            goTips1.SetActive(true);
            goTips2.SetActive(false);
        }
        else
        {
            goTips1.SetActive(false);
            goTips2.SetActive(false);
        }

    }

    public void OnEndGameTypeChoose()
    {
        // At exactly 0 the reset runs at once; other values snap after 0.05 s.
        if (sdGameType.value == 0)
        {
            ResetGameTypeSlideerToZero();
            return;
        }

        if (sdGameType.value < fsdValue1)
        {
            Invoke("ResetGameTypeSlideerToZero", 0.05f);   
        }
        else if (sdGameType.value < fsdValue2)
        {
            if (!bOpenSNG)
            {
                Invoke("ResetGameTypeSlideerToZero", 0.05f);
            }
            else
            {
                Invoke("ResetGameTypeSlideerToSNG", 0.05f);
            }
        }
        else if(sdGameType.value <= 1f)
        {
            // A release in the MTT band with MTT closed falls back to SNG, or to normal if SNG is
            // closed too: 0.9 with the default flags snaps to 0.5.
            if (!bOpenMTT)
            {
                if (!bOpenSNG)
                {
                    Invoke("ResetGameTypeSlideerToZero", 0.05f);
                }
                else
                {
                    Invoke("ResetGameTypeSlideerToSNG", 0.05f);
                }
            }
            else
            {
                Invoke("ResetGameTypeSlideerToOne", 0.05f);
            }
        }
    }

    /// <summary>
    /// Each snap method sets the game type and reloads whichever date page is current, so changing
    /// type fetches fresh data.
    /// </summary>
    void ResetGameTypeSlideerToZero()
    {
        bChangeGameTypeSlider = false;
        sdGameType.value = 0f;

        curGameType = GameProtocol.MatchType.MT_TD;
        Debug.Log("MT_TD");
        if (Date_type == 0)
        {
            InitHistoryUi();
        }
        else if (Date_type == 1)
        {
            InitOldMonthHistoryUi();
        }
        
    }

    /// <summary>
    /// The SNG snap recolors the labels itself, since the change callback from its own assignment
    /// is swallowed by the guard.
    /// </summary>
    void ResetGameTypeSlideerToSNG()
    {
        lbNormal.color = cNotChoose;
        lbSNG.color = cChoose;
        lbMTT.color = bOpenMTT ? cNotChoose : cNotOpen;
        lbNormal.effectStyle = UILabel.Effect.None;
        lbSNG.effectStyle = UILabel.Effect.Outline8;
        lbMTT.effectStyle = UILabel.Effect.None;

        bChangeGameTypeSlider = false;
        sdGameType.value = fsdValueSNG;

        curGameType = GameProtocol.MatchType.MT_SNG;
        if (Date_type == 0)
        {
            InitHistoryUi();
        }
        else if (Date_type == 1)
        {
            InitOldMonthHistoryUi();
        }
    }

    void ResetGameTypeSlideerToOne()
    {
        bChangeGameTypeSlider = false;
        sdGameType.value = 1f;

        curGameType = GameProtocol.MatchType.MT_MTT;
        if (Date_type == 0)
        {
            InitHistoryUi();
        }
        else if (Date_type == 1)
        {
            InitOldMonthHistoryUi();
        }
    }

    #endregion

    void Update()
    {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        { 
            btnBack();
        }

        // A gesture while the game-type slider is pressed is not taken as back; a handled gesture
        // is cleared so it fires once.
        if (!UICamera.IsPressed(sdGameType.gameObject))
        {
            UISystem sys = GameObject.FindObjectOfType<UISystem>();
            if (sys && sys.isGesture)
            {
                sys.isGesture = false;
                btnBack();
            }
        }    
    }

    public void btnBack()
    {
        // Back is refused while a message box or wait block is up; otherwise the lobby form opens
        // with the right_out direction.
        if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed())
        {
            return;
        }
        UIFormManager.OpenForm<UILobby>(UILayerType.LATER_DOWN, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.right_out);
    }
}
