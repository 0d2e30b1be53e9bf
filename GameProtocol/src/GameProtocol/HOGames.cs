/*
 * Defines protobuf-net message contracts for game actions, each a plain data holder that the
 * serializer fills from the wire or writes to it by tag number. Most actions come as a family of
 * types with the same stem: a _Req type, a _Res type with an int code, and often a third type with
 * the bare stem that reuses some of the same field names. Nested message fields, such as
 * GameOptions_Match, RoomInfo or PlayerInfo_List, are encoded as length-delimited submessages, so
 * the enclosing message carries them whole. Every class stores fields it does not recognise in an
 * extension object, so those fields survive being read and written again.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using pb = global::ProtoBuf;

namespace GameProtocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HODelayGame_Req")]
    public partial class HODelayGame_Req : pb::IExtensible 
	{
		/// <summary>
		/// Field tag 1, varint-encoded. Because IsRequired is true, protobuf-net writes it even
		/// when it is 0, so a receiver can tell an explicit 0 from an absent value only if the
		/// sender used an older contract.
		/// </summary>
		private int _minute;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"minute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int minute
		{
			get { return _minute; }
			set { _minute = value; }
		}

		/// <summary>
		/// Holds the unknown fields protobuf-net collects during deserialization, so a message from
		/// a newer schema keeps its extra tags when it is serialized again; it stays null until
		/// something asks for it.
		/// </summary>
		private pb::IExtension extensionObject;

		/// <summary>
		/// Explicit IExtensible hook: it passes the backing field by ref, so
		/// Extensible.GetExtensionObject can create and store it lazily when createIfMissing is
		/// true, and return null when it is false and nothing has been stored yet.
		/// </summary>
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
	
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HODelayGame_Res")]
    public partial class HODelayGame_Res : pb::IExtensible 
	{
		/// <summary>
		/// Result code of the request, tag 1; its meaning is defined by whatever handler sets it,
		/// and it is written even when 0.
		/// </summary>
		private int _code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}

		private int _minute;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"minute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int minute
		{
			get { return _minute; }
			set { _minute = value; }
		}


		/// <summary>
		/// Optional tag 3. The initializer and DefaultValue both equal 0, so protobuf-net skips
		/// writing a 0, and a message that lacks the tag deserializes back to 0. An explicit 0 and
		/// an absent field therefore cannot be told apart.
		/// </summary>
		private int _new_timeout = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"new_timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int new_timeout
		{
			get { return _new_timeout; }
			set { _new_timeout = value; }
		}

		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
	
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HODelayGame")]
    public partial class HODelayGame : pb::IExtensible
	{
        /// <summary>
        /// Unlike the _Res type, this message makes both minute and new_timeout required, tags 1
        /// and 2, so both are written even when 0.
        /// </summary>
        private int _minute;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"minute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int minute
		{
			get { return _minute; }
			set { _minute = value; }
		}

		private int _new_timeout;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"new_timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int new_timeout
		{
			get { return _new_timeout; }
			set { _new_timeout = value; }
		}

		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
	
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HOSetRoleMaxBuy_Req")]
    public partial class HOSetRoleMaxBuy_Req : pb::IExtensible 
	{
		/// <summary>
		/// Tag 1 identifies the role the change targets; tag 2 carries the requested value. Both
		/// are required and varint-encoded.
		/// </summary>
		private int _role_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}

		private int _new_maxbuy;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"new_maxbuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int new_maxbuy
		{
			get { return _new_maxbuy; }
			set { _new_maxbuy = value; }
		}

		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
	
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HOSetRoleMaxBuy_Res")]
    public partial class HOSetRoleMaxBuy_Res : pb::IExtensible
	{
		/// <summary>
		/// Only code is required here; role_id and new_maxbuy are optional with default 0. A sender
		/// that leaves them at 0 sends just the code.
		/// </summary>
		private int _code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}

		/// <summary>
		/// Optional with DefaultValue 0: a role_id of 0 is not serialized and reads back as 0, the
		/// same as a missing tag.
		/// </summary>
		private int _role_id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}

		private int _new_maxbuy = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"new_maxbuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int new_maxbuy
		{
			get { return _new_maxbuy; }
			set { _new_maxbuy = value; }
		}

		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
	
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HOSetRoleMaxBuy")]
    public partial class HOSetRoleMaxBuy : pb::IExtensible
	{
		/// <summary>
		/// This type declares tag 2 and no tag 1, so the value travels as tag 2, the same number
		/// new_maxbuy uses in the _Req and _Res types. A peer decoding this message must look for
		/// tag 2.
		/// </summary>
		private int _new_maxbuy;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"new_maxbuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int new_maxbuy
		{
			get { return _new_maxbuy; }
			set { _new_maxbuy = value; }
		}

		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShowPubPoker_Req")]
	public partial class ShowPubPoker_Req : pb::IExtensible
	{
        /// <summary>
        /// An enum field encoded as a varint of its underlying integer. Required, so it is written
        /// even when it holds the enum's zero value.
        /// </summary>
        private DealEnum _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public DealEnum type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShowPubPoker_Res")]
	public partial class ShowPubPoker_Res : pb::IExtensible
	{
		/// <summary>
		/// The only payload of the reply to ShowPubPoker_Req is this result code.
		/// </summary>
		private int _code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}

		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BCDeuceSeven")]
	public partial class BCDeuceSeven : pb::IExtensible
	{
		/// <summary>
		/// Repeated field, tag 4, without IsPacked: each id is written as its own tag-and-varint
		/// entry. The list is readonly and has no setter, so protobuf-net appends decoded items to
		/// this existing instance, and callers fill it with Add. Declaring it before tags 1 to 3
		/// does not change the wire format, because the tag numbers set the encoding.
		/// </summary>
		private readonly System.Collections.Generic.List<int> _lst_player_id = new System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(4, Name = @"lst_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<int> lst_player_id
		{
			get { return _lst_player_id; }
		}

		/// <summary>
		/// Tags 1 to 3 are all required ints, so winer_id, jackpot_pay and player_pay are always
		/// written, even when 0.
		/// </summary>
		private int _winer_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"winer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int winer_id
		{
			get { return _winer_id; }
			set { _winer_id = value; }
		}

		private int _jackpot_pay;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"jackpot_pay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int jackpot_pay
		{
			get { return _jackpot_pay; }
			set { _jackpot_pay = value; }
		}

		private int _player_pay;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"player_pay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int player_pay
		{
			get { return _player_pay; }
			set { _player_pay = value; }
		}

		/// <summary>
		/// Same lazy extension storage as the other classes, here written with a block body.
		/// </summary>
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ 
			return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
		}
	}

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CreateGame_Req")]
  public partial class CreateGame_Req : pb::IExtensible
  {
    /// <summary>
    /// Optional nested message, tag 1. A null reference is not written at all, and an absent tag
    /// leaves it null after decoding, so readers must check for null before use.
    /// </summary>
    private GameOptions_Match _game_set = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"game_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameOptions_Match game_set
    {
      get { return _game_set; }
      set { _game_set = value; }
    }

    /// <summary>
    /// Optional club id; a value of 0 is omitted on the wire and decodes as 0.
    /// </summary>
    private int _club_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int club_id
    {
      get { return _club_id; }
      set { _club_id = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CreateGame_Res")]
  public partial class CreateGame_Res : pb::IExtensible
  {
    /// <summary>
    /// Tag 1 result code. The options and base_info submessages below are optional and stay null
    /// when the sender leaves them out.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }

    /// <summary>
    /// Optional submessage, tag 2. It shares its type with CreateGame_Req.game_set, so a reply can
    /// return the same settings structure the request sent.
    /// </summary>
    private GameOptions_Match _options = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"options", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameOptions_Match options
    {
      get { return _options; }
      set { _options = value; }
    }

    private GameBaseInfo_Match _base_info = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"base_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameBaseInfo_Match base_info
    {
      get { return _base_info; }
      set { _base_info = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CreateGame")]
  public partial class CreateGame : pb::IExtensible
  {
    /// <summary>
    /// Required submessage, tag 1, and the only field of this message. Nothing in this class sets
    /// it, so it is null until assigned.
    /// </summary>
    private Discover_Match _info;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Discover_Match info
    {
      get { return _info; }
      set { _info = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CancelGame_Req")]
  public partial class CancelGame_Req : pb::IExtensible
  {
    /// <summary>
    /// CancelGame_Req has no fields of its own; its encoded body is empty apart from any extension
    /// fields it carries, and the message type alone conveys the request.
    /// </summary>
    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CancelGame_Res")]
  public partial class CancelGame_Res : pb::IExtensible
  {
    /// <summary>
    /// Result code for CancelGame_Req, tag 1, always written.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CancelGame")]
  public partial class CancelGame : pb::IExtensible
  {
    /// <summary>
    /// Required string, tag 1, written as length-prefixed UTF-8 bytes. It starts as null.
    /// </summary>
    private string _match_name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"match_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string match_name
    {
      get { return _match_name; }
      set { _match_name = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SuspendGame_Req")]
  public partial class SuspendGame_Req : pb::IExtensible
  {
    /// <summary>
    /// No declared fields, like CancelGame_Req; an encoded SuspendGame_Req is empty unless
    /// extension fields are present.
    /// </summary>
    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SuspendGame_Res")]
  public partial class SuspendGame_Res : pb::IExtensible
  {
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SuspendGame")]
  public partial class SuspendGame : pb::IExtensible
  {
    private string _match_name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"match_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string match_name
    {
      get { return _match_name; }
      set { _match_name = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RestartGame_Req")]
  public partial class RestartGame_Req : pb::IExtensible
  {
    /// <summary>
    /// No declared fields; the restart request carries nothing beyond its type.
    /// </summary>
    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RestartGame_Res")]
  public partial class RestartGame_Res : pb::IExtensible
  {
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }

    /// <summary>
    /// Optional ints, tags 2 and 3, default 0. They are written only when non-zero, so a reply with
    /// just a code decodes with both left at 0.
    /// </summary>
    private int _cur_breaks_t = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cur_breaks_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_breaks_t
    {
      get { return _cur_breaks_t; }
      set { _cur_breaks_t = value; }
    }

    private int _cur_level_t = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cur_level_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_level_t
    {
      get { return _cur_level_t; }
      set { _cur_level_t = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RestartGame")]
  public partial class RestartGame : pb::IExtensible
  {
    /// <summary>
    /// Uses the same tag numbers and defaults as RestartGame_Res for cur_breaks_t and cur_level_t,
    /// but puts the required match_name string in tag 1 in place of the code.
    /// </summary>
    private string _match_name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"match_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string match_name
    {
      get { return _match_name; }
      set { _match_name = value; }
    }

    /// <summary>
    /// Optional, default 0: a value of 0 is omitted and decodes as 0.
    /// </summary>
    private int _cur_breaks_t = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cur_breaks_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_breaks_t
    {
      get { return _cur_breaks_t; }
      set { _cur_breaks_t = value; }
    }

    private int _cur_level_t = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cur_level_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_level_t
    {
      get { return _cur_level_t; }
      set { _cur_level_t = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuilderStartGame_Req")]
  public partial class BuilderStartGame_Req : pb::IExtensible
  {
    /// <summary>
    /// No declared fields; the message type alone carries the request.
    /// </summary>
    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuilderStartGame_Res")]
  public partial class BuilderStartGame_Res : pb::IExtensible
  {
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GoBackEnterRoom")]
  public partial class GoBackEnterRoom : pb::IExtensible
  {
    /// <summary>
    /// Tag 1 room id, required and varint-encoded.
    /// </summary>
    private int _room_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int room_id
    {
      get { return _room_id; }
      set { _room_id = value; }
    }

    /// <summary>
    /// Required nested RoomInfo, tag 2; it is null until assigned.
    /// </summary>
    private RoomInfo _info;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RoomInfo info
    {
      get { return _info; }
      set { _info = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GoBackEnterMatch")]
  public partial class GoBackEnterMatch : pb::IExtensible
  {
    /// <summary>
    /// Tags 1 to 5 are all required, so base_info, game_set, player_list and process_info are
    /// written as submessages, and role_status as an enum varint. Each reference starts null until
    /// set.
    /// </summary>
    private GameBaseInfo_Match _base_info;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"base_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameBaseInfo_Match base_info
    {
      get { return _base_info; }
      set { _base_info = value; }
    }

    private GameOptions_Match _game_set;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"game_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameOptions_Match game_set
    {
      get { return _game_set; }
      set { _game_set = value; }
    }

    private PlayerInfo_List _player_list;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerInfo_List player_list
    {
      get { return _player_list; }
      set { _player_list = value; }
    }

    private GameProcessInfo_Match _process_info;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"process_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameProcessInfo_Match process_info
    {
      get { return _process_info; }
      set { _process_info = value; }
    }

    /// <summary>
    /// Enum field stored by its integer value with varint encoding; being required, it is written
    /// even at the enum's zero value.
    /// </summary>
    private PlayerStatus _role_status;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"role_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PlayerStatus role_status
    {
      get { return _role_status; }
      set { _role_status = value; }
    }

    /// <summary>
    /// Optional, default 0, so 0 is not written and reads back as 0.
    /// </summary>
    private int _extend_total = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"extend_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int extend_total
    {
      get { return _extend_total; }
      set { _extend_total = value; }
    }

    /// <summary>
    /// Starts at -1 and declares DefaultValue(-1), so -1 is never written and a missing tag 7
    /// decodes to -1. Other values are written: a table_id of 3 goes out as tag 7 with varint 3,
    /// while a value of 0 is written because 0 is not the default.
    /// </summary>
    private int _table_id = -1;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }

    /// <summary>
    /// Repeated int list, tag 8, readonly with no setter and not packed. Decoding appends each
    /// entry to this list, so an object reused for a second decode keeps the entries from the
    /// first.
    /// </summary>
    private readonly System.Collections.Generic.List<int> _table_list = new System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(8, Name = @"table_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<int> table_list
    {
      get { return _table_list; }
    }

    /// <summary>
    /// Optional flag-like int, tag 9, default 0. It is written only when non-zero.
    /// </summary>
    private int _ban = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"ban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ban
    {
      get { return _ban; }
      set { _ban = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EnterGame_Req")]
  public partial class EnterGame_Req : pb::IExtensible
  {
    /// <summary>
    /// Required int, tag 1, written even when 0.
    /// </summary>
    private int _invitation;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"invitation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int invitation
    {
      get { return _invitation; }
      set { _invitation = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EnterGame_Res")]
  public partial class EnterGame_Res : pb::IExtensible
  {
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }

    /// <summary>
    /// Starts at MatchType.MT_TD and uses it as DefaultValue, so that member is never written and a
    /// missing tag 2 decodes back to it.
    /// </summary>
    private MatchType _type = MatchType.MT_TD;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MatchType.MT_TD)]
    public MatchType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Optional submessages, tags 3 and 4, both default null. Either one, both or neither may be
    /// present on the wire, so callers must null-check each before use.
    /// </summary>
    private GoBackEnterRoom _room = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"room", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GoBackEnterRoom room
    {
      get { return _room; }
      set { _room = value; }
    }

    /// <summary>
    /// Null when tag 4 is absent. Otherwise it holds the full GoBackEnterMatch state, including
    /// that message's table_id default of -1.
    /// </summary>
    private GoBackEnterMatch _match = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"match", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GoBackEnterMatch match
    {
      get { return _match; }
      set { _match = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ApplyJoinGame_Req")]
  public partial class ApplyJoinGame_Req : pb::IExtensible
  {
    /// <summary>
    /// Optional position submessage, tag 1. A request sent without coordinates leaves it null.
    /// </summary>
    private PositionCoord _gps = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PositionCoord gps
    {
      get { return _gps; }
      set { _gps = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ApplyJoinGame_Res")]
  public partial class ApplyJoinGame_Res : pb::IExtensible
  {
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }

    /// <summary>
    /// Same -1 default as GoBackEnterMatch.table_id: -1 is omitted on the wire and a missing tag 2
    /// decodes as -1, while any other value, 0 included, is written.
    /// </summary>
    private int _table_id = -1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int table_id
    {
      get { return _table_id; }
      set { _table_id = value; }
    }

    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
