/*
 * Shows a read-only summary of a sit-and-go match's settings. SetUIInfo stores the options, and
 * SetBaseInfo uses their IDs to look up config singletons and fill the blind, chip, fee, limit and
 * reward-circle widgets. When a bonus list applies, SetLstInfo rebuilds one reward row per bonus
 * entry, and ReSetFilling passes the rows' total height on to UIAnim. A second panel lists clubs
 * from ClubManager as UISNGStatistics_set_ClubMem rows; tapping one opens UIFastPoker with the
 * same options object. Every path reads the gameoptions field, so SetUIInfo has to run before the
 * choose panel is drawn or any button is used.
 */
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;

public class UISNGStatistics_set : UIForm
{
    /// <summary>
    /// Reward rows cloned by SetLstInfo, kept so the next call can destroy them before rebuilding.
    /// </summary>
    private List<GameObject> lstGo = new List<GameObject>();
    public UILabel lbBlindSet;
    public UILabel lbUpBlindTime;
    public UILabel lbInitChips;
    public UISprite spEnterfee;
    public UILabel lbEnterfee;
    public UITable tb1;
    public UITable tb2;
    public UITable tb3;
    public UITable tb4;
    public UITable tb5;
    public UITable tb7;
    public UITable tb8;
    public UISprite spEnterLimit;
    public UISprite spHalfTime;
    public UISprite spIPLimit;
    public UISprite spGPSLimit;
    public UILabel lbStartNum;
    public UILabel lbRewardNum;
    public UILabel lbTableNum;
    public UILabel lbInitBlind;
    public GameObject goMaxNumber;
    public UILabel lbdelayLevel;
    public UILabel lbMaxNumber;

    private GameBaseInfo_Match GameBaseInfo;
    private GameOptions_Match gameoptions;
    /// <summary>
    /// Entry fee cost times need_num, set in SetBaseInfo before SetLstInfo reads it; e.g. cost 100
    /// with 9 players gives 900. It keeps its previous value when the fee config is missing or
    /// lbEnterfee is unassigned.
    /// </summary>
    private long lTotalReward;
    private bool bGold = false;
    /// <summary>
    /// Stores both objects, builds every label, then closes the club choose panel so the form opens
    /// on the summary view.
    /// </summary>
    public void SetUIInfo(GameBaseInfo_Match baseinfo, GameOptions_Match macthSet)
    {
        GameBaseInfo = baseinfo;
        gameoptions = macthSet;
        SetBaseInfo();
        CloseChooseSet();
        { goChooseItem.SetActive(false); }
    }

