/// <summary>
/// 牌局列表界面从哪里打开(ClubManager.m_InClubGamesUIType 的取值)
/// </summary>
public static class UI_InClubGames
{
    public const int InClub = 1;    //俱乐部内
}
