/// <summary>
/// Transport settings of a sent message.
/// </summary>
public static class NetProtocol
{
    // All messages go over one TCP stream, which is reliable and ordered.
    public enum ChannelType
    {
        reliable_ordered = 2,
    }
}
