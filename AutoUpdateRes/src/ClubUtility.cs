/// <summary>
/// 俱乐部界面之间共用的当前选择
/// </summary>
public static class ClubUtility
{
    /// <summary>
    /// These are static fields shared by the club screens; they start as 0 and null and keep their
    /// values until overwritten.
    /// </summary>
    public static int SelectClubID = 0;                                     //当前选中的俱乐部
    public static int SelectRoleID = 0;                                     //当前选中的成员
    public static GameProtocol.RoleInfoInClub SelectClubRoleInfo = null;    //当前选中成员的信息
    public static GameProtocol.ClubBaseInfo SelectSearchClub = null;        //搜索到的俱乐部

    public static int GetClubID()
    {
        return SelectClubID;
    }

    /// <summary>
    /// 当前选中俱乐部的头像，俱乐部不在列表里时为 0
    /// </summary>
    public static int GetClubIcon()
    {
        // The icon is looked up through ClubManager on every call, so it follows the current club
        // list.
        GameProtocol.ClubBaseInfo info = ClubManager.Instance.GetCurClubInfo(SelectClubID);
        if (info == null)
        {
            return 0;
        }
        return info.club_icon;
    }
}
