/*
 * Declares the protobuf-net contracts for what is exchanged inside a room: creating and entering
 * it, buying chips, betting, seat options, owner actions, settlement, blacklisting, buy-limit and
 * entry asks, delays, showing cards, setup changes, straddle, chat, insurance and card squeezing.
 * Many actions come as a triple: an _Req, an _Res answering it, usually led by a code, and a
 * bare-named message reporting the result. The three do not share tag layouts, because an answer
 * puts code at tag 1 and moves echoed fields up, so each must be decoded with its own contract.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace GameProtocol
{
  /// <summary>
  /// Creates a cash room with the given options, in a club when clubid is set.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="CreateRoom_Req")]
  public class CreateRoom_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The same RoomOptions contract RoomInfo nests. A create request sent without options decodes
    /// with options left null.
    /// </summary>
    private RoomOptions _options = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="options", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomOptions options
    {
      get { return _options; }
      set { _options = value; }
    }
    /// <summary>
    /// Club id 0 is the default and is not written, so a create request outside a club carries no
    /// tag 2 at all, while any non-zero id is sent as a varint.
    /// </summary>
    private int _clubid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="clubid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int clubid
    {
      get { return _clubid; }
      set { _clubid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Like every class here, it keeps unrecognised tags in extensionObject, created only on
    /// demand, so a message read and written again keeps fields this contract does not declare.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to CreateRoom_Req: the invitation code and the new room.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="CreateRoom_Res")]
  public class CreateRoom_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Result code at tag 1, the slot every answer in this file that has a code uses. The contract
    /// does not list its values, and a code of 0 travels as an absent field.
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
    /// Plain int varint. A code of 0 would not be written and would read the same as none.
    /// </summary>
    private int _invitation_code;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="invitation_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int invitation_code
    {
      get { return _invitation_code; }
      set { _invitation_code = value; }
    }
    /// <summary>
    /// The created room's full RoomInfo, with its own nested options, seats and roles. It is null
    /// whenever tag 3 is missing.
    /// </summary>
    private RoomInfo _roominfo = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="roominfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomInfo roominfo
    {
      get { return _roominfo; }
      set { _roominfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The room the role has just entered.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="EnterRoom")]
  public class EnterRoom  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only member: the entered room's whole RoomInfo, decoded into a new object, or left null
    /// when tag 1 is missing.
    /// </summary>
    private RoomInfo _info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomInfo info
    {
      get { return _info; }
      set { _info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for a room's info.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetRoomInfo_Req")]
  public class GetRoomInfo_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Room to look up. A roomid of 0 is omitted from the output and reads back as 0.
    /// </summary>
    private int _roomid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roomid
    {
      get { return _roomid; }
      set { _roomid = value; }
    }
    /// <summary>
    /// Raw int with no enum behind it, so any value decodes without a check; 0 is sent as nothing.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to GetRoomInfo_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GetRoomInfo_Res")]
  public class GetRoomInfo_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Code at tag 1 and the room at tag 2. A reader gets roominfo as null whenever tag 2 is
    /// absent, whatever the code says.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private RoomInfo _roominfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="roominfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomInfo roominfo
    {
      get { return _roominfo; }
      set { _roominfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Room info sent to everyone in the room, with the reason for the change.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BroadcastRoomInfo")]
  public class BroadcastRoomInfo  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both type and why are raw ints with no enum, so their values are not fixed by this contract.
    /// Here roominfo sits at tag 2 after type, with why at tag 3, so this layout does not decode
    /// like GetRoomInfo_Res even though both carry a RoomInfo at tag 2.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private RoomInfo _roominfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="roominfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomInfo roominfo
    {
      get { return _roominfo; }
      set { _roominfo = value; }
    }
    private int _why;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="why", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int why
    {
      get { return _why; }
      set { _why = value; }
    }
    /// <summary>
    /// Tag 4 here. As with every time member in this file, 0 is left off the wire and reads back as
    /// 0.
    /// </summary>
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
  /// Buys num chips for the seat at position.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BuyJettons_Req")]
  public class BuyJettons_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Chip count to buy. Values 1 to 127 fit in one varint byte, 128 to 16383 in two, and a
    /// negative value would take ten, since TwosComplement does not zigzag-encode.
    /// </summary>
    private int _num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// Seat index the chips go to. Seat 0 is the default and is not written, so a buy for seat 0
    /// arrives with no tag 2 and still reads as 0.
    /// </summary>
    private int _position;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int position
    {
      get { return _position; }
      set { _position = value; }
    }
    /// <summary>
    /// Optional PositionCoord, null when not sent. The same gps member also appears on
    /// OperOption_Req and SitDown_Req.
    /// </summary>
    private PositionCoord _gps = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="gps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PositionCoord gps
    {
      get { return _gps; }
      set { _gps = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to BuyJettons_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BuyJettons_Res")]
  public class BuyJettons_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Echoes num and position one tag higher than the request (2 and 3 instead of 1 and 2), after
    /// code at tag 1, then adds time at tag 4. Reading these bytes with the BuyJettons_Req contract
    /// would take code as num and num as position.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private int _position;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int position
    {
      get { return _position; }
      set { _position = value; }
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
  /// A role bought chips; roominfo is that role's new state.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BuyJettons")]
  public class BuyJettons  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Named roominfo but typed RoleInfoInRoom, so it holds one role's entry rather than a whole
    /// RoomInfo. It is null when tag 1 is not sent.
    /// </summary>
    private RoleInfoInRoom _roominfo = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="roominfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleInfoInRoom roominfo
    {
      get { return _roominfo; }
      set { _roominfo = value; }
    }
    /// <summary>
    /// Seat the chips went to, at tag 2 after the role entry. Seat 0 travels as an absent field.
    /// </summary>
    private int _position;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int position
    {
      get { return _position; }
      set { _position = value; }
    }
    private int _time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// The main role's betting action.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="OperGame_Req")]
  public class OperGame_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Action kind as OperType. Its integer is what goes on the wire, so renumbering OperType
    /// members changes what a peer decodes, and this member has no DefaultValue attribute, unlike
    /// num.
    /// </summary>
    private OperType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OperType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Amount paired with type. A zero amount is not written, so an action sent without an amount
    /// and one sent with 0 decode the same.
    /// </summary>
    private int _num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to OperGame_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="OperGame_Res")]
  public class OperGame_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Code first, then the echoed type and num at tags 2 and 3, and time at tag 4. OperGame keeps
    /// type and num at tags 1 and 2 and puts position at tag 3, so the answer's code would land in
    /// OperGame's type slot if read with the wrong contract.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private OperType _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OperType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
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
  /// A betting action made at position.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="OperGame")]
  public class OperGame  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Report form: type and num keep the request's tags 1 and 2, so the first two fields line up
    /// byte for byte with OperGame_Req.
    /// </summary>
    private OperType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OperType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// Seat that acted. Seat 0 is sent as no field and read back as 0.
    /// </summary>
    private int _position;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int position
    {
      get { return _position; }
      set { _position = value; }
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
  /// Stand up, keep the seat, leave or come back.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="OperOption_Req")]
  public class OperOption_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Option kind as an OptionType varint. The request sends no roleid, unlike OperOption, which
    /// names the role at tag 1.
    /// </summary>
    private OptionType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OptionType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Null when not sent, as on BuyJettons_Req and SitDown_Req.
    /// </summary>
    private PositionCoord _gps = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="gps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PositionCoord gps
    {
      get { return _gps; }
      set { _gps = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to OperOption_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="OperOption_Res")]
  public class OperOption_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Code at tag 1, the echoed option type at tag 2 and time at tag 3, so it echoes no gps.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private OptionType _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OptionType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// A role's seat option.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="OperOption")]
  public class OperOption  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Names the role at tag 1, ahead of the option type at tag 2 and time at tag 3. A roleid of 0
    /// is omitted like any zero int.
    /// </summary>
    private int _roleid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }
    private OptionType _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OptionType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// An operation of the room's owner.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="HouseOwnerOper_Req")]
  public class HouseOwnerOper_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The single OperTypeByHouseOwner member. With no other field, the enum's integer alone
    /// decides which owner operation is asked for.
    /// </summary>
    private OperTypeByHouseOwner _oper;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="oper", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OperTypeByHouseOwner oper
    {
      get { return _oper; }
      set { _oper = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to HouseOwnerOper_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="HouseOwnerOper_Res")]
  public class HouseOwnerOper_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Code at tag 1 and the echoed operation at tag 2, pairing the result with the operation it
    /// answers.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private OperTypeByHouseOwner _oper;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="oper", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OperTypeByHouseOwner oper
    {
      get { return _oper; }
      set { _oper = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The room's owner made an operation.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="HouseOwnerOper")]
  public class HouseOwnerOper  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same single-field layout at tag 1 as HouseOwnerOper_Req, so identical bytes decode to the
    /// same oper in either contract; only the contract name differs.
    /// </summary>
    private OperTypeByHouseOwner _oper;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="oper", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OperTypeByHouseOwner oper
    {
      get { return _oper; }
      set { _oper = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// What one seat won or lost at the end of a hand.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SettltNode")]
  public class SettltNode  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Seat number this node settles. A BroadcastSettle gathers these nodes in its result list.
    /// </summary>
    private int _posnum;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="posnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int posnum
    {
      get { return _posnum; }
      set { _posnum = value; }
    }
    /// <summary>
    /// hand1 to hand4 are four ints at tags 2 to 5. Any slot the sender leaves at 0 is not written
    /// and reads back as 0, so an unsent slot cannot be told apart from a 0 value.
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
    /// grade is a signed int, so a negative value is kept as negative but takes ten bytes as a
    /// TwosComplement varint, while a positive value under 128 takes one.
    /// </summary>
    private int _grade;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    /// <summary>
    /// insurance_payment and insurance_buy are ints at tags 7 and 8. When a value is 0 it is absent
    /// from the message and reads back as 0.
    /// </summary>
    private int _insurance_payment;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="insurance_payment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int insurance_payment
    {
      get { return _insurance_payment; }
      set { _insurance_payment = value; }
    }
    private int _insurance_buy;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="insurance_buy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int insurance_buy
    {
      get { return _insurance_buy; }
      set { _insurance_buy = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The end of a hand: one node per seat in play.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BroadcastSettle")]
  public class BroadcastSettle  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Read-only list filled by adding each decoded SettltNode in wire order. It is never null, and
    /// zero nodes leave it empty.
    /// </summary>
    private readonly List<SettltNode> _result = new List<SettltNode>();
    [global::ProtoBuf.ProtoMember(1, Name="result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SettltNode> result
    {
      get { return _result; }
    }
    private int _time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// insurance_result and hand_num are plain ints at tags 3 and 4, each dropped from the output
    /// when 0.
    /// </summary>
    private int _insurance_result;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="insurance_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int insurance_result
    {
      get { return _insurance_result; }
      set { _insurance_result = value; }
    }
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
  /// The room's game is over; result is its record.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BroadcastGameRecord")]
  public class BroadcastGameRecord  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// RoomRecord is a nested message. It is null when tag 1 is missing.
    /// </summary>
    private RoomRecord _result = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomRecord result
    {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sits down at pos.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SitDown_Req")]
  public class SitDown_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Seat asked for. Seat 0 sends no tag 1, yet a reader still gets pos 0, so a request for seat
    /// 0 decodes the same as one that states it.
    /// </summary>
    private int _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    /// <summary>
    /// Null when not sent, matching the gps member of BuyJettons_Req and OperOption_Req.
    /// </summary>
    private PositionCoord _gps = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="gps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PositionCoord gps
    {
      get { return _gps; }
      set { _gps = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to SitDown_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SitDown_Res")]
  public class SitDown_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Code, the echoed pos and time sit at tags 1 to 3. A pos of 0 is absent like any zero int.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _pos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private int _time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// A role sat down at topos.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="SitDown")]
  public class SitDown  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Puts the seat as topos at tag 1 and the role at tag 2, which is the reverse of
    /// InsertBlackList, where roleid leads.
    /// </summary>
    private int _topos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="topos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int topos
    {
      get { return _topos; }
      set { _topos = value; }
    }
    private int _roleid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// The owner bans or lets back a role (ban 1 or 0).
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsertBlackList_Req")]
  public class InsertBlackList_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Role to ban or let back. A roleid of 0 would not be written.
    /// </summary>
    private int _roleid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }
    /// <summary>
    /// A ban of 0 lets the role back. Being the default, 0 is never written, so a let-back request
    /// carries only roleid, and a missing ban reads as 0.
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
  /// Answer to InsertBlackList_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsertBlackList_Res")]
  public class InsertBlackList_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Echoes roleid and ban after code, then adds time at tag 4. ban is a plain int, so values
    /// other than 0 or 1 still decode without complaint.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _roleid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }
    private int _ban;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="ban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ban
    {
      get { return _ban; }
      set { _ban = value; }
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
  /// A role was banned or let back.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsertBlackList")]
  public class InsertBlackList  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same first two tags as InsertBlackList_Req, plus time at tag 3, so the request's bytes
    /// decode alike into this contract with time left at 0.
    /// </summary>
    private int _roleid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }
    private int _ban;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="ban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ban
    {
      get { return _ban; }
      set { _ban = value; }
    }
    private int _time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// Asks the owner for a higher buy-in limit.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyMaxBuy_Req")]
  public class ApplyMaxBuy_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The limit asked for, as a single varint. The current limit and the amount already bought
    /// travel only in ApplyMaxBuyToHouseOwner_Req, not here.
    /// </summary>
    private int _newMax;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="newMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int newMax
    {
      get { return _newMax; }
      set { _newMax = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ApplyMaxBuy_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyMaxBuy_Res")]
  public class ApplyMaxBuy_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Code at tag 1, the echoed newMax at tag 2 and room_name at tag 3.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _newMax;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="newMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int newMax
    {
      get { return _newMax; }
      set { _newMax = value; }
    }
    /// <summary>
    /// Starts empty and is omitted while empty, so an answer sent without it reads back as an empty
    /// string, never null.
    /// </summary>
    private string _room_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="room_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string room_name
    {
      get { return _room_name; }
      set { _room_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A role's ask for a higher buy-in limit, passed on to the owner.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyMaxBuyToHouseOwner_Req")]
  public class ApplyMaxBuyToHouseOwner_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Unlike ApplyMaxBuy_Req, this message names the room and the asker (applyerid and name at
    /// tags 2 and 3). It also puts the current limit and buy at tags 5 and 6 beside newMax at tag
    /// 4.
    /// </summary>
    private string _room_name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="room_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string room_name
    {
      get { return _room_name; }
      set { _room_name = value; }
    }
    private int _applyerid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="applyerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int applyerid
    {
      get { return _applyerid; }
      set { _applyerid = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _newMax;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="newMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int newMax
    {
      get { return _newMax; }
      set { _newMax = value; }
    }
    /// <summary>
    /// curMax and curBuy of 0 are dropped from the output, so a reader cannot tell a zero from an
    /// unsent value.
    /// </summary>
    private int _curMax;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="curMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int curMax
    {
      get { return _curMax; }
      set { _curMax = value; }
    }
    private int _curBuy;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="curBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int curBuy
    {
      get { return _curBuy; }
      set { _curBuy = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The owner's answer to a role's ask for a higher buy-in limit: code 1 agrees (newMax the limit given), 0 refuses.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyMaxBuyToHouseOwner_Res")]
  public class ApplyMaxBuyToHouseOwner_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A refusal, code 0, equals the default and is not written. A refusal therefore travels with
    /// no tag 1, and any answer missing its code reads as a refusal.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _applyerid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="applyerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int applyerid
    {
      get { return _applyerid; }
      set { _applyerid = value; }
    }
    /// <summary>
    /// If newMax is left 0, for example on a refusal, it is also absent and reads back as 0.
    /// </summary>
    private int _newMax;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="newMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int newMax
    {
      get { return _newMax; }
      set { _newMax = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for more time to act.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyDelay_Req")]
  public class ApplyDelay_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No declared fields. An instance serializes to zero bytes, so the message type alone carries
    /// the ask. The extension object still keeps any unknown tags that arrive.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ApplyDelay_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyDelay_Res")]
  public class ApplyDelay_Res  : global::ProtoBuf.IExtensible
  {
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Timeout at tag 2 after code. ApplyDelay puts timeout at tag 1 and the seat at tag 2, so this
    /// answer and that report do not decode alike.
    /// </summary>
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
  /// The seat at pos got more time.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyDelay")]
  public class ApplyDelay  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tag 1 here, one lower than in ApplyDelay_Res.
    /// </summary>
    private int _timeout;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeout
    {
      get { return _timeout; }
      set { _timeout = value; }
    }
    /// <summary>
    /// Seat given more time. Seat 0 is not written and reads back as 0.
    /// </summary>
    private int _pos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Shows the main role's hand cards (which: bit per card).
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ShowPoker_Req")]
  public class ShowPoker_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Bit set over the main role's cards. Choosing the cards whose bits are 1 and 2 sends 1 | 2 =
    /// 3. A value of 0, with nothing chosen, is not written.
    /// </summary>
    private int _which;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="which", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int which
    {
      get { return _which; }
      set { _which = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ShowPoker_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ShowPoker_Res")]
  public class ShowPoker_Res  : global::ProtoBuf.IExtensible
  {
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Echoes the request's bit set at tag 2, after code.
    /// </summary>
    private int _which;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="which", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int which
    {
      get { return _which; }
      set { _which = value; }
    }
    /// <summary>
    /// false is the default, so isshow is sent only when true, and an answer without tag 3 reads as
    /// false.
    /// </summary>
    private bool _isshow;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="isshow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isshow
    {
      get { return _isshow; }
      set { _isshow = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A seat showed its cards.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ShowPoker")]
  public class ShowPoker  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Seat that showed. Seat 0 is absent on the wire.
    /// </summary>
    private int _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    /// <summary>
    /// value1 to value4 are four ints at tags 2 to 5, like the four hand ints of SettltNode. Unsent
    /// ones read as 0.
    /// </summary>
    private int _value1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="value1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value1
    {
      get { return _value1; }
      set { _value1 = value; }
    }
    private int _value2;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value2
    {
      get { return _value2; }
      set { _value2 = value; }
    }
    private int _value3;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="value3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value3
    {
      get { return _value3; }
      set { _value3 = value; }
    }
    private int _value4;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="value4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value4
    {
      get { return _value4; }
      set { _value4 = value; }
    }
    /// <summary>
    /// time sits after the four values at tag 6.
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
  /// One changed setting of the room.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChangRoomSetupNode")]
  public class ChangRoomSetupNode  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Pairs a ChangRoomSetupType with one int value, so every setting changed through these
    /// messages has to fit in an int. A value of 0 is omitted and reads back as 0.
    /// </summary>
    private ChangRoomSetupType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ChangRoomSetupType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Changes settings of the room.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChangeRoomSetup_Req")]
  public class ChangeRoomSetup_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// List of changes in wire order, one node per setting. Several nodes change several settings
    /// in one request, and a request with none decodes to an empty list.
    /// </summary>
    private readonly List<ChangRoomSetupNode> _node = new List<ChangRoomSetupNode>();
    [global::ProtoBuf.ProtoMember(1, Name="node", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ChangRoomSetupNode> node
    {
      get { return _node; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ChangeRoomSetup_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChangeRoomSetup_Res")]
  public class ChangeRoomSetup_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Unlike the other answers here, it has no code field; it returns a node list of its own at
    /// tag 1.
    /// </summary>
    private readonly List<ChangRoomSetupNode> _node = new List<ChangRoomSetupNode>();
    [global::ProtoBuf.ProtoMember(1, Name="node", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ChangRoomSetupNode> node
    {
      get { return _node; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Settings of the room changed.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChangeRoomSetup")]
  public class ChangeRoomSetup  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same single repeated node list at tag 1 as the request and the answer, so the three setup
    /// messages share one byte layout.
    /// </summary>
    private readonly List<ChangRoomSetupNode> _node = new List<ChangRoomSetupNode>();
    [global::ProtoBuf.ProtoMember(1, Name="node", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ChangRoomSetupNode> node
    {
      get { return _node; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The main role straddles.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChooseStraddle_Req")]
  public class ChooseStraddle_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Empty, like ApplyDelay_Req: zero bytes on the wire, with meaning carried by the message
    /// type.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to ChooseStraddle_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChooseStraddle_Res")]
  public class ChooseStraddle_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only field; a code of 0 gives an answer of zero bytes.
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
  /// The seat at pos straddled.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChooseStraddle")]
  public class ChooseStraddle  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Seat that straddled. Seat 0 travels as no field.
    /// </summary>
    private int _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Chat in the room: words, an expression, an action toward topos, or voice.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChatInRoom_Req")]
  public class ChatInRoom_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// type, id and topos are raw ints with no enum. Any of them left at 0 adds no bytes, so a chat
    /// that uses only type and id sends two fields.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _topos;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="topos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int topos
    {
      get { return _topos; }
      set { _topos = value; }
    }
    /// <summary>
    /// Voice data as a length-prefixed bytes field, null by default and then not written. A clip of
    /// 300 bytes costs 303 on the wire: one tag byte, two bytes of length varint, then the data.
    /// </summary>
    private byte[] _voice = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="voice", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
  /// Answer to ChatInRoom_Req.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChatInRoom_Res")]
  public class ChatInRoom_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only field; a code of 0 sends an empty answer.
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
  /// A chat from roleid.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ChatInRoom")]
  public class ChatInRoom  : global::ProtoBuf.IExtensible
  {
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Adds the sender's roleid at tag 2 and moves id, topos and voice one tag up from the request
    /// (3, 4 and 5), so the request's bytes do not decode into this contract.
    /// </summary>
    private int _roleid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }
    private int _id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _topos;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="topos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int topos
    {
      get { return _topos; }
      set { _topos = value; }
    }
    /// <summary>
    /// Voice is at tag 5 here. Its key byte is still a single byte, so a 300-byte clip again costs
    /// 303 bytes.
    /// </summary>
    private byte[] _voice = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="voice", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
  /// A role asks the owner to let it into the room.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyEnterRoom_Req")]
  public class ApplyEnterRoom_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Names both the room and the asker, id and name, without a RoomInfo. Both strings start empty
    /// and are skipped while empty.
    /// </summary>
    private int _room_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int room_id
    {
      get { return _room_id; }
      set { _room_id = value; }
    }
    private string _room_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="room_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string room_name
    {
      get { return _room_name; }
      set { _room_name = value; }
    }
    private int _applyer_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="applyer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int applyer_id
    {
      get { return _applyer_id; }
      set { _applyer_id = value; }
    }
    private string _applyer_name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="applyer_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string applyer_name
    {
      get { return _applyer_name; }
      set { _applyer_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The owner's answer to an ask to enter: code 1 lets the role in, 0 refuses.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyEnterRoom_Res")]
  public class ApplyEnterRoom_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// As in ApplyMaxBuyToHouseOwner_Res, a refusal code of 0 is not written, so a missing tag 1
    /// reads as a refusal.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _room_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int room_id
    {
      get { return _room_id; }
      set { _room_id = value; }
    }
    /// <summary>
    /// Asker the answer is about, at tag 3 after room_id.
    /// </summary>
    private int _applyer_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="applyer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int applyer_id
    {
      get { return _applyer_id; }
      set { _applyer_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The owner's answer to an ask to enter.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="ApplyEnterRoom")]
  public class ApplyEnterRoom  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds only code and room_id at tags 1 and 2, the same first two tags as ApplyEnterRoom_Res.
    /// The answer's bytes therefore decode into this contract with applyer_id ignored as an unknown
    /// tag and kept in the extension object.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _room_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int room_id
    {
      get { return _room_id; }
      set { _room_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A club's room was closed.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="BCCloseRoom_InClub")]
  public class BCCloseRoom_InClub  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries only the closed room's id. An id of 0 arrives as an absent field.
    /// </summary>
    private int _room_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int room_id
    {
      get { return _room_id; }
      set { _room_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A player's hand while insurance is offered, and its outs.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceHands")]
  public class InsuranceHands  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// type is a raw int next to player_id; neither has an enum, and either is absent when 0.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _player_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// Add-only list of out card ints. It is not packed, so each value is its own tagged varint,
    /// and ten outs under 128 cost twenty bytes. It is empty when no outs are sent.
    /// </summary>
    private readonly List<int> _outs = new List<int>();
    [global::ProtoBuf.ProtoMember(3, Name="outs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> outs
    {
      get { return _outs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Insurance is offered.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceBegin")]
  public class InsuranceBegin  : global::ProtoBuf.IExtensible
  {
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// One InsuranceHands per entry sent, appended in wire order. It is never null.
    /// </summary>
    private readonly List<InsuranceHands> _player_hands = new List<InsuranceHands>();
    [global::ProtoBuf.ProtoMember(2, Name="player_hands", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<InsuranceHands> player_hands
    {
      get { return _player_hands; }
    }
    /// <summary>
    /// end_time, rub_role_id and delay_cost are ints at tags 3 to 5. rub_role_id shares its name
    /// and type with the member in RubBegin.
    /// </summary>
    private int _end_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    private int _rub_role_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="rub_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rub_role_id
    {
      get { return _rub_role_id; }
      set { _rub_role_id = value; }
    }
    /// <summary>
    /// Shares its name pattern with next_delay_cost in InsuranceApplyDelay_Res. A value of 0 is not
    /// written.
    /// </summary>
    private int _delay_cost;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="delay_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int delay_cost
    {
      get { return _delay_cost; }
      set { _delay_cost = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Insurance paid out.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceSettle")]
  public class InsuranceSettle  : global::ProtoBuf.IExtensible
  {
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _player_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// Signed int for player_id's payout. A negative value would take ten varint bytes.
    /// </summary>
    private int _result;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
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
  /// Buys insurance on the outs chosen for the amount given; an amount of 0 gives it up.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceConfirm_Req")]
  public class InsuranceConfirm_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Outs chosen, as an add-only list at tag 1. Each out is written as its own tagged varint.
    /// </summary>
    private readonly List<int> _buy_outs = new List<int>();
    [global::ProtoBuf.ProtoMember(1, Name="buy_outs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> buy_outs
    {
      get { return _buy_outs; }
    }
    /// <summary>
    /// Giving up sends 0, the default, so the field is left out and a reader sees 0. A give-up
    /// request with no outs listed encodes to zero bytes.
    /// </summary>
    private int _buy_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="buy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buy_num
    {
      get { return _buy_num; }
      set { _buy_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to the insurance buy.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceConFirm_Res")]
  public class InsuranceConFirm_Res  : global::ProtoBuf.IExtensible
  {
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Here buy_outs is a single int at tag 2, not the list the request carries, so a decoder of
    /// this answer gets one value only.
    /// </summary>
    private int _buy_outs;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="buy_outs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buy_outs
    {
      get { return _buy_outs; }
      set { _buy_outs = value; }
    }
    private int _buy_num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="buy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buy_num
    {
      get { return _buy_num; }
      set { _buy_num = value; }
    }
    /// <summary>
    /// payment_num at tag 4 follows the echoed buy_num at tag 3.
    /// </summary>
    private int _payment_num;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="payment_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int payment_num
    {
      get { return _payment_num; }
      set { _payment_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A player bought insurance.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceConfirm")]
  public class InsuranceConfirm  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same four fields and tags as InsuranceConFirm_Res, so the same bytes decode alike into
    /// either contract.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _buy_outs;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="buy_outs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buy_outs
    {
      get { return _buy_outs; }
      set { _buy_outs = value; }
    }
    private int _buy_num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="buy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buy_num
    {
      get { return _buy_num; }
      set { _buy_num = value; }
    }
    private int _payment_num;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="payment_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int payment_num
    {
      get { return _payment_num; }
      set { _payment_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Changes the outs the insurance is to cover.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceChangeOuts_Req")]
  public class InsuranceChangeOuts_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries the full list of outs as an add-only list at tag 1. An empty list sends nothing,
    /// which decodes the same as a request with no outs.
    /// </summary>
    private readonly List<int> _lst_outs = new List<int>();
    [global::ProtoBuf.ProtoMember(1, Name="lst_outs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> lst_outs
    {
      get { return _lst_outs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to changing the insured outs.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceChangeOuts_Res")]
  public class InsuranceChangeOuts_Res  : global::ProtoBuf.IExtensible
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
  /// The insured outs changed.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceChangeOuts")]
  public class InsuranceChangeOuts  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same layout as the request: one list at tag 1.
    /// </summary>
    private readonly List<int> _lst_outs = new List<int>();
    [global::ProtoBuf.ProtoMember(1, Name="lst_outs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> lst_outs
    {
      get { return _lst_outs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Changes the amount to insure.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceChangeNum_Req")]
  public class InsuranceChangeNum_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The new amount as a single varint. An amount of 0 is not written and reads back as 0.
    /// </summary>
    private int _buy_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="buy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buy_num
    {
      get { return _buy_num; }
      set { _buy_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to changing the insured amount.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceChangeNum_Res")]
  public class InsuranceChangeNum_Res  : global::ProtoBuf.IExtensible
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
  /// The insured amount changed.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceChangeNum")]
  public class InsuranceChangeNum  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same single buy_num at tag 1 as the request, so both decode the same bytes alike.
    /// </summary>
    private int _buy_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="buy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buy_num
    {
      get { return _buy_num; }
      set { _buy_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for more time to buy insurance.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceApplyDelay_Req")]
  public class InsuranceApplyDelay_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Empty: zero bytes on the wire, like ApplyDelay_Req.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to asking more time to buy insurance.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceApplyDelay_Res")]
  public class InsuranceApplyDelay_Res  : global::ProtoBuf.IExtensible
  {
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Timeout at tag 2 and next_delay_cost at tag 3, after code. Each is absent when 0.
    /// </summary>
    private int _timeout;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeout
    {
      get { return _timeout; }
      set { _timeout = value; }
    }
    private int _next_delay_cost;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="next_delay_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int next_delay_cost
    {
      get { return _next_delay_cost; }
      set { _next_delay_cost = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// More time to buy insurance.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="InsuranceApplyDelay")]
  public class InsuranceApplyDelay  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only timeout, at tag 1. That is one tag lower than in the answer, so the two layouts differ.
    /// </summary>
    private int _timeout;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// Asks to squeeze the next card.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="RubApply_Req")]
  public class RubApply_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Empty: the ask to squeeze is the message type alone.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to the ask to squeeze the card.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="RubApply_Res")]
  public class RubApply_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only field; a code of 0 gives a zero-byte answer.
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
  /// Squeezing of a card begins.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="RubBegin")]
  public class RubBegin  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Code at tag 1, then rub_card, rub_role_id and end_time at tags 2 to 4. The card is passed as
    /// a raw int.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private int _rub_card;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="rub_card", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rub_card
    {
      get { return _rub_card; }
      set { _rub_card = value; }
    }
    /// <summary>
    /// Same member name and type as rub_role_id in InsuranceBegin. A role id of 0 is omitted.
    /// </summary>
    private int _rub_role_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="rub_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rub_role_id
    {
      get { return _rub_role_id; }
      set { _rub_role_id = value; }
    }
    private int _end_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Time to squeeze ran out.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="RubTimeOut")]
  public class RubTimeOut  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries only a code; a zero code makes the message zero bytes.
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
  /// Moves the cover of the squeezed card.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="RubChangeCardPos_Req")]
  public class RubChangeCardPos_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// x and y are floats sent FixedSize, so each takes four bytes plus a one-byte tag whatever its
    /// value. A value of 0.0 equals the DefaultValue and is left out.
    /// </summary>
    private float _x;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float x
    {
      get { return _x; }
      set { _x = value; }
    }
    private float _y;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float y
    {
      get { return _y; }
      set { _y = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to moving the squeezed card.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="RubChangeCardPos_Res")]
  public class RubChangeCardPos_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only field; a code of 0 is omitted.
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
  /// The squeezed card moved.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="RubChangeCardPos")]
  public class RubChangeCardPos  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same two float tags as the request, so a position decodes alike in both contracts.
    /// </summary>
    private float _x;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float x
    {
      get { return _x; }
      set { _x = value; }
    }
    private float _y;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float y
    {
      get { return _y; }
      set { _y = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Shows the squeezed card.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="RubShowCard_Req")]
  public class RubShowCard_Req  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Empty: the ask to show the squeezed card is the message type alone.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answer to showing the squeezed card.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="RubShowCard_Res")]
  public class RubShowCard_Res  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only field; a code of 0 makes the answer zero bytes.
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
}