    private void SetBaseInfo()
    {
        if (lbUpBlindTime)
        {
            // level_time_id picks the blind-rise config; its m_Time is shown with the localized
            // minute unit, or the label is blanked if no config matches.
            CfgDef.CFG_SNGRise item = Singleton<ConfSNGRise>.Instance.GetRiseDisByID(gameoptions.level_time_id);
            if (item != null)
            {
                lbUpBlindTime.text = item.m_Time.ToString() + StringUtility.Localize(20000082, "分钟");
            }
            else
            {
                lbUpBlindTime.text = string.Empty;
            }
        }
        // Entry index 1 of the structure named by blind_change_id gives the opening blinds, which
        // the starting chips and blind labels below are based on.
        CfgDef.CFG_SNGBlind item1 = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(gameoptions.blind_change_id, 1);
        lbBlindSet.text = string.Empty;
        if (item1 != null)
        {
            // An m_BB of -1 leaves the chip label blank; otherwise the starting chips are the
            // stack multiplier times the big blind, e.g. 100 × 20 = 2000.
            int iTotalBet = item1.m_BB;
            if (iTotalBet != -1)
            {
                int iBaseNum = Singleton<ConfSNGChip>.Instance.GetTotalBetByIDX(gameoptions.starting_stack_id);
                lbInitChips.text = StringUtility.ToCurrency((iBaseNum * iTotalBet));
            }
            else
            {
                lbInitChips.text = string.Empty;
            }
            // The small blind is half the big blind by integer division, so BB 25 shows "12/25"; a
            // positive ante is added in parentheses, e.g. "10/20(5)".
            lbInitBlind.text = StringUtility.ToCurrency(item1.m_BB / 2) + "/" + StringUtility.ToCurrency(item1.m_BB);
            if (item1.m_ANTE > 0)
            {
                lbInitBlind.text += "(" + StringUtility.ToCurrency(item1.m_ANTE) + ")";
            }
            // Types 1, 2 and 3 pick the slow, normal and fast rise text; any other type leaves the
            // label empty, as cleared above.
            if (item1.m_Type == 1)
            {
                lbBlindSet.text = StringUtility.Localize(21000002, "慢速涨幅");
            }
            else if (item1.m_Type == 2)
            {
                lbBlindSet.text = StringUtility.Localize(21000004, "普通涨幅");
            }
            else if (item1.m_Type == 3)
            {
                lbBlindSet.text = StringUtility.Localize(21000006, "高速涨幅");
            }
        }
        else
        {
            lbInitBlind.text = string.Empty;
            lbInitChips.text = string.Empty;
        }

        if (lbTableNum)
        {
            lbTableNum.text = gameoptions.seat_num + StringUtility.Localize(10000225, "人");
        }


        // bGold is set here; it picks the fee sprite and is also passed to every reward row in
        // SetLstInfo.
        bGold = true;
        if (!bGold)
        {
            spEnterfee.spriteName = "integral";
        }
        else
        {
            spEnterfee.spriteName = "gold";
        }
        if (lbEnterfee)
        {
            CfgDef.CFG_SNGEntryfee item3 = Singleton<ConfSNGEntryfee>.Instance.GetEnterfeeConf(gameoptions.buy_in_id);
            if (item3 != null)
            {
                lTotalReward = item3.m_Cost * gameoptions.need_num;
                lbEnterfee.text = StringUtility.ToCurrency(item3.m_Cost);
            }
            else
            {
                lbEnterfee.text = string.Empty;
            }
        }

        // Each boolean option is shown as a yes or no sprite.
        spEnterLimit.spriteName = gameoptions.is_need_agreed ? "SNG_set_yes" : "SNG_set_no";
        spHalfTime.spriteName = gameoptions.is_break ? "SNG_set_yes" : "SNG_set_no";
        spIPLimit.spriteName = gameoptions.is_ip_restriction ? "SNG_set_yes" : "SNG_set_no";
        spGPSLimit.spriteName = gameoptions.is_gps_restriction ? "SNG_set_yes" : "SNG_set_no";
        lbStartNum.text = gameoptions.need_num.ToString();

        int iApplyCount = gameoptions.need_num;
        lbRewardNum.text = string.Empty;
        // In normal award mode the bonus list is chosen by entrant count, and its last entry's
        // m_RankNum is the number of paid places; e.g. 3 paid out of 9 shows 3 and 33 (33.3
        // rounded).
        if (gameoptions.award_type == GameAwardType.GWT_NORMAL)
        {
            if (iApplyCount > 0)
            {
                List<CfgDef.CFG_SNGBonus> itemLst = Singleton<ConfSNGBonus>.Instance.GetRewardByPlayerNum(iApplyCount);
                if (itemLst != null && itemLst.Count > 0)
                {
                    int iTotalReward = itemLst[itemLst.Count - 1].m_RankNum;
                    lbRewardNum.text = string.Format(StringUtility.Localize(21000179, "奖励圈: {0}人({1})%"), iTotalReward,
                     Mathf.RoundToInt(iTotalReward * 100f / iApplyCount));
                    SetLstInfo(itemLst, gameoptions.award);
                }
            }
        }
        else
        {
            int iTotalReward = -1;
            if (gameoptions.award_type == GameAwardType.GWT_FIXED_RATE)
            {
                if (iApplyCount > 0)
                {
                    // Fixed-rate mode pays award_param percent of entrants, rounded up (20% of 9 =
                    // 1.8 → 2). GetRewardPlayerNum then adjusts that count, and the bonus list is
                    // fetched by the adjusted count.
                    iTotalReward = Mathf.CeilToInt(gameoptions.award_param * iApplyCount * 1f / 100f);
                    iTotalReward = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(iApplyCount, iTotalReward, false);
                    lbRewardNum.text = string.Format(StringUtility.Localize(21000181, "奖励圈: 前{0}%({1}人)"), gameoptions.award_param, iTotalReward);
                    List<CfgDef.CFG_SNGBonus> itemLst = Singleton<ConfSNGBonus>.Instance.GetRewardByRewardNum(iTotalReward);
                    if (itemLst != null && itemLst.Count > 0)
                    {
                        SetLstInfo(itemLst, gameoptions.award);
                    }
                }
            }
            else
            {
                if (iApplyCount > 0)
                {
                    // In fixed-count mode, award_param is the paid count. If it exceeds the
                    // entrants, it is capped to that number, adjusted, and written back into
                    // gameoptions.award_param. That changes the shared options that the club rows
                    // and UIFastPoker later receive.
                    iTotalReward = gameoptions.award_param;
                    if (iApplyCount < iTotalReward)
                    {
                        iTotalReward = iApplyCount;
                        iTotalReward = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(iApplyCount, iTotalReward, true);
                        gameoptions.award_param = iTotalReward;
                    }
                    lbRewardNum.text = string.Format(StringUtility.Localize(21000180, "奖励圈: 固定{0}人"), iTotalReward);
                    List<CfgDef.CFG_SNGBonus> itemLst = Singleton<ConfSNGBonus>.Instance.GetRewardByRewardNum(iTotalReward);
                    if (itemLst != null && itemLst.Count > 0)
                    {
                        SetLstInfo(itemLst, gameoptions.award);
                    }
                }
            }
        }

        // The tables are re-laid out after their labels and rows have changed.
        tb1.Reposition();
        tb2.Reposition();
        tb3.Reposition();
        tb4.Reposition();
        tb5.Reposition();

        //delayLevel
        if (gameoptions.late_register_level <= 0)
        {
            // A late_register_level of 0 or below means no late registration, so the max-player
            // row is hidden; otherwise it shows the level count and player_max.
            goMaxNumber.SetActive(false);
            lbdelayLevel.text = StringUtility.Localize(21000141, "无");
        }
        else
        {
            lbdelayLevel.text = string.Format(StringUtility.Localize(21000148, "前{0}个级别"), gameoptions.late_register_level);
            goMaxNumber.SetActive(true);
            lbMaxNumber.text = string.Format(StringUtility.Localize(21000153, "{0}人"), gameoptions.player_max);
        }
    }

