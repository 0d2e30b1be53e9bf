using UnityEngine;

/// <summary>
/// Strip on the table telling the other players that someone is buying insurance: who, the time
/// left, what was bought and what it paid.
/// </summary>
public class InsuranceStatus : MonoBehaviour
{
    public UILabel lbName;
    public UILabel lbTime;
    public UILabel lbInfo;

    int iEndTime = 0;

    public void SetBuyInsuranceBegin(int iRoleID, int end_time)
    {
        RoleInfoInRoomName(iRoleID);
        lbInfo.text = string.Empty;
        UpdateTime(end_time);
    }

    void RoleInfoInRoomName(int iRoleID)
    {
        GameProtocol.RoleInfoInRoom role = Singleton<RoomMgr>.Instance.GetRoleInfoByRoleID(iRoleID);
        lbName.text = role != null ? role.name : iRoleID.ToString();
    }

    public void UpdateTime(int end_time)
    {
        iEndTime = end_time;
        CancelInvoke("RushTime");
        InvokeRepeating("RushTime", 0, 1);
    }

    void RushTime()
    {
        if (!ShowTimeLeft(lbTime, iEndTime))
            CancelInvoke("RushTime");
    }

    /// <summary>Shows on lb the seconds left until iEndTime (server time); false once none are left.</summary>
    public static bool ShowTimeLeft(UILabel lb, int iEndTime)
    {
        int iLeft = Mathf.Max(0, iEndTime - Singleton<ServerTime>.Instance.CurServerTime);
        lb.text = iLeft.ToString();
        return iLeft > 0;
    }

    public void ShowBuyResult(int iOuts, int iBuy, int iPay, bool isMainRole)
    {
        // the buyer's own strip was never given a name at the start
        if (isMainRole)
        {
            RoleInfoInRoomName(AvatarUtility.GetPlayerID());
        }
        CancelInvoke("RushTime");
        lbTime.text = string.Empty;
        lbInfo.text = iOuts + " / " + StringUtility.ToCurrency(iBuy) + " / " + StringUtility.ToCurrency(iPay);
    }

    public void ShowRsultt(int iPlayerID, int iResult)
    {
        RoleInfoInRoomName(iPlayerID);
        lbInfo.text = StringUtility.ToCurrency(iResult);
    }
}
