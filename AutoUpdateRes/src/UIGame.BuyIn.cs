/*
 * Drives the in-game chip buy-in and seating flow as one part of the UIGame form, along with the
 * player's action controls, table menus, straddle button and dealer-button animation. A seat tap
 * goes to ShowAddBet. It sends a sit-down request when the carried chips cover the table minimum
 * and otherwise opens the buy panel. The panel recomputes amount and fee through OnBuyBetChange
 * whenever the slider or wealth changes, and OnClickSureBuyBlind then buys, opens the shop, or
 * asks to raise the total buy-in cap. When a cap change arrives, RushMainRoleMaxBuy uses the
 * iAppPostion/iBuyBet pair stored at request time to offer an immediate sit-down. Cash tables read
 * seat state from RoomMgr and match (bSNG) tables from GameMgr, and several methods are reached by
 * name through Invoke and message box callbacks.
 */
using System;
using System.Collections.Generic;

using GameProtocol;
using UnityEngine;

public partial class UIGame : UIForm, FriendMgr.Listener, PlayerMain.Listener, GameMgr.Listener, RoomMgr.Listener
{
    //初始化玩家的位置
    public void ShowAddBet(int mSeatidx)
    {
        // Bit value 2 of the player's ban flags blocks sitting; when it is set the ban message is
        // shown and nothing is sent, whatever seat was tapped.
        if ((Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.ban & 2) > 0)
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000106,"您已经被房主禁止入座"));
            return;
        }

        //友情场
        if(mSeatidx >= 0 && Singleton<RoomMgr>.Instance.PlayerMainIsSitDown() == -1)
        {
            // 检查是否可以入座
            int minBuy_jettons = Singleton<RoomMgr>.Instance.GetRoomBigBlind() + Singleton<RoomMgr>.Instance.GetCurrentRoomOptions().ante * mconf.m_BigBlind / 10000;
            // Minimum chips to sit are one big blind plus the ante scaled by mconf.m_BigBlind over
            // 10000 in integer math, plus one more big blind when straddle is on; e.g. big blind
            // 200, ante 500 and m_BigBlind 200 give 200 + 10 = 210, then 410 with straddle.
            if (Singleton<RoomMgr>.Instance.GetCurrentRoomOptions().straddle)
            {
                minBuy_jettons += Singleton<RoomMgr>.Instance.GetRoomBigBlind();
            }
            // With enough carried chips the player sits straight away without buying; otherwise
            // the buy panel opens for that seat. Nothing at all happens when mSeatidx is negative
            // or the player is already seated.
            if (Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.jetton >= minBuy_jettons)
            {
                // The GPS requirement comes from the room options; when sitting without buying it
                // is checked here, and the purchase paths check it again.
                if (mRoomOption.gps_limit)
                {
                    LocationInfo data = Singleton<GPSManager>.Instance.GetData();
                    //没有获取到GPS信息，请开启GPS功能。
                    if (data.longitude == 0f || data.latitude == 0f)
                    {
                        // A zero longitude or latitude is taken as no fix: GPS collection is
                        // restarted and the user is asked to retry, so no sit-down is sent until
                        // coordinates exist.
                        Singleton<GPSManager>.Instance.Start();
                        String stips = StringUtility.Localize(20000214, "GPS信息获取失败，请稍后再试。");
                        UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), stips, null, null);
                        return;
                    }

                    // GPS-limited rooms attach altitude, longitude and latitude to the sit-down;
                    // the return after sending keeps the plain request below from also going out.
                    GameProtocol.SitDown_Req req = new GameProtocol.SitDown_Req();
                    req.pos = mSeatidx;
                    req.gps = new GameProtocol.PositionCoord();
                    req.gps.height = data.altitude;
                    req.gps.longitude = data.longitude;
                    req.gps.latitude = data.latitude;

                    //每次同步操作都需要通知
                    UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true);
                    NetUtility.Send<GameProtocol.SitDown_Req>(req, Singleton<RoomMgr>.Instance.CurrentRoomid);
                    return;
                }

                // Rooms without the GPS limit send only the seat index.
                GameProtocol.SitDown_Req req2 = new GameProtocol.SitDown_Req();
                req2.pos = mSeatidx;
                //每次同步操作都需要通知
                UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true);
                NetUtility.Send<GameProtocol.SitDown_Req>(req2, Singleton<RoomMgr>.Instance.CurrentRoomid);
            }
            else
            {
                ShowAddBetInfo(mSeatidx);
            }
        }
    }
    //关闭购买记分牌
    public void OnClickCloseAddBet()
    {
        // Only hides the panel and clears the shown flag; the chosen amount and warning flags stay
        // until the panel opens again.
        goAddBet.SetActive(false);
        isShowAddBet = false;
    }
    //显示购买记分牌界面
    private void ShowAddBetInfo(int mPlayerPos, bool isSendBack = false)
    {
        // -1 is the value used for no seat, so a standing player's buy request from the menu opens
        // nothing.
        if(mPlayerPos== -1)
        {
            return;
        }
        // The seat is stored before the toggle check, so even a call that closes the panel
        // replaces the seat used by the next purchase.
        PlayerPosidx = mPlayerPos;
        //如果UI已经打开
        if (isShowAddBet)
        {
            // Works as a toggle: a call while the panel is open closes it instead of refreshing
            // it.
            goAddBet.SetActive(false);
            isShowAddBet = false;
            return;
        }
        goAddBet.SetActive(true);
        isShowAddBet = true;
        isSendBackMsg = isSendBack;
        //Player Info
        if (lbCurrOrMax)
        {
            // A maxbuy of -1 means no cap and is shown with the unlimited text instead of a
            // number.
            int MaxBuy_Limit = Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.maxbuy;
            int mtotal = Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.total;
            lbCurrOrMax.text = StringUtility.Localize(20000112, "当前/总带入：") + StringUtility.ToCurrency(mtotal) + "/" + ((MaxBuy_Limit == -1) ? StringUtility.Localize(20000098, "无上限") : StringUtility.ToCurrency(MaxBuy_Limit));
        }
        if (lbSelfGold)
        {
            // Wealth is read fresh from the avatar data each time the panel opens.
            lbSelfGold.text = StringUtility.Localize(20000022, "个人财富:") + StringUtility.ToCurrency(AvatarUtility.GetPlayerGold());
        }
        if (lbNoteCreaterTips)
        {
            lbNoteCreaterTips.gameObject.SetActive(false);
        }
        // Nine slider steps give positions 0, 1/8, ..., 1; the slider is set back to step 0 and
        // the labels zeroed before OnBuyBetChange recomputes them from current limits.
        sdBuyBlind.numberOfSteps = 9;
        sdBuyBlind.value = 0f;
        mBuyBetNum = 0;
        lbBuyBlindNum.text = "0";
        lbBuySChange.text = StringUtility.Localize(20000023, "服务费:") + "0";
        isNoMoney = false;
        isNoteCreate = false;
        OnBuyBetChange();
    }
    //更新游戏中自身钱的显示
    public void OnUpdateSelfGoldChange()
    {
        // Match games don't use the buy panel, so wealth changes are ignored there.
        if (bSNG)
        {
            return;
        }

        if (lbSelfGold)
        {
            lbSelfGold.text = StringUtility.Localize(20000022, "个人财富:") + StringUtility.ToCurrency(AvatarUtility.GetPlayerGold());
        }
        // Rerunning the checks lets a wealth change clear or set the not-enough-money state while
        // the panel is open.
        OnBuyBetChange();
    }
    //当购买价格改变的时候
    public void OnBuyBetChange()
    {
        float mBuyValue = sdBuyBlind.value;
        int mStepNum = sdBuyBlind.numberOfSteps;
        int mStep = 0;
        // Maps the slider value back to a step index by comparing it with i/(steps-1) for each
        // step; with 9 steps a value of 0.5 matches i = 4. A value that matches no step within
        // 1e-7 leaves mStep at 0.
        for (int i = 0; i < mStepNum; i++)
        {
            float mCur = (float)i * 1f / (((float)mStepNum - 1) * 1f);
            if (Mathf.Abs(mBuyValue - mCur) < 1e-7)
            {
                mStep = i;
                break;
            }
        }
        // The room's small_buy divided by 50 shifts every step up, and each step is worth one
        // minimum buy unit; e.g. small_buy 100 adds 2, so step 4 becomes 6, and with a minimum buy
        // of 2000 the amount is 12000.
        mStep += (mRoomOption.small_buy / 50);
        mBuyBetNum = mStep * Singleton<RoomMgr>.Instance.GetMinBuyBlind();
        // The service fee comes from the buy-cost table for that amount and is added to the amount
        // in the wealth check below.
        long mSChange = Singleton<ConfBuyBlindCost>.Instance.GetBuyCost(mBuyBetNum);
        lbBuyBlindNum.text = StringUtility.ToCurrency(mBuyBetNum);
        lbBuySChange.text = StringUtility.Localize(20000023, "服务费:") + StringUtility.ToCurrency(mSChange);

        // All warning state is reset first, so each call starts with no warning and only the first
        // failing check below sets one.
        isNoMoney = false;
        isNoteCreate = false;
        lbNoteCreaterTips.gameObject.SetActive(false);
        btnSureBuy.isEnabled = true;
        mChangeMax = 0;
        //判断是否购买筹码超过自身财富
        if (AvatarUtility.GetPlayerGold() < mBuyBetNum + mSChange)
        {
            // Too little wealth leaves the confirm button enabled; with isNoMoney set,
            // OnClickSureBuyBlind opens the shop instead of buying.
            isNoMoney = true;
            lbNoteCreaterTips.gameObject.SetActive(true);
            lbNoteCreaterTips.text = StringUtility.Localize(20000025, "个人财富不足，不能购买");
            lbNoteCreaterTips.color = new Color(0.90196078f, 0.31764706f, 0.31764706f);
            RushSendBtnStatus();
            return;
        }

        //判断是否当前带入大于最大带入
        int mCanBuy = AvatarUtility.GetPlayerCanBuyInRoom(Singleton<RoomMgr>.Instance.CurrentRoomid);
        // -1 from GetPlayerCanBuyInRoom means no carry limit; above the limit the button is
        // disabled and no flag is set, so a click can't happen.
        if (mCanBuy != -1 && mBuyBetNum > mCanBuy)
        {
            lbNoteCreaterTips.gameObject.SetActive(true);
            lbNoteCreaterTips.text = StringUtility.Localize(20000050, "超过最大携带不能购买");
            btnSureBuy.isEnabled = false;
            RushSendBtnStatus();
            return;
        }

        //判断是否总带入不足
        int mHowMuchToMax = AvatarUtility.GetHowMuchToMaxBuy(Singleton<RoomMgr>.Instance.CurrentRoomid);
        // When the amount exceeds what is left under the total buy-in cap (-1 meaning no cap), the
        // confirm turns into a cap-raise request instead of a purchase.
        if (mHowMuchToMax != -1 && mBuyBetNum > mHowMuchToMax)
        {
            isNoteCreate = true;
            // The requested cap is the current maxbuy plus the excess; e.g. maxbuy 20000 with 5000
            // left and an amount of 12000 asks for 20000 + 7000 = 27000.
            mChangeMax = Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.maxbuy + (mBuyBetNum - mHowMuchToMax);
            lbNoteCreaterTips.gameObject.SetActive(true);
            lbNoteCreaterTips.text = StringUtility.Localize(20000024, "超过最大买入筹码，将通知房主确认，房主确认后才会购买筹码");
            spBuySliderPic.color = new Color(0.90196078f, 0.31764706f, 0.31764706f);
            //增加提升总带入按钮屏蔽10秒的功能
            bool ispber = ((iLastAddBetTime + 10) > Singleton<ServerTime>.Instance.CurServerTime);
            // The button stays disabled for 10 seconds of server time after the last request; with
            // the last request at 1000 and now 1005, 1010 > 1005 keeps it off.
            btnSureBuy.isEnabled = !ispber;
        }
        else
        {
            //不提示颜色
            spBuySliderPic.color = mInitColor;
        }
        // RushSendBtnStatus runs on every way out of this method, after the button state is
        // settled.
        RushSendBtnStatus();
    }
    //确认购买筹码按钮
    public void OnClickSureBuyBlind()
    {
        if (isNoMoney)
        {
            OnClickShopInGame();
            return;
        }

        // The panel closes before any request, on the cap-raise path as well.
        OnClickCloseAddBet();
        if (isNoteCreate)
        {
            // Only a player not yet seated has the seat and amount remembered; RushMainRoleMaxBuy
            // later uses them to offer sitting down with that amount once the cap changes.
            if (Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.position == -1)
            {
                this.iAppPostion = this.PlayerPosidx;
                this.iBuyBet = this.mBuyBetNum;
            }
            GameProtocol.ApplyMaxBuy_Req req = new GameProtocol.ApplyMaxBuy_Req();
            // Only the new cap is sent; no chips are bought on this path.
            req.newMax = mChangeMax;
            //每次同步操作都需要通知
            UIWaitBlock.ShowUI(StringUtility.Localize(20000110, "提升总带入..."), 8f, true);
            NetUtility.Send<GameProtocol.ApplyMaxBuy_Req>(req, Singleton<RoomMgr>.Instance.CurrentRoomid);
            // Stamping the server time here drives the 10-second lockout in OnBuyBetChange.
            iLastAddBetTime = Singleton<ServerTime>.Instance.CurServerTime;
            return;
        }

        if (mRoomOption.gps_limit)
        {
            LocationInfo data = Singleton<GPSManager>.Instance.GetData();
            //没有获取到GPS信息，请开启GPS功能。
            if (data.longitude == 0f || data.latitude == 0f)
            {
                // Same zero-coordinate test as in ShowAddBet; the panel is already closed here, so
                // the user has to reopen it after a fix.
                Singleton<GPSManager>.Instance.Start();
                String stips = StringUtility.Localize(20000214, "GPS信息获取失败，请稍后再试。");
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), stips, null, null);
                return;
            }

            // The purchase carries the amount, the seat stored when the panel opened and, in GPS
            // rooms, the coordinates.
            GameProtocol.BuyJettons_Req req = new GameProtocol.BuyJettons_Req();
            req.num = mBuyBetNum;
            req.position = PlayerPosidx;
            req.gps = new GameProtocol.PositionCoord();
            req.gps.height = data.altitude;
            req.gps.longitude = data.longitude;
            req.gps.latitude = data.latitude;

            //每次同步操作都需要通知
            UIWaitBlock.ShowUI(StringUtility.Localize(20000035, "购买筹码..."), 8f, true);
            NetUtility.Send<GameProtocol.BuyJettons_Req>(req, Singleton<RoomMgr>.Instance.CurrentRoomid);
            iLastAddBetTime = Singleton<ServerTime>.Instance.CurServerTime;
            return;
        }

        GameProtocol.BuyJettons_Req req2 = new GameProtocol.BuyJettons_Req();
        req2.num = mBuyBetNum;
        req2.position = PlayerPosidx;
        //每次同步操作都需要通知
        UIWaitBlock.ShowUI(StringUtility.Localize(20000035, "购买筹码..."), 8f, true);
        NetUtility.Send<GameProtocol.BuyJettons_Req>(req2, Singleton<RoomMgr>.Instance.CurrentRoomid);
        iLastAddBetTime = Singleton<ServerTime>.Instance.CurServerTime;
    }
    //打开商城
    public void OnClickShopInGame()
    {
        UIFormManager.OpenForm<UIShopInGame>(UILayerType.LATER_UP,
            UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none,
            UIAnchorType.CENTER, true, "UIShopInGame", false, "UIGame");
    }
    //清理临时数据
    public void CleanUIGameTempDate() 
    {
        // -1 in both fields means no cap-raise sit-down is pending; RushMainRoleMaxBuy acts only
        // when both differ from -1.
        this.iAppPostion = -1;
        this.iBuyBet = -1;
    }
    //玩家自己sitdown
    private void OnMainPlaySitDown(int mposition, bool IsRusState, GameProtocol.PosInfo mPosInfo, bool isOmaha)
    {
        //这时候将自己的arry players设false.并打开主页面
        if (arrPlayerItem != null && arrPlayerItem.Length >= 1)
        {
            //更新信息
            this.arrPlayerItem[0].mPlayerInfo.mIdx = mposition;
            // Slot 0 of arrPlayerItem holds the local player; it takes the server seat index,
            // which the client-slot conversions in this class use as the reference seat. Nothing
            // happens when the array is null or empty.
            this.arrPlayerItem[0].isOmahaGame = isOmaha;
            this.arrPlayerItem[0].mPlayerInfo.isSng = false;
            this.arrPlayerItem[0].HideGameObject(false);

            //打开
            this.mMainRoleItem.gameObject.SetActive(true);
            this.mMainRoleItem.isOmahaGame = isOmaha;
            // The main role panel is activated before MainRoleSitDown receives the seat info and
            // IsRusState flag.
            this.mMainRoleItem.MainRoleSitDown(IsRusState, mPosInfo);

            goExpression.SetActive(true);
        }
    }
    //打开加注menu
    private void ShowRaiseInfo()
    {
        // Also reached through Invoke and CancelInvoke by the string "ShowRaiseInfo", so the
        // method name must match those strings.
        PRI_SetActive(true);
        MainRoleRaise();
    }
    //关闭加注menu
    private void HiedeRaiseInfo()
    {
        PRI_SetActive(false);
    }
    //当有人加注的时候检查并更新首页加注操作
    public void UpdatePlayerAddRaiseInfo(CfgDef.OperEventInfo eventinfo)
    {
        // Cancelling first drops a delayed ShowRaiseInfo from an earlier event, so controls hidden
        // by this event can't reappear half a second later.
        this.CancelInvoke("ShowRaiseInfo");
        if (bSNG)
        {
            // Match games take the local seat and its status from GameMgr; a seat of -1 or missing
            // seat info hides the controls.
            if (Singleton<GameMgr>.Instance.iGetCurMainRolePosID == -1)
            {
                HiedeRaiseInfo();
                return;
            }


            GameProtocol.PosInfo_Match TempPosInfo = Singleton<GameMgr>.Instance.GetMainRolePosInfo;
            if (TempPosInfo == null)
            {
                HiedeRaiseInfo();
                return;
            }

            // In match mode, controls are shown only while the seat status is
            // PSM_IN_THE_GAME. Every other status hides them.
            if (TempPosInfo.pos_status == GameProtocol.PosStatus_Match.PSM_IN_THE_GAME)
            {
                // On the main role's own turn the action controls appear, 0.5 seconds later when
                // the event is marked delayed; an event for another player shows the pre-action
                // check group instead.
                if (eventinfo.isMainRole)
                {
                    if (eventinfo.isDelay)
                    {
                        //主角色 延迟等待播完更新动画
                        this.Invoke("ShowRaiseInfo", 0.5f);
                    }
                    else
                    {
                        ShowRaiseInfo();
                    }
                }
                else
                {
                    //托管显示 ta点了自己这里显示个不点自己显示个可以看牌的时间，超时进行弃牌
                    ShowAutoInfo();
                }
            }
            else
            {
                HiedeRaiseInfo();
            }
        }
        else
        {
            //查看自己坐的下标
            int mPlayerPosIdx = Singleton<RoomMgr>.Instance.PlayerMainIsSitDown();
            // Cash tables use RoomMgr: controls appear only for a seated player whose role is
            // playing and who is not all in, and every other case hides them.
            if (mPlayerPosIdx == -1)
            {
                HiedeRaiseInfo();
                return;
            }
            //获取身上的状态
            GameProtocol.PosInfo mPosInfo = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(mPlayerPosIdx);
            if (mPosInfo == null)
            {
                HiedeRaiseInfo();
                return;
            }

            //检查自己是活动的同时未下注的情况下按钮亮
            if (mPosInfo.roleStatus == GameProtocol.RoleStatus.ROLE_PLAYING && mPosInfo.isallin == false)
            {
                if (eventinfo.isMainRole)
                {
                    if (eventinfo.isDelay)
                    {
                        //主角色 延迟等待播完更新动画
                        this.Invoke("ShowRaiseInfo", 0.5f);
                    }
                    else
                    {
                        ShowRaiseInfo();
                    }
                }
                else
                {
                    //托管显示 ta点了自己这里显示个不点自己显示个可以看牌的时间，超时进行弃牌
                    ShowAutoInfo();
                }
            }
            else
            {
                HiedeRaiseInfo();
            }
        }


    }
    //显示托管操作
    private void ShowAutoInfo()
    {
        // Same panel as the action controls, switched to its check group.
        PRI_SetActive(true);
        PRI_ShowCheckGroup();
    }
    //主角色的raiseOerion
    private void MainRoleRaise()
    {
        PRI_ShowCtrlGroup(false);
    }
    //显示公共牌信息
    public void UpdateCommunityPockers(bool isShow, int iValue, GameProtocol.DealEnum mType, bool isShowAnimtion, bool isCheckNext = false)
    {
        // Hiding returns before UpdateInfo, so the cards keep their last values until shown again.
        if (!isShow)
        {
            mCommunityPockers.gameObject.SetActive(false);
            return;
        }

        mCommunityPockers.gameObject.SetActive(true);
        mCommunityPockers.UpdateInfo(iValue, mType, isShowAnimtion, isCheckNext);
    }
    //显示flop信息
    public void ShowFlop(List<int> mcards, bool isShowAnimtion, bool isCheckNext = false)
    {
        // Only a list of exactly three cards is shown; anything else, null included, is ignored
        // and the cards are left as they were.
        if (mcards == null || mcards.Count != 3)
        {
            return;
        }
        mCommunityPockers.gameObject.SetActive(true);
        mCommunityPockers.ShowFlop(mcards, TagDef.fAniFlopTime, isShowAnimtion, isCheckNext);
    }
    //边池信息
    private void UpdatePotInfo(List<int> mAllPotInfo)
    {
        // The truth test skips the update when there is no pot item.
        if (mPotItem)
        {
            mPotItem.UpdateInfo(mAllPotInfo);
        }
    }
    //关于游戏第二层菜单按钮的监听
    public void MeuaItemOpertion(CfgDef.MeuaOper moper)
    {
        switch (moper)
        {
            case CfgDef.MeuaOper.STANDUP://站起
                // Stand, keep-place and cash-table exit all send OperOption_Req with only the type
                // set, after raising the wait block.
                UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true);
                GameProtocol.OperOption_Req mReq = new GameProtocol.OperOption_Req();
                mReq.type = OptionType.STAND;
                NetUtility.Send<GameProtocol.OperOption_Req>(mReq, Singleton<RoomMgr>.Instance.CurrentRoomid);

                break;
            case CfgDef.MeuaOper.BUYBET://购买记分牌
                // Uses the player's own seat; when not seated the -1 makes ShowAddBetInfo return
                // without opening.
                ShowAddBetInfo(Singleton<RoomMgr>.Instance.PlayerMainIsSitDown());
                break;
            case CfgDef.MeuaOper.BWLZ:
                //每次同步操作都需要通知
                UIWaitBlock.ShowUI(StringUtility.Localize(20000037,"同步操作中..."), 8f, true);
                GameProtocol.OperOption_Req mReq_Sitout = new GameProtocol.OperOption_Req();
                mReq_Sitout.type = OptionType.KEEP_PLACE;
                NetUtility.Send<GameProtocol.OperOption_Req>(mReq_Sitout, Singleton<RoomMgr>.Instance.CurrentRoomid);
                break;
            case CfgDef.MeuaOper.EXITGAME:
                if (bSNG)
                {
                    // Match exit sends the quit request with the game id, records the playing
                    // flag, clears game data and closes the form at once, with no wait block.
                    GameProtocol.QuitMatch_Req req = new GameProtocol.QuitMatch_Req();
                    NetUtility.Send<GameProtocol.QuitMatch_Req>(req, Singleton<GameMgr>.Instance.GetCurGameIDX, 2);
                    Singleton<GameMgr>.Instance.ReCordCurPlayingFlag();
                    Singleton<GameMgr>.Instance.ClearGameDate();
                    this.OnClose();
                }
                else
                {
                    //每次同步操作都需要通知
                    UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true);
                    GameProtocol.OperOption_Req mReq_Exit = new GameProtocol.OperOption_Req();
                    mReq_Exit.type = OptionType.EXIT;
                    NetUtility.Send<GameProtocol.OperOption_Req>(mReq_Exit, Singleton<RoomMgr>.Instance.CurrentRoomid);
                }
                break;
            case CfgDef.MeuaOper.JIESAN:
                //每次同步操作都需要通知
                UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true);
                // House-owner close-down of the room, sent with only the operation set.
                GameProtocol.HouseOwnerOper_Req ownerreq = new GameProtocol.HouseOwnerOper_Req();
                ownerreq.oper = GameProtocol.OperTypeByHouseOwner.CLOSE_DOWN;
                NetUtility.Send<GameProtocol.HouseOwnerOper_Req>(ownerreq, Singleton<RoomMgr>.Instance.CurrentRoomid);
                break;
            default:
                break;
        }
    }
    //检查并重置cd
    public void InitCdInfo(int idx)
    {
        // The server seat is turned into a client slot relative to the local seat in
        // arrPlayerItem[0]; if that slot is the one currently acting, the add-time button is
        // hidden and the acting slot reset to -1.
        int mClientPosIdx = -1;
        if (bSNG)
        {
            mClientPosIdx = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, idx);
        }
        else
        {
            mClientPosIdx = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, idx);
        }

        if (mCurrentOperPosIDX == mClientPosIdx)
        {
            goAddTime.SetActive(false);
            mCurrentOperPosIDX = -1;
        }
    }
    //打开房间信息
    public void OnClickRoomInfo()
    {
        // Any open room info form is closed before a new one opens, so mRoomInfoItem holds at most
        // one.
        if (mRoomInfoItem != null)
        {
            mRoomInfoItem.OnClose();
        }
        mRoomInfoItem = UIFormManager.OpenForm<RoomInfoItem>(UILayerType.LATER_UP,
                UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none,
                UIAnchorType.CENTER, true, "RoomInfoItem", false, "UIGame");
        if (mRoomInfoItem != null)
        {
            mRoomInfoItem.ShowInfo(bSNG);
        }

    }
    //关闭房间信息
    private void OnCloseRoomInfo()
    {
        // Also nulls the reference, which lets RushRoomInfo skip it.
        if (mRoomInfoItem != null)
        {
            mRoomInfoItem.OnClose();
            mRoomInfoItem = null;
        }
    }
    //刷新正在开的UI
    private void RushRoomInfo()
    {
        if (mRoomInfoItem != null && mRoomInfoItem.isOpened)
        {
            mRoomInfoItem.RushStatus();
        }

        if (mRecordView.isOpen)
        {
            mRecordView.RushTime();
        }
    }
    //打开对应的玩家信息
    public void ShowOtherRoleInfo(int mid, int iTableID = -1, int iRank = -1, int iBet = -1)
    {
        // Ids of 0 or less are ignored and nothing is sent.
        if (mid <= 0)
        {
            return;
        }
        // Table, rank and bet are kept in fields rather than sent; only the role id goes in the
        // request.
        iTempRoleID = mid;
        iTempTableiID = iTableID;
        iTempRank = iRank;
        iTempBet = iBet;

        //每次同步操作都需要通知
        UIWaitBlock.ShowUI(StringUtility.Localize(20000125, "获取信息中..."), 8f, true);
        GameProtocol.GetOtherInfo_Req GetOhterInfo_Req = new GameProtocol.GetOtherInfo_Req();
        GetOhterInfo_Req.roleid = mid;
        NetUtility.Send<GameProtocol.GetOtherInfo_Req>(GetOhterInfo_Req, -1, 2);
    }
    //关闭对应的玩家信息
    private void OnCloseOtherRoleInfo()
    {
        if (mOtherRoleInfo != null)
        {
            mOtherRoleInfo.OnClose();
            mOtherRoleInfo = null;
        }
    }

    //打开review
    public void OnClickReView()
    {
        // Opening sets isOpenUI and loads review data for the current game type; closing only
        // hides the view and clears the flag.
        if (mReview)
        {
            mReview.gameObject.SetActive(true);
            mReview.isOpenUI = true;
            mReview.OnReviewDateSuccess(this.bSNG, false);
        }
    }
    //关闭review
    public void OnCloseReView()
    {
        if (mReview)
        {
            mReview.gameObject.SetActive(false);
            mReview.isOpenUI = false;
        }
    }
    //打开战绩
    public void OnClickZhanji()
    {
        if (mRecordView)
        {
            mRecordView.gameObject.SetActive(true);
            mRecordView.UpdateRecordViewInfo();
        }
    }
    //关闭战绩
    public void OnCloseZhanji()
    {
        if (mRecordView)
        {
            mRecordView.gameObject.SetActive(false);
            // Clearing isOpen stops RushRoomInfo from refreshing the record time.
            mRecordView.isOpen = false;
            mRecordView.OnHide();
        }
    }
    //打开德州新闻
    public void OnClickPokerNews()
    {
        UIPokerNews.ShowTips("UIGame", CfgDef.enumPokerNewType.Game);
    }

    //straddle部分
    private void UpdateStraddleInfo()
    {
        // Match games never show the straddle button.
        if (bSNG)
        {
            goStraddle.SetActive(false);
            return;
        }
        //大盲的位置
        int mnum = 0;
        //返回值 1:MTT 2:已加入随机 3:没加入随机
        int mret = Singleton<RoomMgr>.Instance.isShowStarddle(out mnum);
        //埋伏随机
        if (mret == 1)
        {
            //删掉
            this.goStraddle.SetActive(false);
        }
        //已加入到随机
        else if (mret == 2)
        {
            // Return code 2 (already joined) shows a disabled button, 3 (not joined) an enabled
            // one, 1 hides it, and any other code leaves it as it was. A count above 1 is
            // formatted into the label as a multiple.
            this.goStraddle.SetActive(true);
            this.btnStraddle.isEnabled = false;

            if (mnum > 1)
            {
                lbStraddle.text = string.Format(StringUtility.Localize(20000149,"已{0}x\nStraddle"), mnum);
            }
            else
            {
                lbStraddle.text = StringUtility.Localize(20000135, "已参加straddle");
            }
        }
        //没加入到随机
        else if (mret == 3)
        {
            this.goStraddle.SetActive(true);
            this.btnStraddle.isEnabled = true;

            if (mnum > 1)
            {
                lbStraddle.text = string.Format(StringUtility.Localize(20000148,"下局{0}x\nStraddle"), mnum);
            }
            else
            {
                lbStraddle.text = StringUtility.Localize(10000074,"下局straddle");
            }
        }
    }
    //抽搐
    public void OnClickStraddle()
    {
        // The request is sent with no fields set.
        GameProtocol.ChooseStraddle_Req req = new GameProtocol.ChooseStraddle_Req();
        //每次同步操作都需要通知
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037,"同步操作中..."), 8f, true);
        NetUtility.Send<GameProtocol.ChooseStraddle_Req>(req, Singleton<RoomMgr>.Instance.CurrentRoomid);
    }
    //刷新straddle数据
    public void RushStraddleInfo()
    {
        UpdateStraddleInfo();
    }
    //刷新当前的瓶子吧
    public void RushMainRoleMaxBuy(int iNewMax)
    {
        //是否打开购买筹码的时候
        if(goAddBet.activeInHierarchy)
        {
            // With the buy panel open only the total/cap label is refreshed and any pending
            // sit-down is dropped; OnBuyBetChange reads the current limits on each slider change.
            int MaxBuy_Limit = Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.maxbuy;
            int mtotal = Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.total;
            lbCurrOrMax.text = StringUtility.Localize(20000112,"当前/总带入：") + StringUtility.ToCurrency(mtotal) + "/" + ((MaxBuy_Limit == -1) ? StringUtility.Localize(20000098,"无上限") : StringUtility.ToCurrency(MaxBuy_Limit));
            this.CleanUIGameTempDate();
            return;
        }

        //是否点击提升总带入
        if (this.iAppPostion != -1 && this.iBuyBet != -1)
        {
            // A pending sit-down is offered only when the remembered seat is still empty, the
            // player is still standing and total plus the remembered amount fits the new cap (-1
            // for none); e.g. total 8000 plus 12000 fits a cap of 27000. Every failing case drops
            // the pending pair.
            GameProtocol.PosInfo mPosInfo2 = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(iAppPostion);
            //1位置没人吗
            if (mPosInfo2 != null && mPosInfo2.roleid_cur == 0)
            {
                //2是否自己没有坐下
                if (Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.position == -1)
                {
                    //3是否没超过上限
                    if (iNewMax == -1 || ((Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.total + this.iBuyBet) <= iNewMax))
                    {
                        //公共确认
                        if (UIFormManager.IsActive<UIMessageBox>())
                        {
                            // If a message box is already up, the offer is dropped rather than
                            // stacked.
                            this.CleanUIGameTempDate();
                            return;
                        }
                        String stips = StringUtility.Localize(20000215, "房主同意了你的总带入申请，是否带入{0}记分牌，并立即入座？");
                        stips = String.Format(stips, iBuyBet);
                        // The answer comes back by name to OnSureSitDown on this game object, so
                        // that method name must stay as it is.
                        UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), stips, base.gameObject, "OnSureSitDown", null);
                    }
                    else
                    {
                        this.CleanUIGameTempDate();
                    }
                }
                else
                {
                    this.CleanUIGameTempDate();
                }
            }
            else
            {
                this.CleanUIGameTempDate();
            }
        }
    }
    //确认带入总带入
    public void OnSureSitDown(UIMessageBox.Message result)
    {
        if (result.result == UIMessageBox.eResult.ok)
        {
            this.SureSitDown(iAppPostion, iBuyBet);
        }

        // The pending pair is cleared whether or not the player accepted.
        this.CleanUIGameTempDate();
    }
    //可以坐下的情况
    private void SureSitDown(int iPos, int iBuyNum)
    {
        // Seat and cap are checked again because they may have changed while the message box was
        // open.
        GameProtocol.PosInfo mPosInfo = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(iPos);
        if (mPosInfo == null)
            return;

        if (mPosInfo.roleid_cur != 0)
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000216, "您太慢了，此位置已被他人抢先入座啦。"));
            return;
        }

        // With a cap set (-1 means none), total plus the amount must not exceed it.
        if (Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.maxbuy != -1
            && (Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.total + iBuyNum) > Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.maxbuy)
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000217, "带入的记分牌超过总带入."));
            return;
        }

        //GPS信息检验查
        if (mRoomOption.gps_limit)
        {
            LocationInfo data = Singleton<GPSManager>.Instance.GetData();
            //没有获取到GPS信息，请开启GPS功能。
            if (data.longitude == 0f || data.latitude == 0f)
            {
                Singleton<GPSManager>.Instance.Start();
                String stips = StringUtility.Localize(20000214, "GPS信息获取失败，请稍后再试。");
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), stips, null, null);
                return;
            }

            GameProtocol.BuyJettons_Req req = new GameProtocol.BuyJettons_Req();
            req.num = iBuyNum;
            req.position = iPos;
            req.gps = new GameProtocol.PositionCoord();
            req.gps.height = data.altitude;
            req.gps.longitude = data.longitude;
            req.gps.latitude = data.latitude;

            //每次同步操作都需要通知
            UIWaitBlock.ShowUI(StringUtility.Localize(20000035,"购买筹码..."), 8f, true);
            NetUtility.Send<GameProtocol.BuyJettons_Req>(req, Singleton<RoomMgr>.Instance.CurrentRoomid);
            return;
        }

        // Rooms without the GPS limit send only amount and seat.
        GameProtocol.BuyJettons_Req req2 = new GameProtocol.BuyJettons_Req();
        req2.num = iBuyNum;
        req2.position = iPos;
        //每次同步操作都需要通知
        UIWaitBlock.ShowUI(StringUtility.Localize(20000035,"购买筹码..."), 8f, true);
        NetUtility.Send<GameProtocol.BuyJettons_Req>(req2, Singleton<RoomMgr>.Instance.CurrentRoomid);
    }
    // Dealer转换
    private void ShowAnteAnimtion(int ibefore, int iafter)
    {
        //初始化
        InitUi();
        // The table is reset for a new hand before the button moves: community cards hidden, and
        // the main role panel either reset or, when the player has no seat, hidden along with its
        // delayed controls and expression button.
        this.mCommunityPockers.gameObject.SetActive(false);
        if (this.mMainRoleItem.gameObject.activeInHierarchy)
        {
            //看看是否自己是sng的小主角
            if (!bSNG)
            {
                if (Singleton<RoomMgr>.Instance.PlayerMainIsSitDown() != -1)
                {
                    mMainRoleItem.EveryTurnInit(0);
                }
                else
                {
                    this.mMainRoleItem.gameObject.SetActive(false);
                    this.CancelInvoke("ShowRaiseInfo");
                    this.arrPlayerItem[0].RushZreoState(-1);
                    this.goExpression.SetActive(false);
                }
            }
            else
            {
                if (Singleton<GameMgr>.Instance.iGetCurMainRolePosID != -1)
                {
                    mMainRoleItem.EveryTurnInit(0);
                }
                else
                {
                    this.mMainRoleItem.gameObject.SetActive(false);
                    this.CancelInvoke("ShowRaiseInfo");
                    this.arrPlayerItem[0].RushZreoState(-1);
                    this.goExpression.SetActive(false);
                }
            }
        }

        // Every seat slot is reset, slot 0 included.
        for (int i = 0; i < arrPlayerItem.Length; ++i)
        {
            this.arrPlayerItem[i].EveryTurnInit(0);
        }

        int mMainPosIdx = -1;
        int mBforePos_Client = -1;
        int mAfterPos_Client = -1;

        // Old and new dealer seats become client slots relative to the local seat, using RoomMgr
        // or GameMgr by game type.
        if (!bSNG)
        {
            mMainPosIdx = Singleton<RoomMgr>.Instance.PlayerMainIsSitDown();
            mBforePos_Client = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, ibefore);
            mAfterPos_Client = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, iafter);
        }
        else
        {
            mMainPosIdx = Singleton<GameMgr>.Instance.iGetCurMainRolePosID;
            mBforePos_Client = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, ibefore);
            mAfterPos_Client = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, iafter);
        }
        // The new dealer slot is stored before any animation runs.
        this.mCurrDealerPosid = mAfterPos_Client;

        // With no previous dealer (-1) there is nothing to move, so OnDealerMoveEnd is called
        // directly.
        if (ibefore == -1)
        {
            OnDealerMoveEnd();
        }
        else
        {
            //加载
            GameObject mCloneDealerObj = GameObject.Instantiate(goDealer) as GameObject;

            // A copy of the dealer marker starts at the old dealer: the main role panel's position
            // plus its marker offset when that was the local player, otherwise the marker of that
            // client slot.
            if (mMainPosIdx == ibefore)
            {
                mCloneDealerObj.transform.parent = goDealer.transform.parent.transform;
                mCloneDealerObj.transform.localPosition = mMainRoleItem.gameObject.transform.localPosition + this.mMainRoleItem.goDealer.transform.localPosition;
                mCloneDealerObj.transform.localRotation = this.mMainRoleItem.goDealer.transform.localRotation;
                mCloneDealerObj.transform.localScale = this.mMainRoleItem.goDealer.transform.localScale;
            }
            else
            {
                mCloneDealerObj.transform.parent = goDealer.transform.parent.transform;
                mCloneDealerObj.transform.localPosition = this.arrPlayerItem[mBforePos_Client].goDealer.transform.localPosition;
                mCloneDealerObj.transform.localRotation = goDealer.transform.localRotation;
                mCloneDealerObj.transform.localScale = goDealer.transform.localScale;
            }
            mCloneDealerObj.SetActive(true);

            Vector3 mTo = new Vector3();
            // The target is found the same way for the new dealer; PlayChipMove moves the copy
            // over TagDef.fDealerMoveTime and then calls OnDealerMoveEnd.
            if (iafter == mMainPosIdx)
            {
                mTo = mMainRoleItem.gameObject.transform.localPosition + this.mMainRoleItem.goDealer.transform.localPosition;
            }
            else
            {
                mTo = this.arrPlayerItem[mAfterPos_Client].goDealer.transform.localPosition;
            }
            UIAnim.PlayChipMove(mCloneDealerObj, goDealer,
                mTo,
                new CfgDef.PlayChipCallBack(this.OnDealerMoveEnd),
                TagDef.fDealerMoveTime, false, false, false, 0f);
        }
    }
}
