/*
 * Fills one row of the club fund log with a signed amount, the event's month and day, and a
 * description chosen by the event type.
 */
using UnityEngine;

public class ClubFoundLogItem : MonoBehaviour {

    public UILabel lbTime;
    public UILabel lbDis;
    public UILabel lbNum;

    public void SetItemInfo(GameProtocol.FundEventLog date)
    {
        // A zero amount shows "-". A positive amount gets an explicit "+" (50 → "+50"), and a
        // negative one keeps the minus from ToString (-30 → "-30").
        if (date.num != 0)
        {
            if (date.num > 0)
            {
                lbNum.text = "+"+date.num.ToString();
            }
            else
            {
                lbNum.text = date.num.ToString();
            }
        }
        else
        {
            lbNum.text = "-";
        }
        System.DateTime dataTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32(date.time);
        // D2 pads both parts, so 7 March becomes "03/07"; the year is not shown.
        lbTime.text = string.Format("{0:D2}/{1:D2}", dataTime.Month, dataTime.Day);
        if (date.e_class_type == GameProtocol.EventClassType.CLUB_CREATER_BUY_FUND)
        {
            lbDis.text = string.Format(StringUtility.Localize(30030193, "购买{0}基金"), date.num);
        }
        else if (date.e_class_type == GameProtocol.EventClassType.CLUB_CREATER_SEND_FUND)
        {
            // Mathf.Abs prints the amount without a sign whatever its stored sign, so -30 shows as
            // 30 here, while the buy and system texts use num as stored.
            lbDis.text = string.Format(StringUtility.Localize(30030192, "分发给{0}{1}基金"), StringUtility.GetPlayerRemark(date.e_role_id, date.e_role_name), Mathf.Abs(date.num));
        }
        else if (date.e_class_type == GameProtocol.EventClassType.CLUB_PRESENT_BY_SYSTEM_FUNS)
        {
            lbDis.text = string.Format(StringUtility.Localize(30030191, "系统发放{0}基金"), date.num);
        }
        else
        {
            // Any other event type leaves the description blank.
            lbDis.text = string.Empty;
        }
    }

}
