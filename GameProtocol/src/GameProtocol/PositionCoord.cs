/*
 * Carries a longitude, a latitude and a height as three required float fields of a protobuf-net
 * message.
 */
using ProtoBuf;
using System;
namespace GameProtocol
{
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="PositionCoord")]
  public class PositionCoord  : global::ProtoBuf.IExtensible
  {
    private float _longitude;
    private float _latitude;
    private float _height;
    /// <summary>
    /// FixedSize writes each float as 4 bytes, so with a one-byte tag each field takes 5 bytes and
    /// the body is always 15 bytes, whatever the values; a single-precision float keeps about seven
    /// significant digits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="longitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float longitude
    {
      get { return _longitude; }
      set { _longitude = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="latitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float latitude
    {
      get { return _latitude; }
      set { _latitude = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float height
    {
      get { return _height; }
      set { _height = value; }
    }
    /// <summary>
    /// Store for unknown wire fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
