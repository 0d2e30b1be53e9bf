/*
 * Describes one finished match for a history list as a protobuf-net message: its id and name, the
 * creator, the buy-in, start and finish times, level time, bonus, two enum-typed kinds and a buy
 * count. The first eleven members are marked required, so their int values are written on every
 * serialization even when they are 0. The last three members (club, player count and ranking) are
 * optional and are left out when they equal their defaults. The creator and the club are
 * serialized as embedded messages.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace GameProtocol
{
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="HistoryRecord_Match")]
  public class HistoryRecord_Match  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The required members have no initializer, so an int that is never set is sent as 0 rather
    /// than left out.
    /// </summary>
    private long _game_id;
    private string _game_name;
    private PlayerInfo_Simp _createor_info;
    private int _buy_in;
    private int _start_t;
    private int _finish_t;
    private int _level_time;
    private int _bonus;
    private TP_Type _tp_type;
    private MatchType _match_type;
    private int _buy_num;
    private CLubInfo_Simp _club_info = default(CLubInfo_Simp);
    private int _player_num = default(int);
    private int _ranking = default(int);
    /// <summary>
    /// game_id is the only 64-bit member; as a varint it takes one to ten bytes depending on its
    /// size, and a negative value always takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="game_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long game_id
    {
      get { return _game_id; }
      set { _game_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="game_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string game_name
    {
      get { return _game_name; }
      set { _game_name = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="createor_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerInfo_Simp createor_info
    {
      get { return _createor_info; }
      set { _createor_info = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="buy_in", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buy_in
    {
      get { return _buy_in; }
      set { _buy_in = value; }
    }
    /// <summary>
    /// start_t and finish_t are stored exactly as given, with no conversion and no check that
    /// finish_t is not earlier than start_t.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="start_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int start_t
    {
      get { return _start_t; }
      set { _start_t = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="finish_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int finish_t
    {
      get { return _finish_t; }
      set { _finish_t = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="level_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level_time
    {
      get { return _level_time; }
      set { _level_time = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bonus
    {
      get { return _bonus; }
      set { _bonus = value; }
    }
    /// <summary>
    /// An enum member goes on the wire as its integer value, so renumbering a TP_Type or MatchType
    /// constant changes what stored records decode to.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="tp_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public TP_Type tp_type
    {
      get { return _tp_type; }
      set { _tp_type = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="match_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MatchType match_type
    {
      get { return _match_type; }
      set { _match_type = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name="buy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buy_num
    {
      get { return _buy_num; }
      set { _buy_num = value; }
    }
    /// <summary>
    /// This is an optional embedded message with field number 12; when it equals its default it is
    /// left out, and data written without it reads back with the default here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="club_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(GameProtocol.CLubInfo_Simp))]
    public CLubInfo_Simp club_info
    {
      get { return _club_info; }
      set { _club_info = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="player_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_num
    {
      get { return _player_num; }
      set { _player_num = value; }
    }
    /// <summary>
    /// A ranking of 0 is not written and reads back as 0, the same as a ranking that was never
    /// sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ranking
    {
      get { return _ranking; }
      set { _ranking = value; }
    }
    /// <summary>
    /// Keeps wire fields with undeclared numbers, so they are written back out when this record is
    /// serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
