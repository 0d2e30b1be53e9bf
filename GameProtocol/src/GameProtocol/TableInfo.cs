/*
 * Describes one match table as a protobuf-net message: its id, status, bb and ante amounts, an
 * optional hand number and run value, and a list of seat entries of type PosInfo_Match. The first
 * four members are required and always written, while hand_num and run_value are left out when
 * they are at their defaults. Seats are a repeated field, appended into a list that is never
 * replaced.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace GameProtocol
{
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="TableInfo")]
  public class TableInfo  : global::ProtoBuf.IExtensible
  {
    private int _table_id;
    private TableStatus _table_status;
    private int _bb;
    private int _ante;
    private int _hand_num = default(int);
    /// <summary>
    /// run_value starts at its type's default, the same value that its DefaultValue names, so a
    /// run_value that was not sent reads back as that default.
    /// </summary>
    private MatchRunValue _run_value = default(MatchRunValue);
    /// <summary>
    /// The list is readonly and has only a getter, so protobuf-net fills it in place, adding one
    /// entry for each pos_info field it reads; merging into an object that already has seats
    /// appends to them.
    /// </summary>
    private readonly List<PosInfo_Match> _pos_info = new List<PosInfo_Match>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="table_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public TableStatus table_status
    {
      get { return _table_status; }
      set { _table_status = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="bb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bb
    {
      get { return _bb; }
      set { _bb = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="ante", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ante
    {
      get { return _ante; }
      set { _ante = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="hand_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand_num
    {
      get { return _hand_num; }
      set { _hand_num = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="run_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(GameProtocol.MatchRunValue))]
    public MatchRunValue run_value
    {
      get { return _run_value; }
      set { _run_value = value; }
    }
    [global::ProtoBuf.ProtoMember(7, Name="pos_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PosInfo_Match> pos_info
    {
      get { return _pos_info; }
    }
    /// <summary>
    /// Keeps undeclared wire fields so that they survive re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
