/*
 * Lists twenty FarendType kinds as a protobuf-net enum numbered 1 to 20 without gaps. Each
 * ProtoEnum attribute carries the member name and the integer written on the wire.
 */
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// The wire carries only the number, so a new kind must take an unused number such as 21 rather
    /// than reuse an existing one. Otherwise values already encoded would be read as the wrong
    /// member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "FarendType")]
    public enum FarendType
    {

        [global::ProtoBuf.ProtoEnum(Name = "FST_GS", Value = 1)]
        FST_GS = 1,

        [global::ProtoBuf.ProtoEnum(Name = "FST_MS", Value = 2)]
        FST_MS = 2,

        [global::ProtoBuf.ProtoEnum(Name = "FST_RM", Value = 3)]
        FST_RM = 3,

        [global::ProtoBuf.ProtoEnum(Name = "FST_RS", Value = 4)]
        FST_RS = 4,

        [global::ProtoBuf.ProtoEnum(Name = "FST_IM", Value = 5)]
        FST_IM = 5,

        [global::ProtoBuf.ProtoEnum(Name = "FST_CS", Value = 6)]
        FST_CS = 6,

        /// <summary>
        /// Members 7 to 13 and member 19 share the FST_DB_ prefix, while the rest do not.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "FST_DB_BASE_MY", Value = 7)]
        FST_DB_BASE_MY = 7,

        [global::ProtoBuf.ProtoEnum(Name = "FST_DB_LOG_MY", Value = 8)]
        FST_DB_LOG_MY = 8,

        [global::ProtoBuf.ProtoEnum(Name = "FST_DB_IM_MON", Value = 9)]
        FST_DB_IM_MON = 9,

        [global::ProtoBuf.ProtoEnum(Name = "FST_DB_SOCIAL_MON", Value = 10)]
        FST_DB_SOCIAL_MON = 10,

        [global::ProtoBuf.ProtoEnum(Name = "FST_DB_GD_MON_TD", Value = 11)]
        FST_DB_GD_MON_TD = 11,

        [global::ProtoBuf.ProtoEnum(Name = "FST_DB_GD_MON_SNG", Value = 12)]
        FST_DB_GD_MON_SNG = 12,

        [global::ProtoBuf.ProtoEnum(Name = "FST_DB_RES_MON", Value = 13)]
        FST_DB_RES_MON = 13,

        [global::ProtoBuf.ProtoEnum(Name = "FST_CONTACTS", Value = 14)]
        FST_CONTACTS = 14,

        [global::ProtoBuf.ProtoEnum(Name = "FST_HAND_TD", Value = 15)]
        FST_HAND_TD = 15,

        [global::ProtoBuf.ProtoEnum(Name = "FST_HAND_SNG", Value = 16)]
        FST_HAND_SNG = 16,

        [global::ProtoBuf.ProtoEnum(Name = "FST_TS", Value = 17)]
        FST_TS = 17,

        [global::ProtoBuf.ProtoEnum(Name = "FST_RTS", Value = 18)]
        FST_RTS = 18,

        [global::ProtoBuf.ProtoEnum(Name = "FST_DB_CACHE", Value = 19)]
        FST_DB_CACHE = 19,

        /// <summary>
        /// FST_ICON at 20 is the highest value, so casting 21 or more yields no named member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "FST_ICON", Value = 20)]
        FST_ICON = 20,
    }
}
