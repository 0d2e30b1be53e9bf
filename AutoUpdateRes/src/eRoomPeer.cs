/// <summary>
/// 房间内玩家的禁止位(RoleInfoInRoom.ban)
/// </summary>
public enum eRoomPeer
{
    /// <summary>
    /// Flags that combine by bit: 3 is kick plus no sitting, 6 is no sitting plus no speaking.
    /// </summary>
    BAN_KICK = 1,       //踢出
    BAN_SITDOWN = 2,    //禁止坐下
    BAN_SPEAK = 4,      //禁言
}
