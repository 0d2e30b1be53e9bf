using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Status of a match table (TableInfo.table_status).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "TableStatus")]
    public enum TableStatus
    {

        [global::ProtoBuf.ProtoEnum(Name = "TS_WAITING", Value = 0)]
        TS_WAITING = 0,
    }
}
