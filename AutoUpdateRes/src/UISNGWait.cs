/*
 * Drives the match waiting screen shown before and after an SNG, timed SNG or MTT starts. It reads
 * the current match's options, base info, status and player list from the GameMgr singleton and
 * shows them under four tabs chosen with a slider. It sends join, cancel, dissolve, start, quit
 * and refresh requests through NetUtility. The local player's sign-up state is kept in
 * curRoleStatus: click handlers pick their action from it, and reply and notification handlers
 * rewrite it before RushBtnLable (before start) or RushDelayNumberAndBtnStatus (after start)
 * redraws the buttons. Lists on hidden tabs are only flagged as stale and are refilled when their
 * tab is next selected. Countdowns and periodic refresh requests run as named Invoke timers, and
 * each one is cancelled by name before it is scheduled again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameProtocol;
using CfgDef;




/// <summary>
/// Registers itself as a GameMgr listener in _OnShow and removes itself in _OnHide, so
/// notifications reach it only while the form is visible; many of the listener methods further down
/// are left empty.
/// </summary>
public class UISNGWait : UIForm, GameMgr.Listener
{

    #region 静态对象引用
    ///////////////////子类引用
    //SNG基础信息 信息界面的引用
    public GameObject goSNGBaseInfo;
    //玩家列表的引用
    public GameObject goPlayerList;
    //奖励列表的引用
    public GameObject goRewardList;
    //桌子列表的引用
    public GameObject goTableInfo;
    //玩家Item的预制件
    public SNGPlayerList PlayerListItem;
    //桌子列表的预制件
    public UISNGtableList TableListItem;

    /////////////////////////////////
    public UILabel lbSignNum; //已报名人数
    /// <summary>
    /// Only one of this and goStartInfo is active at a time; SetNotStartInfo and SetStartInfo swap
    /// them.
    /// </summary>
    public GameObject goNotStartInfo; //没开赛的时候的UI信息
    public GameObject goStartInfo; //开赛了之后的UI信息

    //游戏类型选择滚动条
    public UISlider sdTypeChoose;

    //SNG名称
    public UILabel lbSNGName;
    //SNG 类型 tips
    public UILabel lbSNGType;
    /// <summary>
    /// Filled with the match-type text in FillBaseInfo; tbTips is repositioned afterwards because
    /// the text width changes.
    /// </summary>
    public UILabel lbSNGTips; //比赛类型提示
    public UITable tbTips;
    /// <summary>
    /// Its game object doubles as a button: the creator sees it as dissolve before the start, a
    /// non-creator who has not signed up sees it as sign-up, and after the start it reappears as
    /// sign-up only while late registration is open to a spectator.
    /// </summary>
    public UILabel goDissolve;
    /// <summary>
    /// Start-now button, shown only to the match creator before the start.
    /// </summary>
    public GameObject goStart;
    public UITable tb1;

    /// <summary>
    /// Confirmation panel for starting early; OnClickStartSng opens it only when at least 2 players
    /// have signed up, and CloseStartTips hides it.
    /// </summary>
    public GameObject goStartTips; //点击开赛时候传出提示是否开赛
    public UILabel lbSngInfo; //SNG基本信息的Label
    public UILabel lbPlayer; //玩家列表的提示
    public UILabel lbReward; //奖励列表的提示
    public UILabel lbTableInfo; //桌子列表的提示
    /// <summary>
    /// goTips1 to goTips3 are toggled by OnChooseInfoType, which hides one of the three depending
    /// on which third of the slider the value falls in.
    /// </summary>
    public GameObject goTips1;
    public GameObject goTips2;
    public GameObject goTips3;

    /// <summary>
    /// Shows the raw per-level time value from the rise config; SetStartInfo multiplies the same
    /// value by 60 to get seconds for the countdowns.
    /// </summary>
    public UILabel lbUpBlindTime; //涨盲时间
    /// <summary>
    /// Starting chips = starting stack in big blinds times the level-1 big blind, worked out in
    /// SetNotStartInfo.
    /// </summary>
    public UILabel lbInitChips;
    public UILabel lbInitBlind; //起始盲注
    /// <summary>
    /// Shows the starting stack as a big-blind count, for example "(100BB)".
    /// </summary>
    public UILabel lbTotalBB;
    /// <summary>
    /// Set to the "gold" sprite together with spEnterfee1 and spRewardType in SetNotStartInfo.
    /// </summary>
    public UISprite spEnterfee; //入场费的币种
    public UILabel lbEnterfee;
    public UILabel lbServerfee;
    /// <summary>
    /// Set from lTotalReward, the entry fee times the current sign-up count.
    /// </summary>
    public UILabel lbTotalReward; //总奖池
    public UILabel lbTablePlayerNum; //每桌座位数
    public UILabel lbDelaySignIn; //延时报名时间
    public UILabel lbMaxNumber; //人数上限
    public UILabel lbHalfTime; //中场休息时间
    public UILabel lbBetTips; //起始、总
    /// <summary>
    /// Paid-places summary; RushRegistrationNumber fills it in one of three formats, chosen by the
    /// award type.
    /// </summary>
    public UILabel lbInitRewardNum; //奖励圈人数
    public UILabel lbCreateName;
    public UILabel lbShareTips;
    /// <summary>
    /// Shows the club name between dashes when the match belongs to a club, otherwise the
    /// invitation number.
    /// </summary>
    public UILabel lbSNGNum; //赛事编号
    /// <summary>
    /// Shows the yes or no sprite depending on whether entry needs the creator's approval.
    /// </summary>
    public UISprite usEnterLimit; //入场限制详情
    /// <summary>
    /// The GPS and IP rows are shown only when the GPS client switch is on; otherwise both are
    /// hidden.
    /// </summary>
    public UISprite usGPSLimit; //入场限制GPS
    public UISprite usIPLimit;
    public UILabel lbSitDownNum; //坐满开赛 

    //底部button
    public UILabel lbTipsTime; //tips时间
    /// <summary>
    /// The sprite, button and label of the main enter button are kept in step by RushBtnLable for
    /// each sign-up state.
    /// </summary>
    public UISprite usbtnEnter;
    public UIButton ubbtnEnter;
    public UILabel lbbtnEnter;
    /// <summary>
    /// Shows "late sign-up: current/max" only while late registration is open to a spectator or a
    /// pending applicant.
    /// </summary>
    public UILabel lbDelaySignNumber; //延时报名人数
    /// <summary>
    /// The post-start spectate button is 400 wide and centred when it is alone, and 250 wide and
    /// moved to x = -150 when the late sign-up button is shown beside it.
    /// </summary>
    public UISprite spbtnAfterStart;
    public UISprite spbtnDelaySignIn;
    public UILabel lbbtnAfterStart; //旁观按钮
    public UILabel lbbtnDelaySignIn; //延时报名
    public UILabel lbDelayLevel; //延时报名级别
    public UILabel lbMaxNumberStart; //延时报名上限
    /// <summary>
    /// Badge that appears only when GameMgr reports players waiting for approval; lbTask caps the
    /// count at "99+".
    /// </summary>
    public GameObject goTaskBtn; //手动报名按钮
    public UILabel lbTask; //手动报名人数

    //滚动条的枚举
    enum SliderType
    {
        /// <summary>
        /// Initial tab state; because it matches no tab, the first selection always passes the
        /// early return in each OnChoose method.
        /// </summary>
        NONE,
        /// <summary>
        /// The four tab states below map to slider positions 0, 0.333, 0.666 and 1.0.
        /// </summary>
        SNGINFO, //基本信息
        PLAYERINFO, //玩家详情
        REWARDINFO, //奖励详情
        TABLEINFO, //桌子详情
    }
    //颜色
    private Color cChoose = new Color(0.3254902f, 0.7490196f, 0.8862745f);

    /// <summary>
    /// Grey, partly transparent colour used for the three tab labels that are not selected.
    /// </summary>
    private Color cNotChoose = new Color(0.6039216f, 0.6039216f, 0.6039216f, 0.7490196f);


    //游戏类型滚动条 
    bool bChangeTypeChooseSlider = true;	//特殊操作的标致
    /// <summary>
    /// Selection boundaries: a value below 0.167 selects base info, below 0.5 the player list,
    /// below 0.833 the reward list, and anything else the table list.
    /// </summary>
    float fsdValue1 = 0.167f;
    float fsdValue2 = 0.5f;
    float fsdValue3 = 0.833f;
    /// <summary>
    /// Snap targets for the player and reward tabs. Base info snaps to 0 and tables to 1.0, and
    /// each snap target falls inside its own tab's range above.
    /// </summary>
    float fsdValuePlayerInfo = 0.333f;
    float fsdValueRewardInfo = 0.666f;

    //玩家所处状态
    private CfgDef.CurPlayerStatus curRoleStatus = CfgDef.CurPlayerStatus.NOT_SIGNIN;
    //滚动条的状态
    SliderType curChoosType = SliderType.NONE;
    #endregion

    #region  基本信息区域



    //此比赛是否为金币场，true:金币场
    bool bGold = false;
    //盲注的类型
    int iInitBlindType = -1;

    //总奖池
    long lTotalReward = -1;
    //总筹码
    long lTotalBet = -1;
    //当前每桌总玩家数
    int iCurRoleNum = -1;
    //俱乐部的编号
    int iClub_ID = -1;
    //自动解散时间
    int iAutoDissolveTime = -1;
    //涨盲时间
    int iUpBlindTime = -1;
    //入场费
    int iEntryfee = -1;
    //服务费 
    int iServerfee = -1;
    //开赛需要人数
    int iGameNeedNum = -1;
    #endregion
    #region  瑞士奖励的更新区域
    //瑞士的奖励奖项列表
    private List<GameObject> lstGo = new List<GameObject>();
    #endregion

    #region  高级信息区域
    //某个级别的升级时间 
    int iRaiseTime = -1;
    //中场休息时间
    int iHalfTime = -1;
    //休息间隔级别数
    int iHalfLevel = -1;
    //游戏开始时间
    int iGameStartTime = -1;
    //当前级别结束时间
    int iCurLevelEndTime = -1;
    //中场休息结束时间
    int iEndHalfTime = -1;
    //当前级别到中场休息的总计时
    int iTotalToHalfTime = -1;
    #endregion


    /// <summary>
    /// GPS timed updates run only when the match requires a GPS check and the GPS client switch is
    /// on; _OnHide turns them off again.
    /// </summary>
    protected override void _OnShow()
    {
        Singleton<GameMgr>.Instance.AddListener(this);
        Singleton<GPSManager>.Instance.TimingUpdate = Singleton<GameMgr>.Instance.GetCurGameOptions.is_gps_restriction && ClientSwitchUtility.GetSwitch(GameProtocol.ClientSwitchType.GPS);
        base._OnShow();
    }

    /// <summary>
    /// Mirrors _OnShow, so a hidden form no longer receives GameMgr notifications or keeps GPS
    /// polling alive.
    /// </summary>
    protected override void _OnHide()
    {
        Singleton<GameMgr>.Instance.RemoveListener(this);
        Singleton<GPSManager>.Instance.TimingUpdate = false;
        base._OnHide();
    }

    /// <summary>
    /// Sets the slide-out direction and the destroy flag before the base close runs, so the form
    /// leaves to the right and is destroyed rather than kept.
    /// </summary>
    public override void OnClose()
    {

        mDirection = ShowHideDirection.right_out;
        isDestroy = true;
        base.OnClose();

    }


    /// <summary>
    /// The quit request is built and sent with GetCurGameIDX before ClearData runs, and only then
    /// does the form close.
    /// </summary>
    public void OnClickChose()
    {
        GameProtocol.QuitMatch_Req Req = new GameProtocol.QuitMatch_Req();
        NetUtility.Send(Req, Singleton<GameMgr>.Instance.GetCurGameIDX, (int)GameProtocol.ProtoType.Game, string.Empty);
        Singleton<GameMgr>.Instance.ClearData();
        OnClose();
    }

    void Update()
    {
        // The Android back key leaves the screen the same way as the close button.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                OnClickChose();
            }
        }
        // A gesture on the UISystem also leaves the screen, but only when isHasInputAndSlider
        // returns false. The gesture flag is cleared first so that one gesture triggers only one
        // quit.
        if (false == isHasInputAndSlider())
        {
            UISystem sys = UnityEngine.Object.FindObjectOfType<UISystem>();
            if (sys && sys.isGesture)
            {
                sys.isGesture = false;
                OnClickChose();
            }
        }

    }

    /// <summary>
    /// Must run when the form is filled. bCreate is true when the local player has just created the
    /// match: the status is forced to NOT_SIGNIN and the sign-up count is shown as 0 instead of
    /// GameMgr's figure.
    /// </summary>
    public void InitUI(bool bCreate)
    {
        if (bCreate)
        {
            curRoleStatus = CfgDef.CurPlayerStatus.NOT_SIGNIN;
        }
        else
        {
            curRoleStatus = AvatarUtility.GetMainRoleCurStatus();
        }
        //基础信息
        FillBaseInfo(bCreate);
        // Makes sure a start confirmation left open from an earlier showing is hidden.
        CloseStartTips();
        //更改本地状态
        bOpenedPlayerList = false;
        bWaitTableRushReturn = false;

        bOpenedRewarList = false;
        bOpenedRewarList = false;
        bChangeRewardList = false;
        bChangeTypeChooseSlider = true;
        // Going back to NONE lets the next tab selection pass the same-tab early return.
        curChoosType = SliderType.NONE;
        RushRedTips();
        // Puts the slider back at the base-info position.
        sdTypeChoose.value = 0;
    }

    /// <summary>
    /// Called while the slider moves. For example, a value of 0.4 selects the player tab (0.167 to
    /// 0.5), and because 0.4 lies between 0.333 and 0.666 it hides goTips2 and shows the other two.
    /// </summary>
    public void OnChooseInfoType()
    {
        // Swallows exactly one call after a programmatic snap, so moving the slider to its snap
        // position does not run the tab selection again.
        if (!bChangeTypeChooseSlider)
        {
            bChangeTypeChooseSlider = true;
            return;
        }
        if (sdTypeChoose.value < fsdValue1)
        {
            //选择基本信息
            OnChooseBaseInfo();
        }
        else if (sdTypeChoose.value >= fsdValue1 && sdTypeChoose.value < fsdValue2)
        {
            //选择玩家列表
            OnChoosePlayeInfo();
        }
        else if (sdTypeChoose.value >= fsdValue2 && sdTypeChoose.value < fsdValue3)
        {
            //选择奖励列表
            OnChooseRewardInfo();
        }
        else
        {
            //选择桌子列表
            OnChooseTableInfo();
        }
        // The tip visibility uses the snap points 0.333 and 0.666 as boundaries, not the tab
        // boundaries above, so at the snap positions 0, 0.333, 0.666 and 1.0 it hides goTips1,
        // goTips2, goTips3 and goTips3.
        if (sdTypeChoose.value < fsdValuePlayerInfo)
        {
            goTips1.SetActive(false);
            goTips2.SetActive(true);
            goTips3.SetActive(true);
        }
        else if (sdTypeChoose.value < fsdValueRewardInfo)
        {
            goTips1.SetActive(true);
            goTips2.SetActive(false);
            goTips3.SetActive(true);
        }
        else
        {
            goTips1.SetActive(true);
            goTips2.SetActive(true);
            goTips3.SetActive(false);
        }
    }

    //选择基本信息
    void OnChooseBaseInfo()
    {
        // Returns early when the tab is already showing, so continuous slider movement inside one
        // range does not redo the panel switch on every change.
        if (curChoosType == SliderType.SNGINFO)
            return;
        goSNGBaseInfo.SetActive(true);
        goPlayerList.SetActive(false);
        goRewardList.SetActive(false);
        goTableInfo.SetActive(false);
        curChoosType = SliderType.SNGINFO;

        // The selected tab label gets the highlight colour and an outline, and the other three are
        // greyed with no effect; each tab method repeats this pattern for its own label.
        lbSngInfo.color = cChoose;
        lbPlayer.color = cNotChoose;
        lbReward.color = cNotChoose;
        lbTableInfo.color = cNotChoose;

        lbSngInfo.effectStyle = UILabel.Effect.Outline8;
        lbPlayer.effectStyle = UILabel.Effect.None;
        lbReward.effectStyle = UILabel.Effect.None;
        lbTableInfo.effectStyle = UILabel.Effect.None;
    }
    //选择玩家信息
    void OnChoosePlayeInfo()
    {
        // Same early return as the other tabs; without it the list would be refilled on every
        // slider tick.
        if (curChoosType == SliderType.PLAYERINFO)
            return;
        goSNGBaseInfo.SetActive(false);
        goPlayerList.SetActive(true);
        goRewardList.SetActive(false);
        goTableInfo.SetActive(false);
        curChoosType = SliderType.PLAYERINFO;

        // On the first open the list is built with bFirst = true, so it is drawn without the
        // replace animation. Later opens refill it only when a notification set bChangePlayerList
        // while the tab was hidden.
        if (!bOpenedPlayerList)
        {
            //我们打开了此列表
            bOpenedPlayerList = true;
            bChangePlayerList = false;
            FillPalyerInfo(true);
        }
        else
        {
            //我们打开过此列表
            if (bChangePlayerList)
            {
                //上次收到了消息
                FillPalyerInfo();
                bChangePlayerList = false;
            }
        }

        lbSngInfo.color = cNotChoose;
        lbPlayer.color = cChoose;
        lbReward.color = cNotChoose;
        lbTableInfo.color = cNotChoose;

        lbSngInfo.effectStyle = UILabel.Effect.None;
        lbPlayer.effectStyle = UILabel.Effect.Outline8;
        lbReward.effectStyle = UILabel.Effect.None;
        lbTableInfo.effectStyle = UILabel.Effect.None;
    }

    //选择奖励信息
    void OnChooseRewardInfo()
    {
        // The reward tab follows the player tab's logic: a full build on first open, and
        // afterwards a rebuild only when bChangeRewardList was set.
        if (curChoosType == SliderType.REWARDINFO)
            return;
        goSNGBaseInfo.SetActive(false);
        goPlayerList.SetActive(false);
        goRewardList.SetActive(true);
        goTableInfo.SetActive(false);
        curChoosType = SliderType.REWARDINFO;

        // FillRewarbList destroys and recreates every reward row, so skipping it while nothing has
        // changed avoids rebuilding identical rows.
        if (!bOpenedRewarList)
        {
            bOpenedRewarList = true;
            FillRewarbList();
            bChangeRewardList = false;
        }
        else
        {
            if (bChangeRewardList)
            {
                bChangeRewardList = false;
                FillRewarbList();
            }
        }
        lbSngInfo.color = cNotChoose;
        lbPlayer.color = cNotChoose;
        lbReward.color = cChoose;
        lbTableInfo.color = cNotChoose;

        lbSngInfo.effectStyle = UILabel.Effect.None;
        lbPlayer.effectStyle = UILabel.Effect.None;
        lbReward.effectStyle = UILabel.Effect.Outline8;
        lbTableInfo.effectStyle = UILabel.Effect.None;
    }

    //选择桌子信息
    void OnChooseTableInfo()
    {
        // The table tab has no stale flag: FillTablesInfo runs every time the tab is entered, and
        // the 30-second throttle in FillTablesInfo decides whether a network request is made.
        if (curChoosType == SliderType.TABLEINFO)
            return;
        goSNGBaseInfo.SetActive(false);
        goPlayerList.SetActive(false);
        goRewardList.SetActive(false);
        goTableInfo.SetActive(true);
        curChoosType = SliderType.TABLEINFO;
        FillTablesInfo();
        lbSngInfo.color = cNotChoose;
        lbPlayer.color = cNotChoose;
        lbReward.color = cNotChoose;
        lbTableInfo.color = cChoose;

        lbSngInfo.effectStyle = UILabel.Effect.None;
        lbPlayer.effectStyle = UILabel.Effect.None;
        lbReward.effectStyle = UILabel.Effect.None;
        lbTableInfo.effectStyle = UILabel.Effect.Outline8;
    }
    

    //渐变功能的松手
    public void OnEndTypeChoose()
    {
        // Called when the slider is released. At exactly 0 the slider is already at the base-info
        // snap point, so nothing is scheduled.
        if (sdTypeChoose.value == 0)
        {
            return;
        }
        if (sdTypeChoose.value < fsdValue1)
        {

            // Each release schedules a snap 0.05 s later instead of setting the value during the
            // release. For example, releasing at 0.6 snaps to 0.666, the reward tab. A release at
            // exactly 1.0 matches no branch because it already sits at the table snap point.
            Invoke("ResetGameTypeSlideerToZero", 0.05f);
        }
        else if (sdTypeChoose.value >= fsdValue1 && sdTypeChoose.value < fsdValue2)
        {

            Invoke("ResetGameTypeSlideerToPlayerInfo", 0.05f);
        }
        else if (sdTypeChoose.value >= fsdValue2 && sdTypeChoose.value < fsdValue3)
        {
            Invoke("ResetGameTypeSlideerToRewardInfo", 0.05f);
        }
        else if (sdTypeChoose.value >= fsdValue3 && sdTypeChoose.value < 1.0f)
        {

            Invoke("ResetGameTypeSlideerToOne", 0.05f);
        }

    }
    //回滚值为0
    void ResetGameTypeSlideerToZero()
    {
        // The flag must be cleared before the value is set, so that OnChooseInfoType skips one
        // call instead of selecting the tab again.
        bChangeTypeChooseSlider = false;
        sdTypeChoose.value = 0;
    }
    //回滚到玩家信息
    void ResetGameTypeSlideerToPlayerInfo()
    {
        bChangeTypeChooseSlider = false;
        sdTypeChoose.value = fsdValuePlayerInfo;
    }
    //回滚到奖励信息
    void ResetGameTypeSlideerToRewardInfo()
    {
        bChangeTypeChooseSlider = false;
        sdTypeChoose.value = fsdValueRewardInfo;
    }
    //回滚值为1（桌子信息）
    void ResetGameTypeSlideerToOne()
    {
        bChangeTypeChooseSlider = false;
        sdTypeChoose.value = 1.0f;
    }


    void FillBaseInfo(bool bCreate)
    {

        // Reads the current match's base info and options from GameMgr; the options object is used
        // without a null check, while baseinfo is checked further down.
        GameBaseInfo_Match baseinfo = Singleton<GameMgr>.Instance.GetCurGameBaseInfo;
        GameOptions_Match gameoptions = Singleton<GameMgr>.Instance.GetCurGameOptions;
        lbSNGName.text = gameoptions.game_name;
        string strType = string.Empty;
        // Builds the game-type text: Texas, or Omaha with a pot-limit prefix when is_pl_omaha is
        // set; any other tp_type leaves it empty.
        if (gameoptions.tp_type == GameProtocol.TP_Type.TP_TEXAS)
        {
            strType += StringUtility.Localize(Localization.STR_ID.TP_ID_10000137, "德州扑克");
        }
        else if (gameoptions.tp_type == GameProtocol.TP_Type.TP_OMAHA)
        {
            if (gameoptions.is_pl_omaha) strType += StringUtility.Localize(Localization.STR_ID.TP_ID_10000139, "底池限注");
            strType += StringUtility.Localize(Localization.STR_ID.TP_ID_10000138, "奥马哈");
        }
        lbSNGType.text = strType;

        // The strType variable is reused for the match-type tips label: SNG, timed SNG or MTT.
        if (gameoptions.match_type == GameProtocol.MatchType.MT_SNG)
        {
            strType = StringUtility.Localize(10000196, "SNG");
        }
        else if (gameoptions.match_type == GameProtocol.MatchType.MT_TL_SNG)
        {
            strType = StringUtility.Localize(10000197, "限时SNG");
        }
        else if (gameoptions.match_type == GameProtocol.MatchType.MT_MTT)
        {
            strType = StringUtility.Localize(10000198, "MTT");
        }
        lbSNGTips.text = strType;
        // Repositions the table after the label text changes so the tip items are laid out again.
        tbTips.Reposition();


        // The number of players needed to start is also the denominator of the sign-up counter
        // before the start.
        iGameNeedNum = gameoptions.need_num;
        // Always true here, so the sign-up confirmation uses the gold unit and OnSureSignIn checks
        // the gold balance rather than club points.
        bGold = true;
        // The blind structure id used for blind lookups and for OnClickCheckUpBlind; it stays -1
        // until this line runs.
        iInitBlindType = gameoptions.blind_change_id;
        // Any status below GSM_IN_PLAY counts as not started. SetNotStartInfo runs first because
        // it loads iEntryfee, which RushRegistrationNumber uses for the prize pool.
        if (Singleton<GameMgr>.Instance.GetCurGameStatus < GameProtocol.GameStatus_Match.GSM_IN_PLAY)//没开赛
        {
            SetNotStartInfo(gameoptions, baseinfo);
            // A match the player has just created is shown with 0 sign-ups instead of GameMgr's
            // count.
            if (bCreate)
            {
                RushRegistrationNumber(0, iGameNeedNum);
            }
            else
            {
                RushRegistrationNumber(Singleton<GameMgr>.Instance.GetCurSignInNum, iGameNeedNum);
            }
            // Redraws the enter button for the current curRoleStatus after the not-started layout
            // is set.
            RushBtnLable();
        }
        else
        {
            SetStartInfo();
        }

        usEnterLimit.spriteName = gameoptions.is_need_agreed ? "SNG_set_yes" : "SNG_set_no";
        //GPS限制
        bOpenGpsLimit = gameoptions.is_gps_restriction;
        // When the GPS client switch is off, both the GPS and IP rows are hidden, whatever the
        // match options say.
        bool bClientSwitch = ClientSwitchUtility.GetSwitch(GameProtocol.ClientSwitchType.GPS);
        if (bClientSwitch)
        {
            usGPSLimit.gameObject.SetActive(true);
            usIPLimit.gameObject.SetActive(true);
            usGPSLimit.spriteName = gameoptions.is_gps_restriction ? "SNG_set_yes" : "SNG_set_no";
            usIPLimit.spriteName = gameoptions.is_ip_restriction ? "SNG_set_yes" : "SNG_set_no";
        }
        else
        {
            usGPSLimit.gameObject.SetActive(false);
            usIPLimit.gameObject.SetActive(false);
        }

        // A club match shows the club name and "share club", and stores the club id for the
        // club-points balance check. Any other match gets iClub_ID = -1 and shows the invitation
        // number.
        if (baseinfo != null)
        {
            if (baseinfo.club_info != null)
            {
                iClub_ID = (int)baseinfo.club_info.club_id;
                lbShareTips.text = StringUtility.Localize(21000012, "点击分享俱乐部");
                lbSNGNum.text = "- " + baseinfo.club_info.club_name + " -";
            }
            else
            {
                iClub_ID = -1;
                lbShareTips.text = StringUtility.Localize(21000013, "点击分享比赛");
                lbSNGNum.text = baseinfo.invitation.ToString();
            }
            // The creator label is set only when creator info is present; otherwise it keeps its
            // previous text.
            if (baseinfo.createor_info != null)
            {
                lbCreateName.text = StringUtility.Localize(21000014, "创建者:") + " " + baseinfo.createor_info.role_name;
            }
        }
    }

    //填充玩家列表，带动画的替换列表 true:第一次创建,false:更新列表数据
    public void FillPalyerInfo(bool bFirst = false)
    {
        // Refills the player list from GameMgr. Only players in the list are passed
        // (GetAllPlayerInfo with false), and the second argument of RushInfo asks for the animated
        // replace.
        if (PlayerListItem != null)
        {
            List<SNG_PlayerInfo> tempPlayer = Singleton<GameMgr>.Instance.GetAllPlayerInfo(false);
            // An empty list resets bOpenedPlayerList, so the next non-empty fill is drawn without
            // animation, as on a first open.
            if (tempPlayer.Count == 0)
            {
                bOpenedPlayerList = false;
            }
            // Animates only when the list was already open and this is not the first fill. The
            // first open passes true && false, later refreshes pass true && true, and an empty
            // list passes false.
            PlayerListItem.RushInfo(tempPlayer, bOpenedPlayerList && !bFirst);
        }
    }

    //填充桌子信息
    public void FillTablesInfo()
    {
        // Before the start, the table tab only shows the not-started placeholder.
        if (TableListItem != null)
        {
            if (Singleton<GameMgr>.Instance.GetCurGameStatus >= GameProtocol.GameStatus_Match.GSM_IN_PLAY)
            {
                // Refresh requests are throttled: if the last table change is under 30 s old, the
                // cached list is redrawn. For example, a change at server time 1000 viewed at 1020
                // gives 20, so no request is sent. A change time of 0 always passes the check.
                if (Singleton<ServerTime>.Instance.CurServerTime - Singleton<GameMgr>.Instance.GetCurLastTablesChangeTime >= 30)
                {
                    // local_t carries the last known change time, or 0 when there is none, to the
                    // refresh request.
                    int lTime = 0;
                    if (Singleton<GameMgr>.Instance.GetCurLastTablesChangeTime > 0)
                    {
                        lTime = Singleton<GameMgr>.Instance.GetCurLastTablesChangeTime;
                    }
                    //更变桌子信息
                    bWaitTableRushReturn = true;
                    // bWaitTableRushReturn is set just before sending, so RushTablesList only
                    // redraws while a request is outstanding.
                    GameProtocol.RefreshTableSimpList_Req Req = new GameProtocol.RefreshTableSimpList_Req();
                    Req.local_t = lTime;
                    NetUtility.Send(Req, Singleton<GameMgr>.Instance.GetCurGameIDX, (int)GameProtocol.ProtoType.Game, string.Empty);
                }
                else
                {
                    // Redraws the table list from the data GameMgr already holds, without a
                    // request.
                    TableListItem.isOpen = false;
                    TableListItem.InitUI(true);
                }
            }
            else
            {
                TableListItem.ShowNotStart();
            }
        }
    }

    //开赛前比赛提示
    public void TipsNotStart()
    {
        // Runs once a second from SetNotStartInfo. It counts the seconds left until auto-dissolve;
        // for example, 3725 s shows as 01:02:05.
        int iTime = iAutoDissolveTime - Singleton<ServerTime>.Instance.CurServerTime;
        if (iTime >= 1)
        {
            int hour = iTime / 3600;
            int min = (iTime % 3600) / 60;
            int second = iTime % 60;
            lbTipsTime.text = StringUtility.Localize(21000015, "规定时间内未开赛将自动解散:") + " " +
                string.Format("{0:D2}:{1:D2}:{2:D2}", hour, min, second);
        }
        else
        {
            // Once under a second remains, the timer stops itself and the label is cleared, so it
            // does not go on showing 00:00:00.
            CancelInvoke("TipsNotStart");
            lbTipsTime.text = string.Empty;
        }
    }

    //创建比赛，修改报名人数
    void RushRegistrationNumber(int iCurNum, int iNeedNum)
    {
        // Redraws the pre-start counters from the given count. It returns early when the options
        // are null, leaving every label unchanged.
        GameProtocol.GameOptions_Match gameoptions = Singleton<GameMgr>.Instance.GetCurGameOptions;
        if (gameoptions == null)
            return;
        lbSitDownNum.text = StringUtility.Localize(21000016, "坐满开赛:") + " "
            + iCurNum + "/" + iNeedNum + StringUtility.Localize(Localization.STR_ID.TP_ID_10000225, "人");
        // The localized format carries colour tags; {0} is the current count and {1} the needed
        // count.
        lbSignNum.text = string.Format(StringUtility.Localize(21000048, "[bbbbbbff]已报名[-][ffdc68ff]{0}/{1}[-][bbbbbbff]人[-]"), iCurNum, iNeedNum);
        //入场费
        lTotalReward = iEntryfee * iCurNum;
        // The prize pool is the entry fee times the sign-ups; for example, a fee of 200 with 6
        // sign-ups gives 1200. The service fee is not included.
        lbTotalReward.text = StringUtility.ToCurrency(lTotalReward);

        // Cleared first, so each early return below leaves the paid-places line blank instead of
        // showing an old value.
        lbInitRewardNum.text = string.Empty;
        // Normal awards take the paid places from the bonus config for this player count; the last
        // row's m_RankNum is the number of paid places.
        if (Singleton<GameMgr>.Instance.GetCurGameOptions.award_type == GameAwardType.GWT_NORMAL)
        {
            // With no sign-ups there is nothing to look up, and returning here also avoids
            // dividing by zero below.
            if (iCurNum == 0)
            {
                return;
            }
            List<CFG_SNGBonus> lstAward = Singleton<ConfSNGBonus>.Instance.GetRewardByPlayerNum(iCurNum);
            if (lstAward == null || lstAward.Count == 0)
            {
                return;
            }
            // For example, 3 paid places out of 9 sign-ups shows 3 and RoundToInt(33.3) = 33
            // percent.
            int iInRewardNum = lstAward[lstAward.Count - 1].m_RankNum;
            lbInitRewardNum.text = string.Format(StringUtility.Localize(21000169, "奖励圈: {0}人({1})%"),
                iInRewardNum, Mathf.RoundToInt(iInRewardNum * 100.0f / iCurNum));
        }
        else
        {
            // Any other award type is either a fixed percentage of the field or a fixed number of
            // paid places held in award_param.
            int iInRewardNum = -1;
            if (Singleton<GameMgr>.Instance.GetCurGameOptions.award_type == GameAwardType.GWT_FIXED_RATE)
            {
                if (iCurNum == 0)
                {
                    return;
                }

                // A fixed percentage is rounded up. For example, 15 percent of 9 players is 1.35,
                // which gives 2. GetRewardPlayerNum, with false, then adjusts that count against
                // the config.
                iInRewardNum = Mathf.CeilToInt(Singleton<GameMgr>.Instance.GetCurGameOptions.award_param * iCurNum * 1.0f / 100);
                iInRewardNum = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(iCurNum, iInRewardNum, false);
                lbInitRewardNum.text = string.Format(StringUtility.Localize(21000171, "奖励圈: 前{0}%({1}人)"),
                    Singleton<GameMgr>.Instance.GetCurGameOptions.award_param, iInRewardNum);
            }
            else
            {
                // A fixed paid count is shown as configured; only FillRewarbList reduces it to the
                // sign-up count after the start.
                iInRewardNum = Singleton<GameMgr>.Instance.GetCurGameOptions.award_param;
                lbInitRewardNum.text = string.Format(StringUtility.Localize(21000170, "奖励圈: 固定{0}人"), iInRewardNum);
            }
        }
    }

    void RushBtnLable()
    {
        // Maps curRoleStatus to the text, colour, sprite and clickability of the main button. Only
        // WAIT_AGREE greys the button out and disables it, and an unlisted status leaves the label
        // empty.
        string btnStr = string.Empty;
        switch (curRoleStatus)
        {
            case CfgDef.CurPlayerStatus.NOT_SIGNIN:
                {
                    btnStr = StringUtility.Localize(21000017, "报名参赛");
                    lbbtnEnter.color = new Color(1, 1, 1, 1);
                    usbtnEnter.spriteName = "uiwait_btn_blue";
                    ubbtnEnter.enabled = true;
                }
                break;
            case CfgDef.CurPlayerStatus.WAIT_AGREE:
                {
                    btnStr = StringUtility.Localize(21000018, "等待审核");
                    lbbtnEnter.color = new Color(188.0f / 255.0f, 188.0f / 255.0f, 196.0f / 255.0f);
                    usbtnEnter.spriteName = "uiwait_btn_grey";
                    ubbtnEnter.enabled = false;
                }
                break;
            case CfgDef.CurPlayerStatus.SIGNIN:
                {
                    btnStr = StringUtility.Localize(21000019, "取消报名");
                    lbbtnEnter.color = new Color(1, 1, 1, 1);
                    usbtnEnter.spriteName = "uiwait_btn_red";
                    ubbtnEnter.enabled = true;
                }
                break;
            case CfgDef.CurPlayerStatus.START:
                {
                    btnStr = StringUtility.Localize(21000020, "进入旁观");
                    lbbtnEnter.color = new Color(1, 1, 1, 1);
                    usbtnEnter.spriteName = "uiwait_btn_blue";
                    ubbtnEnter.enabled = true;
                }
                break;
            case CfgDef.CurPlayerStatus.GOBACK:
                {
                    btnStr = StringUtility.Localize(21000046, "回到赛事");
                    lbbtnEnter.color = new Color(1, 1, 1, 1);
                    usbtnEnter.spriteName = "uiwait_btn_blue";
                    ubbtnEnter.enabled = true;
                }
                break;
            default:
                break;
        }
        lbbtnEnter.text = btnStr;

        // For a non-creator the goDissolve button becomes a second sign-up button while not signed
        // up and is hidden otherwise. The creator's goDissolve keeps the dissolve setup from
        // SetNotStartInfo.
        if (!AvatarUtility.MainRoleIsSNGCreater())
        {
            if (curRoleStatus == CfgDef.CurPlayerStatus.NOT_SIGNIN)
            {
                goDissolve.text = StringUtility.Localize(Localization.STR_ID.TP_ID_10000283, "报名");
                goDissolve.gameObject.SetActive(true);
            }
            else
            {
                goDissolve.gameObject.SetActive(false);
            }
        }
    }
    void RushRedTips()
    {
        // Shows the pending-application badge only when the count is above zero; counts above 99
        // show "99+".
        if (Singleton<GameMgr>.Instance.GetCurWaitPlayerNum > 0)
        {
            goTaskBtn.SetActive(true);
            lbTask.text = Singleton<GameMgr>.Instance.GetCurWaitPlayerNum > 99 ? "99+" : Singleton<GameMgr>.Instance.GetCurWaitPlayerNum.ToString();
        }
        else
        {
            goTaskBtn.SetActive(false);
        }
    }


    //查看盲注详情
    public void OnClickCheckUpBlind()
    {
        // Nothing happens until FillBaseInfo has loaded a blind structure id.
        if (iInitBlindType == -1)
            return;
        // Level 1 of the blind structure supplies the type and start values passed to the blind
        // table form.
        CFG_SNGBlind curBet = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(iInitBlindType, 1);
        if (curBet == null)
            return;

        // Opens UIUpBlind above this form from the right. The extra arguments pass the level time
        // id, the break setting, false, and the late-registration level so the blind table can
        // show them.
        UIUpBlind upBlindMgr = UIFormManager.OpenForm<UIUpBlind>(UILayerType.LATER_UP, ShowHideDirection.right_in,
            ShowHideDirection.right_out, UIAnchorType.CENTER, true, "UIUpBlind", false, "UISNGWait");
        if (upBlindMgr != null)
        {
            //增加级别参数
            upBlindMgr.InitInfo(curBet.m_Type, curBet.m_Start,
                Singleton<GameMgr>.Instance.GetCurGameOptions.level_time_id,
                Singleton<GameMgr>.Instance.GetCurGameOptions.is_break,
                false, Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level);
        }
    }

    public void OnClickEnter()
    {
        // Picks the action for the main button from curRoleStatus; WAIT_AGREE does nothing because
        // the button is disabled in that state.
        switch (curRoleStatus)
        {
            case CfgDef.CurPlayerStatus.NOT_SIGNIN:
                {
                    // Format slots: {0} entry fee, {1} currency unit, {2} service fee, {3} unit
                    // again. The message box names OnSureSignIn on this gameObject as the handler
                    // for the answer.
                    string strContent = StringUtility.Localize(21000025, "是否花费[00ccff]{0}[-]{1}报名参赛？将收取[00ccff]{2}[-]{3}服务费。");
                    string unit = string.Empty;
                    if (bGold)
                    {
                        unit = StringUtility.Localize(20000118, "金币");
                    }
                    else
                    {
                        unit = StringUtility.Localize(21000029, "积分");
                    }
                    UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), string.Format(strContent,
                       iEntryfee, unit, iServerfee, unit), gameObject, "OnSureSignIn", null);
                }
                break;
            case CfgDef.CurPlayerStatus.WAIT_AGREE:
                break;
            case CfgDef.CurPlayerStatus.SIGNIN:
                {
                    UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"),
                           StringUtility.Localize(21000035, "是否取消报名？将会退还所有费用。"), gameObject, "OnSureCancelSignIn",
                           null);

                }
                break;
            case CfgDef.CurPlayerStatus.START:
                // A spectator enters a random table, but only when GameMgr reports one; -1 means
                // none is available.
                if (Singleton<GameMgr>.Instance.GetRandomTableID != -1)
                {
                    Singleton<GameMgr>.Instance.SendEnterTableMsg(Singleton<GameMgr>.Instance.GetRandomTableID, true);
                }
                break;
            case CfgDef.CurPlayerStatus.GOBACK:
                // A seated player goes back straight to their own table.
                Singleton<GameMgr>.Instance.SendEnterTableMsg(Singleton<GameMgr>.Instance.GetMyTableID, true);
                break;
            default:
                break;
        }
    }

    public void OnSureSignIn(UIMessageBox.Message res)
    {
        // Only an OK answer continues. The balance must cover entry plus service fee; for example,
        // 200 + 20 needs at least 220.
        if (res.result == UIMessageBox.eResult.ok)
        {
            if (bGold)
            {
                // With too little gold, the player is offered the shop through OnSureBuyGold and
                // no request is sent.
                if (AvatarUtility.GetPlayerGold() < (iEntryfee + iServerfee))
                {
                    UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"),
                        StringUtility.Localize(21000030, "金币不足是否前去购买金币？"), gameObject, "OnSureBuyGold", null);
                    return;
                }
            }
            else
            {
                // Club points are checked against the club stored by FillBaseInfo, and a shortfall
                // only shows an information box.
                if (AvatarUtility.GetPlayerClubIntegralByClubID(iClub_ID) < (iEntryfee + iServerfee))
                {
                    UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示")
                    , StringUtility.Localize(21000053, "俱乐部积分不足，请联系俱乐部创始人。"), null, null, null, null);
                    return;
                }
            }

            // For a GPS-restricted match the current fix is read and sent with the request.
            if (bOpenGpsLimit)
            {
                UnityEngine.LocationInfo GPS = Singleton<GPSManager>.Instance.GetData();
                // A longitude or latitude of exactly 0 is treated as no fix: GPS is restarted, an
                // error is shown and the sign-up is abandoned until the player tries again.
                if (GPS.longitude == 0.0f || GPS.latitude == 0.0f)
                {
                    Singleton<GPSManager>.Instance.Start();
                    string strErr = StringUtility.Localize(20000214, "GPS信息获取失败，请稍后再试。");
                    UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示")
                    , strErr, null);
                    return;
                }

                GameProtocol.ApplyJoinGame_Req Req = new GameProtocol.ApplyJoinGame_Req();
                Req.gps = new GameProtocol.PositionCoord();
                // The fix's altitude goes into the height field of the position.
                Req.gps.height = GPS.altitude;
                Req.gps.longitude = GPS.longitude;
                Req.gps.latitude = GPS.latitude;
                // Shows a blocking wait overlay for up to 8 s while the join request is sent.
                UIWaitBlock.ShowUI(StringUtility.Localize(21000032, "报名赛事..."),
                    8.0f, true, false, true);
                NetUtility.Send(Req, Singleton<GameMgr>.Instance.GetCurGameIDX,
                    (int)GameProtocol.ProtoType.Game, string.Empty);
            }
            else
            {
                // Without a GPS restriction the same request is sent with no position.
                GameProtocol.ApplyJoinGame_Req Req = new GameProtocol.ApplyJoinGame_Req();
                UIWaitBlock.ShowUI(StringUtility.Localize(21000032, "报名赛事..."),
                8.0f, true, false, true);
                NetUtility.Send(Req, Singleton<GameMgr>.Instance.GetCurGameIDX,
                    (int)GameProtocol.ProtoType.Game, string.Empty);
            }
        }
    }

    public void OnSureBuyGold(UIMessageBox.Message res)
    {
        // An OK answer opens the shop form on the upper layer; a cancel does nothing.
        if (res.result == UIMessageBox.eResult.ok)
        {
            //跳转充值
            UIFormManager.OpenForm<UIShop>(UILayerType.LATER_UP, ShowHideDirection.right_in,
                ShowHideDirection.none, UIAnchorType.CENTER, true, null, true);
        }
    }

    public void OnSureCancelSignIn(UIMessageBox.Message res)
    {
        if (res.result == UIMessageBox.eResult.ok)
        {
            // Sends the cancel request behind an 8 s wait overlay; CancelSignIn updates the state
            // when the reply arrives.
            GameProtocol.CancelJoinGame_Req Req = new GameProtocol.CancelJoinGame_Req();

            UIWaitBlock.ShowUI(StringUtility.Localize(21000036, "取消报名..."),
                8.0f, true, false, true);
            NetUtility.Send(Req, Singleton<GameMgr>.Instance.GetCurGameIDX, (int)GameProtocol.ProtoType.Game, string.Empty);
        }
    }

    public void OnClickDissolve()
    {
        // The goDissolve button does different things by phase: before the start, the creator
        // dissolves and others sign up; after the start, it routes to the late sign-up path.
        if (Singleton<GameMgr>.Instance.GetCurGameStatus < GameProtocol.GameStatus_Match.GSM_IN_PLAY)
        {
            // The creator is asked to confirm, and OnSureDissolve sends the request.
            if (AvatarUtility.MainRoleIsSNGCreater())
            {
                string strContent = StringUtility.Localize(21000021, "是否解散赛事？将会退还所有已报名玩家的报名费和服务费。");
                UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), strContent, gameObject, "OnSureDissolve", null);
            }
            else
            {
                // A non-creator who has already signed up gets nothing, because this button is
                // hidden in that state anyway.
                if (curRoleStatus == CfgDef.CurPlayerStatus.NOT_SIGNIN)
                {
                    string strContent = StringUtility.Localize(21000025, "是否花费[00ccff]{0}[-]{1}报名参赛？将收取[00ccff]{2}[-]{3}服务费。");
                    string unit = string.Empty;
                    if (bGold)
                    {
                        unit = StringUtility.Localize(20000118, "金币");
                    }
                    else
                    {
                        unit = StringUtility.Localize(21000029, "积分");
                    }
                    UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), string.Format(strContent,
                       iEntryfee, unit, iServerfee, unit), gameObject, "OnSureSignIn", null);
                }
            }
        }
        else
        {
            OnClickDelaySignIn();
        }
    }

    public void OnSureDissolve(UIMessageBox.Message res)
    {
        if (res.result == UIMessageBox.eResult.ok)
        {
            // Sends the cancel-game request behind an 8 s wait overlay once the creator confirms.
            GameProtocol.CancelGame_Req Req = new GameProtocol.CancelGame_Req();
            UIWaitBlock.ShowUI(StringUtility.Localize(21000022, "解散比赛..."),
                8.0f, true, false, true);
            NetUtility.Send(Req, Singleton<GameMgr>.Instance.GetCurGameIDX,
                (int)GameProtocol.ProtoType.Game, string.Empty);
        }
    }

    public void OnClickShare()
    {
        // Sharing is handled entirely by UIShareRoom.
        UIShareRoom.OnShareGameRoom();
    }

    //申请后的回包
    public void RushSignInBtnStatus(bool bWait, int iTableID)
    {
        // Handles the answer to a join request. bWait means the creator must approve, so the
        // player waits in WAIT_AGREE. A direct join becomes SIGNIN before the start and GOBACK
        // after it.
        if (bWait)
        {
            curRoleStatus = CfgDef.CurPlayerStatus.WAIT_AGREE;
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示")
                    , StringUtility.Localize(21000033, "已申请报名，将等待创建者通过。"), null);
        }
        else
        {
            // Before the start, a successful join confirms to the player and refreshes the
            // counters and the player list.
            if (Singleton<GameMgr>.Instance.GetCurGameStatus < GameProtocol.GameStatus_Match.GSM_IN_PLAY)
            {
                curRoleStatus = CfgDef.CurPlayerStatus.SIGNIN;
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示")
                    , StringUtility.Localize(21000034, "报名成功"), null);
                RushPlayerList(false);
            }
            else//开赛后
            {
                curRoleStatus = CfgDef.CurPlayerStatus.GOBACK;
            }
        }
        // The buttons are redrawn by the phase-specific method, because after the start the late
        // sign-up pair replaces the main button.
        if (Singleton<GameMgr>.Instance.GetCurGameStatus < GameProtocol.GameStatus_Match.GSM_IN_PLAY)
        {
            RushBtnLable();
        }
        else//开赛后
        {
            RushDelayNumberAndBtnStatus();
            // After the start, a player who already has a table is sent straight into it;
            // otherwise the list refresh shows the new entrant.
            if (Singleton<GameMgr>.Instance.GetMyTableID != -1)
            {
                Singleton<GameMgr>.Instance.SendEnterTableMsg(Singleton<GameMgr>.Instance.GetMyTableID, true);
            }
            else
            {
                RushPlayerList(false);
            }
        }
    }

    //取消报名后的回包
    public void CancelSignIn()
    {
        // After a successful cancel, the player returns to NOT_SIGNIN, the button and counters are
        // redrawn and a toast confirms it.
        curRoleStatus = CfgDef.CurPlayerStatus.NOT_SIGNIN;
        RushBtnLable();
        RushPlayerList(false);
        HUDInfo.ShowErrorMsg(StringUtility.Localize(21000037, "取消报名成功"));
    }


    //创建者响应某个申请请求
    public void OnCreateMsgNote(bool bArgee, int iTableID)
    {
        // Handles the creator's answer to this player's application. Before the start, approval
        // means SIGNIN and refusal means NOT_SIGNIN.
        if (Singleton<GameMgr>.Instance.GetCurGameStatus < GameProtocol.GameStatus_Match.GSM_IN_PLAY)
        {
            if (bArgee)
            {
                curRoleStatus = CfgDef.CurPlayerStatus.SIGNIN;
                RushPlayerList(false);
            }
            else
            {
                curRoleStatus = CfgDef.CurPlayerStatus.NOT_SIGNIN;
            }
            RushBtnLable();
        }
        else
        {

            // After the start, approval makes the player an entrant (GOBACK) and enters their
            // table when one is assigned.
            if (bArgee)
            {
                curRoleStatus = CfgDef.CurPlayerStatus.GOBACK;
                if (Singleton<GameMgr>.Instance.GetMyTableID != -1)
                {
                    Singleton<GameMgr>.Instance.SendEnterTableMsg(Singleton<GameMgr>.Instance.GetMyTableID, true);
                }
                else
                {
                    RushPlayerList(false);
                }
            }
            else
            {
                // A refusal after the start puts the player back to spectator (START), so the late
                // sign-up button is offered again.
                curRoleStatus = CfgDef.CurPlayerStatus.START;
            }
            RushDelayNumberAndBtnStatus();
        }
    }
    //有新的玩家报名，或者取消报名，所有人都会收到。
    //当前比赛列表发生变化，请求比赛详情的时候，我们需要上传一个时间戳，有变化的时候，列表也会收到相应消息。
    //（只更新玩家列表信息）or (开赛前更新选手数量，开赛后更新奖池)
    public void RushPlayerList(bool bRushTips)
    {
        // Handles any change to the player list: the badge and the phase-specific counters are
        // updated, then the visible tab is refilled or the hidden tabs are marked stale.
        RushRedTips();
        if (Singleton<GameMgr>.Instance.GetCurGameStatus < GameProtocol.GameStatus_Match.GSM_IN_PLAY)
        {
            RushRegistrationNumber(Singleton<GameMgr>.Instance.GetCurSignInNum, iGameNeedNum);
        }
        else
        {
            // After the start, the chip totals and remaining-player count are recomputed first,
            // because the blind refresh below derives the average big blinds from them. That
            // refresh is called with false so running countdowns are not restarted.
            RushCurOnGameNum();
            //这个函数中有刷新当前级别的更新
            RushCurBlindLevelAndTime(false);
            // Sign-up count changes can close late registration at player_max, so the late sign-up
            // buttons are recomputed.
            RushDelayNumberAndBtnStatus();
        }
        // A visible player list is refilled at once; a hidden one is only marked, and
        // OnChoosePlayeInfo refills it when the tab is opened.
        if (curChoosType == SliderType.PLAYERINFO)
        {
            FillPalyerInfo();
            bChangePlayerList = false;
        }
        else
        {
            bChangePlayerList = true;
        }

        // The reward list depends on the sign-up count too, so it follows the same refill-or-mark
        // rule.
        if (curChoosType == SliderType.REWARDINFO)
        {
            FillRewarbList();
            bChangeRewardList = false;
        }
        else
        {
            bChangeRewardList = true;
        }
    }

    /// <summary>
    /// The empty methods from here on receive table-play notifications; this screen takes no action
    /// on them.
    /// </summary>
    public void RushPalyerDeskInfo(GameProtocol.OperType mOper, int mposition, bool isEnd, int iMsgTime, bool bBet)
    { }
    public void OnShowPokerInSng(int iWhich, bool isshow)
    {
    }

    public void OnOtherRoleShowHandInSng(int ipos, int ihand1, int ihand2, int ihand3, int ihand4, int iMsgTime)
    {

    }

    public void NoteRushAddTimeStatus(int iTime, int iPosid)
    {

    }
    //起手牌展示
    public void NotePlayerCheckPokerInSng(DealEnum mType, List<int> mcards, int iMsgTime, int iRoleid)
    {
    }
    //大盲注清空
    public void NoteClearDeskRaise()
    {
    }
    //支持牌出来
    public void NotePockerInfoChangeInSng(DealEnum mType, List<int> mcards, int iMsgTime)
    {

    }
    //当前牌局结束
    public void NoteEndCurTrun(List<SettltNode_Match> result, int iMsgTime, int iHandNum)
    {

    }
    //新牌局开始
    public void NotrNewTurnBegin(int ibefore, int iafter, int iMsgTime)
    {

    }


    //显示表情
    public void NotePosSendFace(int iPosID, int iFaceID)
    { }

    //显示行动
    public void NotePosSendAction(int SendRoleID, int ToPosID, int ActionID)
    { }

    public void NoteRushGameStatus(bool bRushTableStatus)
    {
    }

    public void NoteRendEndInSngGame()
    {

    }

    //本场sng比赛已结束
    public void NoteSngGameEnd(MatchRecord result)
    {
        // Stops every Invoke timer on this component at once, including the countdowns and the
        // player-list polling, so nothing keeps updating labels or sending requests after the
        // match has ended.
        CancelInvoke();
        string strInfo = StringUtility.Localize(21000084, "赛事已结束");
        // The message box names OnSureSngGameEnd as its handler, which clears GameMgr data and
        // closes the form.
        UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), strInfo, gameObject, "OnSureSngGameEnd", null);
    }

    //通知涨盲
    public void NoteLevelUp(int iLevel, bool bHalf)
    {
        // Level changes matter only after the start: the blind labels and countdowns are
        // refreshed, the player list is refilled or marked stale, and the late sign-up buttons are
        // re-checked because a higher level can close late registration.
        GameProtocol.GameStatus_Match curGameStatus = Singleton<GameMgr>.Instance.GetCurGameStatus;
        if (curGameStatus >= GameProtocol.GameStatus_Match.GSM_IN_PLAY)
        {
            RushCurBlindLevelAndTime();
            if (curChoosType == SliderType.PLAYERINFO)
            {
                bChangePlayerList = false;
                FillPalyerInfo();
            }
            else
            {
                bChangePlayerList = true;
            }
            RushRedTips();
            RushDelayNumberAndBtnStatus();
        }
    }

    public void NoteRushBreakTime(int iBreakTime)
    {
        // A change in break time only needs the countdowns rebuilt, and only once play has
        // started.
        GameProtocol.GameStatus_Match curGameStatus = Singleton<GameMgr>.Instance.GetCurGameStatus;
        if (curGameStatus >= GameProtocol.GameStatus_Match.GSM_IN_PLAY)
        {
            RushNextLevelTime();
        }
    }

    public void NoteLevelStatusChange(bool isMainRole, bool bLevel, int iPosID)
    {

    }

    public void NotePlayerLevelPos(int iPosID, GameProtocol.PosInfo_Match mPosInfo, int iRoleID)
    {
    }
    public void NotePlayerSitDownPos(GameProtocol.PosInfo_Match mPosinfo, int iPlayerID, int iMsgTime)
    {

    }

    public void NoteGameStatusError()
    {

    }

    public void NoteMainRoleFinshSNG(int iRank, bool bRushMySelf)
    {

    }
    //玩家状态变化
    public void NoteRoleBanChange(int iPlayerID, int iNewBan)
    {

    }

    public void NoteTalkingStatusChange(bool bCanSpeek)
    {
    }

    public void NoteMyTableStart()
    {

    }

    private void FillRewarbList()
    {
        // The row template stays hidden so it never shows as a row. The empty-state object is
        // hidden here and left for ReSetFilling to handle.
        goRewardItem.SetActive(false);
        NoneInfo.SetActive(false);
        // Every row from the previous fill is deactivated and destroyed before the list is
        // cleared, so repeated fills do not pile up rows.
        foreach (GameObject lstgo in lstGo)
        {
            if (lstgo != null)
            {
                lstgo.SetActive(false);
                // Destroy takes effect at the end of the frame; deactivating first removes the row
                // from view at once.
                Destroy(lstgo);
            }
        }
        lstGo.Clear();

        // Without options, the list stays empty after the old rows have been removed.
        GameOptions_Match gameoptions = Singleton<GameMgr>.Instance.GetCurGameOptions;
        if (gameoptions == null)
            return;
        lbGameNum.text = string.Format(StringUtility.Localize(21000049, "参赛人数: [00ccff]{0}[-]人"),
            Singleton<GameMgr>.Instance.GetCurSignInNum);

        // Uses the lTotalReward worked out by the last counter refresh.
        lbTotalRewardNum.text = StringUtility.ToCurrency(lTotalReward);

        lbRewardNum.text = string.Empty;
        // Normal awards read the row set from the config by player count, as
        // RushRegistrationNumber does, and then build the rows.
        if (Singleton<GameMgr>.Instance.GetCurGameOptions.award_type == GameAwardType.GWT_NORMAL)
        {
            // With no sign-ups the header shows 0 paid places at 0 percent and no rows are built.
            if (Singleton<GameMgr>.Instance.GetCurSignInNum == 0)
            {
                lbRewardNum.text = string.Format(StringUtility.Localize(21000173, "奖励圈: {0}人({1})%"), 0, 0);
                return;
            }
            List<CFG_SNGBonus> lstAward = Singleton<ConfSNGBonus>.Instance
                .GetRewardByPlayerNum(Singleton<GameMgr>.Instance.GetCurSignInNum);
            if (lstAward == null || lstAward.Count == 0)
            {
                return;
            }
            int iInRewardNum = lstAward[lstAward.Count - 1].m_RankNum;
            lbRewardNum.text = string.Format(StringUtility.Localize(21000173, "奖励圈: {0}人({1})%"),
                iInRewardNum, Mathf.RoundToInt(iInRewardNum * 100.0f /
                Singleton<GameMgr>.Instance.GetCurSignInNum));
            SetLstInfo(lstAward, gameoptions.award);
        }
        else
        {
            int iInRewardNum = -1;
            // A fixed percentage works as in RushRegistrationNumber, except that zero sign-ups
            // still prints the header with 0 paid places.
            if (Singleton<GameMgr>.Instance.GetCurGameOptions.award_type == GameAwardType.GWT_FIXED_RATE)
            {
                if (Singleton<GameMgr>.Instance.GetCurSignInNum == 0)
                {
                    lbRewardNum.text = string.Format(StringUtility.Localize(21000175, "奖励圈: 前{0}%({1}人)"),
                        Singleton<GameMgr>.Instance.GetCurGameOptions.award_param, 0);
                    return;
                }

                iInRewardNum = Mathf.CeilToInt(Singleton<GameMgr>.Instance.GetCurGameOptions.award_param *
                    Singleton<GameMgr>.Instance.GetCurSignInNum * 1.0f / 100);

                iInRewardNum = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(Singleton<GameMgr>.Instance.GetCurSignInNum, iInRewardNum, false);

                lbRewardNum.text = string.Format(StringUtility.Localize(21000175, "奖励圈: 前{0}%({1}人)"),
                    Singleton<GameMgr>.Instance.GetCurGameOptions.award_param, iInRewardNum);
            }
            else
            {
                // A fixed paid count may be reduced after the start, once no more players can
                // join.
                iInRewardNum = Singleton<GameMgr>.Instance.GetCurGameOptions.award_param;
                bool bNeedUpdate = false;
                if (Singleton<GameMgr>.Instance.GetCurGameStatus >= GameProtocol.GameStatus_Match.GSM_IN_PLAY)
                {
                    // With late registration, no more players can join once the level is past
                    // late_register_level or the field is full; without late registration, that is
                    // already the case at the start.
                    if (Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level > 0)
                    {
                        if (Singleton<GameMgr>.Instance.GetCurLevel > Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level || Singleton<GameMgr>.Instance.GetCurSignInNum >= Singleton<GameMgr>.Instance.GetCurGameOptions.player_max)
                        {
                            // When fewer players entered than there are paid places, the paid
                            // count is reduced to the player count. For example, 10 fixed places
                            // with 7 entrants becomes 7, and GetRewardPlayerNum with true then
                            // adjusts it.
                            if (Singleton<GameMgr>.Instance.GetCurSignInNum < iInRewardNum)
                            {
                                iInRewardNum = Singleton<GameMgr>.Instance.GetCurSignInNum;
                                bNeedUpdate = true;
                            }
                        }
                    }
                    else
                    {
                        if (Singleton<GameMgr>.Instance.GetCurSignInNum < iInRewardNum)
                        {
                            iInRewardNum = Singleton<GameMgr>.Instance.GetCurSignInNum;
                            bNeedUpdate = true;
                        }
                    }
                }
                if (bNeedUpdate)
                {
                    iInRewardNum = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(Singleton<GameMgr>.Instance.GetCurSignInNum, iInRewardNum, true);
                }
                lbRewardNum.text = string.Format(StringUtility.Localize(21000174, "奖励圈: 固定{0}人"), iInRewardNum);
            }
            // The non-normal types build their rows from the paid-place count instead of the
            // player count.
            List<CFG_SNGBonus> lstAward = Singleton<ConfSNGBonus>.Instance.GetRewardByRewardNum(iInRewardNum);
            if (lstAward == null || lstAward.Count == 0)
            {
                return;
            }
            SetLstInfo(lstAward, gameoptions.award);
        }

        
    }

    private void SetLstInfo(List<CFG_SNGBonus> lstCfg, List<string> lstCustomDis)
    {
        // irank is the first rank of the current row; it starts at the first row's m_RankNum and
        // is then moved one past each row's last rank. For example, rows ending at ranks 1, 2 and
        // 5 cover the ranks 1, 2 and 3–5.
        int irank = lstCfg[0].m_RankNum;
        // The sum of the amounts that SetInfo returns for each row, compared with the prize pool
        // afterwards.
        long addReward = 0;
        for (int i = 0; i < lstCfg.Count; i++)
        {

            // The parent is set before the local transform is reset, because reparenting keeps the
            // world position; the next lines then place the row in the table's own space.
            GameObject go = (GameObject)Instantiate(goRewardItem);
            //一定要设置父对象
            go.transform.parent = tbItem.transform;
            //摆放规则
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            // The zero-padded index keeps the row names in index order when sorted; for example,
            // row 3 is named ReItem0003.
            go.name = string.Format("ReItem{0:D4}", i);
            SNGRewardItem item = go.GetComponent<SNGRewardItem>();
            if (item != null)
            {
                string strCus = string.Empty;
                // Custom distribution strings are matched to rows by index, and rows past the end
                // of that list get an empty string.
                if (i < lstCustomDis.Count)
                {
                    strCus = lstCustomDis[i];
                }
                // Each row's SetInfo gets the config row, custom text, first rank, index, prize
                // pool and currency flag, and returns an amount that is added to addReward.
                addReward += item.SetInfo(lstCfg[i], strCus, irank, i, lTotalReward, bGold, false);
                irank = lstCfg[i].m_RankNum + 1;
            }
            // Rows are tracked even without an SNGRewardItem, so the next fill can destroy them.
            lstGo.Add(go);
        }

        // When there is more than one row and the rows add up to less than the pool, the first row
        // is reset with the pool and the leftover. For example, a pool of 1000 with rows totalling
        // 999 passes a leftover of 1.
        if (lstGo.Count > 1 && (lTotalReward - addReward) > 0)
        {
            SNGRewardItem item1 = lstGo[0].GetComponent<SNGRewardItem>();
            if (item1 != null)
            {
                item1.ResetReward(lstCfg[0], lTotalReward, lTotalReward - addReward, false);
            }
        }

        // Repositions the table after all rows exist, then recomputes the filled height.
        tbItem.Reposition();
        ReSetFilling();
    }

    public void ReSetFilling()
    {
        // Adds up the heights of all reward rows and passes the total, the clip region of the
        // table's parent panel and the empty-state object to UIAnim.UpdateNoneObj1, using the
        // component on the "GameFramework" object.
        float Height = 0.0f;
        foreach (GameObject go in lstGo)
        {
            SNGRewardItem item = go.GetComponent<SNGRewardItem>();
            if (item != null)
            {
                Height += item.GetItemHeight();
            }
        }

        GameObject goMain = GameObject.Find("GameFramework");
        UIAnim ga = goMain.GetComponent<UIAnim>();
        ga.UpdateNoneObj1(Height, tbItem.transform.parent.gameObject.GetComponent<UIPanel>().baseClipRegion, NoneInfo, 0);

    }
    //刷新桌子列表。
    public void RushTablesList()
    {
        // Handles a table-list reply: the list is redrawn only if the table tab is showing and a
        // refresh was requested by FillTablesInfo.
        if (curChoosType == SliderType.TABLEINFO && bWaitTableRushReturn)
        {
            TableListItem.isOpen = false;
            TableListItem.InitUI(true);
        }
    }

    //比赛开赛。
    public void OnGameStart()
    {
        //开赛后，玩家可能已经有桌子实例了。
        if (Singleton<GameMgr>.Instance.GetMyTableID == -1)
        {
            // At the start, a player without a table becomes a spectator (START), unless an
            // application is still pending. A player with a table becomes GOBACK.
            if (curRoleStatus != CfgDef.CurPlayerStatus.WAIT_AGREE)
            {
                curRoleStatus = CfgDef.CurPlayerStatus.START;
            }
        }
        else
        {
            curRoleStatus = CfgDef.CurPlayerStatus.GOBACK;
        }
        // Switches to the started layout, which also starts the elapsed-time and level timers and
        // the player-list polling.
        SetStartInfo();
        RushRedTips();
        // All lists are marked stale first, and then only the tab now showing is filled right
        // away.
        bChangePlayerList = true;
        bChangeRewardList = true;

        if (curChoosType == SliderType.TABLEINFO)
        {
            FillTablesInfo();
        }
        else if (curChoosType == SliderType.PLAYERINFO)
        {
            bChangePlayerList = false;
            FillPalyerInfo();
        }
        else if (curChoosType == SliderType.REWARDINFO)
        {
            bChangeRewardList = false;
            FillRewarbList();
        }
    }

    //确定SNG比赛已经结束
    public void OnSureSngGameEnd()
    {
        // Runs from the end-of-match message box; GameMgr data is cleared before the form closes.
        Singleton<GameMgr>.Instance.ClearData();
        OnClose();
    }

    //设置未开赛界面的信息
    void SetNotStartInfo(GameProtocol.GameOptions_Match gameoptions, GameProtocol.GameBaseInfo_Match baseinfo)
    {
        // Swaps in the not-started layout and stops the player-list polling, which runs only after
        // the start.
        goNotStartInfo.SetActive(true);
        goStartInfo.SetActive(false);
        CancelInvoke("SeqRushPlayerList");

        // goDissolve is shown as dissolve for the creator, together with the start button. For
        // anyone else it is shown as sign-up only while not signed up.
        goDissolve.gameObject.SetActive(true);
        if (AvatarUtility.MainRoleIsSNGCreater())
        {
            goDissolve.text = StringUtility.Localize(Localization.STR_ID.TP_ID_10000229, "解散");
            goStart.SetActive(true);
        }
        else
        {
            goStart.SetActive(false);
            if (curRoleStatus == CfgDef.CurPlayerStatus.NOT_SIGNIN)
            {
                goDissolve.text = StringUtility.Localize(Localization.STR_ID.TP_ID_10000283, "报名");
            }
            else
            {
                goDissolve.gameObject.SetActive(false);
            }
        }
        // Repositions the table after the start and dissolve buttons are shown or hidden.
        tb1.Reposition();

        // The rise config gives the level time; with breaks on, the text shows level time × levels
        // per break. For example, m_Time 5, m_Total 6 and m_halfTime 10 shows 30, 10 and 6.
        CFG_SNGRise add = Singleton<ConfSNGRise>.Instance.GetRiseDisByID(gameoptions.level_time_id);
        if (add != null)
        {
            lbUpBlindTime.text = add.m_Time.ToString();
            iUpBlindTime = add.m_Time;
            if (gameoptions.is_break)
            {
                lbHalfTime.text = string.Format(StringUtility.Localize(21000114, "每{0}分钟\n休息{1}分钟\n（{2}个级别）"), iUpBlindTime * add.m_Total, add.m_halfTime, add.m_Total);
            }
            else
            {
                lbHalfTime.text = StringUtility.Localize(20000290, "无");
            }
        }
        //设置起始盲注信息
        CFG_SNGBlind curBet = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(iInitBlindType, 1);
        // The small blind is half the big blind in integer division; for example, BB 25 shows as
        // 12/25. An ante above 0 is added in brackets.
        if (curBet != null)
        {
            lbInitBlind.text = StringUtility.ToCurrency(curBet.m_BB / 2) + "/" + StringUtility.ToCurrency(curBet.m_BB);
            if (curBet.m_ANTE > 0)
            {
                lbInitBlind.text += "(" + StringUtility.ToCurrency(curBet.m_ANTE) + ")";
            }

            lbBetTips.text = StringUtility.Localize(10000206, "起始盲注");
            // The starting stack is held as a big-blind count; for example, 100 BB at BB 20 gives
            // 2000 starting chips.
            int iinitAmount = Singleton<ConfSNGChip>.Instance.GetTotalBetByIDX(gameoptions.starting_stack_id);
            lbTotalBB.text = "(" + iinitAmount + "BB)";
            lbInitChips.text = StringUtility.ToCurrency(iinitAmount * curBet.m_BB);
        }
        lbTablePlayerNum.text = gameoptions.seat_num.ToString();

        // A late_register_level of 0 or less means no late registration, so the late-entry and
        // player-cap labels are cleared.
        if (gameoptions.late_register_level <= 0)
        {
            lbDelaySignIn.text = StringUtility.Localize(21000141, "无");
            lbMaxNumber.text = string.Empty;
            lbStartTips.text = StringUtility.Localize(21000120, "报名人数未达到设置的开赛人数\n\n立即开赛后其他选手将无法继续报名\n\n是否立即开赛?");
        }
        else
        {
            lbDelaySignIn.text = string.Format(StringUtility.Localize(21000149, "前{0}个级别内"), gameoptions.late_register_level);
            lbMaxNumber.text = string.Format(StringUtility.Localize(21000150, "人数上限{0}人"), gameoptions.player_max);
            lbStartTips.text = StringUtility.Localize(21000155, "报名人数未达到设置的开赛人数\n\n立即开赛后其他选手将无法继续报名\n\n是否立即开赛?");
        }


        // All three currency icons are set to gold, matching bGold being true.
        spEnterfee.spriteName = "gold";
        spRewardType.spriteName = "gold";
        spEnterfee1.spriteName = "gold";

        // Loads the entry and service fees that the confirmations and balance checks use.
        CFG_SNGEntryfee conf = Singleton<ConfSNGEntryfee>.Instance.GetEnterfeeConf(gameoptions.buy_in_id);
        if (conf != null)
        {
            iEntryfee = conf.m_Cost;
            // Integer arithmetic, divided by 10000 and truncated. For example, cost 1000 with
            // charge 500 gives 50, and cost 333 with charge 500 gives 16.
            iServerfee = (conf.m_Cost * conf.m_ServiceCharge / 10000);
            lbEnterfee.text = StringUtility.ToCurrency(iEntryfee);
            lbServerfee.text = "+" + StringUtility.ToCurrency(iServerfee);
        }

        // Both clock timers are cancelled first, because calling InvokeRepeating again for the
        // same method adds another schedule instead of replacing the first.
        CancelInvoke("TipsStart");
        CancelInvoke("TipsNotStart");
        // Auto-dissolve time = create_t + 60 × the counter value. For example, create_t 1000 with
        // a counter of 30 gives 2800.
        iAutoDissolveTime = baseinfo.create_t + (60) * (int)Singleton<ConfGameCounter>.Instance.GetCounterValueByID(10002);
        // If that time has already passed, the label is cleared and no countdown starts.
        if (iAutoDissolveTime - Singleton<ServerTime>.Instance.CurServerTime <= 0)
        {
            lbTipsTime.text = string.Empty;
        }
        else
        {
            // Called once right away so the label is filled before the first repeat, one second
            // later.
            TipsNotStart();
            InvokeRepeating("TipsNotStart", 1, 1);
        }
    }

    //设置开赛界面信息
    void SetStartInfo()
    {
        // The dissolve and sign-up button is hidden after the start; RushDelayNumberAndBtnStatus
        // shows it again only while late sign-up is open.
        goDissolve.gameObject.SetActive(false);

        goNotStartInfo.SetActive(false);
        goStartInfo.SetActive(true);

        // SetStartInfo can run more than once (from FillBaseInfo and from OnGameStart), so the old
        // polling is cancelled before it is rescheduled: first after 10 s, then every 30 s.
        CancelInvoke("SeqRushPlayerList");

        InvokeRepeating("SeqRushPlayerList", 10.0f, 30.0f);

        // Fees are loaded again here for the started layout's own labels, because a match opened
        // after the start never runs SetNotStartInfo.
        GameProtocol.GameOptions_Match gameoptions = Singleton<GameMgr>.Instance.GetCurGameOptions;
        CFG_SNGEntryfee conf = Singleton<ConfSNGEntryfee>.Instance.GetEnterfeeConf(gameoptions.buy_in_id);
        if (conf != null)
        {
            iEntryfee = conf.m_Cost;
            iServerfee = (conf.m_Cost * conf.m_ServiceCharge / 10000);
            lbEnterfee1.text = StringUtility.ToCurrency(iEntryfee);
            lbServerfee1.text = "+" + StringUtility.ToCurrency(iServerfee);
        }
        // Chip totals and player counts come first, because the blind-level refresh below uses
        // them.
        RushCurOnGameNum();
        //涨盲信息
        iHalfTime = -1;
        // The break fields go back to -1 (no breaks) and are filled only when is_break is set; -1
        // turns off the break branches in RushNextLevelTime.
        iHalfLevel = -1;
        //升级时间
        CFG_SNGRise add = Singleton<ConfSNGRise>.Instance.GetRiseDisByID(gameoptions.level_time_id);
        if (add != null)
        {
            // Level length in seconds, the rise config's m_Time × 60, used by every level
            // countdown.
            iRaiseTime = add.m_Time * 60;
            if (gameoptions.is_break)
            {
                // The break length in seconds and the number of levels between breaks.
                iHalfTime = add.m_halfTime * 60;
                iHalfLevel = add.m_Total;
            }
            lbUpTime.text = add.m_Time.ToString();
        }

        // The pre-start dissolve countdown stops and its label is handed over to the elapsed-time
        // clock.
        CancelInvoke("TipsNotStart");
        lbTipsTime.text = string.Empty;
        //开赛进行的计时
        iGameStartTime = Singleton<GameMgr>.Instance.GetCurProcessInfo.start_t;

        // The elapsed-time clock is cancelled before rescheduling for the same stacking reason,
        // and called once so it shows at once.
        CancelInvoke("TipsStart");
        TipsStart();
        InvokeRepeating("TipsStart", 1, 1);

        // Fills the level and blind labels and, through RushNextLevelTime, starts the level and
        // break countdowns; it needs iRaiseTime and the break fields set above.
        RushCurBlindLevelAndTime();
        RushDelayNumberAndBtnStatus();
        // With no late registration, the late-entry labels are cleared; otherwise they show the
        // last late-entry level and the player cap.
        if (Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level <= 0)
        {
            lbDelayLevel.text = string.Empty;
            lbMaxNumberStart.text = string.Empty;
        }
        else
        {
            lbDelayLevel.text = string.Format(StringUtility.Localize(21000152, "延时报名级别：前{0}个级别"), Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level);
            lbMaxNumberStart.text = string.Format(StringUtility.Localize(21000150, "人数上限{0}人"), Singleton<GameMgr>.Instance.GetCurGameOptions.player_max);
        }
    }

    //开赛后超作阶段进行计时
    public void TipsStart()
    {
        // Elapsed time since the start, counted from 0 if the server clock is behind the start
        // time.
        int iTime = Singleton<ServerTime>.Instance.CurServerTime - iGameStartTime;
        if (iTime < 0)
        {
            iTime = 0;
        }
        string strTimeinfo = StringUtility.Localize(20000088, "进行时间:");
        // Hours are padded to two digits below 100 and shown in full from 100 on. For example,
        // 3725 s shows 01:02:05 and 360000 s shows 100:00:00.
        if (iTime / 3600 < 100)
        {
            strTimeinfo += string.Format("{0:D2}:{1:D2}:{2:D2}", iTime / 3600, (iTime / 60) % 60, iTime % 60);
        }
        else
        {
            strTimeinfo = strTimeinfo + string.Format("{0}:{1:D2}:{2:D2}", iTime / 3600, (iTime / 60) % 60, iTime % 60);
        }
        lbTipsTime.text = strTimeinfo;
    }


    //刷新当前级别的盲注信息
    void RushCurBlindLevelAndTime(bool bRushTime = true)
    {
        // Shows the current and next level with their blinds; the current level also gets the
        // average stack in big blinds.
        lbCurLevel.text = StringUtility.Localize(21000099, "当前级别: ") + Singleton<GameMgr>.Instance.GetCurLevel;
        //当前级别的盲注信息
        CFG_SNGBlind curBet = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(Singleton<GameMgr>.Instance.GetCurGameOptions.blind_change_id, Singleton<GameMgr>.Instance.GetCurLevel);
        // A level missing from the blind config clears the blind and average labels.
        if (curBet == null)
        {
            lbCurLevelBlind.text = string.Empty;
            lbAverAgeBB.text = string.Empty;
        }
        else
        {
            lbCurLevelBlind.text = StringUtility.ToCurrency(curBet.m_BB / 2) + "/" + StringUtility.ToCurrency(curBet.m_BB);
            if (curBet.m_ANTE > 0)
            {
                lbCurLevelBlind.text += "(" + StringUtility.ToCurrency(curBet.m_ANTE) + ")";
            }
            //当前平均筹码
            long lAveBet = iCurRoleNum > 0 ? lTotalBet / iCurRoleNum : 0;
            // Average big blinds = average stack / BB. At 10 or more the whole number is shown;
            // below 10 one decimal is kept. For example, 7500 / 1000 is 7 as an integer, so it is
            // recomputed as 7.5BB.
            long lDesNum = lAveBet / curBet.m_BB;
            if (lDesNum >= 10)
            {
                lbAverAgeBB.text = lDesNum + "BB";
            }
            else
            {
                double dDesNum = System.Math.Round(((double)lAveBet / (double)curBet.m_BB), 1);
                lbAverAgeBB.text = dDesNum + "BB";
            }
        }
        // When the next level is missing from the config, the next-level blinds show as "-/-(-)".
        lbNextLevel.text = StringUtility.Localize(21000100, "下一级别: ") + (Singleton<GameMgr>.Instance.GetCurLevel + 1);
        //下一级别的盲注信息
        curBet = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(Singleton<GameMgr>.Instance.GetCurGameOptions.blind_change_id, Singleton<GameMgr>.Instance.GetCurLevel + 1);
        if (curBet == null)
        {
            lbNextLevelBlind.text = "-/-(-)";
        }
        else
        {
            lbNextLevelBlind.text = StringUtility.ToCurrency(curBet.m_BB / 2) + "/" + StringUtility.ToCurrency(curBet.m_BB);
            if (curBet.m_ANTE > 0)
            {
                lbNextLevelBlind.text += "(" + StringUtility.ToCurrency(curBet.m_ANTE) + ")";
            }
        }

        // Countdowns are restarted only when asked; RushPlayerList passes false so running timers
        // keep their schedule.
        if (bRushTime)
        {
            RushNextLevelTime();
        }
    }

    //刷新人数以及筹码
    void RushCurOnGameNum()
    {
        // With no sign-ups the previous totals and labels are kept.
        if (Singleton<GameMgr>.Instance.GetCurSignInNum == 0)
            return;
        GameProtocol.GameOptions_Match gameoptions = Singleton<GameMgr>.Instance.GetCurGameOptions;

        // Total chips in play = starting big blinds × initial big blind × sign-ups. For example,
        // 100 × 20 × 9 gives 18000.
        int iinitAmount = Singleton<ConfSNGChip>.Instance.GetTotalBetByIDX(gameoptions.starting_stack_id);
        int iinitType = Singleton<ConfSNGBlind>.Instance.GetInitBBByType(gameoptions.blind_change_id);
        lTotalBet = iinitAmount * iinitType * Singleton<GameMgr>.Instance.GetCurSignInNum;
        // The prize pool is recomputed from the same sign-up count and shown on the started
        // layout.
        lTotalReward = iEntryfee * Singleton<GameMgr>.Instance.GetCurSignInNum;
        lbTotalReward1.text = StringUtility.ToCurrency(lTotalReward);

        // Only players whose current chips are above zero count as remaining, so busted players
        // drop out of the count and the average.
        iCurRoleNum = 0;

        int CurNum = Singleton<GameMgr>.Instance.GetCurSignInNum;
        List<SNG_PlayerInfo> lstPlayer = Singleton<GameMgr>.Instance.GetSignInPlayerIist;
        foreach (SNG_PlayerInfo info in lstPlayer)
        {
            if (info.m_iCurBet > 0)
            {
                iCurRoleNum++;
            }
        }

        lbCurPlayerNum.text = iCurRoleNum.ToString() + "/" + CurNum.ToString();
        // The average stack spreads all chips over the remaining players. For example, 18000 over
        // 6 players gives 3000, and no players gives 0.
        long lAveBet = iCurRoleNum > 0 ? lTotalBet / iCurRoleNum : 0;
        lbAverageBet.text = StringUtility.ToCurrency(lAveBet);

        // With late registration the sign-up counter is measured against player_max; otherwise
        // against the number needed to start.
        if (Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level > 0)
        {
            lbSignNum.text = string.Format(StringUtility.Localize(21000048, "[bbbbbbff]已报名[-][ffdc68ff]{0}/{1}[-][bbbbbbff]人[-]"), Singleton<GameMgr>.Instance.GetCurSignInNum, Singleton<GameMgr>.Instance.GetCurGameOptions.player_max);
        }
        else
        {
            lbSignNum.text = string.Format(StringUtility.Localize(21000048, "[bbbbbbff]已报名[-][ffdc68ff]{0}/{1}[-][bbbbbbff]人[-]"), Singleton<GameMgr>.Instance.GetCurSignInNum, iGameNeedNum);
        }
    }

    //下一级别时间
    public void NextUpTime()
    {
        // Ticks once a second. The remaining time is capped at one full level, so clock drift
        // never shows more than iRaiseTime; for example, 125 s shows 02:05.
        int iTime = iCurLevelEndTime - Singleton<ServerTime>.Instance.CurServerTime;
        if (iTime > 0)
        {
            if (iTime > iRaiseTime)
            {
                iTime = iRaiseTime;
            }
            int min = iTime / 60;
            int second = iTime % 60;
            lbNextChangeTime.text = string.Format("{0:D2}:{1:D2}", min, second);
        }
        else
        {
            // At zero the label rests at 00:00 and the timer stops itself until the next level
            // notice restarts it.
            lbNextChangeTime.text = "00:00";
            CancelInvoke("NextUpTime");
        }
    }
    void RushNextLevelTime()
    {
        // Resets both countdown labels and cancels all three countdown timers, so each branch
        // below starts from a clean state and timers never pile up.
        lbNextChangeTime.text = "00:00";
        lbHalfTime1.text = StringUtility.Localize(21000141, "无休息");
        CancelInvoke("NextUpTime");
        CancelInvoke("RushHalfTime");
        CancelInvoke("RushHalfTimeOnHalf");

        //开赛状态
        if (Singleton<GameMgr>.Instance.GetCurProcessInfo.match_status == GameProtocol.GameStatus_Match.GSM_IN_PLAY)
        {
            // During play the next break comes after iNumber more levels. With 4 levels per break,
            // level 6 gives 6 % 4 = 2, so 4 − 2 + 1 = 3; level 8 gives 0, so iNumber stays 1.
            lbNetLevelTips.text = StringUtility.Localize(21000094, "下次涨盲时间");
            //1：涨盲级数 2：休息级数 3.无休息时间
            if (iHalfLevel > 0 && iHalfTime != -1)
            {
                //最近的一次休息
                int iNumber = 1;
                if (Singleton<GameMgr>.Instance.GetCurLevel % iHalfLevel != 0)
                {
                    iNumber = iHalfLevel - Singleton<GameMgr>.Instance.GetCurLevel % iHalfLevel + 1;
                }

                // The break ends iNumber level lengths after the start of the current level. For
                // example, 1000 + 3 × 300 = 1900. The span is kept for the cap in RushHalfTime.
                iEndHalfTime = Singleton<GameMgr>.Instance.GetCurProcessInfo.cur_level_t + iNumber * iRaiseTime;
                iTotalToHalfTime = iNumber * iRaiseTime;
                // The break countdown starts only while that moment is still in the future.
                if (iEndHalfTime > Singleton<ServerTime>.Instance.CurServerTime)
                {
                    RushHalfTime();
                    InvokeRepeating("RushHalfTime", 1, 1);
                }
            }

            //当前级别的退出时间
            iCurLevelEndTime = Singleton<GameMgr>.Instance.GetCurProcessInfo.cur_level_t + iRaiseTime;
            // The level ends one level length after cur_level_t; its countdown starts only if time
            // is left.
            int iTime = iCurLevelEndTime - Singleton<ServerTime>.Instance.CurServerTime;
            if (iTime > 0)
            {
                NextUpTime();
                InvokeRepeating("NextUpTime", 1, 1);
            }
        }
        else if (Singleton<GameMgr>.Instance.GetCurProcessInfo.match_status == GameProtocol.GameStatus_Match.GSM_PAUSE_CREATOR ||
            Singleton<GameMgr>.Instance.GetCurProcessInfo.match_status == GameProtocol.GameStatus_Match.GSM_PAUSE_GM)
        {

            //表明有休息
            if (Singleton<GameMgr>.Instance.iLevelStartTime != -1)
            {
                // When paused during a level, GameMgr.iLevelStartTime is subtracted from the level
                // lengths as seconds already spent. The times are shown once, with no timers,
                // because a paused clock does not run.
                lbNetLevelTips.text = StringUtility.Localize(21000094, "下次涨盲时间");
                int iTime = 0;
                //中场休息的时间
                if (iHalfLevel != -1 && iHalfTime != -1)
                {
                    int iNumber = 1;
                    if (Singleton<GameMgr>.Instance.GetCurLevel % iHalfLevel != 0)
                    {
                        iNumber = iHalfLevel - Singleton<GameMgr>.Instance.GetCurLevel % iHalfLevel + 1;
                    }
                    // For example, 3 levels × 300 − 120 gives 780 s, shown as 13:00.
                    iTime = iNumber * iRaiseTime - Singleton<GameMgr>.Instance.iLevelStartTime;
                    if (iTime > 0)
                    {
                        int min = iTime / 60;
                        int second = iTime % 60;
                        lbHalfTime1.text = string.Format("{0:D2}:{1:D2}", min, second);
                    }
                }

                iTime = iRaiseTime - Singleton<GameMgr>.Instance.iLevelStartTime;
                if (iTime > 0)
                {
                    int min = iTime / 60;
                    int second = iTime % 60;
                    lbNextChangeTime.text = string.Format("{0:D2}:{1:D2}", min, second);
                }
            }
            else
            {
                // A pause without a level time counts as a break: both labels show the rest text,
                // and the break countdown runs when breaks are on.
                lbNetLevelTips.text = StringUtility.Localize(21000057, "休息中");
                lbHalfTime1.text = StringUtility.Localize(21000057, "休息中");
                if (iHalfTime != -1)
                {
                    // iCurLevelEndTime is reused as the end of the break (cur_breaks_t + break
                    // length), and RushHalfTimeOnHalf counts down to it.
                    iCurLevelEndTime = Singleton<GameMgr>.Instance.GetCurProcessInfo.cur_breaks_t + iHalfTime;
                    int iTime = iCurLevelEndTime - Singleton<ServerTime>.Instance.CurServerTime;
                    if (iTime > 0)
                    {
                        RushHalfTimeOnHalf();
                        InvokeRepeating("RushHalfTimeOnHalf", 1, 1);
                    }
                }
            }
        }
        else if (Singleton<GameMgr>.Instance.GetCurProcessInfo.match_status == GameProtocol.GameStatus_Match.GSM_BREAK)
        {
            // A regular break is handled like the paused break above.
            lbNetLevelTips.text = StringUtility.Localize(21000057, "休息中");
            lbHalfTime1.text = StringUtility.Localize(21000057, "休息中");
            if (iHalfTime != -1)
            {
                iCurLevelEndTime = Singleton<GameMgr>.Instance.GetCurProcessInfo.cur_breaks_t + iHalfTime;
                int iTime = iCurLevelEndTime - Singleton<ServerTime>.Instance.CurServerTime;
                if (iTime > 0)
                {
                    RushHalfTimeOnHalf();
                    InvokeRepeating("RushHalfTimeOnHalf", 1, 1);
                }
            }
        }
    }

    public void RushHalfTime()
    {
        // Ticks once a second towards the next break, capped at the span worked out in
        // RushNextLevelTime. At the break it shows 00:00 and stops itself.
        if (iEndHalfTime > Singleton<ServerTime>.Instance.CurServerTime)
        {
            int iTime = iEndHalfTime - Singleton<ServerTime>.Instance.CurServerTime;
            if (iTime > iTotalToHalfTime)
            {
                iTime = iTotalToHalfTime;
            }
            int min = iTime / 60;
            int second = iTime % 60;
            lbHalfTime1.text = string.Format("{0:D2}:{1:D2}", min, second);
        }
        else
        {
            lbHalfTime1.text = "00:00";
            CancelInvoke("RushHalfTime");
        }
    }
    public void OnClickStartSng()
    {
        // Early start needs at least 2 sign-ups; the confirmation panel then sends the request
        // through OnClickSureStartGame.
        if (Singleton<GameMgr>.Instance.GetCurSignInNum >= 2)
        {
            goStartTips.SetActive(true);
        }
        else
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(21000131, "至少2人才能开赛"));
        }
    }

    public void SeqRushPlayerList()
    {
        // Runs every 30 s after the start and sends the last known player-list change time, or 0
        // when none is known.
        int lTime = 0;
        if (Singleton<GameMgr>.Instance.GetCurLastPlayerListChangeTime > 0)
        {
            lTime = Singleton<GameMgr>.Instance.GetCurLastPlayerListChangeTime;
        }
        GameProtocol.RefreshPlayerList_Req Req = new GameProtocol.RefreshPlayerList_Req();
        Req.local_t = lTime;
        NetUtility.Send(Req, Singleton<GameMgr>.Instance.GetCurGameIDX, (int)GameProtocol.ProtoType.Game, string.Empty);
    }

    public void CloseStartTips()
    {
        goStartTips.SetActive(false);
    }

    public void OnClickSureStartGame()
    {
        // The confirmation panel closes before the start request is sent behind an 8 s wait
        // overlay.
        CloseStartTips();

        UIWaitBlock.ShowUI(StringUtility.Localize(21000124, "开赛中..."), 8.0f, true, false, true);
        GameProtocol.BuilderStartGame_Req Req = new GameProtocol.BuilderStartGame_Req();
        NetUtility.Send(Req, Singleton<GameMgr>.Instance.GetCurGameIDX, (int)GameProtocol.ProtoType.Game, string.Empty);
    }

    public void RushHalfTimeOnHalf()
    {
        // The break countdown is written into the next-level label, because no level runs during a
        // break; at zero the timer stops itself.
        int iTime = iCurLevelEndTime - Singleton<ServerTime>.Instance.CurServerTime;
        if (iTime > 0)
        {
            int min = iTime / 60;
            int second = iTime % 60;
            lbNextChangeTime.text = string.Format("{0:D2}:{1:D2}", min, second);
        }
        else
        {
            lbNextChangeTime.text = "00:00";
            CancelInvoke("RushHalfTimeOnHalf");
        }
    }

    void RushDelayNumberAndBtnStatus()
    {
        string btnStr = string.Empty;
        // Hidden first; only a spectator in an open late-registration window gets it back as a
        // sign-up button.
        goDissolve.gameObject.SetActive(false);
        // Late registration counts as closed when it is 0, when the level is past
        // late_register_level, or when sign-ups reach player_max; then only one wide, centred
        // spectate button is shown.
        if (Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level == 0 || Singleton<GameMgr>.Instance.GetCurLevel > Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level || Singleton<GameMgr>.Instance.GetCurSignInNum >= Singleton<GameMgr>.Instance.GetCurGameOptions.player_max)
        {
            lbDelaySignNumber.text = string.Empty;
            spbtnAfterStart.width = 400;
            spbtnAfterStart.transform.localPosition = new Vector3(0, spbtnAfterStart.transform.localPosition.y, 0);
            spbtnDelaySignIn.gameObject.SetActive(false);
            lbbtnAfterStart.color = new Color(1, 1, 1, 1);
        }
        else
        {
            // While registration is open, a spectator or pending applicant sees the narrow
            // spectate button next to the late sign-up button. For example, level 4 of 6 with 30
            // of 50 signed up shows both.
            if (curRoleStatus == CfgDef.CurPlayerStatus.WAIT_AGREE || curRoleStatus == CfgDef.CurPlayerStatus.START)
            {
                lbDelaySignNumber.text = string.Format(StringUtility.Localize(21000151, "延时报名: {0}人"), Singleton<GameMgr>.Instance.GetCurSignInNum + "/" + Singleton<GameMgr>.Instance.GetCurGameOptions.player_max);
                spbtnAfterStart.width = 250;
                spbtnAfterStart.transform.localPosition = new Vector3(-150f, spbtnAfterStart.transform.localPosition.y, 0);
                spbtnDelaySignIn.gameObject.SetActive(true);
                btnStr = string.Empty;
                // A pending applicant sees a grey wait label and a spectator the yellow late
                // sign-up label. Only the label and sprite change here, and OnClickDelaySignIn
                // ignores anyone who is not a spectator.
                switch (curRoleStatus)
                {
                    case CfgDef.CurPlayerStatus.WAIT_AGREE:
                        {
                            btnStr = StringUtility.Localize(21000018, "等待审核");
                            lbbtnDelaySignIn.color = new Color(188.0f / 255.0f, 188.0f / 255.0f, 196.0f / 255.0f);
                            spbtnDelaySignIn.spriteName = "uiwait_btn_grey";
                        }
                        break;
                    case CfgDef.CurPlayerStatus.START:
                        {
                            btnStr = StringUtility.Localize(11000086, "延时报名");
                            lbbtnDelaySignIn.color = new Color(35.0f / 255.0f, 35.0f / 255.0f, 40.0f / 255.0f);
                            spbtnDelaySignIn.spriteName = "uiwait_btn_yellow";
                        }
                        break;
                    default:
                        break;
                }
                lbbtnDelaySignIn.text = btnStr;
                if (curRoleStatus == CfgDef.CurPlayerStatus.START)
                {
                    goDissolve.text = StringUtility.Localize(Localization.STR_ID.TP_ID_10000283, "报名");
                    goDissolve.gameObject.SetActive(true);
                }
                lbbtnAfterStart.color = new Color(35.0f / 255.0f, 35.0f / 255.0f, 40.0f / 255.0f);
            }
            else
            {
                // Any other status, such as a player already entered, keeps the single wide button
                // even though late registration is open.
                lbDelaySignNumber.text = string.Empty;
                spbtnAfterStart.width = 400;
                spbtnAfterStart.transform.localPosition = new Vector3(0, spbtnAfterStart.transform.localPosition.y, 0);
                spbtnDelaySignIn.gameObject.SetActive(false);
                lbbtnAfterStart.color = new Color(1, 1, 1, 1);
            }
        }
        // The wide or narrow button reads spectate, or return to match for a player with a table.
        btnStr = StringUtility.Localize(21000020, "进入旁观");
        if (curRoleStatus == CfgDef.CurPlayerStatus.GOBACK)
        {
            btnStr = StringUtility.Localize(21000046, "回到赛事");
        }
        lbbtnAfterStart.text = btnStr;
    }

    public void OnClickEnterRoomOnGameStart()
    {
        // Does nothing before the start. After it, the player's own table comes first, then a
        // random table; when GameMgr reports neither, nothing happens.
        if (Singleton<GameMgr>.Instance.GetCurGameStatus < GameProtocol.GameStatus_Match.GSM_IN_PLAY)
        {
            return;
        }
        if (Singleton<GameMgr>.Instance.GetMyTableID != -1)
        {
            Singleton<GameMgr>.Instance.SendEnterTableMsg(Singleton<GameMgr>.Instance.GetMyTableID, true);
        }
        else
        {
            if (Singleton<GameMgr>.Instance.GetRandomTableID != -1)
            {
                Singleton<GameMgr>.Instance.SendEnterTableMsg(Singleton<GameMgr>.Instance.GetRandomTableID, true);
            }
        }
    }
    public void OnClickDelaySignIn()
    {
        // Only a spectator after the start gets the late sign-up confirmation, which leads into
        // the same OnSureSignIn checks as a normal sign-up.
        if (Singleton<GameMgr>.Instance.GetCurGameStatus < GameProtocol.GameStatus_Match.GSM_IN_PLAY)
        {
            return;
        }
        if (curRoleStatus == CfgDef.CurPlayerStatus.START)
        {
            string strContent = StringUtility.Localize(21000025, "是否花费[00ccff]{0}[-]{1}报名参赛？将收取[00ccff]{2}[-]{3}服务费。");
            string unit = string.Empty;
            if (bGold)
            {
                unit = StringUtility.Localize(20000118, "金币");
            }
            else
            {
                unit = StringUtility.Localize(21000029, "积分");
            }
            UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), string.Format(strContent,
               iEntryfee, unit, iServerfee, unit), gameObject, "OnSureSignIn", null);
        }
    }
    //延时报名截止通知
    public void NoticeSNGBuyinOver()
    {
        // Only a fixed paid count above the number of entrants is affected by the end of late
        // registration, because that is when FillRewarbList reduces the paid places to the entrant
        // count.
        if (Singleton<GameMgr>.Instance.GetCurGameOptions.award_type != GameAwardType.GWT_FIXED_PAID)
        {
            return;
        }
        if (Singleton<GameMgr>.Instance.GetCurGameOptions.award_param <= Singleton<GameMgr>.Instance.GetCurSignInNum)
        {
            return;
        }

        // A visible reward list is rebuilt at once to show the reduced paid places; otherwise it
        // is marked stale for its next opening.
        if (curChoosType == SliderType.REWARDINFO)
        {
            FillRewarbList();
            bChangeRewardList = false;
        }
        else
        {
            bChangeRewardList = true;
        }
    }

    #region 玩家数据
    /// <summary>
    /// Copied from the match options in FillBaseInfo; OnSureSignIn checks it to decide whether a
    /// GPS fix must be attached.
    /// </summary>
    private bool bOpenGpsLimit = false;
    //是否打开过玩家列表
    private bool bOpenedPlayerList = false;
    //玩家列表是否改变
    private bool bChangePlayerList = false;

    //是否已经申请过桌子信息
    private bool bWaitTableRushReturn = false;
    #endregion
    #region 奖励数据
    /// <summary>
    /// 奖励详情数据
    /// </summary>
    //奖池图标
    public UISprite spRewardType;
    //总奖池金额
    public UILabel lbTotalRewardNum;
    //参赛人数
    public UILabel lbGameNum;
    //奖励圈人数
    public UILabel lbRewardNum;
    //奖项列表
    public UITable tbItem;
    //奖项的预制件
    public GameObject goRewardItem;
    //无奖池的时候提示信息
    public GameObject NoneInfo;
    #endregion
    #region 奖励列表数据
    //奖池列表变更设定值
    //是否打开过奖励列表
    private bool bOpenedRewarList = false;
    //奖池列表是否改变
    private bool bChangeRewardList = false;
    #endregion

    #region 桌子列表数据
    /// <summary>
    /// 桌子列表信息
    /// </summary>
    //是否打开过桌子列表
    private bool bOpenedTableList = false;
    #endregion

    #region 高级信息数据
    //当前参赛人数
    public UILabel lbCurPlayerNum;

    /// <summary>
    /// Fee widgets of the started layout, filled by SetStartInfo.
    /// </summary>
    public UISprite spEnterfee1;
    public UILabel lbEnterfee1;
    public UILabel lbServerfee1;
    //平均筹码数
    public UILabel lbAverageBet;
    //平均BB数
    public UILabel lbAverAgeBB;
    //总奖池
    public UILabel lbTotalReward1;
    //涨盲 倒计时
    public UILabel lbUpTime;
    //下次涨盲刷新 倒计时
    public UILabel lbNextChangeTime;
    //当前级别
    public UILabel lbCurLevel;
    //当前盲注
    public UILabel lbCurLevelBlind;
    //下一级别
    public UILabel lbNextLevel;
    //下一级别盲注
    public UILabel lbNextLevelBlind;
    //中场休息倒计时
    public UILabel lbHalfTime1;
    //下次涨盲提示信息
    public UILabel lbNetLevelTips;
    //开赛提示信息
    public UILabel lbStartTips;

    #endregion

}
