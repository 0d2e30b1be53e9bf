/*
 * Builds the screen where a player configures and creates a poker room, either a plain ring game
 * or, through the embedded FastSNGGame view, a tournament. Showing the form runs InitUi, which
 * loads the blind and room-setting tables from config singletons, sizes every slider to its table
 * and then calls ShowFastGame to reset all values. Each slider handler maps the slider position
 * back to a table index and recomputes chip amounts from the current blind config (mRoomSetConf),
 * so the blind has to be set before carry, buy and ante are computed. The personal-settings panel
 * snapshots the values on entry and puts them back on cancel. OnClikStartGame validates the input,
 * and DoCreateRoom sends a CreateRoom_Req built from the chosen table indexes and toggles.
 */
using System.Collections;
using System.Collections.Generic;
using GameProtocol;
using UnityEngine;

public class UIFastPoker : UIForm
{
    /// <summary>
    /// Game modes picked on the sdGameType slider; GetCurGameType maps each one to a protocol
    /// MatchType.
    /// </summary>
    public enum eumGameType
    {
        NORMAL,
        SNG,
        LIMITSNG,
        MTT
    };

    /// <summary>
    /// Band edges for sdGameType: values below fsdValue1 select NORMAL, values below fsdValue2
    /// select SNG, and anything higher selects MTT.
    /// </summary>
    private float fsdValue1 = 0.333f;
    private float fsdValue2 = 0.666f;
    /// <summary>
    /// Position the game-type slider snaps to for SNG. It is also the split point that decides
    /// which tips object is shown.
    /// </summary>
    private float fsdValueSNG = 0.5f;
  
    public GameObject obCreateGame;//快速开局主界面
    public GameObject goIndivi;//个性化设置界面
    public GameObject goSubIndivi;//个性化设置界面
    public GameObject goHelp;//帮助界面
    public FastSNGGame goSNG;
    public GameObject goFastGame;
    public GameObject goChoose;
    public GameObject goExit;

    public UIPanel panel;
    public UIScrollView drView; 
    public UILabel[] lbTime = new UILabel[7];//个性化设置界面
    public UILabel[] lbPlayerNum = new UILabel[8];//个性化设置界面
    public UIScrollBar sbDrView;
    public UILabel lbPlayerBetNum;//个性化设置界面
    public UIInput ipRoomName;
    public UISlider sdBet;
    public UISlider sdTime;
    public UISlider sdNumOfPeople;
    public UILabel ulOmahaPeoplePrompt;
    public UISlider sdMinCarry;//个性化设置界面
    public UISlider sdMaxCarry;//个性化设置界面
    public UISlider sdMaxBuy;//个性化设置界面
    public UISlider sdAnte;//个性化设置界面
    public UIToggle tgStraddle;//个性化设置界面
    public UIToggle tgIpLimit;
    public UIToggle tgGpsLimit;
    public UIToggle tgDeuceSeven;
    public UIToggle tgMuch;//个性化设置界面
    public UIToggle tgInsurance;
    public UISprite usInsurance;
    public UILabel ulInsurance;
    public UIToggle tgCtrlBuyin;
    public UISlider sdTexasOrOmha;  //个性化设置界面
    public UIToggle tgRaiseLimit;//个性化设置界面
    public UILabel lbMinCarry;
    public UILabel lbMaxCarry;
    public UILabel lbMaxBuy;//个性化设置界面
    public UILabel lbAnte;//个性化设置界面
    public UISprite spSettingBG;
    public UILabel lbSettingText;
    public UILabel lbSmallAndBigBet;
    public UILabel lbTotalBet;
    public UILabel lbServerCost;
    public UILabel lbTexas;
    public UILabel lbOmaha;

    public UISlider sdGameType;
    public UILabel lbNormal;
    public UILabel lbSNG;
    public UILabel lbLimitTimeSNG;
    public UILabel lbMTT;

    public GameObject goTips1;
    public GameObject goTips2;
    public GameObject goTips3;
    public GameObject goIP;
    public GameObject goGPS;
    
    /// <summary>
    /// Availability flags for each mode. A closed mode's label is drawn in cNotOpen, and its
    /// OnChoose method returns without switching.
    /// </summary>
    private bool bOpenLimitSNG = false;
    private bool bOpenMTT = false;
    
    // 参数
    private eumGameType curGameType = eumGameType.NORMAL;
    /// <summary>
    /// Last-used names, read from PlayerPrefs. The SNG name fills the name input when the SNG view
    /// opens.
    /// </summary>
    private string strRoomName;   //房间名
    private string strRoomName_SNG;
    private string strRoomName_MTT;
    /// <summary>
    /// Small blind chosen by the bet slider. It is the key for both the blind config lookup and the
    /// permission lookup.
    /// </summary>
    int mSB;		//小盲
    int mMinCarrySet;

    /// <summary>
    /// Blind config row for mSB. Its big blind and minimum total blind are the multipliers for
    /// every carry, buy and ante amount.
    /// </summary>
    CfgDef.CFG_BetSet mRoomSetConf;

    /// <summary>
    /// Set to false by the ResetGameTypeSlideer methods so that the next OnChooseGameType call only
    /// re-arms the flag and does nothing else.
    /// </summary>
    bool bChangeGameTypeSlider = true;

    bool bOpenSNG = true;


    /// <summary>
    /// Label tints: chosen mode, available but unchosen mode, and closed mode.
    /// </summary>
    Color cChoose         = new Color(83f / 255f, 191f / 255f, 226f / 255f,0.749019607f);
    Color cNotChoose      = new Color(107f/255f,139f/255f,178f/255f,0.749019607f);
    Color cNotOpen      = new Color(50 / 255f, 64 / 255f, 83 / 255f, 0.4f);

    /// <summary>
    /// Same one-shot skip as bChangeGameTypeSlider, used by OnChoosePokerType after
    /// ResetSlideerToZero or ResetSlideerToOne moves the slider.
    /// </summary>
    bool bChangePokerTypeSlider = true;

    /// <summary>
    /// Default slider positions, counted from 1, for max carry and min carry. InitInvidiSet uses
    /// (value - 1) / (steps - 1), so 5 selects index 4 and 2 selects index 1.
    /// </summary>
    int tempmaxset = 5;
    int tempMinCarrySet = 2;

    bool isInit = false;

    // 可控参数
    int mCfgNum = 8;		//小盲总量(台子)
    /// <summary>
    /// mTimeNum and mRoomNumSet are never reloaded from config. They must match the lengths of
    /// lbTime/mListTimes (7) and lbPlayerNum/mListRoomNums (8), because every loop indexes those
    /// arrays up to these counts.
    /// </summary>
    int mTimeNum = 7;		//时间段数
    int mRoomNumSet = 8;	//房间人数控制段数
    int mMaxCarrySet = 11;	//最大带入段数
    int mMaxBuySet = 22;	//总携带段数
    int mAnteSet = 11;		//底注段数 
    /// <summary>
    /// Placeholder values. InitUi replaces this array with the small blinds from ConfBlindSet.
    /// </summary>
    int[] mListBlinds = { 1, 2, 5, 10, 20, 25, 50,100,500 };					// 小盲
    int[] mListTimes = { 30, 60, 90, 120, 150, 240, 360 };	// 时间设定
    int[] mListRoomNums = { 2, 3, 4, 5, 6, 7, 8, 9 };			// 房间人数
    /// <summary>
    /// Room-setting rows for the min carry, max carry, max buy and ante sliders. Each row's
    /// m_SetNum is a multiplier, where -1 means no limit.
    /// </summary>
    List<CfgDef.CFG_RoomSet> mListMinCarry = new List<CfgDef.CFG_RoomSet>();
    List<CfgDef.CFG_RoomSet> mListMaxCarry = new List<CfgDef.CFG_RoomSet>();
    List<CfgDef.CFG_RoomSet> mListMaxBuy = new List<CfgDef.CFG_RoomSet>();
    List<CfgDef.CFG_RoomSet> mListAnte = new List<CfgDef.CFG_RoomSet>();

