/// <summary>
/// 比赛请求的命令组(NetUtility.Send 的第三个参数)
/// </summary>
public enum GameReqCmd
{
    GAME_SNG_CMD = 2,
}
