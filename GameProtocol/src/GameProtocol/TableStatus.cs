/*
 * Match table states sent as a protobuf enum, with each member's name and number on the wire fixed
 * by its ProtoEnum attribute.
 */
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Status of a match table (TableInfo.table_status).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "TableStatus")]
    public enum TableStatus
    {

        /// <summary>
        /// A TableStatus field that is never assigned in C# holds 0, which is TS_WAITING.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "TS_WAITING", Value = 0)]
        TS_WAITING = 0,

        [global::ProtoBuf.ProtoEnum(Name = "TS_RUNNING", Value = 1)]
        TS_RUNNING = 1,

        [global::ProtoBuf.ProtoEnum(Name = "TS_PAUSE", Value = 2)]
        TS_PAUSE = 2,

        [global::ProtoBuf.ProtoEnum(Name = "TS_WAIT_HAND", Value = 3)]
        TS_WAIT_HAND = 3,

        [global::ProtoBuf.ProtoEnum(Name = "TS_BREAK", Value = 4)]
        TS_BREAK = 4,

        [global::ProtoBuf.ProtoEnum(Name = "TS_WAIT_RETURN", Value = 5)]
        TS_WAIT_RETURN = 5,
    }
}
