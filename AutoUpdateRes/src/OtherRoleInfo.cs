/*
 * Shows a pop-up profile for another player at a table, in either a regular room or an SNG game as
 * chosen by bInSng. ShowOtherInfo is the entry point. It fills in the name, remark, tag, city,
 * signature, portrait and voice controls, and turns RoleExploits counters into statistic labels.
 * It then aligns the base-info block and picks which host buttons and which lower section (emotes,
 * rank or shop) appear. The click handlers send protocol requests through NetUtility using ids
 * cached by ShowOtherInfo, so they rely on it having run first. Paid statistics stay masked until
 * OnConsumePropRes fills them from cached data, and Update fades out and closes the panel when
 * SetFaceOnly opened it in face-only mode.
 */
using UnityEngine;
using GameProtocol;
using CfgDef;
using System.Collections.Generic;

/// <summary>
/// 其他玩家信息
/// </summary>
public class OtherRoleInfo : UIForm
{
    public int mPlayerPostionID = -1;
    public UIPanel mainpanel;
    public UISprite spSex;          //性别
    public UILabel lbPlayerName1;   //玩家昵称
    public UILabel lbPlayerID;      //ID
    public UILabel lbPlayerName2;   //玩家昵称
    public UILabel lbCity;          //城市
    public UILabel lbDesc;          //签名
    public UISprite spVipCard;      //VIP物品
    public UIToggle tgShowPlayerHead; //显示玩家头像

    public UIButton btnKickOut;     //踢出房间
    public UIButton btnChangeMaxBuy;//修改最大携带
    public UIButton btnLimitSitDown;//限制上座
    public UIButton btnLimitChat;   //禁止聊天

    public UILabel lbKickOut;     //踢出房间
    public UILabel lbChangeMaxBuy;//修改最大携带
    public UILabel lbLimitSitDown;//限制上座
    public UILabel lbLimitChat;   //禁止聊天

    /// <summary>
    /// Label colour for host actions the viewer may not use. It is paired with cEnable, the colour
    /// for actions that are currently offered. RushBtnsStatus and RushBtnsStatusInSng choose
    /// between the two.
    /// </summary>
    public Color cDisAble = new Color(73f / 255f, 102f / 255f, 137f / 255f);
    public Color cEnable = new Color(21f / 255f, 26f / 255f, 37f / 255f);

    public UIButton btnPlayLastVoices; // 播放上一条语音按钮
    public UISpriteAnimation spAni;
    public UISprite spVoice;           // 静态语音大图
    public UISprite spBListen;         // 是否注意此人
    public UISprite spTag;          //玩家备注标签

    // 笔记
    public GameObject goNoteH;
    public GameObject goNoteV;

    public UILabel lbNoteH;
    public UILabel lbNoteV;
    /// <summary>
    /// Current listen-toggle state, written only through SetListenStatus. True shows the
    /// "dotlisten" sprite. OnClickSoundListen flips it and then reads it to decide between adding
    /// and removing the listen record.
    /// </summary>
    bool bMask = false;
    /// <summary>
    /// The remark name, tag and note are cached from FriendMgr. OnClickChangeName hands them to the
    /// input dialog as its starting values, and UpdateName refreshes the remark and note.
    /// </summary>
    string mstrRemark;
    RemarkTagType mtag = RemarkTagType.NONE;
    string mstrNote;

    /// <summary>
    /// Seat position of the viewed player in an SNG table. It is -1 in room mode or when no
    /// PosInfo_Match was given, and OnChooseAction sends an SNG emote only when it is not -1.
    /// </summary>
    public int iPosID = -1;
    //------------HD&SNG--------------
    public bool bInSng = false;
    //HD-----------
    public GameObject goHDDate;
    public GameObject goSNGDate;

    public UILabel lbTG, lbTH, lbVPIP, lbWR;
    public UILabel lbTGDis, lbTHDis, lbVPIPDis, lbWRDis;

    public GameObject goBaseInfo;

    public UILabel lbWG, lbR100, lbTB,
        lbAB, lbTR, lbAR, lbPFR, lbAF,
        lb3Bet, lbCBet;

    //----------SNG------------

    public UILabel lbSNGWG, lbSNGFT, lbSNGAF,
        lbSNG3Bet, lbSNGFPR, lbSNGCBet;

    public GameObject goBtns;
    /// <summary>
    /// Room-side record of the viewed player. In room mode, kick, ban, max-buy, remark, voice and
    /// listen actions take its id, ban bits and position from here. ShowOtherInfo closes the panel
    /// at once when this is null outside SNG.
    /// </summary>
    public RoleInfoInRoom mroleinfoinroom;
    string strPlayerName = string.Empty;
    /// <summary>
    /// Seat info remembered by RushBtnsStatus. The kick and limit-sit-down handlers read its
    /// roleStatus to choose between acting now and asking for confirmation.
    /// </summary>
    public PosInfo mposinfo = null;
    public bool isAllIn;
    /// <summary>
    /// Icon id from the last ShowOtherInfo call. ChangeHidePlayerInfo uses it to restore the real
    /// portrait after un-hiding.
    /// </summary>
    private int iTempIcon = 0;
    public GameObject goAction;
    public GameObject goShopInfo;
    public GameObject goRankInfo;

    public GameObject goPreab;
    public UIGrid grPreab;
    /// <summary>
    /// Emote items cloned from goPreab. ShowAction destroys and clears them before building a fresh
    /// set, so the list holds only the current set.
    /// </summary>
    public List<GameObject> lstGo;

    public GameObject goSngInGame;
    public GameObject goSngNotInGame;

    public UILabel lbCurRank;
    public UILabel lbCurBet;

    public UILabel lbTableNum;
    public UITable tbRespotionSngInfo;

    public UILabel lbEndRank;
    public UILabel lb_Money;
    public UILabel lb_Jewel;
    public UILabel lb_VIPTag;
    public UISprite ls_VIPIcon;
    public GameObject goMask;
    public GameObject goLbMask;

    public GameObject goPeep;
    public TweenPosition tpMoveItem;
    public UISprite spCost;
    public UIButton btnPeep;
    public UILabel lbPeepPrice;
    public UILabel lbPeepTips;

    /// <summary>
    /// The SNG and regular statistics are stored only when the detailed numbers are masked.
    /// OnConsumePropRes reads them back to reveal those numbers once the peep purchase succeeds.
    /// </summary>
    EXP_SNG sngInfoDate;
    EXP_HD hdInfoDate;

    public GameObject goInfo;
    public UISprite spFaceBG;
    public UISprite spMask;
    public UIPortraitComponent Portrait;

    /// <summary>
    /// Value of the hide-portrait toggle when the panel opened. OnClose compares it with the
    /// toggle's current value to see whether the viewer changed it.
    /// </summary>
    bool bHidePlayerHead = false;

    /// <summary>
    /// True when the screen is horizontal. It picks between goNoteH and goNoteV whenever the note
    /// panel is shown.
    /// </summary>
    bool bShowINHScreen = false;

    /// <summary>
    /// True when the viewed role id equals the local player's id. When set, it hides all actions
    /// aimed at another player and shows the shop section instead.
    /// </summary>
    bool isSelf = false;

    /// <summary>
    /// Runs every frame. It closes on the Android back key and drives the auto-fade used in
    /// face-only mode.
    /// </summary>
    public void Update()
    {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            OnClose();
        }

