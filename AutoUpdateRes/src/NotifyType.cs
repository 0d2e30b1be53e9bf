/// <summary>
/// 请求的回复方式(NetUtility.Send 的第三个参数)
/// </summary>
public enum NotifyType
{
    RET_UNICAST = 1,    //只回复请求者
}
