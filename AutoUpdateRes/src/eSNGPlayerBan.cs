/// <summary>
/// 比赛中玩家的禁止位
/// </summary>
public enum eSNGPlayerBan
{
    BAN_CHAT = 1,       //禁言
}
