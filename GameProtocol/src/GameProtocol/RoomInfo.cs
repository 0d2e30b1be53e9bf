/*
 * Defines the protobuf-net contracts that carry a room's full snapshot. RoomInfo nests
 * RoomOptions, GameInfo and PotInfo, plus the seat and role lists, and it is itself embedded in
 * the room messages that send room state. Each member's ProtoMember number is its wire tag, so the
 * tags are what peers must keep stable. Ints tagged TwosComplement travel as plain varints. A
 * member with a DefaultValue is left out of the output when it equals that value, so a reader sees
 * the same default either way. Every class keeps unrecognised fields in an extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace GameProtocol
{
  /// <summary>
  /// Whole state of a room: options, base info, the hand in play, pots, seats and the roles in the room.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="RoomInfo")]
  public class RoomInfo  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Left null when tag 1 is absent. Code reading a decoded RoomInfo has to check option,
    /// baseinfo, game and potinfo for null before use, because each is a nested message the sender
    /// may omit.
    /// </summary>
    private RoomOptions _option = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="option", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomOptions option
    {
      get { return _option; }
      set { _option = value; }
    }
    /// <summary>
    /// Written as a varint only when non-zero, so a room id of 0 cannot be told apart from an
    /// omitted one.
    /// </summary>
    private int _roomid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roomid
    {
      get { return _roomid; }
      set { _roomid = value; }
    }
    private RoomBaseInfo _baseinfo = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="baseinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomBaseInfo baseinfo
    {
      get { return _baseinfo; }
      set { _baseinfo = value; }
    }
    /// <summary>
    /// Nested turn state. Null here means no GameInfo was sent at all, which differs from a
    /// GameInfo whose position is -1.
    /// </summary>
    private GameInfo _game = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="game", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameInfo game
    {
      get { return _game; }
      set { _game = value; }
    }
    private PotInfo _potinfo = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="potinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PotInfo potinfo
    {
      get { return _potinfo; }
      set { _potinfo = value; }
    }
    /// <summary>
    /// Repeated field with a getter only. The list is created once with the object and never
    /// replaced, so protobuf-net fills it by adding each decoded PosInfo in wire order. It is
    /// empty, not null, when no seats are sent, and merging a second message into the same object
    /// appends to the entries already here rather than replacing them.
    /// </summary>
    private readonly List<PosInfo> _pos = new List<PosInfo>();
    [global::ProtoBuf.ProtoMember(6, Name="pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PosInfo> pos
    {
      get { return _pos; }
    }
    /// <summary>
    /// Follows the same add-only list rule as pos. It holds the RoleInfoInRoom entries of the room,
    /// whose role_where field uses the RoleWhere enum.
    /// </summary>
    private readonly List<RoleInfoInRoom> _roleinfo = new List<RoleInfoInRoom>();
    [global::ProtoBuf.ProtoMember(7, Name="roleinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RoleInfoInRoom> roleinfo
    {
      get { return _roleinfo; }
    }
    /// <summary>
    /// Backing store for fields this contract does not declare. GetExtensionObject creates it only
    /// when createIfMissing is true, so unknown tags read in are kept and written back out instead
    /// of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Options the room was created with.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="RoomOptions")]
  public class RoomOptions  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as an empty string, matching its DefaultValue, so an unset name is never written and
    /// reads back as an empty string rather than null.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// From here on, each int option is sent only when non-zero. A reader gets 0 both for an option
    /// set to 0 and for one that was never sent.
    /// </summary>
    private int _para_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="para_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int para_id
    {
      get { return _para_id; }
      set { _para_id = value; }
    }
    private int _time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private int _max_carry;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="max_carry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_carry
    {
      get { return _max_carry; }
      set { _max_carry = value; }
    }
    private int _max_buy;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="max_buy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_buy
    {
      get { return _max_buy; }
      set { _max_buy = value; }
    }
    private int _ante;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="ante", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ante
    {
      get { return _ante; }
      set { _ante = value; }
    }
    private int _small_buy;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="small_buy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int small_buy
    {
      get { return _small_buy; }
      set { _small_buy = value; }
    }
    private int _num;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// Boolean flags are written only when true, because false equals their DefaultValue, so a flag
    /// missing from the wire reads as false.
    /// </summary>
    private bool _straddle;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="straddle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool straddle
    {
      get { return _straddle; }
      set { _straddle = value; }
    }
    private bool _insurance;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="insurance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool insurance
    {
      get { return _insurance; }
      set { _insurance = value; }
    }
    private bool _ip_limit;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="ip_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool ip_limit
    {
      get { return _ip_limit; }
      set { _ip_limit = value; }
    }
    private bool _gps_limit;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="gps_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool gps_limit
    {
      get { return _gps_limit; }
      set { _gps_limit = value; }
    }
    private bool _deuce_seven;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="deuce_seven", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool deuce_seven
    {
      get { return _deuce_seven; }
      set { _deuce_seven = value; }
    }
    private bool _auto_muck;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="auto_muck", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool auto_muck
    {
      get { return _auto_muck; }
      set { _auto_muck = value; }
    }
    /// <summary>
    /// Unlike the members around it, game_type has no DefaultValue attribute. Its GameType value is
    /// carried as the enum's integer in a varint, so renumbering GameType members changes what a
    /// peer decodes.
    /// </summary>
    private GameType _game_type;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameType game_type
    {
      get { return _game_type; }
      set { _game_type = value; }
    }
    private bool _voice;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="voice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool voice
    {
      get { return _voice; }
      set { _voice = value; }
    }
    private bool _stranger;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="stranger", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool stranger
    {
      get { return _stranger; }
      set { _stranger = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The seat whose turn it is and when its time runs out (-1 when none).
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GameInfo")]
  public class GameInfo  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Per the summary, -1 marks no seat. As a TwosComplement varint, -1 takes ten bytes, while
    /// seats 0 to 127 take one. Seat 0 equals the default and is not written, yet it reads back as
    /// 0, so seat 0 and a missing position look the same to a reader.
    /// </summary>
    private int _position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int position
    {
      get { return _position; }
      set { _position = value; }
    }
    private int _timeout;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeout
    {
      get { return _timeout; }
      set { _timeout = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pots of the hand and the public cards dealt so far.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="PotInfo")]
  public class PotInfo  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One entry per pot, in the order written. Without IsPacked, each value goes out as its own
    /// tagged varint, so three pots under 128 cost six bytes. The list is empty when no pots are
    /// sent.
    /// </summary>
    private readonly List<int> _pot = new List<int>();
    [global::ProtoBuf.ProtoMember(1, Name="pot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> pot
    {
      get { return _pot; }
    }
    /// <summary>
    /// Holds the public card ints as they arrive, appended in wire order with no check on their
    /// values. The list is empty before any card is included.
    /// </summary>
    private readonly List<int> _card = new List<int>();
    [global::ProtoBuf.ProtoMember(2, Name="card", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> card
    {
      get { return _card; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
