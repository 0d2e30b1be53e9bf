/*
 * Drives the club history screen, which switches between a 7-day record view and an older-period
 * summary view, and between game types picked on a second slider. Each Init method shows the panel
 * that matches curGameType, sends a request keyed by club id times ten plus the game type, and
 * sets Date_type. OnPush and OnOldMonthPush take the replies, drop those meant for the other date
 * view, and hand the records to the child list components. Slider release handlers snap each
 * slider to a fixed point after a 0.05 s Invoke, and the isChangeSlider and bChangeGameTypeSlider
 * flags make the next value-change handler skip its label restyling once. Start fills strWeekday,
 * which the 7-day list rows read statically.
 */
using UnityEngine;
using GameProtocol;
using System;

// 亲友圈6.11新改动
public class UIClubHistory : UIForm
{
    /// <summary>
    /// Plays "Anim_History1" when moving to the older view and "Anim_History2" when moving back to
    /// the 7-day view.
    /// </summary>
    public Animation m_Anim;
    // first UI
    public GameObject goFrist7Day;
    public GameObject goFristOldMonth;

    // end
    public GameObject go7Day_PT;
    public GameObject go7Day_SNG;
    public GameObject goOldMonth_PT;
    public GameObject goOldMonth_SNG;
    public UISlider sdOldMonthOr7Day;
    public UILabel lbOldMonth;
    public UILabel lb7Day;
    /// <summary>
    /// When false, the next OnChooseDateType call only sets it back to true; ResetSlideerToZero and
    /// ResetSlideerToOne clear it before they move the slider.
    /// </summary>
    bool isChangeSlider = false;            //表示是否响应赛事查询的切换
    public GameObject go7DayNoneData;
    public GameObject goOldMonthNoneData;
    /// <summary>
    /// 0 while the 7-day view is active and 1 for the older view; OnPush ignores replies while it
    /// is 1, and OnOldMonthPush ignores them while it is 0.
    /// </summary>
    private int Date_type;                  //记录当前是7日查询还是45日查询

    /// <summary>
    /// Last 7-day reply that was accepted; OnPush compares against it to skip redraws, and
    /// LookMeCreateGames replays it.
    /// </summary>
    private GetClubHistoryRecord_Res m_Data; // 储存7日记录数据
    private int old_type;// 三日, 今日
    /// <summary>
    /// Game type that m_Data was last drawn for.
    /// </summary>
    private MatchType old_MatchType;// 德州 SNG
    private MatchType curGameType = MatchType.MT_TD;// 德州 SNG
    /// <summary>
    /// Indexed by DateTime.DayOfWeek as an int, so index 0 is Sunday.
    /// </summary>
    public static string[] strWeekday;

    public GameObject go7DayPT_Item;
    public GameObject go7DaySNG_Item;
    public GameObject goOldMonthPT_Item;
    public GameObject goOldMonthSNG_Item;

    /// <summary>
    /// Builds the localized weekday names and hides the four row templates so that only cloned rows
    /// show.
    /// </summary>
    void Start()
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

