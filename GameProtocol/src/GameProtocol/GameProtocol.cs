/*
 * Declares protobuf-net message contracts for requests, responses and pushes about deals,
 * discovery listings of running and ended rooms, and game and history records. Each class pairs
 * private backing fields with properties whose ProtoMember tag, not the property name or
 * declaration order, fixes the wire layout, so tags must stay the same on both ends. Required
 * scalars are written even when zero. Optional members marked with DefaultValue are skipped when
 * they equal that value, and on read they keep their field initializer. Repeated members are
 * readonly lists that the deserializer fills through the getter, and every class implements
 * IExtensible so fields this side does not know are kept and written back.
 */
namespace GameProtocol {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Message carrying a DealEnum kind, a list of card values and two optional integers; the
    /// [Serializable] attribute also allows .NET runtime serialization besides the protobuf
    /// contract.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="Deal")]
    public class Deal : IExtensible {
        
        /// <summary>
        /// Backing field for the required tag 1; a fresh instance holds the enum's zero value until
        /// set.
        /// </summary>
        private DealEnum _type;
        
        /// <summary>
        /// Created once and never replaced, so callers and the deserializer add to this same list;
        /// there is no setter to swap it out.
        /// </summary>
        private readonly List<int> _card = new List<int>();
        
        private int _time;
        
        private int _req_role_id;
        
        private IExtension extensionObject;
        
        /// <summary>
        /// IsRequired=true makes protobuf-net write this tag even when the value is the enum's zero
        /// member. TwosComplement gives plain varint encoding of the underlying integer.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public DealEnum type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        /// <summary>
        /// Repeated field without IsPacked, so each card is written as its own tag-2 varint. For
        /// example, three cards produce three key/value pairs rather than one length-prefixed
        /// block. Deserializing into an existing instance appends to the list instead of clearing
        /// it.
        /// </summary>
        [ProtoMember(2, Name="card", DataFormat=DataFormat.TwosComplement)]
        public List<int> card {
            get {
                return this._card;
            }
        }
        
        /// <summary>
        /// Optional with default 0: a time of 0 is not written at all, and a reader that finds no
        /// tag 3 leaves the field at 0. A sender cannot tell a missing value apart from a real 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoMember(3, IsRequired=false, Name="time", DataFormat=DataFormat.TwosComplement)]
        public int time {
            get {
                return this._time;
            }
            set {
                this._time = value;
            }
        }
        
        /// <summary>
        /// Same optional rule as time: 0 is omitted on the wire and read back as 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoMember(4, IsRequired=false, Name="req_role_id", DataFormat=DataFormat.TwosComplement)]
        public int req_role_id {
            get {
                return this._req_role_id;
            }
            set {
                this._req_role_id = value;
            }
        }
        
        /// <summary>
        /// Hands protobuf-net the storage for fields it does not recognise; the extension object
        /// stays null until a caller or the deserializer asks with createIfMissing set to true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Listing entry for a room still in play, with required room, invitation, name, timing and
    /// seat counts followed by optional builder, club and game-type details.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="Discover_Runing")]
    public class Discover_Runing : IExtensible {
        
        private int _room_id;
        
        private int _invitation;
        
        /// <summary>
        /// Unlike the optional strings below, this starts as null rather than empty, so a new
        /// instance has no name until one is assigned.
        /// </summary>
        private string _name;
        
        private int _sb;
        
        private int _bb;
        
        private int _begin_t;
        
        private int _end_t;
        
        private int _pos_num;
        
        private int _sitdow_num;
        
        private int _builder_id;
        
        /// <summary>
        /// Initialised to string.Empty to match its DefaultValue of "", so an empty name is omitted
        /// on write and an instance read without tag 11 still holds "" rather than null.
        /// </summary>
        private string _builder_name = string.Empty;
        
        private int _club_id;
        
        private string _club_name = string.Empty;
        
        private int _builder_icon;
        
        private int _club_icon;
        
        private GameType _game_type;
        
        private int _build_t;
        
        private IExtension extensionObject;
        