    //奖励
    private void SetLstInfo(List<CfgDef.CFG_SNGBonus> lstCfg, List<string> lstCustomDis)
    {
        // Rows from the previous call are hidden and destroyed first, so repeated calls do not
        // stack rows.
        foreach (GameObject obj in lstGo)
        {
            if (obj != null)
            {
                obj.SetActive(false);
                Destroy(obj);
            }
        }
        lstGo.Clear();
        // The template stays inactive, so only its clones appear in tbItem.
        goRewardItem.SetActive(false);
        // Each row covers ranks from iCurMinNum up to its own m_RankNum; ranks 1, 2, 5 give ranges
        // 1, 2 and 3–5. The start only advances for rows whose component was found.
        int iCurMinNum = lstCfg[0].m_RankNum;
        long lExistReward = 0;
        for (int i = 0; i < lstCfg.Count; i++)
        {
            GameObject item = GameObject.Instantiate(goRewardItem) as GameObject;
            item.transform.parent = tbItem.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localRotation = Quaternion.identity;
            item.transform.localScale = Vector3.one;
            item.SetActive(true);
            // The index is zero-padded to four digits, e.g. ReItem0003.
            item.name = string.Format("ReItem{0:D4}", i);
            SNGRewardInGameItem itemCon = item.GetComponent<SNGRewardInGameItem>();
            if (itemCon != null)
            {
                string strCustomDis = string.Empty;
                // Custom award texts are matched to rows by index; rows beyond the list get an
                // empty string.
                if (i < lstCustomDis.Count)
                {
                    strCustomDis = lstCustomDis[i];
                }
                // SetInfo returns the amount given to this row, which is summed to find how much
                // of the total pool the rows have used.
                lExistReward += itemCon.SetInfo(lstCfg[i], strCustomDis, iCurMinNum, i, lTotalReward, bGold);
                iCurMinNum = lstCfg[i].m_RankNum + 1;
            }
            lstGo.Add(item);
        }
        // With more than one row, any undistributed remainder of the pool goes to the first row;
        // e.g. a total of 900 with rows summing to 890 passes 10 to ResetReward.
        if (lstGo.Count > 1 && lTotalReward - lExistReward > 0)
        {
            SNGRewardInGameItem itemCon = lstGo[0].GetComponent<SNGRewardInGameItem>();
            if (itemCon != null)
            {
                itemCon.ResetReward(lstCfg[0], lTotalReward, lTotalReward - lExistReward);
            }
        }
        ReSetFilling();
    }
    /// <summary>
    /// Repositions tbItem and adds up each row's GetItemHeight. It then passes that height, the
    /// clip region of tbItem's parent UIPanel and NoneInfo to UIAnim.UpdateNoneObj1. It needs a
    /// "GameFramework" object carrying a UIAnim.
    /// </summary>
    public void ReSetFilling()
    {
        tbItem.Reposition();
        float fAllItemHeight = 0f;
        foreach (GameObject go in lstGo)
        {
            SNGRewardInGameItem itemCon = go.GetComponent<SNGRewardInGameItem>();
            if (itemCon != null)
            {
                fAllItemHeight += itemCon.GetItemHeight();
            }
        }
        GameObject goFrame = GameObject.Find("GameFramework");
        UIAnim anim = goFrame.GetComponent<UIAnim>();
        anim.UpdateNoneObj1(fAllItemHeight, tbItem.transform.parent.gameObject.GetComponent<UIPanel>().baseClipRegion, NoneInfo);
    }

