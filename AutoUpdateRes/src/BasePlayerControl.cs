/*
 * Runs the acting player's betting controls at a poker table in two modes: a sit-and-go match,
 * which reads GameMgr, and a cash room, which reads RoomMgr and AvatarUtility per room id, with
 * isSng choosing between them. ShowCtrlGroup decides whether the middle button checks, calls or
 * goes all-in and whether raising is offered, then InitFastBtnsInfo works out the five quick-raise
 * amounts. ShowCheckGroup instead shows pre-selection toggles, and OnCheckBtn stores the chosen
 * one in RoomMgr. The raise panel runs UpdateSliderCount, CountRasieNum and UpdateRaiseNumLabel in
 * that order. CountRasieNum maps the slider to chips through the SCALE bands, or in a sit-and-go
 * through a list of round amounts. The check/call, fold, raise and quick-button handlers all end
 * in SendMessage, and they read fields such as isSng, isLimitRaise, iMaxValue and
 * isSomeOneAddRaise that the show methods set first.
 */
#region

using System;
using System.Collections.Generic;
using GameProtocol;
using UnityEngine;

#endregion

// C# 玩家手牌控制脚本（用于自定义UI和服务器进行操作协议沟通）
public class BasePlayerControl : MonoBehaviour
{
    /// <summary>
    ///     弃牌
    /// </summary>
    public GameObject goFold;

    /// <summary>
    ///     跟注、看牌
    /// </summary>
    public GameObject goCheckOrCall;

    /// <summary>
    ///     加注
    /// </summary>
    public GameObject goRaise;

    /// <summary>
    ///     跟看文本
    /// </summary>
    public UILabel lbCheckOrCall;

    /// <summary>
    ///     AllIn文本
    /// </summary>
    public UILabel lbAllInOrAddRaise;

    /// <summary>
    ///     预选操作
    /// </summary>
    public GameObject goBeforehandOpertion;

    /// <summary>
    ///     跟看弃看牌
    /// </summary>
    public GameObject goAduoLook;

    /// <summary>
    ///     自动跟注
    /// </summary>
    public GameObject goAduoCheckSome;

    /// <summary>
    ///     自动看牌
    /// </summary>
    public GameObject goAduoCheckAny;

    /// <summary>
    /// Pre-selection toggles. OnCheckBtn reads them in this priority order and ShowCheckGroup sets
    /// them when it reapplies a stored choice.
    /// </summary>
    public UIToggle tgAduoLook;
    public UIToggle tgAduoCheckSome;
    public UIToggle tgAduoCheckAny;

    public UILabel lbAduoLookOrFold; //跟看弃看牌的标签     
    public UILabel lbAduoCheckSome; //自动跟的标签
    public UILabel lbAduoCheckAnu; //自动跟任何注的标签

    /// <summary>
    ///     加注界面
    /// </summary>
    public GameObject goAddGold;

    /// <summary>
    ///     加注滑块
    /// </summary>
    public UISlider sdSelectRaiseNum;

    /// <summary>
    ///     加注文本
    /// </summary>
    public UILabel lbAddRaiseNum;

    /// <summary>
    ///     快捷钮文字1
    /// </summary>
    public UILabel lbFast1;

    /// <summary>
    ///     快捷钮文字2
    /// </summary>
    public UILabel lbFast2;

    /// <summary>
    ///     快捷钮文字3
    /// </summary>
    public UILabel lbFast3;

    /// <summary>
    ///     快捷钮文字4
    /// </summary>
    public UILabel lbFast4;

    /// <summary>
    ///     快捷钮文字5
    /// </summary>
    public UILabel lbFast5;


    /// <summary>
    ///     按钮上文字提示
    /// </summary>
    public UILabel lbBtnAdd1;

    public UILabel lbBtnAdd2;
    public UILabel lbBtnAdd3;
    public UILabel lbBtnAdd4;
    public UILabel lbBtnAdd5;

    /// <summary>
    ///     快捷按钮
    /// </summary>
    public UIButton btn1;

    public UIButton btn2;
    public UIButton btn3;
    public UIButton btn4;

    public UIButton btn5;

    /// <summary>
    /// Optional labels, checked for null before use. In horizontal layout they are shown on buttons
    /// 4 or 5 when no type is configured for that button.
    /// </summary>
    public UILabel lbBtn4NotHave;
    public UILabel lbBtn5NotHave;

    /// <summary>
    /// Caption and background of the raise panel's confirm button. UpdateRaiseNumLabel switches
    /// them between all-in and raise-to.
    /// </summary>
    public UILabel lbAddTo;

    public UISprite spAddTo;

    /// <summary>
    /// Set by InitFastBtnsInfo. When false, buttons 1 to 3 send big-blind multiples, buttons 4 and
    /// 5 refuse clicks, and ChangeQuickBtnInfo does nothing.
    /// </summary>
    public bool isSomeOneAddRaise;

    /// <summary>
    /// Cleared by ShowCtrlGroup and set by CountRasieNum once lstSngDate is built, so the list is
    /// built once per control show rather than on every slider move.
    /// </summary>
    protected bool bCountSNGList;
    protected List<int> lstSngDate = new List<int>();

    /// <summary>
    /// Chips per notch when the raise span would need more than 400 notches, otherwise 0. Written
    /// only by UpdateSliderCount.
    /// </summary>
    protected double tempstep;


    /// <summary>
    /// Operations tied to the three pre-selection toggles. ShowCheckGroup rewrites Oper1 and Oper2
    /// from the current call amount, and Oper3 is not reassigned, so it keeps CALL_ANY.
    /// </summary>
    protected CfgDef.AduoOper Oper1 = CfgDef.AduoOper.NONE;
    protected CfgDef.AduoOper Oper2 = CfgDef.AduoOper.CALL_SOME;
    protected CfgDef.AduoOper Oper3 = CfgDef.AduoOper.CALL_ANY;

    /// <summary>
    /// Chosen by ShowCtrlGroup and read by OnClickBtnCheckOrCheck. isCheck is tested first, so when
    /// both were true check would win, though every ShowCtrlGroup branch sets at most one of them.
    /// </summary>
    protected bool isCheck;
    protected bool isAllIn;

    /// <summary>
    /// True when the stack does not exceed the must-raise amount, so OnClickBtnRaise sends all-in
    /// at once instead of opening the raise panel.
    /// </summary>
    protected bool isBtnAddIsAllIn;

    /// <summary>
    /// Raise-to total picked by the slider or a quick button. It includes chips already bet this
    /// round, which OnClickSureAddRaise subtracts before sending.
    /// </summary>
    protected int mAddRaiseNum;
    /// <summary>
    /// Chips the middle button sends: 0 for a check, the unmatched amount for a call, or the whole
    /// remaining stack when the call is all-in.
    /// </summary>
    protected int mCallNum;
    /// <summary>
    /// Bottom of the slider range, set by UpdateSliderCount. CountRasieNum also uses it as the
    /// floor after its rounding step.
    /// </summary>
    protected int mMinAddRaiseNum;
    protected int mMaxAddRaiseNum;
    /// <summary>
    /// Stack size captured by UpdateSliderCount when the raise panel opens.
    /// </summary>
    protected int mTotalAddRaiseNum;

    /// <summary>
    /// Amounts for quick buttons 1 to 5, filled by InitFastBtnsInfo. Buttons 1 to 3 follow whatever
    /// types are configured, so these may not be half, two-thirds and one pot.
    /// </summary>
    protected int mHalfPot;
    protected int m3fenzhi2pot;
    protected int myibeiPot;
    protected int mValue4;
    protected int mValue5;
    /// <summary>
    /// Amount tied to the call-some pre-selection. ShowCheckGroup compares it with
    /// RoomMgr.m_AudoAddNum to decide whether a stored choice still applies.
    /// </summary>
    protected int CurrentCheckNum;

    /// <summary>
    /// Configured quick-button types and custom values, -1 when unset. Type 9 means a custom pot
    /// percentage held in the Value field, and other types index the caption and fraction tables at
    /// type minus 1.
    /// </summary>
    protected int iCurFastBtn1Type = -1;
    protected int iCurFastBtn1Value = -1;
    protected int iCurFastBtn2Type = -1;
    protected int iCurFastBtn2Value = -1;
    protected int iCurFastBtn3Type = -1;
    protected int iCurFastBtn3Value = -1;
    protected int iCurFastBtn4Type = -1;
    protected int iCurFastBtn4Value = -1;
    protected int iCurFastBtn5Type = -1;
    protected int iCurFastBtn5Value = -1;

    /// <summary>
    /// With limit raise, quick amounts and the slider are capped at iMaxValue, and pot-fraction
    /// amounts also include this round's own bet.
    /// </summary>
    protected bool isLimitRaise;

    /// <summary>
    /// Chooses the data source for every amount: GameMgr in a sit-and-go, RoomMgr and AvatarUtility
    /// in a cash game.
    /// </summary>
    protected bool isSng;

    /// <summary>
    /// Pot fractions for each quick button, either taken from arRaiseValue (including the -2 and -1
    /// markers) or a custom percentage divided by 100.
    /// </summary>
    protected float fValue1;
    protected float fValue2;
    protected float fValue3;
    protected float fValue4;
    protected float fValue5;

    /// <summary>
    /// Indexed by fast-button type minus 1, in the same order as arStrFastBtnV and arStrFastBtnH.
    /// -2 means min-raise and -1 means all-in.
    /// </summary>
    protected float[] arRaiseValue = {0.5f, -2.0f, -1.0f, 0.33f, 0.67f, 0.75f, 1.0f, 1.5f};

    protected bool bShowQuickBtns;
    /// <summary>
    /// Limit-raise cap computed in InitFastBtnsInfo. CountRasieNum uses it as the slider's upper
    /// bound when it is below the stack plus round bet.
    /// </summary>
    protected int iMaxValue;

    /// <summary>
    /// Quick-button captions built on the first InitFastBtnsInfo call and kept after that. V uses
    /// line breaks for vertical layout and H is single-line, and both follow the arRaiseValue
    /// order.
    /// </summary>
    protected string[] arStrFastBtnV;
    protected string[] arStrFastBtnH;