    /// <summary>
    /// Original colour, font size and world position of the time and seat-count labels, cached once
    /// so a highlighted label can be put back.
    /// </summary>
    int myTimeSize;
    int myRoleNumSize;
    Color myTimeColor;
    Color myRoleNumColor;
    Vector3[] myPosion;
    Vector3[] mPlayerNumPosion;

    /// <summary>
    /// Values computed from the current slider positions. mMaxCarry and mMaxBuy are -1 when the
    /// chosen entry has no limit.
    /// </summary>
    int mRoomTime;
    int mRoomNum;
    int mMinCarry;
    int mMaxCarry;
    int mMaxBuy;
    int mAnte;

    /// <summary>
    /// Set by every slider handler. Update then uses it to swallow the next gesture instead of
    /// treating a slider drag as a close gesture.
    /// </summary>
    bool PreventGesture;

    /// <summary>
    /// Raw m_SetNum values of the chosen rows, sent in the create request. They stay -1 until the
    /// matching setter finds a slider step.
    /// </summary>
    int iMinCarry = -1;
    int iMaxCarry = -1;
    int iMaxBuy = -1;
    int iAnte = -1;

    /// <summary>
    /// Texas in the lower half of the poker-type slider and Omaha in the upper half. The same 0.5
    /// split is used across the class.
    /// </summary>
    public GameProtocol.TP_Type GetCurPokerType
    {
        get
        {
            if (sdTexasOrOmha.value < 0.5f)
            {
                return GameProtocol.TP_Type.TP_TEXAS;
            }
            else
            {
                return GameProtocol.TP_Type.TP_OMAHA;
            }
        }
    }

    /// <summary>
    /// Translates the selected mode into the protocol match type. MT_TD is the fallback.
    /// </summary>
    public GameProtocol.MatchType GetCurGameType
    {
        get
        {
            GameProtocol.MatchType eumType = MatchType.MT_TD;
            switch(curGameType)
            {
                case eumGameType.NORMAL:
                    eumType = MatchType.MT_TD;
                    break;
                case eumGameType.SNG:
                    eumType = MatchType.MT_SNG;
                    break;
                case eumGameType.LIMITSNG:
                    eumType = MatchType.MT_TL_SNG;
                    break;
                case eumGameType.MTT:
                    eumType = MatchType.MT_MTT;
                    break;
                default:
                    break;
            }
            return eumType;
        }
    }    

    /// <summary>
    /// Closes the personal-settings panel if it is open, and otherwise closes the whole form. Two
    /// triggers can do this: the Android back key, and a gesture reported by UISystem. Both are
    /// ignored while the SNG reward table is showing.
    /// </summary>
    void Update()
    {
        if (!UIFormManager.IsActive<UISNGRewardTable>() &&
            Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (goIndivi && goIndivi.gameObject.activeInHierarchy)
                {
                    OnClickExitIndiviSetting();
                }
                else
                {
                    OnClose();
                }
            }
        }


