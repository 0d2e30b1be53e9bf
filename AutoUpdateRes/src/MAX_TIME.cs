/// <summary>
/// 等待时限(秒)
/// </summary>
public enum MAX_TIME
{
    NET_TIME = 10,      //等待网络回复
}
