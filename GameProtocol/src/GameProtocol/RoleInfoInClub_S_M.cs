/*
 * Holds a member record keyed by both club_id and role_id, tags 1 and 2, along with character and
 * join_t. These four are required and written every time, while six optional fields go out only
 * when nonzero or non-empty. Its tags are shifted by one from RoleInfoInClub, where role_id is tag
 * 1, so the two message types cannot read each other's bytes. protobuf-net fills and walks the
 * properties, and unknown tags land in the extension object.
 */
using System;
using ProtoBuf;

namespace GameProtocol
{
	  /// <summary>
	  /// 俱乐部成员信息
	  /// </summary>
    [ProtoContract(Name = @"RoleInfoInClub_S_M")]
    [Serializable]
    public class RoleInfoInClub_S_M : IExtensible
    {
        private int _club_id;
        private int _role_id;
        /// <summary>
        /// Initialized to the empty string to match the declared default, so nickname never starts
        /// as null, and an absent tag 5 also yields "".
        /// </summary>
        private string _nickname = string.Empty;
        private MemberCharacter _character;
        private int _join_t;
        private int _last_chat_t;
        private int _his_from_t;
        private int _his_to_t;
        private int _club_game_switch;
        private int _modify_t;
        /// <summary>
        /// protobuf-net keeps any tags this contract lacks here, so they can be written back
        /// unchanged.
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

        [ProtoMember(2, IsRequired = true, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
        public int role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// nickname is declared before character and join_t but tagged 5, and the tag alone
        /// identifies it on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }

        [ProtoMember(3, IsRequired = true, Name=@"character", DataFormat = DataFormat.TwosComplement)]
        public MemberCharacter character
        {
            get { return _character; }
            set { _character = value; }
        }

        [ProtoMember(4, IsRequired = true, Name=@"join_t", DataFormat = DataFormat.TwosComplement)]
        public int join_t
        {
            get { return _join_t; }
            set { _join_t = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"last_chat_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int last_chat_t
        {
            get { return _last_chat_t; }
            set { _last_chat_t = value; }
        }

        /// <summary>
        /// his_from_t and his_to_t are independent optional ints: nothing here checks one against
        /// the other, and either is omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"his_from_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int his_from_t
        {
            get { return _his_from_t; }
            set { _his_from_t = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"his_to_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int his_to_t
        {
            get { return _his_to_t; }
            set { _his_to_t = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"club_game_switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int club_game_switch
        {
            get { return _club_game_switch; }
            set { _club_game_switch = value; }
        }

        /// <summary>
        /// modify_t has the highest tag, 10, whose key still fits in one byte, and a value of 0 is
        /// not sent at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"modify_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int modify_t
        {
            get { return _modify_t; }
            set { _modify_t = value; }
        }
  }
}
