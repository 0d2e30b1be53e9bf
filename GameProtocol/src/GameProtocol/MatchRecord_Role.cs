/*
 * Describes one player's line in a match record as a protobuf-net message, holding the player, an
 * integer result, a ranking and an optional hand count; MatchRecord's player list carries these
 * entries.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace GameProtocol
{
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="MatchRecord_Role")]
  public class MatchRecord_Role  : global::ProtoBuf.IExtensible
  {
    private PlayerInfo_Simp _role_info;
    /// <summary>
    /// result is a signed varint under TwosComplement, so a negative result costs ten bytes on the
    /// wire.
    /// </summary>
    private int _result;
    private int _ranking;
    private int _hands = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="role_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerInfo_Simp role_info
    {
      get { return _role_info; }
      set { _role_info = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ranking
    {
      get { return _ranking; }
      set { _ranking = value; }
    }
    /// <summary>
    /// hands is optional with a default of 0, so zero hands are omitted and read back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="hands", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hands
    {
      get { return _hands; }
      set { _hands = value; }
    }
    /// <summary>
    /// Keeps undeclared wire fields so that they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
