/*
 * Declares protobuf-net message contracts for role and room state: two statistics blocks (EXP_HD
 * and EXP_SNG) carried inside RoleExploits, plus login records, room descriptions, a role's view
 * inside a room, and per-seat state. Each property only reads and writes its private backing
 * field, and protobuf-net maps it to the tag number in its ProtoMember attribute. Optional members
 * whose value equals their DefaultValue are left out when writing, and a tag missing on read
 * leaves the field at its initial value, so field initializers and DefaultValue attributes must
 * agree for a value to round-trip. Each class keeps an extension object so fields with tags it
 * does not declare survive a read-write cycle.
 */
namespace GameProtocol {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EXP_HD")]
  public partial class EXP_HD : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tag 1 as a long with TwosComplement is a plain varint, not zigzag, so any negative value
    /// costs 10 bytes on the wire, while 0 is not written at all because it matches the
    /// DefaultValue below.
    /// </summary>
    private long _tb;
    
    /// <summary>
    /// IsRequired = false together with DefaultValue(default(long)) means a value of 0 is skipped
    /// on write and a missing tag reads back as 0; every other member of this class follows the
    /// same pattern with int.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long tb
    {
      get { return _tb; }
      set { _tb = value; }
    }
    private int _tr;
    
    /// <summary>
    /// Keys for tags 1 to 15 fit in one byte (tag 2, wire type 0 gives key 16), so every member of
    /// EXP_HD has a single-byte key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tr
    {
      get { return _tr; }
      set { _tr = value; }
    }
    private int _tg;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tg
    {
      get { return _tg; }
      set { _tg = value; }
    }
    private int _wg;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"wg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int wg
    {
      get { return _wg; }
      set { _wg = value; }
    }
    private int _th;
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"th", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int th
    {
      get { return _th; }
      set { _th = value; }
    }
    private int _wh;
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"wh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int wh
    {
      get { return _wh; }
      set { _wh = value; }
    }
    private int _vph;
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"vph", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vph
    {
      get { return _vph; }
      set { _vph = value; }
    }
    private int _pbh;
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pbh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pbh
    {
      get { return _pbh; }
      set { _pbh = value; }
    }
    /// <summary>
    /// bn, rn and cn sit under tags 9 to 11; like every int member here they accept any value, and
    /// a negative one costs 10 varint bytes.
    /// </summary>
    private int _bn;
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"bn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bn
    {
      get { return _bn; }
      set { _bn = value; }
    }
    private int _rn;
    
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"rn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rn
    {
      get { return _rn; }
      set { _rn = value; }
    }
    private int _cn;
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"cn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cn
    {
      get { return _cn; }
      set { _cn = value; }
    }
    /// <summary>
    /// In this class tags 12 to 14 hold prbh, pfbh and fcbh; EXP_SNG gives the same numbers to
    /// different members, so the two layouts only match up to tag 11.
    /// </summary>
    private int _prbh;
    
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"prbh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int prbh
    {
      get { return _prbh; }
      set { _prbh = value; }
    }
    private int _pfbh;
    
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"pfbh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pfbh
    {
      get { return _pfbh; }
      set { _pfbh = value; }
    }
    private int _fcbh;
    
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"fcbh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fcbh
    {
      get { return _fcbh; }
      set { _fcbh = value; }
    }
    /// <summary>
    /// nth under tag 15 appears only in EXP_HD, and it is the last tag whose key still fits in one
    /// byte.
    /// </summary>
    private int _nth;
    
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"nth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nth
    {
      get { return _nth; }
      set { _nth = value; }
    }
    /// <summary>
    /// Store for fields whose tags this class does not declare; it stays null until protobuf-net
    /// asks for it with createIfMissing set, so a message without unknown tags never allocates one.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference;
    /// Extensible.GetExtensionObject creates the store through the ref parameter when asked, and
    /// otherwise returns whatever is stored, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EXP_SNG")]
  public partial class EXP_SNG : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tags 1 to 11 repeat EXP_HD's names, types and numbers, so a reader of those members sees the
    /// same values from either message.
    /// </summary>
    private long _tb;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long tb
    {
      get { return _tb; }
      set { _tb = value; }
    }
    private int _tr;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tr
    {
      get { return _tr; }
      set { _tr = value; }
    }
    private int _tg;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tg
    {
      get { return _tg; }
      set { _tg = value; }
    }
    private int _wg;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"wg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int wg
    {
      get { return _wg; }
      set { _wg = value; }
    }
    private int _th;
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"th", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int th
    {
      get { return _th; }
      set { _th = value; }
    }
    private int _wh;
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"wh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int wh
    {
      get { return _wh; }
      set { _wh = value; }
    }
    private int _vph;
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"vph", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vph
    {
      get { return _vph; }
      set { _vph = value; }
    }
    private int _pbh;
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pbh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pbh
    {
      get { return _pbh; }
      set { _pbh = value; }
    }
    private int _bn;
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"bn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bn
    {
      get { return _bn; }
      set { _bn = value; }
    }
    private int _rn;
    
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"rn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rn
    {
      get { return _rn; }
      set { _rn = value; }
    }
    private int _cn;
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"cn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cn
    {
      get { return _cn; }
      set { _cn = value; }
    }
    /// <summary>
    /// From tag 12 on the layout departs from EXP_HD: ft, first, second and third take 12 to 15.
    /// Bytes written from an EXP_HD and read as EXP_SNG would therefore put prbh into ft, pfbh into
    /// first, fcbh into second and nth into third.
    /// </summary>
    private int _ft;
    
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"ft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ft
    {
      get { return _ft; }
      set { _ft = value; }
    }
    private int _first;
    
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"first", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int first
    {
      get { return _first; }
      set { _first = value; }
    }
    private int _second;
    
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int second
    {
      get { return _second; }
      set { _second = value; }
    }
    private int _third;
    
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"third", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int third
    {
      get { return _third; }
      set { _third = value; }
    }
    /// <summary>
    /// Same name as EXP_HD's tag-12 member but carried under tag 16 here; the tag, not the name,
    /// decides which member a value lands in.
    /// </summary>
    private int _prbh;
    
