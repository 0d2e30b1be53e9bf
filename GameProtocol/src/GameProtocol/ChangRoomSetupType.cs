/*
 * Lists the room settings a change request can name, as a protobuf-net enum whose values 1 to 7
 * are written on the wire as integers.
 */
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// No member has the value 0, so default(ChangRoomSetupType) matches none of them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "ChangRoomSetupType")]
    public enum ChangRoomSetupType
    {

        [global::ProtoBuf.ProtoEnum(Name = "CRST_IP_LIMIT", Value = 1)]
        CRST_IP_LIMIT = 1,

        [global::ProtoBuf.ProtoEnum(Name = "CRST_GPS_LIMIT", Value = 2)]
        CRST_GPS_LIMIT = 2,

        [global::ProtoBuf.ProtoEnum(Name = "CRST_ANTE", Value = 3)]
        CRST_ANTE = 3,

        [global::ProtoBuf.ProtoEnum(Name = "CRST_STRADDLE", Value = 4)]
        CRST_STRADDLE = 4,

        [global::ProtoBuf.ProtoEnum(Name = "CRST_MAX_BUY", Value = 5)]
        CRST_MAX_BUY = 5,

        [global::ProtoBuf.ProtoEnum(Name = "CRST_DEUCE_SEVEN", Value = 6)]
        CRST_DEUCE_SEVEN = 6,

        [global::ProtoBuf.ProtoEnum(Name = "CRST_AUTO_MUCK", Value = 7)]
        CRST_AUTO_MUCK = 7,
    }
}
