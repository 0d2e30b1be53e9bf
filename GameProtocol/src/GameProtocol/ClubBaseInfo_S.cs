/*
 * Describes a record that shares most fields with ClubBaseInfo but numbers them differently, and
 * it adds is_close, limits and modify_t. Bytes written by one type cannot be read as the other
 * even where names match: club_lvl, for instance, is tag 9 in ClubBaseInfo and tag 7 here. Twelve
 * fields are required and written every time, and five optional ones are written only when they
 * differ from their defaults. protobuf-net populates the properties on read and parks unrecognized
 * tags in the extension object.
 */
using System;
using ProtoBuf;

namespace GameProtocol
{
	  /// <summary>
	  /// 俱乐部基础信息
	  /// </summary>
    [ProtoContract(Name = @"ClubBaseInfo_S")]
    [Serializable]
    public class ClubBaseInfo_S : IExtensible
    {
        private int _club_id;
        private string _club_name;
        private int _club_icon;
        private int _club_city;
        private int _founder_id;
        private int _num;
        private int _club_lvl;
        private int _expire_date;
        private int _create_time;
        /// <summary>
        /// achi_switch is required here (tag 10) but optional in ClubBaseInfo, so this contract
        /// writes it even when it is 0.
        /// </summary>
        private int _achi_switch;
        private int _create_switch;
        private int _fund_num;
        private string _intro = string.Empty;
        /// <summary>
        /// default(bool) is false, matching the DefaultValue on is_close, so only true is written,
        /// and false and an absent tag both read back as false.
        /// </summary>
        private bool _is_close = default(bool);
        private int _limits;
        private int _expire_ban;
        private int _modify_t;
        /// <summary>
        /// Stores fields with tags this contract does not declare; protobuf-net reaches it through
        /// GetExtensionObject and writes its contents back out on serialization.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
        [ProtoMember(1, IsRequired = true, Name=@"club_id", DataFormat = DataFormat.TwosComplement)]
        public int club_id
        {
            get { return _club_id; }
            set { _club_id = value; }
        }

        /// <summary>
        /// club_name is required and has no initializer, so a new instance holds null here until a
        /// value is assigned.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"club_name", DataFormat = DataFormat.Default)]
        public string club_name
        {
            get { return _club_name; }
            set { _club_name = value; }
        }

        [ProtoMember(3, IsRequired = true, Name=@"club_icon", DataFormat = DataFormat.TwosComplement)]
        public int club_icon
        {
            get { return _club_icon; }
            set { _club_icon = value; }
        }

        [ProtoMember(4, IsRequired = true, Name=@"club_city", DataFormat = DataFormat.TwosComplement)]
        public int club_city
        {
            get { return _club_city; }
            set { _club_city = value; }
        }

        [ProtoMember(5, IsRequired = true, Name=@"founder_id", DataFormat = DataFormat.TwosComplement)]
        public int founder_id
        {
            get { return _founder_id; }
            set { _founder_id = value; }
        }

        [ProtoMember(6, IsRequired = true, Name=@"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        [ProtoMember(7, IsRequired = true, Name=@"club_lvl", DataFormat = DataFormat.TwosComplement)]
        public int club_lvl
        {
            get { return _club_lvl; }
            set { _club_lvl = value; }
        }

        [ProtoMember(8, IsRequired = true, Name=@"expire_date", DataFormat = DataFormat.TwosComplement)]
        public int expire_date
        {
            get { return _expire_date; }
            set { _expire_date = value; }
        }

        [ProtoMember(9, IsRequired = true, Name=@"create_time", DataFormat = DataFormat.TwosComplement)]
        public int create_time
        {
            get { return _create_time; }
            set { _create_time = value; }
        }

        [ProtoMember(10, IsRequired = true, Name=@"achi_switch", DataFormat = DataFormat.TwosComplement)]
        public int achi_switch
        {
            get { return _achi_switch; }
            set { _achi_switch = value; }
        }

        [ProtoMember(11, IsRequired = true, Name=@"create_switch", DataFormat = DataFormat.TwosComplement)]
        public int create_switch
        {
            get { return _create_switch; }
            set { _create_switch = value; }
        }

        [ProtoMember(12, IsRequired = true, Name=@"fund_num", DataFormat = DataFormat.TwosComplement)]
        public int fund_num
        {
            get { return _fund_num; }
            set { _fund_num = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string intro
        {
            get { return _intro; }
            set { _intro = value; }
        }

        /// <summary>
        /// A bool with DataFormat.Default encodes as a varint 0 or 1, so a true is_close takes two
        /// bytes: the one-byte key for tag 14 and the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"is_close", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_close
        {
            get { return _is_close; }
            set { _is_close = value; }
        }

        /// <summary>
        /// limits is an optional int, so zero is dropped from the output, and any other value,
        /// including a negative one, is sent as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"limits", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int limits
        {
            get { return _limits; }
            set { _limits = value; }
        }

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"expire_ban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int expire_ban
        {
            get { return _expire_ban; }
            set { _expire_ban = value; }
        }

        /// <summary>
        /// modify_t sits at tag 17, whose key is 136 and therefore two bytes, so a nonzero value
        /// costs at least three bytes, while 0 is omitted entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"modify_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int modify_t
        {
            get { return _modify_t; }
            set { _modify_t = value; }
        }
  }
}