    /// <summary>
    /// Tags 16 to 18 need two-byte keys, since 16 shifted left by 3 is 128, one past the
    /// single-byte varint range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"prbh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int prbh
    {
      get { return _prbh; }
      set { _prbh = value; }
    }
    private int _pfbh;
    
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"pfbh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pfbh
    {
      get { return _pfbh; }
      set { _pfbh = value; }
    }
    private int _fcbh;
    
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"fcbh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fcbh
    {
      get { return _fcbh; }
      set { _fcbh = value; }
    }
    /// <summary>
    /// Unknown-tag store for EXP_SNG, with the same lazy creation as in EXP_HD.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleExploits")]
  public partial class RoleExploits : global::ProtoBuf.IExtensible {
    /// <summary>
    /// roleid is required, so it is written even when it is 0; it is the only member of
    /// RoleExploits that always appears in the stream.
    /// </summary>
    private int _roleid;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }
    /// <summary>
    /// _hd starts null and DefaultValue(null) keeps a null sub-message out of the stream; when set
    /// it is written as a length-delimited nested message. A missing tag 2 leaves hd null on read,
    /// so callers must check it before touching its members.
    /// </summary>
    private GameProtocol.EXP_HD _hd = null;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.EXP_HD hd
    {
      get { return _hd; }
      set { _hd = value; }
    }
    /// <summary>
    /// Same rules as hd under tag 3; a RoleExploits can carry both statistics blocks, either one,
    /// or neither.
    /// </summary>
    private GameProtocol.EXP_SNG _sng = null;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sng", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.EXP_SNG sng
    {
      get { return _sng; }
      set { _sng = value; }
    }
    /// <summary>
    /// Optional int under tag 4; 0 is not written and a missing tag reads back as 0.
    /// </summary>
    private int _modify_t;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"modify_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int modify_t
    {
      get { return _modify_t; }
      set { _modify_t = value; }
    }
    /// <summary>
    /// Unknown-tag store for RoleExploits; tags other than 1 to 4 found in incoming bytes are kept
    /// here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleLoginInfo")]
  public partial class RoleLoginInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// All three int members of RoleLoginInfo are required and always written, so a record whose
    /// login_t and logout_t are 0 still carries both tags.
    /// </summary>
    private int _roleid;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }
    private int _login_t;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"login_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int login_t
    {
      get { return _login_t; }
      set { _login_t = value; }
    }
    private int _logout_t;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"logout_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int logout_t
    {
      get { return _logout_t; }
      set { _logout_t = value; }
    }
    /// <summary>
    /// FixedSize writes the float as a 4-byte 32-bit wire value regardless of magnitude, so with
    /// its one-byte key (tag 4, wire type 5 gives 37) each coordinate costs 5 bytes when present;
    /// 0.0f is omitted.
    /// </summary>
    private float _longitude;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"longitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float longitude
    {
      get { return _longitude; }
      set { _longitude = value; }
    }
    private float _latitude;
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"latitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float latitude
    {
      get { return _latitude; }
      set { _latitude = value; }
    }
    /// <summary>
    /// height uses the same fixed 4-byte encoding under tag 6 and is likewise omitted when 0.0f.
    /// </summary>
    private float _height;
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float height
    {
      get { return _height; }
      set { _height = value; }
    }
    /// <summary>
    /// Unknown-tag store for RoleLoginInfo.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomBaseInfo")]
  public partial class RoomBaseInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// id is the only required member of RoomBaseInfo; every other member is optional and left out
    /// when it equals its DefaultValue.
    /// </summary>
    private int _id;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// No initializer, so a new instance holds the enum's zero value; a status equal to FREE_ROOM
    /// is left out when writing.
    /// </summary>
    private GameProtocol.RoomStatus _status;
    
    /// <summary>
    /// The enum is written as its underlying integer in a varint, with the same 10-byte cost if
    /// that integer is negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(GameProtocol.RoomStatus.FREE_ROOM)]
    public GameProtocol.RoomStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    private int _invitation;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"invitation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int invitation
    {
      get { return _invitation; }
      set { _invitation = value; }
    }
    private int _houseownerid;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"houseownerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int houseownerid
    {
      get { return _houseownerid; }
      set { _houseownerid = value; }
    }
    /// <summary>
    /// starttime, endtime and buildtime are plain ints under tags 5 to 7 with no range or ordering
    /// check here; 0 is not written.
    /// </summary>
    private int _starttime;
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"starttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int starttime
    {
      get { return _starttime; }
      set { _starttime = value; }
    }
    private int _endtime;
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int endtime
    {
      get { return _endtime; }
      set { _endtime = value; }
    }
    private int _buildtime;
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"buildtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buildtime
    {
      get { return _buildtime; }
      set { _buildtime = value; }
    }
    private int _club_id;
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// insurance_score and jack_pot are ints like the rest, omitted when 0.
    /// </summary>
    private int _insurance_score;
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"insurance_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int insurance_score
    {
      get { return _insurance_score; }
      set { _insurance_score = value; }
    }
    /// <summary>
    /// Like status, this field has no initializer, and a game_type equal to GT_HOLDEM is omitted
    /// when writing.
    /// </summary>
    private GameProtocol.GameType _game_type;
    
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(GameProtocol.GameType.GT_HOLDEM)]
    public GameProtocol.GameType game_type
    {
      get { return _game_type; }
      set { _game_type = value; }
    }
    private int _jack_pot;
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"jack_pot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int jack_pot
    {
      get { return _jack_pot; }
      set { _jack_pot = value; }
    }
    /// <summary>
    /// long under tag 12, so unlike the int members it can hold values above Int32.MaxValue
    /// (2147483647); 0 is not written.
    /// </summary>
    private long _game_id;
    
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"game_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long game_id
    {
      get { return _game_id; }
      set { _game_id = value; }
    }
    /// <summary>
    /// Unknown-tag store for RoomBaseInfo.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleInfoInRoom")]
  public partial class RoleInfoInRoom : global::ProtoBuf.IExtensible {
    /// <summary>
    /// name, id and position are required and written on every serialize; icon and all later
    /// members are optional.
    /// </summary>
    private string _name;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _id;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _icon;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private int _position;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int position
    {
      get { return _position; }
      set { _position = value; }
    }
    /// <summary>
    /// Initializer and DefaultValue both use ROLE_IN_ROOM, so a fresh instance and a message
    /// without tag 5 both read as ROLE_IN_ROOM, and that value is never written.
    /// </summary>
    private GameProtocol.RoleWhere _role_where = GameProtocol.RoleWhere.ROLE_IN_ROOM;
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"role_where", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(GameProtocol.RoleWhere.ROLE_IN_ROOM)]
    public GameProtocol.RoleWhere role_where
    {
      get { return _role_where; }
      set { _role_where = value; }
    }
    /// <summary>
    /// jetton, total and maxbuy are ints under tags 6 to 8 with no bounds checking here; 0 is
    /// omitted for each.
    /// </summary>
    private int _jetton;
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"jetton", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int jetton
    {
      get { return _jetton; }
      set { _jetton = value; }
    }
    private int _total;
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int total
    {
      get { return _total; }
      set { _total = value; }
    }
    private int _maxbuy;
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"maxbuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxbuy
    {
      get { return _maxbuy; }
      set { _maxbuy = value; }
    }
    /// <summary>
    /// ban, delayednum and actionnum under tags 9 to 11 follow the same rule: 0 is skipped on write
    /// and a missing tag reads back as 0.
    /// </summary>
    private int _ban;
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ban
    {
      get { return _ban; }
      set { _ban = value; }
    }
    private int _delayednum;
    
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"delayednum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int delayednum
    {
      get { return _delayednum; }
      set { _delayednum = value; }
    }
    private int _actionnum;
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"actionnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int actionnum
    {
      get { return _actionnum; }
      set { _actionnum = value; }
    }
    /// <summary>
    /// Unknown-tag store for RoleInfoInRoom.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PosInfo")]
  public partial class PosInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// posid and status are both required, so every PosInfo carries its seat index and status even
    /// when they are 0.
    /// </summary>
    private int _posid;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"posid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int posid
    {
      get { return _posid; }
      set { _posid = value; }
    }
    /// <summary>
    /// No DefaultValue and IsRequired = true, so status is written every time; a new instance holds
    /// the enum's zero value until set.
    /// </summary>
    private GameProtocol.PosStatus _status;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.PosStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// roleid_cur and roleid_pre default to 0, so a seat whose current or previous role id is 0
    /// sends neither tag.
    /// </summary>
    private int _roleid_cur;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleid_cur", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roleid_cur
    {
      get { return _roleid_cur; }
      set { _roleid_cur = value; }
    }
    private int _roleid_pre;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleid_pre", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roleid_pre
    {
      get { return _roleid_pre; }
      set { _roleid_pre = value; }
    }
    private int _num;
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private int _bet;
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bet
    {
      get { return _bet; }
      set { _bet = value; }
    }
    /// <summary>
    /// hand1 and hand2 take tags 7 and 8, while hand3 and hand4 come later under 16 and 17, so the
    /// four hand members are not contiguous in tag order.
    /// </summary>
    private int _hand1;
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hand1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand1
    {
      get { return _hand1; }
      set { _hand1 = value; }
    }
    private int _hand2;
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hand2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand2
    {
      get { return _hand2; }
      set { _hand2 = value; }
    }
    /// <summary>
    /// Tag 10 follows tag 8 directly and tag 9 is not declared, so a tag-9 value in incoming bytes
    /// goes to the extension object rather than to any member. Initializer and DefaultValue both
    /// use LOOKER, so a seat with no tag 10 reads as LOOKER.
    /// </summary>
    private GameProtocol.RoleStatus _roleStatus = GameProtocol.RoleStatus.LOOKER;
    
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"roleStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(GameProtocol.RoleStatus.LOOKER)]
    public GameProtocol.RoleStatus roleStatus
    {
      get { return _roleStatus; }
      set { _roleStatus = value; }
    }
    /// <summary>
    /// bool is a one-byte varint of 0 or 1; false is the default and is not written.
    /// </summary>
    private bool _isallin;
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"isallin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isallin
    {
      get { return _isallin; }
      set { _isallin = value; }
    }
    /// <summary>
    /// Initializer and DefaultValue agree on GAME_PREPARE, so an absent tag 12 means GAME_PREPARE
    /// and that value is never sent.
    /// </summary>
    private GameProtocol.GameStatus _whenallin = GameProtocol.GameStatus.GAME_PREPARE;
    
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"whenallin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(GameProtocol.GameStatus.GAME_PREPARE)]
    public GameProtocol.GameStatus whenallin
    {
      get { return _whenallin; }
      set { _whenallin = value; }
    }
    /// <summary>
    /// -1 is both the initializer and the DefaultValue, so a seat with no pot index sends nothing.
    /// Skipping it matters: with TwosComplement, -1 would take a 10-byte varint plus a one-byte key
    /// (tag 13, wire type 0 gives 104).
    /// </summary>
    private int _whichpot = -1;
    
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"whichpot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int whichpot
    {
      get { return _whichpot; }
      set { _whichpot = value; }
    }
    private bool _isstraddle;
    
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"isstraddle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isstraddle
    {
      get { return _isstraddle; }
      set { _isstraddle = value; }
    }
    /// <summary>
    /// int under tag 15, the last tag here whose key fits in one byte; tags 16 and 17 below need
    /// two-byte keys.
    /// </summary>
    private int _kp_time;
    
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"kp_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int kp_time
    {
      get { return _kp_time; }
      set { _kp_time = value; }
    }
    /// <summary>
    /// hand3 and hand4 under tags 16 and 17 are omitted when 0, so a seat written with only hand1
    /// and hand2 set reads back with 0 in both.
    /// </summary>
    private int _hand3;
    
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"hand3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand3
    {
      get { return _hand3; }
      set { _hand3 = value; }
    }
    private int _hand4;
    
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"hand4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand4
    {
      get { return _hand4; }
      set { _hand4 = value; }
    }
    /// <summary>
    /// Unknown-tag store for PosInfo, which is where an incoming tag 9 ends up.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
