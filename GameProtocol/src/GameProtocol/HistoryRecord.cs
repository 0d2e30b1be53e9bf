/*
 * Defines two protobuf-net message contracts for rows of game history: one for a role's own games
 * and one for games in a club. Each is a flat set of optional scalar fields plus an extension
 * slot, with no logic beyond getters and setters. protobuf-net reads the ProtoMember attributes.
 * The field number and DataFormat fix the wire shape, and a value equal to its DefaultValue is
 * left off the wire and comes back as that default. Both types use the same field names for the
 * first four fields. After icon the numbering differs, so bytes written for one type cannot be
 * read as the other.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace GameProtocol
{
  /// <summary>
  /// One cash game the role played (GetHistoryRecord_Res.record).
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="HistoryRecord")]
  public class HistoryRecord  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wire field 1, a varint holding up to 64 bits. An id of 0 equals the declared default, so it
    /// is not written, and a receiver reads 0 whether 0 was sent or the field was left out.
    /// </summary>
    private long _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Starts as the empty string, so a new instance, or one decoded without field 2, holds ""
    /// rather than null. An empty name equals the default and is omitted on write.
    /// </summary>
    private string _room_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="room_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string room_name
    {
      get { return _room_name; }
      set { _room_name = value; }
    }
    private int _ho_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="ho_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ho_id
    {
      get { return _ho_id; }
      set { _ho_id = value; }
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
    /// Field 5 exists only in this type. In HistoryRecord_InClub, number 5 belongs to time instead,
    /// and every later field there moves down by one.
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
    /// Field 6 here but field 5 in HistoryRecord_InClub. A sender and a receiver must use the same
    /// class for the time value to land in the right member.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private int _hands;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="hands", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hands
    {
      get { return _hands; }
      set { _hands = value; }
    }
    private int _sb;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="sb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sb
    {
      get { return _sb; }
      set { _sb = value; }
    }
    private int _bb;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="bb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bb
    {
      get { return _bb; }
      set { _bb = value; }
    }
    /// <summary>
    /// FixedSize makes this a 32-bit fixed field: any non-zero value, such as 1.5, costs four bytes
    /// after the tag instead of a varint. Only 0 is dropped.
    /// </summary>
    private float _duration;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="duration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float duration
    {
      get { return _duration; }
      set { _duration = value; }
    }
    /// <summary>
    /// Has no DefaultValue attribute, unlike the int fields around it. It is written as the varint
    /// of the GameType member's underlying number.
    /// </summary>
    private GameType _game_type;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameType game_type
    {
      get { return _game_type; }
      set { _game_type = value; }
    }
    /// <summary>
    /// A signed amount encoded as TwosComplement, which sign-extends to 64 bits. A gain of 500
    /// takes two bytes after the tag, while a loss of -500 takes ten. A result of 0 is not written.
    /// </summary>
    private int _gain_loss;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="gain_loss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gain_loss
    {
      get { return _gain_loss; }
      set { _gain_loss = value; }
    }
    /// <summary>
    /// Holds fields that arrive but are not declared here, so a decode-then-encode pass keeps them.
    /// It stays null until protobuf-net or a caller asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so protobuf-net reaches it through IExtensible while it stays off
    /// the class's public members. The helper creates the extension object lazily in the field
    /// passed by ref.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One cash game played in a club (GetClubHistoryRecord_Res.record).
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="HistoryRecord_InClub")]
  public class HistoryRecord_InClub  : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This type has no club_name or gain_loss, and its numbers are packed tighter: time, hands,
    /// the two blinds, duration and game_type take 5 to 10 instead of 6 to 11.
    /// </summary>
    private long _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _room_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="room_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string room_name
    {
      get { return _room_name; }
      set { _room_name = value; }
    }
    private int _ho_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="ho_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ho_id
    {
      get { return _ho_id; }
      set { _ho_id = value; }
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
    /// Field 5 here, where HistoryRecord puts club_name at 5. Reading HistoryRecord bytes as this
    /// type would meet a length-delimited string where a varint is expected.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private int _hands;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="hands", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hands
    {
      get { return _hands; }
      set { _hands = value; }
    }
    private int _sb;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="sb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sb
    {
      get { return _sb; }
      set { _sb = value; }
    }
    private int _bb;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="bb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bb
    {
      get { return _bb; }
      set { _bb = value; }
    }
    /// <summary>
    /// Field 9, still FixedSize. A non-zero value always costs four bytes plus its one-byte tag.
    /// </summary>
    private float _duration;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="duration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float duration
    {
      get { return _duration; }
      set { _duration = value; }
    }
    /// <summary>
    /// Field 10, again without a DefaultValue attribute. It shares the GameType enum with
    /// HistoryRecord but not the field number (11 there).
    /// </summary>
    private GameType _game_type;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameType game_type
    {
      get { return _game_type; }
      set { _game_type = value; }
    }
    /// <summary>
    /// Same lazily created store for undeclared fields as in HistoryRecord, kept per instance.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
