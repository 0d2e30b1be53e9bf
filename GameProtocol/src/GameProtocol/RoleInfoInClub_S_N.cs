/*
 * Carries a member record with the same first five tags as RoleInfoInClub: role_id, character,
 * join_t, nickname and last_chat_t. Tags 6 onward hold different fields, so the two types agree on
 * the wire only up to tag 5. role_id, character and join_t are required and always written, while
 * the eight others are optional and skipped when at their defaults. protobuf-net populates the
 * properties on read and stashes unknown tags in the extension object.
 */
using System;
using ProtoBuf;

namespace GameProtocol
{
	  /// <summary>
	  /// 俱乐部成员信息
	  /// </summary>
    [ProtoContract(Name = @"RoleInfoInClub_S_N")]
    [Serializable]
    public class RoleInfoInClub_S_N : IExtensible
    {
        private int _role_id;
        /// <summary>
        /// Starts as string.Empty so nickname matches its DefaultValue(""), which means an
        /// untouched instance skips tag 4 and a payload without tag 4 reads as "".
        /// </summary>
        private string _nickname = string.Empty;
        private MemberCharacter _character;
        private int _join_t;
        private int _last_chat_t;
        private int _his_from_t;
        private int _his_to_t;
        private int _modify_t;
        private int _achis;
        private int _hands;
        private int _club_game_switch;
        /// <summary>
        /// Holds fields whose tags this contract does not declare, so they are carried through a
        /// read-then-write cycle.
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

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }

        /// <summary>
        /// character is required, so its value is written on every serialization, whether or not it
        /// equals the enum's default.
        /// </summary>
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

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"his_from_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int his_from_t
        {
            get { return _his_from_t; }
            set { _his_from_t = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"his_to_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int his_to_t
        {
            get { return _his_to_t; }
            set { _his_to_t = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"modify_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int modify_t
        {
            get { return _modify_t; }
            set { _modify_t = value; }
        }

        /// <summary>
        /// achis and hands are tagged 9 and 10 here but 14 and 15 in RoleInfoInClub, so copying
        /// between the two types must go property by property rather than through raw bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"achis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int achis
        {
            get { return _achis; }
            set { _achis = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"hands", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int hands
        {
            get { return _hands; }
            set { _hands = value; }
        }

        /// <summary>
        /// club_game_switch is tag 11 here and tag 9 in RoleInfoInClub_S_M, and like the other
        /// optional ints it is omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"club_game_switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int club_game_switch
        {
            get { return _club_game_switch; }
            set { _club_game_switch = value; }
        }
  }
}
