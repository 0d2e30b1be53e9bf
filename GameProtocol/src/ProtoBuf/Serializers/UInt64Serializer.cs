/*
 * Serializes ulong values for protobuf-net by passing them straight to ProtoReader.ReadUInt64 and
 * ProtoWriter.WriteUInt64.
 */
using System;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    sealed class UInt64Serializer : IProtoSerializer
    {
        static readonly System.Type expectedType = typeof(ulong);
        public UInt64Serializer(ProtoBuf.Meta.TypeModel model) { }

        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public Type ExpectedType { get { return expectedType; } }
        /// <summary>
        /// The old value parameter is ignored, and the result is whatever ulong ReadUInt64 decodes
        /// from source.
        /// </summary>
        public object Read(object value, ProtoReader source)
        {
            return source.ReadUInt64();
        }
        public void Write(object value, ProtoWriter dest)
        {
            ProtoWriter.WriteUInt64((ulong)value, dest);
        }
    }
}
