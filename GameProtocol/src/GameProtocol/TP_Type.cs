using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Kind of poker played in a match (GameOptions_Match, Discover_Match, HistoryRecord_Match).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "TP_Type")]
    public enum TP_Type
    {

        [global::ProtoBuf.ProtoEnum(Name = "TP_TEXAS", Value = 0)]
        TP_TEXAS = 0,

        [global::ProtoBuf.ProtoEnum(Name = "TP_OMAHA", Value = 1)]
        TP_OMAHA = 1,
    }
}