        go7DayPT_Item.SetActive(false);
        go7DaySNG_Item.SetActive(false);
        goOldMonthPT_Item.SetActive(false);
        goOldMonthSNG_Item.SetActive(false);
    }

    /// <summary>
    /// isAgainIn true also resets the first UI: only the 7-day panel active at x 0, the older panel
    /// at x 640, and both sliders at 0.
    /// </summary>
    public void InitHistoryUi(bool isAgainIn = false)
    {
        
        // first UI
        if (isAgainIn)
        {
            goFrist7Day.SetActive(true);
            goFristOldMonth.SetActive(false);
            Vector3 pos1 = goFrist7Day.transform.localPosition;
            pos1.x = 0;
            goFrist7Day.transform.localPosition = pos1;
            Vector3 pos2 = goFristOldMonth.transform.localPosition;
            pos2.x = 640;
            goFristOldMonth.transform.localPosition = pos2;
            sdOldMonthOr7Day.value = 0f;
            sdGameType.value = 0f;
        }

        go7DayNoneData.SetActive(false);
        if (curGameType == MatchType.MT_TD)
        {
            go7Day_PT.SetActive(true);
            go7Day_SNG.SetActive(false);
            sdGameType.value = 0;
        }
        else if (curGameType == MatchType.MT_SNG)
        {
            go7Day_PT.SetActive(false);
            go7Day_SNG.SetActive(true);
            sdGameType.value = fsdValueSNG;
        }
        GetClubHistoryRecord_Req req = new GetClubHistoryRecord_Req();
        req.club_id = ClubUtility.SelectClubID;
        req.type = curGameType;
        // Request key, e.g. club id 123 gives 1230 plus the integer value of curGameType.
        NetUtility.Send(req, ClubUtility.SelectClubID*10 + (int)curGameType);

        // Re-arms the date slider restyling and marks the 7-day view as current, so that
        // older-view replies are now ignored.
        isChangeSlider = true;
        Date_type = 0;
    }

    /// <summary>
    /// 45天查询初始化
    /// </summary>
    public void InitOldMonthHistoryUi()
    {
        goOldMonthNoneData.SetActive(false);
        if (curGameType == MatchType.MT_TD)
        {
            goOldMonth_PT.SetActive(true);
            goOldMonth_SNG.SetActive(false);
        }
        else if (curGameType == MatchType.MT_SNG)
        {
            goOldMonth_PT.SetActive(false);
            goOldMonth_SNG.SetActive(true);
        }
        GetClubHistoryRecordGeneral_Req req = new GetClubHistoryRecordGeneral_Req();
        req.club_id = ClubUtility.SelectClubID;
        req.type = curGameType;
        NetUtility.Send(req, ClubUtility.SelectClubID * 10 + (int)curGameType);

        // Marks the older view as current, so that OnPush drops 7-day replies from here on.
        Date_type = 1;
    }

    public void OnPush(GetClubHistoryRecord_Res data)
    {
        // A null reply, or any reply that arrives while the older view is active, is dropped.
        if (data == null || Date_type == 1)
            return;
        if (curGameType == MatchType.MT_TD)
        {
            if (data.record.Count <= 0)
            {
                go7Day_PT.SetActive(false);
                go7DayNoneData.SetActive(true);
                return;
            }
        }
        else if (curGameType == MatchType.MT_SNG)
        {
            if (data.record_m.Count <= 0)
            {
                go7Day_SNG.SetActive(false);
                go7DayNoneData.SetActive(true);
                return;
            }
        }
        // A reply counts as unchanged when its list for the current type has as many entries as
        // the stored one and the stored data was drawn for the same type; in that case nothing is
        // redrawn.
        if (m_Data != null)
        {
            if (curGameType == MatchType.MT_TD)
            {
                if (data.record.Count == m_Data.record.Count && old_MatchType == curGameType)
                {
                    return;
                }
            }else if(curGameType == MatchType.MT_SNG){
                if (data.record_m.Count == m_Data.record_m.Count && old_MatchType == curGameType)
                {
                    return;
                }
            }

        }
        // The reply is stored before sorting, so the in-place sorts below also reorder m_Data.
        m_Data = data;
        old_MatchType = curGameType;
        // Sorts newest first (t2 compared to t1); the 7-day rows depend on this order to decide
        // where a day heading appears.
        data.record.Sort(delegate(HistoryRecord_InClub t1, HistoryRecord_InClub t2) { return t2.time.CompareTo(t1.time); });
        data.record_m.Sort(delegate(HistoryRecord_Match t1, HistoryRecord_Match t2) { return t2.start_t.CompareTo(t1.start_t); });
        if (curGameType == MatchType.MT_TD)
        {
            if (data.record.Count <= 0)
            {
                go7Day_PT.SetActive(false);
                go7DayNoneData.SetActive(true);
                return;
            }
            else
            {
                go7Day_PT.SetActive(true);
                go7DayNoneData.SetActive(false);
                UIClubHistory_7DayPT cs = go7Day_PT.GetComponent<UIClubHistory_7DayPT>();
                if (cs)
                {
                    // The first draw goes through _Show, which clears old rows and resets the
                    // scroll position before UpdateDraw fills the list.
                    if (cs.isFristIn)
                    {
                        cs._Show();
                    }
                    cs.UpdateDraw(data.record);
                }
            }
        }
        else if (curGameType == MatchType.MT_SNG)
        {
            if (data.record_m.Count <= 0)
            {
                go7Day_SNG.SetActive(false);
                go7DayNoneData.SetActive(true);
                return;
            }
            else
            {
                go7Day_SNG.SetActive(true);
                go7DayNoneData.SetActive(false);
                UIClubHistory_7DaySNG cs = go7Day_SNG.GetComponent<UIClubHistory_7DaySNG>();
                if (cs)
                {
                    if (cs.isFristIn)
                    {
                        cs._Show();
                    }
                    cs.UpdateDraw(data.record_m);
                }
            }
        }
    }

    /// <summary>
    /// Same path as OnPush for the older view, but with no duplicate check: each accepted reply is
    /// passed whole to the panel's _Show.
    /// </summary>
    public void OnOldMonthPush(GetClubHistoryRecordGeneral_Res data)
    {
        if (data == null || Date_type==0)
            return;

        if (curGameType == MatchType.MT_TD)
        {
            if (data.info.Count <= 0)
            {
                goOldMonth_PT.SetActive(false);
                goOldMonthNoneData.SetActive(true);
                return;
            }
            else
            {
                goOldMonth_PT.SetActive(true);
                goOldMonthNoneData.SetActive(false);
                UIClubHistory_OldMonthPT cs = goOldMonth_PT.GetComponent<UIClubHistory_OldMonthPT>();
                if (cs)
                {
                    cs._Show(data);
                }
            }
        }
        else if (curGameType == MatchType.MT_SNG)
        {
            if (data.info_sng.Count <= 0)
            {
                goOldMonth_SNG.SetActive(false);
                goOldMonthNoneData.SetActive(true);
                return;
            }
            else
            {
                UIClubHistory_OldMonthSNG cs = goOldMonth_SNG.GetComponent<UIClubHistory_OldMonthSNG>();
                if (cs)
                {
                    cs._Show(data);
                }
            }
        }
    }

    public void LookMeCreateGames()
    {
        // Replays the stored reply. It returns at once when m_Data is null, and it redraws only
        // when curGameType differs from old_MatchType, because the count check otherwise matches
        // m_Data against itself.
        OnPush(m_Data);
    }

    #region 7日 和 45日 查询切换
    /// <summary>
    /// Restyles only the two date labels while the slider moves: 0.5 or more highlights the older
    /// view, and anything less highlights the 7-day view.
    /// </summary>
    public void OnChooseDateType()
    {
        if (!isChangeSlider)
        {
            isChangeSlider = true;
            return;
        }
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
    /// <summary>
    /// At an exact end point the view switches at once. Otherwise the half the slider is on
    /// decides: for example, a release at 0.7 switches to the older view and snaps the slider to 1
    /// after 0.05 s.
    /// </summary>
    public void OnReleaseFg()
    {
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
            return;
        }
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
    /// <summary>
    /// Does nothing if the 7-day view is already current. It calls InitHistoryUi without isAgainIn,
    /// so both sliders keep their values, and it activates both panels so the animation can slide
    /// between them.
    /// </summary>
    public void btn7DayHistory()
    {
        if (Date_type != 0)
        {
            InitHistoryUi();

            goFrist7Day.SetActive(true);
            goFristOldMonth.SetActive(true);
            m_Anim.Play("Anim_History2");
        }
    }
    /// <summary>
    /// Mirror of btn7DayHistory for the older view; it acts only when Date_type is not already 1.
    /// </summary>
    public void btnOldMonthHistory()
    {
        if (Date_type != 1)
        {
            InitOldMonthHistoryUi();
            goFrist7Day.SetActive(true);
            goFristOldMonth.SetActive(true);
            m_Anim.Play("Anim_History1");
        }
    }
    public void ResetSlideerToZero()
    {
        isChangeSlider = false;
        sdOldMonthOr7Day.value = 0;
    }
    public void ResetSlideerToOne()
    {
        isChangeSlider = false;
        sdOldMonthOr7Day.value = 1;
    }
    #endregion


    #region 切换游戏战绩类型
    /// <summary>
    /// When false, the next OnChooseGameType call only sets it back to true; each
    /// ResetGameTypeSlideer method clears it before moving the slider.
    /// </summary>
    private bool bChangeGameTypeSlider = true;   //表示是否响应赛事的切换
    public UISlider sdGameType;
    public UILabel lbNormal;
    public UILabel lbSNG;
    public UILabel lbMTT;
    public GameObject goTips1;
    public GameObject goTips2;
    /// <summary>
    /// cNotOpen has alpha 102/255 and marks a game type whose flag below is off.
    /// </summary>
    Color cChoose = new Color(83.0f / 255, 191.0f / 255, 226.0f / 255);
    Color cNotChoose = new Color(107.0f / 255, 139.0f / 255, 179.0f / 255);
    Color cNotOpen = new Color(50.0f / 255, 64.0f / 255, 83.0f / 255, 102.0f / 255);

    /// <summary>
    /// Slider values below 0.25 select Texas, values below 0.75 select SNG, and the rest select
    /// MTT; the slider snaps to 0.5 for SNG.
    /// </summary>
    float fsdValue1 = 0.25f;        //划分德州界限
    float fsdValue2 = 0.75f;        //划分MTT界限
    float fsdValueSNG = 0.5f;       //SNG界限
    /// <summary>
    /// Gates for the SNG and MTT choices; a closed type is neither highlighted nor kept when the
    /// slider is released.
    /// </summary>
    private bool bOpenSNG = true;
    bool bOpenMTT = false;
    /// <summary>
    /// Only restyles the labels and tips while the slider is dragged; the game type changes on
    /// release, in OnEndGameTypeChoose.
    /// </summary>
    public void OnChooseGameType()
    {
        if (!bChangeGameTypeSlider)
        {
            bChangeGameTypeSlider = true;
            return;
        }
        if (sdGameType.value < fsdValue1)       //划分德州
        {
            lbNormal.color = cChoose;
            lbSNG.color = bOpenSNG ? cNotChoose : cNotOpen;
            lbMTT.color = bOpenMTT ? cNotChoose : cNotOpen;
            lbNormal.effectStyle = UILabel.Effect.Outline8;
            lbSNG.effectStyle = UILabel.Effect.None;
            lbMTT.effectStyle = UILabel.Effect.None;
        }
        else if (sdGameType.value < fsdValue2)   //划分SNG
        {
            // A closed type returns here, so the labels and tips stay as they were.
            if (!bOpenSNG)
                return;
            lbNormal.color = cNotChoose;
            lbSNG.color = cChoose;
            lbMTT.color = bOpenMTT ? cNotChoose : cNotOpen;
            lbNormal.effectStyle = UILabel.Effect.None;
            lbSNG.effectStyle = UILabel.Effect.Outline8;
            lbMTT.effectStyle = UILabel.Effect.None;
        }
        else    //末尾为MTT
        {
            if (!bOpenMTT)
                return;
            lbNormal.color = cNotChoose;
            lbSNG.color = cNotChoose;
            lbMTT.color = cChoose;
            lbNormal.effectStyle = UILabel.Effect.None;
            lbSNG.effectStyle = UILabel.Effect.None;
            lbMTT.effectStyle = UILabel.Effect.Outline8;
        }

        // Below 0.5 shows goTips2, above 0.5 shows goTips1, and exactly 0.5 hides both.
        if(sdGameType.value < fsdValueSNG){
            goTips1.SetActive(false);
            goTips2.SetActive(true);
        }
        else if(sdGameType.value > fsdValueSNG){
            goTips1.SetActive(true);
            goTips2.SetActive(false);
        }
        else{
            goTips1.SetActive(false);
            goTips2.SetActive(false);
        }
    }

    /// <summary>
    /// Snaps on release: a value of exactly 0 resets at once; otherwise the target is picked by the
    /// same bands and applied after 0.05 s. For example, 0.6 goes to SNG, and 0.9 with MTT closed
    /// falls back to SNG, or to Texas if SNG is closed too.
    /// </summary>
    public void OnEndGameTypeChoose()
    {
        if (sdGameType.value == 0)
        {
            ResetGameTypeSlideerToZero();
            return;
        }
        if (sdGameType.value < fsdValue1)       //划分德州
        {
            Invoke("ResetGameTypeSlideerToZero", 0.05f);
        }
        else if (sdGameType.value < fsdValue2)   //划分SNG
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
        else if (sdGameType.value <= 1f)    //末尾为MTT
        {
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
    /// Each reset clears the flag before moving the slider, so OnChooseGameType skips that one
    /// change. It then sets curGameType and sends a fresh request for whichever date view is
    /// current.
    /// </summary>
    private void ResetGameTypeSlideerToZero()
    {
        bChangeGameTypeSlider = false;
        sdGameType.value = 0;
        curGameType = MatchType.MT_TD;
        Debug.Log("MT_TD");
        if (Date_type == 0)
        {
            InitHistoryUi(false);
        }
        else if (Date_type == 1)
        {
            InitOldMonthHistoryUi();
        }
    }
    private void ResetGameTypeSlideerToSNG()
    {
        // Styles the labels here because the flag cleared below makes OnChooseGameType skip its
        // restyling.
        lbNormal.color = cNotChoose;
        lbSNG.color = cChoose;
        lbMTT.color = bOpenMTT ? cNotChoose : cNotOpen;
        lbNormal.effectStyle = UILabel.Effect.None;
        lbSNG.effectStyle = UILabel.Effect.Outline8;
        lbMTT.effectStyle = UILabel.Effect.None;

        bChangeGameTypeSlider = false;
        sdGameType.value = fsdValueSNG;
        curGameType = MatchType.MT_SNG;
        Debug.Log("MT_SNG");
        if (Date_type == 0)
        {
            InitHistoryUi(false);
        }
        else if (Date_type == 1)
        {
            InitOldMonthHistoryUi();
        }
    }
    private void ResetGameTypeSlideerToOne()
    {
        bChangeGameTypeSlider = false;
        sdGameType.value = 1f;
        curGameType = MatchType.MT_MTT;
        Debug.Log("MT_MTT");
        if (Date_type == 0)
        {
            InitHistoryUi(false);
        }
        else if (Date_type == 1)
        {
            InitOldMonthHistoryUi();
        }
    }
    #endregion



    // Update is called once per frame
    void Update()
    {
        // On Android the back key closes the screen.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                OnClose();
            }
        }
        // ios 手动触发右滑手势
        if (!UICamera.IsPressed(sdGameType.gameObject))
        {
            // Runs each frame while the game type slider is not pressed; a pending gesture flag on
            // UISystem is consumed and closes the screen.
            UISystem us = FindObjectOfType<UISystem>();
            if (us && us.isGesture)
            {
                us.isGesture = false;
                OnClose();
            }
        }
    }

    public override void OnClose()
    {
		// ios slide回 closeui没销毁
        mDirection = ShowHideDirection.right_out;
        isDestroy = true;
        base.OnClose();
    }
}
