using System;

namespace ProtoBuf.Serializers
{
    // protobuf-net keeps its IProtoSerializer internal; this is the part the serializers here implement.
    internal interface IProtoSerializer
    {
        Type ExpectedType { get; }
        void Write(object value, ProtoWriter dest);
        object Read(object value, ProtoReader source);
        bool RequiresOldValue { get; }
        bool ReturnsValue { get; }
    }
}
