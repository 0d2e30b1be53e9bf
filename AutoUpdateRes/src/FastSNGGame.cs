/*
 * Builds the setup form for a sit-and-go style match and sends the chosen options to the server.
 * Option lists come from configuration singletons, and NGUI slider positions map to indices in
 * those lists. The form shows the derived fee, blind, stack and prize labels, then packs the
 * selected config IDs into a CreateGame_Req. InitStart must run first to cache the seat-label
 * colour, and InitUI must run next to load every list and push each slider through its change
 * handler. The UI callbacks then keep iStartNumber, iMaxNumber, lstAllStartNum and lstAllMaxNum
 * consistent with each other. SetSngByOptions and OnSetRewardSuccess replay outside values through
 * those same handlers. The bChangeSDTableNumber and bChangeSDMaxNumber flags let code move a
 * slider without its callback recomputing the value just set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameProtocol;
using CfgDef;

public class FastSNGGame : MonoBehaviour
{
    public UILabel lbEntryfee;					//报名费
    public UILabel lbServefee;					//服务费
    public UIToggle tgIntegraEnter;				// 积分报名
    public UISlider sdSetEntryfee;				//第一个Slider
    public UIToggle tgLimitApply;				//需报名审核
    public UIToggle tgLimitRaise;				//仅允许Omaha玩法
    public UISprite spEntryCostType;			//金币与积分类型图片
    public UILabel lbRiseTime;					//第二个Slider，盲注上涨时间
    public UISlider sdCustomSetUpTime;			//盲注上涨
    public UITable tbRiseTime;					//mark
    public UILabel lbInitChip;					//筹码数显示
    public UILabel lbInitChipDis;				//筹码数(50BB)
    public UISlider sdCustomSetInitChip;		//初始筹码
    public UITable tbInitChip;					//mark
    public UISprite spLow;						//低速对应图片
    public UISprite spNormal;					//普通对应图片
    public UISprite spFast;						//快速对应图片
    public UILabel lbLow;						//低速对应文字
    public UILabel lbNormal;					//普通对应文字
    public UILabel lbFast;						//快速对应文字
    public UILabel lbInitBlind;					//初始盲注文字
    public UISlider sdInitBlind;				//初始盲注
    public UITable tbInitBlind;					//盲注改变mark
    public UILabel lbRestTimeDis;				//说明文字
    /// <summary>
    /// Index 0 is highlighted for six-seat tables and index 1 for nine-seat tables, matching the
    /// two slider ends handled in OnTableNumberChange.
    /// </summary>
    public UILabel[] lbTableNumber = new UILabel[2];	//快速开局，每个文字
    public UIInput ipStartNumber;				//报名进场人数输入框
    public UISlider sdStartNumber;				//报名进场人数第一个滑动条
    public UISlider sdTableNumber;				//报名进场人数第二个滑动条
    public UISlider sdDelaySignIn;				//延迟报名级别
    public UILabel lbTips;						//延迟报名提示文字
    public UIInput ipMaxNumber;					//比赛提前结束IP输入
    public UISlider sdMaxNumber;				//比赛提前结束滑动条
    public UnityEngine.GameObject goDown;		//三个加号下一个
    public UnityEngine.GameObject goMaxNumber;	//延迟报名级别滑动条整个换为不出现
    /// <summary>
    /// ReSetTlubSprite spaces the cloned step marks evenly between this object's position and
    /// goEndThumb's, and takes their y and z from it.
    /// </summary>
    public UnityEngine.GameObject goStartThumb;	//控制台长度用
    public UnityEngine.GameObject goEndThumb;	//控制台长度用
    /// <summary>
    /// Greyed together with the max-number controls by ContorlSliderAndIpCanUse when the start
    /// number already equals the cap.
    /// </summary>
    public UISprite spDelayThumb;				//其他滑动条显示，作用是单纯当延迟报名人数为最大时，改其他滑动条的颜色
    public UILabel lbRewardPepole;				//设置报名中奖人数
    public UIToggle tgHalfRest;					//休息
    public UIToggle tgIPLimt;					// IP 限制
    public UIToggle tgGPSLimt;					// GPS 限制
    public BoxCollider bcIpMaxNumber;			//输入
    public BoxCollider bcSliderMaxNumber;		//滑动条
    public UISprite spSdMaxNumberBefore;		
    public UILabel lbIpMaxNumber;				//最大报名人数
    /// <summary>
    /// Parent form that supplies the room name input and the current poker and game type read when
    /// the request is built.
    /// </summary>
    public UIFastPoker uifast;

    /// <summary>
    /// Set true only at the end of InitUI, after every configuration list has loaded;
    /// SetSngByOptions does nothing until then.
    /// </summary>
    public bool bOpen = false;
    private int myTableNumberSize;
    private Color myTableNumberColor;
    private float myTableNumberPosY;

    #region 拉数据

    private List<CFG_SNGEntryfee> lstAllEntryfee = null;            //报名费数据
    private List<CFG_SNGRise> lstAllRiseSet = null;                 //盲注上涨时间数据
    private List<CFG_SNGChip> lstAllChipSet = null;                 //起始筹码数据

    private List<int> lstAllUpBlindSet = null;                      //盲注上涨设置的所有种类
    private List<int> lstAllInitBlind = null;
    private List<int> lstAllStartNum = null;                        //报名进场人数数据
    private List<int> lstAllMaxNum = null;                          //设置发牌开始人数变动后的总最大人数数据集
    private int iDelaySignInLevel = default(int);                   //延迟报名级别
    private int iMaxDelayLevel = default(int);                      //最大延迟报名级别
    private int iMaxNumber = default(int);                          //游戏最大人数

    #endregion
    public void InitStart()
    {
        // Caches the first seat label's style; ChangeTableNumberLBEffect restores unselected
        // labels to this colour, so this must run before any seat change.
        myTableNumberSize = lbTableNumber[0].fontSize;
        myTableNumberColor = lbTableNumber[0].color;
        myTableNumberPosY = lbTableNumber[0].transform.localPosition.y;
    }
    private int mClubID = 0;
    /// <summary>
    /// Guard against sending two create requests; it is set after sending and cleared half a second
    /// later by ResetbCreate.
    /// </summary>
    private bool bCreate = false;

    /// <summary>
    /// Cost of the selected entry-fee row, passed to the reward table form.
    /// </summary>
    private int iEntryfee = -1;                                     //报名费
    private int iInitBlindListIDX = -1;                             //初始盲注在列表中的位置
    /// <summary>
    /// Which of the three speed buttons is active (1, 2 or 3); -1 forces the next
    /// OnUpBlindTypeChange to reload.
    /// </summary>
    private int iChooseSetNum = -1;                                 //当前选择的盲注速度
    private int iEntryfeeIDX = -1;                                  //报名费配置ID
    private int iBlindRiseTimeIDX = -1;                             //盲注上涨时间配置ID
    private int iInitChipIDX = -1;                                  //初始筹码配置ID
    /// <summary>
    /// Blind type value taken from lstAllUpBlindSet, not a list position; -1 means none chosen yet.
    /// </summary>
    private int iInitBlindType = -1;                                //盲注类型
    /// <summary>
    /// Starting blind value from lstAllInitBlind; together with iInitBlindType it selects the blind
    /// config row sent as blind_change_id.
    /// </summary>
    private int iInitBlindIDX = -1;                                 //初始盲注
    private int iTableNumber = 9;                                   //每桌人数
    private int iStartNumber = 9;                                   //报名进场人数
    private int iUpBlindTime = -1;                                  //盲注上涨时间
    /// <summary>
    /// Highlight and normal text colours for the three speed labels.
    /// </summary>
    private Color cUpBlindChoose = new Color(0.3254902f, 0.7490196f, 0.8862745f);
    private Color cUpBlindNotChoose = new Color(0.3764706f, 0.38039216f, 0.39215687f);
    /// <summary>
    /// When false, the next OnStartNumberChange call only resets this flag and returns, so code can
    /// move sdStartNumber without it re-deriving iStartNumber.
    /// </summary>
    private bool bChangeSDTableNumber = true;
    /// <summary>
    /// Same suppression for OnMaxNumberChange, used whenever code repositions sdMaxNumber to match
    /// iMaxNumber.
    /// </summary>
    private bool bChangeSDMaxNumber = true;

    /// <summary>
    /// 打开UI
    /// </summary>
    /// <param name="bOmha">赋值不可修改</param>
    public void InitUI(bool bOmha = false, int club_id = 0, bool bOpenIntegraEnter = false)
    {
        // Each open clears the create guard, then reads the player cap from the game counter
        // config; it limits both the start number and the max-number range.
        bCreate = false;
        iMaxStartNumber = Singleton<ConfGameCounter>.Instance.GetCounterValueByID(10003);
        mClubID = club_id;
        //盲注上涨时间配置
        lstAllRiseSet = Singleton<ConfSNGRise>.Instance.GetlstSNGRise;
        // Each missing configuration list aborts the setup at that point, leaving bOpen untouched.
        if (lstAllRiseSet == null || lstAllRiseSet.Count == 0)
        {
            return;
        }
        sdCustomSetUpTime.numberOfSteps = lstAllRiseSet.Count;
        // Default rise time is list index 4, or the last index when fewer rows exist. Example: 8
        // rows gives 4/7, which OnUpTimeChange maps back to index 4.
        sdCustomSetUpTime.value = Mathf.Min(lstAllRiseSet.Count - 1, 4) * 1f / (lstAllRiseSet.Count - 1);
        // Handlers are called directly because setting a value here is not relied upon to fire
        // them.
        OnUpTimeChange();
        //起始筹码配置
        lstAllChipSet = Singleton<ConfSNGChip>.Instance.GetAllSNGChip;
        if (lstAllChipSet == null || lstAllChipSet.Count == 0)
        {
            return;
        }
        sdCustomSetInitChip.numberOfSteps = lstAllChipSet.Count;
        // Default starting stack is list index 6, or the last index when fewer rows exist. The
        // stack label is redrawn anyway by OnUpBlindTypeChange once a blind type exists.
        sdCustomSetInitChip.value = Mathf.Min(lstAllChipSet.Count - 1, 6) * 1f / (lstAllChipSet.Count - 1);
        OnInitChipChange();
        //盲注数据配置
        lstAllUpBlindSet = Singleton<ConfSNGBlind>.Instance.GetAllBlindType();
        // At least three blind types are needed, because the low, normal and fast buttons read
        // entries 0, 1 and 2 directly.
        if (lstAllUpBlindSet == null || lstAllUpBlindSet.Count < 3)
        {
            return;
        }
        // Clearing these makes OnUpBlindTypeChange(2) see a type change, so it reloads the
        // starting-blind list and redraws the blind and stack labels.
        iInitBlindType = -1;
        iInitBlindListIDX = -1;
        iInitBlindIDX = -1;
        iChooseSetNum = -1;
        OnUpBlindTypeChange(2); 
        //报名费数据
        if (lstAllEntryfee == null)
        {
            // Unlike the other lists, the entry-fee list is loaded once and kept across later
            // opens.
            lstAllEntryfee = Singleton<ConfSNGEntryfee>.Instance.GetAllEntryfeeSet();
        }
        if (lstAllEntryfee == null || lstAllEntryfee.Count == 0)
        {
            return;
        }
        sdSetEntryfee.numberOfSteps = lstAllEntryfee.Count;
        // Default entry fee is list index 3. Example: 7 steps gives 3/6 = 0.5, which
        // OnEntryfeeChange resolves to row 3.
        sdSetEntryfee.value = 3f / (sdSetEntryfee.numberOfSteps - 1);
        OnEntryfeeChange();
        tgIntegraEnter.value = false;
        // Points-based entry is offered only inside a club and only when the caller enables it; it
        // always starts unchecked with the gold icon.
        tgIntegraEnter.gameObject.SetActive(mClubID > 0 && bOpenIntegraEnter);
        OnClickIntegraEnter();
        //需报名审核
        tgLimitApply.value = false;
        //是否开openma
        tgLimitRaise.gameObject.SetActive(bOmha);
        tgLimitRaise.value = bOmha;
        //休息时间
        tgHalfRest.value = false;
		// IP限制
		tgIPLimt.value = false;
		// GPS限制
		tgGPSLimt.value = false;

		// One client switch controls whether both the IP and GPS restriction toggles are shown.
		bool vv = ClientSwitchUtility.GetSwitch(ClientSwitchType.GPS);
		tgIPLimt.gameObject.SetActive(vv);
		tgGPSLimt.gameObject.SetActive(vv);
        //快速开局数据
        InitAwardType = GameAwardType.GWT_NORMAL;
        // The seat slider has two stops, 0 for six seats and 1 for nine. iTableNumber is set to 9
        // first, so OnTableNumberChange sees no change and only highlights the label.
        sdTableNumber.numberOfSteps = 2;
        iTableNumber = 9;
        sdTableNumber.value = 1f;
        OnTableNumberChange();

        // Because the seat count did not change above, the start-number list for nine-seat tables
        // is loaded explicitly here.
        lstAllStartNum = Singleton<ConfSNGQuickSet>.Instance.GetDragSetListByTablePlayerNum(iTableNumber);
        if (lstAllStartNum == null || lstAllStartNum.Count == 0)
        {
            return;
        }
        //改报名进场人数个数（滑动条自设点）
        sdStartNumber.numberOfSteps = lstAllStartNum.Count;
        iStartNumber = 9;
        ipStartNumber.value = iStartNumber.ToString();
        ipStartNumber.defaultText = iStartNumber.ToString();
        // GetPosByValue converts the default of 9 players into a slider fraction within
        // lstAllStartNum.
        sdStartNumber.value = GetPosByValue(iStartNumber);
        RushRewardNumberDis();

        //延迟报名刷新（滑动条自设点）
        iMaxDelayLevel = Singleton<ConfGameCounter>.Instance.GetCounterValueByID(10001);
        // The delay slider has one stop per level from 0 to the configured maximum.
        sdDelaySignIn.numberOfSteps = iMaxDelayLevel + 1;
        // -1 makes the handler see a change to level 0, so it hides the max-number group and
        // applies the matching layout.
        iDelaySignInLevel = -1;
        sdDelaySignIn.value = 0F;
        OnSliderDelaySignInChage();

        //提前结束人数改动
        ReCounterMaxSliderNum();
        //比赛提前结束滑动条
        iMaxNumber = iMaxStartNumber;
        ipMaxNumber.value = iMaxNumber.ToString();
        ipMaxNumber.defaultText = iMaxNumber.ToString();
        sdMaxNumber.value = 1f;
        bOpen = true;
    }

    #region  报名费滑动条

    /// <summary>
    /// 改报名比赛费
    /// </summary>
    public void OnEntryfeeChange()
    {
        // The fee slider snaps to numberOfSteps positions, and step i sits at i/(count-1); the
        // ends are matched exactly and inner positions within 0.001.
        if (lstAllEntryfee == null || lstAllEntryfee.Count == 0)
        {
            return;
        }
        float fChangeValue = sdSetEntryfee.value;
        int iAllInitBlindSetCount = lstAllEntryfee.Count;
        int iPreFeeIDX = iEntryfeeIDX;
        int iCurPosListIDX = -1;
        // Example: with 5 fee rows the stops are 0, 0.25, 0.5, 0.75 and 1, so a value of 0.5
        // selects row 2. A value that matches no stop leaves every field unchanged.
        if (fChangeValue == 0f)
        {
            iEntryfeeIDX = lstAllEntryfee[0].m_IDX;
            iCurPosListIDX = 0;
        }
        else if (fChangeValue == 1f)
        {
            iEntryfeeIDX = lstAllEntryfee[iAllInitBlindSetCount - 1].m_IDX;
            iCurPosListIDX = iAllInitBlindSetCount - 1;
        }
        else
        {
            for (int i = 0; i < iAllInitBlindSetCount; i++)
            {
                float curValue = i * 1f / ((iAllInitBlindSetCount - 1) * 1f);
                if (Mathf.Abs(fChangeValue - curValue) <= 0.001)
                {
                    iEntryfeeIDX = lstAllEntryfee[i].m_IDX;
                    iCurPosListIDX = i;
                    break;
                }
            }
        }
        if (iCurPosListIDX != -1)
        {
            iEntryfee = lstAllEntryfee[iCurPosListIDX].m_Cost;
            lbEntryfee.text = lstAllEntryfee[iCurPosListIDX].m_Cost.ToCurrency();
            // Service charge is the cost times m_ServiceCharge divided by 10000. Example: cost
            // 1000 with a charge of 1000 shows "+100".
            lbServefee.text = "+" + lstAllEntryfee[iCurPosListIDX].m_Cost * lstAllEntryfee[iCurPosListIDX].m_ServiceCharge / 10000;
        }
    }

    #endregion

    #region  盲注上涨时间

    /// <summary>
    /// 改盲注上涨时间滑动条
    /// </summary>
    public void OnUpTimeChange()
    {
        // Maps the rise-time slider to a config row the same way OnEntryfeeChange does, and stores
        // that row's m_IDX as iBlindRiseTimeIDX.
        if (lstAllRiseSet == null || lstAllRiseSet.Count == 0)
        {
            return;
        }
        float fChangeValue = sdCustomSetUpTime.value;
        int iAllInitBlindSetCount = lstAllRiseSet.Count;
        int iCurPosListIDX = -1;
        if (fChangeValue == 0f)
        {
            iBlindRiseTimeIDX = lstAllRiseSet[0].m_IDX;
            iCurPosListIDX = 0;
        }
        else if (fChangeValue == 1f)
        {
            iBlindRiseTimeIDX = lstAllRiseSet[iAllInitBlindSetCount - 1].m_IDX;
            iCurPosListIDX = iAllInitBlindSetCount - 1;
        }
        else
        {
            for (int i = 0; i < iAllInitBlindSetCount; i++)
            {
                float curValue = i * 1f / ((iAllInitBlindSetCount - 1) * 1f);
                if (Mathf.Abs(fChangeValue - curValue) <= 0.001)
                {
                    iBlindRiseTimeIDX = lstAllRiseSet[i].m_IDX;
                    iCurPosListIDX = i;
                    break;
                }
            }
        }
        if (iCurPosListIDX != -1)
        {
            // The row is fetched again by ID to read its level time, the number of levels between
            // breaks and the break length.
            CFG_SNGRise rise = Singleton<ConfSNGRise>.Instance.GetRiseDisByID(iBlindRiseTimeIDX);
            if (rise != null)
            {
                iUpBlindTime = rise.m_Time;
                // Argument {0} is minutes per level times levels per break, {1} is the break
                // length and {2} is the level count. Example: m_Time 5 and m_Total 4 give 20 for
                // {0}.
                lbRestTimeDis.text = string.Format(StringUtility.Localize(21000001,"允许每{0}个级别后休息{1}分钟"), iUpBlindTime * rise.m_Total, rise.m_halfTime, rise.m_Total);
                lbRiseTime.text = rise.m_Time.ToString();
                tbRiseTime.Reposition();
            }
        }
    }

    #endregion

    #region  初始筹码

    /// <summary>
    /// 改初始筹码滑动条
    /// </summary>
    public void OnInitChipChange()
    {
        // Same slider-to-row mapping as the other config sliders, storing the chip row's m_IDX.
        if (lstAllChipSet == null || lstAllChipSet.Count == 0)
        {
            return;
        }
        float fChangeValue = sdCustomSetInitChip.value;
        int iAllInitBlindSetCount = lstAllChipSet.Count;
        int iCurPosListIDX = -1;
        if (fChangeValue == 0f)
        {
            iInitChipIDX = lstAllChipSet[0].m_IDX;
            iCurPosListIDX = 0;
        }
        else if (fChangeValue == 1f)
        {
            iInitChipIDX = lstAllChipSet[iAllInitBlindSetCount - 1].m_IDX;
            iCurPosListIDX = iAllInitBlindSetCount - 1;
        }
        else
        {
            for (int i = 0; i < iAllInitBlindSetCount; i++)
            {
                float curValue = i * 1f / ((iAllInitBlindSetCount - 1) * 1f);
                if (Mathf.Abs(fChangeValue - curValue) <= 0.001)
                {
                    iInitChipIDX = lstAllChipSet[i].m_IDX;
                    iCurPosListIDX = i;
                    break;
                }
            }
        }
        if (iCurPosListIDX != -1)
        {
            // The starting big blind comes from the current blind type and start value; -1 (for
            // example before a type is chosen) leaves both stack labels untouched.
            int iBB = Singleton<ConfSNGBlind>.Instance.GetInitBBByStartAndType(iInitBlindType, iInitBlindIDX);
            if (iBB != -1)
            {
                int iTotalBetTimes = Singleton<ConfSNGChip>.Instance.GetTotalBetByIDX(iInitChipIDX);
                lbInitChipDis.text = "(" + iTotalBetTimes + "BB)";
                // Stack equals the row's size in big blinds times the starting big blind. Example:
                // 50 BB with a big blind of 20 shows 1000.
                lbInitChip.text = (iTotalBetTimes * iBB).ToCurrency();
                tbInitChip.Reposition();
            }
        }
    }

    #endregion

    #region  盲注设置

    /// <summary>
    /// 低速,普通，快速改变设置
    /// 每次都会改变的东西有
    /// 1、盲注池的滑动条（盲注池改变，滑动条可自调整规格）
    /// 2、初始盲注滑动条的大小（新的所有池子开始点数量）
    /// 3、盲注写出当前盲注，初始筹码
    /// </summary>
    /// <param name="iNum"></param>
    public void OnUpBlindTypeChange(int iNum)
    {
        // Recorded even for a number outside 1 to 3; in that case no label is highlighted and
        // nothing is reloaded.
        iChooseSetNum = iNum;
        bool bNeedChange = false;
        // All three speed labels and markers are reset first, and only the chosen one is lit again
        // below.
        lbLow.color = cUpBlindNotChoose;
        lbNormal.color = cUpBlindNotChoose;
        lbFast.color = cUpBlindNotChoose;
        spLow.gameObject.SetActive(false);
        spNormal.gameObject.SetActive(false);
        spFast.gameObject.SetActive(false);
        if (iNum == 1)
        {
            // Buttons 1, 2 and 3 map to blind type list entries 0, 1 and 2; only an actual type
            // change triggers the reload below.
            if (iInitBlindType != lstAllUpBlindSet[0])
            {
                bNeedChange = true;
            }
            iInitBlindType = lstAllUpBlindSet[0];
            lbLow.color = cUpBlindChoose;
            spLow.gameObject.SetActive(true);
        }
        else if (iNum == 2)
        {
            if (iInitBlindType != lstAllUpBlindSet[1])
            {
                bNeedChange = true;
            }
            iInitBlindType = lstAllUpBlindSet[1];
            lbNormal.color = cUpBlindChoose;
            spNormal.gameObject.SetActive(true);
        }
        else if (iNum == 3)
        {
            if (iInitBlindType != lstAllUpBlindSet[2])
            {
                bNeedChange = true;
            }
            iInitBlindType = lstAllUpBlindSet[2];
            lbFast.color = cUpBlindChoose;
            spFast.gameObject.SetActive(true);
        }
        if (bNeedChange)
        {
            // Reloads the starting-blind values for the new type and repositions that slider
            // before the labels are drawn from the new type.
            ChangeBlindSetInfo();
            CFG_SNGBlind curBlindSet = Singleton<ConfSNGBlind>.Instance.GetBetSetByTypeAndSatrt(iInitBlindType, iInitBlindIDX, 1);
            if (curBlindSet != null)
            {
                // Small blind is shown as half the big blind in integer arithmetic. Example: BB 50
                // shows "25/50", and a positive ante of 5 appends "(5)".
                lbInitBlind.text = (curBlindSet.m_BB / 2).ToCurrency() + "/" + curBlindSet.m_BB.ToCurrency();
                if (curBlindSet.m_ANTE > 0)
                {
                    lbInitBlind.text += "(" + curBlindSet.m_ANTE.ToCurrency() + ")";
                }
                int iTotal = Singleton<ConfSNGChip>.Instance.GetTotalBetByIDX(iInitChipIDX);
                lbInitChipDis.text = "(" + iTotal + "BB)";
                lbInitChip.text = (iTotal * curBlindSet.m_BB).ToCurrency();
                tbInitChip.Reposition();
            }
            else
            {
                // With no blind config for this type and start, all three labels are cleared
                // rather than left showing the previous type's numbers.
                lbInitChipDis.text = string.Empty;
                lbInitChip.text = string.Empty;
                lbInitBlind.text = string.Empty;
            }
        }
    }
    /// <summary>
    /// 其他类型改变后找他的滑动条刷新情况
    /// </summary>
    /// <param name="iUpType"></param>
    /// <returns></returns>
    private int GetUpBlindPosByIDX(int iUpType)
    {
        // Linear search returning the list position of a blind type, or -1. Callers add 1 to turn
        // the position into the 1-to-3 button number.
        if (lstAllUpBlindSet == null || lstAllUpBlindSet.Count == 0)
        {
            return -1;
        }
        int rt = -1;
        for (int i = 0; i < lstAllUpBlindSet.Count; i++)
        {
            if (lstAllUpBlindSet[i] == iUpType)
            {
                rt = i;
                break;
            }
        }
        return rt;

    }

    /// <summary>
    /// 改盲注起始位置
    /// 改变的情况有
    /// 1、前面盲注改变了
    /// 2、拖自动的时候，值改变后，手动调到那个值（手动调到的时候，显示是能调，的那个要显示）
    /// </summary>
    public void OnOnUpBlindStartChange()
    {
        // Runs from the slider callback, from ChangeBlindSetInfo after a type change, and after
        // code sets sdInitBlind directly.
        if (lstAllInitBlind == null || lstAllInitBlind.Count == 0)
        {
            return;
        }
        float fChangeValue = sdInitBlind.value;
        int iAllInitBlindSetCount = lstAllInitBlind.Count;
        int iPreChange = iInitBlindIDX;
        // The list position is cleared before matching, so a slider value that matches no stop
        // leaves it at -1 while iInitBlindIDX keeps its old value.
        iInitBlindListIDX = -1;
        if (fChangeValue == 0f)
        {
            iInitBlindIDX = lstAllInitBlind[0];
            iInitBlindListIDX = 0;
        }
        else if (fChangeValue == 1f)
        {
            iInitBlindIDX = lstAllInitBlind[lstAllInitBlind.Count - 1];
            iInitBlindListIDX = iAllInitBlindSetCount - 1;
        }
        else
        {
            //找最近的
            for (int i = 0; i < iAllInitBlindSetCount; i++)
            {
                float curValue = i * 1f / ((iAllInitBlindSetCount - 1) * 1f);
                if (Mathf.Abs(fChangeValue - curValue) <= 0.001)
                {
                    iInitBlindIDX = lstAllInitBlind[i];
                    iInitBlindListIDX = i;
                    break;
                }
            }
        }
        // Labels are redrawn only when the start value changes; OnUpBlindTypeChange redraws them
        // itself when the type changes but the start value does not.
        if (iInitBlindIDX != iPreChange)
        {
            CFG_SNGBlind curBlindSet = Singleton<ConfSNGBlind>.Instance.GetBetSetByTypeAndSatrt(iInitBlindType, iInitBlindIDX, 1);
            if (curBlindSet != null)
            {
                lbInitBlind.text = (curBlindSet.m_BB / 2).ToCurrency() + "/" + curBlindSet.m_BB.ToCurrency();
                if (curBlindSet.m_ANTE > 0)
                {
                    lbInitBlind.text += "(" + curBlindSet.m_ANTE.ToCurrency() + ")";
                }
                int iTotal = Singleton<ConfSNGChip>.Instance.GetTotalBetByIDX(iInitChipIDX);
                lbInitChipDis.text = "(" + iTotal + "BB)";
                lbInitChip.text = (iTotal * curBlindSet.m_BB).ToCurrency();
                tbInitChip.Reposition();
            }
            else
            {
                lbInitChipDis.text = string.Empty;
                lbInitChip.text = string.Empty;
                lbInitBlind.text = string.Empty;
            }
        }
    }

    #endregion

    #region  报名人数周期

    /// <summary>
    /// 改报名人数滑动条
    /// </summary>
    public void OnStartNumberChange()
    {
        // A suppressed call clears the flag and returns, so only the call caused by code moving
        // the slider is skipped.
        if (!bChangeSDTableNumber)
        {
            bChangeSDTableNumber = true;
            return;
        }
        float fChangeValue = sdStartNumber.value;
        int iPreChange = iStartNumber;
        if (fChangeValue == 0f)
        {
            // The list's first value is raised to at least 2, and its last value is capped at
            // iMaxStartNumber.
            iStartNumber = Mathf.Max(lstAllStartNum[0], 2);
        }
        else if (fChangeValue == 1f)
        {
            iStartNumber = Mathf.Min(lstAllStartNum[lstAllStartNum.Count - 1], iMaxStartNumber);
        }
        else
        {
            // Inner positions round to the nearest stop. Example: 5 steps at 0.6 gives round(2.4)
            // = 2, so lstAllStartNum[2] is used.
            int idx = Mathf.RoundToInt(fChangeValue * (sdStartNumber.numberOfSteps - 1));
            if (idx >= 0 && idx < lstAllStartNum.Count)
            {
                iStartNumber = lstAllStartNum[idx];
            }
        }
        // The result always ends in the range 2 to iMaxStartNumber, whatever the list holds.
        if (iStartNumber < 2)
        {
            iStartNumber = 2;
        }
        else if (iStartNumber > iMaxStartNumber)
        {
            iStartNumber = iMaxStartNumber;
        }
        // Only a real change refreshes the input text, the prize label, the max-number range and
        // the max controls' enabled state.
        if (iPreChange != iStartNumber)
        {
            ipStartNumber.value = iStartNumber.ToString();
            ipStartNumber.defaultText = iStartNumber.ToString();
            RushRewardNumberDis();
            SetMaxNumberInfo();
            ContorlSliderAndIpCanUse();
        }
    }
    /// <summary>
    /// 改桌子个数滑动条
    /// </summary>
    public void OnTableNumberChange()
    {
        // Only the two slider ends are handled; any other value keeps iTableNumber and passes -1,
        // so no seat label is highlighted.
        float fChangeValue = sdTableNumber.value;
        int iPreChange = iTableNumber;

        int iColorIdx = -1;
        if (fChangeValue == 0f)
        {
            iColorIdx = 0;
            iTableNumber = 6;
        }
        else if (fChangeValue == 1f)
        {
            iColorIdx = 1;
            iTableNumber = 9;
        }

        // A new seat count reloads the start-number choices for that size and rebuilds the
        // max-number range.
        if (iPreChange != iTableNumber)
        {
            //按桌子数拉数据
            lstAllStartNum = Singleton<ConfSNGQuickSet>.Instance.GetDragSetListByTablePlayerNum(iTableNumber);
            //改报名人数个数（滑动条自设点）
            sdStartNumber.numberOfSteps = lstAllStartNum.Count;

            //提前结束人数改动
            ReCounterMaxSliderNum();
            // Suppresses OnMaxNumberChange so that repositioning the slider does not rewrite
            // iMaxNumber.
            bChangeSDMaxNumber = false;
            sdMaxNumber.value = GetsdMaxNumberPosByValue(iMaxNumber);

            //如果此时开局人数正好是一桌，换桌数量
            if ((iPreChange == 2 && iStartNumber == 2) || (iPreChange == 6 && iStartNumber == 6) || (iPreChange == 9 && iStartNumber == 9))
            {
                //此时上面的开局人数要改
                iStartNumber = iTableNumber;
                ipStartNumber.value = iStartNumber.ToString();
                ipStartNumber.defaultText = iStartNumber.ToString();
                RushRewardNumberDis();
                SetMaxNumberInfo();
                ContorlSliderAndIpCanUse();
            }

            // The start slider is moved to the nearest stop in the new list without its callback
            // overwriting iStartNumber.
            bChangeSDTableNumber = false;
            sdStartNumber.value = GetPosByValue(iStartNumber);
        }
        // Called on every slider event, even when the seat count did not change, so the highlight
        // always matches the slider end.
        ChangeTableNumberLBEffect(iColorIdx);

    }

    private int iMyTableNumbFontSize = 22;
    private Color myFastChooseColor = new Color(0.19607843f, 0.19607843f, 0.19607843f);
    private void ChangeTableNumberLBEffect(int idx)
    {
        // The selected label gets the fixed highlight colour; every other label gets the colour
        // cached in InitStart.
        for (int i = 0; i < lbTableNumber.Length; i++)
        {
            if (i == idx)
            {
                lbTableNumber[i].color = myFastChooseColor;
            }
            else
            {
                lbTableNumber[i].color = myTableNumberColor;
            }
        }
    }

    /// <summary>
    /// Upper limit for the start and max player counts; InitUI overwrites it from the game counter
    /// config.
    /// </summary>
    private int iMaxStartNumber = 999;
    /// <summary>
    /// 输入快速开局文本
    /// </summary>
    public void OnIPTableNumberChange()
    {
        // Unparsable text leaves iChange at 0, which clamps to 2. Values above the cap are
        // clamped, and the clamped number is written back into the input.
        int iChange = 0;
        int.TryParse(ipStartNumber.value, out iChange);
        bool bNeedChange = false;
        if (iChange < 2)
        {
            ipStartNumber.value = "2";
            if (iStartNumber != 2)
            {
                bNeedChange = true;
            }
            iStartNumber = 2;
        }
        else if (iChange > iMaxStartNumber)
        {
            ipStartNumber.value = iMaxStartNumber.ToString();
            if (iStartNumber != iMaxStartNumber)
            {
                bNeedChange = true;
            }
            iStartNumber = iMaxStartNumber;
        }
        else
        {
            if (iStartNumber != iChange)
            {
                bNeedChange = true;
            }
            iStartNumber = iChange;
        }
        if (bNeedChange)
        {
            // The exact typed value is kept in iStartNumber while the slider only moves to a
            // nearby stop, with its callback suppressed so it cannot replace that value.
            ipStartNumber.defaultText = iStartNumber.ToString();
            RushRewardNumberDis();
            bChangeSDTableNumber = false;
            sdStartNumber.value = GetPosByValue(iStartNumber);
            SetMaxNumberInfo();
            ContorlSliderAndIpCanUse();
        }
    }


    /// <summary>
    /// 检测封盲上涨
    /// </summary>
    public void OnClickCheckUpBlind()
    {
        // The blind preview needs a rise time, a blind type and a start value; without all three
        // nothing opens.
        if (iBlindRiseTimeIDX == -1 || iInitBlindType == -1 || iInitBlindIDX == -1)
        {
            return;
        }
        UIUpBlind upBlind = UIFormManager.OpenForm<UIUpBlind>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.right_out, UIAnchorType.CENTER,true,"UIUpBlind",false,"UIFastPoker");
        if (upBlind != null)
        {
            upBlind.InitInfo(iInitBlindType, iInitBlindIDX, iBlindRiseTimeIDX, tgHalfRest.value, true, -1);
        }
    }

    #endregion
    /// <summary>
    /// 设置领奖
    /// </summary>

    private void ChangeRewardNumDis()
    {
        if (lbRewardPepole)
        {
            int num = -1;
            // Prize places are the m_RankNum of the last bonus row configured for the current
            // start number.
            List<CFG_SNGBonus> lstCFG = Singleton<ConfSNGBonus>.Instance.GetRewardByPlayerNum(iStartNumber);
            if (lstCFG != null && lstCFG.Count > 0)
            {
                num = lstCFG[lstCFG.Count - 1].m_RankNum;
            }
            if (num == -1)
            {
                lbRewardPepole.text = string.Empty;
            }
            else
            {
                // Percentage is places over players, rounded. Example: 3 places among 9 players
                // shows 33; iStartNumber is at least 2, so the division is defined.
                lbRewardPepole.text = string.Format(StringUtility.Localize(21000185, "{0}人({1})%"), num, Mathf.RoundToInt(num * 100f / iStartNumber));
            }
        }
    }
    public void OnClickRewardTable()
    {
        UISNGRewardTable uiRewardTable = UIFormManager.OpenForm<UISNGRewardTable>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER,true,"UISNGRewardTable",false,"UIFastPoker");
        if (uiRewardTable)
        {
            // Current start, delay, fee, custom award list, max player and award settings are
            // handed over; the second boolean is true when points entry is off.
            uiRewardTable.InitUI(iStartNumber, iDelaySignInLevel, iEntryfee, lstCustomDis, !tgIntegraEnter.value, iMaxNumber, lstAllStartNum,InitAwardType,iAwardNum,iAwardPoint);
        }
    }
    public void ClearCustomDisLst()
    {
        lstCustomDis.Clear();
    }
    /// <summary>
    /// Custom prize strings copied into the request's award list; this form fills them only from
    /// saved options, and the list object itself is passed to the reward table.
    /// </summary>
    private List<string> lstCustomDis = new List<string>();
    private GameAwardType InitAwardType = GameAwardType.GWT_NORMAL;
    /// <summary>
    /// Award parameters: iAwardNum is the fixed count of paid places and iAwardPoint the paid
    /// percentage; -1 means not set.
    /// </summary>
    private int iAwardNum = -1;
    private int iAwardPoint = -1;

    /// <summary>
    /// 创建游戏
    /// </summary>
    public void OnClickCreateSNGGame()
    {
        // Ignores clicks while a previous request is still inside the half-second guard window.
        if (bCreate)
        {
            return;
        }
        // 房间名
		string roomName = uifast.ipRoomName.value;
        // Length is measured by StringUtility.LengthOfByte, not by character count, and must be 1
        // to 16.
        int roomNameLength = StringUtility.LengthOfByte(roomName);
        if (roomNameLength < 1 || roomNameLength > 16)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000030, "房间名必须为1到16个字符"));
            return;
        }
        if (Singleton<WordFilterMgr>.Instance.IsFilted(roomName, true))
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000322, "有非法字符,请检查后重新输入"));
            return;
        }
        if (roomName != string.Empty)
        {
            // The accepted name is stored in PlayerPrefs under a fixed key.
            PlayerPrefs.SetString("PokerFishs_LastRoomName_SNG", roomName);
        }

        // Type and start value are converted into one blind config ID; a failed lookup returns
        // silently without sending.
        int blindid = Singleton<ConfSNGBlind>.Instance.GetConfIDXByStartAndType(iInitBlindType, iInitBlindIDX);
        if (blindid == -1)
        {
            return;
        }
        GameProtocol.CreateGame_Req cr = new CreateGame_Req();
        cr.game_set = new GameOptions_Match();
		cr.game_set.game_name = roomName;
		cr.game_set.tp_type = this.uifast.GetCurPokerType;
		cr.game_set.match_type = this.uifast.GetCurGameType;
        cr.game_set.buy_in_id = iEntryfeeIDX;
        cr.game_set.level_time_id = iBlindRiseTimeIDX;
        cr.game_set.starting_stack_id = iInitChipIDX;
        cr.game_set.blind_change_id = blindid;
        cr.game_set.seat_num = iTableNumber;
		cr.game_set.is_ip_restriction = tgIPLimt.value;
		cr.game_set.is_gps_restriction = tgGPSLimt.value;
		cr.game_set.is_break = tgHalfRest.value;
        cr.game_set.need_num = iStartNumber;
        // The award list is cleared and refilled from lstCustomDis so that only this form's
        // current entries are sent.
        cr.game_set.award.Clear();
        for (int j = 0; j < lstCustomDis.Count; j++)
        {
            cr.game_set.award.Add(lstCustomDis[j]);
        }
        cr.game_set.is_need_agreed = tgLimitApply.value;
        cr.game_set.is_pl_omaha = tgLimitRaise.value;
        cr.game_set.late_register_level = iDelaySignInLevel;
        cr.game_set.player_max = iMaxNumber;
        cr.game_set.award_type = InitAwardType;
        // award_param is filled only for the two fixed award modes; the normal mode leaves it
        // unset.
        if (InitAwardType == GameAwardType.GWT_FIXED_PAID)
        {
            cr.game_set.award_param = iAwardNum;
        }
        else if (InitAwardType == GameAwardType.GWT_FIXED_RATE)
        {
            cr.game_set.award_param = iAwardPoint;
        }
        // Club games recheck the player's create permission before sending and carry the club ID.
        if (mClubID > 0)
        {
            if(!ClubManager.Instance.IsHaveCreateGamePower(mClubID,AvatarUtility.GetPlayerID()))
            {
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(50090033, "您已经没有该俱乐部开局权限"));
                return;
            }
            cr.club_id = mClubID;
        }
        // A blocking wait dialog is shown while the request is in flight.
        UIWaitBlock.ShowUI(StringUtility.Localize(21000010, "创建比赛..."), 8f, true, false, true);
        NetUtility.Send<CreateGame_Req>(cr, -1, 2, string.Empty);
        bCreate = true;
        // Invoke resolves ResetbCreate by its string name, so renaming that method silently breaks
        // the guard reset.
        Invoke("ResetbCreate", 0.5f);
    }

    public void ResetbCreate()
    {
        bCreate = false;
    }

    /// <summary>
    /// 积分报名打勾
    /// </summary>
    public void OnClickIntegraEnter()
    {
        // The sprite names must exist in the atlas used by spEntryCostType.
        if (tgIntegraEnter.value)
        {
            spEntryCostType.spriteName = "integral";
           
        }
        else
        {
            spEntryCostType.spriteName = "gold";
        }
    }


	/// <summary>
	/// 改变盲注滑动条
	/// </summary>
	/// <param name="iNewType">I new type.</param>
	/// <param name="iNewStartType">I new start type.</param>
	/// <param name="bHalf">If set to <c>true</c> b half.</param>
	public void RushUpBlidSlider(int iNewType, int iNewStartType, bool bHalf)
    {
        // Applies a blind choice made elsewhere. The type is switched first through the
        // speed-button path, so lstAllInitBlind is reloaded before the start value is searched
        // for.
        if (iNewType != iInitBlindType)
        {
            int iClickType = GetUpBlindPosByIDX(iNewType);
            if (iClickType != -1)
            {
                OnUpBlindTypeChange(iClickType + 1);
            }
        }
        if (iNewStartType != iInitBlindIDX)
        {
            int iNewStartTypeListIDX = -1;
            for (int i = 0; i < lstAllInitBlind.Count; i++)
            {
                if (iNewStartType == lstAllInitBlind[i])
                {
                    iNewStartTypeListIDX = i;
                    break;
                }
            }
            // A start value absent from the current list returns here, so the rest toggle below is
            // not updated in that case.
            if (iNewStartTypeListIDX == -1)
            {
                return;
            }
            // The slider is set to the stop for that list position and the handler is called
            // directly.
            sdInitBlind.value = iNewStartTypeListIDX * 1f / (sdInitBlind.numberOfSteps - 1);
            OnOnUpBlindStartChange();
        }
        if (tgHalfRest.value != bHalf)
        {
            tgHalfRest.value = bHalf;
        }
    }

    /// <summary>
    /// 在三种类型中刷新盲注
    /// </summary>
    private void ChangeBlindSetInfo()
    {
        // Starting-blind values for the current type; an empty result leaves the previous slider
        // and labels as they are.
        lstAllInitBlind = Singleton<ConfSNGBlind>.Instance.GetAllInitBlindType(iInitBlindType);
        if (lstAllInitBlind == null || lstAllInitBlind.Count == 0)
        {
            return;
        }
        int iNumberOfSteps = sdInitBlind.numberOfSteps;
        sdInitBlind.numberOfSteps = lstAllInitBlind.Count;
        // Step marks are rebuilt only when the number of stops actually changes.
        if (iNumberOfSteps != sdInitBlind.numberOfSteps)
        {

            ReSetTlubSprite();
        }

        // A previous list position that no longer fits the new list falls back to stop 1, or 0
        // when there is a single stop; otherwise the slider keeps its position.
        if (iInitBlindListIDX < 0 || iInitBlindListIDX >= lstAllInitBlind.Count)
        {
            if (sdInitBlind.numberOfSteps >= 2)
            {
                sdInitBlind.value = 1f / (sdInitBlind.numberOfSteps - 1);
            }
            else
            {
                sdInitBlind.value = 0f;
            }
        }
        OnOnUpBlindStartChange();
    }

    /// <summary>
    /// 重置滑动条格子个数后，样式重置
    /// </summary>
    private void ReSetTlubSprite()
    {
        // Marks created by the last call are deactivated, destroyed and forgotten before the new
        // set is built.
        if (lstCreateThumb != null && lstCreateThumb.Count != 0)
        {
            foreach (GameObject gameObject in lstCreateThumb)
            {
                gameObject.SetActive(false);
                GameObject.Destroy(gameObject);
            }
            lstCreateThumb.Clear();
        }

        int iNowNumberOfSteps = sdInitBlind.numberOfSteps;
        // The two end stops already exist as goStartThumb and goEndThumb, so only the inner stops
        // are cloned.
        int iNeedCreateNum = iNowNumberOfSteps - 2;
        if (iNeedCreateNum <= 0)
        {
            return;
        }

        //结束点根据总个数改变成平均间距
        float disLen = goEndThumb.transform.localPosition.x - goStartThumb.transform.localPosition.x;

        // Example: 5 steps with x running from 0 to 400 gives a spacing of 100, so clones sit at x
        // 100, 200 and 300.
        disLen = disLen / (iNowNumberOfSteps - 1);

        float curY = goStartThumb.transform.localPosition.y;
        float curZ = goStartThumb.transform.localPosition.z;
        float startPointX = goStartThumb.transform.localPosition.x;
        for (int i = 0; i < iNeedCreateNum; i++)
        {
            // Clones copy goEndThumb's parent, rotation and scale so that they match the end mark.
            GameObject obj = GameObject.Instantiate(goEndThumb) as GameObject;
            obj.transform.parent = goEndThumb.transform.parent;
            obj.transform.localPosition = new Vector3(startPointX + (i + 1) * disLen, curY, curZ);
            obj.transform.localRotation = goEndThumb.transform.localRotation;
            obj.transform.localScale = goEndThumb.transform.localScale;
            obj.SetActive(true);
            lstCreateThumb.Add(obj);
        }
    }

    /// <summary>
    /// Inner step marks created by ReSetTlubSprite, kept so that the next rebuild can destroy them.
    /// </summary>
    private List<GameObject> lstCreateThumb = new List<GameObject>();


    /// <summary>
    /// 点击低速回消息
    /// </summary>
    public void OnClickLow()
    {
        // Clicking the speed that is already active does nothing.
        if (iChooseSetNum != 1)
        {
            OnUpBlindTypeChange(1);
        }
    }
    /// <summary>
    /// 点击普通回消息
    /// </summary>
    public void OnClickNormal()
    {
        if (iChooseSetNum != 2)
        {
            OnUpBlindTypeChange(2);
        }
    }
    /// <summary>
    /// 点击快速回消息
    /// </summary>
    public void OnClickFast()
    {
        if (iChooseSetNum != 3)
        {
            OnUpBlindTypeChange(3);
        }
    }


    /// <summary>
    /// 给一个值（人数），返回他在拖自动的滑动条中对应的时间
    /// </summary>
    /// <param name="iValue"></param>
    /// <returns></returns>
    private float GetPosByValue(int iValue)
    {
        float fPos = 0;
        int iPosIDX = -1;
        // Returns 0 below the first entry, or when the list is missing or empty, and returns 1 at
        // or beyond the last entry.
        if (lstAllStartNum == null || lstAllStartNum.Count == 0 || iValue < lstAllStartNum[0])
        {
            return fPos;
        }
        if (iValue >= lstAllStartNum[lstAllStartNum.Count - 1])
        {
            return 1;
        }
        // An exact match gives its own index. Example: 9 in [2, 6, 9, 18, 27] gives index 2, so
        // position 0.5.
        for (int i = 0; i < lstAllStartNum.Count - 1; i++)
        {
            if (lstAllStartNum[i] == iValue)
            {
                iPosIDX = i;
                break;
            }
            else if (lstAllStartNum[i] < iValue && iValue < lstAllStartNum[i + 1])
            {
                if ((iValue - lstAllStartNum[i]) >= (lstAllStartNum[i + 1] - iValue))
                {
                    iPosIDX = i;
                }
                else
                {
                    iPosIDX = i + 1;
                }
                break;
            }
        }
        fPos = iPosIDX * 1f / (lstAllStartNum.Count - 1);

        return fPos;
    }
    /// <summary>
    /// 用Options设置现在的状态
    /// </summary>
    /// <param name="options"></param>
    public void SetSngByOptions(GameProtocol.GameOptions_Match options)
    {
        // Works only after InitUI has loaded every list, since the lookups below index them
        // directly.
        if (!bOpen)
        {
            return;
        }
		this.uifast.ipRoomName.value = options.game_name;
        // 设置游戏房间类型
		if (options.tp_type == TP_Type.TP_OMAHA)
        {
			this.uifast.sdTexasOrOmha.value = 1.0f;
			this.uifast.OnChoosePokerType();
			this.uifast.ResetSlideerToOne();
        }
        else
        {
			this.uifast.sdTexasOrOmha.value = 0f;
			this.uifast.OnChoosePokerType();
			this.uifast.ResetSlideerToZero();
        }
        // The saved blind config ID gives a type and start value. The type is applied first so
        // that lstAllInitBlind holds that type's values before the start value is searched for.
        CFG_SNGBlind curBlindSet = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(options.blind_change_id, 1);
        if (curBlindSet != null)
        {
            int idx = GetUpBlindPosByIDX(curBlindSet.m_Type);
            if (idx != -1)
            {
                OnUpBlindTypeChange(idx + 1);
            }

            int iListIDX = -1;
            for (int i = 0; i < lstAllInitBlind.Count; i++)
            {
                if (curBlindSet.m_Start == lstAllInitBlind[i])
                {
                    iListIDX = i;
                    break;
                }
            }
            if (iListIDX != -1)
            {
                sdInitBlind.value = iListIDX * 1f / (sdInitBlind.numberOfSteps - 1);
                OnOnUpBlindStartChange();
            }
        }
        int iChangeListIDX = -1;
        // Each saved config ID is located in its list by m_IDX; an ID that is not found leaves
        // that slider as it was.
        for (int i = 0; i < lstAllEntryfee.Count; i++)
        {
            if (options.buy_in_id == lstAllEntryfee[i].m_IDX)
            {
                iChangeListIDX = i;
                break;
            }
        }
        if (iChangeListIDX != -1)
        {
            sdSetEntryfee.value = iChangeListIDX * 1f / (sdSetEntryfee.numberOfSteps - 1);
            OnEntryfeeChange();
        }
		tgIPLimt.value = options.is_ip_restriction;
		tgGPSLimt.value = options.is_gps_restriction;
        tgHalfRest.value = options.is_break;//休息
        tgLimitApply.value = options.is_need_agreed;//需审核传个
        tgLimitRaise.value = options.is_pl_omaha;//omaha传个

        // Points entry is always turned off when options are replayed.
        tgIntegraEnter.value = false;
        OnClickIntegraEnter();

        iChangeListIDX = -1;
        for (int i = 0; i < lstAllRiseSet.Count; i++)
        {
            if (options.level_time_id == lstAllRiseSet[i].m_IDX)
            {
                iChangeListIDX = i;
                break;
            }
        }
        if (iChangeListIDX != -1)
        {
            sdCustomSetUpTime.value = iChangeListIDX * 1.0f / (lstAllRiseSet.Count - 1);
            OnUpTimeChange();
        }

        iChangeListIDX = -1;
        for (int i = 0; i < lstAllChipSet.Count; i++)
        {
            if (options.starting_stack_id == lstAllChipSet[i].m_IDX)
            {
                iChangeListIDX = i;
                break;
            }
        }
        if (iChangeListIDX != -1)
        {
            sdCustomSetInitChip.value = iChangeListIDX * 1.0f / (lstAllChipSet.Count - 1);
            OnInitChipChange();
        }

        // The seat count is applied before the start number, because OnTableNumberChange reloads
        // lstAllStartNum and can rewrite iStartNumber.
        if (iTableNumber != options.seat_num)
        {
            if (options.seat_num == 9)
            {
                sdTableNumber.value = 1;
            }
            else if (options.seat_num == 6)
            {
                sdTableNumber.value = 0;
            }

            OnTableNumberChange();
        }
        // The start number goes through the typed-input path so that it is clamped to
        // 2..iMaxStartNumber and the max-number range is rebuilt.
        ipStartNumber.value = options.need_num.ToString();
        ipStartNumber.defaultText = options.need_num.ToString();
        OnIPTableNumberChange();

        //奖励发送
        ClearCustomDisLst();
        // Saved custom prize strings replace the form's list.
        if (options.award != null && options.award.Count != 0)
        {
            for (int i = 0; i < options.award.Count; i++)
            {
                lstCustomDis.Add(options.award[i]);
            }
        }

        // The delay level and player maximum are replayed only when late registration was on;
        // level 0 leaves both controls as they are.
        if (options.late_register_level > 0)
        {
            // Example: level 2 with a maximum of 4 gives 0.5. No explicit call follows, so the
            // stored level changes only if the slider callback runs.
            sdDelaySignIn.value = options.late_register_level * 1f / iMaxDelayLevel;
            ipMaxNumber.value = options.player_max.ToString();
            ipMaxNumber.defaultText = options.player_max.ToString();
            OnIPMaxNumberChange();
        }
        // Award mode and its parameter are restored last, and the prize label is redrawn using the
        // final start number.
        InitAwardType = options.award_type;
        if (InitAwardType == GameAwardType.GWT_FIXED_RATE)
        {
            iAwardPoint = options.award_param;
        }
        else if (InitAwardType == GameAwardType.GWT_FIXED_PAID)
        {
            iAwardNum = options.award_param;
        }
        RushRewardNumberDis();
    }


    #region 延迟报名周期

    /// <summary>
    /// 延迟报名滑动条发生变化
    /// 如果一个也不可报名，显示无
    /// </summary>
    public void OnSliderDelaySignInChage()
    {
        float iChangeValue = sdDelaySignIn.value;
        int iPreChange = iDelaySignInLevel;
        // Example: a maximum level of 4 at value 0.75 gives round(3) = 3.
        if (iChangeValue == 0f)
        {
            iDelaySignInLevel = 0;
        }
        else if (iChangeValue == 1f)
        {
            iDelaySignInLevel = iMaxDelayLevel;
        }
        else
        {
            iDelaySignInLevel = Mathf.RoundToInt(iChangeValue * iMaxDelayLevel);
        }
        // Layout and text change only when the level differs from the previous one.
        if (iPreChange != iDelaySignInLevel)
        {
            if (iDelaySignInLevel == 0)
            {
                // Level 0 hides the max-number group and moves goDown to the fixed y of 140; any
                // other level shows the group and returns goDown to y 0.
                goMaxNumber.SetActive(false);
                goDown.transform.localPosition = new Vector3(goDown.transform.localPosition.x, 140, 0);
                lbTips.text = StringUtility.Localize(20000290, "无");
            }
            else
            {
                goMaxNumber.SetActive(true);
                goDown.transform.localPosition = new Vector3(goDown.transform.localPosition.x, 0, 0);
                lbTips.text = string.Format(StringUtility.Localize(21000148, "前{0}个级别"), iDelaySignInLevel);
            }
        }
    }

    #endregion

    #region 提前结束人数

    /// <summary>
    /// 刷新此时应该提前结束人数
    /// </summary>
    private void SetMaxNumberInfo()
    {
        // The max-number range always starts at the current start number, so it is rebuilt
        // whenever the start changes.
        ReCounterMaxSliderNum();

        // A maximum below the new start is raised to it and the slider goes to its first stop;
        // otherwise the slider moves to the stop for the kept maximum.
        if (iMaxNumber < iStartNumber)
        {
            iMaxNumber = iStartNumber;
            ipMaxNumber.value = iMaxNumber.ToString();
            ipMaxNumber.defaultText = iMaxNumber.ToString();
            bChangeSDMaxNumber = false;
            sdMaxNumber.value = 0;
        }
        else
        {
            bChangeSDMaxNumber = false;
            sdMaxNumber.value = GetsdMaxNumberPosByValue(iMaxNumber);
        }
    }


    public void OnIPMaxNumberChange()
    {
        // Unparsable text leaves iChange at 0, which clamps up to iStartNumber; the result always
        // lies between iStartNumber and iMaxStartNumber.
        int iChange = 0;
        int.TryParse(ipMaxNumber.value, out iChange);
        bool bNeedChange = false;
        if (iChange < iStartNumber)
        {
            ipMaxNumber.value = iStartNumber.ToString();
            if (iMaxNumber != iStartNumber)
            {
                bNeedChange = true;
            }
            iMaxNumber = iStartNumber;
        }
        else if (iChange > iMaxStartNumber)
        {
            ipMaxNumber.value = iMaxStartNumber.ToString();
            if (iMaxNumber != iMaxStartNumber)
            {
                bNeedChange = true;
            }
            iMaxNumber = iMaxStartNumber;
        }
        else
        {
            if (iMaxNumber != iChange)
            {
                bNeedChange = true;
            }
            iMaxNumber = iChange;
        }
        if (bNeedChange)
        {
            ipMaxNumber.defaultText = iMaxNumber.ToString();
            // Only a real change moves the slider, with its callback suppressed so the typed value
            // stays exact.
            bChangeSDMaxNumber = false;
            sdMaxNumber.value = GetsdMaxNumberPosByValue(iMaxNumber);
        }
    }


    /// <summary>
    /// 当滑动条值改变
    /// </summary>
    public void OnMaxNumberChange()
    {
        // A suppressed call clears the flag and returns.
        if (!bChangeSDMaxNumber)
        {
            bChangeSDMaxNumber = true;
            return;
        }
        float fChangeValue = sdMaxNumber.value;
        int iPreChange = iMaxNumber;
        if (fChangeValue == 0f)
        {
            iMaxNumber = iStartNumber;
        }
        else if (fChangeValue == 1f)
        {
            iMaxNumber = iMaxStartNumber;
        }
        else
        {
            // Inner positions round to the nearest stop of lstAllMaxNum, whose count equals the
            // slider's steps after ReCounterMaxSliderNum.
            int idx = Mathf.RoundToInt(fChangeValue * (sdMaxNumber.numberOfSteps - 1));
            if (idx >= 0 && idx < lstAllMaxNum.Count)
            {
                iMaxNumber = lstAllMaxNum[idx];
            }
        }
        // The result is clamped to the range iStartNumber to iMaxStartNumber before it is shown in
        // the input.
        if (iMaxNumber < iStartNumber)
        {
            iMaxNumber = iStartNumber;
        }
        else if (iMaxNumber > iMaxStartNumber)
        {
            iMaxNumber = iMaxStartNumber;
        }
        ipMaxNumber.value = iMaxNumber.ToString();
        ipMaxNumber.defaultText = iMaxNumber.ToString();
    }
    private void ReCounterMaxSliderNum()
    {
        // Nothing is rebuilt while lstAllStartNum is empty, so the slider keeps its old steps.
        if (lstAllStartNum != null && lstAllStartNum.Count != 0)
        {
            if (lstAllMaxNum == null)
            {
                lstAllMaxNum = new List<int>();
            }
            lstAllMaxNum.Clear();
            // The range is the start number, then the listed start values strictly between it and
            // the cap, then the cap. Example: start 9, list [2, 6, 9, 18, 27] and cap 30 give [9,
            // 18, 27, 30].
            lstAllMaxNum.Add(iStartNumber);
            for (int i = 0; i < lstAllStartNum.Count; i++)
            {
                if (lstAllStartNum[i] > iStartNumber && lstAllStartNum[i] < iMaxStartNumber)
                {
                    lstAllMaxNum.Add(lstAllStartNum[i]);
                }
            }
            // When the start equals the cap, the range has a single entry.
            if (iStartNumber != iMaxStartNumber)
            {
                lstAllMaxNum.Add(iMaxStartNumber);
            }
            sdMaxNumber.numberOfSteps = lstAllMaxNum.Count;
        }
    }
    /// <summary>
    /// 刷新提前结束的滑动条
    /// </summary>
    /// <param name="iValue"></param>
    /// <returns></returns>
    private float GetsdMaxNumberPosByValue(int iValue)
    {
        float fPos = 0;
        int iPosIDX = -1;
        // Same lookup as GetPosByValue, applied to lstAllMaxNum. Example: 18 in [9, 18, 27, 30]
        // gives position 1/3.
        if (lstAllMaxNum == null || lstAllMaxNum.Count == 0 || iValue < lstAllMaxNum[0])
        {
            return fPos;
        }
        if (iValue >= lstAllMaxNum[lstAllMaxNum.Count - 1])
        {
            return 1;
        }
        for (int i = 0; i < lstAllMaxNum.Count - 1; i++)
        {
            if (lstAllMaxNum[i] == iValue)
            {
                iPosIDX = i;
                break;
            }
            else if (lstAllMaxNum[i] < iValue && iValue < lstAllMaxNum[i + 1])
            {
                if ((iValue - lstAllMaxNum[i]) >= (lstAllMaxNum[i + 1] - iValue))
                {
                    iPosIDX = i;
                }
                else
                {
                    iPosIDX = i + 1;
                }
                break;
            }
        }
        fPos = iPosIDX * 1f / (lstAllMaxNum.Count - 1);

        return fPos;
    }
    /// <summary>
    /// 满人数设置无效
    /// </summary>
    private void ContorlSliderAndIpCanUse()
    {
        // When the start number already equals the cap, the maximum cannot differ from it. The
        // input and slider lose their colliders, are greyed out, and the slider is pinned to its
        // end without its callback running.
        if (iStartNumber == iMaxStartNumber)
        {
            bcIpMaxNumber.enabled = false;
            bcSliderMaxNumber.enabled = false;
            lbIpMaxNumber.color = new Color(0.47058823529411764706f, 0.47058823529411764706f, 0.47058823529411764706f);
            spSdMaxNumberBefore.color = Color.gray;
            spDelayThumb.color = Color.gray;
            bChangeSDMaxNumber = false;
            sdMaxNumber.value = 1f;
        }
        else
        {
            bcIpMaxNumber.enabled = true;
            bcSliderMaxNumber.enabled = true;
            lbIpMaxNumber.color = new Color(1, 0.8627451f, 0.40784313725f);
            spSdMaxNumberBefore.color = Color.white;
            spDelayThumb.color = Color.white;
        }
    }

    #endregion
    /// <summary>
    /// Values come back in one group. The start number is applied before the maximum because the
    /// maximum is clamped against it.
    /// </summary>
    public void OnSetRewardSuccess(int m_iStartNum, int m_iDelayLevel, int m_iMaxPlayerNum, GameAwardType m_eumAwardType, int m_iAwardNum, int m_iAwardPoint)
    {
        if (m_iStartNum != iStartNumber)
        {
            // Both counts go through the typed-input handlers, so they are clamped and the related
            // sliders follow.
            ipStartNumber.value = m_iStartNum.ToString();
            OnIPTableNumberChange();
        }
        if (m_iDelayLevel != iDelaySignInLevel)
        {
            // The delay level is applied by moving its slider; no handler is called here.
            sdDelaySignIn.value = m_iDelayLevel * 1f / iMaxDelayLevel;
        }
        if (m_iMaxPlayerNum != iMaxNumber)
        {
            ipMaxNumber.value = m_iMaxPlayerNum.ToString();
            OnIPMaxNumberChange();
        }
        InitAwardType = m_eumAwardType;
        iAwardNum = m_iAwardNum;
        iAwardPoint = m_iAwardPoint;
        RushRewardNumberDis();
    }

    private void RushRewardNumberDis()
    {
        // The prize label depends on the award mode: the config default, a fixed count of paid
        // places, or a fixed percentage.
        if (InitAwardType == GameAwardType.GWT_NORMAL)
        {
            ChangeRewardNumDis();
        }
        else if (InitAwardType == GameAwardType.GWT_FIXED_PAID)
        {
            // The allowed fixed counts for this player total are read from config; the first and
            // last entries serve as the lower and upper bounds.
            lstChooseRewardNum = Singleton<ConfSNGBonus>.Instance.AllAwardPlayerNumbyTotalPlayerNum(iStartNumber);
            if (iAwardNum != -1)
            {
                // A count outside those bounds is pulled to the nearer end. Example: allowed
                // values [1, 2, 3] with a count of 5 gives 3.
                if (iAwardNum < lstChooseRewardNum[0] || iAwardNum > lstChooseRewardNum[lstChooseRewardNum.Count - 1])
                {
                    if (iAwardNum < lstChooseRewardNum[0])
                    {
                        iAwardNum = lstChooseRewardNum[0];
                    }
                    else
                    {
                        iAwardNum = lstChooseRewardNum[lstChooseRewardNum.Count - 1];
                    }
                }
            }
            lbRewardPepole.text = string.Format(StringUtility.Localize(21000186, "固定{0}人"), iAwardNum);
        }
        else if (InitAwardType == GameAwardType.GWT_FIXED_RATE)
        {
            // With no percentage set, the label keeps its previous text.
            if (iAwardPoint == -1)
            {
                return;
            }
            // Percentage times players, rounded up. Example: 20% of 9 gives ceil(1.8) = 2, which
            // GetRewardPlayerNum may then adjust for this player total.
            int iAwardPlayer = Mathf.CeilToInt(iAwardPoint * iStartNumber * 1f / 100);
            iAwardPlayer = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(iStartNumber, iAwardPlayer, false);
            lbRewardPepole.text = string.Format(StringUtility.Localize(21000187, "前{0}%({1}人)"), iAwardPoint, iAwardPlayer);
        }
    }
    /// <summary>
    /// 可选人数列表
    /// </summary>
    private List<int> lstChooseRewardNum = new List<int>();
}
