/*
 * Defines the protobuf-net contracts for club traffic: requests ending in _Req, answers ending in
 * _Res, and records or notices without either suffix. Each property is bound to a wire field
 * number through ProtoMember, so the bytes depend on those numbers and the DataFormat, never on
 * the C# property names. Every _Res class keeps an int code at field 1. Fields that carry a
 * DefaultValue start at that value, and a field still at its default is left off the wire and
 * reads back as the initializer. Repeated fields are getter-only lists that are filled in place.
 * Every class keeps the fields it does not know in its extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace GameProtocol
{
  /// <summary>
  /// Creates a club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="CreateClub_Req")]
  public class CreateClub_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as the empty string, which is also the value DefaultValue names. A request whose name
    /// is never set writes no field 1, and a reader that finds no field 1 keeps this empty string.
    /// </summary>
    private string _name = "";
    /// <summary>
    /// Field 1 is a length-delimited string, so the name "ab" goes out as 0x0A 0x02 0x61 0x62. The
    /// tag byte is the field number shifted left 3 with wire type 2. The length counts UTF-8 bytes,
    /// so each Chinese character adds 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _icon;
    /// <summary>
    /// TwosComplement writes icon as a plain varint under tag byte 0x10, so icon 5 costs two bytes,
    /// 0x10 0x05. A negative icon is sign-extended and takes ten bytes after the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    /// <summary>
    /// city is field 3 here but field 2 in LookupClub_Req. Code that copies fields between the two
    /// by number would mix them up, so copy by property.
    /// </summary>
    private int _city;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="city", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int city
    {
      get { return _city; }
      set { _city = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net asks for it with createIfMissing true, which happens when a
    /// read meets field numbers this class does not declare. Those fields are kept here and written
    /// out again on the next serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// An explicit interface member, reachable only through an IExtensible reference. Passing the
    /// field by ref lets Extensible create and store the holder the first time it is needed.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to CreateClub_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="CreateClub_Res")]
  public class CreateClub_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds 0 until a read sets it. Because 0 is also the DefaultValue, a sender with code 0
    /// writes nothing for field 1, and the reader still sees 0 from this initializer.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private ClubBaseInfo _clubinfo = null;
    /// <summary>
    /// The nested ClubBaseInfo travels as a length-delimited block under tag byte 0x12. When
    /// clubinfo is null nothing is written, so a reader has to check for null before using it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="clubinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClubBaseInfo clubinfo
    {
      get { return _clubinfo; }
      set { _clubinfo = value; }
    }
    /// <summary>
    /// Fields from a peer that knows more numbers than this class land in this holder instead of
    /// being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the main role's clubs.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubList_Req")]
  public class GetClubList_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The class declares no fields, so a fresh request serializes to zero bytes. Only unknown
    /// fields kept here from an earlier read would make the body non-empty.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to GetClubList_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubList_Res")]
  public class GetClubList_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// code sits at field 1 as in every answer here, and a code of 0 is left off the wire and read
    /// back from this default.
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
    /// Readonly and created with the object, so clubinfo is never null. An answer with no clubs
    /// reads back as an empty list, not null.
    /// </summary>
    private readonly List<ClubBaseInfo> _clubinfo = new List<ClubBaseInfo>();
    /// <summary>
    /// Each ClubBaseInfo is written as its own field-2 entry: tag byte 0x12, a length, then the
    /// body. Three clubs give three consecutive entries, and their order on the wire follows the
    /// list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name="clubinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ClubBaseInfo> clubinfo
    {
      // Getter only, so an outgoing message is filled with Add. protobuf-net appends decoded items
      // to this same list, so reading into an instance that already holds clubs adds to them
      // rather than replacing them.
      get { return _clubinfo; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for another role's clubs.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubListWithRid_Req")]
  public class GetClubListWithRid_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// role_id is a signed 32-bit value. Role 0 equals the default and is not written at all, so
    /// the receiver cannot tell an explicit 0 from a missing field.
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
    /// Keeps unread fields so that a read followed by a write loses nothing, as in the other
    /// contracts of this file.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to GetClubListWithRid_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubListWithRid_Res")]
  public class GetClubListWithRid_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// code and clubinfo use the same numbers and types as in GetClubList_Res, so identical content
    /// gives identical bytes. The reader has to know beforehand which of the two answers it is
    /// decoding.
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
    /// Never null; an empty result is an empty list.
    /// </summary>
    private readonly List<ClubBaseInfo> _clubinfo = new List<ClubBaseInfo>();
    [global::ProtoBuf.ProtoMember(2, Name="clubinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ClubBaseInfo> clubinfo
    {
      // A read-only property: change its contents with Clear and Add, because the list reference
      // itself cannot be swapped.
      get { return _clubinfo; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for one club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubInfo_Req")]
  public class GetClubInfo_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// club_id 300 is encoded as 0x08 0xAC 0x02. Tag byte 0x08 marks field 1 as a varint, then 300
    /// is split into 7-bit groups, low group first, with 0xAC carrying the continuation bit.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Created only when needed, so most requests never allocate an extension holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to GetClubInfo_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubInfo_Res")]
  public class GetClubInfo_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts at 0 and is left out when 0, so a missing code and a zero code decode the same.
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
    /// This answer calls the club field info rather than clubinfo, yet it sits at field 2 like
    /// clubinfo in CreateClub_Res, because the property name never reaches the wire.
    /// </summary>
    private ClubBaseInfo _info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClubBaseInfo info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// Holder for fields this contract does not declare, kept for the next write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Looks clubs up by name and city.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="LookupClub_Req")]
  public class LookupClub_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An empty name is not sent, so a lookup with a blank name carries only the city field, or
    /// nothing when city is also 0.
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
    /// Field 2 here, not field 3 as in CreateClub_Req. With name "" and city 0 the whole request
    /// serializes to zero bytes.
    /// </summary>
    private int _city;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="city", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int city
    {
      get { return _city; }
      set { _city = value; }
    }
    /// <summary>
    /// Unknown fields read into this request are stored here and written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to LookupClub_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="LookupClub_Res")]
  public class LookupClub_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1, omitted when 0.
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
    /// Matches the clubinfo lists of the two club-list answers in number and element type, so all
    /// three decode club entries the same way.
    /// </summary>
    private readonly List<ClubBaseInfo> _clubinfo = new List<ClubBaseInfo>();
    [global::ProtoBuf.ProtoMember(2, Name="clubinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ClubBaseInfo> clubinfo
    {
      // Returns the same list instance every time. Later reads into this object append to it.
      get { return _clubinfo; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks to join a club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyClub_Req")]
  public class ApplyClub_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both fields are optional on the wire, so a request built with only club_id set writes just
    /// field 1.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// The text goes out as UTF-8. A 10-character Chinese message takes 30 bytes after the tag byte
    /// 0x12 and the length byte 0x1E.
    /// </summary>
    private string _verify_msg = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="verify_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string verify_msg
    {
      get { return _verify_msg; }
      set { _verify_msg = value; }
    }
    /// <summary>
    /// Lazily created store for unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ApplyClub_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyClub_Res")]
  public class ApplyClub_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code, field 1, read back as 0 when absent.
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
    /// Null unless the peer sent field 2.
    /// </summary>
    private ClubBaseInfo _clubinfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="clubinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClubBaseInfo clubinfo
    {
      get { return _clubinfo; }
      set { _clubinfo = value; }
    }
    /// <summary>
    /// Starts as the empty string and is left out when empty, so a decoded extinfo is never null
    /// unless someone assigns null.
    /// </summary>
    private string _extinfo = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="extinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string extinfo
    {
      get { return _extinfo; }
      set { _extinfo = value; }
    }
    /// <summary>
    /// time is a signed 32-bit varint under tag byte 0x20. Values up to 2147483647 fit, and any
    /// value of 2^28 or more takes five bytes after the tag.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Keeps fields not declared above for a later write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The result of an ask to join.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyClub")]
  public class ApplyClub  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only field is code, laid out like the code of the _Res classes, so an ApplyClub with
    /// code 0 serializes to zero bytes.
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
    /// Extension holder, null until protobuf-net needs it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// An ask to join, passed on to the club's managers.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="VerifyJoinClub_Req")]
  public class VerifyJoinClub_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Six fields numbered 1 to 6 in declaration order; applyer_id 0 is omitted like any other
    /// default.
    /// </summary>
    private int _applyer_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="applyer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int applyer_id
    {
      get { return _applyer_id; }
      set { _applyer_id = value; }
    }
    /// <summary>
    /// applyer_name is length-delimited at field 2. Both null and the empty string are written as
    /// nothing and read back as "".
    /// </summary>
    private string _applyer_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="applyer_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string applyer_name
    {
      get { return _applyer_name; }
      set { _applyer_name = value; }
    }
    /// <summary>
    /// Passed through as a plain int; this class puts no range on it.
    /// </summary>
    private int _applyer_icon;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="applyer_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int applyer_icon
    {
      get { return _applyer_icon; }
      set { _applyer_icon = value; }
    }
    /// <summary>
    /// club_id is field 4 here but field 1 in ApplyClub_Req, so the same club shows up under tag
    /// byte 0x20 here and 0x08 there.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// verify_msg is field 5 here and field 2 in ApplyClub_Req, so passing it on means copying the
    /// property, not raw bytes.
    /// </summary>
    private string _verify_msg = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="verify_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string verify_msg
    {
      get { return _verify_msg; }
      set { _verify_msg = value; }
    }
    /// <summary>
    /// Field 6, tag byte 0x30, a signed 32-bit value omitted when 0.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Stores fields from the wire that this class does not list.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A manager's answer to an ask to join.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="VerifyJoinClub_Res")]
  public class VerifyJoinClub_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// club_id at field 2 and applyer_id at field 3 come in a different order from fields 4 and 1
    /// in VerifyJoinClub_Req, so copy them by name when building one from the other.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    private int _applyer_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="applyer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int applyer_id
    {
      get { return _applyer_id; }
      set { _applyer_id = value; }
    }
    /// <summary>
    /// Empty by default and not sent while empty.
    /// </summary>
    private string _extinfo = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="extinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string extinfo
    {
      get { return _extinfo; }
      set { _extinfo = value; }
    }
    /// <summary>
    /// Unknown-field holder, created on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to VerifyJoinClub_Res.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="VerifyJoinClub")]
  public class VerifyJoinClub  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only a code at field 1, so a code of 0 produces an empty message.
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
    /// Keeps any extra fields a peer sends.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for a club's members.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubMember_Req")]
  public class GetClubMember_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A request for club 7 is the two bytes 0x08 0x07.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Null until unknown fields arrive or an extension is requested.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to GetClubMember_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubMember_Res")]
  public class GetClubMember_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// Carries a club id beside the list. Nothing in this class checks it against a request.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Never null. Members are RoleInfoInClub entries, each written as its own field-3 record under
    /// tag byte 0x1A.
    /// </summary>
    private readonly List<RoleInfoInClub> _member = new List<RoleInfoInClub>();
    [global::ProtoBuf.ProtoMember(3, Name="member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RoleInfoInClub> member
    {
      // Getter only, so a decode adds to whatever the list already holds.
      get { return _member; }
    }
    /// <summary>
    /// Extension store for undeclared fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Changes a club's info.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ModifyClubInfo_Req")]
  public class ModifyClubInfo_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// club_id picks the club. The other four fields default to 0 or "", and any field left at that
    /// default is not sent.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// An unset icon and icon 0 produce the same bytes, so the receiver cannot see whether 0 was
    /// meant.
    /// </summary>
    private int _club_icon;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_icon
    {
      get { return _club_icon; }
      set { _club_icon = value; }
    }
    /// <summary>
    /// club_name is field 3 here but field 4 in ModifyClubInfo, which has the same five fields plus
    /// create_switch. The numbers, not the declaration order, have to match the peer.
    /// </summary>
    private string _club_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="club_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string club_name
    {
      get { return _club_name; }
      set { _club_name = value; }
    }
    /// <summary>
    /// club_city is field 4 here and field 3 in ModifyClubInfo, so the two classes swap name and
    /// city.
    /// </summary>
    private int _club_city;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="club_city", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_city
    {
      get { return _club_city; }
      set { _club_city = value; }
    }
    /// <summary>
    /// intro keeps field 5 in both this request and ModifyClubInfo.
    /// </summary>
    private string _intro = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string intro
    {
      get { return _intro; }
      set { _intro = value; }
    }
    /// <summary>
    /// Holds fields this request does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ModifyClubInfo_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ModifyClubInfo_Res")]
  public class ModifyClubInfo_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// Null when the answer carries no club.
    /// </summary>
    private ClubBaseInfo _clubinfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="clubinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClubBaseInfo clubinfo
    {
      get { return _clubinfo; }
      set { _clubinfo = value; }
    }
    /// <summary>
    /// Created lazily for unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A club's info changed.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ModifyClubInfo")]
  public class ModifyClubInfo  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The wire order here is id, icon, city, name, intro, create_switch, with tag bytes 0x08,
    /// 0x10, 0x18, 0x22, 0x2A, 0x30.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    private int _club_icon;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_icon
    {
      get { return _club_icon; }
      set { _club_icon = value; }
    }
    private int _club_city;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="club_city", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_city
    {
      get { return _club_city; }
      set { _club_city = value; }
    }
    private string _club_name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="club_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string club_name
    {
      get { return _club_name; }
      set { _club_name = value; }
    }
    private string _intro = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string intro
    {
      get { return _intro; }
      set { _intro = value; }
    }
    /// <summary>
    /// create_switch is a bare int, and this file defines no named values for it. A 0 is omitted
    /// like the other defaults.
    /// </summary>
    private int _create_switch;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="create_switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int create_switch
    {
      get { return _create_switch; }
      set { _create_switch = value; }
    }
    /// <summary>
    /// Unknown fields survive a read and rewrite through this holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Renames a club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ModifyClubName_Req")]
  public class ModifyClubName_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries only the club id and the new name.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// A rename to the empty string sends no field 2, so it looks the same on the wire as a request
    /// without a name.
    /// </summary>
    private string _club_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string club_name
    {
      get { return _club_name; }
      set { _club_name = value; }
    }
    /// <summary>
    /// Extension holder, null until used.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ModifyClubName_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ModifyClubName_Res")]
  public class ModifyClubName_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only a code. Unlike ModifyClubInfo_Res, this answer carries no ClubBaseInfo, so the new name
    /// is not sent back.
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
    /// Keeps undeclared fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Puts a member out of a club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="KickCLub_Req")]
  public class KickCLub_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The contract name keeps the capital L of the class name, but the binary form never carries
    /// the name; only the field numbers below matter.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// role_id 0 is not sent, so a request with only club_id set reaches the peer as 0x08 followed
    /// by the club id varint.
    /// </summary>
    private int _role_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// Stores unknown fields for the next write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to KickCLub_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="KickCLub_Res")]
  public class KickCLub_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// club_id and role_id come back at fields 2 and 3, each one number higher than in the request.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    private int _role_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// Extension store, created on first need.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Changes a member's rank in a club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="AdvancementClubMem_Req")]
  public class AdvancementClubMem_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field order is club_id, type, role_id, so type sits at 2 and role_id at 3.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// type is a plain int, not an enum, so nothing on this side limits its values. A negative type
    /// goes out as a ten-byte varint.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// role_id is at field 3 here and also in AdvancementClubMem_Res, but type moves from 2 to 4
    /// there.
    /// </summary>
    private int _role_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// Holds fields this request does not know.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to AdvancementClubMem_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="AdvancementClubMem_Res")]
  public class AdvancementClubMem_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _club_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    private int _role_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// type is field 4 here and field 2 in the request, so reusing request bytes for the answer
    /// would put it in the wrong place.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Unknown-field holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The main role's rank in a club changed.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="AdvancementClubMem")]
  public class AdvancementClubMem  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Unlike the _Res, this carries no role id, only club, type and time at fields 1 to 3.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    private int _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// time at field 3 is a signed 32-bit value, and this class does no conversion on it.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Keeps extra fields a peer sends.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Leaves a club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ExitClub_Req")]
  public class ExitClub_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// club_id at field 1, exit_code at field 2.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// exit_code is an int with no enum behind it here. A 0 is left out, so an exit with code 0
    /// sends only the club id.
    /// </summary>
    private int _exit_code;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="exit_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int exit_code
    {
      get { return _exit_code; }
      set { _exit_code = value; }
    }
    /// <summary>
    /// Extension holder, null until needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ExitClub_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ExitClub_Res")]
  public class ExitClub_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// The club id comes back at field 2.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Stores unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Members of a club changed.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BroadcastMemChange")]
  public class BroadcastMemChange  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An enum field: TwosComplement writes the enum's underlying integer as a varint at field 1.
    /// </summary>
    private MemChangeType _type;
    /// <summary>
    /// Unlike the int fields of this class, this enum property has no DefaultValue attribute.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MemChangeType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// The club data at field 2, or null when the field is absent.
    /// </summary>
    private ClubBaseInfo _info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClubBaseInfo info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// time at field 3, a signed 32-bit varint omitted when 0.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// who is a 32-bit int at field 4, omitted when 0.
    /// </summary>
    private int _who;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="who", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int who
    {
      get { return _who; }
      set { _who = value; }
    }
    /// <summary>
    /// message_content is text at field 5 and reads back as "" when absent.
    /// </summary>
    private string _message_content = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="message_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message_content
    {
      get { return _message_content; }
      set { _message_content = value; }
    }
    /// <summary>
    /// Keeps fields this notice does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Chat in a club: text or voice.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChatInCLub_Req")]
  public class ChatInCLub_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The class and contract names use CLub while the answer is ChatInClub_Res. Only the numbers
    /// inside decide the binary layout.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// key is an int at field 2, sent only when it is not 0.
    /// </summary>
    private int _key;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int key
    {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// text and voice are separate optional fields, and nothing here makes a message carry one,
    /// both or neither.
    /// </summary>
    private string _text = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    /// <summary>
    /// voice_len is sent on its own at field 4. Nothing in this class ties it to voice.Length, so
    /// both have to be set by the caller.
    /// </summary>
    private int _voice_len;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="voice_len", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int voice_len
    {
      get { return _voice_len; }
      set { _voice_len = value; }
    }
    /// <summary>
    /// Null by default, and a null voice writes no field 5.
    /// </summary>
    private byte[] _voice = null;
    /// <summary>
    /// A byte[] goes out as length-delimited bytes: a 3-byte clip is 0x2A 0x03 followed by the 3
    /// bytes, and a 200-byte clip needs the two-byte length 0xC8 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="voice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] voice
    {
      get { return _voice; }
      set { _voice = value; }
    }
    /// <summary>
    /// Holds unknown fields for a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ChatInCLub_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChatInClub_Res")]
  public class ChatInClub_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Just a code; the chat itself is not sent back in this answer.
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
    /// Extension holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A chat in a club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChatInClub")]
  public class ChatInClub  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Eight fields numbered 1 to 8. Compared with the request, key moves from field 2 to 4, text
    /// from 3 to 5 and voice_len from 4 to 6.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// role_id at field 2 has no counterpart in ChatInCLub_Req; it appears only on this side.
    /// </summary>
    private int _role_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// type is a bare int at field 3, omitted when 0.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// key at field 4, tag byte 0x20.
    /// </summary>
    private int _key;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int key
    {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// Text at field 5, "" when absent.
    /// </summary>
    private string _text = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    /// <summary>
    /// voice_len at field 6, kept apart from any byte count.
    /// </summary>
    private int _voice_len;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="voice_len", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int voice_len
    {
      get { return _voice_len; }
      set { _voice_len = value; }
    }
    /// <summary>
    /// This class holds no voice bytes. GetVoiceInCLub_Req and its answer carry a voice_id of the
    /// same name and type, and the answer carries the bytes.
    /// </summary>
    private int _voice_id;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="voice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int voice_id
    {
      get { return _voice_id; }
      set { _voice_id = value; }
    }
    /// <summary>
    /// time at field 8, tag byte 0x40.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Stores fields not declared above.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Unread chat count of a club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ClubChatHistoryR")]
  public class ClubChatHistoryR  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A club id paired with a count; PushClubChatHistory.history is a list of these.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// num 0 is not sent, so an entry whose count is 0 is just the club id on the wire.
    /// </summary>
    private int _num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// Keeps unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Unread chats of the main role's clubs.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="PushClubChatHistory")]
  public class PushClubChatHistory  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Never null; an empty push decodes to an empty list.
    /// </summary>
    private readonly List<ClubChatHistoryR> _history = new List<ClubChatHistoryR>();
    /// <summary>
    /// Each ClubChatHistoryR goes out as a separate field-1 record under tag byte 0x0A.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name="history", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ClubChatHistoryR> history
    {
      // Decoding appends to this list in arrival order.
      get { return _history; }
    }
    /// <summary>
    /// Extension holder for undeclared fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for a club's chat history.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetHistoryChatInClub_Req")]
  public class GetHistoryChatInClub_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only the club id; this request has no paging or range field.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Null until an unknown field or an extension call needs it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to GetHistoryChatInClub_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetHistoryChatInClub_Res")]
  public class GetHistoryChatInClub_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// The club id comes back at field 2.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Holds ChatInClub records in wire order. It is empty, never null, when no field 3 arrives.
    /// </summary>
    private readonly List<ChatInClub> _chat = new List<ChatInClub>();
    [global::ProtoBuf.ProtoMember(3, Name="chat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ChatInClub> chat
    {
      get { return _chat; }
    }
    /// <summary>
    /// Stores unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for one voice chat of a club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetVoiceInCLub_Req")]
  public class GetVoiceInCLub_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// club_id and voice_id are the only fields. voice_id has the same name and type as
    /// ChatInClub.voice_id.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// A voice_id of 0 equals the default and is not written.
    /// </summary>
    private int _voice_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="voice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int voice_id
    {
      get { return _voice_id; }
      set { _voice_id = value; }
    }
    /// <summary>
    /// Extension holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to GetVoiceInCLub_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetVoiceInCLub_Res")]
  public class GetVoiceInCLub_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// Club id at field 2.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// The voice_id comes back at field 3.
    /// </summary>
    private int _voice_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="voice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int voice_id
    {
      get { return _voice_id; }
      set { _voice_id = value; }
    }
    /// <summary>
    /// Null when no field 4 arrives, so check for null before reading its length.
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
    /// Keeps fields this answer does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A room was created in a club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BroadCreateRoom")]
  public class BroadCreateRoom  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Room data at field 1 as a nested Discover_Runing, or null when absent.
    /// </summary>
    private Discover_Runing _info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Discover_Runing info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// The property here is clubid, with no underscore; the wire sees only field 2.
    /// </summary>
    private int _clubid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="clubid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int clubid
    {
      get { return _clubid; }
      set { _clubid = value; }
    }
    /// <summary>
    /// Unknown-field store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One notice to the role about a club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ClubNoticeMsg")]
  public class ClubNoticeMsg  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Seven fields; club_name travels with club_id in each notice.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Text at field 2, "" when absent.
    /// </summary>
    private string _club_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string club_name
    {
      get { return _club_name; }
      set { _club_name = value; }
    }
    /// <summary>
    /// ClubNoticeType is written as its integer value, a varint at field 3, with no DefaultValue
    /// attribute.
    /// </summary>
    private ClubNoticeType _type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ClubNoticeType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// result is a plain int at field 4, omitted when 0.
    /// </summary>
    private int _result;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// extinfo and notification are both free text, at fields 5 and 7, and each is "" when absent.
    /// </summary>
    private string _extinfo = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="extinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string extinfo
    {
      get { return _extinfo; }
      set { _extinfo = value; }
    }
    /// <summary>
    /// time at field 6, a signed 32-bit varint.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Field 7 is the highest number used here, with tag byte 0x3A.
    /// </summary>
    private string _notification = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="notification", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string notification
    {
      get { return _notification; }
      set { _notification = value; }
    }
    /// <summary>
    /// Holds unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Notices to the role about clubs.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="PushNotification")]
  public class PushNotification  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Never null. Each ClubNoticeMsg is a separate field-1 record, and decoding adds them to the
    /// list in the order received.
    /// </summary>
    private readonly List<ClubNoticeMsg> _club_msg = new List<ClubNoticeMsg>();
    [global::ProtoBuf.ProtoMember(1, Name="club_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ClubNoticeMsg> club_msg
    {
      get { return _club_msg; }
    }
    /// <summary>
    /// Extension holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Shares a club with a role.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ShareClub_Req")]
  public class ShareClub_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// role_id comes first at field 1 and club_id second at field 2, the reverse of KickCLub_Req.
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
    /// A club_id of 0 is not sent.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Stores undeclared fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ShareClub_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ShareClub_Res")]
  public class ShareClub_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only an answer code.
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
    /// Keeps unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One entry of a club's fund log.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="FundEventLog")]
  public class FundEventLog  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// time at field 1, then club_id at field 2.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private int _club_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// e_role_id and e_role_name are at fields 3 and 4. The name is stored as sent, and this class
    /// does no lookup.
    /// </summary>
    private int _e_role_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="e_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int e_role_id
    {
      get { return _e_role_id; }
      set { _e_role_id = value; }
    }
    private string _e_role_name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="e_role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string e_role_name
    {
      get { return _e_role_name; }
      set { _e_role_name = value; }
    }
    /// <summary>
    /// num is a signed int: 1000 takes two bytes after tag 0x28 (0xE8 0x07), while a negative num
    /// takes ten.
    /// </summary>
    private int _num;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// An EventClassType enum at field 6, written as its integer value.
    /// </summary>
    private EventClassType _e_class_type;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="e_class_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EventClassType e_class_type
    {
      get { return _e_class_type; }
      set { _e_class_type = value; }
    }
    /// <summary>
    /// Extension holder for this record.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for a club's fund log.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubFund_Req")]
  public class GetClubFund_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Just the club id.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Keeps unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to GetClubFund_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubFund_Res")]
  public class GetClubFund_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// The club id comes back at field 2.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Never null. It holds FundEventLog entries in arrival order and is empty when there are none.
    /// </summary>
    private readonly List<FundEventLog> _fund_events = new List<FundEventLog>();
    [global::ProtoBuf.ProtoMember(3, Name="fund_events", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<FundEventLog> fund_events
    {
      get { return _fund_events; }
    }
    /// <summary>
    /// Stores undeclared fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Buys fund for a club, in parts.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ClubBuyFund_Req")]
  public class ClubBuyFund_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// club_id at field 1, part_num at field 2.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// part_num 0 equals the default and is not sent, and nothing in this class keeps the value
    /// positive.
    /// </summary>
    private int _part_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="part_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int part_num
    {
      get { return _part_num; }
      set { _part_num = value; }
    }
    /// <summary>
    /// Extension holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ClubBuyFund_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ClubBuyFund_Res")]
  public class ClubBuyFund_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// One FundEventLog at field 2, or null when absent.
    /// </summary>
    private FundEventLog _fund_event = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="fund_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FundEventLog fund_event
    {
      get { return _fund_event; }
      set { _fund_event = value; }
    }
    /// <summary>
    /// Club data at field 3 here, not field 2 as in CreateClub_Res and ApplyClub_Res.
    /// </summary>
    private ClubBaseInfo _clubinfo = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="clubinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClubBaseInfo clubinfo
    {
      get { return _clubinfo; }
      set { _clubinfo = value; }
    }
    /// <summary>
    /// Keeps unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Gives fund of a club to a member.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SendClubFund_Req")]
  public class SendClubFund_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// gain_rid_id comes first at field 1 and club_id last at field 3.
    /// </summary>
    private int _gain_rid_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="gain_rid_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gain_rid_id
    {
      get { return _gain_rid_id; }
      set { _gain_rid_id = value; }
    }
    /// <summary>
    /// A send_num of 50 is written as 0x10 0x32, while a negative value would take ten bytes after
    /// the tag.
    /// </summary>
    private int _send_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="send_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int send_num
    {
      get { return _send_num; }
      set { _send_num = value; }
    }
    /// <summary>
    /// Club id at field 3, tag byte 0x18.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Stores undeclared fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to SendClubFund_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SendClubFund_Res")]
  public class SendClubFund_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// Same layout as ClubBuyFund_Res: the log entry is at field 2 and the club at field 3.
    /// </summary>
    private FundEventLog _fund_event = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="fund_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FundEventLog fund_event
    {
      get { return _fund_event; }
      set { _fund_event = value; }
    }
    private ClubBaseInfo _clubinfo = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="clubinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClubBaseInfo clubinfo
    {
      get { return _clubinfo; }
      set { _clubinfo = value; }
    }
    /// <summary>
    /// Extension holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A club was banned or let go.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="NoticeClubBan")]
  public class NoticeClubBan  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// club_id at 1, type at 2, club_name at 3, expire at 4.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// type is a plain int, so the two cases the summary names can only be told apart by value, and
    /// this file defines no names for those values.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// club_name is carried alongside the id.
    /// </summary>
    private string _club_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="club_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string club_name
    {
      get { return _club_name; }
      set { _club_name = value; }
    }
    /// <summary>
    /// expire is a signed 32-bit int, omitted when 0, and this class does not convert it.
    /// </summary>
    private int _expire;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="expire", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int expire
    {
      get { return _expire; }
      set { _expire = value; }
    }
    /// <summary>
    /// Keeps unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for a club's achievements.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubAchievement_Req")]
  public class GetClubAchievement_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only the club id.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Extension holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to GetClubAchievement_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubAchievement_Res")]
  public class GetClubAchievement_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// The club id comes back at field 2.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// A list of ClubAchievementInfo that is never null; a decode appends to it.
    /// </summary>
    private readonly List<ClubAchievementInfo> _infos = new List<ClubAchievementInfo>();
    [global::ProtoBuf.ProtoMember(3, Name="infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ClubAchievementInfo> infos
    {
      get { return _infos; }
    }
    /// <summary>
    /// Stores undeclared fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for a club's achievement formula.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubAchievementCalcFormula_Req")]
  public class GetClubAchievementCalcFormula_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only the club id.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Keeps unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to asking a club's achievement formula.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubAchievementCalcFormula_Res")]
  public class GetClubAchievementCalcFormula_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// The formula object at field 2, or null when absent. ModifyClubAchievementCalcFormula_Req
    /// carries the same type, also at field 2.
    /// </summary>
    private ClubAchievementCalcFormula _formula = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="formula", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClubAchievementCalcFormula formula
    {
      get { return _formula; }
      set { _formula = value; }
    }
    /// <summary>
    /// Extension holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Changes a member's achievement points by modify_count (less than 0 takes points off).
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ModifyClubRoleAchievement_Req")]
  public class ModifyClubRoleAchievement_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// club_id, role_id and modify_count sit at fields 1 to 3.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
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
    /// TwosComplement sign-extends a negative change: modify_count -5 is written as 0x18 and then
    /// FB FF FF FF FF FF FF FF FF 01, while +5 is just 0x18 0x05. A change of 0 is not sent at all.
    /// </summary>
    private int _modify_count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="modify_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int modify_count
    {
      get { return _modify_count; }
      set { _modify_count = value; }
    }
    /// <summary>
    /// Stores unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to changing a member's achievement.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ModifyClubRoleAchievement_Res")]
  public class ModifyClubRoleAchievement_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// Club id at field 2.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Role id at field 3.
    /// </summary>
    private int _role_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// A single ClubAchievementInfo at field 4, not a list, or null when absent.
    /// </summary>
    private ClubAchievementInfo _infos = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClubAchievementInfo infos
    {
      get { return _infos; }
      set { _infos = value; }
    }
    /// <summary>
    /// Extension holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Saves a club's achievement formula.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ModifyClubAchievementCalcFormula_Req")]
  public class ModifyClubAchievementCalcFormula_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Club id at field 1.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// A null formula writes no field 2, which leaves only the club id in the request.
    /// </summary>
    private ClubAchievementCalcFormula _formula = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="formula", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClubAchievementCalcFormula formula
    {
      get { return _formula; }
      set { _formula = value; }
    }
    /// <summary>
    /// Keeps unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to changing a club's achievement formula.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ModifyClubAchievementCalcFormula_Res")]
  public class ModifyClubAchievementCalcFormula_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only a code; the saved formula is not sent back.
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
    /// Extension holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for a member's achievement.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubRoleAchievement_Req")]
  public class GetClubRoleAchievement_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// club_id and role_id at fields 1 and 2.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// A role_id of 0 is not sent.
    /// </summary>
    private int _role_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// Stores undeclared fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to GetClubRoleAchievement_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetClubRoleAchievement_Res")]
  public class GetClubRoleAchievement_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// This answer has no club_id and sends back only role_id, at field 2.
    /// </summary>
    private int _role_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// A single record at field 3, one lower than the same record in ModifyClubRoleAchievement_Res.
    /// </summary>
    private ClubAchievementInfo _infos = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClubAchievementInfo infos
    {
      get { return _infos; }
      set { _infos = value; }
    }
    /// <summary>
    /// Keeps unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Clears the achievement points of all a club's members.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ClubAchievementEmpty_Req")]
  public class ClubAchievementEmpty_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only the club id.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Extension holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to clearing a club's achievements.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ClubAchievementEmpty_Res")]
  public class ClubAchievementEmpty_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Answer code at field 1.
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
    /// The club id comes back at field 2.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Stores undeclared fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Switches whether a club's members may see the achievements (achi_switch bit 1).
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ModifyClubAchi_Req")]
  public class ModifyClubAchi_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Club id at field 1.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// The whole int goes out as a varint: a value of 1 is 0x10 0x01. Because 0 is not sent,
    /// clearing every bit leaves a request with only the club id.
    /// </summary>
    private int _achi_switch;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="achi_switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int achi_switch
    {
      get { return _achi_switch; }
      set { _achi_switch = value; }
    }
    /// <summary>
    /// Keeps unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to switching a club's achievements.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ModifyClubAchi_Res")]
  public class ModifyClubAchi_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only an answer code.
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
    /// Extension holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sends a club notice to the members.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ClubNoticSelfHelp_Req")]
  public class ClubNoticSelfHelp_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Club id at field 1.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// info here is a string, unlike the ClubBaseInfo fields named info elsewhere in this file. An
    /// empty text sends no field 2.
    /// </summary>
    private string _info = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// Stores undeclared fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ClubNoticSelfHelp_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ClubNoticSelfHelp_Res")]
  public class ClubNoticSelfHelp_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only an answer code.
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
    /// Extension holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One ask or act waiting in a club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ClubOptMsg")]
  public class ClubOptMsg  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ClubOptMsgType at field 1, its integer written as a varint, with no DefaultValue attribute.
    /// </summary>
    private ClubOptMsgType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ClubOptMsgType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// role_id, name and icon at fields 2 to 4 describe one role; opt_role_id at field 6 is a
    /// second, separate role id.
    /// </summary>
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
    private int _icon;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    /// <summary>
    /// msg text at field 5, "" when absent.
    /// </summary>
    private string _msg = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    private int _opt_role_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="opt_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int opt_role_id
    {
      get { return _opt_role_id; }
      set { _opt_role_id = value; }
    }
    /// <summary>
    /// time at field 7 and result at field 8 are both signed ints, left out when 0.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// A result of 0 cannot be told apart from a missing result.
    /// </summary>
    private int _result;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Keeps unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks and acts waiting in a club.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ClubOptMsgNotice")]
  public class ClubOptMsgNotice  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// club_id at field 1 applies to every entry in opt_msg, because ClubOptMsg carries no club id
    /// of its own.
    /// </summary>
    private int _club_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    /// <summary>
    /// Never null; an empty notice decodes to an empty list.
    /// </summary>
    private readonly List<ClubOptMsg> _opt_msg = new List<ClubOptMsg>();
    /// <summary>
    /// Each ClubOptMsg is its own field-2 record under tag byte 0x12.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name="opt_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ClubOptMsg> opt_msg
    {
      // Decoding appends entries in arrival order.
      get { return _opt_msg; }
    }
    /// <summary>
    /// Extension holder for fields this notice does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
