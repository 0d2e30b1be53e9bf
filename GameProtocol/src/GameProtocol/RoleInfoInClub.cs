/*
 * Carries one member-style record as a protobuf message in which only role_id, character and
 * join_t are required. The other thirteen fields are optional and are skipped on write whenever
 * they equal their declared defaults. Declaration order differs from tag order: nickname is
 * declared second but tagged 4, which has no effect on the wire because fields are keyed by tag.
 * Strings start empty rather than null, and sex starts as true, so a fresh object's defaults agree
 * with what a reader assumes when a tag is absent.
 */
using System;
using ProtoBuf;

namespace GameProtocol
{
	  /// <summary>
	  /// 俱乐部成员信息
	  /// </summary>
    [ProtoContract(Name = @"RoleInfoInClub")]
    [Serializable]
    public class RoleInfoInClub : IExtensible
    {
        private int _role_id;
        /// <summary>
        /// Each optional string here starts as string.Empty to match its DefaultValue(""), so a
        /// message that omits nickname, role_name or desc yields "" rather than null.
        /// </summary>
        private string _nickname = string.Empty;
        /// <summary>
        /// character is required (tag 2), so its value is written on every serialization, even when
        /// it equals the enum's default.
        /// </summary>
        private MemberCharacter _character;
        private int _join_t;
        private int _last_chat_t;
        private string _role_name = string.Empty;
        private int _icon_id;
        private int _role_city;
        private string _desc = string.Empty;
        /// <summary>
        /// sex starts as true to mirror DefaultValue(true), so only false is written, an absent tag
        /// 10 reads back as true, and a sender's true looks identical to a sender that never set
        /// sex.
        /// </summary>
        private bool _sex = true;
        private int _last_login_t;
        private int _gold;
        private int _vip;
        private int _achis;
        private int _hands;
        private int _exts;
        /// <summary>
        /// Collects fields whose tags lie outside this contract, so they are preserved when the
        /// object is written again.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
        [ProtoMember(1, IsRequired = true, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
        public int role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// Tag 4 is declared ahead of tags 2 and 3, and changing this number or reusing 4 for
        /// another field would break reading of existing payloads.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }

        [ProtoMember(2, IsRequired = true, Name=@"character", DataFormat = DataFormat.TwosComplement)]
        public MemberCharacter character
        {
            get { return _character; }
            set { _character = value; }
        }

        [ProtoMember(3, IsRequired = true, Name=@"join_t", DataFormat = DataFormat.TwosComplement)]
        public int join_t
        {
            get { return _join_t; }
            set { _join_t = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"last_chat_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int last_chat_t
        {
            get { return _last_chat_t; }
            set { _last_chat_t = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string role_name
        {
            get { return _role_name; }
            set { _role_name = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int icon_id
        {
            get { return _icon_id; }
            set { _icon_id = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"role_city", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int role_city
        {
            get { return _role_city; }
            set { _role_city = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        /// <summary>
        /// DataFormat.Default on a bool writes a one-byte varint, 0 or 1, after the one-byte key
        /// for tag 10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"last_login_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int last_login_t
        {
            get { return _last_login_t; }
            set { _last_login_t = value; }
        }

        /// <summary>
        /// gold, like the other optional ints, is omitted when 0 and otherwise written as a plain
        /// varint; a value of 300, for example, takes two bytes after its key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int vip
        {
            get { return _vip; }
            set { _vip = value; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"achis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int achis
        {
            get { return _achis; }
            set { _achis = value; }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"hands", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int hands
        {
            get { return _hands; }
            set { _hands = value; }
        }

        /// <summary>
        /// exts at tag 16 needs a two-byte key because 16 shifted left three bits is 128, so any
        /// nonzero value costs at least three bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"exts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int exts
        {
            get { return _exts; }
            set { _exts = value; }
        }
  }
}
