/*
 * Defines protocol-buffer message contracts that protobuf-net serializes. They cover role remarks
 * and tags, mobile binding, monthly per-game role and club records, short player and club cards, a
 * club notification flag, and account and role data. Each class only holds data: protobuf-net
 * reads the ProtoMember tags to write and read each field, and each instance keeps its own
 * extension store so fields with undeclared tags survive a read followed by a write. RoleInfo
 * nests RoleBaseInfo, RoleTreasure and RoleExploits as sub-messages, and PlayerInfoSimp_list wraps
 * a repeated PlayerInfo_Simp. No state is shared between instances or classes.
 */
namespace GameProtocol
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using DefaultValueAttribute = System.ComponentModel.DefaultValueAttribute;
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Remarks")]
    public partial class Remarks : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A note attached to a role. role_id, remarks and role_name are required and always
        /// written. icon_id, tag_id and game_notes are optional and are skipped when they equal
        /// their declared defaults. The tag numbers 1 to 6 are the wire identity: renaming a
        /// property leaves the bytes unchanged, but renumbering breaks exchange with peers that use
        /// the same schema.
        /// </summary>
        public Remarks() {}
        private int _role_id;

		/// <summary>
		/// IsRequired = true makes protobuf-net write this field even when it is 0. TwosComplement
		/// writes a plain varint, so 300 takes two bytes, but any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}

        private int _icon_id;

		/// <summary>
		/// Optional with DefaultValue 0. A value of 0 is not written, and on reading, an absent
		/// field leaves the backing field at 0. A receiver therefore can't tell 0 from "not sent".
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int icon_id
        {
            get { return _icon_id; }
            set { _icon_id = value; }
        }

        /// <summary>
        /// No initializer, so a new Remarks holds null here, unlike game_notes, which starts as the
        /// empty string.
        /// </summary>
        private string _remarks;

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"remarks", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string remarks
		{
			get { return _remarks; }
			set { _remarks = value; }
		}

        private string _role_name;

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string role_name
		{
			get { return _role_name; }
			set { _role_name = value; }
		}

        private int _tag_id;

		/// <summary>
		/// Optional here, while RemarksTag declares its own tag_id as required. The two classes are
		/// separate messages, and nothing in them links one to the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tag_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int tag_id
        {
            get { return _tag_id; }
            set { _tag_id = value; }
        }

        /// <summary>
        /// The initializer and DefaultValue both give the empty string, and they must agree. An
        /// empty value is skipped on write, and a reader then keeps whatever the initializer set.
        /// If the two differed, a value equal to DefaultValue would come back as the initializer's
        /// value.
        /// </summary>
        private string _game_notes = string.Empty;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"game_notes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string game_notes
        {
            get { return _game_notes; }
            set { _game_notes = value; }
        }
        /// <summary>
        /// Stores fields read with tags this class doesn't declare, so a message from a peer with
        /// more fields keeps them when it is written again. It stays null until protobuf-net first
        /// asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Explicit IExtensible implementation. Extensible.GetExtensionObject receives
		/// extensionObject by ref, so a store it creates when createIfMissing is true is kept on
		/// this instance. With false and no store yet, nothing is created.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemarksTag")]
    public partial class RemarksTag : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Pairs a tag id with its display name. Both fields are required, so each is written even
        /// when it is 0 or the string is empty.
        /// </summary>
        public RemarksTag() {}
        private int _tag_id;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tag_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int tag_id
		{
			get { return _tag_id; }
			set { _tag_id = value; }
		}

        private string _tag_name;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tag_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string tag_name
		{
			get { return _tag_name; }
			set { _tag_name = value; }
		}
        /// <summary>
        /// Extension store for undeclared tags, as in Remarks, and per instance.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MobileInfo")]
    public partial class MobileInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Mobile binding data. Only mobilenums is required. userId, rid and icon are optional and
        /// are skipped when they are empty or 0.
        /// </summary>
        public MobileInfo() {}
        /// <summary>
        /// Starts null. Being required, it is the one field this message writes whenever it holds a
        /// value.
        /// </summary>
        private string _mobilenums;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mobilenums", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string mobilenums
		{
			get { return _mobilenums; }
			set { _mobilenums = value; }
		}

        /// <summary>
        /// Empty-string initializer matching DefaultValue(""), so an empty id is not sent and reads
        /// back as empty, not null.
        /// </summary>
        private string _userId = string.Empty;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private int _rid;

		/// <summary>
		/// Optional int with default 0: 0 is never written, and a missing field reads as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rid
        {
            get { return _rid; }
            set { _rid = value; }
        }

        private int _icon;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Same lazy extension lookup as the other messages, through the by-ref field on this
		/// instance.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleRecordGeneral")]
    public partial class RoleRecordGeneral : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Monthly record for one role. year and month come first, then three groups of profit,
        /// hands and games counts for holdem, plo and nlo, at tags 3 to 11. Every field is optional
        /// with default 0, so a record of all zeros and no extension data serializes to an empty
        /// payload.
        /// </summary>
        public RoleRecordGeneral() {}
        private int _year;

		/// <summary>
		/// Optional with default 0, so a record built without setting year writes no year at all,
		/// and the reader sees 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"year", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int year
        {
            get { return _year; }
            set { _year = value; }
        }

        private int _month;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int month
        {
            get { return _month; }
            set { _month = value; }
        }

        private int _profit_holdem;

		/// <summary>
		/// Profit can go below zero. TwosComplement, unlike ZigZag, writes negatives as ten-byte
		/// varints: -50 takes ten bytes where 50 takes one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"profit_holdem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int profit_holdem
        {
            get { return _profit_holdem; }
            set { _profit_holdem = value; }
        }

        private int _hands_holdem;

		/// <summary>
		/// Each game group keeps the same order of profit, hands and games, so the tags run in
		/// steps of three: holdem at 3 to 5, plo at 6 to 8, nlo at 9 to 11.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hands_holdem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hands_holdem
        {
            get { return _hands_holdem; }
            set { _hands_holdem = value; }
        }

        private int _games_holdem;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"games_holdem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int games_holdem
        {
            get { return _games_holdem; }
            set { _games_holdem = value; }
        }

        private int _profit_plo;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"profit_plo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int profit_plo
        {
            get { return _profit_plo; }
            set { _profit_plo = value; }
        }

        private int _hands_plo;

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hands_plo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hands_plo
        {
            get { return _hands_plo; }
            set { _hands_plo = value; }
        }

        private int _games_plo;

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"games_plo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int games_plo
        {
            get { return _games_plo; }
            set { _games_plo = value; }
        }

        private int _profit_nlo;

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"profit_nlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int profit_nlo
        {
            get { return _profit_nlo; }
            set { _profit_nlo = value; }
        }

        private int _hands_nlo;

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"hands_nlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hands_nlo
        {
            get { return _hands_nlo; }
            set { _hands_nlo = value; }
        }

        private int _games_nlo;

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"games_nlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int games_nlo
        {
            get { return _games_nlo; }
            set { _games_nlo = value; }
        }
        /// <summary>
        /// Extension store for tags outside 1 to 11, kept for round trips.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClubRecordGeneral")]
    public partial class ClubRecordGeneral : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Monthly record for a club. It uses the same tags and int encoding as RoleRecordGeneral,
        /// with jettons_* in place of profit_*. The bytes of one therefore parse as the other: a
        /// jettons_holdem of 500 reads as profit_holdem 500.
        /// </summary>
        public ClubRecordGeneral() {}
        private int _year;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"year", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int year
        {
            get { return _year; }
            set { _year = value; }
        }

        private int _month;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int month
        {
            get { return _month; }
            set { _month = value; }
        }

        private int _jettons_holdem;

		/// <summary>
		/// Optional, default 0. As with the role profit fields, a negative count would take ten
		/// bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"jettons_holdem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int jettons_holdem
        {
            get { return _jettons_holdem; }
            set { _jettons_holdem = value; }
        }

        private int _hands_holdem;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hands_holdem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hands_holdem
        {
            get { return _hands_holdem; }
            set { _hands_holdem = value; }
        }

        private int _games_holdem;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"games_holdem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int games_holdem
        {
            get { return _games_holdem; }
            set { _games_holdem = value; }
        }

        private int _jettons_plo;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"jettons_plo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int jettons_plo
        {
            get { return _jettons_plo; }
            set { _jettons_plo = value; }
        }

        private int _hands_plo;

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hands_plo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hands_plo
        {
            get { return _hands_plo; }
            set { _hands_plo = value; }
        }

        private int _games_plo;

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"games_plo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int games_plo
        {
            get { return _games_plo; }
            set { _games_plo = value; }
        }

        private int _jettons_nlo;

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"jettons_nlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int jettons_nlo
        {
            get { return _jettons_nlo; }
            set { _jettons_nlo = value; }
        }

        private int _hands_nlo;

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"hands_nlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hands_nlo
        {
            get { return _hands_nlo; }
            set { _hands_nlo = value; }
        }

        private int _games_nlo;

		/// <summary>
		/// Last declared tag. Any higher tag from a peer lands in the extension store below instead
		/// of being lost.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"games_nlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int games_nlo
        {
            get { return _games_nlo; }
            set { _games_nlo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerInfo_Simp")]
    public partial class PlayerInfo_Simp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Short player card. All three fields are required, so id, icon and name are written even
        /// when 0 or empty.
        /// </summary>
        public PlayerInfo_Simp() {}
        private int _role_id;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}

        private int _role_icon;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"role_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int role_icon
		{
			get { return _role_icon; }
			set { _role_icon = value; }
		}

        /// <summary>
        /// Starts null, as there is no initializer. Callers that read it before setting it get
        /// null.
        /// </summary>
        private string _role_name;

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string role_name
		{
			get { return _role_name; }
			set { _role_name = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerInfoSimp_list")]
    public partial class PlayerInfoSimp_list : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Wrapper message whose only content is a repeated list of PlayerInfo_Simp.
        /// </summary>
        public PlayerInfoSimp_list() {}
        /// <summary>
        /// Readonly and created here, so the list is never null. With no setter, protobuf-net fills
        /// this same instance by adding decoded entries. Deserializing into an object that already
        /// has entries appends to them, following protobuf's merge rule for repeated fields.
        /// </summary>
        private readonly System.Collections.Generic.List<GameProtocol.PlayerInfo_Simp> _player_list = new System.Collections.Generic.List<GameProtocol.PlayerInfo_Simp>();

		/// <summary>
		/// No IsRequired, since this is a repeated field. Each entry is written as its own tag-1
		/// length-prefixed sub-message in list order, and an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GameProtocol.PlayerInfo_Simp> player_list
		{
			get { return _player_list; }
		}
        private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CLubInfo_Simp")]
    public partial class CLubInfo_Simp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Short club card with the same shape as PlayerInfo_Simp: all three fields required. The
        /// contract Name string, with its casing, is used for schema naming only; the wire carries
        /// tags and wire types, not names.
        /// </summary>
        public CLubInfo_Simp() {}
        private int _club_id;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int club_id
		{
			get { return _club_id; }
			set { _club_id = value; }
		}

        private int _club_icon;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"club_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int club_icon
		{
			get { return _club_icon; }
			set { _club_icon = value; }
		}

        private string _club_name;

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"club_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string club_name
		{
			get { return _club_name; }
			set { _club_name = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClubGameNotiSwitch")]
    public partial class ClubGameNotiSwitch : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Pairs a club id with an int switch value. Both are required, so a switch of 0 is still
        /// sent explicitly. This code does not define which values the switch may take.
        /// </summary>
        public ClubGameNotiSwitch() {}
        private int _club_id;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int club_id
		{
			get { return _club_id; }
			set { _club_id = value; }
		}

        private int _club_game_switch;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"club_game_switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int club_game_switch
		{
			get { return _club_game_switch; }
			set { _club_game_switch = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfo")]
    public partial class UserInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Account-to-role link. userid and roleid are required. reg_time and status_type are
        /// optional and are omitted when 0.
        /// </summary>
        public UserInfo() {}
        /// <summary>
        /// Required string with no initializer, so a fresh instance holds null until it is set.
        /// </summary>
        private string _userid;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userid
		{
			get { return _userid; }
			set { _userid = value; }
		}

        private int _roleid;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}

        private int _reg_time;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reg_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reg_time
        {
            get { return _reg_time; }
            set { _reg_time = value; }
        }

        /// <summary>
        /// Optional, default 0. The reader cannot tell a status of 0 from a missing field.
        /// </summary>
        private int _status_type;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"status_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status_type
        {
            get { return _status_type; }
            set { _status_type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleInfo")]
    public partial class RoleInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Role record built from nested messages. roleid is required, and the base, treasure and
        /// exploits parts are each optional and default to null. A reader gets null for any part
        /// the sender left out, so callers must check each one before use. If the same nested tag
        /// appears twice in the input, protobuf merges the second into the first.
        /// </summary>
        public RoleInfo() {}
        private int _roleid;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}

        /// <summary>
        /// Null initializer with DefaultValue(null): a null sub-message is simply not written, so a
        /// sender can send just the parts that changed.
        /// </summary>
        private GameProtocol.RoleBaseInfo _rolebaseinfo = null;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rolebaseinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GameProtocol.RoleBaseInfo rolebaseinfo
		{
			get { return _rolebaseinfo; }
			set { _rolebaseinfo = value; }
		}

        /// <summary>
        /// Written length-prefixed under tag 3 when set. Its own roleid is separate from this
        /// class's roleid, and nothing here keeps the two equal.
        /// </summary>
        private GameProtocol.RoleTreasure _roletreasure = null;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roletreasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GameProtocol.RoleTreasure roletreasure
        {
            get { return _roletreasure; }
            set { _roletreasure = value; }
        }

        private GameProtocol.RoleExploits _roleexploits = null;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleexploits", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GameProtocol.RoleExploits roleexploits
        {
            get { return _roleexploits; }
            set { _roleexploits = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleBaseInfo")]
    public partial class RoleBaseInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Base profile of a role. roleid is required, and the other twelve fields are optional
        /// with defaults of empty string, 0 or true that suppress writing.
        /// </summary>
        public RoleBaseInfo() {}
        private int _roleid;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}

        /// <summary>
        /// Empty-string initializer that matches DefaultValue, so an unnamed role sends no name
        /// field and reads back as empty.
        /// </summary>
        private string _name = string.Empty;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Defaults to true in both the initializer and DefaultValue. true is therefore never
        /// written and false always is, and a reader that gets no tag 3 leaves true. If the
        /// initializer were false while DefaultValue stayed true, a sent true would be skipped and
        /// read back as false.
        /// </summary>
        private bool _sex = true;

		/// <summary>
		/// DataFormat.Default for a bool writes a one-byte varint, 0 or 1, when the field is
		/// written at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(true)]
        public bool sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        private int _city;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"city", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int city
        {
            get { return _city; }
            set { _city = value; }
        }

        private string _email = string.Empty;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }

        private string _desc = string.Empty;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        private int _icon;

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        private int _build_t;

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"build_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int build_t
        {
            get { return _build_t; }
            set { _build_t = value; }
        }

        private int _language_id;

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"language_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int language_id
        {
            get { return _language_id; }
            set { _language_id = value; }
        }

        /// <summary>
        /// The switch and status fields from here to tag 12 are plain optional ints with default 0.
        /// Their meanings are not defined in this code.
        /// </summary>
        private int _m_noti_switch;

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"m_noti_switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int m_noti_switch
        {
            get { return _m_noti_switch; }
            set { _m_noti_switch = value; }
        }

        private int _fast_game_switch;

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"fast_game_switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fast_game_switch
        {
            get { return _fast_game_switch; }
            set { _fast_game_switch = value; }
        }

        private int _mobile_privacy_status;

		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"mobile_privacy_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mobile_privacy_status
        {
            get { return _mobile_privacy_status; }
            set { _mobile_privacy_status = value; }
        }

        /// <summary>
        /// Tag 13 is the highest in this class. Fields a peer sends with higher tags go to the
        /// extension store.
        /// </summary>
        private int _modify_t;

		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"modify_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int modify_t
        {
            get { return _modify_t; }
            set { _modify_t = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleTreasure")]
    public partial class RoleTreasure : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Currency-style amounts for one role. roleid is required, and diamond, gold, jetton, vip,
        /// vip_date and modify_t are optional with default 0, so a role with nothing but an id
        /// writes only tag 1.
        /// </summary>
        public RoleTreasure() {}
        private int _roleid;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}

        private int _diamond;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }

        private int _gold;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }

        /// <summary>
        /// Stored as a 32-bit int, so a value above 2147483647 can't be held here. A negative
        /// amount, if sent, costs ten bytes on the wire.
        /// </summary>
        private int _jetton;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"jetton", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int jetton
        {
            get { return _jetton; }
            set { _jetton = value; }
        }

        private int _vip;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int vip
        {
            get { return _vip; }
            set { _vip = value; }
        }

        private int _vip_date;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"vip_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int vip_date
        {
            get { return _vip_date; }
            set { _vip_date = value; }
        }

        private int _modify_t;

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"modify_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int modify_t
        {
            get { return _modify_t; }
            set { _modify_t = value; }
        }
        /// <summary>
        /// Extension store for tags beyond 7, filled lazily as in the other messages.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
    
}
