/*
 * Drives several table-side visuals of the game form: the deuce-seven payout animation, the
 * rub-poker popup, swapping table and card artwork when the style manager's choice changes,
 * rebuilding pot and countdown state for the room detail view, and frame-based action animations
 * built from cloned objects. Most methods read shared singletons (RoomMgr, GameMgr, TableStyleMgr,
 * ServerTime) and write into the seat items held in arrPlayerItem and mMainRoleItem.
 * InitOnEveryTurn clears per-hand state by stopping named coroutines, closing the rub popup and
 * resetting card tints. The cached fields eumCurTableStyle and eumCurPokerStyle let OnStyleChange
 * redo only the part that differs from the manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using CfgDef;

public partial class UIGame : UIForm
    , FriendMgr.Listener
    , PlayerMain.Listener
    , GameMgr.Listener
    , RoomMgr.Listener
{

    #region 飞行筹码；SNG 升级玩家动画；Bounty赏金点位的变化

    /// <summary>
    /// Finds where the winner sits, passes that position and the per-player amount to each paying
    /// seat's GetDeuceSevenBet, then flies one cloned chip from the deuce-seven marker to the
    /// winner.
    /// </summary>
    private void PayDeuceSevenAni(GameProtocol.BCDeuceSeven dsInfo)
    {
        Singleton<RoomMgr>.Instance.InPutDeuceSevenInfo();
        int poolCount = dsInfo.lst_player_id.Count;
        if (mRecordView && mRecordView.isOpen)
        {
            mRecordView.UpdateRecordViewInfo();
        }


        if (goDeuceSevenAni)
        {
            goDeuceSevenAni.SetActive(true);
        }

        PubAudioPlayer.SoundPlay("27", PubAudioPlayer.ePubAudioType.pub);

        Vector3 pos = new Vector3();
        PlayerDeskInfo player = null;
        bool isFind = false;
        bool ismain = false;
        // The main seat is checked first; the winner position is the sum of three nested local
        // offsets (player info, seat item and its fly-bet anchor), so it only lines up if those
        // transforms add no extra scale or rotation.
        if (dsInfo.winer_id == AvatarUtility.GetPlayerID() 
            && mMainRoleItem.gameObject.activeInHierarchy)
        {
            pos = mMainRoleItem.mPlayerInfo.transform.localPosition + mMainRoleItem.transform.localPosition + mMainRoleItem.mPlayerInfo.goFlyBet.transform.localPosition;
            player = mMainRoleItem.mPlayerInfo;
            isFind = true;
            ismain = true;
        }
        if (!isFind)
        {
            // Fallback scan: only a seat that is visible, occupied and holds a player object can
            // match, and the first match wins.
            for (int i = 0; i < arrPlayerItem.Length; i++)
            {
                if (arrPlayerItem[i].mPlayerInfo.gameObject.activeInHierarchy && arrPlayerItem[i].mSeatState != CfgDef.SeatInRoomState.nopeople && arrPlayerItem[i].mPlayerInfo.mPlayer != null)
                {
                    if (arrPlayerItem[i].mPlayerInfo.mPlayer.id == dsInfo.winer_id)
                    {
                        pos = arrPlayerItem[i].mPlayerInfo.transform.localPosition + arrPlayerItem[i].transform.localPosition + arrPlayerItem[i].mPlayerInfo.goFlyBet.transform.localPosition;
                        player = arrPlayerItem[i].mPlayerInfo;
                        isFind = true;
                        break;
                    }
                }
            }
        }

        // With no visible winner nothing flies, but the sound, record refresh and marker
        // activation above have already happened.
        if (!isFind || player == null)
        {
            return;
        }

        // Each visible payer gets the animation once and its id is removed from the incoming list,
        // so after this loop the list holds only payers not found among arrPlayerItem.
        for (int i = 0; i < arrPlayerItem.Length; i++)
        {
            if (arrPlayerItem[i].mPlayerInfo.gameObject.activeInHierarchy && arrPlayerItem[i].mSeatState != CfgDef.SeatInRoomState.nopeople && arrPlayerItem[i].mPlayerInfo.mPlayer != null)
            {
                // Uses -1 as "not found"; an id of -1 in the list would be treated as absent.
                int nowfindplayer = -1;
                foreach (var item in dsInfo.lst_player_id)
                {
                    if (item == arrPlayerItem[i].mPlayerInfo.mPlayer.id)
                    {
                        nowfindplayer = item;
                        break;
                    }
                }

                if (nowfindplayer != -1)
                {
                    arrPlayerItem[i].mPlayerInfo.GetDeuceSevenBet(pos, dsInfo.player_pay);
                    dsInfo.lst_player_id.Remove(nowfindplayer);
                }
            }
        }

        // If the local player paid rather than won, it is looked up in the ids left over from the
        // seat loop and animated on the main seat.
        if (!ismain && mMainRoleItem.gameObject.activeInHierarchy)
        {
            foreach (var item in dsInfo.lst_player_id)
            {
                if (item == AvatarUtility.GetPlayerID())
                {
                    mMainRoleItem.mPlayerInfo.GetDeuceSevenBet(pos, dsInfo.player_pay);
                    break;
                }
            }
        }



        // The chip is cloned from the main seat's fly-bet object, parented beside goDeuceSevenAni
        // and started at its local position.
        if (goDeuceSevenAni)
        {
            GameObject goflychip = GameObject.Instantiate(mMainRoleItem.mPlayerInfo.goFlyBet.gameObject) as GameObject;
            goflychip.transform.parent = goDeuceSevenAni.transform.parent.transform;
            goflychip.transform.localPosition = goDeuceSevenAni.transform.localPosition;
            goflychip.transform.localRotation = Quaternion.identity;
            goflychip.transform.localScale = mMainRoleItem.mPlayerInfo.goFlyBet.gameObject.transform.localScale;
            goflychip.SetActive(true);
            Vector3 newpos = new Vector3();
            newpos = pos;
            // Winner's temporary total is payers times per-player pay plus jackpot; e.g. 3 payers
            // at 10 with a jackpot of 5 gives 35.
            player.SetTepmDeuceSevenBet(dsInfo.player_pay * poolCount + dsInfo.jackpot_pay);
            // Moves the chip to the winner in 0.8 seconds and hands player.RushDecueSevenWinNuM to
            // PlayChipMove as its callback.
            UIAnim.PlayChipMove(goflychip, goflychip.gameObject, newpos, player.RushDecueSevenWinNuM, 0.8f);
        }
    }

    #endregion 飞行筹码；SNG 升级玩家动画；Bounty赏金点位的变化

    #region 阶段

    public void NoteShowRubPoker(GameProtocol.RubBegin RubBeginInfo)
    {

        // Forwards the server's rub-begin message fields unchanged.
        StartRubPoker(RubBeginInfo.rub_card, RubBeginInfo.rub_role_id, RubBeginInfo.end_time);

    }

    /// <summary>
    /// Resolves the rubbing player's display name, replaces any open rub popup with a new one,
    /// freezes screen autorotation, and rotates the popup for landscape.
    /// </summary>
    private void StartRubPoker(int iValue, int iRubPlayerID, int iEndTime)
    {
        string strName = string.Empty;
        bool bRev = false;
        if (iRubPlayerID == AvatarUtility.GetPlayerID())
        {
            bRev = true;
            // Name priority: the local player gets a localized label; others use the friend remark
            // name, then the room role name; if neither exists the name stays empty.
            strName = StringUtility.Localize(20000144, "我~~~");
        }
        else
        {
            string strFriendName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(iRubPlayerID);
            if (strFriendName == null)
            {
                GameProtocol.RoleInfoInRoom Rtemp = Singleton<RoomMgr>.Instance.GetRoleInfoByRoleID(iRubPlayerID);

                if (Rtemp != null)
                    strName = Rtemp.name;
            }
            else
            {
                strName = strFriendName;
            }
        }

        // Closes the previous popup first; the field is then overwritten by the new form, or by
        // null if opening fails.
        if (mRuPokerItem != null)
        {
            mRuPokerItem.OnClose();
        }

        mRuPokerItem = UIFormManager.OpenForm<RubPokerItem>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, "RubPokerItem", false, "UIGame");
        if (mRuPokerItem != null)
        {
            // All four autorotation flags are turned off while rubbing; CloseRubPokerUI restores
            // the lock setting through SetScreenLocked(s_bScreenLocked).
            Screen.autorotateToLandscapeLeft = false;
            Screen.autorotateToLandscapeRight = false;
            Screen.autorotateToPortrait = false;
            Screen.autorotateToPortraitUpsideDown = false;

            mRuPokerItem.InitPokerInfo(iValue, bRev, iEndTime,s_bScreenH, strName);

            // In landscape (s_bScreenH) the popup is turned 90 degrees around z; otherwise it uses
            // no rotation.
            if (s_bScreenH)
            {
                mRuPokerItem.transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
            }
            else
            {
                mRuPokerItem.transform.localRotation = Quaternion.identity;
            }
        }

    }
    public void NoteHideRubPoker()
    {
        CloseRubPokerUI();
    }
    /// <summary>
    /// Position updates are ignored when no rub popup is open.
    /// </summary>
    public void NoteChangePokerBGPos(GameProtocol.RubChangeCardPos newpos)
    {
        if (mRuPokerItem != null)
        {
            mRuPokerItem.ChangeBGPos(newpos);
        }
    }

    #endregion 阶段

    #region Style
    
    // 设置桌面样式
    private void SetTableStyle()
    {
        // bTemp is true for an Omaha SNG or for any non-Holdem cash game; it picks the Omaha logo
        // and moves the logo offset from 105 to 85.
        bool bTemp = false;
        fLogoLeftChange = 105f;
        if (bSNG)
        {
            if (Singleton<GameMgr>.Instance.GetCurGameOptions.tp_type == GameProtocol.TP_Type.TP_OMAHA)
            {
                bTemp = true;
            }
        }
        else
        {
            if (mRoomOption.game_type != GameProtocol.GameType.GT_HOLDEM)
            {
                bTemp = true;
            }
        }

        if (bTemp)
        {
            fLogoLeftChange = 85f;
        }


        // Caches the applied style so OnStyleChange can detect a later change; only the blue and
        // green branches below change artwork.
        eumCurTableStyle = Singleton<TableStyleMgr>.Instance.eumCurTableStyle;
        if (Singleton<TableStyleMgr>.Instance.eumCurTableStyle == eumTableStyle.blueStyle)
        {
            txBGV.mainTexture = TextureUtility.GetGameRes("bg_v");
            txTable.mainTexture = TextureUtility.GetGameRes("ui_game_table");
            spBottomPanV.spriteName = "table_side_v";
            if (!bTemp)
            {
                goLogo.spriteName = "logo_table_1";
            }
            else
            {
                goLogo.spriteName = "omaha_logo";
            }

            spLogoSngLeft.spriteName = "SNG_logo";
            spLogoSngRight.spriteName = "SNG_logo";

            spMeua.color = mColorBlueStyle;
            spRoomInfo.color = mColorBlueStyle;
            spTips.color = mColorBlueStyle;
            spReview.color = mColorBlueStyle;
            // The chained assignment gives the current-level, up-time and next-level labels the
            // same blue.
            lbCurLevel.color = lbSNGUpTimeTips.color = lbNextLevel.color = new Color(41f / 255f, 105f / 255f, 149f / 255f);
            tableTipsH.ReSetBg(true);
            tableTips.ReSetBg(true);
        }
        else if (Singleton<TableStyleMgr>.Instance.eumCurTableStyle == eumTableStyle.greenStyle)
        {
            txBGV.mainTexture = TextureUtility.GetGameRes("bg_v_green");
            txTable.mainTexture = TextureUtility.GetGameRes("ui_game_greentable");
            spBottomPanV.spriteName = "table_side_v_green";
            if (!bTemp)
            {
                goLogo.spriteName = "logo_table_green";
            }
            else
            {
                goLogo.spriteName = "omaha_logo_green";
            }

            spLogoSngLeft.spriteName = "SNG_logo_green";
            spLogoSngRight.spriteName = "SNG_logo_green";

            spMeua.color = mColorGreenStyle;
            spRoomInfo.color = mColorGreenStyle;
            spTips.color = mColorGreenStyle;
            spReview.color = mColorGreenStyle;

            // The same three labels take the green variant.
            lbCurLevel.color = lbSNGUpTimeTips.color = lbNextLevel.color = new Color(34f / 255f, 126f / 255f, 127f / 255f);

            tableTipsH.ReSetBg(false);
            tableTips.ReSetBg(false);
        }

        //日文正在改图片
        if (LoginMgr.LanguageID != (int)LanguageType.JP)
        {
            // For every language except Japanese the chosen logo gets an "e_" prefix, e.g.
            // "logo_table_1" becomes "e_logo_table_1".
            goLogo.spriteName = "e_" + goLogo.spriteName;
        }


        // Card backs are restyled on every seat and on the main seat to match the table.
        for (int i = 0; i < arrPlayerItem.Length; i++)
        {
            arrPlayerItem[i].ChanrePokerBackStyle(eumCurTableStyle);
        }

        mMainRoleItem.ChanrePokerBackStyle(eumCurTableStyle);

    }

    //设置牌面样式
    private void SetPokerStyle()
    {
        // The style is cached before the empty-seat check, so OnStyleChange will not retry the
        // change even when no seats exist.
        eumCurPokerStyle = Singleton<TableStyleMgr>.Instance.eumCurPokerStyle;

        if (arrPlayerItem.Length == 0) return;

        // The atlas is resolved once from the cached style and shared by all seats and the
        // community cards.
        UIAtlas curAtlas = GetCurPokersAtls();

        for (int i = 0; i < arrPlayerItem.Length; i++)
        {
            arrPlayerItem[i].ChanrePokerStyle(eumCurPokerStyle, curAtlas);
        }

        mMainRoleItem.ChanrePokerStyle(eumCurPokerStyle, curAtlas);

        mCommunityPockers.ChanrePokerStyle(eumCurPokerStyle, curAtlas);
    }

    #endregion Style

    #region GameBtn
    public void OpenmTableSetUI()
    {
        UIGameSet.OpenGameSetUI();
    }

    #endregion GameBtn

    #region Table状态相关

    /// <summary>
    /// Compares the cached styles with TableStyleMgr and reapplies only what changed; the review
    /// panel is refreshed once if either changed.
    /// </summary>
    public void OnStyleChange()
    {
        bool bChange = false;
        if (eumCurTableStyle != Singleton<TableStyleMgr>.Instance.eumCurTableStyle)
        {
            SetTableStyle();
            bChange = true;
        }

        if (eumCurPokerStyle != Singleton<TableStyleMgr>.Instance.eumCurPokerStyle)
        {
            SetPokerStyle();
            bChange = true;
        }

        if (bChange)
        {
            mReview.RushReview(bSNG);
        }
    }

    //得到玩家所选择的扑克牌的atlas
    public UIAtlas GetCurPokersAtls()
    {
        // Starts from the default atlas, so a style value not listed here falls back to
        // atlaspokers.
        UIAtlas atlas = atlaspokers;
        if (eumCurPokerStyle == eumPokerStyle.DefaultStyle)
        {
            atlas = atlaspokers;
        }
        else if (eumCurPokerStyle == eumPokerStyle.ColorStyle1)
        {
            atlas = atlaspokers1;
        }
        else if (eumCurPokerStyle == eumPokerStyle.ColorStyle2)
        {
            atlas = atlaspokers2;
        }
        return atlas;
    }

    #region 计算桌面roominfo数据

    /// <summary>
    /// Rebuilds table detail after entering or reconnecting: in a settle state all role info is
    /// shown; otherwise it is hidden and pot, operator countdown and the next-cards offer are
    /// rebuilt.
    /// </summary>
    private void SetRoomDetailInfo(bool isReConnect)
    {
        // 处于结算状态，直接显示玩家牌面
        if (Singleton<RoomMgr>.Instance.GetCurrentRoomStatus() == RoomStatus.ROOM_SETTLE)
        {
            ShowAllRoleInfo(true);
        }
        // 处于pkoff后的结算状态
        else if (Singleton<RoomMgr>.Instance.GetCurrentGameStatus() == GameStatus.GAME_SETTLE
                 || Singleton<RoomMgr>.Instance.GetCurrentGameStatus() == GameStatus.GAME_SETTLE)
        {
            ShowAllRoleInfo(true);
        }
        else
        {
            ShowAllRoleInfo(false);

            // 初始化池子信息
            GameProtocol.RoomInfo roomInfo = Singleton<RoomMgr>.Instance.GetRoomInfoByRoomID(-1);
            // The base pot is refreshed before the timer and pot details are drawn.
            UpdateBasePot();
            // A countdown is restored only when the game exists and both position and timeout are
            // not -1.
            if (roomInfo.game != null && roomInfo.game.position != -1 && roomInfo.game.timeout != -1)
            {
                // Leaves a 3-second margin; e.g. timeout 1000 at server time 990 gives 7 seconds.
                // The operator index is recorded even when no time is left.
                int iLeftTime = roomInfo.game.timeout - Singleton<ServerTime>.Instance.CurServerTime - 3;
                Singleton<RoomMgr>.Instance.iCurrOperPosIDX = roomInfo.game.position;
                if (iLeftTime > 0)
                {
                    ShowPlayerOperCD(roomInfo.game.position, iLeftTime, -1, false);
                }
            }

            bool displayOfFlag = false;
            GameStatus status = Singleton<RoomMgr>.Instance.GetCurrentGameStatus();
            // During prepare, a seated busy main player in the small or big blind with fewer than
            // five cards on the current pot may be offered the next-cards button.
            if (status == GameStatus.GAME_PREPARE)
            {
                GameProtocol.RoomInfo tempRoomInfo = Singleton<RoomMgr>.Instance.GetRoomInfoByRoomID(Singleton<RoomMgr>.Instance.CurrentRoomid);
                GameProtocol.PosInfo tempPosInfo = Singleton<RoomMgr>.Instance.GetPosInfoByRoleID(tempRoomInfo, AvatarUtility.GetPlayerID());
                if (tempPosInfo != null && tempPosInfo.status == GameProtocol.PosStatus.POS_BUSY)
                {
                    if (tempPosInfo.roleStatus == GameProtocol.RoleStatus.ROLE_SB || tempPosInfo.roleStatus == GameProtocol.RoleStatus.ROLE_BB)
                    {
                        GameProtocol.PotInfo potInfo = Singleton<RoomMgr>.Instance.GetCurrentPotInfo();
                        if (potInfo == null || (potInfo != null && potInfo.card.Count < 5))
                        {
                            // The offer also depends on the MORE_CARD client switch; the price
                            // index is the number of cards already on the pot, 0 when there is no
                            // pot.
                            bool switch_next_pot = ClientSwitchUtility.GetSwitch(GameProtocol.ClientSwitchType.MORE_CARD);
                            if (switch_next_pot)
                            {
                                goCheckNextPokers.SetActive(true);
                                if (potInfo == null)
                                {
                                    SetNextPokersPrice(0);
                                }
                                else
                                {
                                    SetNextPokersPrice(potInfo.card.Count);
                                }
                            }
                            else
                            {
                                goCheckNextPokers.SetActive(false);
                            }
                        }
                    }
                }
            }
            // 盲注开始或结束阶段
            else if (status == GameStatus.GAME_START || status == GameStatus.GAME_PERFLOP)
            {
                // Only the start and preflop states pass true to OnInitPotInfo.
                displayOfFlag = true;
            }

            OnInitPotInfo(roomInfo.potinfo, displayOfFlag);
        }
    }

    #endregion
    #endregion Table状态相关


    #region 私有函数



    /// <summary>
    /// Plays up to three configured phases (start, looping move to endpos, end), each through
    /// DoShowAni on clones, then destroys the originals. When bOnSend and mOtherRoleInfo is set, it
    /// dims that info for the longest phase and restores it later.
    /// </summary>
    private void MoveNewAction(Vector3 fScale, GameObject ResourceB, CfgDef.CFG_Action conf, GameObject MoveObj, Vector3 endpos, bool bOnSend)
    {
        float fTempTime = 0f;
        //开始动画
        if (conf.m_Start1 > 0 && conf.m_End1 > 0)
        {
            CfgDef.ActionInfo tempInfo = new CfgDef.ActionInfo();
            tempInfo.m_Frame = conf.m_Frame1;
            tempInfo.m_Start = conf.m_Start1;
            tempInfo.m_End = conf.m_End1;
            tempInfo.m_SS = conf.m_SS1;
            tempInfo.m_SE = conf.m_SE1;
            tempInfo.m_Time = 0f;
            DoShowAni(ResourceB, MoveObj, tempInfo,endpos);

            if (bOnSend && mOtherRoleInfo != null)//他人动作
            {
                // Phase length is frame span over frame rate; e.g. start 1, end 13 at 12 fps gives
                // 1 second.
                fTempTime = ((float)(tempInfo.m_End - tempInfo.m_Start) * 1.0f / (float)tempInfo.m_Frame);
            }
        }

        //循环动画
        if (conf.m_Start2 > 0 && conf.m_End2 > 0)
        {
            CfgDef.ActionInfo tempInfo = new CfgDef.ActionInfo();
            tempInfo.m_Frame = conf.m_Frame2;
            tempInfo.m_Start = conf.m_Start2;
            tempInfo.m_End = conf.m_End2;
            tempInfo.m_SS = conf.m_SS2;
            tempInfo.m_SE = conf.m_SE2;
            tempInfo.m_Time = conf.m_Time2;

            DoShowAni(ResourceB, MoveObj, tempInfo,endpos, true);

            if (bOnSend && mOtherRoleInfo != null)
            {
                // The loop phase adds its m_Time2 delay; e.g. frames 10 to 20 at 10 fps plus 0.5
                // gives 1.5 seconds, kept if longer than the start phase.
                if (((float)(tempInfo.m_End - tempInfo.m_Start) * 1.0f / (float)tempInfo.m_Frame) + tempInfo.m_Time > fTempTime)
                {
                    fTempTime = ((float)(tempInfo.m_End - tempInfo.m_Start) * 1.0f / (float)tempInfo.m_Frame) + tempInfo.m_Time;
                }
            }
        }

        //结束动画
        if (conf.m_Start3 > 0)
        {
            // The end phase needs only Start3 > 0, runs with m_End -1, and snaps MoveObj to endpos
            // first so its clone starts there.
            CfgDef.ActionInfo tempInfo = new CfgDef.ActionInfo();
            tempInfo.m_Frame = conf.m_Frame3;
            tempInfo.m_Start = conf.m_Start3;
            tempInfo.m_End = -1;
            tempInfo.m_SS = conf.m_SS3;
            tempInfo.m_SE = conf.m_SE3;
            tempInfo.m_Time = conf.m_Time3;
            MoveObj.transform.localPosition = endpos;
            DoShowAni(ResourceB, MoveObj, tempInfo, endpos);

            if (bOnSend && mOtherRoleInfo != null)
            {
                int iCount = -1;

                // The end phase's length comes from the sprite count in ResourceB's atlas; with no
                // atlas iCount stays -1 and the phase adds no time.
                UIAtlas tempAtlas = ResourceB.GetComponentInChildren<UIAtlas>();
                if (tempAtlas != null)
                {
                    iCount = tempAtlas.spriteList.Count;
                }

                if (iCount > tempInfo.m_Start)
                {
                    // E.g. 30 sprites, start 20, 10 fps and 1 second delay gives 2 seconds.
                    if (((float)(iCount - tempInfo.m_Start) * 1.0f / (float)tempInfo.m_Frame) + tempInfo.m_Time > fTempTime)
                    {
                        fTempTime = ((float)(iCount - tempInfo.m_Start) * 1.0f / (float)tempInfo.m_Frame) + tempInfo.m_Time;
                    }
                }
            }
        }

        // CancelInvoke before Invoke means overlapping actions restore alpha only after the latest
        // one ends.
        if (bOnSend && mOtherRoleInfo != null && fTempTime > 0f)
        {
            mOtherRoleInfo.SetAplha(0.7f);
            CancelInvoke("ReSetOtherInfoAplha");
            Invoke("ReSetOtherInfoAplha", fTempTime);
        }

        // The originals can go because DoShowAni worked on clones of both objects.
        ResourceB.SetActive(false);
        GameObject.Destroy(ResourceB);
        MoveObj.SetActive(false);
        GameObject.Destroy(MoveObj);
    }

    public void ReSetOtherInfoAplha()
    {
        if (mOtherRoleInfo != null)
        {
            mOtherRoleInfo.SetAplha(1.0f);
        }
    }

    /// <summary>
    /// Clones the resource and the moving sprite, bails out and destroys clones unless the resource
    /// holds a UIAtlas and the sprite clone has a UISprite, then drives a PokerAction on the sprite
    /// clone.
    /// </summary>
    private void DoShowAni(GameObject goDestory, GameObject MoveObj, CfgDef.ActionInfo conf,Vector3 endpos, bool bMove = false)
    {
        GameObject newPokerAction = GameObject.Instantiate(goDestory) as GameObject;
        UIAtlas tempAtlas = newPokerAction.GetComponentInChildren<UIAtlas>();
        if (tempAtlas == null)
        {
            newPokerAction.SetActive(false);
            GameObject.Destroy(newPokerAction);
            return;
        }

        GameObject newMoveObj = GameObject.Instantiate(MoveObj) as GameObject;
        // The sprite clone is placed under the same parent with the same local transform as
        // MoveObj.
        newMoveObj.transform.parent = MoveObj.transform.parent.transform;
        newMoveObj.transform.localPosition = MoveObj.transform.localPosition;
        newMoveObj.transform.localRotation = MoveObj.transform.localRotation;
        newMoveObj.transform.localScale = MoveObj.transform.localScale;

        UISprite tempSprite = newMoveObj.GetComponent<UISprite>();
        if (tempSprite == null)
        {
            newPokerAction.SetActive(false);
            GameObject.Destroy(newPokerAction);
            newMoveObj.SetActive(false);
            GameObject.Destroy(newMoveObj);
            return;
        }

        // Both clones are tracked in lstTempActionRes only after both checks pass.
        lstTempActionRes.Add(newPokerAction);
        lstTempActionRes.Add(newMoveObj);
        tempSprite.atlas = tempAtlas;
        // Playback starts from the sprite named "1" in the resource's atlas.
        tempSprite.spriteName = "1";

        // Reuses an existing PokerAction on the clone or adds one.
        PokerAction resAction = newMoveObj.GetComponent<PokerAction>();
        if (resAction == null)
        {
            resAction = newMoveObj.AddComponent<PokerAction>();
        }

        if (resAction != null)
        {
            resAction.Framerate = conf.m_Frame;
            resAction.iStart = conf.m_Start;
            resAction.iEnd = conf.m_End;
            resAction.fStartScale = conf.m_SS;
            resAction.fEndScale = conf.m_SE;
            // The action is handed the resource clone as GoDestoty.
            resAction.GoDestoty = newPokerAction;
            resAction.fStart = conf.m_Time;

            // Only the looping phase gets an end position to move toward.
            if (bMove)
            {
                resAction.v3EndPos = endpos;
            }

            resAction.Play(bMove);
        }
        else
        {
            newPokerAction.SetActive(false);
            GameObject.Destroy(newPokerAction);
            newMoveObj.SetActive(false);
            GameObject.Destroy(newMoveObj);
        }
    }

    /// <summary>
    /// SNG matches use GameMgr's main-role position; cash tables use RoomMgr; -1 means not seated
    /// in both.
    /// </summary>
    private bool IsMainRoleSitDown()
    {
        if (bSNG)
        {
            return Singleton<GameMgr>.Instance.iGetCurMainRolePosID != -1;
        }

        return Singleton<RoomMgr>.Instance.PlayerMainIsSitDown() != -1;
    }

    /// <summary>
    /// Resets per-hand state; StopCoroutine by string only stops coroutines started with the same
    /// string name.
    /// </summary>
    private void InitOnEveryTurn()
    {
        StopCoroutine("OnGameEnd");
        StopCoroutine("OnGameEndInSng");
        StopCoroutine("OnEndFlop");
        StopCoroutine("OnCollectBetEnd");
        StopCoroutine("OnGetAnteEnd");
        StopCoroutine("ShowSBBlind");
        StopCoroutine("ShowIsRes");

        AvatarUtility.StopGameAnmi(true);
        CloseITTips();

        if (goDeuceSevenAni)
        {
            goDeuceSevenAni.SetActive(false);
        }

        // Passes true so the screen lock setting is restored when a rub popup was open.
        CloseRubPokerUI(true);

        goCheckNextPokers.SetActive(false);
        goWhoWangCheck.SetActive(false);
        goWho1.SetActive(false);
        goWho2.SetActive(false);
        goWho3.SetActive(false);

        isEndAniDoind = false;
        // Clearing mISInfo and isEndAniDoind drops end-of-hand data so the next hand starts
        // without it.
        mISInfo = null;

        mCommunityPockers.SetAllPokersEnable();
        mCommunityPockers.HideAllPokers();

        // Resets tint on both hold'em and all four Omaha card slots of every seat, then on the
        // main seat.
        foreach (PlayerItem item in arrPlayerItem)
        {
            item.mPlayerInfo.mShowPockers.spPoker1.color = Color.white;
            item.mPlayerInfo.mShowPockers.spPoker2.color = Color.white;
            item.mPlayerInfo.mShowPockers.spOmahaPoker1.color = Color.white;
            item.mPlayerInfo.mShowPockers.spOmahaPoker2.color = Color.white;
            item.mPlayerInfo.mShowPockers.spOmahaPoker3.color = Color.white;
            item.mPlayerInfo.mShowPockers.spOmahaPoker4.color = Color.white;
        }

        mMainRoleItem.mPlayerInfo.mShowPockers.spPoker1.color = Color.white;
        mMainRoleItem.mPlayerInfo.mShowPockers.spPoker2.color = Color.white;
        mMainRoleItem.mPlayerInfo.mShowPockers.spOmahaPoker1.color = Color.white;
        mMainRoleItem.mPlayerInfo.mShowPockers.spOmahaPoker2.color = Color.white;
        mMainRoleItem.mPlayerInfo.mShowPockers.spOmahaPoker3.color = Color.white;
        mMainRoleItem.mPlayerInfo.mShowPockers.spOmahaPoker4.color = Color.white;

        mTempWinTips = null;
        UpdateStraddleInfo();
    }

    /// <summary>
    /// Button label priority: no money, then note-create, then confirm. In note-create mode a
    /// 10-second cooldown runs from iLastAddBetTime; e.g. last 100, now 104 shows "6s".
    /// </summary>
    private void RushSendBtnStatus()
    {
        // Any running countdown is stopped before the state is chosen again, so repeated calls
        // never stack timers.
        CancelInvoke("RushBuyBetCD");
        if (isNoMoney)
        {
            lbBtnSureText.text = StringUtility.Localize(10000141, "购买金币");
        }
        else if (isNoteCreate)
        {
            lbBtnSureText.text = StringUtility.Localize(10000142, "申请");
            bool bInCD = iLastAddBetTime + 10 > Singleton<ServerTime>.Instance.CurServerTime;
            if (bInCD)
            {
                // Ticks once per second through RushBuyBetCD until the cooldown ends.
                InvokeRepeating("RushBuyBetCD", 1f, 1f);
                lbBtnSureText.text = StringUtility.Localize(20000256, "倒计时：") + (iLastAddBetTime + 10 - Singleton<ServerTime>.Instance.CurServerTime) + "s";
            }
        }
        else
        {
            lbBtnSureText.text = StringUtility.Localize(10000085, "确定");
        }
    }

    /// <summary>
    /// On each tick it redraws the remaining seconds; once elapsed it stops itself and calls
    /// OnBuyBetChange.
    /// </summary>
    public void RushBuyBetCD()
    {
        if (iLastAddBetTime + 10 > Singleton<ServerTime>.Instance.CurServerTime)
        {
            lbBtnSureText.text = StringUtility.Localize(20000256, "倒计时：") + (iLastAddBetTime + 10 - Singleton<ServerTime>.Instance.CurServerTime) + "s";
        }
        else
        {
            CancelInvoke("RushBuyBetCD");
            OnBuyBetChange();
        }
    }

    /// <summary>
    /// Refreshes quick-raise buttons on the landscape or portrait panel, only when that panel is
    /// active and the main role is acting.
    /// </summary>
    public void NoteChangeAdd()
    {
        if (s_bScreenH)
        {
            if (mPlayeRiseInfo.isActiveAndEnabled && Singleton<RoomMgr>.Instance.isMainRoleOper())
            {
                mPlayeRiseInfo.ChangeQuickBtnInfo(s_bScreenH);
            }
        }
        else
        {
            if (mPlayeRiseInfoV.isActiveAndEnabled && Singleton<RoomMgr>.Instance.isMainRoleOper())
            {
                mPlayeRiseInfoV.ChangeQuickBtnInfo(s_bScreenH);
            }
        }
    }

    /// <summary>
    /// Redraws room info only while that panel is open.
    /// </summary>
    public void RushTableInfo()
    {
        if (mRoomInfoItem != null && mRoomInfoItem.isOpened)
        {
            mRoomInfoItem.ShowInfo(false);
        }
    }

    /// <summary>
    /// Clears the field so later calls do nothing; the screen lock is restored only when a popup
    /// was actually closed.
    /// </summary>
    public void CloseRubPokerUI(bool bReSetScreen = true)
    {
        if (mRuPokerItem != null)
        {
            mRuPokerItem.OnClose();
            mRuPokerItem = null;
            if (bReSetScreen)
            {
                SetScreenLocked(s_bScreenLocked);
            }
        }
    }

    /// <summary>
    /// Each seat decides for itself whether the id applies to it.
    /// </summary>
    public void ChangePlayerHeadStatus(int iPlayerID)
    {
        foreach (PlayerItem item in arrPlayerItem)
        {
            item.ChangeOnGamePlayerHead(iPlayerID);
        }
    }

    public void HideOtherTalkGameObject()
    {
        goLookerTalk.SetActive(false);
    }

    #region SNG

    /// <summary>
    /// Fills SNG table info: back-to-table button, room labels, periodic player-list refresh,
    /// header layout, blinds, time and match-start countdown.
    /// </summary>
    private void SetSngTableInfo(bool bInit)
    {
        iRiaseTime = -1;

        if (goBackToMyTable && spBackToMyTableBg)
        {
            // The back button shows only when the player owns a table and is viewing a different
            // one.
            if (Singleton<GameMgr>.Instance.GetMyTableID != -1
                && Singleton<GameMgr>.Instance.GetMyTableID != Singleton<GameMgr>.Instance.GetCurInTableID)
            {
                goBackToMyTable.SetActive(true);
                spBackToMyTableBg.gameObject.SetActive(false);
            }
            else
            {
                goBackToMyTable.SetActive(false);
            }
        }


        RushDelaySignInStatus();


        mCountDown.gameObject.SetActive(false);
        GameProtocol.GameBaseInfo_Match tempInfo = Singleton<GameMgr>.Instance.GetCurGameBaseInfo;
        GameProtocol.GameOptions_Match tempGameOption = Singleton<GameMgr>.Instance.GetCurGameOptions;
        GameProtocol.TableInfo mTableInfo = Singleton<GameMgr>.Instance.GetCurTableInfo;
        GameProtocol.GameProcessInfo_Match tempProcessInfo = Singleton<GameMgr>.Instance.GetCurProcessInfo;

        lbInsurance.text = string.Empty;
        spSngUpTimeBG.transform.parent.gameObject.SetActive(true);



        // If any of the four match records is missing, the labels are cleared and nothing else is
        // set up; the countdown is already hidden.
        if (tempInfo == null || tempGameOption == null || mTableInfo == null || tempProcessInfo == null)
        {
            lbRoomNum.text = string.Empty;
            lbRoomSet.text = string.Empty;
            lbRoomName.text = string.Empty;
            return;
        }

        if (tempInfo.club_info != null)
        {
            lbRoomNum.text = "- " + tempInfo.club_info.club_name + " -";
        }
        else
        {
            lbRoomNum.text = StringUtility.Localize(21000054, "邀请码:") + " " + Singleton<GameMgr>.Instance.GetCurGameInvitation;
        }

        lbRoomName.text = tempGameOption.game_name;

        bWaitDateRes = false;

        // The 70-second player-list refresh restarts only when the player owns a table.
        CancelInvoke("SeqRushPlayerList");
        
        if (Singleton<GameMgr>.Instance.GetMyTableID != -1)
        {
            InvokeRepeating("SeqRushPlayerList", 70, 70);
        }



        RusnCurPlayerMainRank();


        // Positions are reset on rotation only after the first call, since the first call lays
        // them out below.
        bReSetPosOnRoate = !bInit;


        if (bInit)
        {
            float topAd = 10f;
            float lbNumWidth = lbRoomNum.width;
            float lbRoomNameWidth = lbRoomName.width;
            float spSngUpTimeBGWidth = spSngUpTimeBG.width;

            // Centers name, room number and up-time group with 10-unit gaps; e.g. widths 200, 100,
            // 80 give half-width 200, name at -100, number at 60, up-time at 160.
            float totaldis = (lbRoomNameWidth + lbNumWidth + spSngUpTimeBGWidth + 2 * topAd) / 2;
            lbRoomName.transform.localPosition = new Vector3(-totaldis + lbRoomNameWidth / 2, lbRoomName.transform.localPosition.y, 0);
            lbRoomNum.transform.localPosition = new Vector3(-totaldis + lbRoomNameWidth + lbNumWidth / 2 + topAd, lbRoomNum.transform.localPosition.y, 0);


            spSngUpTimeBG.transform.parent.transform.localPosition = new Vector3(totaldis - spSngUpTimeBGWidth / 2, spSngUpTimeBG.transform.parent.transform.localPosition.y, 0);
        }

        spCurLevelBG.gameObject.SetActive(true);
        spNextLevelBG.gameObject.SetActive(true);
        lbCurLevel.gameObject.SetActive(true);
        lbNextLevel.gameObject.SetActive(true);

        RushTableBlindDis(mTableInfo, tempGameOption, bInit);
        RushTableTimeDis();

        // A positive gap between match start and server time shows the start countdown.
        int timeProcess = tempProcessInfo.start_t - Singleton<ServerTime>.Instance.CurServerTime;

        if (timeProcess > 0)
        {
            mCountDown.gameObject.SetActive(true);
            mCountDown.StartCountDown(StringUtility.Localize(21000113, "赛事开始倒计时"), tempProcessInfo.start_t);
        }
    }

   

    #endregion SNG

    #endregion 私有函数

    /// <summary>
    /// Match creators can always speak; others need ban 0, speaking open and game voice on. When
    /// disabled, the mark shows if speaking is closed (text hidden) or ban is 1 (text shown);
    /// otherwise the mark stays hidden.
    /// </summary>
    private void RushTalkBtnStatus()
    {
        if (AvatarUtility.MainRoleIsSngCreater())
        {
            btnSpeak.isEnabled = true;
            spSpeakMark.gameObject.SetActive(false);
            if (goSpeakText)
            {
                goSpeakText.SetActive(false);
            }
            return;
        }

        int iTempBan = 0;
        if (Singleton<GameMgr>.Instance.GetMainRoleInfo != null)
        {
            // Without main role info the ban defaults to 0.
            iTempBan = Singleton<GameMgr>.Instance.GetMainRoleInfo.m_iCurBan;
        }

        if (iTempBan == 0
            && Singleton<GameMgr>.Instance.GetCurSpeekStatus
            && Singleton<GameAudio>.Instance.bGameVoiceOn)
        {
            btnSpeak.isEnabled = true;
            spSpeakMark.gameObject.SetActive(false);
        }
        else
        {
            btnSpeak.isEnabled = false;
            spSpeakMark.gameObject.SetActive(false);

            if (!Singleton<GameMgr>.Instance.GetCurSpeekStatus)
            {
                spSpeakMark.gameObject.SetActive(true);
                if (goSpeakText)
                {
                    goSpeakText.SetActive(false);
                }
            }
            else if (iTempBan == 1)
            {
                spSpeakMark.gameObject.SetActive(true);
                if (goSpeakText)
                {
                    goSpeakText.SetActive(true);
                }
            }
        }
    }
}
