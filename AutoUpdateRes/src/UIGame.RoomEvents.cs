/*
 * Handles room and game events on the table screen by updating seats, hole cards, the board, the
 * pot, countdowns and owner notices. Most handlers map a server seat id to a local slot with
 * GetClientPosIdxByServerPosIdx, using slot 0's seat index as the reference, and then index
 * arrPlayerItem with the result. bSNG chooses whether seat and countdown state comes from GameMgr
 * or from RoomMgr. The main role's hole cards are lifted by 10 units when shown and lowered by 10
 * when hidden. The isShow flags record which cards are lifted, so OnShowPokerRes and OnEndFlop
 * must keep them matched to the card positions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;

public partial class UIGame : UIForm, FriendMgr.Listener, PlayerMain.Listener, GameMgr.Listener, RoomMgr.Listener
{
    /// <summary>
    /// Coroutine that may wait first, then lowers any lifted hole cards, then refreshes the
    /// countdown or raise panel and the straddle info. Every field of tempDate is read once at the
    /// start.
    /// </summary>
    IEnumerator OnEndFlop(CfgDef.DateEndPreFlop tempDate)
    {
        int icount = tempDate.iCount;
        float waittime = tempDate.fWaitTime;
        bool isShowAnimtion = tempDate.bAni;
        int iMsgTime = tempDate.iMsgTime;
        // The wait happens only when all three checks pass: the data asks for animation, the wait
        // time is nonzero and RoomMgr allows animation. RoomMgr is checked here even in SNG mode.
        if (isShowAnimtion && waittime != 0 && Singleton<RoomMgr>.Instance.isShowAnition) {
            yield return new WaitForSeconds(waittime);
        }
        
        // Lifted cards are reset only when iCount is at least 2. With 0 or 1 they stay where they
        // are, though the countdown and straddle steps below still run.
        if (icount >= 2) {
            mMainRoleItem.UpdatePokerType(true);
            // Each block undoes the +10 lift from OnShowPokerRes and hides the eye icon. Clearing
            // the flag matters: if it stayed true, a later OnShowPokerRes(…, true) would see no
            // change and would not lift the card again.
            if (mMainRoleItem.isShowPoker1)
            {
                mMainRoleItem.mPlayerPocker.spPoker1.transform.localPosition = new Vector3(mMainRoleItem.mPlayerPocker.spPoker1.transform.localPosition.x, mMainRoleItem.mPlayerPocker.spPoker1.transform.localPosition.y - 10, mMainRoleItem.mPlayerPocker.spPoker1.transform.localPosition.z);
                mMainRoleItem.isShowPoker1 = false;
                mMainRoleItem.mPlayerPocker.spEye1.gameObject.SetActive(false);
            }
            if (mMainRoleItem.isShowPoker2)
            {
                mMainRoleItem.mPlayerPocker.spPoker2.transform.localPosition = new Vector3(mMainRoleItem.mPlayerPocker.spPoker2.transform.localPosition.x, mMainRoleItem.mPlayerPocker.spPoker2.transform.localPosition.y - 10, mMainRoleItem.mPlayerPocker.spPoker2.transform.localPosition.z);
                mMainRoleItem.isShowPoker2 = false;
                mMainRoleItem.mPlayerPocker.spEye2.gameObject.SetActive(false);
            }
            // The Omaha flags are checked whether or not this is an Omaha game. OnShowPokerRes
            // only sets them in Omaha mode, so in other modes they are expected to be false.
            if (mMainRoleItem.isShowOmhaPoler1)
            {
                mMainRoleItem.mPlayerPocker.spOmahaPoker1.transform.localPosition = new Vector3(mMainRoleItem.mPlayerPocker.spOmahaPoker1.transform.localPosition.x, mMainRoleItem.mPlayerPocker.spOmahaPoker1.transform.localPosition.y - 10, mMainRoleItem.mPlayerPocker.spOmahaPoker1.transform.localPosition.z);
                mMainRoleItem.isShowOmhaPoler1 = false;
                mMainRoleItem.mPlayerPocker.spOmahaEye1.gameObject.SetActive(false);
            }
            if (mMainRoleItem.isShowOmhaPoler2)
            {
                mMainRoleItem.mPlayerPocker.spOmahaPoker2.transform.localPosition = new Vector3(mMainRoleItem.mPlayerPocker.spOmahaPoker2.transform.localPosition.x, mMainRoleItem.mPlayerPocker.spOmahaPoker2.transform.localPosition.y - 10, mMainRoleItem.mPlayerPocker.spOmahaPoker2.transform.localPosition.z);
                mMainRoleItem.isShowOmhaPoler2 = false;
                mMainRoleItem.mPlayerPocker.spOmahaEye2.gameObject.SetActive(false);
            }
            if (mMainRoleItem.isShowOmhaPoler3)
            {
                mMainRoleItem.mPlayerPocker.spOmahaPoker3.transform.localPosition = new Vector3(mMainRoleItem.mPlayerPocker.spOmahaPoker3.transform.localPosition.x, mMainRoleItem.mPlayerPocker.spOmahaPoker3.transform.localPosition.y - 10, mMainRoleItem.mPlayerPocker.spOmahaPoker3.transform.localPosition.z);
                mMainRoleItem.isShowOmhaPoler3 = false;
                mMainRoleItem.mPlayerPocker.spOmahaEye3.gameObject.SetActive(false);
            }
            if (mMainRoleItem.isShowOmhaPoler4)
            {
                mMainRoleItem.mPlayerPocker.spOmahaPoker4.transform.localPosition = new Vector3(mMainRoleItem.mPlayerPocker.spOmahaPoker4.transform.localPosition.x, mMainRoleItem.mPlayerPocker.spOmahaPoker4.transform.localPosition.y - 10, mMainRoleItem.mPlayerPocker.spOmahaPoker4.transform.localPosition.z);
                mMainRoleItem.isShowOmhaPoler4 = false;
                mMainRoleItem.mPlayerPocker.spOmahaEye4.gameObject.SetActive(false);
            }
        }
        // Cash rooms read countdown state from RoomMgr and SNG games read it from GameMgr. The two
        // branches are otherwise the same.
        if (!bSNG)
        {
            // If no countdown applies, the raise panel is hidden. Otherwise the countdown is
            // restarted for the seat that is acting now.
            if (!Singleton<RoomMgr>.Instance.isShowCd())
            {
                HiedeRaiseInfo();
            }
            else
            {
                ShowPlayerOperCD(Singleton<RoomMgr>.Instance.iCurrOperPosIDX, 15, iMsgTime);
            }
        }
        else
        {
            if (!Singleton<GameMgr>.Instance.isShowCd())
            {
                HiedeRaiseInfo();
            }
            else
            {
                ShowPlayerOperCD(Singleton<GameMgr>.Instance.iCurrOperPosIDX, 15, iMsgTime);
            }
        }
        // This runs on every path once the optional wait is over.
        UpdateStraddleInfo();
        yield break;
    }

    /// <summary>
    /// RushRoomInfo and RushRoomLockStatus run first for every operation, including unknown ones,
    /// and only then is the operation-specific UI applied. Most notices appear only to players who
    /// are not the creator. START shows its notice to everyone.
    /// </summary>
    public void OnCreaterOption(OperTypeByHouseOwner mOper, bool isCreater)
    {
        RushRoomInfo();
        RushRoomLockStatus();
        switch (mOper)
        {
            case OperTypeByHouseOwner.START:
                {
                    HUDInfo.ShowErrorMsg(StringUtility.Localize(20000046, "游戏开始，祝你好运。"));
                    btnBegin.gameObject.SetActive(false);
                    spBtnBegin.gameObject.SetActive(false);
                    lbBasePot.text = string.Empty;
                    // This stops a pending Invoke of TipsNotStart. The name string must match the
                    // method name exactly, or the reminder will still fire.
                    CancelInvoke("TipsNotStart");
                }
                break;
            case OperTypeByHouseOwner.STOP:
                {
                    // STOP hides the board and the pot, hides the start button and shows
                    // spBtnBegin with the paused-deal label.
                    mCommunityPockers.gameObject.SetActive(false);
                    mPotItem.gameObject.SetActive(false);
                    btnBegin.gameObject.SetActive(false);
                    spBtnBegin.gameObject.SetActive(true);
                    lbBtnBegin.text = StringUtility.Localize(10000153, "房主已暂停发牌");
                }
                break;
            case OperTypeByHouseOwner.RESTART:
                {
                    if (!AvatarUtility.MainRoleIsCreater())
                    {
                        HUDInfo.ShowErrorMsg(StringUtility.Localize(20000048, "房主已经重新开始发牌"));
                    }
                    btnBegin.gameObject.SetActive(false);
                    spBtnBegin.gameObject.SetActive(false);
                }
                break;
            case OperTypeByHouseOwner.CLOSE_DOWN:
                {
                    // The notice is suppressed when either the isCreater argument or AvatarUtility
                    // says the main role is the creator. The UI closes in every case.
                    if (!isCreater && !AvatarUtility.MainRoleIsCreater())
                    {
                        HUDInfo.ShowErrorMsg(StringUtility.Localize(20000049, "房主已经解散牌局"));
                    }                    
                    OnCloseUi();
                }
                break;
            case OperTypeByHouseOwner.CLOSE_VOICE:
                {
                    if (!AvatarUtility.MainRoleIsCreater()) {
                        HUDInfo.ShowErrorMsg(StringUtility.Localize(20000102, "房主已禁止聊天"));
                    }
                    // Both voice operations refresh the sound button, so its state follows the
                    // room setting.
                    RushBtnSoundStatus();
                }
                break;
            case OperTypeByHouseOwner.OPEN_VOICE:
                {
                    if (!AvatarUtility.MainRoleIsCreater()) {
                        HUDInfo.ShowErrorMsg(StringUtility.Localize(20000103, "房主已恢复聊天"));
                    }
                    RushBtnSoundStatus();
                }
                break;
            // The lock operations only show a notice here, because the lock icon was already
            // refreshed by RushRoomLockStatus at the top.
            case OperTypeByHouseOwner.OPENT_STRANGER_LIMI:
                {
                    if (!AvatarUtility.MainRoleIsCreater())
                    {
                        HUDInfo.ShowErrorMsg(StringUtility.Localize(20000113, "房主已经锁定房间"));
                    }
                }
                break;
            case OperTypeByHouseOwner.CLOSE_STRANGER_LIMI:
                {
                    if (!AvatarUtility.MainRoleIsCreater())
                    {
                        HUDInfo.ShowErrorMsg(StringUtility.Localize(20000114, "房主已经关闭房间锁定"));
                    }
                }
                break;
            default:
                break;
        }
    }

    public void OnOtherPlayerEnterGame()
    {
        if (mRecordView && mRecordView.isOpen) {
            mRecordView.UpdateRecordViewInfo();
        }
    }

    /// <summary>
    /// Every community card is hidden first, so a null PotInfo leaves the board empty. In that case
    /// only the pot object is deactivated.
    /// </summary>
    public void OnInitPotInfo(PotInfo mPotInfo , bool bShowRubItem = false)
    {
        mCommunityPockers.HideAllPokers();
        if (mPotInfo == null)
        {
            mPotItem.gameObject.SetActive(false);
            return;
        }
        //公共的+筹码
        if (mPotInfo.card == null || mPotInfo.card.Count < 3)
        {
            mCommunityPockers.gameObject.SetActive(false);
        }
        else
        {
            mCommunityPockers.gameObject.SetActive(true);
            mCommunityPockers.InitInfo(mPotInfo.card, bShowRubItem);
        }
        // The pot shows only when the pot list is non-null and non-empty.
        if (mPotInfo.pot == null || mPotInfo.pot.Count == 0)
        {
            mPotItem.gameObject.SetActive(false);
        }
        else {
            mPotItem.gameObject.SetActive(true);
            mPotItem.UpdateInfo(mPotInfo.pot);
        }
       
    }

    /// <summary>
    /// Applies a seat change (exit, keep place, stand or back to place) for the main role or for
    /// another seat. A position of -1 is treated as no seat. Every seated branch ends with
    /// UpdateStraddleInfo.
    /// </summary>
    public void OnRoleOper(GameProtocol.OptionType mtype, bool isMainRole, int mOperRoleid, int mPosID , bool isNote)
    {
        if (mtype == GameProtocol.OptionType.STAND || mtype == OptionType.EXIT)
        {
            // If the other-role info panel shows the seat that is leaving or standing, it is
            // closed before the slot is reset, so it doesn't keep showing an empty seat.
            if (isMainRole || mPosID != -1)
            {
                if (mOtherRoleInfo != null && mOtherRoleInfo.mposinfo != null && mOtherRoleInfo.mposinfo.posid == mPosID)
                {                    
                    OnCloseOtherRoleInfo();
                }
            }
        }
        switch (mtype)
        {
            case OptionType.EXIT:
                {
                    if (isMainRole)
                    {
                        // When the main role exits, the whole table UI closes.
                        OnCloseUi();
                    }
                    else if (mPosID != -1)
                    {
                        // The server seat id becomes an index into arrPlayerItem, relative to the
                        // seat index held by slot 0. The slot is then reinitialized from the
                        // current PosInfo, and its head tint is set back to white.
                        int mixiex = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mPosID);
                        arrPlayerItem[mixiex].InitCommpentState(mPosID, Singleton<RoomMgr>.Instance.GetPosInfoByPosID(mPosID));
                        UpdateStraddleInfo();
                        arrPlayerItem[mixiex].mPlayerInfo.spPlayerHead.color = Color.white;
                    }
                    else
                    { 
                        // An exit with no seat only refreshes the record view, and only if it is
                        // open.
                        if (mRecordView && mRecordView.isOpen)
                        {
                            mRecordView.UpdateRecordViewInfo();
                        }
                    }
                }
                break;
            case OptionType.KEEP_PLACE:
                {
                    if (isMainRole)
                    {
                        // Keep place puts the sit-down button on the seat, for the main role or
                        // for the mapped slot.
                        mMainRoleItem.ShowSitDownBtn();
                        UpdateStraddleInfo();
                    }
                    else if (mPosID != -1)
                    {
                        int mixiex = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mPosID);
                        arrPlayerItem[mixiex].ShowSitDownBtn();
                        UpdateStraddleInfo();
                    }
                }
                break;
            case OptionType.STAND:
                {
                    if (isMainRole)
                    {
                        // isNote marks a stand that the owner forced, so only that case shows the
                        // banned-from-seat notice.
                        if (isNote) {
                            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000106, "您已经被房主禁止入座"));
                        }                        
                        // The main role's seat is torn down. The pending ShowRaiseInfo invoke is
                        // cancelled so the raise panel cannot come back after the player stands,
                        // and slot 0 is reset, the expression panel is hidden and the raise info
                        // is hidden.
                        mMainRoleItem.gameObject.SetActive(false);
                        CancelInvoke("ShowRaiseInfo");
                        arrPlayerItem[0].RushZreoState(mPosID);
                        goExpression.SetActive(false);
                        HiedeRaiseInfo();
                        UpdateStraddleInfo();
                        mMainRoleItem.mPlayerInfo.spPlayerHead.color = Color.white;
                    }
                    else if (mPosID != -1)
                    {
                        int mixiex = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mPosID);
                        arrPlayerItem[mixiex].InitCommpentState(mPosID, Singleton<RoomMgr>.Instance.GetPosInfoByPosID(mPosID));
                        UpdateStraddleInfo();
                        arrPlayerItem[mixiex].mPlayerInfo.spPlayerHead.color = Color.white;
                    }
                }
                break;
            case OptionType.BACK_PLACE:
                {
                    if (isMainRole)
                    {
                        // Back to place removes the keep-place display from the main role's seat
                        // or from the mapped slot.
                        mMainRoleItem.HideKeepPosinfo();
                        UpdateStraddleInfo();
                    }
                    else if(mPosID != -1)
                    {
                        int mixiex = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, mPosID);
                        arrPlayerItem[mixiex].HideKeepPosinfo();
                        UpdateStraddleInfo();
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Nothing happens when isNote is true. Otherwise the success notice is shown and the blacklist
    /// view is refreshed, but only while the room info panel and its blacklist tab are both open.
    /// </summary>
    public void OnRushBlackList(int itype, GameProtocol.RoleInfoInRoom mrole, bool isNote)
    {
        if (!isNote)
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000104, "操作成功"));
            if (mRoomInfoItem != null && mRoomInfoItem.isOpened && mRoomInfoItem.isOpenBlackList) {                
                mRoomInfoItem.RushBlackList();
            }
            if (mOtherRoleInfo != null)
            {
                // With itype 1 the other-role panel is closed. Otherwise, when mrole is given, the
                // panel takes the new role data and its buttons are refreshed from that role's
                // seat.
                if (itype == 1)
                {
                    OnCloseOtherRoleInfo();
                }
                else if (mrole != null)
                {
                    mOtherRoleInfo.mroleinfoinroom = mrole;
                    PosInfo mpos = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(mrole.position);
                    mOtherRoleInfo.RushBtnsStatus(mpos);
                }
            }
            UpdateStraddleInfo();
        }
    }

    /// <summary>
    /// A posid of -1 takes the main role path: the add-time label is updated, and the timer is
    /// refreshed only if slot 0 is acting now. The remaining time is iTomeOut minus the server time
    /// minus 3. For example, 1000 - 980 - 3 gives 17. The delay sound plays in every case.
    /// </summary>
    public void OnAddTimesOper(int iTimes, int iTomeOut, int posid)
    {
        if (posid == -1)
        {
            UpDateAddTimeLable(iTimes);
            if (mCurrentOperPosIDX == 0) {
                mMainRoleItem.mPlayerInfo.UpdateTimes(iTomeOut - Singleton<ServerTime>.Instance.CurServerTime - 3, false);
            }            
        }
        else
        {
            int idx = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, posid);
            // The timer of another seat is refreshed only if that seat is the one acting now.
            if (idx == mCurrentOperPosIDX) {
                arrPlayerItem[idx].mPlayerInfo.UpdateTimes(iTomeOut - Singleton<ServerTime>.Instance.CurServerTime - 3, false);
            }            
        }
        PubAudioPlayer.SoundPlay("delay",PubAudioPlayer.ePubAudioType.pub);
    }

    /// <summary>
    /// Lifts a main-role card by 10 units when it is shown and lowers it by 10 when it is hidden.
    /// The position moves only when the stored flag differs from isshow, so repeated calls never
    /// stack the offset. iWhich 1 and 2 work in both modes, 3 and 4 work only in Omaha mode, and
    /// any other value does nothing.
    /// </summary>
    public void OnShowPokerRes(int iWhich, bool isshow)
    {
        // Nothing happens when the main role item is missing or not active, for example after the
        // player stands.
        if (mMainRoleItem == null || !mMainRoleItem.gameObject.activeInHierarchy)
        {
            return;
        }
        var mPocker = mMainRoleItem.mPlayerPocker;
        Vector3 vOffset = new Vector3(0, isshow ? 10 : -10, 0);
        if (iWhich == 1)
        {
            if (!mMainRoleItem.isOmahaGame)
            {
                if (mMainRoleItem.isShowPoker1 != isshow)
                {
                    mPocker.spPoker1.transform.localPosition = mPocker.spPoker1.transform.localPosition + vOffset;
                    mMainRoleItem.isShowPoker1 = isshow;
                    mPocker.spEye1.gameObject.SetActive(isshow);
                }
            }
            else if (mMainRoleItem.isShowOmhaPoler1 != isshow)
            {
                mPocker.spOmahaPoker1.transform.localPosition = mPocker.spOmahaPoker1.transform.localPosition + vOffset;
                mMainRoleItem.isShowOmhaPoler1 = isshow;
                mPocker.spOmahaEye1.gameObject.SetActive(isshow);
            }
        }
        else if (iWhich == 2)
        {
            if (!mMainRoleItem.isOmahaGame)
            {
                if (mMainRoleItem.isShowPoker2 != isshow)
                {
                    mPocker.spPoker2.transform.localPosition = mPocker.spPoker2.transform.localPosition + vOffset;
                    mMainRoleItem.isShowPoker2 = isshow;
                    mPocker.spEye2.gameObject.SetActive(isshow);
                }
            }
            else if (mMainRoleItem.isShowOmhaPoler2 != isshow)
            {
                mPocker.spOmahaPoker2.transform.localPosition = mPocker.spOmahaPoker2.transform.localPosition + vOffset;
                mMainRoleItem.isShowOmhaPoler2 = isshow;
                mPocker.spOmahaEye2.gameObject.SetActive(isshow);
            }
        }
        else if (iWhich == 3)
        {
            if (mMainRoleItem.isOmahaGame && mMainRoleItem.isShowOmhaPoler3 != isshow)
            {
                mPocker.spOmahaPoker3.transform.localPosition = mPocker.spOmahaPoker3.transform.localPosition + vOffset;
                mMainRoleItem.isShowOmhaPoler3 = isshow;
                mPocker.spOmahaEye3.gameObject.SetActive(isshow);
            }
        }
        else if (iWhich == 4)
        {
            if (mMainRoleItem.isOmahaGame && mMainRoleItem.isShowOmhaPoler4 != isshow)
            {
                mPocker.spOmahaPoker4.transform.localPosition = mPocker.spOmahaPoker4.transform.localPosition + vOffset;
                mMainRoleItem.isShowOmhaPoler4 = isshow;
                mPocker.spOmahaEye4.gameObject.SetActive(isshow);
            }
        }
    }

    public void OnOtherRoleShowHand(int ipos, int ihand1, int ihand2, int ihand3, int ihand4 , int iMsgTime)
    {
        // The animation flag comes from the message time. The seat mapping uses GameMgr in SNG
        // mode and RoomMgr otherwise.
        bool isshow = StringUtility.isShowAnimtion(iMsgTime);
        int iidx = -1;
        if (!bSNG)
        {
            iidx = Singleton<RoomMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, ipos);
        }
        else
        {
            iidx = Singleton<GameMgr>.Instance.GetClientPosIdxByServerPosIdx(arrPlayerItem[0].mPlayerInfo.mIdx, ipos);
        }
        PubAudioPlayer.SoundPlay("showcard",PubAudioPlayer.ePubAudioType.pub);
        // Each card value is turned into a marker: a value above 0 gives -1 and anything else
        // gives -2. For example, ihand1 = 5 and ihand2 = 0 give iOne = -1 and iTwo = -2.
        int iOne = -2;
        int iTwo = -2;
        int iThree = -2;
        int iFour = -2;
        if (ihand1 > 0) {
            iOne = -1;
        }
        if (ihand2 > 0)
        {
            iTwo = -1;
        }
        if (ihand3 > 0)
        {
            iThree = -1;
        }
        if (ihand4 > 0)
        {
            iFour = -1;
        }
        // Slot 0 uses the main role item only while the main role is seated. Otherwise slot 0 is
        // handled like any other seat in the branch below.
        if (iidx == 0 && IsMainRoleSitDown())
        {
            if (!mMainRoleItem.isOmahaGame)
            {
                mMainRoleItem.ShowPokerSuccess(iOne, iTwo);
                mMainRoleItem.mPlayerInfo.ShowHanderPocker(ihand1, ihand2, isshow);
            }
            else
            {
                mMainRoleItem.ShowOmahaPokerSuccess(iOne, iTwo, iThree, iFour);
                mMainRoleItem.mPlayerInfo.ShowOmahaHanderPocker(ihand1, ihand2, ihand3, ihand4, isshow);
                // In Omaha mode the community card colors are reset unless the hand is at
                // settlement. SNG mode checks the match step in GameMgr, and cash rooms check the
                // game status in RoomMgr.
                if (bSNG)
                {
                    if (Singleton<GameMgr>.Instance.GetCurTableInfo != null &&
                        Singleton<GameMgr>.Instance.GetCurTableInfo.run_value != null &&
                        Singleton<GameMgr>.Instance.GetCurTableInfo.run_value.cur_step != MatchStep.MSP_SETTLE)
                    {
                        ResetCommuityPokersColor();
                    }
                }
                else if (Singleton<RoomMgr>.Instance.GetCurrentGameStatus() != GameStatus.GAME_SETTLE)
                {
                    ResetCommuityPokersColor();
                }
            }
        }
        else {
            if (!arrPlayerItem[iidx].isOmahaGame)
            {
                arrPlayerItem[iidx].mPlayerPocker.SetPockerInfo(iOne, iTwo);
                arrPlayerItem[iidx].mPlayerInfo.ShowHanderPocker(ihand1, ihand2, isshow);
            }
            else {
                arrPlayerItem[iidx].mPlayerPocker.SetOmahaPockerInfo(iOne, iTwo, iThree, iFour);
                arrPlayerItem[iidx].mPlayerInfo.ShowOmahaHanderPocker(ihand1, ihand2, ihand3, ihand4, isshow);
            }            
        }
    }

    /// <summary>
    /// Repaints every player whose seat status is ALL_IN, first the main role and then each slot.
    /// It uses RoomMgr seat data even in SNG mode.
    /// </summary>
    public void OnClearDeskRaise()
    {
        if (mMainRoleItem.gameObject.activeInHierarchy && mMainRoleItem.mPlayerInfo != null)
        {
            PosInfo mPos = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(mMainRoleItem.mPlayerInfo.mIdx);
            if (mPos == null)
            {
                return;
            }
            if (mPos.roleStatus == RoleStatus.ALL_IN)
            {
                mMainRoleItem.mPlayerInfo.RushPlayerColor();
            }
        }
        // Slots without mPlayerInfo are skipped.
        foreach (var item in arrPlayerItem)
        {
            if (item.mPlayerInfo != null)
            {
                PosInfo mPos = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(item.mPlayerInfo.mIdx);
                if (mPos == null)
                {
                    return;
                }
                if (mPos.roleStatus == RoleStatus.ALL_IN)
                {
                    item.mPlayerInfo.RushPlayerColor();
                }
            }           
        }
    }

     /// <summary>
     /// Ends the hand. The raise panel is hidden, mISInfo is cleared, bets are collected and the
     /// all-in marks are ended. The review then gets the settlement along with the pot count, and
     /// the end sequence runs as a coroutine.
     /// </summary>
     public void OnEndCurrentGame(List<SettltNode> result,int iMsgTime, int insurance_result, int iHandNum)
    {
        HiedeRaiseInfo();
        mISInfo = null;
        bool IsShowAnimtion = StringUtility.isShowAnimtion(iMsgTime);
        // CollectBets returns whether the end sequence should wait, and that value travels in
        // EndDate as isWait.
        bool IsWait = CollectBets(IsShowAnimtion);
        EndAllinAndStatus();
        CloseITTips();
        int iCount = AvatarUtility.GetCurrentAllPotNum();
        if (mReview)
        {
            mReview.UpdateReviewInfo(result, iCount, insurance_result, iHandNum);
        }
        CfgDef.EndDate msg = new CfgDef.EndDate
        {
            result = result,
            isShowAni = IsShowAnimtion,
            isWait = IsWait
        };        
        isEndAniDoind = true;
        // OnGameEnd was started by name, so StopCoroutine with the same string can stop an earlier
        // run. Only one end sequence is active when the new one starts.
        StopCoroutine("OnGameEnd");
        StartCoroutine("OnGameEnd", msg);
    }

    /// <summary>
    /// Uses the menu's isShow flag to choose between hiding it and showing it. Showing calls Init
    /// with bSNG each time, so the menu matches the current mode.
    /// </summary>
    public void OnClickMeua()
    {
        if (mMeuaItem && mMeuaItem.isShow)
        {
            mMeuaItem.gameObject.SetActive(false);
        }
        if (mMeuaItem && !mMeuaItem.isShow)
        {
            mMeuaItem.gameObject.SetActive(true);
            mMeuaItem.Init(bSNG);
        }
    }
}