    #region 俱乐部开局设置管理
    /// <summary>
    /// Club rows cloned by AddClubItemObject, destroyed on each redraw.
    /// </summary>
    private List<GameObject> ItemLst = new List<GameObject>();
    public UIScrollView scrollChoose;
    public GameObject goChoose;
    public GameObject goChooseGrid;
    public UIGrid gridChoose;
    public GameObject goChooseItem;
    public UISNGStatistics_set_ClubMem fastItem;
    public UITable tbItem;

    public GameObject goRewardItem;
    public GameObject NoneInfo;

    public void OpenChooseSet()
    {
        // The panel is made active before drawing, so the rows are built while their grid is
        // visible.
        goChoose.SetActive(true);
        DrawChooseSet();
    }

    public void CloseChooseSet()
    {
        goChoose.SetActive(false);
    }

    public void DrawChooseSet()
    {
        // fastItem gets a null club, so Init stores only the options, and its button opens
        // UIFastPoker without a club ID.
        if (fastItem)
        { fastItem.Init(null, gameoptions); }
        foreach (GameObject go in ItemLst)
        {
            go.SetActive(false);
            Destroy(go);
        }
        ItemLst.Clear();

        //读取俱乐部数据
        List<ClubBaseInfo> lstClubBaseInfo = ClubManager.Instance.GetOwnSureCreateGames_ClubLst();

        if (lstClubBaseInfo != null)
        {
            //生成局
            if (lstClubBaseInfo.Count >= 3)
            {
                // With three or more clubs, the grid is shifted to x = -255 and pivoted left;
                // scrolling is enabled only when there are more than three.
                Vector3 v3Pos = goChooseGrid.transform.localPosition;
                v3Pos.x = -255;
                goChooseGrid.transform.localPosition = v3Pos;
                gridChoose.pivot = UIWidget.Pivot.Left;
            }
            scrollChoose.enabled = lstClubBaseInfo.Count > 3 ? true : false;
            foreach (ClubBaseInfo clubInfoMan in lstClubBaseInfo)
            {
                AddClubItemObject(clubInfoMan);
            }
        }

        gridChoose.Reposition();
    }
    /// <summary>生成俱乐部item</summary>
    public void AddClubItemObject(ClubBaseInfo club_info)
    {
        // Each clone is named after its club_id and parented to the grid, with its transform reset
        // so the grid controls placement.
        GameObject obj = GameObject.Instantiate(goChooseItem) as GameObject;
        obj.name = club_info.club_id.ToString();
        obj.transform.parent = goChooseGrid.transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one;
        obj.SetActive(true);
        UISNGStatistics_set_ClubMem clubCom = obj.GetComponent<UISNGStatistics_set_ClubMem>();
        if (clubCom != null)
        {
            clubCom.Init(club_info, gameoptions);
        }
        ItemLst.Add(obj);
    }
    #endregion

