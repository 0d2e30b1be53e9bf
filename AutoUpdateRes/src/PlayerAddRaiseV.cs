/*
 * Drives a poker player's action panel: it labels the check/call button from the amount still owed
 * this round and lets the player choose a raise by pressing the raise button and dragging upward.
 * While the press lasts, Update turns the drag distance into a slider fraction, has the base class
 * compute the raise, and shows it, switching to All-in text once the raise covers the player's
 * whole stack. Releasing after an upward drag with a nonzero raise confirms it through
 * OnClickSureAddRaise. When bSngGame or isSng is set, chip amounts come from GameMgr's main role
 * info; otherwise they come from RoomMgr and AvatarUtility for the current room.
 */
using UnityEngine;

public class PlayerAddRaiseV : BasePlayerControl
{
    public UILabel lbRaiseNum;
    public UISprite spRaiseNum;
    public GameObject goFastBtnGroup;

    /// <summary>
    /// True between OnPressBtnRaise and OnReleaseBtnRaise; Update only tracks the drag while it is
    /// set.
    /// </summary>
    private bool m_bPressed = false;
    private float m_fStartPosY = 0;
    /// <summary>
    /// Upward drag distance, clamped to zero or more; release confirms a raise only when it is
    /// positive.
    /// </summary>
    private float m_fSize = 0;
    private float m_fSliderHeight = 0;

    public void ShowFastBtn(bool b)
    {
        goFastBtnGroup.SetActive(b);
    }
    public void ShowCtrlGroup(bool isLimitRaise, bool bSngGame)
    {
        bool bShow = true;
        // bShow is filled by the base overload and decides at the end whether the fast buttons are
        // shown.
        ShowCtrlGroup(out bShow, isLimitRaise, false, bSngGame);

        int mustCheckCost = 0;
        if (bSngGame)
        {
            // Amount owed to match: m_HeightBlind minus what the player already put in this round,
            // e.g. 200 - 50 = 150 gives "call 150"; zero or less means checking is possible.
            mustCheckCost = Singleton<GameMgr>.Instance.m_HeightBlind - Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
        }
        else
        {
            mustCheckCost = Singleton<RoomMgr>.Instance.m_HeightBlind - AvatarUtility.GetCurrentAddRaiseNum(Singleton<RoomMgr>.Instance.CurrentRoomid);
        }
        if (mustCheckCost <= 0)
        {
            lbCheckOrCall.text = StringUtility.Localize(21000026, "看牌\n");
        }
        else
        {
            int remainChips = 0;
            if (bSngGame)
            {
                // Chips left after calling, e.g. remaining 100 with 150 owed gives -50, so the
                // button reads All In instead of a call amount.
                remainChips = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining - Singleton<GameMgr>.Instance.m_HeightBlind + Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
            }
            else
            {
                remainChips = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid) - Singleton<RoomMgr>.Instance.m_HeightBlind + AvatarUtility.GetCurrentAddRaiseNum(Singleton<RoomMgr>.Instance.CurrentRoomid);
            }
            if (remainChips > 0)
            {
                lbCheckOrCall.text = StringUtility.Localize(21000027, "跟注\n") + StringUtility.ToCurrency(mustCheckCost);
            }
            else
            {
                lbCheckOrCall.text = StringUtility.Localize(21000028, "All In\n");
            }
        }

        ShowFastBtn(bShow);

