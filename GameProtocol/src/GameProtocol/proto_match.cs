/*
 * Defines the protobuf-net message contracts for match sign-up, table listing and entry, in-table
 * operations and showing cards. Each class is a passive data holder: a sender sets properties and
 * hands the object to a protobuf-net serializer, and the receiver reads the same properties after
 * deserializing. The numbered ProtoMember tags, not the property names, identify fields on the
 * wire. Most exchanges are a _Req class paired with a _Res class, and every _Res class carries an
 * int code at tag 1. Every class also keeps a private extension object, so fields it does not
 * declare survive a read and re-write.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace GameProtocol
{
	/// <summary>
	/// A message that carries a code, a match name and an optional table. Its tag numbers are what
	/// the wire depends on, so renumbering a member breaks compatibility with peers still built on
	/// the old layout, while renaming a property does not.
	/// </summary>
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"ApplyJoinGame")]
	public class ApplyJoinGame : ProtoBuf.IExtensible
	{
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a negative value takes ten bytes.
		/// Because it is required, it is written even when it equals 0.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}
		private int _code;
		/// <summary>
		/// DataFormat.Default for a string means a length-prefixed UTF-8 field.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"match_name", DataFormat = ProtoBuf.DataFormat.Default)]
		public string match_name
		{
			get { return _match_name; }
			set { _match_name = value; }
		}
		private string _match_name;
		/// <summary>
		/// This member is optional, so protobuf-net skips writing it whenever it equals the
		/// DefaultValue of -1. A message built without touching table_id therefore carries no tag 3
		/// at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"table_id", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(-1)]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		/// <summary>
		/// The -1 initializer must match DefaultValue(-1). If it were 0, a sender holding -1 would
		/// omit the field, and the receiver, finding tag 3 absent, would keep 0. The table id would
		/// silently change from -1 to 0 in transit.
		/// </summary>
		private int _table_id = -1;
		/// <summary>
		/// Null until protobuf-net meets an unknown field, or until something asks for the
		/// extension with createIfMissing set.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible implementation. The field is passed by ref so the library helper
		/// can store a newly created extension on first use. With createIfMissing false, no object
		/// is created.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"ApplySignUP_Req")]
	public class ApplySignUP_Req : ProtoBuf.IExtensible
	{
		/// <summary>
		/// A nested message written with DataFormat.Default, i.e. as a length-prefixed sub-message
		/// encoded by its own contract.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"applyer_info", DataFormat = ProtoBuf.DataFormat.Default)]
		public PlayerInfo_Simp applyer_info
		{
			get { return _applyer_info; }
			set { _applyer_info = value; }
		}
		private PlayerInfo_Simp _applyer_info;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"match_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string match_name
		{
			get { return _match_name; }
			set { _match_name = value; }
		}
		private string _match_name;
		/// <summary>
		/// A required int, so a value of 0 is still written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"invitation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int invitation
		{
			get { return _invitation; }
			set { _invitation = value; }
		}
		private int _invitation;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"ApplySignUP_Res")]
	public class ApplySignUP_Res : ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}
		private int _code;
		/// <summary>
		/// Carried back in the response as its own required tag 2, so it is present even when 0.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"applyer_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int applyer_id
		{
			get { return _applyer_id; }
			set { _applyer_id = value; }
		}
		private int _applyer_id;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"BuilderSetGlobalBan_Req")]
	public class BuilderSetGlobalBan_Req : ProtoBuf.IExtensible
	{
		/// <summary>
		/// The only payload of the request. It is required, so even a ban value of 0 is written.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ban", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int ban
		{
			get { return _ban; }
			set { _ban = value; }
		}
		private int _ban;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"BuilderSetGlobalBan_Res")]
	public class BuilderSetGlobalBan_Res : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Response layout: the code comes first at tag 1 and ban follows at tag 2, unlike the
		/// request, where ban sits at tag 1.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}
		private int _code;
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ban
		{
			get { return _ban; }
			set { _ban = value; }
		}
		private int _ban;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Has exactly the same layout as BuilderSetGlobalBan_Req, a single required int at tag 1. The
	/// bytes of one decode cleanly as the other, so only the type chosen by the receiver tells them
	/// apart.
	/// </summary>
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"BuilderSetGlobalBan")]
	public class BuilderSetGlobalBan : ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ban", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int ban
		{
			get { return _ban; }
			set { _ban = value; }
		}
		private int _ban;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Declares no members, so it serializes to zero bytes apart from any preserved unknown fields.
	/// </summary>
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"CancelJoinGame_Req")]
	public class CancelJoinGame_Req : ProtoBuf.IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[System.Serializable, ProtoBuf.ProtoContract(Name = @"CancelJoinGame_Res")]
	public class CancelJoinGame_Res : ProtoBuf.IExtensible
	{
		/// <summary>
		/// The whole response is this one required code.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}
		private int _code;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[System.Serializable, ProtoBuf.ProtoContract(Name = @"RefreshPlayerList_Req")]
	public class RefreshPlayerList_Req : ProtoBuf.IExtensible
	{
		/// <summary>
		/// A required int sent with the list request; its meaning is not fixed by this contract.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"local_t", DataFormat = DataFormat.TwosComplement)]
		public int local_t
		{
			get { return _local_t; }
			set { _local_t = value; }
		}
		private int _local_t;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[System.Serializable, ProtoBuf.ProtoContract(Name = @"RefreshPlayerList_Res")]
	public class RefreshPlayerList_Res : ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}
		private int _code;
		/// <summary>
		/// Optional reference member with DefaultValue(null): a null list is not written. A reader
		/// that finds no tag 2 keeps null, so callers must check for null before use.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"player_list", DataFormat = DataFormat.Default), System.ComponentModel.DefaultValue(null)]
		public PlayerInfo_List player_list
		{
			get { return _player_list; }
			set { _player_list = value; }
		}
		private PlayerInfo_List _player_list;
		/// <summary>
		/// Optional. A value of 0 is omitted on write and reads back as 0, so absent and zero look
		/// the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"extend_total", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
		public int extend_total
		{
			get { return _extend_total; }
			set { _extend_total = value; }
		}
		/// <summary>
		/// Explicitly zero, which agrees with DefaultValue(0).
		/// </summary>
		private int _extend_total = default(int);
		/// <summary>
		/// Same optional -1 convention as ApplyJoinGame.table_id: -1 is not sent, and a missing tag
		/// 4 leaves the -1 from the initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"table_id", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(-1)]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		private int _table_id = -1;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[System.Serializable, ProtoBuf.ProtoContract(Name = @"RefreshTableSimpList_Req")]
	public class RefreshTableSimpList_Req : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same required local_t as RefreshPlayerList_Req, at tag 1.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"local_t", DataFormat = DataFormat.TwosComplement)]
		public int local_t
		{
			get { return _local_t; }
			set { _local_t = value; }
		}
		private int _local_t;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[System.Serializable, ProtoBuf.ProtoContract(Name = @"RefreshTableSimpList_Res")]
	public class RefreshTableSimpList_Res : ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}
		private int _code;
		/// <summary>
		/// Optional nested list: omitted when null, and left null when tag 2 is absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"table_list", DataFormat = DataFormat.Default), System.ComponentModel.DefaultValue(null)]
		public TableSimpleInfo_list table_list
		{
			get { return _table_list; }
			set { _table_list = value; }
		}
		private TableSimpleInfo_list _table_list;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    // 玩家进入牌桌 请求
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EnterTable_Req")]
	public class EnterTable_Req : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Required here, unlike the optional table_id fields elsewhere in this file, so 0 is sent
		/// as an explicit value.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"table_id", DataFormat = DataFormat.TwosComplement)]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		private int _table_id;
		/// <summary>
		/// A bool with DataFormat.Default is a varint of 0 or 1. It is required, so false is still
		/// written.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"is_go_back", DataFormat = DataFormat.Default)]
		public bool is_go_back
		{
			get { return _is_go_back; }
			set { _is_go_back = value; }
		}
		private bool _is_go_back;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    // 玩家进入牌桌 响应
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EnterTable_Res")]
	public class EnterTable_Res : ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}
		private int _code;
		/// <summary>
		/// Optional nested table state. It is not written when null, so an error response can
		/// consist of just the code.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public TableInfo info
		{
			get { return _info; }
			set { _info = value; }
		}
		private TableInfo _info;
		/// <summary>
		/// A repeated field with no IsRequired: each element is written as a separate tag 3 entry,
		/// and an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name = @"lookers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerInfo_Simp> lookers { get { return _lookers; } }
		/// <summary>
		/// Get-only and initialized here, so the property is never null. protobuf-net fills this
		/// same instance by adding to it, so deserializing into an object that already holds
		/// lookers appends to them rather than replacing them.
		/// </summary>
		private readonly List<PlayerInfo_Simp> _lookers = new List<PlayerInfo_Simp>();
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Names the table whose state is requested. It is required at tag 1.
	/// </summary>
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"RefreshTableInfo_Req")]
	public class RefreshTableInfo_Req : ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"table_id", DataFormat = DataFormat.TwosComplement)]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		private int _table_id;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[System.Serializable, ProtoBuf.ProtoContract(Name = @"RefreshTableInfo_Res")]
	public class RefreshTableInfo_Res : ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}
		private int _code;
		/// <summary>
		/// Optional, with the same null-means-omitted rule as EnterTable_Res.info.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public TableInfo info
		{
			get { return _info; }
			set { _info = value; }
		}
		private TableInfo _info;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[System.Serializable, ProtoBuf.ProtoContract(Name = @"QuitTable_Req")]
	public class QuitTable_Req : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Required table id at tag 1.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"table_id", DataFormat = DataFormat.TwosComplement)]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		private int _table_id;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[System.Serializable, ProtoBuf.ProtoContract(Name = @"QuitTable_Res")]
	public class QuitTable_Res : ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}
		private int _code;
		/// <summary>
		/// The response repeats the table id as its own required field at tag 2, behind the code.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"table_id", DataFormat = DataFormat.TwosComplement)]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		private int _table_id;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    // 玩家退出赛事
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"QuitMatch_Req")]
	public class QuitMatch_Req : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declares no members, so it serializes to zero bytes apart from any preserved unknown
		/// fields.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    // 玩家退出赛事
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"QuitMatch_Res")]
	public class QuitMatch_Res : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Only a result code, at tag 1.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}
		private int _code;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The operation request. The table, the operation type and an optional amount sit at tags 1 to
	/// 3.
	/// </summary>
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"OperateMatch_Req")]
	public class OperateMatch_Req : ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"table_id", DataFormat = DataFormat.TwosComplement)]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		private int _table_id;
		/// <summary>
		/// An enum with TwosComplement is written as a varint of its underlying integer. It sits at
		/// tag 2 here but at tag 3 in OperateMatch_Res and OperateMatch, so the three layouts
		/// cannot be swapped.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		public OperType type
		{
			get { return _type; }
			set { _type = value; }
		}
		private OperType _type;
		/// <summary>
		/// Optional. 0 is the DefaultValue, so it is not written, and the uninitialized field also
		/// reads back as 0 when tag 3 is absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private int _num;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[System.Serializable, ProtoBuf.ProtoContract(Name = @"OperateMatch_Res")]
	public class OperateMatch_Res : ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}
		private int _code;
		/// <summary>
		/// The response repeats the request's table id at tag 2, behind the code.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"table_id", DataFormat = DataFormat.TwosComplement)]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		private int _table_id;
		/// <summary>
		/// The type moves to tag 3 here because the code occupies tag 1.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		public OperType type
		{
			get { return _type; }
			set { _type = value; }
		}
		private OperType _type;
		/// <summary>
		/// Optional amount at tag 4. As in the request, 0 is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private int _num;
		/// <summary>
		/// Optional int at tag 5. 0 is not written, so receivers cannot tell an explicit 0 from an
		/// absent value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}
		private int _time;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	// 同步广播
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"OperateMatch")]
	public class OperateMatch : ProtoBuf.IExtensible
	{
		/// <summary>
		/// The broadcast has no code field, so table_id takes tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		private int _table_id;
		/// <summary>
		/// Required position at tag 2. It pushes type, num and time to tags 3 to 5, the same tag
		/// numbers they have in OperateMatch_Res.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"pos_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int pos_id
		{
			get { return _pos_id; }
			set { _pos_id = value; }
		}
		private int _pos_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public OperType type
		{
			get { return _type; }
			set { _type = value; }
		}
		private OperType _type;
		/// <summary>
		/// Optional. A value of 0 is not sent and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private int _num;
		/// <summary>
		/// Optional, with the same zero-omitted rule as num.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}
		private int _time;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Only the table id, required at tag 1.
	/// </summary>
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"CancelAutoOper_Req")]
	public class CancelAutoOper_Req : ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"table_id", DataFormat = DataFormat.TwosComplement)]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		private int _table_id;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[System.Serializable, ProtoBuf.ProtoContract(Name = @"CancelAutoOper_Res")]
	public class CancelAutoOper_Res : ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}
		private int _code;
		/// <summary>
		/// The table id is echoed at tag 2, after the code.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"table_id", DataFormat = DataFormat.TwosComplement)]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		private int _table_id;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The broadcast form adds a required pos_id at tag 2 to the table id at tag 1.
	/// </summary>
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"CancelAutoOper")]
	public class CancelAutoOper : ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"table_id", DataFormat = DataFormat.TwosComplement)]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		private int _table_id;
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"pos_id", DataFormat = DataFormat.TwosComplement)]
		public int pos_id
		{
			get { return _pos_id; }
			set { _pos_id = value; }
		}
		private int _pos_id;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"ShowPokerMatch_Req")]
	public class ShowPokerMatch_Req : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Required table id at tag 1.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"table_id", DataFormat = DataFormat.TwosComplement)]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		private int _table_id;
		/// <summary>
		/// Required in the request, so a which_card of 0 is still sent.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"which_card", DataFormat = DataFormat.TwosComplement)]
		public int which_card
		{
			get { return _which_card; }
			set { _which_card = value; }
		}
		private int _which_card;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[System.Serializable, ProtoBuf.ProtoContract(Name = @"ShowPokerMatch_Res")]
	public class ShowPokerMatch_Res : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Required result code at tag 1.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}
		private int _code;
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"table_id", DataFormat = DataFormat.TwosComplement)]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		private int _table_id;
		/// <summary>
		/// Optional in the response, although required in the request. When it is 0 it is omitted
		/// and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"which_card", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int which_card
		{
			get { return _which_card; }
			set { _which_card = value; }
		}
		private int _which_card;
		/// <summary>
		/// A bool that is not written when false. A reader sees false both when it was sent false
		/// and when tag 4 is missing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"is_show", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
		public bool is_show
		{
			get { return _is_show; }
			set { _is_show = value; }
		}
		/// <summary>
		/// Explicitly false, which matches DefaultValue(default(bool)), so an omitted field and the
		/// initializer agree.
		/// </summary>
		private bool _is_show = default(bool);
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
}
