/*
 * Declares the protobuf-net message contracts that client and server exchange for a role: signing
 * in and the sign-in queue, other roles' info, language, gift codes, pushed prop and VIP changes,
 * scrolling notices, client switches, gold gifts, remarks and tags, portraits, notification
 * switches and mobile settings. Every class follows one pattern: each wire field has a private
 * backing field, and a property carries its ProtoMember tag number. Each class also has
 * IExtensible storage that keeps any fields it does not recognise. Request types end in _Req and
 * answers in _Res. Several answers carry the same role_id, tag_id or key field as their request.
 * The classes hold data only, with no checks, so all validation lies with whoever builds or reads
 * them.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace GameProtocol
{
  /// <summary>
  /// Signs the account in to the game server.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="Login_Req")]
  public class Login_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starting as "" matches DefaultValue(""), and protobuf-net does not write a value equal to
    /// its default, so a fresh request sends no userID field at all. The reader cannot tell an
    /// empty id from a missing one.
    /// </summary>
    private string _userID = "";
    /// <summary>
    /// Tag 1 in Default format is a length-delimited UTF-8 string. For example, "ab" is written as
    /// key 0x0A, length 2, then two bytes: four bytes in all. Peers match the number, not the Name,
    /// so renumbering breaks decoding against existing peers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="userID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userID
    {
      get { return _userID; }
      // The setter stores whatever it is given with no check. protobuf-net skips null strings when
      // writing, so null and "" both leave the field off the wire.
      set { _userID = value; }
    }
    /// <summary>
    /// This works like userID: an empty token is omitted, and on decode the field keeps its ""
    /// initializer when absent.
    /// </summary>
    private string _token = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string token
    {
      get { return _token; }
      set { _token = value; }
    }
    private int _versions;
    /// <summary>
    /// TwosComplement writes a plain varint. Take versions = 300: the key is 0x18 (field 3, wire
    /// type 0) and the value is 0xAC 0x02, three bytes. A negative value is sign-extended to 64
    /// bits and takes ten value bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="versions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int versions
    {
      get { return _versions; }
      set { _versions = value; }
    }
    /// <summary>
    /// As with every int here that has DefaultValue(0), a zero is never sent. Decoding therefore
    /// gives 0 both for an explicit 0 and for a missing field.
    /// </summary>
    private int _language_code;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="language_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int language_code
    {
      get { return _language_code; }
      set { _language_code = value; }
    }
    /// <summary>
    /// This starts null and is filled only through GetExtensionObject. It holds the raw bytes of
    /// fields whose tags this class does not declare, so they are written back out when the object
    /// is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through IExtensible.
    /// With createIfMissing true, Extensible creates the storage in the ref field on first need.
    /// With false, it returns what already exists, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to Login_Req: the role.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="Login_Res")]
  public class Login_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A reader sees 0 both when the sender wrote 0 and when the sender left the field out, because
    /// 0 equals the declared default and is never written.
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
    /// When the sender omits tag 2, roleinfo stays null after decoding. Readers must check for null
    /// before using it. When present, it is a nested length-delimited message.
    /// </summary>
    private RoleInfo _roleinfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="roleinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleInfo roleinfo
    {
      get { return _roleinfo; }
      set { _roleinfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to the sign-out.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="Logout_Res")]
  public class Logout_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This is the only field, so an answer carrying code 0 encodes as an empty message of zero
    /// bytes.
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
  /// Asks for the main role's place in the sign-in queue.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="LoginQueue_Req")]
  public class LoginQueue_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This type declares no fields. A fresh instance serializes to zero bytes, and any tags it
    /// receives end up in the extension storage.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to LoginQueue_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="LoginQueue_Res")]
  public class LoginQueue_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// code sits at tag 1 here, the same tag as in the other answers in this file, so a reader can
    /// pull out the code the same way from each of them.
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
    /// limit_a, limit_b, scan_cd and curr_set use tags 2 to 5. Each is a varint that is left out
    /// when 0, and each key fits in one byte because the tag is below 16.
    /// </summary>
    private int _limit_a;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="limit_a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limit_a
    {
      get { return _limit_a; }
      set { _limit_a = value; }
    }
    private int _limit_b;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="limit_b", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limit_b
    {
      get { return _limit_b; }
      set { _limit_b = value; }
    }
    /// <summary>
    /// scan_cd shares the rules of its neighbours: zero is omitted, and a negative value is legal
    /// in the contract but costs ten bytes.
    /// </summary>
    private int _scan_cd;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="scan_cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int scan_cd
    {
      get { return _scan_cd; }
      set { _scan_cd = value; }
    }
    /// <summary>
    /// curr_set is the last field at tag 5. A new field added to this class needs an unused number
    /// above 5 so that older readers put it into extension storage rather than misreading it.
    /// </summary>
    private int _curr_set;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="curr_set", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int curr_set
    {
      get { return _curr_set; }
      set { _curr_set = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The main role moved up the sign-in queue by move_set.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="LoginQueue")]
  public class LoginQueue  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A move_set of 0 is not written, so a LoginQueue with nothing moved encodes as zero bytes and
    /// decodes back to move_set 0.
    /// </summary>
    private int _move_set;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="move_set", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int move_set
    {
      get { return _move_set; }
      set { _move_set = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to the server's heartbeat.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="HearBeat_Res")]
  public class HearBeat_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This answer has no fields. Its encoded body is empty unless extension data was kept from an
    /// earlier decode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for another role's info.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetOtherInfo_Req")]
  public class GetOtherInfo_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The schema name here is "roleid", while other messages use "role_id". Only tag number 1
    /// reaches the wire, so the difference matters only to tools that go by name.
    /// </summary>
    private int _roleid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to GetOtherInfo_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetOtherInfo_Res")]
  public class GetOtherInfo_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// code and roleinfo use the same tags and formats as in Login_Res, so the same bytes decode
    /// the same way into either class.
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
    /// This is null unless tag 2 is present, just as in Login_Res.
    /// </summary>
    private RoleInfo _roleinfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="roleinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleInfo roleinfo
    {
      get { return _roleinfo; }
      set { _roleinfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Changes the role's language.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="Changelanguage_Req")]
  public class Changelanguage_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// language_code is tag 1 here but tag 4 in Login_Req. Tag numbers are scoped to each message,
    /// so the bytes of one cannot be read as the other.
    /// </summary>
    private int _language_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="language_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int language_code
    {
      get { return _language_code; }
      set { _language_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to Changelanguage_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="Changelanguage_Res")]
  public class Changelanguage_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A zero code is omitted, so a zero-code answer is an empty message.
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
  /// Exchanges a gift code.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetGiftBagByCode_Req")]
  public class GetGiftBagByCode_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// gift_code is sent as given, with no trimming or case change in this class. An empty code is
    /// simply omitted.
    /// </summary>
    private string _gift_code = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="gift_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gift_code
    {
      get { return _gift_code; }
      set { _gift_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to GetGiftBagByCode_Req: the items given.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetGiftBagByCode_Res")]
  public class GetGiftBagByCode_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// code at tag 1 comes before the repeated gift field, but protobuf readers do not depend on
    /// field order on the wire.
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
    /// The list is readonly and has no setter, so callers fill it with Add or AddRange.
    /// protobuf-net appends decoded items to the existing list, so decoding into a reused instance
    /// keeps the old entries.
    /// </summary>
    private readonly List<ItemAndNum> _gift = new List<ItemAndNum>();
    /// <summary>
    /// A repeated field has no IsRequired or DefaultValue. Each ItemAndNum is written as its own
    /// tag-2 length-delimited entry, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name="gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ItemAndNum> gift
    {
      // The getter returns the live list, so changes made by callers go straight into what is
      // serialized next.
      get { return _gift; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The role reached a career level.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="AwardCareerReward")]
  public class AwardCareerReward  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A career_lvl of 0 is never sent, so a receiver cannot tell level 0 from an absent field.
    /// </summary>
    private int _career_lvl;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="career_lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int career_lvl
    {
      get { return _career_lvl; }
      set { _career_lvl = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The amount of one of the role's props changed.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="PropsChange")]
  public class PropsChange  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Unlike the int fields, this enum field has no DefaultValue attribute. On the wire it is the
    /// varint of the PropsType number.
    /// </summary>
    private PropsType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PropsType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// newnum is a plain int with default 0, and a zero is omitted like every other default here.
    /// </summary>
    private int _newnum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="newnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int newnum
    {
      get { return _newnum; }
      set { _newnum = value; }
    }
    /// <summary>
    /// why is a PropsChangeCause enum written as its number at tag 3. Like type, it has no
    /// DefaultValue attribute.
    /// </summary>
    private PropsChangeCause _why;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="why", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PropsChangeCause why
    {
      get { return _why; }
      set { _why = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The role's VIP changed.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="PropsVipChange")]
  public class PropsVipChange  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// n_vip and n_vip_expire are independent ints at tags 1 and 2. Either can arrive without the
    /// other, and a missing one reads as 0.
    /// </summary>
    private int _n_vip;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="n_vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int n_vip
    {
      get { return _n_vip; }
      set { _n_vip = value; }
    }
    private int _n_vip_expire;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="n_vip_expire", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int n_vip_expire
    {
      get { return _n_vip_expire; }
      set { _n_vip_expire = value; }
    }
    /// <summary>
    /// This is the same PropsChangeCause field at the same tag 3 as in PropsChange, so both pushes
    /// report their cause the same way.
    /// </summary>
    private PropsChangeCause _why;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="why", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PropsChangeCause why
    {
      get { return _why; }
      set { _why = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A notice scrolled on top of the screen.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="Notice_BoardCast")]
  public class Notice_BoardCast  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// time is a signed 32-bit varint. A value of 0 is omitted, and a negative value would take ten
    /// bytes.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// content is the notice text as a UTF-8 string. An empty string is not sent.
    /// </summary>
    private string _content = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    /// <summary>
    /// repeat_num and speed are plain ints with default 0. This class does not limit their range.
    /// </summary>
    private int _repeat_num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="repeat_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int repeat_num
    {
      get { return _repeat_num; }
      set { _repeat_num = value; }
    }
    private int _speed;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int speed
    {
      get { return _speed; }
      set { _speed = value; }
    }
    /// <summary>
    /// sound_name is a string that is omitted when empty, so a notice without a sound adds no bytes
    /// for it.
    /// </summary>
    private string _sound_name = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="sound_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sound_name
    {
      get { return _sound_name; }
      set { _sound_name = value; }
    }
    /// <summary>
    /// color and color_bk are ints at tags 6 and 7. A value with the top bit set is negative as an
    /// int and takes ten value bytes.
    /// </summary>
    private int _color;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int color
    {
      get { return _color; }
      set { _color = value; }
    }
    private int _color_bk;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="color_bk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int color_bk
    {
      get { return _color_bk; }
      set { _color_bk = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The client switches that are on.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="Push_ClientSwitch")]
  public class Push_ClientSwitch  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A readonly list of ClientSwitchType written with TwosComplement and without IsPacked, so
    /// each entry gets its own tag-1 key and varint. Duplicates and order are kept as sent.
    /// </summary>
    private readonly List<ClientSwitchType> _switchs = new List<ClientSwitchType>();
    [global::ProtoBuf.ProtoMember(1, Name="switchs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<ClientSwitchType> switchs
    {
      // As with every list here, there is no setter. Decoding adds to whatever the list already
      // holds.
      get { return _switchs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Gives gold to a member of a club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="Present_Req")]
  public class Present_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// role_id, gold and club_id go out as three independent varints. Any of them left at 0 is
    /// omitted rather than sent as zero.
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
    /// A gold of 0 is not written. For example, gold = 100 encodes as key 0x10 and value byte 0x64.
    /// </summary>
    private int _gold;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    /// <summary>
    /// club_id at tag 3 has no link in this class to the other two fields. Any pairing of role and
    /// club is up to the code that fills it.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to Present_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="Present_Res")]
  public class Present_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Present_Res carries role_id at tag 2, where Present_Req has it at tag 1, so the answer
    /// cannot be decoded with the request type.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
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
    /// role_name is a string alongside role_id. It is empty and omitted unless the sender sets it.
    /// </summary>
    private string _role_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string role_name
    {
      get { return _role_name; }
      set { _role_name = value; }
    }
    /// <summary>
    /// gold at tag 4 is the last field here. The same name sits at tag 2 in the request.
    /// </summary>
    private int _gold;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The main role was given gold.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="Present_Notice")]
  public class Present_Notice  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Present_Notice uses tags 1 to 6, with gold at 4 as in Present_Res. Its other fields differ
    /// from the answer's.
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
    /// sender_id and sender_name are separate fields. A sender with id 0 or an empty name is
    /// indistinguishable from a missing one.
    /// </summary>
    private int _sender_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="sender_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sender_id
    {
      get { return _sender_id; }
      set { _sender_id = value; }
    }
    private string _sender_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="sender_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sender_name
    {
      get { return _sender_name; }
      set { _sender_name = value; }
    }
    private int _gold;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    /// <summary>
    /// club_name is sent as text rather than an id, unlike club_id in Present_Req.
    /// </summary>
    private string _club_name = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="club_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string club_name
    {
      get { return _club_name; }
      set { _club_name = value; }
    }
    /// <summary>
    /// time is a signed int at tag 6 and is omitted when 0.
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
  /// Asks for the role's remarks and tags.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetRemarks_Req")]
  public class GetRemarks_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This request has no fields and encodes as an empty message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to GetRemarks_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetRemarks_Res")]
  public class GetRemarks_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// code at tag 1 is followed by two independent repeated fields. Either list can be empty while
    /// the other is not.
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
    /// Each Remarks entry is a tag-2 nested message. Decoding appends to this readonly list, so a
    /// reused instance needs clearing first.
    /// </summary>
    private readonly List<Remarks> _remarks = new List<Remarks>();
    [global::ProtoBuf.ProtoMember(2, Name="remarks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Remarks> remarks
    {
      get { return _remarks; }
    }
    /// <summary>
    /// The tag list at tag 3 follows the same append rule as remarks.
    /// </summary>
    private readonly List<RemarksTag> _tag = new List<RemarksTag>();
    [global::ProtoBuf.ProtoMember(3, Name="tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RemarksTag> tag
    {
      get { return _tag; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sets the remarks on a role.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SetRemarks_Req")]
  public class SetRemarks_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// role_id picks the role being remarked. A value of 0 is not written and decodes as 0.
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
    /// The remarks text is a string at tag 2. Setting it to "" leaves it off the wire, the same as
    /// never setting it.
    /// </summary>
    private string _remarks = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="remarks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string remarks
    {
      get { return _remarks; }
      set { _remarks = value; }
    }
    /// <summary>
    /// tag_id is an int that is omitted when 0.
    /// </summary>
    private int _tag_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="tag_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tag_id
    {
      get { return _tag_id; }
      set { _tag_id = value; }
    }
    /// <summary>
    /// game_notes at tag 4 is independent of remarks at tag 2. Both are strings with the same
    /// empty-omission rule.
    /// </summary>
    private string _game_notes = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="game_notes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string game_notes
    {
      get { return _game_notes; }
      set { _game_notes = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to SetRemarks_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SetRemarks_Res")]
  public class SetRemarks_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The answer returns code and role_id only. It does not carry the remark text or tag back.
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
    /// role_id is at tag 2 here but tag 1 in SetRemarks_Req.
    /// </summary>
    private int _role_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// Names a remarks tag.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SetRemarksTag_Req")]
  public class SetRemarksTag_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// tag_id and tag_name at tags 1 and 2 make up the whole request.
    /// </summary>
    private int _tag_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="tag_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tag_id
    {
      get { return _tag_id; }
      set { _tag_id = value; }
    }
    /// <summary>
    /// An empty tag_name is not written, so on the wire it cannot be told from a request that omits
    /// the name.
    /// </summary>
    private string _tag_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="tag_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tag_name
    {
      get { return _tag_name; }
      set { _tag_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to SetRemarksTag_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SetRemarksTag_Res")]
  public class SetRemarksTag_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The answer places code at tag 1, which moves tag_id and tag_name to tags 2 and 3, one higher
    /// than in the request.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _tag_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="tag_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tag_id
    {
      get { return _tag_id; }
      set { _tag_id = value; }
    }
    /// <summary>
    /// tag_name follows the same empty-string omission as in the request.
    /// </summary>
    private string _tag_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="tag_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tag_name
    {
      get { return _tag_name; }
      set { _tag_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The role's remarks.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="PushRemarks")]
  public class PushRemarks  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This type declares no fields. Anything received for it goes to extension storage and is
    /// reachable only through IExtensible.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Uploads a portrait.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="UploadingIcon_Req")]
  public class UploadingIcon_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// key is an int at tag 1. UploadingIcon_Res carries a key field at tag 2.
    /// </summary>
    private int _key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int key
    {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// icon holds the raw image bytes as one length-delimited field. A null array is not written
    /// and decodes as null when absent.
    /// </summary>
    private byte[] _icon = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    /// <summary>
    /// icon_type is a plain int that is omitted when 0.
    /// </summary>
    private int _icon_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="icon_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon_type
    {
      get { return _icon_type; }
      set { _icon_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to UploadingIcon_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="UploadingIcon_Res")]
  public class UploadingIcon_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The answer holds code, key and icon_id at tags 1 to 3.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _key;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int key
    {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// icon_id is an int at tag 3 and reads as 0 when absent.
    /// </summary>
    private int _icon_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon_id
    {
      get { return _icon_id; }
      set { _icon_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to asking for a portrait.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="DownLoadIcon_Res")]
  public class DownLoadIcon_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// code and icon_id sit at tags 1 and 2 here, while icon_id is at tag 3 in UploadingIcon_Res.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _icon_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon_id
    {
      get { return _icon_id; }
      set { _icon_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Where portraits are downloaded from.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="PushIconAddress")]
  public class PushIconAddress  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// address is a plain string and is not checked or parsed in this class. An empty address is
    /// omitted.
    /// </summary>
    private string _address = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string address
    {
      get { return _address; }
      set { _address = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the role's notification switches.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetNotiSwitchs_Req")]
  public class GetNotiSwitchs_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This request has no fields and encodes as an empty message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to GetNotiSwitchs_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetNotiSwitchs_Res")]
  public class GetNotiSwitchs_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// code is at tag 1, so m_switch, fast_game_switch and club_game_swirchs sit at tags 2 to 4 in
    /// this answer.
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
    /// m_switch is an int, not a bool or flags enum, so nothing in the contract limits its values.
    /// Zero is omitted.
    /// </summary>
    private int _m_switch;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="m_switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_switch
    {
      get { return _m_switch; }
      set { _m_switch = value; }
    }
    private int _fast_game_switch;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="fast_game_switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fast_game_switch
    {
      get { return _fast_game_switch; }
      set { _fast_game_switch = value; }
    }
    /// <summary>
    /// This readonly list of nested messages at tag 4 uses the name as spelled in both the property
    /// and the schema Name. Decoding appends to it.
    /// </summary>
    private readonly List<ClubGameNotiSwitch> _club_game_swirchs = new List<ClubGameNotiSwitch>();
    [global::ProtoBuf.ProtoMember(4, Name="club_game_swirchs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ClubGameNotiSwitch> club_game_swirchs
    {
      get { return _club_game_swirchs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Saves the role's notification switches.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SaveNotiSwitchs_Req")]
  public class SaveNotiSwitchs_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// SaveNotiSwitchs_Req puts the same three fields at tags 1 to 3, one lower than
    /// GetNotiSwitchs_Res. Copying a loaded answer into a save request must go field by field, with
    /// AddRange for the list.
    /// </summary>
    private int _m_switch;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="m_switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_switch
    {
      get { return _m_switch; }
      set { _m_switch = value; }
    }
    private int _fast_game_switch;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="fast_game_switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fast_game_switch
    {
      get { return _fast_game_switch; }
      set { _fast_game_switch = value; }
    }
    /// <summary>
    /// The list has no setter. A caller fills it with AddRange rather than assigning it.
    /// </summary>
    private readonly List<ClubGameNotiSwitch> _club_game_swirchs = new List<ClubGameNotiSwitch>();
    [global::ProtoBuf.ProtoMember(3, Name="club_game_swirchs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ClubGameNotiSwitch> club_game_swirchs
    {
      get { return _club_game_swirchs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to SaveNotiSwitchs_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SaveNotiSwitchs_Res")]
  public class SaveNotiSwitchs_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only field is code, so a zero code gives an empty message.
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
  /// The role's mobile infos.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="LoadMobileInfos_Res")]
  public class LoadMobileInfos_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This answer declares no fields. Any tags it receives are held only in extension storage.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to setting the mobile privacy.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SetMobilePrivacy_Res")]
  public class SetMobilePrivacy_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// SetMobilePrivacy_Res has no fields either, so its encoded form is empty apart from any
    /// extension data it kept.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