        // Clears any drag state left over from an earlier turn so a later release cannot confirm a
        // stale raise.
        m_bPressed = false;
        m_fSize = 0f;
    }

    public override void ShowCheckGroup(bool bSngGame)
    {
        base.ShowCheckGroup(bSngGame);
        ShowFastBtn(false);
        goAduoCheckAny.gameObject.SetActive(false);
    }
    void Update()
    {
        // goAddGold is activated by OnPressBtnRaise, so nothing runs until a raise press begins.
        if (false == goAddGold.activeInHierarchy)
            return;

        if (m_bPressed)
        {
            // The slider spans a quarter of the screen: on a 1080-pixel screen that is 270, so a
            // 135-pixel drag gives fPercent 0.5.
            m_fSliderHeight = Screen.height / 4;
            m_fSize = Input.mousePosition.y - m_fStartPosY;
            if (m_fSize < 0)
            {
                m_fSize = 0f;
            }
            float fPercent = m_fSize / m_fSliderHeight;
            if (fPercent > 1)
            {
                fPercent = 1;
            }

            sdSelectRaiseNum.value = fPercent;
            CountRasieNum(fPercent, true);
            UpdateRaiseNumLabel();
            lbRaiseNum.text = StringUtility.ToCurrency(mAddRaiseNum);
            // Moves the label to the sprite's x and y while keeping its own z.
            lbRaiseNum.transform.localPosition = new Vector3(spRaiseNum.transform.localPosition.x, spRaiseNum.transform.localPosition.y, lbRaiseNum.transform.localPosition.z);

            if (fPercent >= 1)
            {
                lbAddRaiseNum.text = string.Empty;

                int haveBet = 0;
                if (isSng)
                {
                    haveBet = Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
                }
                else
                {
                    haveBet = AvatarUtility.GetCurrentAddRaiseNum(Singleton<RoomMgr>.Instance.CurrentRoomid);
                }

                int restChips = 0;
                if (isSng)
                {
                    restChips = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining;
                }
                else
                {
                    restChips = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid);
                }
                // A raise that reaches the remaining chips plus this round's bet uses the whole
                // stack, so it is shown as All-in.
                if (mAddRaiseNum >= restChips + haveBet)
                {
                    lbRaiseNum.text = StringUtility.Localize(20000028, "All-in");
                }
            }
        }

    }

    public override void OnClickBtnRaise()
    {
        // Acts only when the raise button means all in, sending every remaining chip; otherwise
        // raises go through press and release.
        if (isBtnAddIsAllIn)
        {
            int remainingChips = 0;
            if (isSng)
            {
                remainingChips = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining;
            }
            else
            {
                remainingChips = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid);
            }
            SendMessage(GameProtocol.OperType.RAISE, remainingChips);
            return;
        }
    }

    public void OnPressBtnRaise()
    {
        if (isBtnAddIsAllIn)
        {
            return;
        }

        m_bPressed = true;
        ShowFastBtn(false);
        goAddGold.SetActive(true);
        UpdateSliderCount();
        // Update measures the drag from this starting height.
        m_fStartPosY = Input.mousePosition.y;
    }

    public void OnReleaseBtnRaise()
    {
        if (isBtnAddIsAllIn)
        {
            return;
        }

        m_bPressed = false;
        ShowFastBtn(true);
        goAddGold.SetActive(false);
        // A tap with no upward drag only closes the panel without raising.
        if (m_fSize > 0f && mAddRaiseNum > 0)
        {
            OnClickSureAddRaise();
        }
    }

    public override void UpdateRaiseNumLabel()
    {
        int haveBet = 0;
        if (isSng)
        {
            haveBet = Singleton<GameMgr>.Instance.GetMainRolePosInfo.round_bet;
        }
        else
        {
            haveBet = AvatarUtility.GetCurrentAddRaiseNum(Singleton<RoomMgr>.Instance.CurrentRoomid);
        }

        int restChips = 0;
        if (isSng)
        {
            restChips = Singleton<GameMgr>.Instance.GetMainRolePosInfo.remaining;
        }
        else
        {
            restChips = AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid);
        }


        lbAddRaiseNum.text = StringUtility.ToCurrency(mAddRaiseNum);
        // With 800 chips left and 200 already bet, any raise of 1000 or more is labeled All-in and
        // the amount label is cleared.
        if (mAddRaiseNum >= restChips + haveBet)
        {
            lbAddTo.text = StringUtility.Localize(20000028, "All-in");
            lbAddRaiseNum.text = string.Empty;
        }
        else
        {
            lbAddTo.text = StringUtility.Localize(10000060, "加注到");
        }
    }
}
