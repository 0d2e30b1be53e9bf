/*
 * Bundles one match's base info, options and end info, each a required embedded message, with a
 * repeated list of per-player MatchRecord_Role entries, as a protobuf-net message.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace GameProtocol
{
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="MatchRecord")]
  public class MatchRecord  : global::ProtoBuf.IExtensible
  {
    private GameBaseInfo_Match _base_info;
    private GameOptions_Match _match_set;
    private GameEndInfo _end_info;
    /// <summary>
    /// The list is created once and never replaced: with no setter, protobuf-net adds each decoded
    /// player entry to this same list, and an empty list writes nothing for field 4.
    /// </summary>
    private readonly List<MatchRecord_Role> _player_info = new List<MatchRecord_Role>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="base_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameBaseInfo_Match base_info
    {
      get { return _base_info; }
      set { _base_info = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="match_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameOptions_Match match_set
    {
      get { return _match_set; }
      set { _match_set = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="end_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameEndInfo end_info
    {
      get { return _end_info; }
      set { _end_info = value; }
    }
    [global::ProtoBuf.ProtoMember(4, Name="player_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<MatchRecord_Role> player_info
    {
      get { return _player_info; }
    }
    /// <summary>
    /// Store for the wire fields whose numbers this class does not declare, re-emitted on
    /// serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