    private void Update()
    {
        // On Android, the back key closes the form.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                OnBack();
            }
        }

        // A gesture flag set on UISystem closes the form only while the choose panel is hidden,
        // and is cleared so it acts once.
        if (!goChoose.activeInHierarchy)
        {
            UISystem uiSys = FindObjectOfType<UISystem>();
            if (uiSys && uiSys.isGesture)
            {
                uiSys.isGesture = false;
                OnBack();
            }
        }
    }

    public override void OnBack()
    {
        // The form slides out to the right and is destroyed rather than hidden when it closes.
        mDirection = ShowHideDirection.right_out;
        isDestroy = true;
        OnClose();
    }

    public void OnClickCheckUpBlind()
    {
        // Returns silently if options or the level-1 blind config are missing. Otherwise it opens
        // UIUpBlind with that config's type and start, plus the level time, break and
        // late-registration settings.
        if (null == gameoptions)
        {
            return;
        }

        CfgDef.CFG_SNGBlind cfg = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(gameoptions.blind_change_id, 1);
        if (cfg == null)
        {
            return;
        }

        UIUpBlind obj = UIFormManager.OpenForm<UIUpBlind>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.right_out,
                                UIAnchorType.CENTER, true, "UIUpBlind", false, "UISNGStatistics_set");
        if (obj != null)
        {
            obj.InitInfo(cfg.m_Type, cfg.m_Start, gameoptions.level_time_id, gameoptions.is_break,false, gameoptions.late_register_level);
        }
    }
}

/// <summary>
/// 开局设置，一个俱乐部
/// </summary>
public class UISNGStatistics_set_ClubMem : MonoBehaviour
{
    /// <summary>
    /// Stays null for the fastItem row, which BtnClub treats as "no club".
    /// </summary>
    private ClubBaseInfo mClubInfo;
    /// <summary>俱乐部头像</summary>
    public UIPortraitComponent Portrait;

    /// <summary>俱乐部名称</summary>
    public UILabel ul_ClubName;

    private GameOptions_Match matchOptions;

    /// <summary>
    /// The options are stored even when club_info is null, so BtnClub still works for the fastItem
    /// row.
    /// </summary>
    public void Init(ClubBaseInfo club_info, GameOptions_Match options)
    {
        matchOptions = options;
        if (null == club_info)
        {
            return;
        }

        mClubInfo = club_info;



        if (Portrait)
        { Portrait.SetPortrait(club_info.club_icon); }
        if (ul_ClubName)
        { ul_ClubName.text = club_info.club_name; }
    }

    public void BtnClub()
    {
        if (null == matchOptions)
        { return; }
        // Closes the choose panel on the first UISNGStatistics_set found in the scene.
        UISNGStatistics_set gameStatic1 = GameObject.FindObjectOfType<UISNGStatistics_set>();
        if (gameStatic1)
        {
            gameStatic1.CloseChooseSet();
        }
        // For a real club, the current player must still have create-game rights; if not, a
        // message box is shown and nothing opens. A null club skips this check.
        if (null != mClubInfo && !ClubManager.Instance.IsHaveCreateGamePower(mClubInfo.club_id,AvatarUtility.GetPlayerID()))
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示")
                , StringUtility.Localize(50090033, "您已经没有该俱乐部开局权限")
                , null, null, null, null);
            return;
        }

        // UIFastPoker gets the club ID when there is one, then the same options object shown on
        // the summary form.
        UIFastPoker fastUI = UIFormManager.OpenForm<UIFastPoker>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none,
           UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true);
        if (fastUI != null)
        {
            if (null != mClubInfo)
            {
                fastUI.SetClubID(mClubInfo.club_id);
            }

            fastUI.SetFastSngInfo(this.matchOptions);
        }
    }

}
