/*
 * Defines a protobuf-net enum with a single event kind, numbered 1.
 */
using ProtoBuf;

namespace GameProtocol
{
    [global::ProtoBuf.ProtoContract(Name = "EventsType")]
    public enum EventsType
    {

        [global::ProtoBuf.ProtoEnum(Name = "EVENT_FUND_TYPE", Value = 1)]
        EVENT_FUND_TYPE = 1,
    }
}
