using System.IO;

/// <summary>
/// One message on the wire. Frame: 4-byte big-endian length of what follows, 4-byte MsgCode,
/// 4-byte room index (both big-endian), then the protobuf-net body. The name is the MsgMapping
/// name of the code.
/// </summary>
public class Pack
{
    public string Name;
    public int MsgCode;
    public int RoomIdx;
    public byte[] Body;

    public Pack(string name, int roomIdx, byte[] body)
    {
        Name = name;
        MsgCode = MsgMapping.GetIdByName(name);
        RoomIdx = roomIdx;
        Body = body;
    }

    public Pack(int msgCode, int roomIdx, byte[] body)
    {
        Name = MsgMapping.GetNameByid(msgCode);
        MsgCode = msgCode;
        RoomIdx = roomIdx;
        Body = body;
    }

    public T GetMessage<T>()
    {
        using (MemoryStream ms = new MemoryStream(Body))
        {
            return ProtoBuf.Serializer.Deserialize<T>(ms);
        }
    }

    //整帧，含长度
    public byte[] ToBytes()
    {
        byte[] frame = new byte[12 + Body.Length];
        WriteInt(frame, 0, 8 + Body.Length);
        WriteInt(frame, 4, MsgCode);
        WriteInt(frame, 8, RoomIdx);
        Body.CopyTo(frame, 12);
        return frame;
    }

    //长度之后的部分
    public static Pack FromBytes(byte[] data)
    {
        byte[] body = new byte[data.Length - 8];
        System.Array.Copy(data, 8, body, 0, body.Length);
        return new Pack(ReadInt(data, 0), ReadInt(data, 4), body);
    }

    public static void WriteInt(byte[] buf, int offset, int value)
    {
        buf[offset] = (byte)(value >> 24);
        buf[offset + 1] = (byte)(value >> 16);
        buf[offset + 2] = (byte)(value >> 8);
        buf[offset + 3] = (byte)value;
    }

    public static int ReadInt(byte[] buf, int offset)
    {
        return (buf[offset] << 24) | (buf[offset + 1] << 16) | (buf[offset + 2] << 8) | buf[offset + 3];
    }
}
