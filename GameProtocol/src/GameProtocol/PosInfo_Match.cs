/*
 * Describes one seat at a match table: its id and status, then optional seat contents such as the
 * player id, four hand values, remaining, the per-hand and per-round bets, and an is_auto flag.
 * Only pos_id and pos_status are required. Every other member is omitted when it is 0 or false and
 * reads back as 0 or false, so a seat message can carry just its first two fields. TableInfo
 * carries a list of these entries.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace GameProtocol
{
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="PosInfo_Match")]
  public class PosInfo_Match  : global::ProtoBuf.IExtensible
  {
    private int _pos_id;
    private PosStatus_Match _pos_status;
    private int _player_id = default(int);
    /// <summary>
    /// hand1 to hand4 are four separate optional fields with tags 4 to 7, not one repeated field,
    /// so each slot left at 0 costs nothing on the wire, and a reader cannot tell a 0 from an unset
    /// slot.
    /// </summary>
    private int _hand1 = default(int);
    private int _hand2 = default(int);
    private int _hand3 = default(int);
    private int _hand4 = default(int);
    private int _remaining = default(int);
    private int _hand_bet = default(int);
    private int _round_bet = default(int);
    private bool _is_auto = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="pos_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_id
    {
      get { return _pos_id; }
      set { _pos_id = value; }
    }
    /// <summary>
    /// pos_status is an enum sent as its integer value; because it is required, it is written even
    /// when that value is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="pos_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PosStatus_Match pos_status
    {
      get { return _pos_status; }
      set { _pos_status = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="hand1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand1
    {
      get { return _hand1; }
      set { _hand1 = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="hand2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand2
    {
      get { return _hand2; }
      set { _hand2 = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="hand3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand3
    {
      get { return _hand3; }
      set { _hand3 = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="hand4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand4
    {
      get { return _hand4; }
      set { _hand4 = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="remaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int remaining
    {
      get { return _remaining; }
      set { _remaining = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="hand_bet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand_bet
    {
      get { return _hand_bet; }
      set { _hand_bet = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="round_bet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int round_bet
    {
      get { return _round_bet; }
      set { _round_bet = value; }
    }
    /// <summary>
    /// is_auto uses the Default format, which for a bool is a one-byte varint; false matches its
    /// DefaultValue and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="is_auto", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_auto
    {
      get { return _is_auto; }
      set { _is_auto = value; }
    }
    /// <summary>
    /// Keeps undeclared wire fields so that they are re-emitted when this seat is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
