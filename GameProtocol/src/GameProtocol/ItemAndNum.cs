/*
 * Pairs an item id with a count as a two-field protobuf-net message; both fields are required, so
 * a count of 0 is still written instead of being dropped.
 */
using ProtoBuf;
using System;
namespace GameProtocol
{
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ItemAndNum")]
  public class ItemAndNum  : global::ProtoBuf.IExtensible
  {
    private int _item_id;
    private int _num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// Keeps unknown wire fields, so a message that arrives with extra fields still carries them
    /// when it is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
