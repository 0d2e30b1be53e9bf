/*
 * Declares protobuf-net message contracts that hold data only and contain no logic. Each class
 * maps its properties to numbered protobuf fields. The serializer creates an instance through the
 * parameterless constructor and then fills it field by field. Request and response types come in
 * _Req/_Res pairs, and every _Res type except GetRSTime_Res carries an int code as field 1.
 * ClubAchievementInfo nests a ClubAchievementGainInfo and a ClubAchievementModifyInfo, which holds
 * a list of ClubAchievementModifyEventInfo entries; every class implements IExtensible with its
 * own extension object, so unknown fields are kept per instance.
 */
namespace GameProtocol
{
  using ProtoBuf;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;

  /// <summary>
  /// Both fields are required, so the serializer writes them even when they hold default values.
  /// The Serializable attribute serves .NET runtime serialization and has no effect on the protobuf
  /// bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NoticeSignUpOver")]
  public class NoticeSignUpOver : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// By default, protobuf-net creates instances through a parameterless constructor before it
    /// assigns decoded fields, so this constructor must stay parameterless.
    /// </summary>
    public NoticeSignUpOver() {}
    
    private string _match_name;
    /// <summary>
    /// Only the field number 1 identifies this value on the wire, and the Name is used for schema
    /// naming. Renaming the property is harmless, but renumbering breaks every peer that still uses
    /// 1. DataFormat.Default for a string means a length-prefixed UTF-8 payload.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="match_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string match_name
    {
      get { return _match_name; }
      set { _match_name = value; }
    }
    private int _type;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. A type of 5 encodes in one byte after the
    /// tag, 300 takes two bytes, and any negative value takes ten, because it is sign-extended to
    /// 64 bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Holds the bytes of any fields this contract does not declare, so they survive a decode and a
    /// re-encode. It stays null until a caller asks for it with createIfMissing set.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to protobuf-net and passes the field by ref, so the library can store a newly
    /// created extension in it. With createIfMissing false, the call returns whatever is stored,
    /// which may be null.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// m_name is required and always written; club_id is optional and follows the zero-default rule
  /// below.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NoticeMatchOverToAll")]
  public class NoticeMatchOverToAll : global::ProtoBuf.IExtensible
  {
    public NoticeMatchOverToAll() {}
    
