/*
 * Carries one record of descriptive values as a protobuf message. Thirteen required fields, tags 1
 * to 13, are written on every serialization. Three optional ones, tags 14 to 16, are written only
 * when they differ from their declared defaults. Strings use protobuf's length-prefixed encoding
 * and integers use plain varints. Nothing here computes or checks values: protobuf-net fills the
 * properties on read and walks them on write, keeping unknown tags aside in the extension object.
 */
using System;
using ProtoBuf;

namespace GameProtocol
{
	  /// <summary>
	  /// 俱乐部基础信息
	  /// </summary>
    [ProtoContract(Name = @"ClubBaseInfo")]
    [Serializable]
    public class ClubBaseInfo : IExtensible
    {
        private int _club_id;
        /// <summary>
        /// The required strings club_name and founder_name have no initializer, so they are null on
        /// a new instance until assigned, unlike intro.
        /// </summary>
        private string _club_name;
        private int _club_icon;
        private int _club_city;
        private int _founder_id;
        private string _founder_name;
        private int _founder_icon;
        private int _num;
        private int _club_lvl;
        private int _expire_date;
        private int _create_time;
        private int _create_switch;
        private int _fund_num;
        /// <summary>
        /// Initialized to the empty string to match DefaultValue("") on intro, so an untouched
        /// instance skips tag 14, and a message lacking tag 14 leaves intro as "" rather than null.
        /// </summary>
        private string _intro = string.Empty;
        private int _achi_switch;
        private int _expire_ban;
        /// <summary>
        /// Holds any fields read with tags outside 1 to 16, so they survive a read-then-write
        /// cycle.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
        /// <summary>
        /// Tag numbers, not property names or declaration order, identify each field on the wire,
        /// so properties may be renamed but numbers must stay fixed.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"club_id", DataFormat = DataFormat.TwosComplement)]
        public int club_id
        {
            get { return _club_id; }
            set { _club_id = value; }
        }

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

        [ProtoMember(6, IsRequired = true, Name=@"founder_name", DataFormat = DataFormat.Default)]
        public string founder_name
        {
            get { return _founder_name; }
            set { _founder_name = value; }
        }

        [ProtoMember(7, IsRequired = true, Name=@"founder_icon", DataFormat = DataFormat.TwosComplement)]
        public int founder_icon
        {
            get { return _founder_icon; }
            set { _founder_icon = value; }
        }

        [ProtoMember(8, IsRequired = true, Name=@"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        [ProtoMember(9, IsRequired = true, Name=@"club_lvl", DataFormat = DataFormat.TwosComplement)]
        public int club_lvl
        {
            get { return _club_lvl; }
            set { _club_lvl = value; }
        }

        [ProtoMember(10, IsRequired = true, Name=@"expire_date", DataFormat = DataFormat.TwosComplement)]
        public int expire_date
        {
            get { return _expire_date; }
            set { _expire_date = value; }
        }

        /// <summary>
        /// The setter stores any int without checks, including negatives, and each negative takes
        /// ten bytes as a plain varint.
        /// </summary>
        [ProtoMember(11, IsRequired = true, Name=@"create_time", DataFormat = DataFormat.TwosComplement)]
        public int create_time
        {
            get { return _create_time; }
            set { _create_time = value; }
        }

        [ProtoMember(12, IsRequired = true, Name=@"create_switch", DataFormat = DataFormat.TwosComplement)]
        public int create_switch
        {
            get { return _create_switch; }
            set { _create_switch = value; }
        }

        [ProtoMember(13, IsRequired = true, Name=@"fund_num", DataFormat = DataFormat.TwosComplement)]
        public int fund_num
        {
            get { return _fund_num; }
            set { _fund_num = value; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string intro
        {
            get { return _intro; }
            set { _intro = value; }
        }

        /// <summary>
        /// Optional with default 0, so only a nonzero achi_switch is sent, and a receiver sees 0
        /// both for an explicit 0 and for a sender that never set it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"achi_switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int achi_switch
        {
            get { return _achi_switch; }
            set { _achi_switch = value; }
        }

        /// <summary>
        /// Tag 16 needs a two-byte key, since 16 shifted left by 3 is 128, so a nonzero expire_ban
        /// such as 1 costs three bytes while 0 costs none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"expire_ban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int expire_ban
        {
            get { return _expire_ban; }
            set { _expire_ban = value; }
        }
  }
}