        // The gesture path also requires isHasInputAndSlider() to be false. A pending
        // PreventGesture clears both flags and skips one close.
        if (!isHasInputAndSlider() && !UIFormManager.IsActive<UISNGRewardTable>())
        {
            UISystem mUiSystem = FindObjectOfType<UISystem>();
            if (mUiSystem)
            {
                if (PreventGesture)
                {
                    PreventGesture = false;
                    mUiSystem.isGesture = false;
                    return;
                }

                if (mUiSystem.isGesture)
                {                    
                    mUiSystem.isGesture = false;
                    if (goIndivi && goIndivi.gameObject.activeInHierarchy)
                    {
                        OnClickExitIndiviSetting();
                    }
                    else
                    {
                        OnClose();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Static, so only the first showing in the process captures the panel's clip region and
    /// offset. SetPanelInfo(true) later restores them when the SNG view scrolls.
    /// </summary>
    static bool s_bFirstReview = true;

    /// <summary>
    /// The SNG view is initialised before InitUi, and InitUi ends by switching to the fast-game
    /// layout.
    /// </summary>
    protected override void _OnShow()
    {
        if (s_bFirstReview)
        {
            s_bFirstReview = false;
            s_vPanelClip = panel.baseClipRegion;
            s_vSliderOffset = panel.clipOffset;
        }        
        goSNG.InitStart();
        InitUi();        
        base._OnShow();
    }

    protected override void _OnHide()
    {
        base._OnHide();
    }

    /// <summary>
    /// Without a club, the form is set to slide out to the right and be destroyed. With a club,
    /// only the club ID is cleared before the base close.
    /// </summary>
    public override void OnClose()
    {
        if (mClubID == 0)
        {
            mDirection = ShowHideDirection.right_out;
            isDestroy = true;
        }
        else
        {
            mClubID = 0;
        }
        
        
        base.OnClose();
    }

    /// <summary>
    /// Club the room is created under, where 0 means none. It changes the timing in
    /// InitFastGameInfo, the close behaviour and the create permission check.
    /// </summary>
    private int mClubID = 0;
    public void SetClubID(int club_id)
    {
        mClubID = club_id;
    }

    /// <summary>
    /// Resets the sliders and the create guard, loads the config tables and sizes each slider to
    /// its table, so step k of n corresponds to value k / (n - 1).
    /// </summary>
    void InitUi()
    {
        bCreate = false;
        bChangePokerTypeSlider = true;
        bChangeGameTypeSlider = true;
        sdTexasOrOmha.value = 0;
        sdGameType.value = 0f;
        if (!bOpenSNG)
        {
            lbSNG.color = cNotOpen;
            lbSNG.effectStyle = UILabel.Effect.None;
        }
        if (!bOpenLimitSNG)
        {
            lbLimitTimeSNG.color = cNotOpen;
            lbLimitTimeSNG.effectStyle = UILabel.Effect.None;
        }
        if (!bOpenMTT)
        {
            lbMTT.color = cNotOpen;
            lbMTT.effectStyle = UILabel.Effect.None;
        }

        // With no blind config the form closes and no further setup runs.
        mCfgNum = Singleton<ConfBlindSet>.Instance.GetConfNum();
        if (mCfgNum == 0)
        {
            OnClose();
            LogMgr.Log(LogInfoType.EXCEP, "cfg_bet not have data");
            return;
        }
        mListBlinds = Singleton<ConfBlindSet>.Instance.GetAllSmallBet();

        // The type arguments tie each list to its slider: 4 for min carry, 1 for max carry, 2 for
        // max buy and 3 for ante.
        mListMinCarry = Singleton<ConfRoomSet>.Instance.GetRoomSetByType(4);
        mMinCarrySet = mListMinCarry.Count;

        mListMaxCarry = Singleton<ConfRoomSet>.Instance.GetRoomSetByType(1);
        mMaxCarrySet = mListMaxCarry.Count;

        mListMaxBuy = Singleton<ConfRoomSet>.Instance.GetRoomSetByType(2);
        mMaxBuySet = mListMaxBuy.Count;

        mListAnte = Singleton<ConfRoomSet>.Instance.GetRoomSetByType(3);
        mAnteSet = mListAnte.Count;

        if (sdBet) sdBet.numberOfSteps = mCfgNum;
        if (sdTime) sdTime.numberOfSteps = mTimeNum;
        if (lbPlayerBetNum) lbPlayerBetNum.text = StringUtility.Localize(20000007, "个人财富：") + StringUtility.ToCurrency(AvatarUtility.GetPlayerGold());
        if (sdNumOfPeople) sdNumOfPeople.numberOfSteps = mRoomNumSet;
        if (sdMinCarry) sdMinCarry.numberOfSteps = mMinCarrySet;
        if (sdMaxCarry) sdMaxCarry.numberOfSteps = mMaxCarrySet;
        if (sdMaxBuy) sdMaxBuy.numberOfSteps = mMaxBuySet;
        if (sdAnte) sdAnte.numberOfSteps = mAnteSet;

 
        // Captured only on the first InitUi, while the labels are still unhighlighted. SetRoomTime
        // and SetRoomNum restore from these caches.
        if (!isInit)
        {
            isInit = true;
            myTimeColor = lbTime[0].color;
            myTimeSize = lbTime[0].fontSize;

            myRoleNumColor = lbPlayerNum[0].color;
            myRoleNumSize = lbPlayerNum[0].fontSize;
            mPlayerNumPosion = new Vector3[mRoomNumSet];
            for (int nIndex = 0; nIndex < mRoomNumSet; ++nIndex)
            {
                mPlayerNumPosion[nIndex] = lbPlayerNum[nIndex].transform.position;
            }

            myPosion = new Vector3[mTimeNum];
            for (int nIndex = 0; nIndex < mTimeNum; ++nIndex)
            {
                myPosion[nIndex] = lbTime[nIndex].transform.position;
            }
        }

        // Cached switch that OnChoosePokerType uses to show or hide the insurance toggle.
        isShowInstrance = ClientSwitchUtility.GetSwitch(ClientSwitchType.INSURANCE);

        ShowFastGame();
    }

    /// <summary>
    /// Refreshes the balance label, for example after the gold amount changes.
    /// </summary>
    public void UpdateMoney()
    {
        if (lbPlayerBetNum) lbPlayerBetNum.text = StringUtility.Localize(20000007, "个人财富：") + StringUtility.ToCurrency(AvatarUtility.GetPlayerGold());
    }
    /// <summary>
    /// 默认进入为快速开始界面
    /// </summary>
    public void TimePosion()
    {
        // Index 0 selects mListTimes[0] and highlights the first time label.
        sdTime.value = 0;
        SetRoomTime(0);
    }

    /// <summary>
    /// Returns the fast-game view to its defaults: main panel shown, personal settings hidden,
    /// blind at step 5, saved name loaded, and every personal setting reset.
    /// </summary>
    public void InitFastGameInfo()
    {
        //1.确保快速局界面开启
        if (obCreateGame) obCreateGame.SetActive(true);
        if (goIndivi) goIndivi.SetActive(false);
        if (goExit) goExit.SetActive(true);

        // Inside a club the time is reset at once. Otherwise it is reset 0.4 seconds later through
        // Invoke.
        if(mClubID > 0)
        {
            TimePosion();
        }
        else
        {
            Invoke("TimePosion", 0.4f);
        }
        
        // Selects blind index 5. For example, with mCfgNum 8 the value is 5/7, which SetRoomInfo
        // matches to mListBlinds[5].
        sdBet.value = 5f / (mCfgNum - 1);
        OnBetValueChange();

        // The SNG and MTT names are only read here. Only the plain-game name fills the input, and
        // only when it is non-empty.
        strRoomName = PlayerPrefs.GetString("PokerFishs_LastRoomName");
        strRoomName_SNG = PlayerPrefs.GetString("PokerFishs_LastRoomName_SNG");
        strRoomName_MTT = PlayerPrefs.GetString("PokerFishs_LastRoomName_MTT");
        if (strRoomName != string.Empty)
        {
            ipRoomName.value = strRoomName;
        }

        InitInvidiSet();
    }

    /// <summary>
    /// Sets the personal-settings sliders and toggles to defaults. The sliders are set in the order
    /// seats, max buy, max carry, ante, min carry, and each one calls its handler so the computed
    /// value follows.
    /// </summary>
    void InitInvidiSet()
    {
        // Omaha defaults to 4/(8-1), which is index 4 of mListRoomNums, 6 seats, and shows the
        // Omaha seat prompt. Texas defaults to 1, the last index, 9 seats.
        if(sdTexasOrOmha.value >= 0.5f)
        {
            sdNumOfPeople.value = 4f/(mRoomNumSet - 1);
            ulOmahaPeoplePrompt.gameObject.SetActive(true);
        }
        else
        {
            sdNumOfPeople.value = 1f;
            ulOmahaPeoplePrompt.gameObject.SetActive(false);
        }
        OnRoomNumChange();

        // Value 1 is the last max-buy row. SetMaxBuy also sets the buy-in control toggle to match
        // that row.
        sdMaxBuy.value = 1f;
        OnMaxBuyChange();

        // Max carry is set before min carry so that OnClickMinCarry compares against a fresh
        // mMaxCarry and can push max carry up if it is too low.
        sdMaxCarry.value = (float)(tempmaxset - 1) / (sdMaxCarry.numberOfSteps - 1);
        OnMaxCarryChange();

        sdAnte.value = 0f;
        OnAnteChange();

        // With tempMinCarrySet 2 and 10 steps, the value is 1/9, which selects mListMinCarry[1].
        sdMinCarry.value = (float)(tempMinCarrySet - 1) / (sdMinCarry.numberOfSteps - 1);
        OnClickMinCarry();

        tgStraddle.value = false;
        tgIpLimit.value = false;
        tgGpsLimit.value = false;
        tgInsurance.value = true;
        tgCtrlBuyin.value = false;
        tgRaiseLimit.value = true;
        // Deuce-seven is on by default only for Texas.
        tgDeuceSeven.value = sdTexasOrOmha.value < 0.5f;
        tgMuch.value = true; //自动埋牌打开
    }

    /// <summary>
    /// Static, so the balance label's original colour is captured once per process and reused when
    /// the balance is high enough again.
    /// </summary>
    static bool s_bFirst = false;
    static Color s_clrPlayerChips;

    /// <summary>
    /// Builds the one-line summary of the current settings. It tints the balance red when the
    /// balance is below the minimum carry. For Omaha it also enables or disables insurance by seat
    /// count.
    /// </summary>
    public void DoRefeashSettingText()
    {
        if(!s_bFirst)
        {
            s_bFirst = true;
            s_clrPlayerChips = lbPlayerBetNum.color;
        }

        // For example, gold 1500 against mMinCarry 2000 turns the label red. The same comparison
        // later makes OnClikStartGame ask for confirmation.
        if (AvatarUtility.GetPlayerGold() < mMinCarry)
        {
            lbPlayerBetNum.color = new Color(230 / 255f, 81 / 255f, 81 / 255f);
        }
        else
        {
            lbPlayerBetNum.color = s_clrPlayerChips;
        }

        string strSettingText;
        strSettingText = mRoomNum.ToString() + StringUtility.Localize(50050001, "人桌");
        // Min carry is always a product of m_SetNum and the big blind, so the -1 branch applies
        // only if that product comes out to -1.
        if (mMinCarry == -1)
        {
            strSettingText += StringUtility.Localize(50050002, "  最小带入:") + StringUtility.Localize(20000098, "无上限");
        }
        else
        {
            strSettingText += StringUtility.Localize(50050002, "  最小带入:") + mMinCarry.ToString();
        }
			 
        if (mMaxCarry == -1)
        {
            strSettingText += StringUtility.Localize(50050003, "  最大带入:") + StringUtility.Localize(20000098, "无上限");
        }
        else
        {
            strSettingText += StringUtility.Localize(50050003, "  最大带入:") + mMaxCarry.ToString();
        }

        // Max buy and ante appear only when they are set; no-limit max buy and a zero ante are
        // left out of the text.
        if (mMaxBuy != -1)
        {
            strSettingText += StringUtility.Localize(50050004, "  控制总带入:") + mMaxBuy.ToString();
        }

        if (mAnte > 0)
        {
            strSettingText += "  Ante:" + mAnte.ToString();
        }

        if (tgStraddle.value)
        {
            strSettingText += StringUtility.Localize(50050005, "   开启强制Straddle");
        }
        if (tgIpLimit.value)
        {
            strSettingText += StringUtility.Localize(50050006, "   开启IP限制");
        }
        if (tgGpsLimit.value)
        {
            strSettingText += StringUtility.Localize(50050007, "   开启GPS限制");
        }
        if(tgDeuceSeven.value)
        {
            strSettingText += StringUtility.Localize(20000312, "   开启2/7玩法");
        }
        if (tgMuch.value)
        {
            strSettingText += StringUtility.Localize(50050008, "自动埋牌");
        }
        // The raise-limit note and the insurance rule apply only on the Omaha side.
        if (sdTexasOrOmha.value >= 0.5f)
        {
            if (tgRaiseLimit.value)
            {
                strSettingText += StringUtility.Localize(50050009, "限注1倍底池");
            }
            
            // For Omaha, insurance is forced off and disabled above 6 seats. At 6 seats or fewer
            // it is turned back on only if it had been forced off, so a player's choice is kept.
            if(mRoomNum > 6)
            {
                tgInsurance.value = false;
                tgInsurance.enabled = false;
                usInsurance.spriteName = "ui_opening_notselect_white";
                usInsurance.color = new Color(80f / 255f, 80f / 255f, 80f / 255f);
                ulInsurance.color = new Color(80f / 255f, 80f / 255f, 80f / 255f);
            }
            else
            {
                if (!tgInsurance.enabled)
                {
                    tgInsurance.value = true;
                }
                tgInsurance.enabled = true;
                usInsurance.spriteName = "ui_opening_notselect";
                usInsurance.color = new Color(1f, 1f, 1f);
                ulInsurance.color = new Color(154f / 255f, 154f / 255f, 154f / 255f);
            }
        }

        lbSettingText.text = strSettingText;
    }

    public void OnClickBackToFast()
    {
        OnClose();
    }

    /// <summary>
    /// Slider callback. It also resets the personal settings, through SetRoomInfo calling
    /// InitInvidiSet, and redraws the summary.
    /// </summary>
    public void OnBetValueChange()
    {
        float val = sdBet.value;

        // Marks this as a slider interaction so Update ignores the gesture it produces.
        PreventGesture = true;
        SetRoomInfo(val);
        DoRefeashSettingText();
    }

    public void OnRoomTimeValueChange()
    {
        float val = sdTime.value;
        PreventGesture = true;
        SetRoomTime(val);
    }

    /// <summary>
    /// Finds the slider step that matches val and takes that small blind. It then loads the blind
    /// config, updates the blind, total and service-fee labels, and resets the personal settings to
    /// the new blind.
    /// </summary>
    void SetRoomInfo(float val)
    {
        // Steps sit at k / (mCfgNum - 1). For example, with 8 steps, val 0.4286 is within 1e-5 of
        // 3/7 only if it equals 3/7 to float precision. If no step matches, mSB keeps its previous
        // value.
        for (int nIndex = 0; nIndex < mCfgNum; ++nIndex)
        {
            float difValue = nIndex * 1.0f / ((mCfgNum - 1) * 1.0f);
            if (Mathf.Abs(val - difValue) < 0.00001)
            {
                mSB = mListBlinds[nIndex];
                break;
            }
        }

        // Every later carry, buy and ante calculation reads this row, so it must be loaded before
        // them.
        mRoomSetConf = Singleton<ConfBlindSet>.Instance.GetBetConfBySmallBet(mSB);
        if (lbSmallAndBigBet)
        {
            lbSmallAndBigBet.text = StringUtility.ToCurrency(mSB) + "/" + StringUtility.ToCurrency(mRoomSetConf.m_BigBlind);
        }
        if (lbTotalBet)
        {
            lbTotalBet.text = StringUtility.ToCurrency(mRoomSetConf.m_MinTotalBlind);
        }
        if (lbServerCost)
        {
            if (mRoomSetConf.m_ServiceCharge <= 0)
            {
                lbServerCost.gameObject.SetActive(false);
            }
            else
            {
                lbServerCost.gameObject.SetActive(true);
                lbServerCost.text = StringUtility.Localize(20000006, "服务费:") + StringUtility.ToCurrency(mRoomSetConf.m_ServiceCharge);
            }
        }

        // Changing the blind resets seats, carry, buy, ante and toggles to their defaults.
        InitInvidiSet();
    }

    /// <summary>
    /// Chooses mRoomTime from the step that matches val and highlights that label. Before InitUi
    /// has cached positions it does nothing.
    /// </summary>
    void SetRoomTime(float val)
    {
        if (myPosion == null)
        {
            return;
        }

        for (int nIndex = 0; nIndex < mTimeNum; ++nIndex)
        {
            float difValue = nIndex * 1.0f / ((mTimeNum - 1) * 1.0f);
            if (Mathf.Abs(val - difValue) < 0.00001)
            {
                // The position is reset to the cached value before the +10 lift, so repeated calls
                // never stack the offset.
                lbTime[nIndex].transform.position = myPosion[nIndex];
                mRoomTime = mListTimes[nIndex];
                lbTime[nIndex].color = new Color(1, 220 / 255f, 104 / 255f);
                lbTime[nIndex].transform.localPosition += new Vector3(0, 10, 0);
                lbTime[nIndex].fontSize = 22;
            }
            else
            {
                lbTime[nIndex].color = myTimeColor;
                lbTime[nIndex].transform.position = myPosion[nIndex];
                lbTime[nIndex].fontSize = myTimeSize;
            }
        }
    }

    /// <summary>
    /// Opens the personal-settings panel after recording the current values, so that
    /// OnClickExitIndiviSetting can put them back.
    /// </summary>
    public void OnClickIndiviSetting()
    {
        // m_fMaxCarrySlider stores sdMaxBuy and m_fMaxBuySlider stores sdMaxCarry. LogicBack
        // writes each one back to the slider it was read from.
        m_fPeoPleSlider = sdNumOfPeople.value;
        m_fMinCarrySlider = sdMinCarry.value;
        m_fMaxCarrySlider = sdMaxBuy.value;
        m_fMaxBuySlider = sdMaxCarry.value;
        m_fAnteSlider = sdAnte.value;

        m_bStraddle = tgStraddle.value;
        m_bIpLimit = tgIpLimit.value;
        m_bGpsLimit = tgGpsLimit.value;
        m_bDeuceSeven = tgDeuceSeven.value;
        m_bLimtRaise = tgRaiseLimit.value;
        m_bAutoMuch = tgMuch.value;

        if (goIndivi) goIndivi.SetActive(true);
        if (goSubIndivi) goSubIndivi.SetActive(true);
        if (goHelp) goHelp.SetActive(false);
        if (obCreateGame) obCreateGame.SetActive(false);
        if (goChoose) goChoose.SetActive(false);
        if (goExit) goExit.SetActive(false);

        //1.更新界面
        UpdateIndiviUI();
    }

    /// <summary>
    /// Shows or hides each setting control according to the permission row for the current small
    /// blind. With no row, visibility is left as it was.
    /// </summary>
    public void UpdateIndiviUI()
    {
        CfgDef.CFG_Promission cfgPromission = Singleton<ConfPromission>.Instance.GetPromission(mSB);
        // Without a permission row the panel keeps the previous blind's visibility.
        if (cfgPromission == null)
        {
            return;
        }
        sdNumOfPeople.gameObject.SetActive(cfgPromission.m_bRoomNum);
        sdMinCarry.gameObject.SetActive(cfgPromission.m_bMinCarry);
        sdMaxCarry.gameObject.SetActive(cfgPromission.m_bMaxCarry);
        sdMaxBuy.gameObject.SetActive(cfgPromission.m_bMaxBuy);
        sdAnte.gameObject.SetActive(cfgPromission.m_bAnte);
        tgStraddle.gameObject.SetActive(cfgPromission.m_bStraddle);

        // IP and GPS toggles need both the client GPS switch and the permission. With the switch
        // off they are hidden whatever the permission says.
        bool bShowIPAndGPS = ClientSwitchUtility.GetSwitch(ClientSwitchType.GPS);
        //禁止IP和GPS
        if (bShowIPAndGPS)
        {
            tgIpLimit.gameObject.SetActive(cfgPromission.m_bIP);
            tgGpsLimit.gameObject.SetActive(cfgPromission.m_bGPS);
        }
        else
        {
            tgIpLimit.gameObject.SetActive(false);
            tgGpsLimit.gameObject.SetActive(false);
        }

        // Texas shows deuce-seven, subject to switch and permission, and hides raise limit. Omaha
        // hides deuce-seven and shows raise limit.
        if (sdTexasOrOmha.value < 0.5f)
        {
            //Texas
            bool bCanshow27 = ClientSwitchUtility.GetSwitch(ClientSwitchType.DEUCE_SEVEN);
            if(bCanshow27)
            {
                tgDeuceSeven.gameObject.SetActive(cfgPromission.m_27Play);
            }
            else
            {
                tgDeuceSeven.gameObject.SetActive(false);
            }
            tgRaiseLimit.gameObject.SetActive(false);
        }
        else
        {
            tgDeuceSeven.gameObject.SetActive(false);
            tgRaiseLimit.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Snapshot taken by OnClickIndiviSetting and restored by LogicBack when the player leaves
    /// without confirming.
    /// </summary>
    private float m_fPeoPleSlider;
    private float m_fMinCarrySlider;
    private float m_fMaxCarrySlider;
    private float m_fMaxBuySlider;
    private float m_fAnteSlider;

    private bool m_bStraddle;
    private bool m_bIpLimit;
    private bool m_bGpsLimit;
    private bool m_bDeuceSeven;
    private bool m_bLimtRaise;
    private bool m_bAutoMuch;     //沽底埋盲

    /// <summary>
    /// Cancels the personal settings. The restore runs in a coroutine, after UICaptureScreenshot is
    /// shown.
    /// </summary>
    public void OnClickExitIndiviSetting()
    {
        UICaptureScreenshot.ShowUI();
        StartCoroutine(LogicBack());
    }

    /// <summary>
    /// Waits for the end of the frame, then restores every snapshot value through its handler and
    /// switches back to the main panel.
    /// </summary>
    IEnumerator LogicBack()
    {
        // Runs after the current frame has finished rendering.
        yield return new WaitForEndOfFrame();

        sdNumOfPeople.value = m_fPeoPleSlider;
        OnRoomNumChange();

        sdMinCarry.value = m_fMinCarrySlider;
        OnClickMinCarry();

        sdMaxBuy.value = m_fMaxCarrySlider;
        OnMaxBuyChange();

        sdMaxCarry.value = m_fMaxBuySlider;
        OnMaxCarryChange();

        sdAnte.value = m_fAnteSlider;
        OnAnteChange();

        tgStraddle.value = m_bStraddle;
        tgIpLimit.value = m_bIpLimit;
        tgGpsLimit.value = m_bGpsLimit;
        tgDeuceSeven.value = m_bDeuceSeven;
        tgRaiseLimit.value = m_bLimtRaise;
        tgMuch.value = m_bAutoMuch;


        // goSubIndivi and goHelp are left untouched here; OnClickIndiviSetting sets them again on
        // the next open.
        if (goIndivi) goIndivi.SetActive(false);
        if (obCreateGame) obCreateGame.SetActive(true);
        if (goChoose) goChoose.SetActive(true);
        if (goExit) goExit.SetActive(true);
    }

    /// <summary>
    /// Swaps the settings list for the help page. The IP and GPS help entries follow the same
    /// client switch as their toggles.
    /// </summary>
    public void OnClickHelp()
    {
        if (goSubIndivi) goSubIndivi.SetActive(false);
        if (goHelp) goHelp.SetActive(true);

        bool bShowIPAndGPS = ClientSwitchUtility.GetSwitch(ClientSwitchType.GPS);
        goIP.SetActive(bShowIPAndGPS);
        goGPS.SetActive(bShowIPAndGPS);
    }

    public void OnClickCloseHelp()
    {
        if (goHelp) goHelp.SetActive(false);
        if (goSubIndivi) goSubIndivi.SetActive(true);
    }

    /// <summary>
    /// Keeps the edited values: no snapshot is restored, and only the summary text is rebuilt.
    /// </summary>
    public void OnClickSureIndiviSetting()
    {
        if (obCreateGame) obCreateGame.SetActive(true);
        if (goIndivi) goIndivi.SetActive(false);
        if (goExit) goExit.SetActive(true);
        if (goChoose) goChoose.SetActive(true);


        DoRefeashSettingText();
    }

    public void OnRoomNumChange()
    {
        float val = sdNumOfPeople.value;
        PreventGesture = true;
        SetRoomNum(val);
    }

    /// <summary>
    /// Chooses mRoomNum from the matching step and highlights it. The handling is the same as
    /// SetRoomTime, except for the font size and the label arrays. For example, val 1 with 8 steps
    /// selects index 7, 9 seats.
    /// </summary>
    void SetRoomNum(float val)
    {
        for (int nIndex = 0; nIndex < mRoomNumSet; ++nIndex)
        {
            float difValue = nIndex * 1.0f / ((mRoomNumSet - 1) * 1.0f);
            if (Mathf.Abs(val - difValue) < 0.00001)
            {
                lbPlayerNum[nIndex].transform.position = mPlayerNumPosion[nIndex];
                mRoomNum = mListRoomNums[nIndex];
                lbPlayerNum[nIndex].color = new Color(1, 220 / 255f, 104 / 255f);
                lbPlayerNum[nIndex].transform.localPosition += new Vector3(0, 10, 0);
                lbPlayerNum[nIndex].fontSize = 24;
            }
            else
            {
                lbPlayerNum[nIndex].color = myRoleNumColor;
                lbPlayerNum[nIndex].transform.position = mPlayerNumPosion[nIndex];
                lbPlayerNum[nIndex].fontSize = myRoleNumSize;
            }
        }
    }

    /// <summary>
    /// Slider callback for max carry. It marks the gesture to be swallowed.
    /// </summary>
    public void OnMaxCarryChange()
    {
        float val = sdMaxCarry.value;
        PreventGesture = true;
        SetMaxCarry(val);
    }

    /// <summary>
    /// Maps the slider to a max-carry row. If min carry now exceeds the new maximum, it moves the
    /// min-carry slider down to the largest row that fits.
    /// </summary>
    void SetMaxCarry(float val)
    {
        for (int nIndex = 0; nIndex < mMaxCarrySet; ++nIndex)
        {
            float difValue = nIndex * 1.0f / ((mMaxCarrySet - 1) * 1.0f);
            if (Mathf.Abs(val - difValue) < 0.00001)
            {
                int iSetNum = this.mListMaxCarry[nIndex].m_SetNum;
                iMaxCarry = iSetNum;
                if (iSetNum == -1)
                {
                    mMaxCarry = -1;
                }
                else
                {
                    // For example, m_SetNum 2 with m_MinTotalBlind 2000 gives 4000.
                    mMaxCarry = iSetNum * (mRoomSetConf.m_MinTotalBlind);
                }
                break;
            }
        }
        
        if (lbMaxCarry)
        {
            lbMaxCarry.text = (mMaxCarry == -1 ? StringUtility.Localize(20000098, "无上限") : StringUtility.ToCurrency(mMaxCarry));
        }

        if (mMaxCarry == -1)
        {
            return;
        }
        // Searches min-carry rows from highest to lowest for the first one whose m_SetNum × big
        // blind is at most mMaxCarry. For example, with big blind 20 and mMaxCarry 4000, row
        // values 5000 and 3000 lead to the 3000 row. If nothing fits, the slider is left alone.
        if (mMinCarry > mMaxCarry)
        {
            int iSet = -2;
            for (int i = this.mMinCarrySet - 1; i >= 0; i--)
            {
                int iVal = this.mListMinCarry[i].m_SetNum * mRoomSetConf.m_BigBlind;
                if(iVal <= mMaxCarry)
                {
                    iSet = i;
                    break;
                }
            }
            if(iSet == -2)
            {
                return;
            }
            // Only the slider value changes here; mMinCarry is recomputed by OnClickMinCarry.
            sdMinCarry.value = (float)(iSet * 1.0f / (sdMinCarry.numberOfSteps - 1));
        }
    }

    public void OnMaxBuyChange()
    {
        float val = sdMaxBuy.value;
        PreventGesture = true;
        SetMaxBuy(val);
    }

    /// <summary>
    /// Maps the slider to a max-buy row. A -1 row means no limit; any other row is m_SetNum ×
    /// minimum total blind. The buy-in control toggle is kept in step with whether a limit is set.
    /// </summary>
    void SetMaxBuy(float val)
    {
        for (int nIndex = 0; nIndex < mMaxBuySet; ++nIndex)
        {
            float difValue = nIndex * 1.0f / ((mMaxBuySet - 1) * 1.0f);
            if (Mathf.Abs(val - difValue) < 0.00001)
            {
                int iSetNum = mListMaxBuy[nIndex].m_SetNum;
                iMaxBuy = iSetNum;
                if (iSetNum == -1)
                {
                    mMaxBuy = -1;
                }
                else
                {
                    mMaxBuy = iSetNum * (mRoomSetConf.m_MinTotalBlind);
                }
                break;
            }
        }

        if (lbMaxBuy)
        {
            lbMaxBuy.text = (mMaxBuy == -1 ? StringUtility.Localize(20000098, "无上限") : StringUtility.ToCurrency(mMaxBuy));
            // The toggle is updated only when lbMaxBuy exists.
            if(mMaxBuy == -1)
            {
                tgCtrlBuyin.value = false;
            }
            else
            {
                tgCtrlBuyin.value = true;
            }
        }
    }

    public void OnAnteChange()
    {
        float val = sdAnte.value;
        PreventGesture = true;
        SetAnte(val);
    }

    /// <summary>
    /// Maps the slider to an ante row. The match tolerance here is 0.001.
    /// </summary>
    void SetAnte(float val)
    {
        for (int nIndex = 0; nIndex < mAnteSet; ++nIndex)
        {
            float difValue = nIndex * 1.0f / ((mAnteSet - 1) * 1.0f);
            if (Mathf.Abs(val - difValue) < 0.001)
            {
                int iSetNum = mListAnte[nIndex].m_SetNum;
                iAnte = iSetNum;
                // Integer arithmetic, so the result truncates. For example, m_SetNum 2000 with big
                // blind 50 gives 100000 / 10000 = 10, and m_SetNum 100 with big blind 50 gives 0.
                mAnte = iSetNum * mRoomSetConf.m_BigBlind / 10000; // 换算出底注
                break;
            }
        }

        if (lbAnte)
        {
            lbAnte.text = StringUtility.ToCurrency(mAnte);
        }
    }

    /// <summary>
    /// Checks the request before it is sent: duplicate-click guard, Omaha availability, word
    /// filter, name length and gold. The two gold checks open a message box that calls OnSuerCharge
    /// or OnSuerCreate, instead of creating the room directly.
    /// </summary>
    public void OnClikStartGame()
    {
        // Set by DoCreateRoom for 0.5 seconds, so rapid taps send one request.
        if (bCreate)
        {
            return;
        }

        // Omaha creation is blocked with a notice while the OMAHA client switch is off.
        bool bOmahaSwitchOn = ClientSwitchUtility.GetSwitch(ClientSwitchType.OMAHA);
        if((!bOmahaSwitchOn) && (sdTexasOrOmha.value >= 0.5f))
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), 
                StringUtility.Localize(20000271, "奥马哈功能维护中..."));
            return;
        }

        strRoomName = ipRoomName.value;

        // 过滤非法字符
        if (Singleton<WordFilterMgr>.Instance.IsFilted(strRoomName, true) == true)
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000322, "有非法字符,请检查后重新输入"));
            return;
        }

        // 检查文字的合规性
        int iLen = StringUtility.LengthOfByte(strRoomName);
        // The name must be between 1 and 16 as measured by StringUtility.LengthOfByte, so an empty
        // name stops here.
        if (iLen < 1 || iLen > 16)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000030, "房间名必须为1到16个字符"));
            return;
        }

        // The name is saved before the gold checks, so it is remembered even if the player then
        // declines to create the room.
        if (strRoomName != string.Empty) PlayerPrefs.SetString("PokerFishs_LastRoomName", strRoomName);


        // 检查金币是否足够支付服务费
        if (AvatarUtility.GetPlayerGold() < mRoomSetConf.m_ServiceCharge)
        {
            UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000031, "个人财富不足,是否前往充值？"), gameObject, "OnSuerCharge");
            return;
        }
			 

        // Too little gold for the minimum carry still allows creation after confirmation; the
        // player just can't sit.
        if (AvatarUtility.GetPlayerGold() < mMinCarry)
        {
            UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(21000031, "您的个人财富小于牌局最小带入，您将无法入座，是否继续开局？"), gameObject, "OnSuerCreate");
            return;
        }

        DoCreateRoom();
    }

    /// <summary>
    /// Confirmation callback from the minimum-carry prompt; only an OK result creates the room.
    /// </summary>
    public void OnSuerCreate(UIMessageBox.Message msg)
    {
        if (msg.result == UIMessageBox.eResult.ok)
        {
            DoCreateRoom();
        }        
    }

    /// <summary>
    /// Fills the room options from the current state and sends them. Carry, buy and ante go out as
    /// the raw m_SetNum values (iMaxCarry and the rest), not as computed chip amounts, alongside
    /// the blind config index.
    /// </summary>
    public void DoCreateRoom()
    {
        CreateRoom_Req stReq = new CreateRoom_Req();
        stReq.options = new RoomOptions();
        stReq.options.name = strRoomName;
        // Index of the blind config row chosen through the bet slider.
        stReq.options.para_id = mRoomSetConf.idx;
        stReq.options.time = mRoomTime;
        stReq.options.max_carry = iMaxCarry;
        stReq.options.max_buy = iMaxBuy;
        stReq.options.ante = iAnte;
        stReq.options.small_buy = iMinCarry;
        stReq.options.num = mRoomNum;
        stReq.options.straddle = tgStraddle.value;
        stReq.options.insurance = tgInsurance.value;
        stReq.options.ip_limit = tgIpLimit.value;
        stReq.options.gps_limit = tgGpsLimit.value;
        stReq.options.deuce_seven = tgDeuceSeven.value;
        stReq.options.auto_muck = tgMuch.value;

        // Texas maps to GT_HOLDEM. Omaha maps to GT_PLO with the raise limit and GT_NLO without.
        if (sdTexasOrOmha.value < 0.5f)
        {
            stReq.options.game_type = GameType.GT_HOLDEM;
        }
        else
        {
            stReq.options.game_type = tgRaiseLimit.value ? GameType.GT_PLO : GameType.GT_NLO;
        }		
        // For a club room the creator's permission is checked again at send time; without it no
        // request goes out.
        if(mClubID > 0)
        {
            if (!ClubManager.Instance.IsHaveCreateGamePower(mClubID, AvatarUtility.GetPlayerID()))
            {
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"),
                    StringUtility.Localize(50090033, "您已经没有该俱乐部开局权限"));
                return;
            }
            
            stReq.clubid = mClubID;
        }
        // Shows a blocking wait UI with the value 8f.
        UIWaitBlock.ShowUI(StringUtility.Localize(20000029, "创建房间..."), 8f);
        NetUtility.Send<CreateRoom_Req>(stReq, -1, 2, string.Empty);

        // Blocks OnClikStartGame until ResetbCreate runs 0.5 seconds later. InitUi also clears it.
        bCreate = true;
        Invoke("ResetbCreate", 0.5f);
    }

    public void ResetbCreate()
    {
        bCreate = false;
    }

    /// <summary>
    /// Duplicate-create guard; see OnClikStartGame.
    /// </summary>
    bool bCreate = false;
    public void OnSuerCharge(UIMessageBox.Message msg)
    {
        if (msg.result == UIMessageBox.eResult.ok)
        {

        }        
    }

    /// <summary>
    /// Maps the slider to a min-carry row as m_SetNum × big blind. It writes the amount into both
    /// the min-carry and total labels, and if the minimum exceeds a limited maximum it raises the
    /// max-carry slider.
    /// </summary>
    public void OnClickMinCarry()
    {
        float val = sdMinCarry.value;
        PreventGesture = true;
        for (int nIndex = 0; nIndex < mMinCarrySet; ++nIndex)
        {
            float difValue = nIndex * 1.0f / ((mMinCarrySet - 1) * 1.0f);
            if (Mathf.Abs(val - difValue) < 0.001)
            {
                int iSetNum = mListMinCarry[nIndex].m_SetNum;
                iMinCarry = iSetNum;
                // For example, m_SetNum 100 with big blind 20 gives mMinCarry 2000.
                mMinCarry = iSetNum * mRoomSetConf.m_BigBlind;
                break;
            }
        }

        if (lbMinCarry) lbMinCarry.text = StringUtility.ToCurrency(mMinCarry);
        if (lbTotalBet) lbTotalBet.text = StringUtility.ToCurrency(mMinCarry);
        if (mMaxCarry == -1)
        {
            return;
        }

        // Searches max-carry rows from lowest to highest for the first row that reaches mMinCarry.
        // A -1 row met first means no limit and moves the slider to the end. If nothing qualifies,
        // nothing moves.
        if (mMinCarry > mMaxCarry)
        {
            int iSet = -2;
            for (int i = 0; i < this.mMaxCarrySet; i++)
            {
                int iVal = this.mListMaxCarry[i].m_SetNum;
                if(iVal == -1)
                {
                    iSet = iVal;
                    break;
                }

                iVal = iVal * (mRoomSetConf.m_MinTotalBlind);
                if (iVal >= mMinCarry)
                {
                    iSet = i;
                    break;
                }
            }

            if (iSet == -2)
            {
                return;
            }
            // The -1 row selects the last step; otherwise step iSet is converted to iSet / (steps
            // - 1).
            if (iSet == -1)
            {
                sdMaxCarry.value = 1f;
            }
            else
            {
                sdMaxCarry.value = (float)(iSet * 1.0f / (sdMaxCarry.numberOfSteps - 1));
            }
        }
    }

    /// <summary>
    /// Keeps the max-buy slider in step with the buy-in control toggle. Turning it on while the
    /// slider is at its last step moves it to the first step; turning it off moves it to the last.
    /// SetMaxBuy then sets the toggle from the chosen row.
    /// </summary>
    public void OnClickCtrlBuyin()
    {
        if (tgCtrlBuyin.value)
        {
            if (sdMaxBuy.value == 1)
            {
                sdMaxBuy.value = 0f;
            }
        }
        else
        {
            sdMaxBuy.value = 1f;
        }
        OnMaxBuyChange();
        DoRefeashSettingText();
    }

    public void OnClickInsurance()
    {

    }

    public void OnClickRaiseLimit()
    {

    }

    /// <summary>
    /// Game-type slider callback. It picks a mode from the band the value falls in, then shows
    /// tips2 below 0.5 and tips1 from 0.5 upward.
    /// </summary>
    public void OnChooseGameType()
    {
        if(!bChangeGameTypeSlider)
        {
            bChangeGameTypeSlider = true;
            return;
        }
        // For example, 0.2 selects NORMAL, 0.5 selects SNG and 0.9 selects MTT. A closed mode's
        // handler returns, so curGameType stays as it was.
        if (sdGameType.value < fsdValue1)
        {
            OnChooseNormalGame();
        }
        else if (sdGameType.value < fsdValue2)
        {
            OnChooseSNGGame();
        }
        else
        {
            OnChooseMTTGame();
        }

        // Uses the 0.5 split, not the band edges. A value of 0.4 therefore selects SNG but still
        // shows tips2.
        if (sdGameType.value < fsdValueSNG)
        {
            goTips1.SetActive(false);
            goTips2.SetActive(true);
            goTips3.SetActive(false);
        }
        else
        {
            goTips1.SetActive(true);
            goTips2.SetActive(false);
            goTips3.SetActive(false);
        }
    }

    /// <summary>
    /// On release, snaps the poker-type slider to the nearer end after 0.05 seconds, unless it is
    /// already at 0 or 1.
    /// </summary>
    public void OnReleaseFg()
    {
        if(sdTexasOrOmha.value == 0 || sdTexasOrOmha.value == 1f)
        {
            return;
        }
        if (sdTexasOrOmha.value < 0.5f)
        {
            Invoke("ResetSlideerToZero", 0.05f);            
        }
        else
        {
            Invoke("ResetSlideerToOne", 0.05f);            
        }
    }

    /// <summary>
    /// Snap targets for OnReleaseFg. Each clears bChangePokerTypeSlider so that the next
    /// OnChoosePokerType call is skipped.
    /// </summary>
    public void ResetSlideerToZero()
    {
        bChangePokerTypeSlider = false;
        sdTexasOrOmha.value = 0f;
    }

    public void ResetSlideerToOne()
    {
        bChangePokerTypeSlider = false;
        sdTexasOrOmha.value = 1.0f;
    }

    /// <summary>
    /// Set from the INSURANCE client switch in InitUi.
    /// </summary>
    private bool isShowInstrance = true;

    /// <summary>
    /// 选择牌型
    /// </summary>
    public void OnChoosePokerType()
    {
        // Applies a poker-type change. It highlights the chosen label. In the SNG view it shows
        // the view's raise-limit toggle only for Omaha; otherwise it resets the personal settings
        // for the new type and rebuilds the summary.
        if(!bChangePokerTypeSlider)
        {
            bChangePokerTypeSlider = true;
            return;
        }
        // The insurance toggle is shown only when the INSURANCE switch was on at InitUi.
        tgInsurance.gameObject.SetActive(isShowInstrance);
        if (sdTexasOrOmha.value < 0.5f)
        {
            lbTexas.color = cChoose;
            lbOmaha.color = cNotChoose;
            lbTexas.effectStyle = UILabel.Effect.Outline8;
            lbOmaha.effectStyle = UILabel.Effect.None;
            
            // goSNG.bOpen is true after ShowSNGGame and false after ShowFastGame. This decides
            // which view the change is applied to.
            if (goSNG.bOpen)
            {
                goSNG.tgLimitRaise.gameObject.SetActive(false);
                goSNG.tgLimitRaise.value = false;
            }
            else
            {
                InitInvidiSet();
                DoRefeashSettingText();
            }
            
        }
        else
        {
            lbTexas.color = cNotChoose;
            lbOmaha.color = cChoose;
            lbTexas.effectStyle = UILabel.Effect.None;
            lbOmaha.effectStyle = UILabel.Effect.Outline8;
            
            if (goSNG.bOpen)
            {
                goSNG.tgLimitRaise.gameObject.SetActive(true);
                goSNG.tgLimitRaise.value = true;
            }
            else
            {
                InitInvidiSet();
                DoRefeashSettingText();
            }
        }
    }

    /// <summary>
    /// Switches to a plain game, restyles the four mode labels and rebuilds the fast-game view,
    /// which resets its settings. Choosing the mode that is already active does nothing.
    /// </summary>
    private void OnChooseNormalGame()
    {
        if (curGameType == eumGameType.NORMAL)
        {
            return;
        }
        curGameType = eumGameType.NORMAL;
        lbNormal.color = cChoose;
        lbSNG.color = bOpenSNG ? cNotChoose : cNotOpen;
        lbLimitTimeSNG.color = bOpenLimitSNG ? cNotChoose : cNotOpen;
        lbMTT.color = bOpenMTT ? cNotChoose : cNotOpen;
        lbNormal.effectStyle = UILabel.Effect.Outline8;
        lbSNG.effectStyle = UILabel.Effect.None;
        lbLimitTimeSNG.effectStyle = UILabel.Effect.None;
        lbMTT.effectStyle = UILabel.Effect.None;

        SetInputTips();

        ShowFastGame();
    }

    /// <summary>
    /// Switches to SNG when it is open. Closed labels keep the cNotOpen tint.
    /// </summary>
    public void OnChooseSNGGame()
    {
        if (!bOpenSNG)
        {
            return;
        }
        if (curGameType == eumGameType.SNG)
        {
            return;
        }
        curGameType = eumGameType.SNG;
        lbNormal.color = cNotChoose;
        lbSNG.color = cChoose;
        lbLimitTimeSNG.color = bOpenLimitSNG ? cNotChoose : cNotOpen;
        lbMTT.color = bOpenMTT ? cNotChoose : cNotOpen;
        lbNormal.effectStyle = UILabel.Effect.None;
        lbSNG.effectStyle = UILabel.Effect.Outline8;
        lbLimitTimeSNG.effectStyle = UILabel.Effect.None;
        lbMTT.effectStyle = UILabel.Effect.None;

        SetInputTips();

        ShowSNGGame();
    }


    /// <summary>
    /// Same pattern as OnChooseSNGGame, but for the LIMITSNG mode, gated by bOpenLimitSNG.
    /// </summary>
    private void OnChooseLimitSNGGame()
    {
        if (!bOpenLimitSNG)
        {
            return;
        }
        if (curGameType == eumGameType.LIMITSNG)
        {
            return;
        }
        curGameType = eumGameType.LIMITSNG;
        lbNormal.color = cNotChoose;
        lbSNG.color = cNotChoose;
        lbLimitTimeSNG.color = cChoose;
        lbMTT.color = bOpenMTT ? cNotChoose : cNotOpen;
        lbNormal.effectStyle = UILabel.Effect.None;
        lbSNG.effectStyle = UILabel.Effect.None;
        lbLimitTimeSNG.effectStyle = UILabel.Effect.Outline8;
        lbMTT.effectStyle = UILabel.Effect.None;

        SetInputTips();

        ShowSNGGame();
    }

    private void OnChooseMTTGame()
    {
        if (!bOpenMTT)
        {
            return;
        }
        if (curGameType == eumGameType.MTT)
        {
            return;
        }
        curGameType = eumGameType.MTT;
        lbNormal.color = cNotChoose;
        lbSNG.color = cNotChoose;
        lbLimitTimeSNG.color = cNotChoose;
        lbMTT.color = cChoose;
        lbNormal.effectStyle = UILabel.Effect.None;
        lbSNG.effectStyle = UILabel.Effect.None;
        lbLimitTimeSNG.effectStyle = UILabel.Effect.None;
        lbMTT.effectStyle = UILabel.Effect.Outline8;

        SetInputTips();

        ShowSNGGame();
    }

    /// <summary>
    /// Release handler for the game-type slider. It snaps the slider 0.05 seconds later to the
    /// position of the chosen mode, or back to the current mode's position if the chosen mode is
    /// closed.
    /// </summary>
    public void OnEndGameTypeChoose()
    {
        if (sdGameType.value == 0f)
        {
            return;
        }

        // For example, release at 0.2 snaps to 0. Release at 0.5 with SNG open snaps to
        // fsdValueSNG. Release at 0.8 with MTT closed returns to the current mode.
        if (sdGameType.value < fsdValue1)
        {
            Invoke("ResetGameTypeSlideerToZero", 0.05f);
        }
        
        else if (sdGameType.value < fsdValue2)
        {
            if (!bOpenSNG)
            {
                ReBackTocurGameType();
            }
            else
            {
                Invoke("ResetGameTypeSlideerToSNG", 0.05f);
            }
        }
        else if (sdGameType.value < 1f)
        {
            if (!bOpenMTT)
            {
                ReBackTocurGameType();
            }
            else
            {
                Invoke("ResetGameTypeSlideerToOne", 0.05f);
            }
        }
        else
        {
            // At exactly 1 with MTT open the slider is already in place.
            if (!bOpenMTT)
            {
                ReBackTocurGameType();
            }
            else
            {
                return;
            }
        }
    }

    /// <summary>
    /// Snap targets for the game-type slider. Each clears bChangeGameTypeSlider first, so the next
    /// OnChooseGameType call is skipped.
    /// </summary>
    private void ResetGameTypeSlideerToZero()
    {
        bChangeGameTypeSlider = false;
        sdGameType.value = 0f;
    }

    private void ResetGameTypeSlideerToSNG()
    {
        bChangeGameTypeSlider = false;
        sdGameType.value = fsdValueSNG;
    }

    private void ResetGameTypeSlideerToLimitSNG()
    {
        bChangeGameTypeSlider = false;
    }

    private void ResetGameTypeSlideerToOne()
    {
        bChangeGameTypeSlider = false;
        sdGameType.value = 1f;
    }

    /// <summary>
    /// Schedules the snap that matches curGameType; anything unmatched goes to 0.
    /// </summary>
    private void ReBackTocurGameType()
    {
        switch (curGameType)
        {
            case eumGameType.NORMAL:
                {
                    Invoke("ResetGameTypeSlideerToZero", 0.05f);
                }
                break;
            case eumGameType.SNG:
                {
                    Invoke("ResetGameTypeSlideerToSNG", 0.05f);
                }
                break;
            case eumGameType.LIMITSNG:
                {
                    Invoke("ResetGameTypeSlideerToLimitSNG", 0.05f);
                }
                break;
            case eumGameType.MTT:
                {
                    Invoke("ResetGameTypeSlideerToOne", 0.05f);
                }
                break;
            default:
                {
                    Invoke("ResetGameTypeSlideerToZero", 0.05f);
                }
                break;
        }

    }

    /// <summary>
    /// Sets the name input's placeholder: room name for a plain game, match name for every
    /// tournament mode.
    /// </summary>
    private void SetInputTips()
    {
        if (curGameType == eumGameType.NORMAL)
        {
            ipRoomName.defaultText = StringUtility.Localize(50040001, "输入房间名");
        }
        else
        {
            ipRoomName.defaultText = StringUtility.Localize(21000000, "输入比赛名");
        }
    }

    /// <summary>
    /// Shows the plain-game layout with no clipping and no scrolling, then resets it through
    /// InitFastGameInfo.
    /// </summary>
    private void ShowFastGame()
    {
        goFastGame.SetActive(true);
        goChoose.SetActive(true);

        goSNG.gameObject.SetActive(false);
        goSNG.bOpen = false;

        SetPanelInfo();

        drView.enabled = false;

        SetInputTips();
        // Resets the blind, time, name and personal settings every time this view opens.
        InitFastGameInfo();
        DoRefeashSettingText();
        // Overwrites the input with strRoomName even when it is empty, unlike the non-empty check
        // in InitFastGameInfo.
        ipRoomName.value = strRoomName;
    }

    /// <summary>
    /// Shows the tournament layout with scrolling and soft clipping, and passes the poker type and
    /// club to goSNG.
    /// </summary>
    private void ShowSNGGame()
    {
        goFastGame.SetActive(false);
        goSNG.gameObject.SetActive(true);
        // The first argument is true for Omaha, using the same 0.5 split.
        goSNG.InitUI(sdTexasOrOmha.value >= 0.5f, mClubID, false);

        drView.enabled = true;

        SetPanelInfo(true);

        ipRoomName.value = strRoomName_SNG;
    }

    /// <summary>
    /// Clip region and offset captured on the first _OnShow, shared across instances.
    /// </summary>
    private static Vector4 s_vPanelClip;
    private static Vector2 s_vSliderOffset;

    /// <summary>
    /// With bClip, restores the captured soft clip so the SNG content scrolls inside it. Without
    /// it, clipping is turned off. In both cases the scrollbar and panel go back to the top and
    /// origin.
    /// </summary>
    private void SetPanelInfo(bool bClip = false)
    {
        if (bClip)
        {
            panel.clipping = UIDrawCall.Clipping.SoftClip;
            panel.baseClipRegion = s_vPanelClip;
            panel.clipOffset = s_vSliderOffset;
        }
		else
		{
            panel.clipping = UIDrawCall.Clipping.None;
		}
        // Resets the scroll state, so each switch starts at the top.
        sbDrView.value = 0f;
        panel.gameObject.transform.localPosition = Vector3.zero;        
    }

    /// <summary>
    /// Forwards the new type, start type and half flag to goSNG.RushUpBlidSlider when the SNG view
    /// exists.
    /// </summary>
    public void RusnSngUpBlidSet(int iNewType, int iNewStartType, bool bHalf)
    {
        if (goSNG)
        {
            goSNG.RushUpBlidSlider(iNewType, iNewStartType, bHalf);
        }
    }

    /// <summary>
    /// Fills the SNG view from given match options. It moves the game-type slider to SNG first. A
    /// null argument does nothing.
    /// </summary>
    public void SetFastSngInfo(GameOptions_Match options)
    {
        if (null == options)
        {
            return;
        }
        
        // Setting the value and calling OnChooseGameType directly switches to SNG now, without
        // waiting for a slider callback. It has no effect while SNG is closed.
        sdGameType.value = fsdValueSNG;
        OnChooseGameType();

        goSNG.SetSngByOptions(options);
    }

    /// <summary>
    /// Passes a reward setting for a finishing position on to the SNG view, when it exists.
    /// </summary>
    public void OnSetRewardSuccess(int m_iStartNum,
                              int m_iDelayLevel, int m_iMaxPlayerNum, GameProtocol.GameAwardType m_eumAwardType,
                              int m_iAwardNum, int m_iAwardPoint)  //设置某第几名可以获得的奖励
    {
        if (goSNG)
        {
            goSNG.OnSetRewardSuccess(m_iStartNum, m_iDelayLevel, m_iMaxPlayerNum,m_eumAwardType, m_iAwardNum,m_iAwardPoint);
        }
    }
}
