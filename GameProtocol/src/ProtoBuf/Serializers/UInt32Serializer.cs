/*
 * Serializes uint values for protobuf-net by passing them straight to ProtoReader.ReadUInt32 and
 * ProtoWriter.WriteUInt32.
 */
using System;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    sealed class UInt32Serializer : IProtoSerializer
    {
        static readonly System.Type expectedType = typeof(uint);
        public UInt32Serializer(ProtoBuf.Meta.TypeModel model) { }

        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public Type ExpectedType { get { return expectedType; } }
        public object Read(object value, ProtoReader source)
        {
            return source.ReadUInt32();
        }
        public void Write(object value, ProtoWriter dest)
        {
            // The unboxing cast needs a boxed value of exactly uint. A boxed int or long throws
            // InvalidCastException.
            ProtoWriter.WriteUInt32((uint)value, dest);
        }
    }
}
