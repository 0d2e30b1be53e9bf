/*
 * Reads and writes ushort values for protobuf-net's serializer pipeline by calling
 * ProtoReader.ReadUInt16 and ProtoWriter.WriteUInt16.
 */
using System;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    class UInt16Serializer : IProtoSerializer
    {
        static readonly System.Type expectedType = typeof(ushort);
        /// <summary>
        /// The model argument is accepted but not stored.
        /// </summary>
        public UInt16Serializer(ProtoBuf.Meta.TypeModel model) { }


        /// <summary>
        /// Read ignores the incoming value and returns a freshly decoded one, which is why
        /// RequiresOldValue is false and ReturnsValue is true.
        /// </summary>
        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public virtual Type ExpectedType { get { return expectedType; } }
        public virtual object Read(object value, ProtoReader source)
        {
            return source.ReadUInt16();
        }
        public virtual void Write(object value, ProtoWriter dest)
        {
            ProtoWriter.WriteUInt16((ushort)value, dest);
        }
    }
}
