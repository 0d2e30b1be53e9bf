/*
 * Builds the notification-settings screen and keeps its switch state until the player leaves.
 * OnGetNotiSwitchs loads the master switch, a two-bit red-envelope switch and a per-club switch
 * table from the server. Each slider shows its switch inverted, so a slider at 1 means a stored 0,
 * which the code treats as on. Dragging a slider only changes its sprite, releasing it commits the
 * value or snaps it to the nearer end, and btnBack sends the whole state back in a
 * SaveNotiSwitchs_Req. The red-envelope rows fold open and shut through two coroutines that step
 * the panel's clip region, after which DrawNoneObj resizes the filler below the list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

/// <summary>
/// 设置界面
/// </summary>
public class UIPushSet : UIForm
{
    public UITable ut_Push;//推送面板
    public GameObject go_None;
    public UIPanel panel_Fast;//抢红包开关面板
    public GameObject goFastItem_Base;//面板缓动物体
    public GameObject goFast;//抢红包行
    private bool isFastOpen = false;//红包开关是否打开
    private bool isOpenOrCloseIng = false;
    public GameObject us_Pointer;//指针动画物体

    public GameObject goClubPush;//俱乐部推送动态行

    public UILabel ul_FastSwitchOpenNum;//红包开关开了几个

    /// <summary>
    /// Each array holds three targets in order: clip height (w of the clip region), clip offset y,
    /// and local y of goFastItem_Base; the coroutines move each value toward the matching entry.
    /// </summary>
    private int[] FastPushPosClose = new int[3] { 0, 100, 248 };//抢红包面板缓动物体的位置（关闭）
    private int[] FastPushPosOpen = new int[3] { 200, 0, 48 };//抢红包面板缓动物体的位置（开启）
    /// <summary>
    /// Running total filled by GetInputAndSliderNum and reset at the start of DrawNoneObj.
    /// </summary>
    private float BoxCollider_Height = 0;//单个物体Boxcollider的Y值
    /// <summary>
    /// Units moved per frame for the clip height and the base object; the clip offset moves at half
    /// this rate.
    /// </summary>
    private int m_Speed = 20;

    public UISlider sdTotleSwitch;
    public UISprite usTotleSwitchbg;
    public UISlider sd_FastOverSwitch;//抢红包-全抢完才算结束
    public UISprite usFastOverSwitchbg;
    public UISlider sd_FastBigSwitch;//抢红包-超级红包优先
    public UISprite usFastBigSwitchbg;

    /// <summary>
    /// 0 means enabled: OpenOrCloseTotleSwitch shows the sub rows only when this is 0. Both values
    /// are replaced by OnGetNotiSwitchs.
    /// </summary>
    private int m_TotleSwitch = 1;
    /// <summary>
    /// Bit field read with GetIntBit_N: bit 1 is the all-grabbed option, bit 2 the
    /// super-envelope-first option, and a 0 bit counts as on.
    /// </summary>
    private int m_FastSwitch=1;

    /// <summary>
    /// Filled with Dictionary.Add, which throws if a response lists the same club id twice; btnBack
    /// sends every value it holds.
    /// </summary>
    public Dictionary<int, GameProtocol.ClubGameNotiSwitch> m_ClubSwitchLst = new Dictionary<int, GameProtocol.ClubGameNotiSwitch>();//用于储存所有俱乐部的推送开关（键值为俱乐部id）
    private List<UIClubPushSet> mClubPushSetLst = new List<UIClubPushSet>();//俱乐部开关列表

    protected override void _OnShow()
    {
        // Hides the fold-out panel and the row template, clones one row per club, then applies the
        // master switch, which also lays out the filler.
        panel_Fast.gameObject.SetActive(false);
        goClubPush.SetActive(false);
        int index = 4;
        foreach (KeyValuePair<int, GameProtocol.ClubBaseInfo> ele in ClubManager.Instance.GetClubList())
        {
            AddClubItemObject(ele.Value, index);
            index = index + 1;
        }
        OpenOrCloseTotleSwitch();

    }

    /// <summary>
    /// 消息到来时调用
    /// </summary>
    /// <param name="res"></param>
    public void OnGetNotiSwitchs(GameProtocol.GetNotiSwitchs_Res res)
    {
        m_TotleSwitch = res.m_switch;
        m_FastSwitch = res.fast_game_switch;

        // Clearing first makes each response replace the whole table.
        m_ClubSwitchLst.Clear();

        foreach (var push in res.club_game_swirchs)
        {
            m_ClubSwitchLst.Add(push.club_id, push);
        }
        foreach (UIClubPushSet a in mClubPushSetLst)
        {
            a.UpdateData();
        }
        // A stored 0 (on) puts the slider at 1, and a stored nonzero value puts it at 0.
        sdTotleSwitch.value = m_TotleSwitch == 0 ? 1 : 0;
        OpenOrCloseTotleSwitch();
        
        sd_FastOverSwitch.value = FunctionUtility.GetIntBit_N(m_FastSwitch, 1) == 0 ? 1 : 0;
        sd_FastBigSwitch.value = FunctionUtility.GetIntBit_N(m_FastSwitch, 2) == 0 ? 1 : 0;
        DrawFastSwitchOpenNum();
    }

    /// <summary>
    /// Counts the zero bits among bits 1 and 2: none shows off, both show on, otherwise a fraction;
    /// bit 1 clear and bit 2 set gives 1/2.
    /// </summary>
    public void DrawFastSwitchOpenNum()
    {
        int a = 0;
        if (FunctionUtility.GetIntBit_N(m_FastSwitch, 1) == 0)
        {
            a = a + 1;
        }
        if (FunctionUtility.GetIntBit_N(m_FastSwitch, 2) == 0)
        {
            a = a + 1;
        }
        if (a == 0)
        {
            ul_FastSwitchOpenNum.text = StringUtility.Localize(40010080, "关闭");
        }
        else if (a == 2)
        {
            ul_FastSwitchOpenNum.text = StringUtility.Localize(40010079, "开启");
        }
        else
        {
            ul_FastSwitchOpenNum.text = string.Format("{0}/2", a);
        }
    }

    /// <summary>
    /// Sums the collider heights of every visible non-slider object under the table, lets the
    /// UIAnim on the GameFramework object size go_None against the scroll panel's clip region, then
    /// repositions the table. Called after each layout change.
    /// </summary>
    public void DrawNoneObj()
    {
        BoxCollider_Height = 0;
        GetInputAndSliderNum(ut_Push.gameObject);
        GameObject go = GameObject.Find("GameFramework");
        UIAnim clone = go.GetComponent<UIAnim>();
        clone.UpdateNoneObj1(BoxCollider_Height, ut_Push.transform.parent.GetComponent<UIPanel>().baseClipRegion, go_None, 0);
        ut_Push.Reposition();
    }

    private void GetInputAndSliderNum(GameObject go)
    {
        // Inactive objects, sliders and the filler object itself, found by its name, are not
        // counted.
        if (go != null && go.activeInHierarchy && !go.name.Equals("ZZZNoneNoneNoneNoneNone"))
        {
            UISlider input = go.GetComponent<UISlider>();
            if (input == null)//记录内容物件
            {
                BoxCollider collider = go.GetComponent<BoxCollider>();
                if (collider != null)
                {

                    BoxCollider_Height = BoxCollider_Height + collider.size.y;
                }
            }
        }

        // Recursion continues even when this node was skipped; children of an inactive node are
        // not active in hierarchy either, so they add nothing.
        if (go.transform.childCount > 0)//递归
        {
            for (int i = 0; i < go.transform.childCount; i++)
            {
                GameObject childObj = go.transform.GetChild(i).gameObject;
                if (childObj != null)
                {
                    GetInputAndSliderNum(childObj.gameObject);
                }
            }

        }
    }

    //抢红包开关按钮点击事件
    public void btnFastPush()
    {
        // Ignored while a fold animation runs, since both coroutines write the same panel values.
        if (isOpenOrCloseIng)
        {
            return;
        }

        StopCoroutine("LogicFastOpenAnim");
        StopCoroutine("LogicFastCloseAnim");

        if (!isFastOpen)
        {
            StartCoroutine(LogicFastOpenAnim());
            // The panel is enabled here for opening and disabled only when LogicFastCloseAnim
            // finishes, so it stays visible while shrinking.
            panel_Fast.gameObject.SetActive(true);
            isFastOpen = true;
            Animation anim = goFast.GetComponent<Animation>();
            if (anim)
            {
                anim.Play("PushPointerOpen");
            }
        }
        else
        {
            StartCoroutine(LogicFastCloseAnim());

            isFastOpen = false;
            Animation anim = goFast.GetComponent<Animation>();
            if (anim)
            {
                anim.Play("PushPointerClose");
            }
        }
    }
    //抢红包开的逻辑
    IEnumerator LogicFastOpenAnim()
    {
        isOpenOrCloseIng = true;
        Vector4 v4 = panel_Fast.finalClipRegion;
        Vector2 v2 = panel_Fast.clipOffset;
        Vector3 v3 = goFastItem_Base.transform.localPosition;
        // Each pass moves every value by at most its step and stops exactly on the target. From
        // the closed positions with m_Speed 20, the height goes 0 to 200 in 10 frames, the offset
        // 100 to 0 in steps of 10 in 10 frames, and the base 248 to 48 in 10 frames, so all three
        // arrive together.
        while (v4.w < FastPushPosOpen[0] )
        {
            // Later passes read baseClipRegion, while the first loop test used finalClipRegion.
            v4 = panel_Fast.baseClipRegion;
            v2 = panel_Fast.clipOffset;
            v3 = goFastItem_Base.transform.localPosition;
            if (v4.w < FastPushPosOpen[0])
            {
                v4.w = v4.w + ((FastPushPosOpen[0] - v4.w) < m_Speed ? (FastPushPosOpen[0] - v4.w) : m_Speed);
            }
            if (v2.y > FastPushPosOpen[1])
            {
                v2.y = v2.y - ((v2.y - FastPushPosOpen[1]) < m_Speed / 2 ? (v2.y - FastPushPosOpen[1]) : m_Speed / 2);
            }
            if (v3.y > FastPushPosOpen[2])
            {
                v3.y = v3.y - ((v3.y - FastPushPosOpen[2]) < m_Speed ? (v3.y - FastPushPosOpen[2]) : m_Speed);
            }

            panel_Fast.baseClipRegion = v4;
            panel_Fast.clipOffset = v2;
            goFastItem_Base.transform.localPosition = v3;
            // Repositions the table each frame so the rows below follow the panel.
            ut_Push.Reposition();
            yield return new WaitForEndOfFrame();
        }
        v4.w = FastPushPosOpen[0];
        v2.y = FastPushPosOpen[1];
        v3.y = FastPushPosOpen[2];
        // Clears the busy flag before laying out the filler, so btnFastPush responds again.
        isOpenOrCloseIng = false;
        DrawNoneObj();
    }

    //抢红包关的逻辑
    IEnumerator LogicFastCloseAnim()
    {
        isOpenOrCloseIng = true;
        Vector4 v4 = panel_Fast.finalClipRegion;
        Vector2 v2 = panel_Fast.clipOffset;
        Vector3 v3 = goFastItem_Base.transform.localPosition;
        // Mirror of the opening loop toward the closed positions: height down to 0, offset up to
        // 100 and base up to 248.
        while (v4.w > FastPushPosClose[0])
        {
            v4 = panel_Fast.baseClipRegion;
            v2 = panel_Fast.clipOffset;
            v3 = goFastItem_Base.transform.localPosition;
            if (v4.w > FastPushPosClose[0])
            {
                v4.w = v4.w - ((v4.w - FastPushPosClose[0]) < m_Speed ? (v4.w - FastPushPosClose[0]) : m_Speed);
            }
            if (v2.y < FastPushPosClose[1])
            {
                v2.y = v2.y + ((FastPushPosClose[1] - v2.y) < m_Speed / 2 ? (FastPushPosClose[1] - v2.y) : m_Speed / 2);
            }
            if (v3.y < FastPushPosClose[2])
            {
                v3.y = v3.y + ((FastPushPosClose[2] - v3.y) < m_Speed ? (FastPushPosClose[2] - v3.y) : m_Speed);
            }

            panel_Fast.baseClipRegion = v4;
            panel_Fast.clipOffset = v2;
            goFastItem_Base.transform.localPosition = v3;
            ut_Push.Reposition();
            yield return new WaitForEndOfFrame();
        }
        v4.w = FastPushPosClose[0];
        v2.y = FastPushPosClose[1];
        v3.y = FastPushPosClose[2];
        isOpenOrCloseIng = false;
        panel_Fast.gameObject.SetActive(false);
        DrawNoneObj();
    }

    //添加俱乐部列表
    public void AddClubItemObject(GameProtocol.ClubBaseInfo clubinfo, int index)
    {
        // The row name becomes 10000000000 minus the last chat message time, or minus the club
        // creation time if no message exists; a later time gives a smaller number, e.g. 1600000000
        // gives 8400000000. If no chat list exists the clone keeps its default name.
        GameObject goClub = Instantiate<GameObject>(goClubPush);
        ChatManager.ChatMsgList chatmsglst = ChatManager.Instance().GetClubChatData(clubinfo.club_id);
        if (chatmsglst != null)
        {
            List<ChatMsg> final_msg = chatmsglst.GetChatAllList();
            long ltime = 0;
            if (final_msg != null)
            {
                if (final_msg.Count > 0)
                {
                    ltime = 10000000000 - final_msg[final_msg.Count - 1].time;
                    goClub.name = ltime.ToString();
                }
                else//没有发过聊天
                {
                    ltime = 10000000000 - clubinfo.create_time;
                    goClub.name = ltime.ToString();
                }
            }
        }

        // Parents the clone under the table with a neutral local transform so the table can lay it
        // out.
        goClub.transform.parent = ut_Push.transform;
        goClub.transform.localPosition = Vector3.zero;
        goClub.transform.localRotation = Quaternion.identity;
        goClub.transform.localScale = Vector3.one;

        UIClubPushSet c = goClub.GetComponent<UIClubPushSet>();
        if (c)
        {
            c.Init(clubinfo);
        }

        // Kept so OpenOrCloseTotleSwitch and OnGetNotiSwitchs can reach every row.
        mClubPushSetLst.Add(c);
        goClub.SetActive(true);
    }

    //控制总开关下子类的开启和关闭
    public void OpenOrCloseTotleSwitch()
    {
        if (m_TotleSwitch == 0)
        {
            goFast.SetActive(true);
            foreach (UIClubPushSet a in mClubPushSetLst)
            {
                a.gameObject.SetActive(true);
            }
        }
        else
        {
            goFast.SetActive(false);
            foreach (UIClubPushSet a in mClubPushSetLst)
            {
                a.gameObject.SetActive(false);
            }
        }
        // Row visibility changed, so the filler is recomputed.
        DrawNoneObj();
    }

    //总开关点击事件
    public void OnTotleSwitch()
    {
        // Runs while dragging and only swaps the sprite at the midpoint; the stored value changes
        // on release.
        if (sdTotleSwitch.value >= 0.5f)
        {
            usTotleSwitchbg.spriteName = "switch_on";
            
        }
        else
        {
            usTotleSwitchbg.spriteName = "switch_off";
            
        }
    }

    //总开关松开手指拉条事件
    public void OnTotleSwitchReleaseFg()
    {
        // A slider exactly at 0 or 1 is committed at once: slider 0 stores 1 (off) and slider 1
        // stores 0 (on).
        if (sdTotleSwitch.value == 0f || sdTotleSwitch.value == 1f)
        {
            if (sdTotleSwitch.value == 0f)
            {
                m_TotleSwitch = 1;
            }
            else
            {
                m_TotleSwitch = 0;
            }
            OpenOrCloseTotleSwitch();

            
        }
        else
        {
            // Otherwise the slider snaps to the nearer end after 0.05 s through a name-based
            // Invoke: releasing at 0.7 calls TotleSwitch_ResetSlideerToOne, which stores 0 and
            // sets the slider to 1. Renaming those methods breaks the Invoke.
            if (sdTotleSwitch.value >= 0.5f)
            {
                this.Invoke("TotleSwitch_ResetSlideerToOne", 0.05f);
            }
            else
            {
                this.Invoke("TotleSwitch_ResetSlideerToZero", 0.05f);
            }
            
        }
    }

    /// <summary>
    /// Sets the stored value and the slider together and relays out, the same result as releasing
    /// at that end.
    /// </summary>
    public void TotleSwitch_ResetSlideerToZero()
    {
        m_TotleSwitch = 1;
        sdTotleSwitch.value = 0;
        OpenOrCloseTotleSwitch();
    }

    public void TotleSwitch_ResetSlideerToOne()
    {
        m_TotleSwitch = 0;
        sdTotleSwitch.value = 1;
        OpenOrCloseTotleSwitch();
    }

    //抢红包-全抢完才算结束开关事件
    public void OnFastOverSwitch()
    {
        if (sd_FastOverSwitch.value >= 0.5f)
        {
            usFastOverSwitchbg.spriteName = "switch_on";
        }
        else
        {
            usFastOverSwitchbg.spriteName = "switch_off";
        }
    }

    //抢红包-全抢完才算结束开关松开手指拉条事件
    public void OnFastOverSwitchReleaseFg()
    {
        // Same commit-or-snap rule as the master switch, applied to bit 1: slider 0 sets the bit
        // (off), slider 1 clears it (on).
        if (sd_FastOverSwitch.value == 0f || sd_FastOverSwitch.value == 1f)
        {
            if (sd_FastOverSwitch.value == 0f)
            {
                m_FastSwitch = FunctionUtility.SetIntBit_N_1(m_FastSwitch, 1);
            }
            else
            {
                m_FastSwitch = FunctionUtility.SetIntBit_N_0(m_FastSwitch, 1);
            }
            DrawFastSwitchOpenNum();

            
        }
        else
        {
            if (sd_FastOverSwitch.value >= 0.5f)
            {
                this.Invoke("FastOverSwitch_ResetSlideerToOne", 0.05f);
            }
            else
            {
                this.Invoke("FastOverSwitch_ResetSlideerToZero", 0.05f);
            }
           
        }
    }

    /// <summary>
    /// Only the count label is redrawn here; these options trigger no relayout.
    /// </summary>
    public void FastOverSwitch_ResetSlideerToZero()
    {
        m_FastSwitch = FunctionUtility.SetIntBit_N_1(m_FastSwitch, 1);
        sd_FastOverSwitch.value = 0;
        DrawFastSwitchOpenNum();
    }

    public void FastOverSwitch_ResetSlideerToOne()
    {
        m_FastSwitch = FunctionUtility.SetIntBit_N_0(m_FastSwitch, 1);
        sd_FastOverSwitch.value = 1;
        DrawFastSwitchOpenNum();
    }

    //抢红包-超级红包优先按钮点击事件
    public void OnFastBigSwitch()
    {
        if (sd_FastBigSwitch.value >= 0.5f)
        {
            usFastBigSwitchbg.spriteName = "switch_on";
        }
        else
        {
            usFastBigSwitchbg.spriteName = "switch_off";
        }
    }

    //抢红包-超级红包优先松开手指拉条事件
    public void OnFastBigSwitchReleaseFg()
    {
        // Same rule again for bit 2.
        if (sd_FastBigSwitch.value == 0f || sd_FastBigSwitch.value == 1f)
        {
            if (sd_FastBigSwitch.value == 0f)
            {
                m_FastSwitch = FunctionUtility.SetIntBit_N_1(m_FastSwitch, 2);
            }
            else
            {
                m_FastSwitch = FunctionUtility.SetIntBit_N_0(m_FastSwitch, 2);
            }
            DrawFastSwitchOpenNum();
            
        }
        else
        {
            if (sd_FastBigSwitch.value >= 0.5f)
            {
                this.Invoke("FastBigSwitch_ResetSlideerToOne", 0.05f);
            }
            else
            {
                this.Invoke("FastBigSwitch_ResetSlideerToZero", 0.05f);
            }
            
        }
    }

    public void FastBigSwitch_ResetSlideerToZero()
    {
        m_FastSwitch = FunctionUtility.SetIntBit_N_1(m_FastSwitch, 2);
        sd_FastBigSwitch.value = 0;
        DrawFastSwitchOpenNum();
    }

    public void FastBigSwitch_ResetSlideerToOne()
    {
        m_FastSwitch = FunctionUtility.SetIntBit_N_0(m_FastSwitch, 2);
        sd_FastBigSwitch.value = 1;
        DrawFastSwitchOpenNum();
    }


    /// <summary>
    /// The Android back key and a pending gesture route to btnBack, so these exits also send the
    /// save request.
    /// </summary>
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                btnBack();
            }
        }

        UISystem uISystem = FindObjectOfType<UISystem>();
        if (uISystem && uISystem.isGesture)
        {
            uISystem.isGesture = false;
            btnBack();
        }
    }


    /// <summary>
    /// 关闭函数
    /// </summary>
    public override void OnClose()
    {
        // Sets a right slide-out and destruction on close before the base close runs.
        mDirection = ShowHideDirection.right_out;
        isDestroy = true;
        base.OnClose();
    }

    public void btnBack()
    {
        // Does nothing while a message box or wait block is up; since this method shows a wait
        // block itself, a second back press does not resend the request.
        if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed())
        {
            return;
        }

        OnClose();
        
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8, true, false);

       // Carries the current master value, the fast bit field and every club entry held in
       // m_ClubSwitchLst.
       GameProtocol.SaveNotiSwitchs_Req a=new GameProtocol.SaveNotiSwitchs_Req();
       a.m_switch = m_TotleSwitch;
       a.fast_game_switch = m_FastSwitch;
       foreach (KeyValuePair<int, GameProtocol.ClubGameNotiSwitch> ele in m_ClubSwitchLst)
       {
           a.club_game_swirchs.Add(ele.Value);
       }
       NetUtility.Send(a);
    }
}
