/*
 * Declares the wire enum for a seat's role status. Each member's ProtoEnum Value equals its C#
 * value, so the integer sent is the member's own number, and both ends must agree on it.
 */
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Status of the role on a seat in the hand (PosInfo.roleStatus). No member is 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "RoleStatus")]
    public enum RoleStatus
    {

        /// <summary>
        /// No member is 0, so a RoleStatus field that is never assigned holds default 0, which
        /// names none of these members.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "LOOKER", Value = 1)]
        LOOKER = 1,

        [global::ProtoBuf.ProtoEnum(Name = "ROLE_WATCH", Value = 2)]
        ROLE_WATCH = 2,

        [global::ProtoBuf.ProtoEnum(Name = "ROLE_PLAYING", Value = 3)]
        ROLE_PLAYING = 3,

        [global::ProtoBuf.ProtoEnum(Name = "ROLE_FOLD", Value = 4)]
        ROLE_FOLD = 4,

        [global::ProtoBuf.ProtoEnum(Name = "ALL_IN", Value = 5)]
        ALL_IN = 5,

        [global::ProtoBuf.ProtoEnum(Name = "ROLE_SIT_OUT", Value = 6)]
        ROLE_SIT_OUT = 6,

        [global::ProtoBuf.ProtoEnum(Name = "ROLE_SB", Value = 7)]
        ROLE_SB = 7,

        [global::ProtoBuf.ProtoEnum(Name = "ROLE_BB", Value = 8)]
        ROLE_BB = 8,
    }
}