        /// <summary>
        /// Required tags 1 through 9 are written even when their value is 0. Because TwosComplement
        /// is used, a negative id would cost ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="room_id", DataFormat=DataFormat.TwosComplement)]
        public int room_id {
            get {
                return this._room_id;
            }
            set {
                this._room_id = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="invitation", DataFormat=DataFormat.TwosComplement)]
        public int invitation {
            get {
                return this._invitation;
            }
            set {
                this._invitation = value;
            }
        }
        
        [ProtoMember(3, IsRequired=true, Name="name", DataFormat=DataFormat.Default)]
        public string name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
        
        /// <summary>
        /// sb and bb are separate required integers at tags 4 and 5; nothing in this class ties one
        /// to the other.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="sb", DataFormat=DataFormat.TwosComplement)]
        public int sb {
            get {
                return this._sb;
            }
            set {
                this._sb = value;
            }
        }
        
        [ProtoMember(5, IsRequired=true, Name="bb", DataFormat=DataFormat.TwosComplement)]
        public int bb {
            get {
                return this._bb;
            }
            set {
                this._bb = value;
            }
        }
        
        [ProtoMember(6, IsRequired=true, Name="begin_t", DataFormat=DataFormat.TwosComplement)]
        public int begin_t {
            get {
                return this._begin_t;
            }
            set {
                this._begin_t = value;
            }
        }
        
        [ProtoMember(7, IsRequired=true, Name="end_t", DataFormat=DataFormat.TwosComplement)]
        public int end_t {
            get {
                return this._end_t;
            }
            set {
                this._end_t = value;
            }
        }
        
        /// <summary>
        /// pos_num and sitdow_num are independent required counts; the contract does not check that
        /// one stays within the other.
        /// </summary>
        [ProtoMember(8, IsRequired=true, Name="pos_num", DataFormat=DataFormat.TwosComplement)]
        public int pos_num {
            get {
                return this._pos_num;
            }
            set {
                this._pos_num = value;
            }
        }
        
        [ProtoMember(9, IsRequired=true, Name="sitdow_num", DataFormat=DataFormat.TwosComplement)]
        public int sitdow_num {
            get {
                return this._sitdow_num;
            }
            set {
                this._sitdow_num = value;
            }
        }
        
