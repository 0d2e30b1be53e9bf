/*
 * Defines the protobuf-net message contracts for matches: the options used to create one, its base
 * and progress data, its end summary, member and table entries with their list wrappers, the entry
 * shown when discovering matches, and the running state of a hand. None of the types has logic.
 * Each is a bag of fields whose ProtoMember tag numbers fix the wire layout, so tags decide
 * compatibility between peers, not property names or declaration order. Some types nest others:
 * Discover_Match carries a GameBaseInfo_Match, and the two list types wrap repeated item messages.
 * Every type implements IExtensible, so fields with tags it does not declare are kept in
 * extensionObject on read and written back out on the next serialization.
 */
using System.Collections.Generic;
using ProtoBuf; // 安装插件后,引入此命名空间
using System;

namespace GameProtocol {
	// 创建比赛选项
	[global::System.Serializable, ProtoContract(Name = @"GameOptions_Match")]
	public class GameOptions_Match : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Tags 1 to 11 are required, so they are written on every serialization even when they
		/// hold 0, false or the first enum value. Tags 12 onward carry a DefaultValue and are
		/// skipped when equal to it. The *_id members are plain ints passed through unchanged;
		/// nothing here resolves them to other data.
		/// </summary>
		private string _game_name;
		private GameProtocol.TP_Type _tp_type;
		private GameProtocol.MatchType _match_type;
		private int _buy_in_id;
		private int _level_time_id;
		private int _starting_stack_id;
		private int _blind_change_id;
		private int _seat_num;
		private bool _is_ip_restriction;
		private bool _is_gps_restriction;
		private bool _is_break;
		private int _need_num;
		/// <summary>
		/// The list is created once and never replaced, and the award property has no setter.
		/// Protobuf-net therefore fills it by adding items during deserialization, and merging into
		/// an instance that already has entries appends to them. An empty list writes nothing, so
		/// an empty list and an absent field read back the same.
		/// </summary>
		private readonly List<string> _award = new List<string>();
		private bool _is_need_agreed;
		private bool _is_pl_omaha;
		private int _late_register_level;
		private int _player_max;
		/// <summary>
		/// This initializer must stay equal to the DefaultValue on award_type. A value equal to the
		/// default is not written, and a reader that finds no tag 18 keeps the initializer, so
		/// together they make GWT_NORMAL round-trip without any bytes on the wire.
		/// </summary>
		private GameProtocol.GameAwardType _award_type = GameProtocol.GameAwardType.GWT_NORMAL;
		private int _award_param;
		/// <summary>
		/// Holds fields read under tags this class does not declare. It is created lazily through
		/// GetExtensionObject, which lets extra fields from a sender with a wider schema survive a
		/// read followed by a rewrite.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Changing any tag number here breaks decoding of messages from peers that still use the
		/// old number; renaming the property alone does not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"game_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string game_name {
			get { return _game_name; }
			set { _game_name = value; }
		}

		/// <summary>
		/// Enums are written as their integer value in varint form. A negative value would take ten
		/// bytes, because TwosComplement encodes a negative int as a full 64-bit varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"tp_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GameProtocol.TP_Type tp_type {
			get { return _tp_type; }
			set { _tp_type = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"match_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GameProtocol.MatchType match_type {
			get { return _match_type; }
			set { _match_type = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"buy_in_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buy_in_id {
			get { return _buy_in_id; }
			set { _buy_in_id = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"level_time_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level_time_id {
			get { return _level_time_id; }
			set { _level_time_id = value; }
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"starting_stack_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int starting_stack_id {
			get { return _starting_stack_id; }
			set { _starting_stack_id = value; }
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"blind_change_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int blind_change_id {
			get { return _blind_change_id; }
			set { _blind_change_id = value; }
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"seat_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int seat_num {
			get { return _seat_num; }
			set { _seat_num = value; }
		}

		/// <summary>
		/// Bools are encoded as a varint 0 or 1. Because this member is required, false is still
		/// written explicitly as a key byte followed by a zero byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"is_ip_restriction", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_ip_restriction {
			get { return _is_ip_restriction; }
			set { _is_ip_restriction = value; }
		}

		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"is_gps_restriction", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_gps_restriction {
			get { return _is_gps_restriction; }
			set { _is_gps_restriction = value; }
		}

		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"is_break", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_break {
			get { return _is_break; }
			set { _is_break = value; }
		}

		/// <summary>
		/// Optional with a default of 0. A value of 0 is left off the wire, and a reader that finds
		/// no tag 12 leaves the field at 0, so a sent 0 and an unsent field cannot be told apart.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"need_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int need_num {
			get { return _need_num; }
			set { _need_num = value; }
		}

		/// <summary>
		/// A repeated field takes no IsRequired or DefaultValue. Each string becomes its own tag 13
		/// entry in list order; for example, two awards produce two length-prefixed entries and
		/// read back in the same order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, Name = @"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> award {
			get { return _award; }
		}

		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"is_need_agreed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_need_agreed {
			get { return _is_need_agreed; }
			set { _is_need_agreed = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"is_pl_omaha", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_pl_omaha {
			get { return _is_pl_omaha; }
			set { _is_pl_omaha = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"late_register_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int late_register_level {
			get { return _late_register_level; }
			set { _late_register_level = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"player_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int player_max {
			get { return _player_max; }
			set { _player_max = value; }
		}

		/// <summary>
		/// The default is a named enum member, not 0, so an award_type of 0 is written explicitly
		/// unless 0 is the value of GWT_NORMAL.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(GameProtocol.GameAwardType.GWT_NORMAL)]
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"award_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GameProtocol.GameAwardType award_type {
			get { return _award_type; }
			set { _award_type = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"award_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int award_param {
			get { return _award_param; }
			set { _award_param = value; }
		}

		/// <summary>
		/// Protobuf-net calls this to reach the store of unknown fields. With createIfMissing true
		/// the helper allocates the store on first need; with false it returns whatever is already
		/// held, which stays null until an unknown field has been read.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	// 比赛信息基本数据
	[global::System.Serializable, ProtoContract(Name = @"GameBaseInfo_Match")]
	public class GameBaseInfo_Match : global::ProtoBuf.IExtensible {
		/// <summary>
		/// game_id is a long while match_id is an int, but both use varint encoding, so the long
		/// only costs extra bytes when its value needs them.
		/// </summary>
		private long _game_id;
		private int _match_id;
		private int _invitation;
		private GameProtocol.PlayerInfo_Simp _createor_info;
		private int _create_t;
		private GameProtocol.CLubInfo_Simp _club_info;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"game_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long game_id {
			get { return _game_id; }
			set { _game_id = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"match_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int match_id {
			get { return _match_id; }
			set { _match_id = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"invitation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int invitation {
			get { return _invitation; }
			set { _invitation = value; }
		}
		
		/// <summary>
		/// A nested message, written as a length-prefixed submessage under tag 4. Its content is
		/// whatever the PlayerInfo_Simp contract defines, and that contract is serialized by the
		/// same rules.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"createor_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GameProtocol.PlayerInfo_Simp createor_info {
			get { return _createor_info; }
			set { _createor_info = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"create_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int create_t {
			get { return _create_t; }
			set { _create_t = value; }
		}

		/// <summary>
		/// Optional with a null default. A null club_info is omitted, and a reader that finds no
		/// tag 6 leaves the property null, so a caller must test for null before reading its
		/// members.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"club_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GameProtocol.CLubInfo_Simp club_info {
			get { return _club_info; }
			set { _club_info = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	// 比赛进程
	[global::System.Serializable, ProtoContract(Name = @"GameProcessInfo_Match")]
	public class GameProcessInfo_Match : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Only match_status is required. For example, a status update with cur_level = 3 and every
		/// other counter at 0 serializes as tags 1 and 3 only, and the reader sees 0 for start_t,
		/// cur_level_t, cur_breaks_t and cur_pause_t.
		/// </summary>
		private GameProtocol.GameStatus_Match _match_status;
		private int _start_t;
		private int _cur_level;
		private int _cur_level_t;
		private int _cur_breaks_t;
		private int _cur_pause_t;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"match_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GameProtocol.GameStatus_Match match_status {
			get { return _match_status; }
			set { _match_status = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"start_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int start_t {
			get { return _start_t; }
			set { _start_t = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cur_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cur_level {
			get { return _cur_level; }
			set { _cur_level = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"cur_level_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cur_level_t {
			get { return _cur_level_t; }
			set { _cur_level_t = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"cur_breaks_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cur_breaks_t {
			get { return _cur_breaks_t; }
			set { _cur_breaks_t = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"cur_pause_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cur_pause_t {
			get { return _cur_pause_t; }
			set { _cur_pause_t = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Every member is required and none declares a default, so all five are written even when 0.
	/// The unqualified Serializable resolves through the using System directive to the same
	/// attribute the sibling classes name in full.
	/// </summary>
	[Serializable, ProtoContract(Name = @"GameEndInfo")]
	public class GameEndInfo : global::ProtoBuf.IExtensible {
		private int _start_t;
		private int _finish_t;
		private int _player_num;
		private int _man_time;
		private int _bonus;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"start_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int start_t {
			get { return _start_t; }
			set { _start_t = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"finish_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int finish_t {
			get { return _finish_t; }
			set { _finish_t = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"player_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int player_num {
			get { return _player_num; }
			set { _player_num = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"man_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int man_time {
			get { return _man_time; }
			set { _man_time = value; }
		}	

		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bonus {
			get { return _bonus; }
			set { _bonus = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	// 比赛成员
	[global::System.Serializable, ProtoContract(Name = @"PlayerInfo_Item")]
	public class PlayerInfo_Item : global::ProtoBuf.IExtensible {
		/// <summary>
		/// role_info and role_status are required. The other members are optional and are left off
		/// the wire while they equal their defaults.
		/// </summary>
		private GameProtocol.PlayerInfo_Simp _role_info;
		private GameProtocol.PlayerStatus _role_status;
		private int _cur_jetton;
		private int _game_ranking;
		/// <summary>
		/// table_id starts at -1 to match its DefaultValue, so an untouched entry omits tag 5 and
		/// reads back as -1. A table_id of 0 is written explicitly, in two bytes: one key byte and
		/// one value byte. A value of -2 would take eleven bytes: one key byte plus ten varint
		/// bytes.
		/// </summary>
		private int _table_id = -1;
		/// <summary>
		/// ban is an int with default 0, so only nonzero values reach the wire; nothing here gives
		/// the values meaning.
		/// </summary>
		private int _ban;
		private int _sign_up_t;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"role_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GameProtocol.PlayerInfo_Simp role_info {
			get { return _role_info; }
			set { _role_info = value; }
		}
			
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"role_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GameProtocol.PlayerStatus role_status {
			get { return _role_status; }
			set { _role_status = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cur_jetton", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cur_jetton {
			get { return _cur_jetton; }
			set { _cur_jetton = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"game_ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int game_ranking {
			get { return _game_ranking; }
			set { _game_ranking = value; }
		}
			
		[global::System.ComponentModel.DefaultValue((int)-1)]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int table_id {
			get { return _table_id; }
			set { _table_id = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"ban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ban {
			get { return _ban; }
			set { _ban = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"sign_up_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sign_up_t {
			get { return _sign_up_t; }
			set { _sign_up_t = value; }
		}
		/// <summary>
		/// Backs the unknown-field store in the same way as in the other contracts, allocating it
		/// only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
		
	/// <summary>
	/// Pairs a repeated member list with a required last_t. When mem_list is empty, the message
	/// carries only tag 2.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"PlayerInfo_List")]
	public class PlayerInfo_List : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Each PlayerInfo_Item is written as its own length-prefixed tag 1 entry. Deserializing
		/// into an instance that already holds members appends to mem_list instead of replacing it,
		/// so a reused instance must be cleared first.
		/// </summary>
		private readonly List<GameProtocol.PlayerInfo_Item> _mem_list = new List<PlayerInfo_Item>();
		private int _last_t;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, Name = @"mem_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GameProtocol.PlayerInfo_Item> mem_list {
			get { return _mem_list; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"last_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int last_t {
			get { return _last_t; }
			set { _last_t = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
		
	// 发现比赛的对象
	[global::System.Serializable, ProtoContract(Name = @"Discover_Match")]
	public class Discover_Match : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Tag numbers jump from 4 to 6. Anything arriving under tag 5 is not bound to a property;
		/// it is kept in extensionObject and written back out unchanged.
		/// </summary>
		private GameProtocol.GameBaseInfo_Match _base_info;
		private GameProtocol.TP_Type _tp_type;
		private GameProtocol.MatchType _match_type;
		private GameProtocol.GameStatus_Match _match_status;
		private int _game_t;
		/// <summary>
		/// buy_in and buy_in_charge travel as two separate ints. No total is computed here, so a
		/// receiver that needs one must add them itself.
		/// </summary>
		private int _buy_in;
		private int _buy_in_charge;
		private int _level_time;
		private int _player_num;
		private string _match_name;
		private int _need_num;
		private bool _is_sign;
		private bool _is_buyin;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Embeds a whole GameBaseInfo_Match as a required submessage, so a discovery entry repeats
		/// the ids, creator and optional club that the base message carries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"base_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GameProtocol.GameBaseInfo_Match base_info {
			get { return _base_info; }
			set { _base_info = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"tp_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GameProtocol.TP_Type tp_type {
			get { return _tp_type; }
			set { _tp_type = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"match_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GameProtocol.MatchType match_type {
			get { return _match_type; }
			set { _match_type = value; }
		}
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"match_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GameProtocol.GameStatus_Match match_status {
			get { return _match_status; }
			set { _match_status = value; }
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"game_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int game_t {
			get { return _game_t; }
			set { _game_t = value; }
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"buy_in", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buy_in {
			get { return _buy_in; }
			set { _buy_in = value; }
		}
			
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"buy_in_charge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buy_in_charge {
			get { return _buy_in_charge; }
			set { _buy_in_charge = value; }
		}
			
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"level_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level_time {
			get { return _level_time; }
			set { _level_time = value; }
		}

		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"player_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int player_num {
			get { return _player_num; }
			set { _player_num = value; }
		}

		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"match_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string match_name {
			get { return _match_name; }
			set { _match_name = value; }
		}

		/// <summary>
		/// need_num is required here, though it is optional on GameOptions_Match, so a 0 is always
		/// written in this message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"need_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int need_num {
			get { return _need_num; }
			set { _need_num = value; }
		}

		/// <summary>
		/// is_sign and is_buyin default to false. False is omitted, and true costs two bytes: a key
		/// byte and a varint 1.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"is_sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_sign {
			get { return _is_sign; }
			set { _is_sign = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"is_buyin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_buyin {
			get { return _is_buyin; }
			set { _is_buyin = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	// 桌子成员
	[global::System.Serializable, ProtoContract(Name = @"TableSimpleInfo_Item")]
	public class TableSimpleInfo_Item : global::ProtoBuf.IExtensible {
		/// <summary>
		/// All five members are required. The chip figures are plain ints set by the sender;
		/// nothing here computes average_chip or keeps lowest_chip at or below highest_chip.
		/// </summary>
		private int _table_id;
		private int _highest_chip;
		private int _average_chip;
		private int _lowest_chip;
		private int _player_num;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int table_id {
			get { return _table_id; }
			set { _table_id = value; }
		}
			
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"highest_chip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int highest_chip {
			get { return _highest_chip; }
			set { _highest_chip = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"average_chip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int average_chip {
			get { return _average_chip; }
			set { _average_chip = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"lowest_chip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lowest_chip {
			get { return _lowest_chip; }
			set { _lowest_chip = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"player_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int player_num {
			get { return _player_num; }
			set { _player_num = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Mirrors PlayerInfo_List: repeated table entries under tag 1 plus a required last_t. The
	/// lowercase list in the contract name is part of the wire-visible name and must match on both
	/// sides.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"TableSimpleInfo_list")]
	public class TableSimpleInfo_list : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Appended to, not replaced, when a message is merged into an existing instance, just like
		/// mem_list.
		/// </summary>
		private readonly List<GameProtocol.TableSimpleInfo_Item> _table_list = new List<TableSimpleInfo_Item>();
		private int _last_t;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, Name = @"table_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GameProtocol.TableSimpleInfo_Item> table_list {
			get { return _table_list; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"last_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int last_t {
			get { return _last_t; }
			set { _last_t = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, ProtoContract(Name = @"MatchRunValue")]
	public class MatchRunValue : global::ProtoBuf.IExtensible {
		/// <summary>
		/// cur_step is the only required member. Every position field below starts at -1, which
		/// also matches its DefaultValue, so a freshly constructed instance writes tag 1 and
		/// nothing else.
		/// </summary>
		private GameProtocol.MatchStep _cur_step;
		/// <summary>
		/// Each initializer and DefaultValue pair must change together. If only the initializer
		/// changed, a sender would omit -1 while a reader would fill in the new initializer, and
		/// the value would not round-trip.
		/// </summary>
		private int _cur_oper_pos = -1;
		private int _oper_timeout = -1;
		private int _deler_pos = -1;
		private int _sb_pos = -1;
		private int _bb_pos = -1;
		/// <summary>
		/// Written unpacked because no IsPacked is set. For example, three cards produce three
		/// separate tag 7 entries, each with its own key byte, and they read back in order.
		/// </summary>
		private readonly List<int> _public_card = new List<int>();
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"cur_step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GameProtocol.MatchStep cur_step {
			get { return _cur_step; }
			set { _cur_step = value; }
		}

		[global::System.ComponentModel.DefaultValue((int)-1)]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cur_oper_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cur_oper_pos {
			get { return _cur_oper_pos; }
			set { _cur_oper_pos = value; }
		}
			
		[global::System.ComponentModel.DefaultValue((int)-1)]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"oper_timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int oper_timeout {
			get { return _oper_timeout; }
			set { _oper_timeout = value; }
		}

		[global::System.ComponentModel.DefaultValue((int)-1)]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"deler_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int deler_pos {
			get { return _deler_pos; }
			set { _deler_pos = value; }
		}

		[global::System.ComponentModel.DefaultValue((int)-1)]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"sb_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sb_pos {
			get { return _sb_pos; }
			set { _sb_pos = value; }
		}

		[global::System.ComponentModel.DefaultValue((int)-1)]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"bb_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bb_pos {
			get { return _bb_pos; }
			set { _bb_pos = value; }
		}

		[global::ProtoBuf.ProtoMember(7, Name = @"public_card", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> public_card {
			get { return _public_card; }
		}
		/// <summary>
		/// Gives protobuf-net the unknown-field store for this message, allocated only when
		/// createIfMissing asks for it.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