    /// <summary>
    /// DateTime ticks of the last slider sound, used by OnAddRaiseValueChange to limit how often it
    /// plays.
    /// </summary>
    public long s_nLastPlaySound;

    //查询比例的值 
    private static readonly int[] SCALE_TIMES = {1, 2, 5, 10, 20, 50, 100};
    /// <summary>
    /// Band starts in small blinds. Each is the previous start plus 10 notches times the previous
    /// band's size from SCALE_TIMES.
    /// </summary>
    private static readonly int[] SCALE_START_NUM = {0, 10, 30, 80, 180, 380, 880};

    /// <summary>
    ///     如果是SNG的话，bSngGame使用true
    ///     否则使用false
    /// </summary>
    /// <param name="isShowFastBtn"></param>
    /// <param name="bSngGame"></param>
    public void ShowCtrlGroup(out bool isShowFastBtn, bool isLimitRaise, bool bH, bool bSngGame)
    {
        // Clearing bCountSNGList makes the next CountRasieNum rebuild the sit-and-go amount list
        // from this turn's minimum and maximum.
        bCountSNGList = false;
        isSng = bSngGame;
        this.isLimitRaise = isLimitRaise;

        //隐藏预选操作 
        if (goBeforehandOpertion)
        {
            goBeforehandOpertion.SetActive(false);
        }

        // Fold, call and raise all start visible and the raise panel closed, and the branches
        // below can only hide raise or change the labels.
        goFold.SetActive(true);
        goCheckOrCall.SetActive(true);
        goRaise.SetActive(true);
        goAddGold.SetActive(false);
        // The out value starts true and is cleared wherever raising becomes all-in or is removed.
        // The caller learns from it whether quick buttons were set up.
        isShowFastBtn = true;

        if (bSngGame)
        {
            // Chips still needed to match the highest bet this round. Zero or less means a check
            // is possible.
            var nDiff = Singleton<GameMgr>.Instance.m_HeightBlind - Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
            if (nDiff <= 0)
            {
                //看牌
                lbCheckOrCall.text = StringUtility.Localize(20000026, "看牌");
                mCallNum = 0;
                isCheck = true;
                isAllIn = false;

                // Raise stays offered only when the stack covers more than the minimum raise.
                // Otherwise the raise button itself goes all-in.
                var nDiff2 = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining - AvatarUtility.GetPlayerMustRaiseNum(true);
                // For example, a remaining stack of 500 with a must-raise amount of 40 gives 460,
                // so raise stays offered, while a remaining stack of 40 gives 0 and the raise
                // button turns into all-in.
                if (nDiff2 > 0)
                {
                    lbAllInOrAddRaise.text = StringUtility.Localize(20000017, "加注");
                    isBtnAddIsAllIn = false;
                }
                else
                {
                    lbAllInOrAddRaise.text = StringUtility.Localize(20000028, "All In");
                    isBtnAddIsAllIn = true;
                    isShowFastBtn = false;
                }
            }
            else
            {
                //跟注
                var nDiff2 = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining - Singleton<GameMgr>.Instance.m_HeightBlind +
                             Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
                // When the stack cannot exceed the call, the call becomes all-in for the whole
                // stack and raising is removed.
                if (nDiff2 > 0)
                {
                    lbCheckOrCall.text = StringUtility.Localize(20000027, "跟注\n") + StringUtility.ToCurrency(nDiff);
                    isCheck = false;
                    isAllIn = false;
                    // nDiff2 is the stack left after calling. For example, remaining 300, highest
                    // bet 100 and round bet 40 give a call of 60 and 240 left, so this call branch
                    // is taken.
                    mCallNum = nDiff;

                    var nDiff3 = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining - AvatarUtility.GetPlayerMustRaiseNum(true);
                    if (nDiff3 > 0)
                    {
                        lbAllInOrAddRaise.text = StringUtility.Localize(20000017, "加注");
                        isBtnAddIsAllIn = false;
                    }
                    else
                    {
                        lbAllInOrAddRaise.text = StringUtility.Localize(20000028, "All In");
                        isBtnAddIsAllIn = true;
                        isShowFastBtn = false;
                    }
                }
                else
                {
                    //allin
                    lbCheckOrCall.text = StringUtility.Localize(20000028, "All In");
                    isCheck = false;
                    isAllIn = true;
                    // An all-in call sends the whole remaining stack, which is less than or equal
                    // to the unmatched difference.
                    mCallNum = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining;
                    goRaise.SetActive(false);
                    isShowFastBtn = false;
                }
            }

            //发牌期间或者只有自己没有allin，
            //就是还有唯一玩家了，隐藏加注
            var nCountAllViewerAllNotFold = 0;
            // Counts other seated, in-game opponents whose stack plus round bet reaches the
            // highest bet. One is enough, so the loop breaks at the first. Empty seats, other
            // statuses and the main player are skipped.
            if (Singleton<GameMgr>.Instance.GetCurTableInfo != null && Singleton<GameMgr>.Instance.GetCurTableInfo.pos_info != null)
            {
                foreach (var it in Singleton<GameMgr>.Instance.GetCurTableInfo.pos_info)
                {
                    if (it.player_id <= 0 || it.pos_status != PosStatus_Match.PSM_IN_THE_GAME)
                    {
                        continue;
                    }

                    if (it.player_id == AvatarUtility.GetPlayerID())
                    {
                        continue;
                    }

                    var jetton = it.remaining;
                    if (jetton + it.round_bet >= Singleton<GameMgr>.Instance.m_HeightBlind)
                    {
                        ++nCountAllViewerAllNotFold;
                        break;
                    }
                }
            }

            // With no such opponent, the raise button and quick buttons are removed and only fold
            // and call or check remain.
            if (nCountAllViewerAllNotFold == 0)
            {
                goRaise.SetActive(false);
                isShowFastBtn = false;
            }

            if (isShowFastBtn)
            {
                // Quick buttons are filled before the last-turn check below, so their labels may
                // be set even when that check then hides raise.
                InitFastBtnsInfo(bH);
            }

            //如果当前玩家最后一圈提了注，则只能跟/弃
            if (goRaise.activeInHierarchy && Singleton<GameMgr>.Instance.GetMainRoleIsLastTrunRaiseNum)
            {
                goRaise.SetActive(false);
                isShowFastBtn = false;
            }
        }
        else
        {
            // The cash path mirrors the sit-and-go one. iDiff is the highest bet minus the
            // player's current round bet in this room.
            var iDiff = Singleton<RoomMgr>.Instance.m_HeightBlind - AvatarUtility.GetCurrentAddRaiseNum(Singleton<RoomMgr>.Instance.CurrentRoomid);
            if (iDiff <= 0)
            {
                //看牌
                lbCheckOrCall.text = StringUtility.Localize(20000026, "看牌");
                mCallNum = 0;
                isCheck = true;
                isAllIn = false;

                var iDiff2 = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid) - AvatarUtility.GetPlayerMustRaiseNum(false);
                if (iDiff2 > 0)
                {
                    lbAllInOrAddRaise.text = StringUtility.Localize(20000017, "加注");
                    isBtnAddIsAllIn = false;
                }
                else
                {
                    lbAllInOrAddRaise.text = StringUtility.Localize(20000028, "All In");
                    isBtnAddIsAllIn = true;
                    isShowFastBtn = false;
                }
            }
            else
            {
                //跟注
                var iDiff2 = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid) - Singleton<RoomMgr>.Instance.m_HeightBlind +
                             AvatarUtility.GetCurrentAddRaiseNum(Singleton<RoomMgr>.Instance.CurrentRoomid);
                if (iDiff2 > 0)
                {
                    lbCheckOrCall.text = StringUtility.Localize(20000027, "跟注\n") + StringUtility.ToCurrency(iDiff);
                    isCheck = false;
                    isAllIn = false;
                    mCallNum = iDiff;

                    var iDiff3 = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid) - AvatarUtility.GetPlayerMustRaiseNum(false);
                    if (iDiff3 > 0)
                    {
                        lbAllInOrAddRaise.text = StringUtility.Localize(20000017, "加注");
                        isBtnAddIsAllIn = false;
                    }
                    else
                    {
                        lbAllInOrAddRaise.text = StringUtility.Localize(20000028, "All In");
                        isBtnAddIsAllIn = true;
                        isShowFastBtn = false;
                    }
                }
                else
                {
                    //allin
                    lbCheckOrCall.text = StringUtility.Localize(20000028, "All In");
                    isCheck = false;
                    isAllIn = true;
                    // As in the sit-and-go branch, the all-in call sends the full remaining stack.
                    mCallNum = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid);
                    goRaise.SetActive(false);
                    isShowFastBtn = false;
                }
            }

            //发牌期间或者只有自己没有allin，
            //就是还有唯一玩家了，隐藏加注
            var nCountAllViewerAllNotFold = 0;
            // Unlike the sit-and-go branch, raise is hidden for lack of opponents only when room
            // info is found, so a null result leaves it visible.
            var roomInfo = Singleton<RoomMgr>.Instance.GetRoomInfoByRoomID(-1);
            if (roomInfo != null)
            {
                // For each seated opponent other than the player, the inner loop finds the seat
                // they occupy. Empty, all-in and new-blind seats are skipped. Once one opponent
                // qualifies, every later inner loop breaks at once.
                foreach (var it in roomInfo.roleinfo)
                {
                    if (it.position == -1)
                    {
                        continue;
                    }

                    if (it.id == AvatarUtility.GetPlayerID())
                    {
                        continue;
                    }

                    var jetton = it.jetton;
                    foreach (var it2 in roomInfo.pos)
                    {
                        if (nCountAllViewerAllNotFold > 0)
                        {
                            break;
                        }

                        if (it2.roleid_cur == 0)
                        {
                            continue;
                        }

                        if (it2.isallin)
                        {
                            continue;
                        }

                        if (it2.status == PosStatus.POS_NEW_BLIND)
                        {
                            continue;
                        }

                        if (it2.roleStatus == RoleStatus.ROLE_PLAYING && it.id == it2.roleid_cur)
                        {
                            // Uses the seat's num field, the same field ShowCheckGroup subtracts
                            // from the highest bet to get the unmatched amount.
                            if (jetton + it2.num >= Singleton<RoomMgr>.Instance.m_HeightBlind)
                            {
                                ++nCountAllViewerAllNotFold;
                                break;
                            }
                        }
                    }
                }

                if (nCountAllViewerAllNotFold == 0)
                {
                    goRaise.SetActive(false);
                    isShowFastBtn = false;
                }
            }

            if (isShowFastBtn)
            {
                InitFastBtnsInfo(bH);
            }

            //如果当前玩家最后一圈提了注，则只能跟/弃
            if (goRaise.activeInHierarchy && Singleton<RoomMgr>.Instance.GetMainRoleIsLastTrunRaiseNum)
            {
                goRaise.SetActive(false);
                isShowFastBtn = false;
            }
        }

        // Remembered so ChangeQuickBtnInfo rebuilds the buttons on rotation only when they are
        // shown.
        bShowQuickBtns = isShowFastBtn;
    }

    /// <summary>
    ///     绝对看牌
    /// </summary>
    public virtual void ShowCheckGroup(bool bSngGame)
    {
        // Hides the live action buttons and the raise panel and shows the pre-selections. The
        // call-any toggle object is hidden here.
        isSng = bSngGame;
        goFold.SetActive(false);
        goCheckOrCall.SetActive(false);
        goRaise.SetActive(false);
        goAddGold.SetActive(false);

        // 显示预选操作 
        if (goBeforehandOpertion)
        {
            goBeforehandOpertion.SetActive(true);
        }

        goAduoLook.SetActive(true);
        goAduoCheckSome.SetActive(true);
        goAduoCheckAny.SetActive(false);
        // isShowAudo is false on the first show, and then the stored pre-selection is cleared. On
        // later shows the stored choice is reapplied below.
        if (!Singleton<RoomMgr>.Instance.isShowAudo)
        {
            tgAduoLook.value = false;
            tgAduoCheckAny.value = false;
            tgAduoCheckSome.value = false;

            // Clears the shared choice in RoomMgr and the local amount, so the labels below start
            // from nothing selected.
            Singleton<RoomMgr>.Instance.m_OperIdx = 0;
            Singleton<RoomMgr>.Instance.m_OperType = CfgDef.AduoOper.NONE;
            Singleton<RoomMgr>.Instance.m_AudoAddNum = 0;
            CurrentCheckNum = 0;
            var nDiff = 0;
            if (bSngGame)
            {
                nDiff = Singleton<GameMgr>.Instance.m_HeightBlind - Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
            }
            else
            {
                // In a cash game the unmatched amount is the highest bet minus the num stored on
                // the main player's seat.
                nDiff = Singleton<RoomMgr>.Instance.m_HeightBlind - Singleton<RoomMgr>.Instance.GetPosInfoByPosID(Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.position).num;
            }

            // When there is something to call, the first toggle means fold and the second means
            // call that amount, or all-in when the stack is not larger. For example, a call of 60
            // with 50 left gives All-in and CurrentCheckNum 50.
            if (nDiff > 0)
            {
                lbAduoLookOrFold.text = StringUtility.Localize(20000052, "弃牌"); //弃牌  
                Oper1 = CfgDef.AduoOper.FLOD;
                var iDiff2 = 0;
                if (bSngGame)
                {
                    iDiff2 = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining;
                }
                else
                {
                    iDiff2 = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid);
                }

                if (iDiff2 > nDiff)
                {
                    lbAduoCheckSome.text = StringUtility.Localize(20000051, "跟") + StringUtility.ToCurrency(nDiff); //跟  
                    CurrentCheckNum = nDiff;
                    Oper2 = CfgDef.AduoOper.CALL_SOME;
                }
                else
                {
                    lbAduoCheckSome.text = StringUtility.Localize(20000028, "All-in"); //allin  
                    CurrentCheckNum = iDiff2;
                    Oper2 = CfgDef.AduoOper.All_In;
                }
            }
            else
            {
                // With nothing to call, the first toggle becomes check-or-fold and the second
                // plain check. CurrentCheckNum stays 0.
                lbAduoLookOrFold.text = StringUtility.Localize(10000056, "看或弃");
                Oper1 = CfgDef.AduoOper.CHECK_OR_FOLD;
                lbAduoCheckSome.text = StringUtility.Localize(20000026, "看牌"); //看  
                Oper2 = CfgDef.AduoOper.Check;
            }
        }
        else
        {
            // Labels are recomputed the same way as on the first show, so they follow the current
            // amounts, while the toggles and RoomMgr's stored choice are left as they were.
            CurrentCheckNum = 0;
            var nDiff = 0;
            if (bSngGame)
            {
                nDiff = Singleton<GameMgr>.Instance.m_HeightBlind - Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
            }
            else
            {
                nDiff = Singleton<RoomMgr>.Instance.m_HeightBlind - Singleton<RoomMgr>.Instance.GetPosInfoByPosID(Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.position).num;
            }

            if (nDiff > 0)
            {
                lbAduoLookOrFold.text = StringUtility.Localize(20000052, "弃牌"); //弃牌  
                Oper1 = CfgDef.AduoOper.FLOD;
                var iDiff2 = 0;
                if (bSngGame)
                {
                    iDiff2 = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining;
                }
                else
                {
                    iDiff2 = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid);
                }

                if (iDiff2 > nDiff)
                {
                    lbAduoCheckSome.text = StringUtility.Localize(20000051, "跟") + StringUtility.ToCurrency(nDiff); //跟  
                    CurrentCheckNum = nDiff;
                    Oper2 = CfgDef.AduoOper.CALL_SOME;
                }
                else
                {
                    lbAduoCheckSome.text = StringUtility.Localize(20000028, "All-in"); //allin  
                    CurrentCheckNum = iDiff2;
                    Oper2 = CfgDef.AduoOper.All_In;
                }
            }
            else
            {
                lbAduoLookOrFold.text = StringUtility.Localize(10000056, "看或弃");
                Oper1 = CfgDef.AduoOper.CHECK_OR_FOLD;
                lbAduoCheckSome.text = StringUtility.Localize(20000026, "看牌"); //看  
                Oper2 = CfgDef.AduoOper.Check;
            }

            //针对预选操作报错的修复
            if (Singleton<RoomMgr>.Instance.m_OperIdx != 0)
            {
                // Reapplies the stored choice, and each case then calls OnCheckBtn to rewrite
                // RoomMgr from whichever toggle is on. Choice 2 is kept only when its operation
                // and amount both still match, so a changed call amount turns that toggle off.
                switch (Singleton<RoomMgr>.Instance.m_OperIdx)
                {
                    case 1:
                        tgAduoLook.value = true;
                        OnCheckBtn();
                        break;

                    case 2:
                        if (Singleton<RoomMgr>.Instance.m_OperType == Oper2 && Singleton<RoomMgr>.Instance.m_AudoAddNum == CurrentCheckNum)
                        {
                            tgAduoCheckSome.value = true;
                            OnCheckBtn();
                        }
                        else
                        {
                            tgAduoCheckSome.value = false;
                            OnCheckBtn();
                        }

                        break;

                    case 3:
                        // Choice 3 is reapplied with no comparison of operation or amount.
                        tgAduoCheckAny.value = true;
                        OnCheckBtn();
                        break;
                }
            }
        }

        // Set after the toggles are handled, so the next call keeps the player's pre-selection.
        Singleton<RoomMgr>.Instance.isShowAudo = true;
    }

    /// <summary>
    ///     初始化快捷键按钮上面显示的信息
    /// </summary>
    protected void InitFastBtnsInfo(bool bH)
    {
        // Built on the first call and reused by every later call, including orientation changes
        // through ChangeQuickBtnInfo.
        if (arStrFastBtnV == null)
        {
            arStrFastBtnV = new[]
            {
                "1/2" + "\n" + StringUtility.Localize(20000040, "底池"),
                StringUtility.Localize(10000250, "最小\n加注"),
                "All In",
                "1/3" + "\n" + StringUtility.Localize(20000040, "底池"),
                "2/3" + "\n" + StringUtility.Localize(20000040, "底池"),
                "3/4" + "\n" + StringUtility.Localize(20000040, "底池"),
                StringUtility.Localize(20000332, "一倍") + "\n" + StringUtility.Localize(20000040, "底池"),
                StringUtility.Localize(10000251, "1.5倍\n底池")
            };
        }

        if (arStrFastBtnH == null)
        {
            arStrFastBtnH = new[]
            {
                "1/2" + StringUtility.Localize(20000040, "底池"),
                StringUtility.Localize(10000247, "最小加注"),
                "All In",
                "1/3" + StringUtility.Localize(20000040, "底池"),
                "2/3" + StringUtility.Localize(20000040, "底池"),
                "3/4" + StringUtility.Localize(20000040, "底池"),
                StringUtility.Localize(10000248, "一倍底池"),
                StringUtility.Localize(10000249, "1.5倍底池")
            };
        }

        if (isSng)
        {
            // Before the big-blind step in a sit-and-go, and before play starts in a cash game, a
            // bet above the big blind means someone has raised. Later stages always count as
            // raised.
            if (Singleton<GameMgr>.Instance.GetCurTableInfo != null && Singleton<GameMgr>.Instance.GetCurTableInfo.run_value != null && Singleton<GameMgr>.Instance.GetCurTableInfo.run_value.cur_step < MatchStep.MSP_START + 1)
            {
                // For example, a highest bet of 40 with a big blind of 20 counts as raised, while
                // 20 does not.
                if (Singleton<GameMgr>.Instance.m_HeightBlind > Singleton<GameMgr>.Instance.GetCurTableInfo.bb)
                {
                    isSomeOneAddRaise = true;
                }
                else
                {
                    isSomeOneAddRaise = false;
                }
            }
            else
            {
                isSomeOneAddRaise = true;
            }
        }
        else
        {
            if (Singleton<RoomMgr>.Instance.GetCurrentGameStatus() < GameStatus.GAME_START)
            {
                if (Singleton<RoomMgr>.Instance.m_HeightBlind > Singleton<RoomMgr>.Instance.GetRoomBigBlind())
                {
                    isSomeOneAddRaise = true;
                }
                else
                {
                    isSomeOneAddRaise = false;
                }
            }
            else
            {
                isSomeOneAddRaise = true;
            }
        }

        //限制下注的话，一定要有别人加注，不然就不允许加注
        if (isLimitRaise)
        {
            isSomeOneAddRaise = true;
        }

        // Reset on every call. When nobody has raised, the first three stay 0 because buttons 1 to
        // 3 then use big-blind multiples, and mValue4 and mValue5 stay 0 when their type is 1 or
        // less.
        mHalfPot = 0;
        m3fenzhi2pot = 0;
        myibeiPot = 0;
        mValue4 = 0;
        mValue5 = 0;

        // All five buttons are shown, enabled and coloured white first, so each rule below only
        // has to hide, disable or dim.
        btn1.gameObject.SetActive(true);
        btn2.gameObject.SetActive(true);
        btn3.gameObject.SetActive(true);
        btn4.gameObject.SetActive(true);
        btn5.gameObject.SetActive(true);

        btn1.isEnabled = true;
        btn2.isEnabled = true;
        btn3.isEnabled = true;
        btn4.isEnabled = true;
        btn5.isEnabled = true;

        lbBtnAdd1.color = Color.white;
        lbBtnAdd2.color = Color.white;
        lbBtnAdd3.color = Color.white;
        lbBtnAdd4.color = Color.white;
        lbBtnAdd5.color = Color.white;

        lbFast1.color = Color.white;
        lbFast2.color = Color.white;
        lbFast3.color = Color.white;
        lbFast4.color = Color.white;
        lbFast5.color = Color.white;

        // Half-transparent white marks a quick button that cannot be used.
        var halfcolor = new Color(1.0f, 1.0f, 1.0f, 0.5f);

        // Locals start at -1 and are filled from either the match source or the room source below.
        var roomID = -1;
        var selfAddraise = -1;
        var blindBet = -1;
        var iValue = -1;
        var maxRaise = -1;
        var iRemaining = -1;
        var checkNum = -1;

        if (isSng)
        {
            // In a sit-and-go the rounding step is half the big blind. maxRaise holds
            // GetPlayerMinRaiseNum, the lowest total any quick amount may have.
            selfAddraise = Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
            blindBet = Singleton<GameMgr>.Instance.GetCurTableInfo.bb / 2;
            iValue = AvatarUtility.GetCurrentAllPotNum(true);
            maxRaise = Singleton<GameMgr>.Instance.GetPlayerMinRaiseNum();

            iRemaining = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining;
            // checkNum is the unmatched call amount. For example, a call of 20, a pot of 150 and a
            // round bet of 10 give a sit-and-go cap of 40 + 150 + 10 = 200.
            checkNum = Singleton<GameMgr>.Instance.m_HeightBlind - Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
            // The sit-and-go limit cap is twice the call amount plus the pot plus this round's own
            // bet. Unlike the cash branch, it is not rounded to the small blind.
            iMaxValue = (checkNum + checkNum) + iValue + selfAddraise;
        }
        else
        {
            roomID = Singleton<RoomMgr>.Instance.CurrentRoomid;
            selfAddraise = AvatarUtility.GetCurrentAddRaiseNum(roomID);
            blindBet = Singleton<RoomMgr>.Instance.GetSmallBlind();
            iValue = AvatarUtility.GetCurrentAllPotNum(false);
            maxRaise = AvatarUtility.GetPlayerMinRaiseNum(roomID);

            // 计算最大加注额，规则如下：最大加注额= 2倍检查额  + 底池
            iRemaining = AvatarUtility.GetPlayerRemainingChips(roomID);
            checkNum = AvatarUtility.GetMainRoleCheckNum(roomID);
            // For example, a call of 20 with a pot of 150 and a small blind of 10 gives
            // (20+170)/10*10 = 190, plus this round's bet.
            iMaxValue = ((checkNum + (checkNum + iValue)) / blindBet * blindBet) + selfAddraise;
        }

        // Buttons 4 and 5 take type and value directly from TableStyleMgr with no default, so an
        // unset -1, or a type of 1, counts as no button.
        iCurFastBtn4Type = Singleton<TableStyleMgr>.Instance.iFastBtn4Type;
        iCurFastBtn4Value = Singleton<TableStyleMgr>.Instance.iFastBtn4Value;
        iCurFastBtn5Type = Singleton<TableStyleMgr>.Instance.iFastBtn5Type;
        iCurFastBtn5Value = Singleton<TableStyleMgr>.Instance.iFastBtn5Value;

        //4 
        if (iCurFastBtn4Type <= 1)
        {
            // Horizontal layout keeps the slot but disables it and shows the not-available label,
            // while vertical layout hides the button entirely.
            if (bH)
            {
                if (lbBtn4NotHave)
                {
                    lbBtn4NotHave.gameObject.SetActive(true);
                }

                lbBtnAdd4.gameObject.SetActive(false);
                lbFast4.gameObject.SetActive(false);
                btn4.isEnabled = false;
            }
            else
            {
                btn4.gameObject.SetActive(false);
            }
        }
        else if (isSomeOneAddRaise)
        {
            if (lbBtn4NotHave)
            {
                lbBtn4NotHave.gameObject.SetActive(false);
            }

            lbBtnAdd4.gameObject.SetActive(true);
            lbFast4.gameObject.SetActive(true);
            // Types other than 9 index the caption and fraction tables at type minus 1. Type 9
            // shows and uses the configured percentage.
            if (iCurFastBtn4Type != 9)
            {
                if (bH)
                {
                    lbBtnAdd4.text = arStrFastBtnH[iCurFastBtn4Type - 1];
                }
                else
                {
                    lbBtnAdd4.text = arStrFastBtnV[iCurFastBtn4Type - 1];
                }

                fValue4 = arRaiseValue[iCurFastBtn4Type - 1];
            }
            else
            {
                if (bH)
                {
                    lbBtnAdd4.text = iCurFastBtn4Value + "%" + StringUtility.Localize(20000040, "底池");
                }
                else
                {
                    lbBtnAdd4.text = iCurFastBtn4Value + "%" + "\n" + StringUtility.Localize(20000040, "底池");
                }

                fValue4 = iCurFastBtn4Value * 1.0f / 100;
            }

            // -2 in arRaiseValue marks min-raise and -1 marks all-in. Type 9 instead takes a
            // custom percentage from iCurFastBtn4Value.
            if (fValue4 == -2.0f)
            {
                mValue4 = maxRaise;
            }
            else if (fValue4 == -1.0f)
            {
                mValue4 = iRemaining + selfAddraise;
            }
            else if (isLimitRaise && isSng && fValue4 == 1.0f)
            {
                // After this round's bet is added below, this equals the sit-and-go iMaxValue
                // exactly, so a one-pot button in limit play always sits at the cap and is not
                // rounded.
                mValue4 = (iValue + checkNum + checkNum);
            }
            else
            {
                // A pot-fraction raise is the call plus the fraction of pot-after-call, truncated
                // to a small-blind multiple. For example, a call of 20, a pot of 150, a fraction
                // of 0.5 and a blind of 10 give (20+85)/10*10 = 100.
                mValue4 = (checkNum + (int)((checkNum + iValue) * fValue4)) / blindBet * blindBet;
            }

            // With limit raise, amounts are raise-to totals, so this round's own bet is added.
            // Min-raise and all-in are already totals.
            if (isLimitRaise && fValue4 != -2.0f && fValue4 != -1.0f)
            {
                mValue4 = mValue4 + selfAddraise;
            }

            // lbFast4 is optional and is checked for null before use.
            if (lbFast4)
            {
                lbFast4.text = StringUtility.ToCurrency(mValue4);
            }

            // A button is greyed out when the amount is below the minimum raise or more than the
            // player can put in.
            if (mValue4 < maxRaise || mValue4 > iRemaining + selfAddraise)
            {
                btn4.isEnabled = false;
                lbBtnAdd4.color = halfcolor;
                lbFast4.color = halfcolor;
            }

            // The cap check applies only with limit raise, on top of the minimum and stack checks
            // above.
            if (isLimitRaise && mValue4 > iMaxValue)
            {
                btn4.isEnabled = false;
                lbBtnAdd4.color = halfcolor;
                lbFast4.color = halfcolor;
            }
        }
        else
        {
            if (bH)
            {
                if (lbBtn4NotHave)
                {
                    lbBtn4NotHave.gameObject.SetActive(false);
                }

                lbBtnAdd4.gameObject.SetActive(true);
                lbFast4.gameObject.SetActive(true);
                // Only horizontal captions are needed here, because in vertical layout the button
                // is hidden when nobody has raised.
                if (iCurFastBtn4Type != 9)
                {
                    lbBtnAdd4.text = arStrFastBtnH[iCurFastBtn4Type - 1];
                    fValue4 = arRaiseValue[iCurFastBtn4Type - 1];
                }
                else
                {
                    lbBtnAdd4.text = iCurFastBtn4Value + "%" + StringUtility.Localize(20000040, "底池");
                    fValue4 = iCurFastBtn4Value * 1.0f / 100;
                }

                if (fValue4 == -2.0f)
                {
                    mValue4 = maxRaise;
                }
                else if (fValue4 == -1.0f)
                {
                    mValue4 = iRemaining + selfAddraise;
                }
                else if (isLimitRaise && isSng && fValue4 == 1.0f)
                {
                    mValue4 = iValue + checkNum + checkNum;
                }
                else
                {
                    mValue4 = (checkNum + (int)((checkNum + iValue) * fValue4)) / blindBet * blindBet;
                }

                if (isLimitRaise && fValue4 != -2.0f && fValue4 != -1.0f)
                {
                    mValue4 = mValue4 + selfAddraise;
                }

                if (lbFast4)
                {
                    lbFast4.text = StringUtility.ToCurrency(mValue4);
                }

                // With no raise yet the value is still shown, but the button stays disabled.
                // OnClickBtn4 also refuses in that case.
                btn4.isEnabled = false;
                lbBtnAdd4.color = halfcolor;
                lbFast4.color = halfcolor;
            }
            else
            {
                btn4.gameObject.SetActive(false);
            }
        }

        //5
        if (iCurFastBtn5Type <= 1)
        {
            if (bH)
            {
                if (lbBtn5NotHave)
                {
                    lbBtn5NotHave.gameObject.SetActive(true);
                }

                lbBtnAdd5.gameObject.SetActive(false);
                lbFast5.gameObject.SetActive(false);
                btn5.isEnabled = false;
            }
            else
            {
                btn5.gameObject.SetActive(false);
            }
        }
        else if (isSomeOneAddRaise)
        {
            if (lbBtn5NotHave)
            {
                lbBtn5NotHave.gameObject.SetActive(false);
            }

            lbBtnAdd5.gameObject.SetActive(true);
            lbFast5.gameObject.SetActive(true);
            if (iCurFastBtn5Type != 9)
            {
                if (bH)
                {
                    lbBtnAdd5.text = arStrFastBtnH[iCurFastBtn5Type - 1];
                }
                else
                {
                    lbBtnAdd5.text = arStrFastBtnV[iCurFastBtn5Type - 1];
                }

                fValue5 = arRaiseValue[iCurFastBtn5Type - 1];
            }
            else
            {
                if (bH)
                {
                    lbBtnAdd5.text = iCurFastBtn5Value + "%" + StringUtility.Localize(20000040, "底池");
                }
                else
                {
                    lbBtnAdd5.text = iCurFastBtn5Value + "%" + "\n" + StringUtility.Localize(20000040, "底池");
                }

                fValue5 = iCurFastBtn5Value * 1.0f / 100;
            }

            if (fValue5 == -2.0f)
            {
                mValue5 = maxRaise;
            }
            else if (fValue5 == -1.0f)
            {
                mValue5 = iRemaining + selfAddraise;
            }
            else if (isLimitRaise && isSng && fValue5 == 1.0f)
            {
                // In a limit sit-and-go this again lands on iMaxValue once the round bet is added.
                mValue5 = iValue + checkNum + checkNum;
            }
            else
            {
                mValue5 = (checkNum + (int)((checkNum + iValue) * fValue5)) / blindBet * blindBet;
            }

            if (isLimitRaise && fValue5 != -2.0f && fValue5 != -1.0f)
            {
                mValue5 = mValue5 + selfAddraise;
            }

            if (lbFast5)
            {
                lbFast5.text = StringUtility.ToCurrency(mValue5);
            }

            // For example, with a minimum raise of 40, a stack of 300 and a round bet of 20,
            // amounts outside 40 to 320 are dimmed.
            if (mValue5 < maxRaise || mValue5 > iRemaining + selfAddraise)
            {
                btn5.isEnabled = false;
                lbBtnAdd5.color = halfcolor;
                lbFast5.color = halfcolor;
            }

            if (isLimitRaise && mValue5 > iMaxValue)
            {
                btn5.isEnabled = false;
                lbBtnAdd5.color = halfcolor;
                lbFast5.color = halfcolor;
            }
        }
        else
        {
            if (bH)
            {
                if (lbBtn5NotHave)
                {
                    lbBtn5NotHave.gameObject.SetActive(false);
                }

                lbBtnAdd5.gameObject.SetActive(true);
                lbFast5.gameObject.SetActive(true);
                if (iCurFastBtn5Type != 9)
                {
                    lbBtnAdd5.text = arStrFastBtnH[iCurFastBtn5Type - 1];
                    fValue5 = arRaiseValue[iCurFastBtn5Type - 1];
                }
                else
                {
                    lbBtnAdd5.text = iCurFastBtn5Value + "%" + StringUtility.Localize(20000040, "底池");
                    fValue5 = iCurFastBtn5Value * 1.0f / 100;
                }

                if (fValue5 == -2.0f)
                {
                    mValue5 = maxRaise;
                }
                else if (fValue5 == -1.0f)
                {
                    mValue5 = iRemaining + selfAddraise;
                }
                else if (isLimitRaise && isSng && fValue5 == 1.0f)
                {
                    mValue5 = iValue + checkNum + checkNum;
                }
                else
                {
                    mValue5 = (checkNum + (int)((checkNum + iValue) * fValue5)) / blindBet * blindBet;
                }

                if (isLimitRaise && fValue5 != -2.0f && fValue5 != -1.0f)
                {
                    mValue5 = mValue5 + selfAddraise;
                }

                if (lbFast5)
                {
                    lbFast5.text = StringUtility.ToCurrency(mValue5);
                }

                btn5.isEnabled = false;
                lbBtnAdd5.color = halfcolor;
                lbFast5.color = halfcolor;
            }
            else
            {
                btn5.gameObject.SetActive(false);
            }
        }

        // With no earlier raise, buttons 1 to 3 become 2, 3 and 4 times the big blind. Otherwise
        // they use the configured pot-fraction types, defaulting to half pot, two-thirds and one
        // pot.
        if (isSomeOneAddRaise)
        {
            // Unlike buttons 4 and 5, type 1 is valid here and only -1 triggers the default.
            iCurFastBtn1Type = Singleton<TableStyleMgr>.Instance.iFastBtn1Type;
            if (iCurFastBtn1Type == -1)
            {
                iCurFastBtn1Type = 1;
            }

            iCurFastBtn1Value = Singleton<TableStyleMgr>.Instance.iFastBtn1Value;

            iCurFastBtn2Type = Singleton<TableStyleMgr>.Instance.iFastBtn2Type;
            if (iCurFastBtn2Type == -1)
            {
                iCurFastBtn2Type = 5;
            }

            iCurFastBtn2Value = Singleton<TableStyleMgr>.Instance.iFastBtn2Value;
            iCurFastBtn3Type = Singleton<TableStyleMgr>.Instance.iFastBtn3Type;
            if (iCurFastBtn3Type == -1)
            {
                iCurFastBtn3Type = 7;
            }

            iCurFastBtn3Value = Singleton<TableStyleMgr>.Instance.iFastBtn3Value;
            if (bH)
            {
                // Captions and fractions are set only when the caption label exists. Otherwise
                // fValue keeps whatever an earlier call left in it.
                if (lbBtnAdd1)
                {
                    if (iCurFastBtn1Type != 9)
                    {
                        lbBtnAdd1.text = arStrFastBtnH[iCurFastBtn1Type - 1];
                        fValue1 = arRaiseValue[iCurFastBtn1Type - 1];
                    }
                    else
                    {
                        lbBtnAdd1.text = iCurFastBtn1Value + "%" + StringUtility.Localize(20000040, "底池");
                        fValue1 = iCurFastBtn1Value * 1.0f / 100;
                    }
                }

                if (lbBtnAdd2)
                {
                    if (iCurFastBtn2Type != 9)
                    {
                        lbBtnAdd2.text = arStrFastBtnH[iCurFastBtn2Type - 1];
                        fValue2 = arRaiseValue[iCurFastBtn2Type - 1];
                    }
                    else
                    {
                        lbBtnAdd2.text = iCurFastBtn2Value + "%" + StringUtility.Localize(20000040, "底池");
                        fValue2 = iCurFastBtn2Value * 1.0f / 100;
                    }
                }

                if (lbBtnAdd3)
                {
                    if (iCurFastBtn3Type != 9)
                    {
                        lbBtnAdd3.text = arStrFastBtnH[iCurFastBtn3Type - 1];
                        fValue3 = arRaiseValue[iCurFastBtn3Type - 1];
                    }
                    else
                    {
                        lbBtnAdd3.text = iCurFastBtn3Value + "%" + StringUtility.Localize(20000040, "底池");
                        fValue3 = iCurFastBtn3Value * 1.0f / 100;
                    }
                }
            }
            else
            {
                if (lbBtnAdd1)
                {
                    if (iCurFastBtn1Type != 9)
                    {
                        lbBtnAdd1.text = arStrFastBtnV[iCurFastBtn1Type - 1];
                        fValue1 = arRaiseValue[iCurFastBtn1Type - 1];
                    }
                    else
                    {
                        lbBtnAdd1.text = iCurFastBtn1Value + "%" + "\n" + StringUtility.Localize(20000040, "底池");
                        fValue1 = iCurFastBtn1Value * 1.0f / 100;
                    }
                }

                if (lbBtnAdd2)
                {
                    if (iCurFastBtn2Type != 9)
                    {
                        lbBtnAdd2.text = arStrFastBtnV[iCurFastBtn2Type - 1];
                        fValue2 = arRaiseValue[iCurFastBtn2Type - 1];
                    }
                    else
                    {
                        lbBtnAdd2.text = iCurFastBtn2Value + "%" + "\n" + StringUtility.Localize(20000040, "底池");
                        fValue2 = iCurFastBtn2Value * 1.0f / 100;
                    }
                }

                if (lbBtnAdd3)
                {
                    if (iCurFastBtn3Type != 9)
                    {
                        lbBtnAdd3.text = arStrFastBtnV[iCurFastBtn3Type - 1];
                        fValue3 = arRaiseValue[iCurFastBtn3Type - 1];
                    }
                    else
                    {
                        lbBtnAdd3.text = iCurFastBtn3Value + "%" + "\n" + StringUtility.Localize(20000040, "底池");
                        fValue3 = iCurFastBtn3Value * 1.0f / 100;
                    }
                }
            }

            // Same amount rules as buttons 4 and 5. For example, fValue1 0.5 with a call of 20, a
            // pot of 150 and a blind of 10 gives 100, and with limit raise and a round bet of 10
            // it becomes 110.
            if (fValue1 == -2.0f)
            {
                mHalfPot = maxRaise;
            }
            else if (fValue1 == -1.0f)
            {
                mHalfPot = iRemaining + selfAddraise;
            }
            else if (isLimitRaise && isSng && fValue1 == 1.0f)
            {
                mHalfPot = iValue + checkNum + checkNum;
            }
            else
            {
                mHalfPot = (checkNum + (int)((checkNum + iValue) * fValue1)) / blindBet * blindBet;
            }

            if (fValue2 == -2.0f)
            {
                m3fenzhi2pot = maxRaise;
            }
            else if (fValue2 == -1.0f)
            {
                m3fenzhi2pot = iRemaining + selfAddraise;
            }
            else if (isLimitRaise && isSng && fValue2 == 1.0f)
            {
                m3fenzhi2pot = iValue + checkNum + checkNum;
            }
            else
            {
                m3fenzhi2pot = (checkNum + (int)((checkNum + iValue) * fValue2)) / blindBet * blindBet;
            }

            if (fValue3 == -2.0f)
            {
                myibeiPot = maxRaise;
            }
            else if (fValue3 == -1.0f)
            {
                myibeiPot = iRemaining + selfAddraise;
            }
            else if (isLimitRaise && isSng && fValue3 == 1.0f)
            {
                myibeiPot = (iValue + checkNum + checkNum);
            }
            else
            {
                myibeiPot = (checkNum + (int)((checkNum + iValue) * fValue3)) / blindBet * blindBet;
            }

            if (isLimitRaise)
            {
                if (fValue1 != -2.0f && fValue1 != -1.0f)
                {
                    mHalfPot = mHalfPot + selfAddraise;
                }

                if (fValue2 != -2.0f && fValue2 != -1.0f)
                {
                    m3fenzhi2pot = m3fenzhi2pot + selfAddraise;
                }

                if (fValue3 != -2.0f && fValue3 != -1.0f)
                {
                    myibeiPot = myibeiPot + selfAddraise;
                }
            }

            // These three labels are written with no null check, unlike lbFast4 and lbFast5.
            lbFast1.text = StringUtility.ToCurrency(mHalfPot);
            lbFast2.text = StringUtility.ToCurrency(m3fenzhi2pot);
            lbFast3.text = StringUtility.ToCurrency(myibeiPot);
            // Each amount is dimmed when it is below the minimum raise or above the stack plus
            // round bet, and with limit raise also when it is above iMaxValue.
            if (mHalfPot < maxRaise || mHalfPot > iRemaining + selfAddraise)
            {
                btn1.isEnabled = false;
                lbBtnAdd1.color = halfcolor;
                lbFast1.color = halfcolor;
            }

            if (m3fenzhi2pot < maxRaise || m3fenzhi2pot > iRemaining + selfAddraise)
            {
                btn2.isEnabled = false;
                lbBtnAdd2.color = halfcolor;
                lbFast2.color = halfcolor;
            }

            if (myibeiPot < maxRaise || myibeiPot > iRemaining + selfAddraise)
            {
                btn3.isEnabled = false;
                lbBtnAdd3.color = halfcolor;
                lbFast3.color = halfcolor;
            }

            if (isLimitRaise)
            {
                if (mHalfPot > iMaxValue)
                {
                    btn1.isEnabled = false;
                    lbBtnAdd1.color = halfcolor;
                    lbFast1.color = halfcolor;
                }

                if (m3fenzhi2pot > iMaxValue)
                {
                    btn2.isEnabled = false;
                    lbBtnAdd2.color = halfcolor;
                    lbFast2.color = halfcolor;
                }

                if (myibeiPot > iMaxValue)
                {
                    btn3.isEnabled = false;
                    lbBtnAdd3.color = halfcolor;
                    lbFast3.color = halfcolor;
                }
            }
        }
        else
        {
            // The multiplier caption uses a line break for vertical layout and a single line for
            // horizontal.
            string sBB = StringUtility.Localize(20000042, "倍\n大盲") ;
            if (bH)
            {
                sBB = StringUtility.Localize(20000333, "倍大盲");
            }

            lbBtnAdd1.text = "2" + sBB;
            lbBtnAdd2.text = "3" + sBB;
            lbBtnAdd3.text = "4" + sBB;

            var nBigBlind = -1;
            if (isSng)
            {
                nBigBlind = Singleton<GameMgr>.Instance.GetCurTableInfo.bb;
            }
            else
            {
                nBigBlind = Singleton<RoomMgr>.Instance.GetRoomBigBlind();
            }

            // These amounts are written with ToString rather than ToCurrency and are checked only
            // against the stack, not the minimum raise or the limit cap. For example, a big blind
            // of 20 gives 40, 60 and 80, and with 70 available the third button is dimmed.
            lbFast1.text = (nBigBlind * 2).ToString();
            lbFast2.text = (nBigBlind * 3).ToString();
            lbFast3.text = (nBigBlind * 4).ToString();

            if (nBigBlind * 2 > iRemaining + selfAddraise)
            {
                btn1.isEnabled = false;
                lbBtnAdd1.color = halfcolor;
                lbFast1.color = halfcolor;
            }

            if (nBigBlind * 3 > iRemaining + selfAddraise)
            {
                btn2.isEnabled = false;
                lbBtnAdd2.color = halfcolor;
                lbFast2.color = halfcolor;
            }

            if (nBigBlind * 4 > iRemaining + selfAddraise)
            {
                btn3.isEnabled = false;
                lbBtnAdd3.color = halfcolor;
                lbFast3.color = halfcolor;
            }
        }
    }

    /// <summary>
    /// Sends the operation chosen by ShowCtrlGroup, with mCallNum as the amount.
    /// </summary>
    public void OnClickBtnCheckOrCheck()
    {
        var oper = OperType.CALL;
        if (isCheck)
        {
            oper = OperType.CHECK;
        }
        else if (isAllIn)
        {
            oper = OperType.ALL_IN;
        }

        SendMessage(oper, mCallNum);
    }

    public void OnClickFold()
    {
        // When checking is free, a fold needs confirmation, and OnFold sends it only on ok.
        if (mCallNum == 0)
        {
            // The message box reports back by calling OnFold on this gameObject by name.
            UIMessageBox.ShowMessage(string.Empty,
                StringUtility.Localize(20000211, "当前可以看牌，您确定要弃牌？"),
                gameObject, "OnFold", null);
        }
        else
        {
            SendMessage(OperType.FOLD, 0);
        }
    }

    /// <summary>
    /// Callback from the fold confirmation. Any result other than ok sends nothing.
    /// </summary>
    public void OnFold(UIMessageBox.Message msg)
    {
        if (msg.result == UIMessageBox.eResult.ok)
        {
            SendMessage(OperType.FOLD, 0);
        }
    }

    /// <summary>
    /// When the raise button stands for all-in, sends the whole remaining stack at once. Otherwise
    /// it opens the panel and runs slider setup, amount and label, in the order each needs the
    /// previous one.
    /// </summary>
    public virtual void OnClickBtnRaise()
    {
        if (isBtnAddIsAllIn)
        {
            var iRemaining = 0;
            if (isSng)
            {
                iRemaining = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining;
            }
            else
            {
                iRemaining = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid);
            }

            SendMessage(OperType.ALL_IN, iRemaining);
            return;
        }

        // UpdateSliderCount sets mMinAddRaiseNum and puts the slider at 0 before CountRasieNum
        // reads them, so the panel opens at the minimum raise.
        goAddGold.SetActive(true);
        UpdateSliderCount();
        CountRasieNum(sdSelectRaiseNum.value);
        UpdateRaiseNumLabel();
    }

    /// <summary>
    ///     加注值改变
    /// </summary>
    public void OnAddRaiseValueChange()
    {
        // Runs on every slider change: it recomputes the amount, refreshes the label, then chooses
        // a sound.
        var fValue = sdSelectRaiseNum.value;
        CountRasieNum(fValue);
        UpdateRaiseNumLabel();
        var iRemaining = 0;
        if (isSng)
        {
            iRemaining = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining;
        }
        else
        {
            iRemaining = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid);
        }

        // The all-in sound plays every time, but the slide sound is limited to once in 3000000
        // ticks, which is 0.3 s.
        if (mAddRaiseNum >= iRemaining)
        {
            s_nLastPlaySound = DateTime.Now.Ticks;
            PubAudioPlayer.SoundPlay("r_allin", PubAudioPlayer.ePubAudioType.pub);
        }
        else if (DateTime.Now.Ticks > s_nLastPlaySound + 3000000)
        {
            s_nLastPlaySound = DateTime.Now.Ticks;
            PubAudioPlayer.SoundPlay("r_set", PubAudioPlayer.ePubAudioType.pub);
        }
    }

    public void OnClickSureAddRaise()
    {
        // Reads the round bet and stack fresh at send time rather than using cached fields.
        var iRoundBet = 0;
        if (isSng)
        {
            iRoundBet = Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
        }
        else
        {
            iRoundBet = AvatarUtility.GetCurrentAddRaiseNum(Singleton<RoomMgr>.Instance.CurrentRoomid);
        }

        var iRemaining = 0;
        if (isSng)
        {
            iRemaining = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining;
        }
        else
        {
            iRemaining = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid);
        }

        // mAddRaiseNum is a raise-to total and the server gets only the extra chips. When that
        // uses the whole stack it is sent as all-in.
        if (mAddRaiseNum >= iRemaining + iRoundBet)
        {
            // For example, with a stack of 300 and a round bet of 40, a raise to 200 sends RAISE
            // 160, and a raise to 340 sends ALL_IN 300.
            SendMessage(OperType.ALL_IN, mAddRaiseNum - iRoundBet);
        }
        else
        {
            SendMessage(OperType.RAISE, mAddRaiseNum - iRoundBet);
        }
    }

    /// <summary>
    /// Sends a raise at once without opening the panel. With no earlier raise it uses twice the big
    /// blind, matching the caption InitFastBtnsInfo set, and otherwise the stored button 1 amount.
    /// </summary>
    public void OnClickBtn1()
    {
        if (!isSomeOneAddRaise)
        {
            var nBig = -1;
            if (isSng)
            {
                nBig = Singleton<GameMgr>.Instance.GetCurTableInfo.bb;
            }
            else
            {
                nBig = Singleton<RoomMgr>.Instance.GetRoomBigBlind();
            }

            mAddRaiseNum = 2 * nBig;
        }
        else
        {
            mAddRaiseNum = mHalfPot;
        }

        lbAddRaiseNum.text = StringUtility.ToCurrency(mAddRaiseNum);
        OnClickSureAddRaise();
    }

    /// <summary>
    /// Same as button 1 with three times the big blind or the button 2 amount.
    /// </summary>
    public void OnClickBtn2()
    {
        if (!isSomeOneAddRaise)
        {
            var nBig = -1;
            if (isSng)
            {
                nBig = Singleton<GameMgr>.Instance.GetCurTableInfo.bb;
            }
            else
            {
                nBig = Singleton<RoomMgr>.Instance.GetRoomBigBlind();
            }

            mAddRaiseNum = 3 * nBig;
        }
        else
        {
            mAddRaiseNum = m3fenzhi2pot;
        }

        lbAddRaiseNum.text = StringUtility.ToCurrency(mAddRaiseNum);
        OnClickSureAddRaise();
    }

    /// <summary>
    /// Same as button 1 with four times the big blind or the button 3 amount.
    /// </summary>
    public void OnClickBtn3()
    {
        if (!isSomeOneAddRaise)
        {
            int nBig = -1;
            if (isSng)
            {
                nBig = Singleton<GameMgr>.Instance.GetCurTableInfo.bb;
            }
            else
            {
                nBig = Singleton<RoomMgr>.Instance.GetRoomBigBlind();
            }

            mAddRaiseNum = 4 * nBig;
        }
        else
        {
            mAddRaiseNum = myibeiPot;
        }

        lbAddRaiseNum.text = StringUtility.ToCurrency(mAddRaiseNum);
        OnClickSureAddRaise();
    }

    /// <summary>
    /// Refuses when nobody has raised, which matches the disabled state InitFastBtnsInfo gives this
    /// button in that case.
    /// </summary>
    public void OnClickBtn4()
    {
        if (!isSomeOneAddRaise)
        {
            return;
        }

        mAddRaiseNum = mValue4;
        lbAddRaiseNum.text = StringUtility.ToCurrency(mAddRaiseNum);
        OnClickSureAddRaise();
    }

    /// <summary>
    /// Same rule as button 4, using mValue5.
    /// </summary>
    public void OnClickBtn5()
    {
        if (!isSomeOneAddRaise)
        {
            return;
        }

        mAddRaiseNum = mValue5;
        lbAddRaiseNum.text = StringUtility.ToCurrency(mAddRaiseNum);
        OnClickSureAddRaise();
    }

    /// <summary>
    /// Only hides the panel. The amount and slider state stay until the next OnClickBtnRaise resets
    /// them.
    /// </summary>
    public void OnCloseAddGold()
    {
        goAddGold.SetActive(false);
    }

    /// <summary>
    /// Copies the single active toggle into RoomMgr, in priority order look, then call some, then
    /// any. An unset state clears it.
    /// </summary>
    public void OnCheckBtn()
    {
        if (tgAduoLook.value)
        {
            Singleton<RoomMgr>.Instance.m_OperIdx = 1;
            Singleton<RoomMgr>.Instance.m_OperType = Oper1;
            Singleton<RoomMgr>.Instance.m_AudoAddNum = 0;
        }
        else if (tgAduoCheckSome.value)
        {
            Singleton<RoomMgr>.Instance.m_OperIdx = 2;
            Singleton<RoomMgr>.Instance.m_OperType = Oper2;
            // Call-some stores the amount, so ShowCheckGroup can drop the choice later if the call
            // amount changes.
            Singleton<RoomMgr>.Instance.m_AudoAddNum = CurrentCheckNum;
        }
        else if (tgAduoCheckAny.value)
        {
            Singleton<RoomMgr>.Instance.m_OperIdx = 3;
            Singleton<RoomMgr>.Instance.m_OperType = Oper3;
            // Call-any also stores CurrentCheckNum, but ShowCheckGroup reapplies it without
            // comparing.
            Singleton<RoomMgr>.Instance.m_AudoAddNum = CurrentCheckNum;
        }
        else
        {
            Singleton<RoomMgr>.Instance.m_OperIdx = 0;
            Singleton<RoomMgr>.Instance.m_OperType = CfgDef.AduoOper.NONE;
            Singleton<RoomMgr>.Instance.m_AudoAddNum = 0;
        }
    }

    /// <summary>
    /// Sets up the raise slider: the minimum raise-to total, the chip span up to the full stack
    /// plus round bet, and the notch count.
    /// </summary>
    public void UpdateSliderCount()
    {
        int nBlind = -1;
        int step = -1;
        if (isSng)
        {
            nBlind = Singleton<GameMgr>.Instance.GetCurTableInfo.bb / 2;
            mMinAddRaiseNum = Singleton<GameMgr>.Instance.GetPlayerMinRaiseNum();
            step = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining - mMinAddRaiseNum + Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
            mTotalAddRaiseNum = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining;
        }
        else
        {
            nBlind = Singleton<RoomMgr>.Instance.GetSmallBlind();
            mMinAddRaiseNum = AvatarUtility.GetPlayerMinRaiseNum(Singleton<RoomMgr>.Instance.CurrentRoomid);
            // Cash games read the stack from mMainRoleInfoInRoom.jetton here, while the other
            // methods use GetPlayerRemainingChips.
            step = Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.jetton - mMinAddRaiseNum + AvatarUtility.GetCurrentAddRaiseNum(Singleton<RoomMgr>.Instance.CurrentRoomid);
            mTotalAddRaiseNum = Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.jetton;
        }

        // step is the chip span from the minimum raise to the whole stack plus this round's bet.
        // steps is that span in small blinds, rounded up, plus one when it divides evenly. For
        // example, a span of 100 with a blind of 10 gives 11, and a span of 105 gives 11 as well.
        var steps = step % nBlind;
        if (steps == 0)
        {
            steps = step / nBlind + 1;
        }
        else
        {
            steps = (int)Math.Ceiling((double)step / (double)nBlind);
        }

        //当有两个选择的时候，计算出来步数为1，此时加1，使滑动步数NumberOfStep=2，可以有两个选择。
        //可以精确计算滑块移动距离的情况下，可以去掉此处的逻辑
        if (steps == 1)
        {
            steps++;
        }

        // steps is capped at 401 notches, and tempstep then holds the chips per notch over 400
        // gaps. Only tempstep is kept, because numberOfSteps is reset to 0 below, which gives a
        // continuous slider.
        if (steps > 401)
        {
            steps = 401;
            // For example, a span of 8000 with a blind of 10 gives 801 notches, which is capped to
            // 401, so tempstep is 20.
            tempstep = step * 1.0f / 400;
        }
        else
        {
            tempstep = 0;
        }

        // A continuous slider starting at 0 means CountRasieNum always starts from the minimum
        // raise when the panel opens.
        sdSelectRaiseNum.numberOfSteps = 0;
        sdSelectRaiseNum.value = 0;
    }

    /// <summary>
    /// Turns a slider value from 0 to 1 into the raise-to total mAddRaiseNum, between
    /// mMinAddRaiseNum and the upper bound. bScreenV adds one extra notch at the bottom that maps
    /// to 0.
    /// </summary>
    public void CountRasieNum(float val, bool bScreenV = false)
    {
        int SB = -1;
        int nRoundBet = -1;
        int iRemianing = -1;
        if (isSng)
        {
            // Reads blind, round bet and stack fresh on each call, because the slider may move
            // many times per turn.
            SB = Singleton<GameMgr>.Instance.GetCurTableInfo.bb / 2;
            nRoundBet = Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
            iRemianing = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining;
        }
        else
        {
            SB = Singleton<RoomMgr>.Instance.GetSmallBlind();
            nRoundBet = AvatarUtility.GetCurrentAddRaiseNum(Singleton<RoomMgr>.Instance.CurrentRoomid);
            iRemianing = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid);
        }

        // The upper bound is the whole stack plus the chips already put in this round. With limit
        // raise it is also capped at iMaxValue from InitFastBtnsInfo, so InitFastBtnsInfo must
        // have run first.
        var nCompareValue = iRemianing + nRoundBet;

        if (isLimitRaise && iMaxValue <= nCompareValue)
        {
            nCompareValue = iMaxValue;
        }

        // Taken from UpdateSliderCount, which must have run earlier for this turn.
        var nMinValue = mMinAddRaiseNum;

        // The sit-and-go list is built only once per ShowCtrlGroup, which clears bCountSNGList. It
        // takes over from the scale maths only when it holds at least min, one middle value and
        // max.
        if (isSng)
        {
            if (!bCountSNGList)
            {
                CountRasieListInSng(nMinValue, nCompareValue, bScreenV);
                bCountSNGList = true;
            }

            if (lstSngDate.Count >= 3)
            {
                CountRasieNumInSng(val);
                return;
            }
        }

        //从最小值开始做了最大值的比例分配，在数值上形成了滑动效果

        //查是不是整除
        var result = (nCompareValue - nMinValue) / SB;
        // result is the range in small blinds, rounded up. For example, a minimum of 40, an upper
        // bound of 500 and a blind of 10 give 46.
        if ((nCompareValue - nMinValue) % SB > 0)
        {
            result++;
        }

        var index = 0;
        // Picks the highest band whose start is below result. For 46 that is index 2, since 46 is
        // above 30 but not above 80.
        for (var i = 6; i >= 0; i--)
        {
            if (result > SCALE_START_NUM[i])
            {
                index = i;
                break;
            }
        }

        // For 46: time is 5, scaleNum is (46-30)/5 = 3 and yu is 1, which later adds one partial
        // notch.
        var time = SCALE_TIMES[index];
        var scaleNum = (result - SCALE_START_NUM[index]) / time;
        var yu = 0;

        // A band never gets more than 10 notches. When the span inside the top band would need
        // more than 10, the notch size is widened so that 10 notches cover it. Later steps take
        // this widened time only when j reaches 6.
        if (scaleNum > 10)
        {
            // Only the top band can reach this. For example, result 2880 would need (2880-880)/100
            // = 20 notches, so time becomes 200 and scaleNum 10.
            time = (result - SCALE_START_NUM[index]) / 10;

            if ((result - SCALE_START_NUM[index]) % 10 != 0)
            {
                time++;
            }

            scaleNum = (result - SCALE_START_NUM[index]) / time;
        }
        else
        {
            yu = (result - SCALE_START_NUM[index]) % time;
        }

        // num is the total number of notches, 10 for each full band below index plus the notches
        // used in the current band. For example, result 45 gives index 2, scaleNum 3 and yu 0, so
        // num is 23.
        var num = index * 10 + scaleNum;
        // The extra bottom notch for bScreenV and the partial notch for yu each raise the total
        // notch count by one.
        if (bScreenV)
        {
            num++;
        }

        if (yu > 0)
        {
            num++;
        }

        // The slider value from 0 to 1 is scaled to a notch position and truncated to an int, so
        // only val 1 can reach num.
        var totle = (int)(num * val);

        //如果最大最小相隔一个大盲,就会出现算出最大值为0的情况
        if (totle <= 0)
        {
            if (bScreenV)
            {
                mAddRaiseNum = 0;
            }
            else
            {
                mAddRaiseNum = nMinValue;
            }

            return;
        }

        // Any position at or past the last notch snaps to the exact upper bound, which is the full
        // stack plus round bet or the limit cap.
        if (totle >= num)
        {
            mAddRaiseNum = nCompareValue;
            return;
        }

        // Removes the extra bottom notch added for bScreenV before turning the notch into chips.
        if (bScreenV)
        {
            totle--;
        }

        // Turns the notch back into chips. Every ten notches is one band, whose start comes from
        // SCALE_START_NUM, and the rest of the notches are multiplied by that band's notch size.
        var j = totle / 10;
        // For example, notch 23 gives j 2, start 30 and left 3*5 = 15, so with a minimum of 40 and
        // a blind of 10 the amount is 40 + 45*10 = 490.
        var scales = SCALE_START_NUM[j];
        var left = totle % 10 * SCALE_TIMES[j];

        //一级比例中间的过度
        if (j >= 6)
        {
            left = totle % 10 * time;
        }

        mAddRaiseNum = nMinValue + (scales + left) * SB;
        var highPart = mAddRaiseNum;
        var tempA = highPart;
        // Rounds down to keep only the two leading digits above 1000, so 12345 becomes 12000 and
        // 2345 becomes 2300. This can drop the amount below the minimum, and the check that
        // follows puts it back.
        if (highPart > 10000)
        {
            highPart = mAddRaiseNum / 10000 * 10000;
            tempA = (mAddRaiseNum - highPart) / 1000 * 1000;
            mAddRaiseNum = highPart + tempA;
        }
        else if (highPart > 1000)
        {
            highPart = mAddRaiseNum / 1000 * 1000;
            tempA = (mAddRaiseNum - highPart) / 100 * 100;
            mAddRaiseNum = highPart + tempA;
        }

        if (mAddRaiseNum < mMinAddRaiseNum)
        {
            mAddRaiseNum = mMinAddRaiseNum;
        }
    }

    /// <summary>
    /// Shows the chosen total and turns the confirm button into an all-in button when it covers the
    /// stack plus round bet. This is the same test OnClickSureAddRaise uses to pick ALL_IN.
    /// </summary>
    public virtual void UpdateRaiseNumLabel()
    {
        int iRoundBet = 0;
        if (isSng)
        {
            iRoundBet = Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
        }
        else
        {
            iRoundBet = AvatarUtility.GetCurrentAddRaiseNum(Singleton<RoomMgr>.Instance.CurrentRoomid);
        }

        int iRemaining = 0;
        if (isSng)
        {
            iRemaining = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining;
        }
        else
        {
            iRemaining = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid);
        }

        lbAddRaiseNum.text = StringUtility.ToCurrency(mAddRaiseNum);
        if (mAddRaiseNum >= iRemaining + iRoundBet)
        {
            lbAddTo.text = StringUtility.Localize(20000028, "All-in");
            spAddTo.spriteName = "ui_game_button_b";
        }
        else
        {
            lbAddTo.text = StringUtility.Localize(10000060, "加注到");
            spAddTo.spriteName = "ui_game_button_d";
        }
    }

    /// <summary>
    /// Shows a blocking wait UI with an 8 second timeout before sending. A sit-and-go uses the
    /// match request and the table id, and a cash game uses the room request.
    /// </summary>
    protected void SendMessage(OperType mOper, int Num)
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8, true, false, true); // 发送中...请稍等..

        if (isSng)
        {
            // The match request also carries the table id, and GetCurGameIDX is passed as the
            // second argument. The room request passes CurrentRoomid there instead.
            NetUtility.Send<OperateMatch_Req>(new OperateMatch_Req
            {
                type = mOper, num = Num, table_id = Singleton<GameMgr>.Instance.GetCurInTableID
            }, Singleton<GameMgr>.Instance.GetCurGameIDX, 1, string.Empty);
        }
        else
        {
            NetUtility.Send<OperGame_Req>(new OperGame_Req
            {
                type = mOper, num = Num
            }, Singleton<RoomMgr>.Instance.CurrentRoomid, 1, string.Empty);
        }
    }

    /// <summary>
    /// Rebuilds the labels for the new orientation only when the quick buttons are visible and
    /// someone has raised.
    /// </summary>
    public void ChangeQuickBtnInfo(bool s_bScreenH)
    {
        if (!isSomeOneAddRaise)
        {
            return;
        }

        if (!bShowQuickBtns)
        {
            return;
        }

        // Both flags were set by the last ShowCtrlGroup and InitFastBtnsInfo, so the amounts are
        // recomputed from current table state as well.
        InitFastBtnsInfo(s_bScreenH);
    }

    /// <summary>
    /// Builds the ordered list of raise-to totals that a sit-and-go slider snaps to, running from
    /// iMinValue to iMaxValue in round steps. The iMaxValue parameter hides the field of the same
    /// name.
    /// </summary>
    void CountRasieListInSng(int iMinValue, int iMaxValue, bool bScreenV)
    {
        // Leaves the list empty when there is no range between min and max, and CountRasieNum then
        // falls back to the scale maths.
        lstSngDate.Clear();
        if (iMinValue >= iMaxValue)
        {
            return;
        }

        var iCheckNum = 10;
        var element = -1;
        var endNum = -1;
        lstSngDate.Clear();
        // Finds the power of ten at or below iMinValue, starting at 100. Anything under 100 is
        // grouped as 10. For example, 350 gives 100 and 42 gives 10.
        while (true)
        {
            iCheckNum *= 10;
            if (iMinValue < iCheckNum)
            {
                element = 10;
                break;
            }

            if (iMinValue >= iCheckNum && iMinValue < iCheckNum * 10)
            {
                element = iCheckNum;
                break;
            }
        }

        // Same search for the maximum. Anything below 100 again counts as 10.
        iCheckNum = 10;
        while (true)
        {
            iCheckNum *= 10;
            if (iMaxValue < iCheckNum)
            {
                endNum = 10;
                break;
            }

            if (iMaxValue >= iCheckNum && iMaxValue < iCheckNum * 10)
            {
                endNum = iCheckNum;
                break;
            }
        }

        // The leading 0 pairs with the extra bottom notch of bScreenV, so slider position 0 gives
        // 0 in that mode.
        if (bScreenV)
        {
            lstSngDate.Add(0);
        }

        lstSngDate.Add(iMinValue);

        // When min and max fall in the same decade, the values step by a tenth of that decade, or
        // by 5 below 100. For example, 120 to 480 gives 120, 130, and so on up to 470, then 480.
        if (element == endNum)
        {
            var unit = 5;
            if (element != 10)
            {
                unit = element / 10;
            }

            var index = 0;
            // startNum is iMinValue rounded down to the unit. For a non-negative minimum it is
            // never above iMinValue, so index starts at 1 and the first added value lies above the
            // minimum already in the list.
            var startNum = (iMinValue / unit) * unit;
            if (startNum <= iMinValue)
            {
                index = 1;
            }

            while (true)
            {
                var data = startNum + index * unit;
                if (data >= iMaxValue)
                {
                    break;
                }

                lstSngDate.Add(data);
                index++;
            }
        }
        else
        {
            // Across decades each decade uses its own unit and runs up to the next power of ten,
            // so the spacing grows tenfold at each boundary. For example, 80 to 350 steps by 5 to
            // 95, then by 10 from 110.
            for (var element1 = element; element1 <= endNum; element1 *= 10)
            {
                var unit = 5;
                if (element1 != 10)
                {
                    unit = element1 / 10;
                }

                var startNum = (iMinValue / unit) * unit;
                var curMax = iMaxValue;
                if (element1 != element)
                {
                    // Later decades start exactly at their power of ten. Because that is above
                    // iMinValue, index starts at 0 and the power itself is added, for example 100
                    // right after 95.
                    startNum = element1;
                }

                if (element1 != endNum)
                {
                    // Decades below the last one stop before the next power of ten, which the next
                    // pass adds as its first value.
                    curMax = element1 * 10;
                }

                var index = 0;
                if (startNum <= iMinValue)
                {
                    index = 1;
                }

                while (true)
                {
                    var data = startNum + index * unit;
                    if (data >= curMax)
                    {
                        break;
                    }

                    lstSngDate.Add(data);
                    index++;
                }
            }
        }

        // The list always ends with the exact maximum, so a full slider always reaches all-in or
        // the limit cap.
        lstSngDate.Add(iMaxValue);
    }

    /// <summary>
    /// Picks an entry of lstSngDate for the slider value. The exact ends 0 and 1 map to the first
    /// and last entries, which are the minimum (or 0) and the maximum.
    /// </summary>
    void CountRasieNumInSng(float fValue)
    {
        if (fValue == 0)
        {
            mAddRaiseNum = lstSngDate[0];
        }
        else if (fValue == 1)
        {
            mAddRaiseNum = lstSngDate[lstSngDate.Count - 1];
        }
        else
        {
            // The slider is split evenly across the list entries and rounded to the nearest one.
            // For example, 5 entries with fValue 0.6 gives index 2.
            var stepD = 1.0f / ((lstSngDate.Count - 1) * 1.0f);
            var value = Mathf.RoundToInt(fValue / stepD);
            // An index outside the list leaves mAddRaiseNum at its previous value.
            if (value >= 0 && value < lstSngDate.Count)
            {
                mAddRaiseNum = lstSngDate[value];
            }
        }
    }
}