        /// <summary>
        /// Optional from tag 10 onward: each of these integers is dropped from the output when it
        /// equals 0, which keeps entries without builder or club details short.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoMember(10, IsRequired=false, Name="builder_id", DataFormat=DataFormat.TwosComplement)]
        public int builder_id {
            get {
                return this._builder_id;
            }
            set {
                this._builder_id = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoMember(11, IsRequired=false, Name="builder_name", DataFormat=DataFormat.Default)]
        public string builder_name {
            get {
                return this._builder_name;
            }
            set {
                this._builder_name = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoMember(12, IsRequired=false, Name="club_id", DataFormat=DataFormat.TwosComplement)]
        public int club_id {
            get {
                return this._club_id;
            }
            set {
                this._club_id = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoMember(13, IsRequired=false, Name="club_name", DataFormat=DataFormat.Default)]
        public string club_name {
            get {
                return this._club_name;
            }
            set {
                this._club_name = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoMember(14, IsRequired=false, Name="builder_icon", DataFormat=DataFormat.TwosComplement)]
        public int builder_icon {
            get {
                return this._builder_icon;
            }
            set {
                this._builder_icon = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoMember(15, IsRequired=false, Name="club_icon", DataFormat=DataFormat.TwosComplement)]
        public int club_icon {
            get {
                return this._club_icon;
            }
            set {
                this._club_icon = value;
            }
        }
        
        /// <summary>
        /// Skipped on write when equal to GT_HOLDEM. When tag 16 is absent on read, the field keeps
        /// whatever the constructor left, which is the enum's zero value.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(GameType.GT_HOLDEM)]
        [ProtoMember(16, IsRequired=false, Name="game_type", DataFormat=DataFormat.TwosComplement)]
        public GameType game_type {
            get {
                return this._game_type;
            }
            set {
                this._game_type = value;
            }
        }
        
        /// <summary>
        /// Tags 16 and 17 need a two-byte key, because the key is the tag shifted left by three
        /// plus the wire type. For tag 17 as a varint that gives 136, which exceeds 127 and so
        /// spills into a second byte, while tags 1 to 15 fit in one.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoMember(17, IsRequired=false, Name="build_t", DataFormat=DataFormat.TwosComplement)]
        public int build_t {
            get {
                return this._build_t;
            }
            set {
                this._build_t = value;
            }
        }
        
        /// <summary>
        /// Same lazy extension storage as in Deal, kept per instance so unknown fields survive a
        /// read and re-write.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Listing entry for a finished game, keyed by a 64-bit game id instead of a room id, carrying
    /// a subset of Discover_Runing's fields under its own tag numbers.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="Discover_End")]
    public class Discover_End : IExtensible {
        
        /// <summary>
        /// A long rather than the int used for room ids elsewhere, so values above 2,147,483,647
        /// fit.
        /// </summary>
        private long _game_id;
        
        private string _name;
        
        private int _sb;
        
        private int _bb;
        
        private int _begin_t;
        
        private int _end_t;
        
        private string _builder_name = string.Empty;
        
        private string _club_name = string.Empty;
        
        private int _builder_icon;
        
        private int _club_icon;
        
        private GameType _game_type;
        
        private IExtension extensionObject;
        
        /// <summary>
        /// Encoded as a varint. For example, 300 takes two bytes, while any negative id takes ten
        /// because TwosComplement does not zigzag.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="game_id", DataFormat=DataFormat.TwosComplement)]
        public long game_id {
            get {
                return this._game_id;
            }
            set {
                this._game_id = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="name", DataFormat=DataFormat.Default)]
        public string name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
        
        [ProtoMember(3, IsRequired=true, Name="sb", DataFormat=DataFormat.TwosComplement)]
        public int sb {
            get {
                return this._sb;
            }
            set {
                this._sb = value;
            }
        }
        
        [ProtoMember(4, IsRequired=true, Name="bb", DataFormat=DataFormat.TwosComplement)]
        public int bb {
            get {
                return this._bb;
            }
            set {
                this._bb = value;
            }
        }
        
        [ProtoMember(5, IsRequired=true, Name="begin_t", DataFormat=DataFormat.TwosComplement)]
        public int begin_t {
            get {
                return this._begin_t;
            }
            set {
                this._begin_t = value;
            }
        }
        
        [ProtoMember(6, IsRequired=true, Name="end_t", DataFormat=DataFormat.TwosComplement)]
        public int end_t {
            get {
                return this._end_t;
            }
            set {
                this._end_t = value;
            }
        }
        
        /// <summary>
        /// Tags here are numbered for this message alone. builder_name is 7 in this class but 11 in
        /// Discover_Runing, so fields cannot be copied between the two by tag.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoMember(7, IsRequired=false, Name="builder_name", DataFormat=DataFormat.Default)]
        public string builder_name {
            get {
                return this._builder_name;
            }
            set {
                this._builder_name = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoMember(8, IsRequired=false, Name="club_name", DataFormat=DataFormat.Default)]
        public string club_name {
            get {
                return this._club_name;
            }
            set {
                this._club_name = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoMember(9, IsRequired=false, Name="builder_icon", DataFormat=DataFormat.TwosComplement)]
        public int builder_icon {
            get {
                return this._builder_icon;
            }
            set {
                this._builder_icon = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoMember(10, IsRequired=false, Name="club_icon", DataFormat=DataFormat.TwosComplement)]
        public int club_icon {
            get {
                return this._club_icon;
            }
            set {
                this._club_icon = value;
            }
        }
        
        /// <summary>
        /// Tag 11 here holds the game type; as in Discover_Runing, a GT_HOLDEM value is left off
        /// the wire.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(GameType.GT_HOLDEM)]
        [ProtoMember(11, IsRequired=false, Name="game_type", DataFormat=DataFormat.TwosComplement)]
        public GameType game_type {
            get {
                return this._game_type;
            }
            set {
                this._game_type = value;
            }
        }
        
        /// <summary>
        /// Stores unknown fields for this entry so a newer sender's extra tags are not lost on
        /// re-serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Request naming one game by its 64-bit id together with a MatchType, both required.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="GetGameRecord_Req")]
    public class GetGameRecord_Req : IExtensible {
        
        private long _game_id;
        
        private MatchType _type;
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="game_id", DataFormat=DataFormat.TwosComplement)]
        public long game_id {
            get {
                return this._game_id;
            }
            set {
                this._game_id = value;
            }
        }
        
        /// <summary>
        /// Written even when it is the MatchType zero member, so the receiver always finds tag 2.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public MatchType type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Response with a required integer code and MatchType, plus two optional record slots of
    /// different types, RoomRecord and MatchRecord.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="GetGameRecord_Res")]
    public class GetGameRecord_Res : IExtensible {
        
        /// <summary>
        /// Backing for the required code; this contract puts no range on it.
        /// </summary>
        private int _code;
        
        private MatchType _type;
        
        private RoomRecord _record;
        
        private MatchRecord _record_m;
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public int code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public MatchType type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        /// <summary>
        /// A null record is simply not written, and a reader that sees no tag 3 leaves it null.
        /// Code reading this must handle null before dereferencing it.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [ProtoMember(3, IsRequired=false, Name="record", DataFormat=DataFormat.Default)]
        public RoomRecord record {
            get {
                return this._record;
            }
            set {
                this._record = value;
            }
        }
        
        /// <summary>
        /// Same null handling as record. Both slots are independent, so a message may carry either,
        /// both or neither.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [ProtoMember(4, IsRequired=false, Name="record_m", DataFormat=DataFormat.Default)]
        public MatchRecord record_m {
            get {
                return this._record_m;
            }
            set {
                this._record_m = value;
            }
        }
        
        /// <summary>
        /// Unknown tags from the peer are parked in this extension object.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Request with no fields of its own; serialized it is zero bytes unless extension data was
    /// attached.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="GetDiscoverRuning_Req")]
    public class GetDiscoverRuning_Req : IExtensible {
        
        private IExtension extensionObject;
        
        /// <summary>
        /// Even with no declared members, extension storage lets unknown tags round-trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Response holding two repeated lists, one of Discover_Runing and one of Discover_Match
    /// entries, with no status code.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="GetDiscoverRuning_Res")]
    public class GetDiscoverRuning_Res : IExtensible {
        
        /// <summary>
        /// Both lists start empty and are never replaced, so an empty list is written as no tag at
        /// all and read back as an empty list, not null.
        /// </summary>
        private readonly List<Discover_Runing> _info = new List<Discover_Runing>();
        
        private readonly List<Discover_Match> _info_m = new List<Discover_Match>();
        
        private IExtension extensionObject;
        
        /// <summary>
        /// Each Discover_Runing is written as a length-prefixed embedded message under tag 1, one
        /// per element, in list order.
        /// </summary>
        [ProtoMember(1, Name="info", DataFormat=DataFormat.Default)]
        public List<Discover_Runing> info {
            get {
                return this._info;
            }
        }
        
        /// <summary>
        /// Tag 2 entries are read into this separate list; element order from the wire is kept.
        /// </summary>
        [ProtoMember(2, Name="info_m", DataFormat=DataFormat.Default)]
        public List<Discover_Match> info_m {
            get {
                return this._info_m;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Pushed message with two lists, one of running entries and one of ended entries, so a single
    /// message can add to both.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="PushDiscover")]
    public class PushDiscover : IExtensible {
        
        /// <summary>
        /// Readonly like the other repeated members; merging another PushDiscover into the same
        /// instance appends rather than replaces.
        /// </summary>
        private readonly List<Discover_Runing> _info_runing = new List<Discover_Runing>();
        
        private readonly List<Discover_End> _info_end = new List<Discover_End>();
        
        private IExtension extensionObject;
        
        [ProtoMember(1, Name="info_runing", DataFormat=DataFormat.Default)]
        public List<Discover_Runing> info_runing {
            get {
                return this._info_runing;
            }
        }
        
        /// <summary>
        /// Tag 2 carries Discover_End entries, each a length-prefixed sub-message.
        /// </summary>
        [ProtoMember(2, Name="info_end", DataFormat=DataFormat.Default)]
        public List<Discover_End> info_end {
            get {
                return this._info_end;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Request scoped to one club by a required integer id.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="GetGameInClubRuning_Req")]
    public class GetGameInClubRuning_Req : IExtensible {
        
        private int _club_id;
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="club_id", DataFormat=DataFormat.TwosComplement)]
        public int club_id {
            get {
                return this._club_id;
            }
            set {
                this._club_id = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Response with a required code, an optional club id and two lists of running entries and
    /// Discover_Match entries.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="GetGameInClubRuning_Res")]
    public class GetGameInClubRuning_Res : IExtensible {
        
        private int _code;
        
        private readonly List<Discover_Runing> _info_runing = new List<Discover_Runing>();
        
        /// <summary>
        /// Declared after _info_runing but carries tag 2, since protobuf-net orders fields on the
        /// wire by tag, not by field declaration.
        /// </summary>
        private int _club_id;
        
        private readonly List<Discover_Match> _info_m = new List<Discover_Match>();
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public int code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        /// <summary>
        /// Optional here although the request marks its club_id required, so a club id of 0 is left
        /// off and reads back as 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoMember(2, IsRequired=false, Name="club_id", DataFormat=DataFormat.TwosComplement)]
        public int club_id {
            get {
                return this._club_id;
            }
            set {
                this._club_id = value;
            }
        }
        
        /// <summary>
        /// Repeated Discover_Runing entries under tag 3; an empty list writes nothing.
        /// </summary>
        [ProtoMember(3, Name="info_runing", DataFormat=DataFormat.Default)]
        public List<Discover_Runing> info_runing {
            get {
                return this._info_runing;
            }
        }
        
        [ProtoMember(4, Name="info_m", DataFormat=DataFormat.Default)]
        public List<Discover_Match> info_m {
            get {
                return this._info_m;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Request carrying only a required MatchType.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="GetHistoryRecord_Req")]
    public class GetHistoryRecord_Req : IExtensible {
        
        private MatchType _type;
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public MatchType type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Response with required code and type followed by two repeated lists, one of HistoryRecord
    /// and one of HistoryRecord_Match.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="GetHistoryRecord_Res")]
    public class GetHistoryRecord_Res : IExtensible {
        
        private int _code;
        
        private readonly List<HistoryRecord> _record = new List<HistoryRecord>();
        
        private readonly List<HistoryRecord_Match> _record_m = new List<HistoryRecord_Match>();
        
        private MatchType _type;
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public int code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        /// <summary>
        /// The required scalars take tags 1 and 2 and the lists 3 and 4, so all scalars come before
        /// any list entries on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public MatchType type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        /// <summary>
        /// HistoryRecord entries, each written as its own embedded message under tag 3.
        /// </summary>
        [ProtoMember(3, Name="record", DataFormat=DataFormat.Default)]
        public List<HistoryRecord> record {
            get {
                return this._record;
            }
        }
        
        /// <summary>
        /// HistoryRecord_Match entries under tag 4, kept separate from record so the two element
        /// types never mix in one list.
        /// </summary>
        [ProtoMember(4, Name="record_m", DataFormat=DataFormat.Default)]
        public List<HistoryRecord_Match> record_m {
            get {
                return this._record_m;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Request for one club's history, with a required club id and MatchType.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="GetClubHistoryRecord_Req")]
    public class GetClubHistoryRecord_Req : IExtensible {
        
        private int _club_id;
        
        private MatchType _type;
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="club_id", DataFormat=DataFormat.TwosComplement)]
        public int club_id {
            get {
                return this._club_id;
            }
            set {
                this._club_id = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public MatchType type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Club counterpart of GetHistoryRecord_Res: its list holds HistoryRecord_InClub, and it adds a
    /// required club id.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="GetClubHistoryRecord_Res")]
    public class GetClubHistoryRecord_Res : IExtensible {
        
        private int _code;
        
        private int _club_id;
        
        private readonly List<HistoryRecord_InClub> _record = new List<HistoryRecord_InClub>();
        
        private readonly List<HistoryRecord_Match> _record_m = new List<HistoryRecord_Match>();
        
        private MatchType _type;
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public int code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        /// <summary>
        /// Required here, unlike in GetGameInClubRuning_Res, so tag 2 is written even when the id
        /// is 0.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="club_id", DataFormat=DataFormat.TwosComplement)]
        public int club_id {
            get {
                return this._club_id;
            }
            set {
                this._club_id = value;
            }
        }
        
        [ProtoMember(3, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public MatchType type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        /// <summary>
        /// HistoryRecord_InClub entries under tag 4, each written as an embedded message.
        /// </summary>
        [ProtoMember(4, Name="record", DataFormat=DataFormat.Default)]
        public List<HistoryRecord_InClub> record {
            get {
                return this._record;
            }
        }
        
        /// <summary>
        /// Uses the same HistoryRecord_Match element type as GetHistoryRecord_Res but at tag 5,
        /// since tags 1 to 3 are taken by the scalars.
        /// </summary>
        [ProtoMember(5, Name="record_m", DataFormat=DataFormat.Default)]
        public List<HistoryRecord_Match> record_m {
            get {
                return this._record_m;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Request with one required MatchType and nothing else.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="GetRoleHistoryRecordGeneral_Req")]
    public class GetRoleHistoryRecordGeneral_Req : IExtensible {
        
        private MatchType _type;
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public MatchType type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Response with required code and type plus two lists, RoleRecordGeneral and
    /// RoleRecordGeneral_SNG.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="GetRoleHistoryRecordGeneral_Res")]
    public class GetRoleHistoryRecordGeneral_Res : IExtensible {
        
        private int _code;
        
        private readonly List<RoleRecordGeneral> _info = new List<RoleRecordGeneral>();
        
        /// <summary>
        /// Starts empty and is never reassigned; a sender fills it by calling Add on the getter's
        /// list.
        /// </summary>
        private readonly List<RoleRecordGeneral_SNG> _info_sng = new List<RoleRecordGeneral_SNG>();
        
        private MatchType _type;
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public int code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public MatchType type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        /// <summary>
        /// RoleRecordGeneral entries under tag 3, in the order they were added.
        /// </summary>
        [ProtoMember(3, Name="info", DataFormat=DataFormat.Default)]
        public List<RoleRecordGeneral> info {
            get {
                return this._info;
            }
        }
        
        /// <summary>
        /// RoleRecordGeneral_SNG entries under tag 4; a reader gets an empty list, not null, when
        /// none were sent.
        /// </summary>
        [ProtoMember(4, Name="info_sng", DataFormat=DataFormat.Default)]
        public List<RoleRecordGeneral_SNG> info_sng {
            get {
                return this._info_sng;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Request for one club's aggregate records, requiring both club id and MatchType.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="GetClubHistoryRecordGeneral_Req")]
    public class GetClubHistoryRecordGeneral_Req : IExtensible {
        
        private int _club_id;
        
        private MatchType _type;
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="club_id", DataFormat=DataFormat.TwosComplement)]
        public int club_id {
            get {
                return this._club_id;
            }
            set {
                this._club_id = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public MatchType type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Club version of GetRoleHistoryRecordGeneral_Res: it adds a required club id and shifts both
    /// lists to tags 4 and 5.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="GetClubHistoryRecordGeneral_Res")]
    public class GetClubHistoryRecordGeneral_Res : IExtensible {
        
        private int _code;
        
        private readonly List<ClubRecordGeneral> _info = new List<ClubRecordGeneral>();
        
        private int _club_id;
        
        /// <summary>
        /// Readonly like _info, so deserializing into a reused instance accumulates entries from
        /// earlier reads.
        /// </summary>
        private readonly List<ClubRecordGeneral_SNG> _info_sng = new List<ClubRecordGeneral_SNG>();

        private MatchType _type;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public int code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="club_id", DataFormat=DataFormat.TwosComplement)]
        public int club_id {
            get {
                return this._club_id;
            }
            set {
                this._club_id = value;
            }
        }

        /// <summary>
        /// Tag 3 here, while the role-level response puts type at tag 2, so the two responses are
        /// not wire-compatible with each other.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public MatchType type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        /// <summary>
        /// ClubRecordGeneral entries, each a length-prefixed sub-message under tag 4.
        /// </summary>
        [ProtoMember(4, Name="info", DataFormat=DataFormat.Default)]
        public List<ClubRecordGeneral> info {
            get {
                return this._info;
            }
        }
        
        /// <summary>
        /// ClubRecordGeneral_SNG entries under tag 5; nothing is written for this tag when the list
        /// is empty.
        /// </summary>
        [ProtoMember(5, Name="info_sng", DataFormat=DataFormat.Default)]
        public List<ClubRecordGeneral_SNG> info_sng {
            get {
                return this._info_sng;
            }
        }

        /// <summary>
        /// Lazily created extension storage, so unknown tags sent by a peer are written back out
        /// rather than dropped.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
