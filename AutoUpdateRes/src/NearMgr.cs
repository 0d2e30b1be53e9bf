/*
 * Holds the nearby players, games and clubs in three lists. The getters hand out the lists
 * themselves rather than copies, so a change made by one caller is seen by every other reader.
 */
using System.Collections.Generic;
using CfgDef;

/// <summary>
/// 附近的人、牌局和俱乐部
/// </summary>
public class NearMgr : Singleton<NearMgr>
{
    private List<NearRoleDate> lstNearPlayer = new List<NearRoleDate>();
    private List<NearGameDate> lstNearGame = new List<NearGameDate>();
    private List<NearClubDate> lstNearClub = new List<NearClubDate>();

    public List<NearRoleDate> GetFirstNearPlayerDates()
    {
        return lstNearPlayer;
    }

    public List<NearGameDate> GetFirstNearGameDates()
    {
        return lstNearGame;
    }

    public List<NearClubDate> GetFirstNearClubDates()
    {
        return lstNearClub;
    }
}
