/// <summary>
/// 分享渠道
/// </summary>
public enum SHARE_CHANNEL
{
    SC_WEIXIN,
    SC_FRIEND_CIRCLE,
    SC_QQ,
    SC_QQ_ZONE,
    SC_FACEBOOK,
}
