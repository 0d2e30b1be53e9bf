using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Status of a room (RoomBaseInfo.status). FREE_ROOM is 0, the default, and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "RoomStatus")]
    public enum RoomStatus
    {

        [global::ProtoBuf.ProtoEnum(Name = "FREE_ROOM", Value = 0)]
        FREE_ROOM = 0,
    }
}
