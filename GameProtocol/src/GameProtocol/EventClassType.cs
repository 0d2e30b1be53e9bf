/*
 * Lists three club fund event classes as a protobuf-net enum numbered 1 to 3. Each ProtoEnum
 * attribute repeats its member's name and wire number.
 */
using ProtoBuf;

namespace GameProtocol
{
    [global::ProtoBuf.ProtoContract(Name = "EventClassType")]
    public enum EventClassType
    {

        [global::ProtoBuf.ProtoEnum(Name = "CLUB_CREATER_BUY_FUND", Value = 1)]
        CLUB_CREATER_BUY_FUND = 1,

        [global::ProtoBuf.ProtoEnum(Name = "CLUB_CREATER_SEND_FUND", Value = 2)]
        CLUB_CREATER_SEND_FUND = 2,

        [global::ProtoBuf.ProtoEnum(Name = "CLUB_PRESENT_BY_SYSTEM_FUNS", Value = 3)]
        CLUB_PRESENT_BY_SYSTEM_FUNS = 3,
    }
}
