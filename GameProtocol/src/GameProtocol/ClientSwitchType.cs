/*
 * Lists the client switch kinds as a protobuf-net enum numbered 1 to 15 with no gaps. Each
 * ProtoEnum attribute repeats the member name and number, so the contract name and the integer
 * sent on the wire match the C# constant.
 */
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Only the explicit numbers travel on the wire, so reordering members changes nothing, but
    /// renumbering one changes what the other side decodes. No member uses 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "ClientSwitchType")]
    public enum ClientSwitchType
    {

        [global::ProtoBuf.ProtoEnum(Name = "GPS", Value = 1)]
        GPS = 1,

        [global::ProtoBuf.ProtoEnum(Name = "SYSTEM_INFO", Value = 2)]
        SYSTEM_INFO = 2,

        [global::ProtoBuf.ProtoEnum(Name = "GIFT_CARD", Value = 3)]
        GIFT_CARD = 3,

        [global::ProtoBuf.ProtoEnum(Name = "VIP", Value = 4)]
        VIP = 4,

        [global::ProtoBuf.ProtoEnum(Name = "CLUB", Value = 5)]
        CLUB = 5,

        [global::ProtoBuf.ProtoEnum(Name = "SHOP", Value = 6)]
        SHOP = 6,

        [global::ProtoBuf.ProtoEnum(Name = "CHARGE", Value = 7)]
        CHARGE = 7,

        [global::ProtoBuf.ProtoEnum(Name = "EMAIL", Value = 8)]
        EMAIL = 8,

        [global::ProtoBuf.ProtoEnum(Name = "INSURANCE", Value = 9)]
        INSURANCE = 9,

        [global::ProtoBuf.ProtoEnum(Name = "GIVE_MONEY", Value = 10)]
        GIVE_MONEY = 10,

        [global::ProtoBuf.ProtoEnum(Name = "MORE_CARD", Value = 11)]
        MORE_CARD = 11,

        [global::ProtoBuf.ProtoEnum(Name = "OMAHA", Value = 12)]
        OMAHA = 12,

        [global::ProtoBuf.ProtoEnum(Name = "RUB", Value = 13)]
        RUB = 13,

        [global::ProtoBuf.ProtoEnum(Name = "DEUCE_SEVEN", Value = 14)]
        DEUCE_SEVEN = 14,

        [global::ProtoBuf.ProtoEnum(Name = "SNG_SWITCH", Value = 15)]
        SNG_SWITCH = 15,
    }
}