    private string _m_name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="m_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_name
    {
      get { return _m_name; }
      set { _m_name = value; }
    }
    /// <summary>
    /// Optional with DefaultValue 0: the serializer skips the field when its value is 0, and a
    /// reader that does not find it keeps this initializer's 0. For example, club_id 0 adds no
    /// bytes and club_id 7 adds a tag byte plus one value byte. A receiver therefore cannot tell a
    /// sent 0 from an absent field.
    /// </summary>
    private int _club_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Six required fields are written on every send, including empty strings and false. Only icon
    /// (field 7) is optional, and it is omitted when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SetRoleInfo_Req")]
  public class SetRoleInfo_Req : global::ProtoBuf.IExtensible
  {
    public SetRoleInfo_Req() {}
    
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private bool _sex;
    /// <summary>
    /// A bool with DataFormat.Default is a varint of 0 or 1. Because the field is required, false
    /// is still written rather than skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="sex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    private int _city;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="city", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int city
    {
      get { return _city; }
      set { _city = value; }
    }
    private string _email;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string email
    {
      get { return _email; }
      set { _email = value; }
    }
    private string _desc;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    /// <summary>
    /// Optional like club_id: an icon of 0 is never sent, and a missing icon reads back as 0.
    /// </summary>
    private int _icon = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries only a required code. SetRoleInfo_Res, ModifyRoleName_Res and SubSuggestion_Res have
  /// identical layouts, so their bytes are interchangeable even though the types are distinct.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SetRoleInfo_Res")]
  public class SetRoleInfo_Res : global::ProtoBuf.IExtensible
  {
    public SetRoleInfo_Res() {}
    
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Uses the same numbers and formats for id and name as fields 1 and 2 of SetRoleInfo_Req. The
  /// bytes of a SetRoleInfo_Req therefore decode as this type, with fields 3 to 7 kept in the
  /// extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ModifyRoleName_Req")]
  public class ModifyRoleName_Req : global::ProtoBuf.IExtensible
  {
    public ModifyRoleName_Req() {}
    
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ModifyRoleName_Res")]
  public class ModifyRoleName_Res : global::ProtoBuf.IExtensible
  {
    public ModifyRoleName_Res() {}
    
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// id is field 1 and suggestion is field 2, both required and always written. The string is
  /// length-prefixed, so a longer suggestion only grows the payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SubSuggestion_Req")]
  public class SubSuggestion_Req : global::ProtoBuf.IExtensible
  {
    public SubSuggestion_Req() {}
    
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _suggestion;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="suggestion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string suggestion
    {
      get { return _suggestion; }
      set { _suggestion = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SubSuggestion_Res")]
  public class SubSuggestion_Res : global::ProtoBuf.IExtensible
  {
    public SubSuggestion_Res() {}
    
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// goods_id is required and always sent; club_id is optional and left out when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="StoreBuyGoods_Req")]
  public class StoreBuyGoods_Req : global::ProtoBuf.IExtensible
  {
    public StoreBuyGoods_Req() {}
    
    private int _goods_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    private int _club_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The two required fields are always written, and the five optional ints after them are each
  /// left out when 0. A reply with only code and goods_id set encodes just those two fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="StoreBuyGoods_Res")]
  public class StoreBuyGoods_Res : global::ProtoBuf.IExtensible
  {
    public StoreBuyGoods_Res() {}
    
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// goods_id is field 2 here but field 1 in StoreBuyGoods_Req. Numbers are scoped to each
    /// message, so the request and response layouts are not interchangeable.
    /// </summary>
    private int _goods_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    /// <summary>
    /// vip and the four fields after it share the zero-default rule. A receiver sees 0 both when
    /// the sender set 0 and when the sender left the field out.
    /// </summary>
    private int _vip = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vip
    {
      get { return _vip; }
      set { _vip = value; }
    }
    private int _vip_date = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="vip_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vip_date
    {
      get { return _vip_date; }
      set { _vip_date = value; }
    }
    private int _club_id = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }
    private int _club_lvl = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="club_lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_lvl
    {
      get { return _club_lvl; }
      set { _club_lvl = value; }
    }
    private int _club_lvl_date = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="club_lvl_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_lvl_date
    {
      get { return _club_lvl_date; }
      set { _club_lvl_date = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// ConsumeWealthType is written as a varint of its numeric value under field 1. The field is
  /// required, so a zero value is still sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ConsumeProp_Req")]
  public class ConsumeProp_Req : global::ProtoBuf.IExtensible
  {
    public ConsumeProp_Req() {}
    
    private ConsumeWealthType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ConsumeWealthType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries code at field 1 and a ConsumeWealthType at field 2, both required. The enum is encoded
  /// the same way as in ConsumeProp_Req.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ConsumeProp_Res")]
  public class ConsumeProp_Res : global::ProtoBuf.IExtensible
  {
    public ConsumeProp_Res() {}
    
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private ConsumeWealthType _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ConsumeWealthType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares no fields, so with no extension data stored it serializes to an empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SyncTime_Req")]
  public class SyncTime_Req : global::ProtoBuf.IExtensible
  {
    public SyncTime_Req() {}
    
    /// <summary>
    /// This is the only state the type can carry. Unknown fields received with it are kept here and
    /// written back out if the instance is re-encoded.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// code is required; time and timezone are optional and dropped when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SyncTime_Res")]
  public class SyncTime_Res : global::ProtoBuf.IExtensible
  {
    public SyncTime_Res() {}
    
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// time is field 2 here but field 1 in GetRSTime_Res. A decoder must use the type that matches
    /// the message, since the numbers differ.
    /// </summary>
    private int _time = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// A timezone of 0 is never sent, and a missing one reads as 0. A negative value is sent as a
    /// ten-byte varint under TwosComplement.
    /// </summary>
    private int _timezone = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="timezone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timezone
    {
      get { return _timezone; }
      set { _timezone = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Empty like SyncTime_Req. The two encode identically, so their bytes alone cannot tell them
  /// apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetRSTime_Req")]
  public class GetRSTime_Req : global::ProtoBuf.IExtensible
  {
    public GetRSTime_Req() {}
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Unlike SyncTime_Res, this type has no code field: time is required at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetRSTime_Res")]
  public class GetRSTime_Res : global::ProtoBuf.IExtensible
  {
    public GetRSTime_Res() {}
    
    private int _time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Optional as in SyncTime_Res, but under field 2 rather than 3.
    /// </summary>
    private int _timezone = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="timezone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timezone
    {
      get { return _timezone; }
      set { _timezone = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// The six required ints are always written. gainInfo and modifyInfo are optional nested
    /// messages left out while null, and start_time is left out when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClubAchievementInfo")]
  public class ClubAchievementInfo : global::ProtoBuf.IExtensible
  {
    public ClubAchievementInfo() {}
    
    private int _role_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// The class only stores values. Nothing here relates hands to all_hands or achievements to
    /// all_achievements, or checks their ranges.
    /// </summary>
    private int _hands;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="hands", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hands
    {
      get { return _hands; }
      set { _hands = value; }
    }
    private int _all_hands;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="all_hands", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int all_hands
    {
      get { return _all_hands; }
      set { _all_hands = value; }
    }
    private int _achievements;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int achievements
    {
      get { return _achievements; }
      set { _achievements = value; }
    }
    private int _all_achievements;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="all_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int all_achievements
    {
      get { return _all_achievements; }
      set { _all_achievements = value; }
    }
    private int _modify_achievements;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="modify_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int modify_achievements
    {
      get { return _modify_achievements; }
      set { _modify_achievements = value; }
    }
    /// <summary>
    /// Null by default and skipped when null, so after decoding it is null unless the sender set
    /// it; code that reads it must check for null. When set, it is written as tag 7 with a length
    /// prefix even if every inner field is 0. An empty ClubAchievementGainInfo costs two bytes (tag
    /// byte 58, length 0) and decodes as a non-null object of zeros.
    /// </summary>
    private ClubAchievementGainInfo _gainInfo = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="gainInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClubAchievementGainInfo gainInfo
    {
      get { return _gainInfo; }
      set { _gainInfo = value; }
    }
    /// <summary>
    /// Follows the same null rule as gainInfo, under field 8. A present but empty
    /// ClubAchievementModifyInfo decodes as a non-null object with an empty events list.
    /// </summary>
    private ClubAchievementModifyInfo _modifyInfo = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="modifyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClubAchievementModifyInfo modifyInfo
    {
      get { return _modifyInfo; }
      set { _modifyInfo = value; }
    }
    /// <summary>
    /// Optional: 0 is omitted, and a missing value reads as 0.
    /// </summary>
    private int _start_time = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int start_time
    {
      get { return _start_time; }
      set { _start_time = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Sixteen optional ints, each omitted when 0, so an instance with only a few non-zero counters
  /// encodes only those fields. An all-zero instance has an empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClubAchievementGainInfo")]
  public class ClubAchievementGainInfo : global::ProtoBuf.IExtensible
  {
    public ClubAchievementGainInfo() {}
    
    private int _hands = default(int);
    /// <summary>
    /// hands is field 1 in this message but field 2 in ClubAchievementInfo, because field numbers
    /// are scoped to each message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="hands", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hands
    {
      get { return _hands; }
      set { _hands = value; }
    }
    private int _hand_achievements = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="hand_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand_achievements
    {
      get { return _hand_achievements; }
      set { _hand_achievements = value; }
    }
    private int _sharks = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="sharks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sharks
    {
      get { return _sharks; }
      set { _sharks = value; }
    }
    private int _shark_achievements = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="shark_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shark_achievements
    {
      get { return _shark_achievements; }
      set { _shark_achievements = value; }
    }
    private int _bigfishs = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="bigfishs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bigfishs
    {
      get { return _bigfishs; }
      set { _bigfishs = value; }
    }
    private int _bigfish_achievements = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="bigfish_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bigfish_achievements
    {
      get { return _bigfish_achievements; }
      set { _bigfish_achievements = value; }
    }
    /// <summary>
    /// The counters are independent: setting tyrants does not change tyrant_achievements or any
    /// other field.
    /// </summary>
    private int _tyrants = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="tyrants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tyrants
    {
      get { return _tyrants; }
      set { _tyrants = value; }
    }
    private int _tyrant_achievements = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="tyrant_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tyrant_achievements
    {
      get { return _tyrant_achievements; }
      set { _tyrant_achievements = value; }
    }
    private int _workers = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="workers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int workers
    {
      get { return _workers; }
      set { _workers = value; }
    }
    private int _worker_achievements = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="worker_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int worker_achievements
    {
      get { return _worker_achievements; }
      set { _worker_achievements = value; }
    }
    /// <summary>
    /// Numbers 11 to 16 continue the same pairing. A new counter needs a number above 16, so
    /// existing readers place it in their extension object instead of misreading it.
    /// </summary>
    private int _four_kinds = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="four_kinds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int four_kinds
    {
      get { return _four_kinds; }
      set { _four_kinds = value; }
    }
    private int _four_kind_achievements = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="four_kind_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int four_kind_achievements
    {
      get { return _four_kind_achievements; }
      set { _four_kind_achievements = value; }
    }
    private int _straights = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="straights", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int straights
    {
      get { return _straights; }
      set { _straights = value; }
    }
    private int _straight_achievements = default(int);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="straight_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int straight_achievements
    {
      get { return _straight_achievements; }
      set { _straight_achievements = value; }
    }
    private int _royals = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="royals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int royals
    {
      get { return _royals; }
      set { _royals = value; }
    }
    private int _royal_achievements = default(int);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="royal_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int royal_achievements
    {
      get { return _royal_achievements; }
      set { _royal_achievements = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Wraps a single repeated field and has no scalar data of its own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClubAchievementModifyInfo")]
  public class ClubAchievementModifyInfo : global::ProtoBuf.IExtensible
  {
    public ClubAchievementModifyInfo() {}
    
    /// <summary>
    /// The list is created with the instance and is readonly, so events is never null and callers
    /// add to it rather than replace it. protobuf-net fills it through the getter by adding decoded
    /// items, so decoding into an instance that already holds events appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ClubAchievementModifyEventInfo> _events = new global::System.Collections.Generic.List<ClubAchievementModifyEventInfo>();
    /// <summary>
    /// No IsRequired and no packing: each element is written as its own length-prefixed field-1
    /// entry, in list order. An empty list writes nothing, so an empty list and an absent one read
    /// back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name="events", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ClubAchievementModifyEventInfo> events
    {
      get { return _events; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// All three ints are required and written for every event, zeros included. An all-zero event
    /// encodes as six bytes, and inside the list it costs eight (tag 10, length 6, then the six
    /// bytes).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClubAchievementModifyEventInfo")]
  public class ClubAchievementModifyEventInfo : global::ProtoBuf.IExtensible
  {
    public ClubAchievementModifyEventInfo() {}
    
    private int _modify_time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="modify_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int modify_time
    {
      get { return _modify_time; }
      set { _modify_time = value; }
    }
    private int _modify_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="modify_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int modify_count
    {
      get { return _modify_count; }
      set { _modify_count = value; }
    }
    /// <summary>
    /// Declared as int, not bool, so any int value round-trips unchanged; nothing here limits it to
    /// 0 or 1.
    /// </summary>
    private int _is_empty_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="is_empty_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int is_empty_time
    {
      get { return _is_empty_time; }
      set { _is_empty_time = value; }
    }
    /// <summary>
    /// Unknown fields inside an individual event are kept on that event, not on the enclosing
    /// ClubAchievementModifyInfo.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
