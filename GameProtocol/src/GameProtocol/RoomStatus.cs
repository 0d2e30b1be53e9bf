/*
 * Room states sent as a protobuf enum; each ProtoEnum attribute fixes its member's name and number
 * on the wire to match the C# member.
 */
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Status of a room (RoomBaseInfo.status). FREE_ROOM, not begun yet, is 0 and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "RoomStatus")]
    public enum RoomStatus
    {

        [global::ProtoBuf.ProtoEnum(Name = "FREE_ROOM", Value = 0)]
        FREE_ROOM = 0,

        [global::ProtoBuf.ProtoEnum(Name = "ROOM_REST", Value = 1)]
        ROOM_REST = 1,

        [global::ProtoBuf.ProtoEnum(Name = "ROOM_RUNNING", Value = 2)]
        ROOM_RUNNING = 2,

        [global::ProtoBuf.ProtoEnum(Name = "ROOM_PAUSE", Value = 3)]
        ROOM_PAUSE = 3,

        [global::ProtoBuf.ProtoEnum(Name = "ROOM_SETTLE", Value = 4)]
        ROOM_SETTLE = 4,

        [global::ProtoBuf.ProtoEnum(Name = "ROOM_CLOSING", Value = 5)]
        ROOM_CLOSING = 5,

        [global::ProtoBuf.ProtoEnum(Name = "ROOM_ADDTIME", Value = 6)]
        ROOM_ADDTIME = 6,

        /// <summary>
        /// The numbers are what travel on the wire, so changing or reusing one makes peers read a
        /// different state, and a new state needs a new number.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "ROOM_BREAKUP", Value = 7)]
        ROOM_BREAKUP = 7,
    }
}
