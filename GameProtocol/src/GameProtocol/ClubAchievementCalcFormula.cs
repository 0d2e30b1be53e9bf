/*
 * Holds a set of integer settings that travel as one protobuf message through protobuf-net. The
 * two required fields, bb and sb, are always written. The nine optional counters are left off the
 * wire whenever they equal 0, and they read back as 0 when absent. The class does no arithmetic
 * itself: every property is a plain field accessor with no validation, so any range check belongs
 * to whoever fills or reads it.
 */
using System;
using ProtoBuf;

namespace GameProtocol
{
	  /// <summary>
	  /// 俱乐部成就计算配置模板
	  /// </summary>
    [ProtoContract(Name = @"ClubAchievementCalcFormula")]
    [Serializable]
    public class ClubAchievementCalcFormula : IExtensible
    {
        /// <summary>
        /// Backing fields start at 0, which is also the default each optional field below declares,
        /// so a freshly built instance serializes only tags 1 and 2 until something else is set.
        /// </summary>
        private int _bb;
        private int _sb;
        private int _hands;
        private int _hand_achievements;
        private int _shark_achievements;
        private int _bigfish_achievements;
        private int _tyrant_achievements;
        private int _worker_achievements;
        private int _four_kind_achievements;
        private int _straight_achievements;
        private int _royal_achievements;
        /// <summary>
        /// Keeps fields that arrive with tags this class does not define, so a message from a
        /// schema with more fields can be read and written again without losing them.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// protobuf-net calls this explicit interface implementation, and it creates the extension
        /// store only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative value such as -1 costs ten bytes on
        /// the wire, while a small positive value like 50 costs one.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"bb", DataFormat = DataFormat.TwosComplement)]
        public int bb
        {
            get { return _bb; }
            set { _bb = value; }
        }

        [ProtoMember(2, IsRequired = true, Name=@"sb", DataFormat = DataFormat.TwosComplement)]
        public int sb
        {
            get { return _sb; }
            set { _sb = value; }
        }

        /// <summary>
        /// Because IsRequired is false and DefaultValue is 0, setting hands to 0 produces no bytes;
        /// a reader cannot tell 0 from a missing field, and both end up as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hands", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int hands
        {
            get { return _hands; }
            set { _hands = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hand_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int hand_achievements
        {
            get { return _hand_achievements; }
            set { _hand_achievements = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shark_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int shark_achievements
        {
            get { return _shark_achievements; }
            set { _shark_achievements = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bigfish_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int bigfish_achievements
        {
            get { return _bigfish_achievements; }
            set { _bigfish_achievements = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tyrant_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int tyrant_achievements
        {
            get { return _tyrant_achievements; }
            set { _tyrant_achievements = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"worker_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int worker_achievements
        {
            get { return _worker_achievements; }
            set { _worker_achievements = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"four_kind_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int four_kind_achievements
        {
            get { return _four_kind_achievements; }
            set { _four_kind_achievements = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"straight_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int straight_achievements
        {
            get { return _straight_achievements; }
            set { _straight_achievements = value; }
        }

        /// <summary>
        /// Tag 11 is the highest in this contract, so a new field needs an unused number, and
        /// renumbering an existing one breaks exchange with peers that use the old numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"royal_achievements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int) 0)]
        public int royal_achievements
        {
            get { return _royal_achievements; }
            set { _royal_achievements = value; }
        }
  }
}
