/*
 * Shows the end-of-match statistics for one match record: header fields (start and end dates,
 * duration, player count, prize pool, entry fee, match and creator names), a podium for the first
 * three ranked players, a full ranking list, and a compact copy used for screenshot sharing.
 * SetSngEndInfo is the entry point: it stores the record's parts, then SetBaseInfo fills the
 * header, and SetRankListInfo fills the podium and hands the sorted entries to RushList, which
 * rebuilds the rows and then calls RushDetailBtn to look for a local playback file. Update hides
 * rows outside a window around the scroll position and handles back input. The click handlers
 * reuse the stored role ids, record parts and FileName. bInit gates both the row culling and the
 * podium clicks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using GameProtocol;

public class UISNGStatistics : UIForm
{
    // 标题下格子
    public UILabel lbSTime_EndTime; // 开赛日期
    /// <summary>
    /// Shows the match duration as hours:minutes:seconds, computed from finish_t minus start_t.
    /// </summary>
    public UILabel lbTime; // 实时间
    public UILabel lbEnterfee; // 报名费
    public UILabel lbPlayerNum; // 玩家数量
    public UILabel lbTotalRewardNum; // 奖池
    public UILabel lbGameName; // 房间名
    public UILabel lbCreateName; // 创建者

    // 前三名信息
    // 1st
    public UIPortraitComponent Head1st;
    public UILabel lbName1st;

    // Left
    public UILabel lbLeftTips;
    public UILabel lbRightTips;
    public UISprite spLeftTips;
    public UISprite spRightTips;
    public UIPortraitComponent HeadLeft;
    public UIPortraitComponent HeadRight;
    public UILabel lbNameLeft;
    public UILabel lbNameRight;

    //PlayerRank
    List<GameObject> mList = new List<GameObject>();
    /// <summary>
    /// Copies parented under tbShortPrb: the four header blocks go1..go4 followed by copies of up
    /// to the first ten rank rows.
    /// </summary>
    List<GameObject> mShortList = new List<GameObject>();

    // Scrollview
    public UIPanel plDrag;
    public UILabel lbMyRank;
    public UILabel lbMyReward;
    public GameObject goRankItem;
    public UITable tbList;
    public UITable tbShortPrb;
    public GameObject go1;
    public GameObject go2;
    public GameObject go3;
    public GameObject go4;

    bool bHaveShortDate = false;//是否获取到短牌信息

    public GameObject NoneInfo;
    public UIButton BtnDetail;

    public GameObject goTips;
    public UITable tb1;
    /// <summary>
    /// Replaced by the record's player_info on each SetSngEndInfo; SetRankListInfo handles null or
    /// empty.
    /// </summary>
    List<MatchRecord_Role> lstRankInfo = new List<MatchRecord_Role>();
    GameBaseInfo_Match GameBaseInfo = null;
    GameOptions_Match GameOptions = null;
    GameEndInfo GameEndInfos = null;

    /// <summary>
    /// Subfolder under the persistent path that RushDetailBtn searches for playback files.
    /// </summary>
    string m_LocalFoldName = "TorsaBex";
    /// <summary>
    /// Full path of the playback file found by RushDetailBtn and passed to UIReviewDetail; it is
    /// only assigned when a file is found.
    /// </summary>
    string FileName = string.Empty;

    /// <summary>
    /// False while a record is being applied and after a null record; gates row culling in Update
    /// and the podium click handlers.
    /// </summary>
    bool bInit = false;
    /// <summary>
    /// Last panel y seen by Update, so culling runs only when the scroll position changes.
    /// </summary>
    float fLastPanelPos;

    /// <summary>
    /// Role ids of the first three sorted ranked entries; -1 means none, and the OnClickRank
    /// handlers skip -1.
    /// </summary>
    int iPlayerID1 = -1;
    int iPlayerID2 = -1;
    int iPlayerID3 = -1;
    /// <summary>
    /// Flags are cleared and the compact table hidden before the null check, so a null record
    /// leaves the form uninitialized. The base info is filled before the ranking, and tb1 is
    /// repositioned only after both have changed label contents.
    /// </summary>
    public void SetSngEndInfo(MatchRecord endInfo)
    {
        bInit = false;
        bHaveShortDate = false;
        tbShortPrb.gameObject.SetActive(false);
        if (endInfo == null) return;

        GameBaseInfo = endInfo.base_info;
        GameOptions = endInfo.match_set;
        GameEndInfos = endInfo.end_info;

        lstRankInfo = endInfo.player_info;
        goTips.SetActive(false);
        SetBaseInfo();
        SetRankListInfo();
        tb1.Reposition();
        bInit = true;
        bHaveShortDate = true;
    }

    void SetBaseInfo()
    {
        // The localized pattern supplies month ({0}) and day ({1}); hour and minute are
        // zero-padded. With the default pattern, March 7 at 9:05 gives "3月7日 09:05".
        String dateFormat = StringUtility.Localize(21000106, "{0}月{1}日") + " {2:D2}:{3:D2}";
        if (GameEndInfos != null)
        {
            // 开赛时间-结束时间
            System.DateTime startTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32(GameEndInfos.start_t);
            System.DateTime endTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32(GameEndInfos.finish_t);
            // Unity's implicit bool on components skips labels that are not assigned.
            if (lbSTime_EndTime)
            {
                lbSTime_EndTime.text = string.Format(dateFormat, startTime.Month, startTime.Day, startTime.Hour, startTime.Minute) + "-" + string.Format(dateFormat, endTime.Month, endTime.Day, endTime.Hour, endTime.Minute);
            }

            // 时间
            if (lbTime)
            {
                // Seconds between start and finish. For example, 3725 gives 3725/3600 = 1,
                // 3725%3600/60 = 2 and 3725%60 = 5, which displays as "01:02:05".
                int time = GameEndInfos.finish_t - GameEndInfos.start_t;

                lbTime.text = string.Format("{0:D2}:{1:D2}:{2:D2}", time / 3600, time % 3600 / 60, time % 60);
            }

            // 报名人数
            if (lbPlayerNum)
            {
                lbPlayerNum.text = string.Format(StringUtility.Localize(50090002, "{0}人"), GameEndInfos.man_time);
            }

            // 奖池
            if (lbTotalRewardNum)
            {
                lbTotalRewardNum.text = StringUtility.ToCurrency(GameEndInfos.bonus);
            }
        }
        // 报名费
        if (GameOptions != null)
        {
            if (lbEnterfee)
            {
                // The entry fee is looked up by buy_in_id; if no config is found, the label keeps
                // its previous text.
                CfgDef.CFG_SNGEntryfee cfg = Singleton<ConfSNGEntryfee>.Instance.GetEnterfeeConf(GameOptions.buy_in_id);
                if (cfg != null)
                {
                    lbEnterfee.text = cfg.m_Cost.ToString();
                }
            }
            //房间名
            if (lbGameName)
            {
                lbGameName.text = StringUtility.Localize(21000107, "赛事名: ") + GameOptions.game_name;
            }
        }

        // 创建者
        if (GameBaseInfo != null && lbCreateName)
        {
            lbCreateName.text = StringUtility.Localize(21000014, "创建者:") + " " + StringUtility.GetPlayerRemark(GameBaseInfo.createor_info.role_id, GameBaseInfo.createor_info.role_name);
        }

    }

    /// <summary>
    /// Resets the podium and personal labels, keeps only entries with ranking above 0, sorts them
    /// ascending, fills the podium with the first three and rebuilds the compact table and the rank
    /// list.
    /// </summary>
    void SetRankListInfo()
    {
        // 重置显示信息
        lbName1st.text = string.Empty;
        lbNameLeft.text = string.Empty;
        lbNameRight.text = string.Empty;

        // 我的排名信息
        lbMyRank.text = string.Empty;
        lbMyReward.text = string.Empty;

        // 排序需要的item对象
        goRankItem.gameObject.SetActive(false);

        if(lstRankInfo != null && lstRankInfo.Count != 0)
        {
            List<MatchRecord_Role> rankInfos = new List<MatchRecord_Role>();
            List<MatchRecord_Role> quitInfos = new List<MatchRecord_Role>();
            rankInfos.Clear();
            quitInfos.Clear();
            foreach (MatchRecord_Role rank in lstRankInfo)
            {
                // Entries with ranking 0 or below are left out of the podium and the list.
                if (rank.ranking > 0)
                {
                    rankInfos.Add(rank);
                }
                else
                {
                    quitInfos.Add(rank);
                }

                // The player's own rank and reward are taken from any entry with a matching id,
                // ranked or not. Rank text appears only for ranking > 0 and reward text only for
                // result > 0; otherwise the labels stay empty from the reset.
                if(rank.role_info.role_id == AvatarUtility.GetPlayerID())
                {
                    if(rank.ranking > 0)
                    {
                        lbMyRank.text = StringUtility.Localize(21000136, "我的排名：") + rank.ranking;
                    }
                    if(rank.result > 0)
                    {
                        lbMyReward.text = StringUtility.Localize(21000137, "奖励：") + StringUtility.ToCurrency(rank.result);
                    }
                }
            }

            if (rankInfos.Count != 0)
            {
                // Ascending by ranking, so rankings 3, 1, 2 become 1, 2, 3. List.Sort is unstable,
                // so equal rankings have no fixed order.
                rankInfos.Sort((MatchRecord_Role t1, MatchRecord_Role t2)=> 
                {
                    return (t1.ranking.CompareTo(t2.ranking));
                });

                MatchRecord_Role role1 = null;
                MatchRecord_Role role2 = null;
                MatchRecord_Role role3 = null;

                // Takes positions 0 to 2 of the sorted list, so fewer than three ranked entries
                // leave the later roles null.
                for (int i = 0 ; i < rankInfos.Count ; i++)
                {
                    if (i >= 3) break;
                    if(i == 0)
                    {
                        role1  = rankInfos[i];
                        iPlayerID1 = role1.role_info.role_id;
                    }
                    else if(i == 1)
                    {
                        role2 = rankInfos[i];
                        iPlayerID2 = role2.role_info.role_id;
                    }
                    else if (i == 2)
                    {
                        role3 = rankInfos[i];
                        iPlayerID3 = role3.role_info.role_id;
                    }
                }

                // 第一名
                if(role1 != null)
                {
                    lbName1st.text = StringUtility.GetPlayerRemark(role1.role_info.role_id, role1.role_info.role_name);
                    Head1st.SetPortrait(role1.role_info.role_icon, role1.role_info.role_id, true);
                }
                else
                {
                    lbName1st.text = string.Empty;
                }
                // 其余两名

                lbLeftTips.text = string.Empty;
                if (role2 != null)
                {
                    // The left slot holds the second sorted entry, but its tip follows that
                    // entry's actual ranking value. For any value other than 2 or 3, the tip text
                    // stays empty from the reset above.
                    if(role2.ranking == 2)
                    {
                        lbLeftTips.text = StringUtility.Localize(21000109, "第二名");
                        spLeftTips.spriteName = "SNG_no_2";
                    }
                    else if (role2.ranking == 3)
                    {
                        lbLeftTips.text = StringUtility.Localize(21000110, "第三名");
                        spLeftTips.spriteName = "SNG_no_3";
                    }                    
                    lbNameLeft.text = StringUtility.GetPlayerRemark(role2.role_info.role_id, role2.role_info.role_name);
                    HeadLeft.SetPortrait(role2.role_info.role_icon, role2.role_info.role_id, true);
                }
                
                lbRightTips.text = string.Empty;
                // The right slot holds the third sorted entry and uses the same ranking-to-tip
                // mapping as the left slot.
                if (role3 != null)
                {
                    if (role3.ranking == 2)
                    {
                        lbRightTips.text = StringUtility.Localize(21000109, "第二名");
                        spRightTips.spriteName = "SNG_no_2";
                    }
                    else if (role3.ranking == 3)
                    {
                        lbRightTips.text = StringUtility.Localize(21000110, "第三名");
                        spRightTips.spriteName = "SNG_no_3";
                    }                    
                    lbNameRight.text = StringUtility.GetPlayerRemark(role3.role_info.role_id, role3.role_info.role_name);
                    HeadRight.SetPortrait(role3.role_info.role_icon, role3.role_info.role_id, true);
                }

                // Old copies are detached before Destroy because Destroy only takes effect at the
                // end of the frame. Detaching removes them from the table at once, so they are not
                // laid out with the new copies.
                foreach (GameObject obj in mShortList)
                {
                    if (obj)
                    {
                        obj.transform.parent = null;
                        GameObject.Destroy(obj);
                    }
                }
                mShortList.Clear();
                // The header blocks are added first, then RushList appends copies of the top rows.
                AddShortDate(go1);
                AddShortDate(go2);
                AddShortDate(go3);
                AddShortDate(go4);
                RushList(rankInfos);
            }
        }
    }

    /// <summary>
    /// Rebuilds one row per sorted entry under tbList, sums the row heights, and adds the NoneInfo
    /// filler when the rows do not fill the clip region.
    /// </summary>
    void RushList(List<MatchRecord_Role> lst)
    {
        if (mList != null)
        {
            // Rows from an earlier call are destroyed before rebuilding, so repeated SetSngEndInfo
            // calls do not stack duplicate rows. tbShortPrb copies are cleared in SetRankListInfo
            // before the header blocks are added.
            foreach (GameObject obj in mList)
            {
                if (obj)
                {
                    // Rows are hidden right away because Destroy is deferred to the end of the
                    // frame.
                    obj.SetActive(false);
                    GameObject.Destroy(obj);
                }
            }

            mList.Clear();
        }

        // Starts at a fixed 718 and grows by each row's collider height; the total is compared
        // with the panel's clip height below.
        float height = 718f;
        // The template stays inactive; only the copies are activated.
        goRankItem.SetActive(false);

        for (int i = 0; i < lst.Count; i++)
        {
            GameObject item = GameObject.Instantiate(goRankItem) as GameObject;

            item.transform.parent = tbList.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localRotation = Quaternion.identity;
            item.transform.localScale = Vector3.one;

            item.SetActive(true);

            // The zero-padded index keeps names in list order when sorted as text; for example, i
            // = 7 gives "4RoleItem000007".
            item.name = string.Format("4RoleItem{0:D6}", i);

            SNGEndInfoItem rankItem = item.GetComponent<SNGEndInfoItem>();
            if (rankItem != null)
            {
                // The flag is true for the first 20 rows, which matches Update culling only when
                // there are more than 20 rows.
                rankItem.SetRankItem(lst[i],(i < 20));
            }

            BoxCollider box = item.GetComponent<BoxCollider>();
            height += box.size.y;

            mList.Add(item);

            // Only the first ten rows by rank are copied into the compact table.
            if (i < 10)
            {
                AddShortDate(item);
            }

            
        }

        // 最后添加底部到【没有记录啥的】
        Vector4 vec = plDrag.baseClipRegion;

        float posY = height;

        // NGUI's baseClipRegion w is the clip height; the filler is added only when the summed
        // height, including the fixed start, is below it.
        if (posY < vec.w)
        {
            // UIAnim is taken from the "GameFramework" object and given the height, the clip
            // region of tbList's parent panel and the new filler.
            GameObject GameFramework = GameObject.Find("GameFramework");
            UIAnim anim = GameFramework.GetComponent<UIAnim>();
            GameObject obj = GameObject.Instantiate(NoneInfo) as GameObject;

            obj.transform.parent = tbList.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = Vector3.one;
            obj.name = NoneInfo.name;

            anim.UpdateNoneObj1(height, tbList.gameObject.transform.parent.GetComponent<UIPanel>().baseClipRegion, obj, 1);
        }

        tbList.Reposition();

        // This runs only when there are ranked entries, so with none the detail button keeps its
        // previous state.
        RushDetailBtn();
    }

    /// <summary>
    /// Tries start times from start_t - 2 to start_t + 2 with the name
    /// "&lt;playerId&gt;_&lt;start&gt;_&lt;match_id&gt;"; for start_t 1000 it checks 998 through
    /// 1002. The first existing file wins, and the button is enabled only if one is found.
    /// </summary>
    void RushDetailBtn()
    {
        int startTime = 0;
        string filename = string.Empty;
        bool bIsPlaybackExist = false;

        for(int i = -2; i <= 2; i++)
        {
            startTime = GameEndInfos.start_t + i;
            filename = AvatarUtility.GetPlayerID() + "_" + startTime.ToString() + "_" + GameBaseInfo.match_id.ToString();

            string fullPath = UnityPlatformUtils.GetPersistPath() + m_LocalFoldName + "/" + filename;
            
            if (File.Exists(fullPath))
            {
                bIsPlaybackExist = true;
                FileName = fullPath;
                break;
            }
        }

        if (!bIsPlaybackExist)
        {
            BtnDetail.isEnabled = false;
            // 不存在手牌记录数据
        }
        else
        {
            BtnDetail.isEnabled = true;
        }
    }

    /// <summary>
    /// With more than 20 rows, on each change of panel y, rows outside a band around -panelY are
    /// hidden. For panel y 500, rows with y above -200 or below -1808 are hidden, and visible rows
    /// get ShowHeadOnUpdate.
    /// </summary>
    void Update()
    {
        if (null != plDrag && mList != null)
        {
            if (bInit)
            {
                if (mList.Count > 20)
                {
                    if (fLastPanelPos != plDrag.transform.localPosition.y)
                    {
                        fLastPanelPos = plDrag.transform.localPosition.y;
                        foreach (GameObject go in mList)
                        {
                            if (go.transform.localPosition.y > -plDrag.transform.localPosition.y + 300f || go.transform.localPosition.y < -plDrag.transform.localPosition.y - 1008 - 300f)
                            {
                                go.gameObject.SetActive(false);
                            }
                            else
                            {
                                go.gameObject.SetActive(true);
                                SNGEndInfoItem item = go.GetComponent<SNGEndInfoItem>();
                                if (item != null)
                                {
                                    item.ShowHeadOnUpdate();
                                }
                            }
                        }
                    }
                }
            }
        }

        // On Android, the hardware back key (Escape) closes this form through OnBack.
        if(Application.platform == RuntimePlatform.Android)
        {
            if(Input.GetKeyDown(KeyCode.Escape))
            {
                OnBack();
            }
        }

        // The UISystem is searched for every frame. Its gesture flag is reset before OnBack, so
        // one gesture triggers one back.
        UISystem system = FindObjectOfType<UISystem>();
        if (system)
        {
            if (system.isGesture)
            {
                system.isGesture = false;
                OnBack();
            }
        }
    }

    /// <summary>
    /// SetSngEndInfo hides the compact table, so the first show after each record activates it and
    /// lays it out once.
    /// </summary>
    public void OnShowTips()
    {
        goTips.SetActive(true);

        if(!tbShortPrb.gameObject.activeInHierarchy)
        {
            tbShortPrb.gameObject.SetActive(true);
            tbShortPrb.Reposition();
        }
    }
    public void OnHideTips()
    {
        goTips.SetActive(false);
    }


    /// <summary>
    /// Opens the analysis form, clears its data, shows an 8-second wait block and requests the
    /// first-place player's info by role id.
    /// </summary>
    public void OnClickRank1()
    {
        if (!bInit) return;
        if (iPlayerID1 != -1)
        { 
            UIAnalysis analyform = UIFormManager.OpenForm<UIAnalysis>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true, null);
            if (analyform != null)
            {
                analyform.ClearData();
                UIWaitBlock.ShowUI(StringUtility.Localize(20000125, "获取信息中..."), 8f, true, false, true);
                NetUtility.Send<GameProtocol.GetOtherInfo_Req>(new GameProtocol.GetOtherInfo_Req { roleid = iPlayerID1 }, -1, 2, string.Empty);
            }
        }
    }

    /// <summary>
    /// Same flow as OnClickRank1 for the second sorted entry.
    /// </summary>
    public void OnClickRank2()
    {
        if (!bInit) return;
        if (iPlayerID2 != -1)
        {
            UIAnalysis analyform = UIFormManager.OpenForm<UIAnalysis>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true, null);
            if (analyform != null)
            {
                analyform.ClearData();
                UIWaitBlock.ShowUI(StringUtility.Localize(20000125, "获取信息中..."), 8f, true, false, true);
                NetUtility.Send<GameProtocol.GetOtherInfo_Req>(new GameProtocol.GetOtherInfo_Req { roleid = iPlayerID2 }, -1, 2, string.Empty);
            }
        }
    }


    /// <summary>
    /// Same flow as OnClickRank1 for the third sorted entry.
    /// </summary>
    public void OnClickRank3()
    {
        if (!bInit) return;
        if(iPlayerID3 != -1)
        {
            UIAnalysis analyform = UIFormManager.OpenForm<UIAnalysis>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true, null);
            if (analyform != null)
            {
                analyform.ClearData();
                UIWaitBlock.ShowUI(StringUtility.Localize(20000125, "获取信息中..."), 8f, true, false, true);
                NetUtility.Send<GameProtocol.GetOtherInfo_Req>(new GameProtocol.GetOtherInfo_Req { roleid = iPlayerID3 }, -1, 2, string.Empty);
            }
        }
    }

    /// <summary>
    /// Passes the stored base info and options, which are null if no record has been applied.
    /// </summary>
    public void OnClickCheckGameDetailSet()
    {
        UISNGStatistics_set set = UIFormManager.OpenForm<UISNGStatistics_set>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true, null);
        if(set)
        {
            set.SetUIInfo(GameBaseInfo, GameOptions);
        }
    }

    /// <summary>
    /// Opens the review form with FileName; the button that calls this is disabled when
    /// RushDetailBtn found no file.
    /// </summary>
    public void OnClickHandDetail()
    {
        OnHideTips();

        UIReviewDetail detail = UIFormManager.OpenForm<UIReviewDetail>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true, null);
        if (detail != null)
        {
            detail.InitUI(FileName);
        }
    }

    //截图分享
    public void OnClickShare()
    {
        // Tips are hidden first, then tbShortPrb (header blocks plus the top ten rows) is
        // captured; the bytes arrive in GetBytesCallBack.
        OnHideTips();
        ScreenShotUtility.ScreenShotToBytes(tbShortPrb, new ScreenShotUtility.GetBytesCallBack(GetBytesCallBack), 640f);
    }

    /// <summary>
    /// Opens the share window as a picture share carrying the captured bytes.
    /// </summary>
    public void GetBytesCallBack(byte[] btyes)
    {
        UIShare.OpenShareWnd(SHARE_TYPE.ST_PIC, StringUtility.Localize(50070021, "德友圈-战局详细"), string.Empty, "http://www.cardclub.example", btyes, "UIStatistics");
    }

    /// <summary>
    /// Clones any object into the compact table, keeps the source's name and sets repositionNow so
    /// the table lays out again. A missing table or source is skipped.
    /// </summary>
    void AddShortDate(GameObject go)
    {
        if (tbShortPrb  && go)
        {
            GameObject item = GameObject.Instantiate(go) as GameObject;

            item.transform.parent = tbShortPrb.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localRotation = Quaternion.identity;
            item.transform.localScale = Vector3.one;

            item.SetActive(true);

            item.name = go.name;
            mShortList.Add(item);
            tbShortPrb.repositionNow = true;
        }
    }
}
