using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Values 1 to 3; default(GameAwardType) is 0, which names no payout mode.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "GameAwardType")]
    public enum GameAwardType
    {

        [global::ProtoBuf.ProtoEnum(Name = "GWT_NORMAL", Value = 1)]
        GWT_NORMAL = 1,

        [global::ProtoBuf.ProtoEnum(Name = "GWT_FIXED_PAID", Value = 2)]
        GWT_FIXED_PAID = 2,

        [global::ProtoBuf.ProtoEnum(Name = "GWT_FIXED_RATE", Value = 3)]
        GWT_FIXED_RATE = 3,
    }
}
