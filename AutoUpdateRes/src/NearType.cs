/// <summary>
/// 附近列表的种类
/// </summary>
public enum NearType
{
    PLAYER,
    GAME,
    CLUB,
}
