using System.IO;

/// <summary>
/// Sends a protocol message: the body is the protobuf-net form of the message, the name is the
/// message class name (or strMsgName when given), iRoomIdx the room or game it is for (-1 none).
/// </summary>
public static class NetUtility
{
    // iChannel is the message category of the sender; one TCP stream carries every category.
    public static void Send<T>(T msg, int iRoomIdx = -1, int iChannel = 2, string strMsgName = "")
    {
        string name = string.IsNullOrEmpty(strMsgName) ? typeof(T).Name : strMsgName;
        byte[] body;
        using (MemoryStream ms = new MemoryStream())
        {
            ProtoBuf.Serializer.Serialize<T>(ms, msg);
            body = ms.ToArray();
        }
        Singleton<NetworkManager>.Instance.SendPack(new Pack(name, iRoomIdx, body));
    }

    public static void Send<T>(T msg, int iRoomIdx, NetProtocol.ChannelType channel)
    {
        Send<T>(msg, iRoomIdx, (int)channel, string.Empty);
    }
}
