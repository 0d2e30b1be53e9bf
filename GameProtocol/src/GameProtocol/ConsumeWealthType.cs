/*
 * Lists five kinds of wealth consumption as a protobuf-net enum numbered 1 to 5. Each ProtoEnum
 * attribute carries the same name and number as its member.
 */
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// No member maps to 0, the default of an unset enum field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "ConsumeWealthType")]
    public enum ConsumeWealthType
    {

        [global::ProtoBuf.ProtoEnum(Name = "SELF_CLUB_NOTICE_TYPE", Value = 1)]
        SELF_CLUB_NOTICE_TYPE = 1,

        [global::ProtoBuf.ProtoEnum(Name = "GAME_TAKE_A_LOOK_TYPE", Value = 2)]
        GAME_TAKE_A_LOOK_TYPE = 2,

        [global::ProtoBuf.ProtoEnum(Name = "SNG_GAME_TAKE_A_LOOK_TYPE", Value = 3)]
        SNG_GAME_TAKE_A_LOOK_TYPE = 3,

        [global::ProtoBuf.ProtoEnum(Name = "COOMMO_NDATA_COUNTS_TAKE_A_LOOK_TYPE", Value = 4)]
        COOMMO_NDATA_COUNTS_TAKE_A_LOOK_TYPE = 4,

        [global::ProtoBuf.ProtoEnum(Name = "SNG_NDATA_COUNTS_TAKE_A_LOOK_TYPE", Value = 5)]
        SNG_NDATA_COUNTS_TAKE_A_LOOK_TYPE = 5,
    }
}