        // Fading only happens after SetFaceOnly and pauses while something is dragged.
        // OnDargSomeOne sets bDragSomeOne and also resets the timer through SetAplha(1f).
        if (bOnFaceActin)
        {
            if (bDragSomeOne == false)
            {
                // After 1.5 s of delay, alpha drops by 0.8 per second until it is at or below 0.2,
                // and then the panel closes. Starting from alpha 1, the fade takes about (1 - 0.2)
                // / 0.8 = 1 s, so the panel closes roughly 2.5 s after SetFaceOnly.
                if (dDelayTime >= 1.5f)
                {
                    if (mainpanel.alpha > 0.2f)
                    {
                        mainpanel.alpha -= Time.deltaTime * 0.8f;
                    }
                    else
                    {
                        OnClose();
                    }
                }
                // The counter keeps growing during the fade. Only SetAplha(1f) puts it back to
                // zero.
                dDelayTime += Time.deltaTime;
            }

        }

    }

    /// <summary>
    /// Fills the whole panel for one player. Arguments: re holds the statistics, isSitDown sets
    /// whether emotes are enabled, and mpos and mPosInfo are room and SNG seat data. bSceenH gives
    /// the orientation, iVipLeve is the viewed player's VIP level, and iBan is the SNG ban value.
    /// iTableid, iRank and iBet choose the SNG rank view, and the default of -1 means unknown.
    /// </summary>
    public void ShowOtherInfo(RoleBaseInfo mRole, RoleExploits re, bool isSitDown, PosInfo mpos, PosInfo_Match mPosInfo, bool bSceenH, int iVipLeve, int iBan = 0, int iTableid = -1, int iRank = -1, int iBet = -1)
    {
        // A missing role closes the panel before any field or label is touched.
        if (mRole == null)
        {
            OnClose();
            return;
        }

        // Room mode needs the room record for its later actions, so the panel refuses to open
        // without it.
        if (bInSng == false && mroleinfoinroom == null)
        {
            OnClose();
            return;
        }

        // These three steps undo what SetFaceOnly changes, namely the hidden info block, the faint
        // mask and the translucent background. A panel reused after face-only mode therefore shows
        // its full look again.
        if (goInfo)
        {
            goInfo.SetActive(true);
        }
        if (spMask)
        {
            // Fixed mask alpha for the normal view. SetFaceOnly sets a much lower value.
            spMask.alpha = 0.31372549019607843f;
        }

        if (spFaceBG)
        {
            spFaceBG.color = new Color(26f / 255f, 34f / 255f, 53f / 255f);
        }



        // Full opacity also resets the fade timer. Clearing both flags stops Update from fading a
        // panel opened normally.
        SetAplha(1f);
        bOnFaceActin = false;
        bDragSomeOne = false;

        // These cached values are what the later click handlers and SNG callbacks use to address
        // this player.
        iCurBan = iBan;
        iPlayerTableID = iTableid;
        bShowINHScreen = bSceenH;
        iRoleId = mRole.roleid;
        iTempIcon = mRole.icon;
        strPlayerName = mRole.name;

        isSelf = false;
        // Viewing yourself is detected by comparing with the local player's id.
        if (mRole.roleid == AvatarUtility.GetPlayerID())
        {
            isSelf = true;
        }

        // For yourself, the panel hides host buttons, masks, the listen icon, notes, the VIP card
        // and the hide-portrait toggle. bOpenNote is cleared so that RushOnRoate will not bring
        // the notes back.
        if (isSelf)
        {
            goBtns.SetActive(false);
            goMask.SetActive(false);
            goLbMask.SetActive(false);
            spBListen.gameObject.SetActive(false);
            bOpenNote = false;
            goNoteH.SetActive(false);
            goNoteV.SetActive(false);

            spVipCard.gameObject.SetActive(false);
            tgShowPlayerHead.gameObject.SetActive(false);

        }
        else
        {
            // The hide-portrait toggle appears only when the player has a positive icon id, so
            // there is a custom portrait to hide.
            tgShowPlayerHead.gameObject.SetActive(mRole.icon > 0 ? true : false);
            // The toggle starts at the stored hidden state. The same value goes into
            // bHidePlayerHead, so OnClose can tell whether the viewer changed it.
            tgShowPlayerHead.value = bHidePlayerHead = Singleton<PlayerMain>.Instance.isHideRolePortrait(iRoleId);
            bOpenNote = true;

            // Notes start open for other players, in the panel that matches the current
            // orientation.
            if (bSceenH)
            {
                goNoteH.SetActive(true);
                goNoteV.SetActive(false);
            }
            else
            {
                goNoteH.SetActive(false);
                goNoteV.SetActive(true);
            }

            // The VIP card sprite is shown only for levels above 201. Its sprite name comes from
            // ConfVipCardPic for that level.
            if (iVipLeve <= 201)
            {
                spVipCard.gameObject.SetActive(false);
            }
            else
            {
                spVipCard.gameObject.SetActive(true);
                spVipCard.spriteName = Singleton<ConfVipCardPic>.Instance.GetVipCardPic(iVipLeve);
            }


            bool bCheck = false;
            // Host buttons appear only for the SNG creator or the room creator, depending on mode.
            // Listen status is stored per game index in SNG and per room id in rooms.
            if (bInSng)
            {
                if (AvatarUtility.MainRoleIsSngCreater())
                {
                    goBtns.SetActive(true);
                }
                else
                {
                    goBtns.SetActive(false);
                }

                bCheck = Singleton<FriendMgr>.Instance.GetCanListenPlayerSound(Singleton<GameMgr>.Instance.GetCurGameIDX, mRole.roleid);

            }
            else
            {
                if (AvatarUtility.MainRoleIsCreater())
                {
                    goBtns.SetActive(true);
                }
                else
                {
                    goBtns.SetActive(false);
                }

                bCheck = Singleton<FriendMgr>.Instance.GetCanListenPlayerSound(Singleton<RoomMgr>.Instance.CurrentRoomid, mRole.roleid);
            }
            // Masks and the listen icon are shown for other players. SetListenStatus also seeds
            // bMask, so the first click on the icon flips the correct state.
            goMask.SetActive(true);
            goLbMask.SetActive(true);
            spBListen.gameObject.SetActive(true);
            SetListenStatus(bCheck);
        }

        // The portrait is reset to the default before the real one is set, so an earlier player's
        // image does not remain.
        if (Portrait)
        {
            Portrait.setDefault();
            Portrait.SetPortrait(mRole.icon, mRole.roleid, true);
        }

        // The remark and note are fetched fresh from FriendMgr on every open. They are also cached
        // for the edit dialog.
        mstrRemark = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(mRole.roleid);
        mstrNote = Singleton<FriendMgr>.Instance.GetNotesByPlayerID(mRole.roleid);

        // An empty note shows a localized prompt, so the note area never appears blank.
        if (string.IsNullOrEmpty(mstrNote))
        {
            lbNoteV.text = lbNoteH.text = StringUtility.Localize(10000274, "点击添加笔记");
        }
        else
        {
            lbNoteV.text = lbNoteH.text = mstrNote;
        }


        // A non-null remark is inserted into the localized "remark: {0}" format. Null shows the
        // localized "none" text, and the real name is shown in both cases.
        if (mstrRemark != null)
        {
            lbPlayerName1.text = mRole.name;
            lbPlayerName2.text = string.Format(StringUtility.Localize(30030099, "备注：{0}"), mstrRemark);
        }
        else
        {
            lbPlayerName1.text = mRole.name;
            lbPlayerName2.text = StringUtility.Localize(50010006, "备注：无");
        }

        // 显示标签
        SetTagShowStatus(mRole.roleid);

        // The sex icon is hidden when TagDef.isLimit is set, unless isTestInLimit is also set.
        if (spSex)
        {
            if (TagDef.isLimit && !TagDef.isTestInLimit)
            {
                spSex.gameObject.SetActive(false);
            }
            else
            {
                spSex.gameObject.SetActive(true);
                spSex.spriteName = (mRole.sex) ? "male" : "female";
                // This runs after lbPlayerName1.text is assigned, so printedSize measures the new
                // name. The icon is placed 20 units past the end of the name. For example, a name
                // at x = 100 with printed width 80 puts the icon at x = 200.
                float fSize = lbPlayerName1.printedSize.x;
                spSex.transform.localPosition = new Vector3(lbPlayerName1.transform.localPosition.x
                    + fSize + 20, spSex.transform.localPosition.y, spSex.transform.localPosition.z);
            }
        }


        // The replay-voice button is hidden for yourself. For others it is enabled only when
        // GameMgr (in SNG) or RoomMgr (in rooms) has a stored last voice clip for that role.
        if (mRole.roleid == AvatarUtility.GetPlayerID())
        {
            btnPlayLastVoices.gameObject.SetActive(false);
        }
        else
        {
            btnPlayLastVoices.gameObject.SetActive(true);
            if (bInSng)
            {
                if (Singleton<GameMgr>.Instance.GetPeopleLastVoicse(mRole.roleid) != null)
                {
                    btnPlayLastVoices.isEnabled = true;
                }
                else
                {
                    btnPlayLastVoices.isEnabled = false;
                }
            }
            else
            {
                if (Singleton<RoomMgr>.Instance.GetPeopleLastVoicse(mRole.roleid) != null)
                {
                    btnPlayLastVoices.isEnabled = true;
                }
                else
                {
                    btnPlayLastVoices.isEnabled = false;
                }
            }

        }

        // Stops any playback animation from an earlier open and restores the static sprite.
        // CloceVoiceAni does the same when playback ends.
        if (spAni)
        {
            spAni.enabled = false;
        }
        if (spVoice)
        {
            spVoice.spriteName = "game_talk_vol3";
        }

        lbPlayerID.text = "ID:" + mRole.roleid.ToString();

        // A city id unknown to ConfCity shows the localized "unknown" text instead.
        if (Singleton<ConfCity>.Instance.GetCityItem(mRole.city) != null)
        {
            lbCity.text = Singleton<ConfCity>.Instance.GetCityName(mRole.city);
        }
        else
        {
            lbCity.text = StringUtility.Localize(20000289, "未知");
        }


        // An empty signature shows the localized "none" after the signature prefix.
        if (mRole.desc.Length > 0)
        {
            lbDesc.text = StringUtility.Localize(10000161, "签名：") + mRole.desc;
        }
        else
        {
            lbDesc.text =StringUtility.Localize(10000161, "签名：")+  StringUtility.Localize(20000290, "无");
        }

        // The peep tween is stopped and returned to the origin. OnClickPeepBtn uses
        // tpMoveItem.enabled to block repeated purchases, so this reset re-allows peeking for the
        // new player.
        tpMoveItem.enabled = false;
        tpMoveItem.gameObject.transform.localPosition = Vector3.zero;

        // Without exploits data, every statistic label is set to "-" through SetDefult.
        if (re != null)
        {
           
            // SNG statistics use the SNG block and their own set of detail labels. The four base
            // labels (TG, TH, VPIP, WR) are shared with the regular block.
            if (bInSng)
            {
                goHDDate.SetActive(false);
                goSNGDate.SetActive(true);

                if (re.sng != null)
                {
                    lbTG.text = re.sng.tg.ToString();
                    lbTH.text = re.sng.th.ToString();

                    // VPIP is an integer percentage, vph * 100 / th, truncated toward zero. For
                    // example, vph 23 and th 70 give 2300 / 70 = 32, shown as "32%". A th of zero
                    // shows "-" to avoid dividing by zero.
                    if (re.sng.th == 0)
                    {
                        lbVPIP.text = "-";
                    }
                    else
                    {
                        // VPIP 入池率
                        int vpih = (int)((int)re.sng.vph * 100) / (int)re.sng.th;
                        lbVPIP.text = string.Format("{0}%", vpih);

                        lbVPIP.color = UIAnalysisStyle.eVPIPColor[(int)UIAnalysisStyle.AnalysisVPIP(vpih)];
                    }

                    // WR is wh / vph as a float percentage, rounded by the f0 format. For example,
                    // wh 5 and vph 12 give 41.67, shown as "42%". A vph of zero shows "-".
                    if (0 == re.sng.vph)
                    {
                        lbWR.text = "-";
                    }
                    else
                    {
                        // WR 入池情况下赢的几率
                        lbWR.text = string.Format("{0:f0}%", (((float)re.sng.wh / (float)re.sng.vph) * 100));
                    }

                    // Detailed numbers are masked only when the viewer's VIP level is 201 or lower
                    // and PlayerMain does not allow showing this role in the current game. The
                    // permission check is keyed by the game id and the role id.
                    int iPlayerVip = AvatarUtility.GetPlayerVip();

                    if (iPlayerVip <= 201 && !Singleton<PlayerMain>.Instance.CanShowPlayerVipDate(Singleton<GameMgr>.Instance.GetCurGameDis, iRoleId))
                    {
                        // 不是vip无法显示大数据
                        
                        lbSNGWG.text = "-";
                        lbSNGFT.text = "-";
                        lbSNGAF.text = "-";
                        lbSNG3Bet.text = "-";
                        lbSNGFPR.text = "-";
                        lbSNGCBet.text = "-";

                        goPeep.SetActive(true);

                        lbPeepTips.text = StringUtility.Localize(50020044, "(本场比赛有效)");

                        // The raw data is kept so OnConsumePropRes can fill the masked labels
                        // after a successful peep.
                        sngInfoDate = re.sng;
                        // 判断金币或钻石是否足够偷看
                        bool isadd = true;
                        // The peep price comes from fee config 2. Cost type 100001 is checked
                        // against gold and shows the "gold" sprite, and 100002 is checked against
                        // jewels and shows "diamond". Any other type leaves the button enabled and
                        // the sprite unchanged.
                        var cfgFee = Singleton<ConfFee>.Instance.GetCfgByID(2);
                        if (cfgFee.iCostType == 100001)
                        {
                            spCost.spriteName = "gold";
                            if (cfgFee.iNum > AvatarUtility.GetPlayerGold())
                            {
                                isadd = false;
                            }
                        }
                        else if (cfgFee.iCostType == 100002)
                        {
                            spCost.spriteName = "diamond";
                            if (cfgFee.iNum > AvatarUtility.GetPlayerJewel())
                            {
                                isadd = false;
                            }
                        }

                        lbPeepPrice.text = cfgFee.iNum.ToString();
                        // The peep button is disabled, not hidden, when the player cannot pay. The
                        // price label still shows.
                        btnPeep.isEnabled = isadd;


                    }
                    else
                    {
                        // Unmasked branch: the peep overlay is hidden and every SNG detail label
                        // is filled directly.
                        goPeep.SetActive(false);

                        lbSNGWG.text = re.sng.wg.ToString();
                        lbSNGFT.text = re.sng.ft.ToString();
                        // PFR 主动权
                        if (re.sng.th == 0)
                        {
                            lbSNGFPR.text = "-";
                        }
                        else
                        {
                            // PFR is an integer percentage, pbh * 100 / th. For example, pbh 14
                            // and th 70 give 20. Its colour is chosen from both PFR and VPIP, so
                            // both are computed here.
                            int vpih = (int)((int)re.sng.vph * 100) / (int)re.sng.th;
                            int pfr = (int)((int)re.sng.pbh * 100) / (int)re.sng.th;

                            lbSNGFPR.text = string.Format("{0}", pfr);

                            lbSNGFPR.color = UIAnalysisStyle.ePFRColor[(int)UIAnalysisStyle.AnalysisPFR(pfr, vpih)];
                        }

                        if (re.sng.cn == 0)
                        {
                            lbSNGAF.text = "-";
                        }
                        else
                        {
                            // AF is (bn + rn) / cn in float, shown to one decimal. For example, bn
                            // 5, rn 3 and cn 3 give 2.67, shown as "2.7". A cn of zero shows "-".
                            float fAF = (re.sng.bn + re.sng.rn) / (float)re.sng.cn;
                            lbSNGAF.text = string.Format("{0:f1}", fAF);

                            lbSNGAF.color = UIAnalysisStyle.eAFColor[(int)UIAnalysisStyle.AnalysisAF(fAF)];
                        }


                        // 3Bet 主动性
                        if (re.sng.th == 0)
                        {
                            lbSNG3Bet.text = "-";
                        }
                        else
                        {
                            // In SNG, 3Bet uses th as its denominator, giving prbh * 100 / th
                            // before GetFloatKeepOneDecimals. A result of zero or less shows "-"
                            // and leaves the label colour unchanged.
                            float f3Bet = AvatarUtility.GetFloatKeepOneDecimals(re.sng.prbh * 100f / re.sng.th);

                            if (f3Bet <= 0)
                            {
                                lbSNG3Bet.text = "-";
                            }
                            else
                            {
                                lbSNG3Bet.text = f3Bet.ToString(); ;
                                lbSNG3Bet.color = UIAnalysisStyle.ThreeBetColor[UIAnalysisStyle.Analysis3Bet(f3Bet)];
                            }
                        }

                        if (re.sng.pfbh == 0)
                        {
                            lbSNGCBet.text = "-";
                        }
                        else
                        {
                            // CBet is fcbh * 100 / pfbh, passed through GetFloatKeepOneDecimals. A
                            // pfbh of zero, or a result of zero or less, shows "-".
                            float fCbet = AvatarUtility.GetFloatKeepOneDecimals(re.sng.fcbh * 100f / re.sng.pfbh);

                            if (fCbet <= 0)
                            {
                                lbSNGCBet.text = "-";
                            }
                            else
                            {
                                lbSNGCBet.text = fCbet.ToString(); ;
                                lbSNGCBet.color = UIAnalysisStyle.CBetColor[UIAnalysisStyle.AnalysisCBet(fCbet)];
                            }
                        }
                    }
                }
                else
                {
                    // SetDefult also switches the display to the regular block and hides the SNG
                    // one.
                    SetDefult();
                }
            
            }
            else
            {
                // Regular-game branch. It uses the regular detail labels and shows the same four
                // base numbers as the SNG branch.
                goHDDate.SetActive(true);
                goSNGDate.SetActive(false);

                if (re.hd != null)
                {
                    lbTG.text = re.hd.tg.ToString();
                    lbTH.text = re.hd.th.ToString();

                    if (re.hd.th == 0)
                    {
                        lbVPIP.text = "-";
                    }
                    else
                    {
                        // VPIP 入池率
                        int vpih = (int)((int)re.hd.vph * 100) / (int)re.hd.th;
                        lbVPIP.text = string.Format("{0}%", vpih);

                        lbVPIP.color = UIAnalysisStyle.eVPIPColor[(int)UIAnalysisStyle.AnalysisVPIP(vpih)];
                    }

                    if (0 == re.hd.vph)
                    {
                        lbWR.text = "-";
                    }
                    else
                    {
                        // WR 入池情况下赢的几率
                        lbWR.text = string.Format("{0:f0}%", (((float)re.hd.wh / (float)re.hd.vph) * 100));
                    }
                    
                    int iPlayerVip = AvatarUtility.GetPlayerVip();

                    // Same masking rule as the SNG branch, but the game id comes from RoomMgr and
                    // the peep tip uses the per-hand text.
                    if (iPlayerVip <= 201 && !Singleton<PlayerMain>.Instance.CanShowPlayerVipDate(Singleton<RoomMgr>.Instance.GetCurGameDis, iRoleId))
                    {
                        // 不是vip无法显示大数据
                        
                        lbWG.text = "-";
                        lbR100.text = "-";
                        lbTB.text = "-";
                        lbAB.text = "-";
                        lbTR.text = "-";
                        lbAR.text = "-";
                        lbPFR.text = "-";
                        lbAF.text = "-";
                        lb3Bet.text = "-";
                        lbCBet.text = "-";

                        goPeep.SetActive(true);

                        lbPeepTips.text = StringUtility.Localize(50020045, "(本局有效)");

                        // Kept for OnConsumePropRes, which reveals these regular-game numbers
                        // after payment.
                        hdInfoDate = re.hd;
                        // 判断金币或钻石是否足够偷看
                        bool isadd = true;
                        // Same fee config and cost-type handling as the SNG branch. The button is
                        // disabled when gold or jewels fall short.
                        var cfgFee = Singleton<ConfFee>.Instance.GetCfgByID(2);
                        if (cfgFee.iCostType == 100001)
                        {
                            spCost.spriteName = "gold";
                            if (cfgFee.iNum > AvatarUtility.GetPlayerGold())
                            {
                                isadd = false;
                            }
                        }
                        else if (cfgFee.iCostType == 100002)
                        {
                            spCost.spriteName = "diamond";
                            if (cfgFee.iNum > AvatarUtility.GetPlayerJewel())
                            {
                                isadd = false;
                            }
                        }

                         lbPeepPrice.text = cfgFee.iNum.ToString();
                         btnPeep.isEnabled = isadd;


                    }
                    else
                    {
                        goPeep.SetActive(false);

                        lbWG.text = re.hd.wg.ToString();
                        // The per-100 result needs at least 100 counted hands. Otherwise it shows
                        // tr * 100 / th, with "+" only for a positive tr. For example, tr 250 and
                        // th 500 give "+50". The colour follows the total tr, not the per-100
                        // value.
                        if (re.hd.th < 100)
                        {
                            lbR100.text = "-";
                        }
                        else
                        {
                            lbR100.text = (re.hd.tr > 0 ? "+" : string.Empty) + (re.hd.tr * 100 / re.hd.th).ToString();
                            lbR100.color = UIAnalysis.GetScoreNumDisplayColor(re.hd.tr);
                        }

                        lbTB.text = re.hd.tb.ToString();
                        // AB is tb / tg. With tg at zero it shows "-" instead of dividing.
                        if (re.hd.tg == 0)
                        {
                            lbAB.text = "-";
                        }
                        else
                        {
                            lbAB.text = (re.hd.tb / re.hd.tg).ToString();
                        }

                        // TR shows the total result with a "+" prefix only when positive. Its
                        // colour comes from UIAnalysis.GetScoreNumDisplayColor.
                        lbTR.text = (re.hd.tr > 0 ? "+" : string.Empty) + re.hd.tr.ToString();
                        lbTR.color = UIAnalysis.GetScoreNumDisplayColor(re.hd.tr);
                        if (re.hd.tg == 0)
                        {
                            lbAR.text = "-";
                        }
                        else
                        {
                            // AR is tr / tg, computed three times here. The sign prefix and the
                            // colour both use the same quotient.
                            lbAR.text = (re.hd.tr / re.hd.tg > 0 ? "+" : string.Empty) + (re.hd.tr / re.hd.tg).ToString();
                            lbAR.color = UIAnalysis.GetScoreNumDisplayColor(re.hd.tr / re.hd.tg);
                        }
                        // PFR 主动权
                        if (re.hd.th == 0)
                        {
                            lbPFR.text = "-";
                        }
                        else
                        {
                            int vpih = (int)((int)re.hd.vph * 100) / (int)re.hd.th;
                            // Same PFR formula as the SNG branch, pbh * 100 / th. Its colour also
                            // depends on VPIP.
                            int pfr = (int)(re.hd.pbh * 100) / (int)re.hd.th;

                            lbPFR.text = string.Format("{0}", pfr);

                            lbPFR.color = UIAnalysisStyle.ePFRColor[(int)UIAnalysisStyle.AnalysisPFR(pfr, vpih)];
                        }

                        if (re.hd.cn == 0)
                        {
                            lbAF.text = "-";
                        }
                        else
                        {
                            // Same AF rule as the SNG branch, (bn + rn) / cn shown to one decimal.
                            float fAF = (re.hd.bn + re.hd.rn) / (float)re.hd.cn;
                            lbAF.text = string.Format("{0:f1}", fAF);

                            lbAF.color = UIAnalysisStyle.eAFColor[(int)UIAnalysisStyle.AnalysisAF(fAF)];
                        }


                        // 3Bet 主动性
                        if (re.hd.nth == 0)
                        {
                            lb3Bet.text = "-";
                        }
                        else
                        {
                            // In the regular branch, 3Bet divides by nth, not th. That is why the
                            // guard above tests nth for zero.
                            float f3Bet = AvatarUtility.GetFloatKeepOneDecimals(re.hd.prbh * 100f / re.hd.nth);

                            if (f3Bet <= 0)
                            {
                                lb3Bet.text = "-";
                            }
                            else
                            {
                                lb3Bet.text = f3Bet.ToString(); ;
                                lb3Bet.color = UIAnalysisStyle.ThreeBetColor[UIAnalysisStyle.Analysis3Bet(f3Bet)];
                            }
                        }

                        if (re.hd.pfbh == 0)
                        {
                            lbCBet.text = "-";
                        }
                        else
                        {
                            // CBet is fcbh * 100 / pfbh. A value of zero or less shows "-".
                            float fCbet = AvatarUtility.GetFloatKeepOneDecimals(re.hd.fcbh * 100f / re.hd.pfbh);

                            if (fCbet <= 0)
                            {
                                lbCBet.text = "-";
                            }
                            else
                            {
                                lbCBet.text = fCbet.ToString(); ;
                                lbCBet.color = UIAnalysisStyle.CBetColor[UIAnalysisStyle.AnalysisCBet(fCbet)];
                            }
                        }

                    }
                }
                else
                {
                    // A missing regular block resets every label to "-".
                    SetDefult();
                }

            }
        }
        else
        {
            SetDefult();
        }

        // 开始位置对齐操作
        float fTGWidth = lbTGDis.printedSize.x;
        // Alignment runs after all base values are written, so printedSize reflects the new text.
        // For the four caption labels, it takes the widest printed caption and records that
        // label's widget width minus its printed width as the empty space.
        float fTGMove = lbTGDis.width - fTGWidth;
        if (lbTHDis.printedSize.x > fTGWidth)
        {
            fTGWidth = lbTHDis.printedSize.x;
            fTGMove = lbTHDis.width - fTGWidth;
        }


        if (lbVPIPDis.printedSize.x > fTGWidth)
        {
            fTGWidth = lbVPIPDis.printedSize.x;
            fTGMove = lbVPIPDis.width - fTGWidth;
        }

        if (lbWRDis.printedSize.x > fTGWidth)
        {
            fTGWidth = lbWRDis.printedSize.x;
            fTGMove = lbWRDis.width - fTGWidth;
        }


        // The same search is done over the four value labels. fDataMove becomes the empty space of
        // the widest printed value.
        float fDataWidth = lbTG.printedSize.x;
        float fDataMove = lbTG.width - fDataWidth;
        if (lbTH.printedSize.x > fDataWidth)
        {
            fDataWidth = lbTH.printedSize.x;
            fDataMove = lbTH.width - fDataWidth;
        }


        if (lbVPIP.printedSize.x > fDataWidth)
        {
            fDataWidth = lbVPIP.printedSize.x;
            fDataMove = lbVPIP.width - fDataWidth;
        }

        if (lbWR.printedSize.x > fDataWidth)
        {
            fDataWidth = lbWR.printedSize.x;
            fDataMove = lbWR.width - fDataWidth;
        }

        // fMove works out to (fDataMove - fTGMove) / 2. For example, caption space 40 and value
        // space 80 give fMove 20, and the block moves to x = 24 + 20 = 44.
        float fMove = (fDataMove + fTGMove) / 2f;
        fMove -= fTGMove;

        // 设置面板坐标
        goBaseInfo.transform.localPosition = new Vector3(24 + fMove, goBaseInfo.transform.localPosition.y, goBaseInfo.transform.localPosition.z);

        // In SNG, the seat comes from mPosInfo and buttons follow the SNG ban value. Room mode
        // clears iPosID and applies room permissions with the seat info.
        if (bInSng)
        {
            if (mPosInfo != null)
            {
                iPosID = mPosInfo.pos_id;
            }
            else
            {
                iPosID = -1;
            }
            RushBtnsStatusInSng(iCurBan);
        }
        else
        {
            iPosID = -1;
            RushBtnsStatus(mpos);
        }


        // Only one lower section is shown. Others get emotes or SNG rank info, and yourself gets
        // the shop.
        if (!isSelf)
        {
            if (bInSng)
            {
                goAction.SetActive(false);
                goShopInfo.SetActive(false);
                goRankInfo.SetActive(false);


                // 是否与我在同一牌桌
                if(iTableid == Singleton<GameMgr>.Instance.GetCurInTableID)
                { 
                    // A player at your own SNG table gets emotes, always enabled, because
                    // ShowAction is called with its default.
                    goAction.SetActive(true);                  
                    ShowAction();
                }
                else
                {
                    // A player at another known table gets the in-game rank view, with rank, chips
                    // and table number.
                    if(iTableid >= 0)
                    {
                        goRankInfo.SetActive(true);  
                        SetSngRankInfo(true,iRank,iBet);
                    }
                    else
                    {
                        // With no table and no rank or bet, emotes are shown and enabled according
                        // to isSitDown. Otherwise the finished-rank view is shown.
                        if(iRank == -1 && iBet == -1)
                        {
                            goAction.SetActive(true);
                            ShowAction(isSitDown);                            
                        }
                        else
                        {
                            goRankInfo.SetActive(true);
                            SetSngRankInfo(false,iRank,iBet);
                        }

                    }

                }

            }
            else
            {
                // Room mode always shows emotes, enabled only when isSitDown is true.
                goAction.SetActive(true);
                goShopInfo.SetActive(false);
                goRankInfo.SetActive(false);
                ShowAction(isSitDown);
            }
        }
        else
        {
            // For yourself, the shop section replaces emotes and rank, and ShowShopInfo fills your
            // gold, jewels and VIP line.
            goAction.SetActive(false);
            goRankInfo.SetActive(false);
            goShopInfo.SetActive(true);
            ShowShopInfo();

        }


    }


    /// <summary>
    /// Applies room host permissions to the action buttons. It stores mpos first, so the kick and
    /// sit-down handlers can check the seat even when the method returns early. The permission
    /// config is looked up with the value from RoomMgr.GetSmallBlind.
    /// </summary>
    public void RushBtnsStatus(PosInfo mpos)
    {
        mposinfo = mpos;

        int iCreaterType = Singleton<RoomMgr>.Instance.GetSmallBlind();

        CFG_Promission mPromission = Singleton<ConfPromission>.Instance.GetPromission(iCreaterType);
        // With no permission config, or when the viewer is not the room creator, the method
        // returns without touching any button. Those buttons keep whatever state they had before.
        if (mPromission == null)
        {
            return;
        }

        if (!AvatarUtility.MainRoleIsCreater())
        {
            return;
        }

        // Kick, sit-down and chat buttons are hidden first and re-shown below one by one. Max-buy
        // visibility simply follows m_bSetMaxBuy.
        if (btnKickOut) btnKickOut.gameObject.SetActive(false);
        if (btnChangeMaxBuy)
        {
            btnChangeMaxBuy.gameObject.SetActive(mPromission.m_bSetMaxBuy);

            if (mPromission.m_bSetMaxBuy)
            {
                lbChangeMaxBuy.color = cEnable;
            }
            else
            {
                lbChangeMaxBuy.color = cDisAble;
            }
        }

        if (btnLimitSitDown) btnLimitSitDown.gameObject.SetActive(false);
        if (btnLimitChat) btnLimitChat.gameObject.SetActive(false);

        // Each ban action is shown only when permitted and when its own bit is not already set in
        // the room ban mask. A mask of 0 means no bans. For example, a mask holding only BAN_SPEAK
        // keeps kick and sit-down visible and hides chat.
        if (mPromission.m_bKick)
        {
            if (mroleinfoinroom.ban == 0)
            {
                btnKickOut.gameObject.SetActive(true);
                lbKickOut.color = cEnable; 
            }
            else
            {
                if ((mroleinfoinroom.ban & (int)eRoomPeer.BAN_KICK) > 0)
                {
                    btnKickOut.gameObject.SetActive(false);
                    lbKickOut.color = cDisAble;
                }
                else
                {
                    btnKickOut.gameObject.SetActive(true);
                    lbKickOut.color = cEnable;
                }
            }
        }
        else
        {
            lbKickOut.color = cDisAble;
        }
        
        // Same rule for the sit-down ban, using the BAN_SITDOWN bit.
        if (mPromission.m_bBanSitdown)
        {
            if (mroleinfoinroom.ban == 0)
            {
                btnLimitSitDown.gameObject.SetActive(true);
                lbLimitSitDown.color = cEnable;
            }
            else
            {
                if ((mroleinfoinroom.ban & (int)eRoomPeer.BAN_SITDOWN) > 0)
                {
                    btnLimitSitDown.gameObject.SetActive(false);
                    lbLimitSitDown.color = cDisAble;
                }
                else
                {
                    btnLimitSitDown.gameObject.SetActive(true);
                    lbLimitSitDown.color = cEnable;
                }
            }
        }
        else
        {
            lbLimitSitDown.color = cDisAble;
        }
        
        // Same rule for the chat ban, using the BAN_SPEAK bit.
        if (mPromission.m_bBanSpeak)
        {
            if (mroleinfoinroom.ban == 0)
            {
                btnLimitChat.gameObject.SetActive(true);
                lbLimitChat.color = cEnable;
            }
            else
            {
                if ((mroleinfoinroom.ban & (int)eRoomPeer.BAN_SPEAK) > 0)
                {
                    btnLimitChat.gameObject.SetActive(false);
                    lbLimitChat.color = cDisAble;
                }
                else
                {
                    btnLimitChat.gameObject.SetActive(true);
                    lbLimitChat.color = cEnable;
                }
            }
        }
        else
        {
            lbLimitChat.color = cDisAble;
        }
    }

    /// <summary>
    /// A player still in a hand is kicked only after confirmation. The message box calls
    /// OnSureKickOut on this gameObject by name, so that method name must stay unchanged.
    /// </summary>
    public void OnClickKickOut()
    {
        if (mposinfo != null && mposinfo.roleStatus == RoleStatus.ROLE_PLAYING)
        {
            // 下局踢出
            UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000219, "玩家将在本局结束后离开房间，是否确定？"), gameObject, "OnSureKickOut", null);
        }
        else
        {
            // The new ban is the existing mask OR'ed with BAN_KICK, so earlier bans are kept. A
            // wait block of up to 8 s covers the request.
            GameProtocol.InsertBlackList_Req mb = new GameProtocol.InsertBlackList_Req();
            mb.roleid = mroleinfoinroom.id;
            mb.ban = mroleinfoinroom.ban | (int)eRoomPeer.BAN_KICK;

            UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
            NetUtility.Send<GameProtocol.InsertBlackList_Req>(mb, Singleton<RoomMgr>.Instance.CurrentRoomid, (int)NotifyType.RET_UNICAST, string.Empty);
        }
    }
    /// <summary>
    /// Confirmation callback. Only the ok result sends the same kick request as the direct path.
    /// </summary>
    public void OnSureKickOut(UIMessageBox.Message result)
    {
        if (result.result == UIMessageBox.eResult.ok)
        {
            GameProtocol.InsertBlackList_Req mb = new GameProtocol.InsertBlackList_Req();
            mb.roleid = mroleinfoinroom.id;
            mb.ban = mroleinfoinroom.ban | (int)eRoomPeer.BAN_KICK;

            UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
            NetUtility.Send<GameProtocol.InsertBlackList_Req>(mb, Singleton<RoomMgr>.Instance.CurrentRoomid, (int)NotifyType.RET_UNICAST, string.Empty);
        }
    }


    /// <summary>
    /// Opens the max-buy slider. The task carries the room id, target role, the target's current
    /// maximum and total buy-in, and an apply value of -1. The room's minimum buy comes from
    /// PlayerMain.
    /// </summary>
    public void OnClickSetMaxBuy()
    {
        CreaterTask mTask = new CreaterTask();
        mTask.m_iRoomID = Singleton<RoomMgr>.Instance.CurrentRoomid;
        mTask.m_iTaskType = (int)CreaterTaskType.CT_APPLYMAXBUY;
        mTask.m_iRoleID = mroleinfoinroom.id;
        mTask.m_strRoleName = string.Empty;
        mTask.m_iApplyMax = -1;
        mTask.m_iCurMax = mroleinfoinroom.maxbuy;
        mTask.m_iCurBuy = mroleinfoinroom.total;
        mTask.m_iResult = 0;

        int iMinBuy = Singleton<PlayerMain>.Instance.GetRoomMinBuyByRoomid(mTask.m_iRoomID);
        UIMessageSlider.ShowSlider(mTask, null, null, iMinBuy,true);

    }

    /// <summary>
    /// Same pattern as kicking. A player in a hand needs confirmation through OnSureLimitSitDown,
    /// called by name, and otherwise BAN_SITDOWN is added to the mask and sent at once.
    /// </summary>
    public void OnClickLimitSitDown()
    {
        if (mposinfo != null && mposinfo.roleStatus == RoleStatus.ROLE_PLAYING)
        {
            // 下局禁止上座
            UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000220, "玩家将在本局结束后离开座位，是否确定？"), gameObject, "OnSureLimitSitDown", null);
        }
        else
        {
            GameProtocol.InsertBlackList_Req mb = new GameProtocol.InsertBlackList_Req();
            mb.roleid = mroleinfoinroom.id;
            mb.ban = mroleinfoinroom.ban | (int)eRoomPeer.BAN_SITDOWN;

            UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
            NetUtility.Send<GameProtocol.InsertBlackList_Req>(mb, Singleton<RoomMgr>.Instance.CurrentRoomid, (int)NotifyType.RET_UNICAST, string.Empty);
        }
    }

    /// <summary>
    /// Only the ok result sends the sit-down ban, again OR'ed into the existing mask.
    /// </summary>
    public void OnSureLimitSitDown(UIMessageBox.Message result)
    {
        if (result.result == UIMessageBox.eResult.ok)
        {
            GameProtocol.InsertBlackList_Req mb = new GameProtocol.InsertBlackList_Req();
            mb.roleid = mroleinfoinroom.id;
            mb.ban = mroleinfoinroom.ban | (int)eRoomPeer.BAN_SITDOWN;

            UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
            NetUtility.Send<GameProtocol.InsertBlackList_Req>(mb, Singleton<RoomMgr>.Instance.CurrentRoomid, (int)NotifyType.RET_UNICAST, string.Empty);
        }
    }

    /// <summary>
    /// SNG and rooms use different requests. SNG sends BuilderSetBan_Req with the BAN_CHAT value,
    /// while rooms add BAN_SPEAK to the room ban mask.
    /// </summary>
    public void OnClickLimitChat()
    {
        if (bInSng)
        {
            // 为1代表已经禁止聊天
            if (iCurBan == (int)eSNGPlayerBan.BAN_CHAT)
            {
                // No request is sent when the cached SNG ban already equals BAN_CHAT.
                return;
            }

            GameProtocol.BuilderSetBan_Req mb = new GameProtocol.BuilderSetBan_Req();
            mb.role_id = iRoleId;
            mb.ban = (int)eSNGPlayerBan.BAN_CHAT;

            UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
            NetUtility.Send<GameProtocol.BuilderSetBan_Req>(mb, Singleton<GameMgr>.Instance.GetCurGameIDX, (int)NotifyType.RET_UNICAST, string.Empty);
        }
        else
        {
            GameProtocol.InsertBlackList_Req mb = new GameProtocol.InsertBlackList_Req();
            mb.roleid = mroleinfoinroom.id;
            mb.ban = mroleinfoinroom.ban | (int)eRoomPeer.BAN_SPEAK;

            UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
            NetUtility.Send<GameProtocol.InsertBlackList_Req>(mb, Singleton<RoomMgr>.Instance.CurrentRoomid, (int)NotifyType.RET_UNICAST, string.Empty);
        }
    }

    /// <summary>
    /// Opens the remark editor preset with the cached tag, remark and note. The dialog reports back
    /// by calling SendRemarkMsg on this gameObject by name.
    /// </summary>
    public void OnClickChangeName()
    {
        UIMessageInput.ShowInput(gameObject,"SendRemarkMsg", mtag, mstrRemark, mstrNote);
    }

    /// <summary>
    /// Stores the edited remark in FriendMgr's local list before sending, so later lookups there
    /// see it right away. This method does not update the labels; UpdateName does that.
    /// </summary>
    public void SendRemarkMsg(GameProtocol.Remarks tRemark)
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(20000129, "修改备注名..."), 8f, true, false, true);

        // 本地立刻更新
        GameProtocol.Remarks tLocalRmarks = new GameProtocol.Remarks();

        // The target id comes from iRoleId in SNG and from the room record in rooms. The same
        // choice is made again for the request below.
        if (bInSng)
        {
            tLocalRmarks.role_id = iRoleId;           
        }
        else
        {
            tLocalRmarks.role_id = mroleinfoinroom.id;
        }

        tLocalRmarks.remarks = tRemark.remarks;
        tLocalRmarks.tag_id = tRemark.tag_id;
        tLocalRmarks.game_notes = tRemark.game_notes;
        tLocalRmarks.role_name = strPlayerName;

        Singleton<FriendMgr>.Instance.AddLocalList(tLocalRmarks);


        GameProtocol.SetRemarks_Req mb = new GameProtocol.SetRemarks_Req();
          

        if (bInSng)
        {
            mb.role_id = iRoleId;
        }
        else
        {
            mb.role_id = mroleinfoinroom.id;
        }

        mb.remarks = tRemark.remarks;

        mb.tag_id = tRemark.tag_id;
        mb.game_notes = tRemark.game_notes;


        // The remark request goes out with target id -1 and notify value 2, unlike the room and
        // game ids used by the ban requests.
        NetUtility.Send<GameProtocol.SetRemarks_Req>(mb, -1, 2, string.Empty);
    }


    /// <summary>
    /// Rebuilds the emote list from ConfAction. If the config or the template is missing, it
    /// returns early and leaves the previous items in place. isEnable is passed to every item.
    /// </summary>
    public void ShowAction(bool isEnable = true)
    {
        List<CFG_Action> tList = Singleton<ConfAction>.Instance.GetExpressionList();
        if (tList == null)
        {
            return;
        }

        if (goPreab == null || grPreab == null)
        {
            return;
        }

        // Earlier clones are deactivated and destroyed before new ones are made, so repeated opens
        // do not pile up items.
        foreach (GameObject go in lstGo)
        {
            if (go != null)
            {
                go.SetActive(false);
                Destroy(go);
            }
        }

        lstGo.Clear();
        // The template itself stays hidden. Only the clones placed under its parent are shown.
        goPreab.gameObject.SetActive(false);

        foreach (CFG_Action info in tList)
        {
            GameObject go = GameObject.Instantiate(goPreab) as GameObject;
            go.transform.parent = goPreab.transform.parent.transform;
            go.transform.localPosition = goPreab.transform.localPosition;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = goPreab.transform.localScale;
            go.SetActive(true);
            go.name = "Action_" + info.m_idx.ToString();

            // An ActionItem is added when the template lacks one. Its callback is set by the name
            // "OnChooseAction", so that method name must stay unchanged.
            ActionItem com = go.GetComponent<ActionItem>();
            if (com == null)
            {
                com = go.AddComponent<ActionItem>();
            }

            com.msthod = "OnChooseAction";
            com.SetInfo(info, isEnable);

            lstGo.Add(go);
        }

        // Repositioning the grid after all clones are added lays them out in a row or column.
        grPreab.Reposition();
    }


    /// <summary>
    /// Called by an emote item. Cost type 100002 is checked against jewels and 100001 against gold.
    /// Any other type passes without a check.
    /// </summary>
    public void OnChooseAction(CFG_Action conf)
    {
        // 先判断当前金额是否足够
        bool isAdd = true;
        string strDisTip = string.Empty;
        if (conf.m_Cost == 100002)
        {
            if (conf.m_Num > AvatarUtility.GetPlayerJewel())
            {
                isAdd = false;
                strDisTip = StringUtility.Localize(20000119, "钻石");
            }
        }
        else if (conf.m_Cost == 100001)
        {
            if (conf.m_Num > AvatarUtility.GetPlayerGold())
            {
                isAdd = false;
                strDisTip = StringUtility.Localize(20000118, "金币");
            }
        }

        // When funds are short, the panel shows "<currency> not enough" and closes without sending
        // anything.
        if (!isAdd)
        {
            HUDInfo.ShowErrorMsg(strDisTip  + StringUtility.Localize(20000120, "不足"));

            OnClose();

            return;
        }

        if (bInSng)
        {
            // An SNG emote is sent only when the seat is known, addressed to the current table and
            // iPosID. UIGame is then told to play it locally.
            if (iPosID != -1)
            {
                SendActonInTable_Req tMsg = new SendActonInTable_Req();
                tMsg.table_id = Singleton<GameMgr>.Instance.GetCurInTableID;
                tMsg.action_id = conf.m_idx;
                tMsg.to_pos_id = iPosID;

                NetUtility.Send<SendActonInTable_Req>(tMsg, Singleton<GameMgr>.Instance.GetCurGameIDX, (int)NotifyType.RET_UNICAST, string.Empty);

                UIGame mform = UIFormManager.GetForm<UIGame>();
                if (mform != null)
                {
                    mform.OnSendAction(tMsg.action_id, tMsg.to_pos_id);
                }
            }
        }
        else
        {
            // A room emote is sent as a CHAT_ACTION chat, addressed to the target's seat position,
            // and is played locally the same way.
            if (mroleinfoinroom != null)
            {
                GameProtocol.ChatInRoom_Req tMsg = new GameProtocol.ChatInRoom_Req();
                tMsg.type = (int)GameProtocol.ChatType.CHAT_ACTION;
                tMsg.id = conf.m_idx;
                tMsg.topos = mroleinfoinroom.position;

                NetUtility.Send<GameProtocol.ChatInRoom_Req>(tMsg, Singleton<RoomMgr>.Instance.CurrentRoomid, (int)NotifyType.RET_UNICAST, string.Empty);

                UIGame mform = UIFormManager.GetForm<UIGame>();
                if (mform != null)
                {
                    mform.OnSendAction(tMsg.id, tMsg.topos);
                }

            }
        }
    }

    /// <summary>
    /// Applies a remark update only when it matches the role on display, checked by iRoleId in SNG
    /// or by the room record in rooms.
    /// </summary>
    public void UpdateName(GameProtocol.Remarks tRemarks)
    {
        if (bInSng)
        {
            if (tRemarks.role_id != iRoleId)
            {
                return;
            }
        }
        else
        {
            if (tRemarks.role_id != mroleinfoinroom.id)
            {
                return;
            }
        }

        mstrRemark = tRemarks.remarks;
        mstrNote = tRemarks.game_notes;

        if (string.IsNullOrEmpty(mstrNote))
        {
            lbNoteV.text = lbNoteH.text = StringUtility.Localize(10000274, "点击添加笔记");
        }
        else
        {
            lbNoteV.text = lbNoteH.text = mstrNote;
        }
        // An empty remark also counts as none here and shows the localized "remark: none" text.
        if (!string.IsNullOrEmpty(mstrRemark))
        {
            lbPlayerName2.text = string.Format(StringUtility.Localize(30030099, "备注：{0}"), mstrRemark);
        }
        else
        {
            lbPlayerName2.text = StringUtility.Localize(50010006, "备注：无");
           
        }


        // 显示标签
        SetTagShowStatus(tRemarks.role_id);

    }

    /// <summary>
    /// Replays the target's last stored voice clip through UIGame. Nothing happens when UIGame is
    /// not open or no clip is stored.
    /// </summary>
    public void OnClickOtherRoleSound()
    {
        UIGame mform = UIFormManager.GetForm<UIGame>();
        if (mform != null)
        {
            byte[] tByteSound = null;

            if (bInSng)
            {
                tByteSound = Singleton<GameMgr>.Instance.GetPeopleLastVoicse(iRoleId);
            }
            else
            {
                tByteSound = Singleton<RoomMgr>.Instance.GetPeopleLastVoicse(mroleinfoinroom.id);
            }
            

            if (tByteSound != null)
            {
                // PlayRecordSound returns a delay. When it is positive, the animation runs and
                // CloceVoiceAni is scheduled that many seconds later.
                int iDelayTime = mform.PlayRecordSound(tByteSound);

                if (iDelayTime > 0 && spAni)
                {
                    spAni.enabled = true;
                    Invoke("CloceVoiceAni", iDelayTime);
                }
            }
        }


    }

    /// <summary>
    /// Called by Invoke after playback. It stops the animation and restores the static voice
    /// sprite.
    /// </summary>
    public void CloceVoiceAni()
    {
        if (spAni)
        {
            spAni.enabled = false;
        }

        if (spVoice)
        {
            spVoice.spriteName = "game_talk_vol3";
        }
    }


    /// <summary>
    /// Keeps bMask and the listen sprite in step: true shows "dotlisten" and false shows "listen".
    /// </summary>
    void SetListenStatus(bool bCheck)
    {
        bMask = bCheck;
        if (bCheck)
        {
            spBListen.spriteName = "dotlisten";
        }
        else
        {
            spBListen.spriteName = "listen";
        }
    }

    /// <summary>
    /// Flips the state first, then records it in FriendMgr. After the flip, true adds a listen
    /// entry and false removes one. Entries are keyed by game index in SNG and by room id in rooms.
    /// </summary>
    public void OnClickSoundListen()
    {
        SetListenStatus(!bMask);

        if (bInSng)
        {
            if (bMask)
            {
                Singleton<FriendMgr>.Instance.AddRoomListenStatus(Singleton<GameMgr>.Instance.GetCurGameIDX, iRoleId);
            }
            else
            {
                Singleton<FriendMgr>.Instance.RemoveRoomListenStatus(Singleton<GameMgr>.Instance.GetCurGameIDX, iRoleId);
            }
        }
        else
        {
            if (bMask)
            {
                Singleton<FriendMgr>.Instance.AddRoomListenStatus(Singleton<RoomMgr>.Instance.CurrentRoomid, mroleinfoinroom.id);
            }
            else
            {
                Singleton<FriendMgr>.Instance.RemoveRoomListenStatus(Singleton<RoomMgr>.Instance.CurrentRoomid, mroleinfoinroom.id);
            }
        }
    }

    // 设置标签与备注名显示文字
    void SetTagShowStatus(int iPlayerID)
    {
        // Needs both the tag sprite and the remark label. With tag NONE the sprite is hidden,
        // otherwise its colour is set from config values in the 0 to 255 range.
        if (spTag != null
            && lbPlayerName2 != null)
        {
            mtag = Singleton<FriendMgr>.Instance.GetRemarkTagByPlayerID(iPlayerID);

            if(mtag == RemarkTagType.NONE)
            {
                spTag.gameObject.SetActive(false);
            }
            else
            {
                CFG_RemarkTag tTagColor = Singleton<ConfTagColor>.Instance.GetRemarkTag(mtag);

                if (tTagColor != null)
                {
                    spTag.color = new Color((float)tTagColor.m_R / 255f,
                                            (float)tTagColor.m_G / 255f,
                                            (float)tTagColor.m_B / 255f);
                }

                // The tag sits past the remark text by two thirds of its own width. For example, a
                // tag 30 wide and a printed remark 90 wide give an offset of 20 + 90 = 110.
                // Callers must set lbPlayerName2.text first.
                float fNameWidth = spTag.width * 2 / 3f + lbPlayerName2.printedSize.x;
                spTag.transform.localPosition = new Vector3(lbPlayerName2.transform.localPosition.x + fNameWidth,spTag.transform.localPosition.y,spTag.transform.localPosition.z);

                spTag.gameObject.SetActive(true);
            }
        }
    }

    // 显示商城
    void ShowShopInfo()
    {      
        // Shows the local player's gold and jewels, and a VIP line when the VIP client switch is
        // on.
        lb_Money.text = AvatarUtility.GetPlayerGold().ToString();
        lb_Jewel.text = AvatarUtility.GetPlayerJewel().ToString();

        bool bShow = ClientSwitchUtility.GetSwitch(ClientSwitchType.VIP);
        if(bShow)
        {
            // The VIP expiry date is formatted yyyy/MM/dd after a full-width space. It is appended
            // to the shop item name only when PlayerVipChange() is greater than 1.
            System.DateTime t = Singleton<ServerTime>.Instance.GetDateTimeByTime32(AvatarUtility.GetPlayerVip_Data());
            string strQQTime = string.Format("　{0:yyyy/MM/dd}", t);

            lb_VIPTag.text = Singleton<ConfStore>.Instance.GetShopItem(AvatarUtility.GetPlayerVip()).m_Name
                    + ((AvatarUtility.PlayerVipChange() > 1) ? strQQTime : string.Empty);

            ls_VIPIcon.spriteName = Singleton<ConfVipCardPic>.Instance.GetVipCardPic(AvatarUtility.GetPlayerVip());

            lb_VIPTag.gameObject.SetActive(true);
            ls_VIPIcon.gameObject.SetActive(true);
        }
        else
        {
            lb_VIPTag.gameObject.SetActive(false);
            ls_VIPIcon.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Closes this panel before opening the in-game shop form on the upper layer.
    /// </summary>
    public void OnClickGameShop()
    {
        OnClose();
        UIFormManager.OpenForm<UIShopInGame>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, "UIShopInGame", false, "UIGame");
    }

    // 设置踢出、下座、聊天禁止按钮状态
    void RushBtnsStatusInSng(int iBan)
    {
        // In SNG only the chat ban is offered. Kick, max-buy and sit-down are always hidden and
        // shown in the disabled colour.
        btnKickOut.gameObject.SetActive(false);
        lbKickOut.color = cDisAble;

        btnChangeMaxBuy.gameObject.SetActive(false);
        lbChangeMaxBuy.color = cDisAble;

        btnLimitSitDown.gameObject.SetActive(false);
        lbLimitSitDown.color = cDisAble;


        // Any non-zero SNG ban hides the chat-ban button, not just the BAN_CHAT value.
        if (iBan == 0)
        {
            btnLimitChat.gameObject.SetActive(true);
            lbLimitChat.color = cEnable;

        }
        else
        {
            btnLimitChat.gameObject.SetActive(false);
            lbLimitChat.color = cDisAble;
        }
    }

    /// <summary>
    /// Resets to the regular layout and puts "-" in every regular and base label. The SNG detail
    /// labels keep their old text.
    /// </summary>
    void SetDefult()
    {
        goHDDate.SetActive(true);
        goSNGDate.SetActive(false);
        lbTG.text = "-";
        lbTH.text = "-";
        lbVPIP.text = "-";
        lbWR.text = "-";

        lbWG.text = "-";
        lbR100.text = "-";
        lbTB.text = "-";
        lbAB.text = "-";
        lbTR.text = "-";
        lbAR.text = "-";
        lbPFR.text = "-";
        lbAF.text = "-";
        lb3Bet.text = "-";
        lbCBet.text = "-";
    }

    /// <summary>
    /// Records the new orientation. The note panels are swapped only when notes are currently open.
    /// </summary>
    public void RushOnRoate(bool bSceenH)
    {
        bShowINHScreen = bSceenH;
        if (bOpenNote)
        {
            if (bShowINHScreen)
            {
                goNoteH.SetActive(true);
                goNoteV.SetActive(false);
            }
            else
            {
                goNoteH.SetActive(false);
                goNoteV.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Toggles the note panel for other players. When opening, it picks the panel that matches the
    /// orientation.
    /// </summary>
    public void OnClickPlayerHead()
    {
        if (isSelf)
        {
            return;
        }

        if (bOpenNote)
        {
            goNoteH.SetActive(false);
            goNoteV.SetActive(false);
            bOpenNote = false;
        }
        else
        {
            if (bShowINHScreen)
            {
                goNoteH.SetActive(true);
                goNoteV.SetActive(false);
            }
            else
            {
                goNoteH.SetActive(false);
                goNoteV.SetActive(true);
            }
            bOpenNote = true;
        }
    }
    /// <summary>
    /// Whether the note panel is open. It is shared by ShowOtherInfo, RushOnRoate and
    /// OnClickPlayerHead.
    /// </summary>
    bool bOpenNote = true;
    /// <summary>
    /// SNG ban value for the viewed role. It is set on open and updated by ReSetBtnsStatue.
    /// </summary>
    int iCurBan = 0;

    /// <summary>
    /// Viewed role id, or -1 before the first open. ChangeHidePlayerInfo and OnClickToLooker do
    /// nothing while it is -1.
    /// </summary>
    int iRoleId = -1;
    /// <summary>
    /// SNG table of the viewed role as passed in. It is shown 1-based by SetSngRankInfo and checked
    /// by OnClickToLooker.
    /// </summary>
    int iPlayerTableID = -1;
    /// <summary>
    /// Applies a new SNG ban only when the role matches the one on display, then refreshes the
    /// buttons.
    /// </summary>
    public void ReSetBtnsStatue(int iRoleID, int iNewBan)
    {

        if (iRoleID == iRoleId)
        {
            iCurBan = iNewBan;
            RushBtnsStatusInSng(iNewBan);
        }

    }

    /// <summary>
    /// A true toggle value hides the portrait: the role is added to the hide list and the default
    /// image is shown. A false value removes it from the list and restores the portrait from
    /// iTempIcon.
    /// </summary>
    public void ChangeHidePlayerInfo()
    {
        if (iRoleId == -1)
        {
            return;
        }
        
        if (tgShowPlayerHead.value)
        {            
            Singleton<PlayerMain>.Instance.AddHideRolePortrait(iRoleId);
            if (Portrait)
            {
                Portrait.setDefault();
            }
        }
        else
        {
            Singleton<PlayerMain>.Instance.RemoveHideRolePortrait(iRoleId);

            Portrait.SetPortrait(iTempIcon, iRoleId, true);
        }

    }

    public override void OnClose()
    {
        
        // Only when the toggle differs from its value at open does the panel tell a visible UIGame
        // to refresh that role's head. The hide-portrait record is then cleared and written.
        if (!isSelf)
        {
            if (bHidePlayerHead != tgShowPlayerHead.value)
            {

                UIGame mGame = UIFormManager.GetForm<UIGame>();
                if (mGame != null)
                {
                    if (mGame.IsShowed())
                    {
                        mGame.ChangePlayerHeadStatus(iRoleId);
                    }
                }

                Singleton<PlayerMain>.Instance.ClearHidePortraitRec();
                Singleton<PlayerMain>.Instance.WriteHidePortraitRec();
            }
        }
        
        // The base close runs on every path, including for yourself.
        base.OnClose();
    }

    private void SetSngRankInfo(bool bOnGame,int iRank,int iBet)
    {
        // In-game view: rank, formatted chips and the table number. The table is shown as
        // iPlayerTableID + 1, so table 0 appears as table 1. The UITable is repositioned after the
        // text changes.
        if(bOnGame)
        {
            goSngInGame.SetActive(true);
            goSngNotInGame.SetActive(false);
            lbCurRank.text = string.Format(StringUtility.Localize(21000159, "[698cb4]第[-][d2d2d2]{0}[-][698cb4]名[-]"), iRank);
            lbCurBet.text = StringUtility.ToCurrency(iBet);
            lbTableNum.text = string.Format(StringUtility.Localize(21000161, "牌桌 {0}"), iPlayerTableID + 1);            
            tbRespotionSngInfo.Reposition();
        }
        else
        {
            // Finished view: only the end rank is shown.
            goSngInGame.SetActive(false);
            goSngNotInGame.SetActive(true);
            lbEndRank.text = string.Format(StringUtility.Localize(21000160, "第{0}名"),iRank);
        }
    }

    // 转跳到玩家所在牌桌
    public void OnClickToLooker()
    {
        // Needs both a table and a role. It rechecks where the role sits now, and if the table
        // changed it shows an error instead of entering.
        if (iPlayerTableID != -1
            && iRoleId != -1)
        {
            int iPlayerCurTable = Singleton<GameMgr>.Instance.GetPlayerTableIDByRoleID(iRoleId);

            if (iPlayerCurTable != iPlayerTableID)
            {
                HUDInfo.ShowErrorMsg(StringUtility.Localize(21000162, "玩家已不在该牌桌"));
            }
            else
            {
                Singleton<GameMgr>.Instance.SendEnterTableMsg(iPlayerTableID, true);
            }
        }
    }

    public void OnClickPeepBtn()
    {
        // An active tween means a peep is already in progress, so a second purchase is ignored.
        if (tpMoveItem.enabled)
        {
            return;
        }

        UIWaitBlock.ShowUI("...", 8f, true, false, true);

        ConsumeProp_Req tMsg = new ConsumeProp_Req();
        int gameidx = -1;
        if (bInSng)
        {
            tMsg.type = ConsumeWealthType.SNG_GAME_TAKE_A_LOOK_TYPE;
            gameidx = Singleton<GameMgr>.Instance.GetCurGameIDX;
            // PlayerMain records the game id and the role being peeked before the request is sent.
            Singleton<PlayerMain>.Instance.lTempGameID = Singleton<GameMgr>.Instance.GetCurGameDis;
        }
        else
        {
            tMsg.type = ConsumeWealthType.GAME_TAKE_A_LOOK_TYPE;
            gameidx = Singleton<RoomMgr>.Instance.CurrentRoomid;
            Singleton<PlayerMain>.Instance.lTempGameID = Singleton<RoomMgr>.Instance.GetCurGameDis;
        }

        Singleton<PlayerMain>.Instance.iTempPlayerID = iRoleId;
        // The request type and target id follow the mode: the SNG type with the game index, or the
        // regular type with the room id.
        NetUtility.Send<ConsumeProp_Req>(tMsg, gameidx, 2, string.Empty);
    }

    /// <summary>
    /// Performs the same steps as OnClickGameShop.
    /// </summary>
    public void OnClickGameShoop()
    {
        OnClose();
        UIFormManager.OpenForm<UIShopInGame>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, "UIShopInGame", false, "UIGame");
    }


    // 偷看数据成功
    public void OnConsumePropRes(ConsumeWealthType ctype)
    {
        // Peep result handler. It refreshes your own gold display, then fills the masked labels
        // from the cached data. If the cache for that type is null, nothing changes.
        if (isSelf)
        {
            lb_Money.text = AvatarUtility.GetPlayerGold().ToString();
        }

        if (ctype == ConsumeWealthType.GAME_TAKE_A_LOOK_TYPE)
        {
           

            if (hdInfoDate != null)
            {
                // Starting the tween also keeps OnClickPeepBtn blocked. OnMoveEnd hides the peep
                // overlay.
                tpMoveItem.enabled = true;
                lbWG.text = hdInfoDate.wg.ToString();
                // Same per-100 rule as ShowOtherInfo: at least 100 hands are needed, and "+" is
                // shown only for a positive tr.
                if (hdInfoDate.th < 100)
                {
                    lbR100.text = "-";
                }
                else
                {
                    lbR100.text = (hdInfoDate.tr > 0 ? "+" : string.Empty) + (hdInfoDate.tr * 100 / hdInfoDate.th).ToString();
                    lbR100.color = UIAnalysis.GetScoreNumDisplayColor(hdInfoDate.tr);
                }
                lbTB.text = hdInfoDate.tb.ToString();
                if (hdInfoDate.tg == 0)
                {
                    lbAB.text = "-";
                }
                else
                {
                    lbAB.text = (hdInfoDate.tb / hdInfoDate.tg).ToString();
                }

                lbTR.text = (hdInfoDate.tr > 0 ? "+" : string.Empty) + hdInfoDate.tr.ToString();
                lbTR.color = UIAnalysis.GetScoreNumDisplayColor(hdInfoDate.tr);
                if (hdInfoDate.tg == 0)
                {
                    lbAR.text = "-";
                }
                else
                {
                    lbAR.text = (hdInfoDate.tr / hdInfoDate.tg > 0 ? "+" : string.Empty) + (hdInfoDate.tr / hdInfoDate.tg).ToString();
                    lbAR.color = UIAnalysis.GetScoreNumDisplayColor(hdInfoDate.tr / hdInfoDate.tg);
                }
                // PFR 主动权
                if (hdInfoDate.th == 0)
                {
                    lbPFR.text = "-";
                }
                else
                {
                    // Same PFR and VPIP integer percentages as the unmasked branch, with the
                    // colour based on both.
                    int vpih = (int)((int)hdInfoDate.vph * 100) / (int)hdInfoDate.th;
                    int pfr = (int)((int)hdInfoDate.pbh * 100) / (int)hdInfoDate.th;

                    lbPFR.text = string.Format("{0}", pfr);

                    lbPFR.color = UIAnalysisStyle.ePFRColor[(int)UIAnalysisStyle.AnalysisPFR(pfr, vpih)];
                }

                if (hdInfoDate.cn == 0)
                {
                    lbAF.text = "-";
                }
                else
                {
                    // AF again is (bn + rn) / cn to one decimal, and "-" when cn is zero.
                    float fAF = (hdInfoDate.bn + hdInfoDate.rn) / (float)hdInfoDate.cn;
                    lbAF.text = string.Format("{0:f1}", fAF);

                    lbAF.color = UIAnalysisStyle.eAFColor[(int)UIAnalysisStyle.AnalysisAF(fAF)];
                }

                // 3Bet 主动性
                if (hdInfoDate.nth == 0)
                {
                    lb3Bet.text = "-";
                }
                else
                {
                    // The regular 3Bet divides by nth. Zero or less shows "-".
                    float f3Bet = AvatarUtility.GetFloatKeepOneDecimals(hdInfoDate.prbh * 100f / hdInfoDate.nth);

                    if (f3Bet <= 0)
                    {
                        lb3Bet.text = "-";
                    }
                    else
                    {
                        lb3Bet.text = f3Bet.ToString(); ;
                        lb3Bet.color = UIAnalysisStyle.ThreeBetColor[UIAnalysisStyle.Analysis3Bet(f3Bet)];
                    }
                }
                if (hdInfoDate.pfbh == 0)
                {
                    lbCBet.text = "-";
                }
                else
                {
                    // CBet is fcbh * 100 / pfbh. A pfbh of zero, or a result of zero or less,
                    // shows "-".
                    float fCbet = AvatarUtility.GetFloatKeepOneDecimals(hdInfoDate.fcbh * 100f / hdInfoDate.pfbh);

                    if (fCbet <= 0)
                    {
                        lbCBet.text = "-";
                    }
                    else
                    {
                        lbCBet.text = fCbet.ToString(); ;
                        lbCBet.color = UIAnalysisStyle.CBetColor[UIAnalysisStyle.AnalysisCBet(fCbet)];
                    }
                }
            }
        }

        else if (ctype == ConsumeWealthType.SNG_GAME_TAKE_A_LOOK_TYPE)
        {
            if (sngInfoDate != null)
            {
                // SNG reveal: the tween starts and the SNG detail labels are filled with the same
                // formulas as ShowOtherInfo.
                tpMoveItem.enabled = true;

                lbSNGWG.text = sngInfoDate.wg.ToString();
                lbSNGFT.text = sngInfoDate.ft.ToString();
                // PFR 主动权
                if (sngInfoDate.th == 0)
                {
                    lbSNGFPR.text = "-";
                }
                else
                {
                    int vpih = (int)((int)sngInfoDate.vph * 100) / (int)sngInfoDate.th;
                    int pfr = (int)((int)sngInfoDate.pbh * 100) / (int)sngInfoDate.th;

                    lbSNGFPR.text = string.Format("{0}", pfr);

                    lbSNGFPR.color = UIAnalysisStyle.ePFRColor[(int)UIAnalysisStyle.AnalysisPFR(pfr, vpih)];
                }

                if (sngInfoDate.cn == 0)
                {
                    lbSNGAF.text = "-";
                }
                else
                {
                    float fAF = (sngInfoDate.bn + sngInfoDate.rn) / (float)sngInfoDate.cn;
                    lbSNGAF.text = string.Format("{0:f1}", fAF);

                    lbSNGAF.color = UIAnalysisStyle.eAFColor[(int)UIAnalysisStyle.AnalysisAF(fAF)];
                }


                // 3Bet 主动性
                if (sngInfoDate.th == 0)
                {
                    lbSNG3Bet.text = "-";
                }
                else
                {
                    // The SNG 3Bet divides by th, matching the unmasked SNG branch.
                    float f3Bet = AvatarUtility.GetFloatKeepOneDecimals(sngInfoDate.prbh * 100f / sngInfoDate.th);

                    if (f3Bet <= 0)
                    {
                        lbSNG3Bet.text = "-";
                    }
                    else
                    {
                        lbSNG3Bet.text = f3Bet.ToString(); ;
                        lbSNG3Bet.color = UIAnalysisStyle.ThreeBetColor[UIAnalysisStyle.Analysis3Bet(f3Bet)];
                    }
                }

                if (sngInfoDate.pfbh == 0)
                {
                    lbSNGCBet.text = "-";
                }
                else
                {
                    // SNG CBet follows the same zero guards as the regular one.
                    float fCbet = AvatarUtility.GetFloatKeepOneDecimals(sngInfoDate.fcbh * 100f / sngInfoDate.pfbh);

                    if (fCbet <= 0)
                    {
                        lbSNGCBet.text = "-";
                    }
                    else
                    {
                        lbSNGCBet.text = fCbet.ToString(); ;
                        lbSNGCBet.color = UIAnalysisStyle.CBetColor[UIAnalysisStyle.AnalysisCBet(fCbet)];
                    }
                }
            }
        }
    }

    /// <summary>
    /// Seconds counted by Update in face-only mode. SetAplha(1f) resets it.
    /// </summary>
    float dDelayTime = 0.0f;

    /// <summary>
    /// Face-only mode flag, set by SetFaceOnly and cleared by ShowOtherInfo. While true, Update
    /// fades and closes the panel.
    /// </summary>
    bool bOnFaceActin = false;

    /// <summary>
    /// While true, Update neither counts time nor fades the panel.
    /// </summary>
    bool bDragSomeOne = false;

    /// <summary>
    /// Sets the panel alpha, 0.7 by default. Only a value of exactly 1 resets the fade timer.
    /// </summary>
    public void SetAplha(float fVal = 0.7f)
    {
        mainpanel.alpha = fVal;

        if (fVal == 1f)
        {
            dDelayTime = 0.0f;
        }
    }


    /// <summary>
    /// Hides the peep overlay once the reveal movement has finished.
    /// </summary>
    public void OnMoveEnd()
    {
        goPeep.SetActive(false);
    }


    /// <summary>
    /// Face-only view: the info block is hidden, the mask becomes nearly clear and the background
    /// becomes dark and translucent. The panel then fades and closes through Update about 1.5 s
    /// later unless dragging pauses it.
    /// </summary>
    public void SetFaceOnly()
    {       
        if (goInfo)
        {
            goInfo.SetActive(false);
        }
        if (spMask)
        {
            spMask.alpha = 0.003921569f;
        }

        if (spFaceBG)
        {
            spFaceBG.color = new Color(5f / 255f, 15f / 255f, 25f / 255f,0.274509817f);
        }


        bOnFaceActin = true;
        bDragSomeOne = false;


        SetAplha(1f);
    }


    /// <summary>
    /// Pauses the fade while something is dragged and brings back full opacity. It also resets the
    /// timer to zero.
    /// </summary>
    public void OnDargSomeOne()
    {
        bDragSomeOne = true;
        SetAplha(1f);
    }

    /// <summary>
    /// Resumes the face-only countdown. Since the drag reset the timer, another full 1.5 s passes
    /// before fading starts.
    /// </summary>
    public void OnReleaseSomeOne()
    {
        bDragSomeOne = false;
    }

}
