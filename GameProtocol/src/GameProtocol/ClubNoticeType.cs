/*
 * Lists the club notice kinds as a protobuf-net enum with values 1 to 12 and then 20. The number
 * in each ProtoEnum attribute is what goes on the wire.
 */
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// No member exists for 0 or for 13 to 19. Casting one of those integers gives an unnamed value
    /// that a switch over the members will not match.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "ClubNoticeType")]
    public enum ClubNoticeType
    {

        [global::ProtoBuf.ProtoEnum(Name = "CNT_APPLY_CLUB_RESULT", Value = 1)]
        CNT_APPLY_CLUB_RESULT = 1,

        [global::ProtoBuf.ProtoEnum(Name = "CNT_KICKED", Value = 2)]
        CNT_KICKED = 2,

        [global::ProtoBuf.ProtoEnum(Name = "CNT_CHARACTER_CHANGER", Value = 3)]
        CNT_CHARACTER_CHANGER = 3,

        [global::ProtoBuf.ProtoEnum(Name = "CNT_CLUB_CLOSE", Value = 4)]
        CNT_CLUB_CLOSE = 4,

        [global::ProtoBuf.ProtoEnum(Name = "CNT_PRESENT", Value = 5)]
        CNT_PRESENT = 5,

        [global::ProtoBuf.ProtoEnum(Name = "CNT_CLUB_SHARE", Value = 6)]
        CNT_CLUB_SHARE = 6,

        [global::ProtoBuf.ProtoEnum(Name = "CNT_MODIFY_CLUB_ROLE_ACHIEVEMENT", Value = 7)]
        CNT_MODIFY_CLUB_ROLE_ACHIEVEMENT = 7,

        [global::ProtoBuf.ProtoEnum(Name = "CNT_GAIN_FUND", Value = 8)]
        CNT_GAIN_FUND = 8,

        [global::ProtoBuf.ProtoEnum(Name = "CNT_LIFT_THE_BAN", Value = 9)]
        CNT_LIFT_THE_BAN = 9,

        [global::ProtoBuf.ProtoEnum(Name = "CNT_CLUB_BAN_FOREVER", Value = 10)]
        CNT_CLUB_BAN_FOREVER = 10,

        [global::ProtoBuf.ProtoEnum(Name = "CNT_CLUB_BAN_EXPIRE", Value = 11)]
        CNT_CLUB_BAN_EXPIRE = 11,

        [global::ProtoBuf.ProtoEnum(Name = "CNT_CLUB_CLOSE_GM", Value = 12)]
        CNT_CLUB_CLOSE_GM = 12,

        /// <summary>
        /// CNT_OTHER_NOTICE sits apart at 20 rather than following on from 12.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "CNT_OTHER_NOTICE", Value = 20)]
        CNT_OTHER_NOTICE = 20,
    }
}
