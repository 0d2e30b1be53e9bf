/// <summary>
/// Connection events NetworkManager sends to its listeners (on the main thread).
/// </summary>
public enum NetworkEvent
{
    connected,
    connectFail,
    disconnected,
}
