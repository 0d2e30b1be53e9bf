/*
 * Lists four deal stages as a protobuf-net enum numbered 1 to 4 in dealing order, so a later stage
 * always compares greater than an earlier one.
 */
using ProtoBuf;

namespace GameProtocol
{
    [global::ProtoBuf.ProtoContract(Name = "DealEnum")]
    public enum DealEnum
    {

        [global::ProtoBuf.ProtoEnum(Name = "PERFLOP", Value = 1)]
        PERFLOP = 1,

        [global::ProtoBuf.ProtoEnum(Name = "FLOP", Value = 2)]
        FLOP = 2,

        [global::ProtoBuf.ProtoEnum(Name = "TURN", Value = 3)]
        TURN = 3,

        [global::ProtoBuf.ProtoEnum(Name = "RIVER", Value = 4)]
        RIVER = 4,
    }
}
