/*
 * Fills one row of a table's results list: a player's name, total brought in and net win or loss,
 * or a special row for the insurance pool or the jackpot. SetInfo reads the current bet from
 * RoomMgr, prefers a friend's remark name, and colors and highlights the row by whose it is and
 * where the player is.
 */
using UnityEngine;
using GameProtocol;
public class TotalPlayerItem : MonoBehaviour
{

    public UILabel lbName;
    public UILabel lbTotal;
    public UILabel lbWin;
    public GameObject goMy;
    public GameObject goBG;

    public void SetInfo(RoleInfoInRoom role, GameStatus gs,bool isShowBg)
    {
        if (role == null) return;
        PosInfo info = null;
        goBG.SetActive(false);
        // Position -1 uses a different RoomMgr lookup than seated players; without a PosInfo the
        // bet counts as 0.
        if (role.position == -1)
        {
            info = RoomMgr.Instance.GetPosInfoWherePre(role.id);
        }
        else
        {
            info = RoomMgr.Instance.GetPosInfoByRoleIDNoRoomInfo(role.id);
        }

        int bet = 0;
        if (info != null)
        {

            bet = info.bet;
        }

        lbName.text = role.name;
        string remarkname = FriendMgr.Instance.GetRemarkNameByPlayerID(role.id);
        if (remarkname != null)
        {
            lbName.text = remarkname;
        }
        lbTotal.text = StringUtility.ToCurrency(role.total);
        // Chips in hand plus current bet minus total brought in. Example: jetton 700, bet 200 and
        // total 1000 give -100, shown as "-" followed by ToCurrency(100). During settlement the
        // bet is left out.
        int win = role.jetton + bet - role.total;
        if (gs == GameStatus.GAME_SETTLE || gs == GameStatus.GAME_SETTLE)
        {
            win = role.jetton - role.total;
        }
        // Zero gets no sign; otherwise the sign is added here and the absolute value is formatted.
        if (win == 0)
        {
            lbWin.text = "0";
        }
        else
        {
            string strWin = StringUtility.ToCurrency(System.Math.Abs(win));
            lbWin.text = (win > 0 ? ("+" + strWin) : ("-" + strWin));
        }

        // goBG was turned off at the start of SetInfo, so only the local player's row shows it,
        // together with goMy.
        if (role.id == AvatarUtility.GetPlayerID())
        {
            lbName.color = RecordView.colorMe;
            lbTotal.color = RecordView.colorMe;
            lbWin.color = RecordView.colorMe;
            goMy.SetActive(true);
            goBG.SetActive(true);
        }
        else
        {
            // Other players are grayed when role_where is ROLE_WHERE_GAME or position is -1.
            if (role.role_where == RoleWhere.ROLE_WHERE_GAME || role.position == -1)
            {
                lbName.color = Color.gray;
                lbTotal.color = Color.gray;
                lbWin.color = Color.gray;
            }
            else
            {
                lbName.color = RecordView.colorMe;
                lbTotal.color = RecordView.colorMe;
                lbWin.color = RecordView.colorMe;
            }
            goMy.SetActive(false);
        }
    }

    public void SetInsuranceInfo(int iInsurance)
    {
        lbName.text = StringUtility.Localize(20000266, "保险池");

        Color _color = new Color(191.0f / 255.0f, 163.0f / 255.0f, 84.0f / 255.0f);
        lbName.color = _color;
        lbTotal.text = string.Empty;

        // Zero and positive amounts get a "+"; negative amounts go to ToCurrency unchanged.
        if (iInsurance >= 0)
        {
            lbWin.text = "+" + StringUtility.ToCurrency(iInsurance);
        }
        else
        {
            lbWin.text = StringUtility.ToCurrency(iInsurance);
        }

        lbWin.color = _color;
        goMy.SetActive(false);
        goBG.SetActive(false);
    }

    public void SetJackPotInfo(int iJackPot)
    {
        lbName.text = StringUtility.Localize(20000313, "JackPot");

        Color _color = new Color(56f / 255.0f, 169f / 255.0f, 117f / 255.0f);
        lbName.color = _color;
        lbTotal.text = string.Empty;
        // The jackpot amount is shown with no sign prefix.
        lbWin.text = StringUtility.ToCurrency(iJackPot);
        lbWin.color = _color;
        goMy.SetActive(false);
        goBG.SetActive(false);
    }
}
