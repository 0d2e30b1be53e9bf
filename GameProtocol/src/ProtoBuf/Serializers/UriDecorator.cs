/*
 * Serializes Uri values by converting them to and from strings and handing each string to a
 * wrapped tail serializer.
 */
using System;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    sealed class UriDecorator : ProtoDecoratorBase
    {
        static readonly System.Type expectedType = typeof(Uri);

        public UriDecorator(ProtoBuf.Meta.TypeModel model, IProtoSerializer tail)
            : base(tail) { }

        public override Type ExpectedType { get { return expectedType; } }
        public override bool RequiresOldValue { get { return false; } }

        public override bool ReturnsValue { get { return true; } }

        public override void Write(object value, ProtoWriter dest)
        {
            // AbsoluteUri throws InvalidOperationException for a relative Uri, so only absolute
            // URIs can be written.
            Tail.Write(((Uri)value).AbsoluteUri, dest);
        }

        public override object Read(object value, ProtoReader source)
        {
            System.String s = (string)Tail.Read(null, source);

            // An empty string reads back as null. Any other string goes to the Uri constructor,
            // which throws UriFormatException if the string is not a valid absolute URI.
            return s.Length == 0 ? null : new System.Uri(s);
        }
    }
}
