/*
 * Declares the protobuf-net contracts for match play. Broadcasts report deals, settlements, seat
 * and table moves, level changes, breaks, auto play, lookers, chat, actions and expressions.
 * Request and answer pairs carry an int code in the answer. Each class is a bag of optional
 * fields: protobuf-net maps them by field number and DataFormat, drops any scalar equal to its
 * DefaultValue on write, and restores that default when the field is absent. Repeated fields are
 * get-only lists created with the instance. Nested messages such as SettltNode_Match, MatchRecord,
 * TableInfo and the player info types travel length-prefixed. Every class keeps an extension slot
 * for undeclared fields.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace GameProtocol
{
  /// <summary>
  /// What one seat of a match table won at the end of a hand.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SettltNode_Match")]
  public class SettltNode_Match  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1 as a varint. Seat 0 equals the declared default, so it is not written, and a
    /// receiver reads 0 whether seat 0 was sent or the field was left out.
    /// </summary>
    private int _pos_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="pos_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos_id
    {
      get { return _pos_id; }
      set { _pos_id = value; }
    }
    /// <summary>
    /// hand1 to hand4 are four optional fields numbered 2 to 5 rather than one repeated list, so a
    /// node always decodes to exactly four values. A slot holding 0 is dropped on write. For
    /// example, values 12, 0, 0, 0 put only field 2 on the wire, and the other three decode back as
    /// 0.
    /// </summary>
    private int _hand1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="hand1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand1
    {
      get { return _hand1; }
      set { _hand1 = value; }
    }
    private int _hand2;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="hand2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand2
    {
      get { return _hand2; }
      set { _hand2 = value; }
    }
    private int _hand3;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="hand3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand3
    {
      get { return _hand3; }
      set { _hand3 = value; }
    }
    private int _hand4;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="hand4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand4
    {
      get { return _hand4; }
      set { _hand4 = value; }
    }
    /// <summary>
    /// Field 6. TwosComplement sign-extends to 64 bits: 0 costs nothing, 1000 costs two bytes after
    /// the tag, and any negative value costs ten.
    /// </summary>
    private int _stack;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="stack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stack
    {
      get { return _stack; }
      set { _stack = value; }
    }
    /// <summary>
    /// Stores fields this contract does not declare, so they survive a decode and re-encode. It is
    /// created on demand through the explicit IExtensible method below and stays null until an
    /// unknown field arrives or a caller asks with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Cards dealt at a match table.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="Deal_Match")]
  public class Deal_Match  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1. A table id of 0 equals the default, so it is not written and decodes back as 0.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    /// <summary>
    /// Declared without a DefaultValue attribute and written as the varint of the DealEnum member's
    /// number. ShowPubPokerMatch_Req uses the same enum, also as field 2.
    /// </summary>
    private DealEnum _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DealEnum type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Repeated field 3, unpacked because IsPacked is not set, so each card is written with its own
    /// tag; three cards cost three tag and value pairs, and an empty list writes nothing. The list
    /// is readonly with no setter, so senders call Add. Decoding into an instance that already
    /// holds cards appends to them.
    /// </summary>
    private readonly List<int> _card = new List<int>();
    [global::ProtoBuf.ProtoMember(3, Name="card", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> card
    {
      get { return _card; }
    }
    private int _time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Field 5. A role id of 0 equals the default and is never written, so a receiver cannot tell
    /// it from an absent one.
    /// </summary>
    private int _req_role_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="req_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int req_role_id
    {
      get { return _req_role_id; }
      set { _req_role_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The end of a hand at a match table.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BroadcastSettle_Match")]
  public class BroadcastSettle_Match  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1, naming the table whose hand settled. As with the other table ids, 0 is omitted on
    /// write.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    /// <summary>
    /// Each SettltNode_Match is written as its own length-prefixed entry under field 2, in list
    /// order. The list is created with the instance, so a message with no entries decodes to an
    /// empty list, not null.
    /// </summary>
    private readonly List<SettltNode_Match> _result = new List<SettltNode_Match>();
    [global::ProtoBuf.ProtoMember(2, Name="result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SettltNode_Match> result
    {
      get { return _result; }
    }
    private int _time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Field 4, after time. A hand number of 0 is dropped on write and decodes the same as an
    /// absent field.
    /// </summary>
    private int _hand_num;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="hand_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand_num
    {
      get { return _hand_num; }
      set { _hand_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The main role's result in a match.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BCMatchResult")]
  public class BCMatchResult  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null, and null is not written. A decode without field 1 leaves it null, so readers
    /// must check it before touching the record.
    /// </summary>
    private MatchRecord _result = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MatchRecord result
    {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A match table's info.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BCTableInfo")]
  public class BCTableInfo  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same null rule as BCMatchResult.result: the TableInfo is written length-prefixed only when
    /// set, and a missing field 1 decodes as null.
    /// </summary>
    private TableInfo _info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TableInfo info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// Field 2, an int varint sent alongside the table info. 0 is dropped.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A match was cancelled for want of players.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="MatchCancel_Condition")]
  public class MatchCancel_Condition  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only declared field. An empty name equals the default, so such a message encodes to zero
    /// bytes and still decodes into an instance whose match_name is the empty string.
    /// </summary>
    private string _match_name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="match_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string match_name
    {
      get { return _match_name; }
      set { _match_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A role joined or left the match.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="NoticeJoinGame")]
  public class NoticeJoinGame  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A nested PlayerInfo_Simp, written length-prefixed when not null. It is null by default, so a
    /// receiver must check it before reading the role.
    /// </summary>
    private PlayerInfo_Simp _role_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="role_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerInfo_Simp role_info
    {
      get { return _role_info; }
      set { _role_info = value; }
    }
    /// <summary>
    /// false equals the default and is omitted. A leave notice therefore carries no field 2 at all
    /// and decodes as false, while true costs two bytes: the tag and the value 1.
    /// </summary>
    private bool _is_join;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="is_join", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_join
    {
      get { return _is_join; }
      set { _is_join = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The match began; table_id is the main role's table.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="NoticeMatchStart")]
  public class NoticeMatchStart  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1. A decode that lacks it yields table 0, which cannot be told apart from a real table
    /// numbered 0.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    private string _match_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="match_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string match_name
    {
      get { return _match_name; }
      set { _match_name = value; }
    }
    /// <summary>
    /// An int rather than a bool, so any value can be sent. Only 0 is dropped from the wire.
    /// </summary>
    private int _invitation;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="invitation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int invitation
    {
      get { return _invitation; }
      set { _invitation = value; }
    }
    /// <summary>
    /// Repeated int field 4, each entry with its own tag since IsPacked is not set. The list is
    /// readonly with no setter, so decoding into an existing instance adds to what it holds. For
    /// example, merging [3, 5] into an instance holding [1] leaves [1, 3, 5].
    /// </summary>
    private readonly List<int> _table_list = new List<int>();
    [global::ProtoBuf.ProtoMember(4, Name="table_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> table_list
    {
      get { return _table_list; }
    }
    /// <summary>
    /// Field 5, a varint int. A value of 0 is omitted and reads back as 0.
    /// </summary>
    private int _start_t;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="start_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int start_t
    {
      get { return _start_t; }
      set { _start_t = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The blind level rose.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="NoticeLevelChange")]
  public class NoticeLevelChange  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1. Level 0 equals the default and is not written, so a notice for level 0 carries only
    /// level_t.
    /// </summary>
    private int _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Field 2, an int varint independent of level. Either field can be absent while the other is
    /// present.
    /// </summary>
    private int _level_t;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="level_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level_t
    {
      get { return _level_t; }
      set { _level_t = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The match rests from from_t to to_t.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="NoticeBreak")]
  public class NoticeBreak  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// from_t and to_t are separate optional fields 1 and 2. Nothing here checks that from_t is not
    /// after to_t, and either one at 0 is absent on the wire.
    /// </summary>
    private int _from_t;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="from_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int from_t
    {
      get { return _from_t; }
      set { _from_t = value; }
    }
    private int _to_t;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="to_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int to_t
    {
      get { return _to_t; }
      set { _to_t = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A role left a table for another.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="NoticePlayerFrom")]
  public class NoticePlayerFrom  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1 is the table left and field 3 is the table joined, with role_id between them as
    /// field 2. All three default to 0 and are dropped when 0.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    private int _role_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// Field 3. A destination table of 0 is not written and decodes the same as a missing one.
    /// </summary>
    private int _to_table_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="to_table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int to_table_id
    {
      get { return _to_table_id; }
      set { _to_table_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A role came to a table.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="NoticePlayerTo")]
  public class NoticePlayerTo  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Keeps NoticePlayerFrom's numbers for table_id (1) and role_id (2), then adds pos_id, jetton
    /// and time as 3 to 5.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    private int _role_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private int _pos_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="pos_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos_id
    {
      get { return _pos_id; }
      set { _pos_id = value; }
    }
    /// <summary>
    /// Field 4 as TwosComplement. 0 is dropped, small positive amounts take one or two bytes, and a
    /// negative value would take ten.
    /// </summary>
    private int _jetton;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="jetton", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int jetton
    {
      get { return _jetton; }
      set { _jetton = value; }
    }
    private int _time;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The main role is out of the match at rank.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="NoticePlayerFinish")]
  public class NoticePlayerFinish  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The single field. Rank 0 equals the default, so such a message encodes to an empty body.
    /// </summary>
    private int _rank;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A seat went on or off auto play.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="NoticePlayerAuto")]
  public class NoticePlayerAuto  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// table_id and pos_id together pick out one seat, since seat numbers repeat across tables.
    /// Both are dropped when 0.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    private int _pos_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="pos_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos_id
    {
      get { return _pos_id; }
      set { _pos_id = value; }
    }
    /// <summary>
    /// false equals the default and is omitted, so turning auto play off sends only the table and
    /// seat fields.
    /// </summary>
    private bool _is_auto;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="is_auto", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_auto
    {
      get { return _is_auto; }
      set { _is_auto = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Tables were split.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="NoticeSplitTable")]
  public class NoticeSplitTable  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1, a single table id, sent next to the list of table ids in field 2.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    /// <summary>
    /// Repeated int field 2, unpacked, on a readonly list. An empty list writes nothing and decodes
    /// back as an empty list.
    /// </summary>
    private readonly List<int> _table_list = new List<int>();
    [global::ProtoBuf.ProtoMember(2, Name="table_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> table_list
    {
      get { return _table_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A player or a table joined the match.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="NoticeAddPlayerOrDesk")]
  public class NoticeAddPlayerOrDesk  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Uses PlayerInfo_Item, where the other notices here carry PlayerInfo_Simp. It is null by
    /// default and only written when set.
    /// </summary>
    private PlayerInfo_Item _player_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="player_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerInfo_Item player_info
    {
      get { return _player_info; }
      set { _player_info = value; }
    }
    /// <summary>
    /// Field 2. Like player_info, it may be absent: 0 is not written.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    /// <summary>
    /// Same readonly, unpacked list pattern as NoticeMatchStart.table_list, here under field number
    /// 3.
    /// </summary>
    private readonly List<int> _table_list = new List<int>();
    [global::ProtoBuf.ProtoMember(3, Name="table_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> table_list
    {
      get { return _table_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A looker came to the table.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="NoticeLookerInTable")]
  public class NoticeLookerInTable  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A nested PlayerInfo_Simp, null until set. A decode without field 1 leaves it null.
    /// </summary>
    private PlayerInfo_Simp _looker = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="looker", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerInfo_Simp looker
    {
      get { return _looker; }
      set { _looker = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A looker left the table.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="NoticeLookerOutTable")]
  public class NoticeLookerOutTable  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries just the role id as field 1, where NoticeLookerInTable carries a whole
    /// PlayerInfo_Simp.
    /// </summary>
    private int _role_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A new player came into the match.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="NoticeNewerInMatch")]
  public class NoticeNewerInMatch  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same shape as NoticeJoinGame.role_info but with no is_join flag: field 1 only, null when
    /// absent.
    /// </summary>
    private PlayerInfo_Simp _role_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="role_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerInfo_Simp role_info
    {
      get { return _role_info; }
      set { _role_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A seat at a match table showed its cards.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ShowPokerMatch")]
  public class ShowPokerMatch  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// table_id and pos_id (fields 1 and 2) name the seat whose cards follow. Both are dropped when
    /// 0.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    private int _pos_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="pos_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos_id
    {
      get { return _pos_id; }
      set { _pos_id = value; }
    }
    /// <summary>
    /// hand1 to hand4 are fields 3 to 6 here, one higher than in SettltNode_Match, so the two
    /// classes cannot read each other's bytes. Each slot at 0 is omitted.
    /// </summary>
    private int _hand1;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="hand1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand1
    {
      get { return _hand1; }
      set { _hand1 = value; }
    }
    private int _hand2;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="hand2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand2
    {
      get { return _hand2; }
      set { _hand2 = value; }
    }
    private int _hand3;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="hand3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand3
    {
      get { return _hand3; }
      set { _hand3 = value; }
    }
    private int _hand4;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="hand4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand4
    {
      get { return _hand4; }
      set { _hand4 = value; }
    }
    /// <summary>
    /// Field 7, after the four hand slots. 0 is dropped.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Shows the public cards not dealt when the hand ended.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ShowPubPokerMatch_Req")]
  public class ShowPubPokerMatch_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1 of the request, a varint table id. 0 is not sent.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    /// <summary>
    /// DealEnum again, with no DefaultValue attribute. It is encoded as the varint of the member's
    /// number.
    /// </summary>
    private DealEnum _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DealEnum type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ShowPubPokerMatch_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ShowPubPokerMatch_Res")]
  public class ShowPubPokerMatch_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The answer's only field. A code of 0 equals the default, so an answer carrying 0 encodes to
    /// an empty body.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for more time to act at a match table.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyExtend_Req")]
  public class ApplyExtend_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The request names only the table. The answer and the broadcast add a timeout, and the
    /// broadcast adds the seat.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ApplyExtend_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyExtend_Res")]
  public class ApplyExtend_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1. A code of 0 is omitted on write, like every other int default in these answers.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _table_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    /// <summary>
    /// Field 3, a varint int. 0 is dropped and decodes back as 0.
    /// </summary>
    private int _timeout;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// The seat at pos_id got more time.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyExtend")]
  public class ApplyExtend  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Broadcast counterpart of ApplyExtend_Res: it keeps table_id as field 1, puts pos_id at 2
    /// where the answer has code, and keeps timeout at 3.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    private int _pos_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="pos_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos_id
    {
      get { return _pos_id; }
      set { _pos_id = value; }
    }
    /// <summary>
    /// Field 3. A timeout of 0 is not written.
    /// </summary>
    private int _timeout;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// Voice chat at a match table.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChatInTable_Req")]
  public class ChatInTable_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1. A table id of 0 is omitted on write.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    /// <summary>
    /// Raw bytes, written length-delimited and only when not null. A 300-byte clip costs a one-byte
    /// tag, a two-byte length and the 300 bytes, 303 in all.
    /// </summary>
    private byte[] _voice = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="voice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] voice
    {
      get { return _voice; }
      set { _voice = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ChatInTable_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChatInTable_Res")]
  public class ChatInTable_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1. A code of 0 is not written and the answer body is then empty.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A voice chat at a match table.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChatInTable")]
  public class ChatInTable  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Broadcast form of the voice chat: table_id 1, role_id 2, name 3, voice 4 and time 5. The
    /// request carries only table and voice.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    private int _role_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// Starts as "", so an instance without field 3 holds the empty string, not null. An empty name
    /// is not written.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Field 4 here, against field 2 in ChatInTable_Req. It is length-delimited and null when
    /// absent.
    /// </summary>
    private byte[] _voice = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="voice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] voice
    {
      get { return _voice; }
      set { _voice = value; }
    }
    /// <summary>
    /// Field 5, after the voice bytes. 0 is dropped.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sends an action toward the seat to_pos_id.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SendActonInTable_Req")]
  public class SendActonInTable_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Three varint fields; any of them at 0 is left off the wire and decodes as 0.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    private int _action_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="action_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int action_id
    {
      get { return _action_id; }
      set { _action_id = value; }
    }
    /// <summary>
    /// Field 3. Seat 0 cannot be told apart from an absent seat once decoded.
    /// </summary>
    private int _to_pos_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="to_pos_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int to_pos_id
    {
      get { return _to_pos_id; }
      set { _to_pos_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to SendActonInTable_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SendActonInTable_Res")]
  public class SendActonInTable_Res  : global::ProtoBuf.IExtensible
  {
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A role sent an action toward a seat.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SendActonInTable")]
  public class SendActonInTable  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The broadcast inserts role_id and name as 2 and 3, so action_id and to_pos_id move to 4 and
    /// 5. The request's numbers do not carry over.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    private int _role_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _action_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="action_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int action_id
    {
      get { return _action_id; }
      set { _action_id = value; }
    }
    private int _to_pos_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="to_pos_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int to_pos_id
    {
      get { return _to_pos_id; }
      set { _to_pos_id = value; }
    }
    /// <summary>
    /// Field 6, an int varint. 0 is not written.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// An expression sent to the table the sender sits at (SNG).
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SendFaceInTable_Req")]
  public class SendFaceInTable_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The request names table and face only. The broadcast adds the seat and a time.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    /// <summary>
    /// Field 2. A face id of 0 equals the default and is not sent.
    /// </summary>
    private int _face_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="face_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int face_id
    {
      get { return _face_id; }
      set { _face_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to sending an expression.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SendFaceInTable_Res")]
  public class SendFaceInTable_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1. A code of 0 yields an empty answer body.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A seat sent an expression.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SendFaceInTable")]
  public class SendFaceInTable  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// table_id stays field 1 as in the request, pos_id takes field 2, and face_id moves from 2 to
    /// 3.
    /// </summary>
    private int _table_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }
    /// <summary>
    /// Identifies the sender by seat rather than by role id. 0 is omitted.
    /// </summary>
    private int _pos_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="pos_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos_id
    {
      get { return _pos_id; }
      set { _pos_id = value; }
    }
    private int _face_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="face_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int face_id
    {
      get { return _face_id; }
      set { _face_id = value; }
    }
    private int _time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The match's builder bans or lets back a role.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BuilderSetBan_Req")]
  public class BuilderSetBan_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1, the role the request acts on. 0 is omitted.
    /// </summary>
    private int _role_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// An int rather than a bool, so any value can be sent. A value of 0 is not written and decodes
    /// as 0.
    /// </summary>
    private int _ban;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="ban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ban
    {
      get { return _ban; }
      set { _ban = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to BuilderSetBan_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BuilderSetBan_Res")]
  public class BuilderSetBan_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1. A code of 0 is dropped on write.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// The answer echoes role_id and ban back as fields 2 and 3, one place later than in the
    /// request.
    /// </summary>
    private int _role_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private int _ban;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="ban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ban
    {
      get { return _ban; }
      set { _ban = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The main role was banned or let back.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BuilderSetBan")]
  public class BuilderSetBan  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only field, with no role id. An instance with ban 0 encodes to an empty body.
    /// </summary>
    private int _ban;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ban
    {
      get { return _ban; }
      set { _ban = value; }
    }
    /// <summary>
    /// Same lazily created store for undeclared fields as the other classes in this file.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
