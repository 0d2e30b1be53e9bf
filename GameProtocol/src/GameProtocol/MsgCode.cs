/*
 * Gives every protocol message a fixed integer code, as a protobuf-net enum in which each member
 * carries a ProtoEnum attribute that repeats its C# name and value. The values are seven-digit
 * numbers. Their leading digits sort them into blocks of related names, and most blocks are laid
 * out as _REQ/_RES pairs, often followed by a bare name one step higher. No two members share a
 * value. Declaration order is not strictly ascending, and many numbers inside blocks have no name.
 * The type holds no logic, so its only contract is that each name keeps its number.
 */
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// The contract name equals the C# type name. The underlying type is the default int. The
    /// largest value here, 2083003, is far below int.MaxValue 2147483647, so widening the numbering
    /// scheme has room. default(MsgCode) is 0, which matches no member, so an unset field of this
    /// type reads as the bare number 0 and Enum.IsDefined returns false for it.
    /// </summary>
    [ProtoContract(Name = @"MsgCode")]
    public enum MsgCode
    {

        /// <summary>
        /// The 1101xxx block shows the layout most blocks follow: _REQ on the round thousand
        /// (1101000), _RES one above it (1101001), and a third name two above (1101002). Each
        /// ProtoEnum Name string spells the member exactly and each Value repeats its constant.
        /// When editing a member, change the identifier, the Name string, the Value and the
        /// constant together so they cannot drift apart.
        /// </summary>
        [ProtoEnum(Name = @"CREATE_ROOM_REQ", Value = 1101000)]
        CREATE_ROOM_REQ = 1101000,

        [ProtoEnum(Name = @"CREATE_ROOM_RES", Value = 1101001)]
        CREATE_ROOM_RES = 1101001,

        [ProtoEnum(Name = @"BROAD_CREATE_ROOM", Value = 1101002)]
        BROAD_CREATE_ROOM = 1101002,

        /// <summary>
        /// The 1102xxx block is contiguous from 1102000 to 1102027, but it mixes pairs and triples.
        /// ENTER_ROOM takes three numbers, EXIT_ROOM right after takes only two. The distance from
        /// a _REQ to the next group's _REQ therefore varies between 2 and 3 and cannot be computed.
        /// </summary>
        [ProtoEnum(Name = @"ENTER_ROOM_REQ", Value = 1102000)]
        ENTER_ROOM_REQ = 1102000,

        [ProtoEnum(Name = @"ENTER_ROOM_RES", Value = 1102001)]
        ENTER_ROOM_RES = 1102001,

        [ProtoEnum(Name = @"ENTER_ROOM", Value = 1102002)]
        ENTER_ROOM = 1102002,

        /// <summary>
        /// This pair has no third name. EXIT_ROOM_RES at 1102004 is followed directly by
        /// BUY_JETTONS_REQ at 1102005.
        /// </summary>
        [ProtoEnum(Name = @"EXIT_ROOM_REQ", Value = 1102003)]
        EXIT_ROOM_REQ = 1102003,

        [ProtoEnum(Name = @"EXIT_ROOM_RES", Value = 1102004)]
        EXIT_ROOM_RES = 1102004,

        /// <summary>
        /// A full triple at 1102005–1102007: the bare BUY_JETTONS sits two above its _REQ.
        /// </summary>
        [ProtoEnum(Name = @"BUY_JETTONS_REQ", Value = 1102005)]
        BUY_JETTONS_REQ = 1102005,

        [ProtoEnum(Name = @"BUY_JETTONS_RES", Value = 1102006)]
        BUY_JETTONS_RES = 1102006,

        [ProtoEnum(Name = @"BUY_JETTONS", Value = 1102007)]
        BUY_JETTONS = 1102007,

        /// <summary>
        /// Two pairs in a row, 1102008/1102009 and 1102010/1102011. Their names share the
        /// APPLY_MAX_BUY prefix but their numbers are separate, so matching on a name prefix and
        /// matching on a number range give the same set only while they stay adjacent.
        /// </summary>
        [ProtoEnum(Name = @"APPLY_MAX_BUY_REQ", Value = 1102008)]
        APPLY_MAX_BUY_REQ = 1102008,

        [ProtoEnum(Name = @"APPLY_MAX_BUY_RES", Value = 1102009)]
        APPLY_MAX_BUY_RES = 1102009,

        [ProtoEnum(Name = @"APPLY_MAX_BUY_TO_HOUSEOWNER_REQ", Value = 1102010)]
        APPLY_MAX_BUY_TO_HOUSEOWNER_REQ = 1102010,

        [ProtoEnum(Name = @"APPLY_MAX_BUY_TO_HOUSEOWNER_RES", Value = 1102011)]
        APPLY_MAX_BUY_TO_HOUSEOWNER_RES = 1102011,

        /// <summary>
        /// Triple at 1102012–1102014, then a lone pair for GET_ROOM_BLACKLIST at 1102015/1102016.
        /// The two spell the list part of the name differently (BLACK_LIST and BLACKLIST). Code
        /// that groups codes by name text must allow for both spellings.
        /// </summary>
        [ProtoEnum(Name = @"INSERT_BLACK_LIST_REQ", Value = 1102012)]
        INSERT_BLACK_LIST_REQ = 1102012,

        [ProtoEnum(Name = @"INSERT_BLACK_LIST_RES", Value = 1102013)]
        INSERT_BLACK_LIST_RES = 1102013,

        [ProtoEnum(Name = @"INSERT_BLACK_LIST", Value = 1102014)]
        INSERT_BLACK_LIST = 1102014,

        [ProtoEnum(Name = @"GET_ROOM_BLACKLIST_REQ", Value = 1102015)]
        GET_ROOM_BLACKLIST_REQ = 1102015,

        [ProtoEnum(Name = @"GET_ROOM_BLACKLIST_RES", Value = 1102016)]
        GET_ROOM_BLACKLIST_RES = 1102016,

        /// <summary>
        /// Triple at 1102017–1102019 whose third name drops the _REQ/_RES suffix:
        /// HO_SET_ROLE_MAX_BUY.
        /// </summary>
        [ProtoEnum(Name = @"HO_SET_ROLE_MAX_BUY_REQ", Value = 1102017)]
        HO_SET_ROLE_MAX_BUY_REQ = 1102017,

        [ProtoEnum(Name = @"HO_SET_ROLE_MAX_BUY_RES", Value = 1102018)]
        HO_SET_ROLE_MAX_BUY_RES = 1102018,

        [ProtoEnum(Name = @"HO_SET_ROLE_MAX_BUY", Value = 1102019)]
        HO_SET_ROLE_MAX_BUY = 1102019,

        /// <summary>
        /// Here the third code has a different stem from its pair. GET_ROOMINFO_REQ/RES are
        /// 1102020/1102021, and BROADCAST_ROOMINFO follows at 1102022. The triple layout holds by
        /// number even though the names differ.
        /// </summary>
        [ProtoEnum(Name = @"GET_ROOMINFO_REQ", Value = 1102020)]
        GET_ROOMINFO_REQ = 1102020,

        [ProtoEnum(Name = @"GET_ROOMINFO_RES", Value = 1102021)]
        GET_ROOMINFO_RES = 1102021,

        [ProtoEnum(Name = @"BROADCAST_ROOMINFO", Value = 1102022)]
        BROADCAST_ROOMINFO = 1102022,

        /// <summary>
        /// Pair at 1102023/1102024, then a triple at 1102025–1102027 that closes the contiguous
        /// run. 1102028 through 1102099 carry no name.
        /// </summary>
        [ProtoEnum(Name = @"GET_OTHER_INFO_REQ", Value = 1102023)]
        GET_OTHER_INFO_REQ = 1102023,

        [ProtoEnum(Name = @"GET_OTHER_INFO_RES", Value = 1102024)]
        GET_OTHER_INFO_RES = 1102024,

        [ProtoEnum(Name = @"APPLY_ENTER_ROOM_REQ", Value = 1102025)]
        APPLY_ENTER_ROOM_REQ = 1102025,

        [ProtoEnum(Name = @"APPLY_ENTER_ROOM_RES", Value = 1102026)]
        APPLY_ENTER_ROOM_RES = 1102026,

        [ProtoEnum(Name = @"APPLY_ENTER_ROOM", Value = 1102027)]
        APPLY_ENTER_ROOM = 1102027,

        /// <summary>
        /// Stands alone at 1102100, 73 numbers past the last contiguous code 1102027. A new 1102xxx
        /// code can go anywhere in 1102028–1102099 without colliding.
        /// </summary>
        [ProtoEnum(Name = @"BROADCAST_CLOSE_ROOM_HONOTCLICK", Value = 1102100)]
        BROADCAST_CLOSE_ROOM_HONOTCLICK = 1102100,

        /// <summary>
        /// The 1103xxx block starts at 1103001, not at the round thousand, so 1103000 has no name.
        /// From here to 1103027 it is nine triples in a row, each _REQ at 1103001 + 3k. For
        /// example, k = 4 gives 1103013, SIT_DOWN_REQ.
        /// </summary>
        [ProtoEnum(Name = @"OPER_GAME_REQ", Value = 1103001)]
        OPER_GAME_REQ = 1103001,

        [ProtoEnum(Name = @"OPER_GAME_RES", Value = 1103002)]
        OPER_GAME_RES = 1103002,

        [ProtoEnum(Name = @"OPER_GAME", Value = 1103003)]
        OPER_GAME = 1103003,

        /// <summary>
        /// Second triple of the 1103xxx run: _REQ at 1103004, _RES at 1103005, bare name at
        /// 1103006.
        /// </summary>
        [ProtoEnum(Name = @"HOUSE_OWNER_OPER_REQ", Value = 1103004)]
        HOUSE_OWNER_OPER_REQ = 1103004,

        [ProtoEnum(Name = @"HOUSE_OWNER_OPER_RES", Value = 1103005)]
        HOUSE_OWNER_OPER_RES = 1103005,

        [ProtoEnum(Name = @"HOUSE_OWNER_OPER", Value = 1103006)]
        HOUSE_OWNER_OPER = 1103006,

        [ProtoEnum(Name = @"OPER_OPTION_REQ", Value = 1103007)]
        OPER_OPTION_REQ = 1103007,

        [ProtoEnum(Name = @"OPER_OPTION_RES", Value = 1103008)]
        OPER_OPTION_RES = 1103008,

        [ProtoEnum(Name = @"OPER_OPTION", Value = 1103009)]
        OPER_OPTION = 1103009,

        /// <summary>
        /// Triple at 1103010–1103012. An INSURANCE_APPLY_DELAY triple elsewhere at 1107040–1107042
        /// uses a separate number range, so the two are distinct values despite the similar names.
        /// </summary>
        [ProtoEnum(Name = @"APPLY_DELAY_REQ", Value = 1103010)]
        APPLY_DELAY_REQ = 1103010,

        [ProtoEnum(Name = @"APPLY_DELAY_RES", Value = 1103011)]
        APPLY_DELAY_RES = 1103011,

        [ProtoEnum(Name = @"APPLY_DELAY", Value = 1103012)]
        APPLY_DELAY = 1103012,

        /// <summary>
        /// The third member of this triple is SIT_DOWN_B at 1103015, with a _B suffix instead of a
        /// bare stem. Name-based grouping should not assume the third code is always the stem
        /// alone.
        /// </summary>
        [ProtoEnum(Name = @"SIT_DOWN_REQ", Value = 1103013)]
        SIT_DOWN_REQ = 1103013,

        [ProtoEnum(Name = @"SIT_DOWN_RES", Value = 1103014)]
        SIT_DOWN_RES = 1103014,

        [ProtoEnum(Name = @"SIT_DOWN_B", Value = 1103015)]
        SIT_DOWN_B = 1103015,

        /// <summary>
        /// Triples continue at 1103016, 1103019 and 1103022, each three apart, keeping the 1103001
        /// + 3k layout.
        /// </summary>
        [ProtoEnum(Name = @"CHOOSE_STRADDLE_REQ", Value = 1103016)]
        CHOOSE_STRADDLE_REQ = 1103016,

        [ProtoEnum(Name = @"CHOOSE_STRADDLE_RES", Value = 1103017)]
        CHOOSE_STRADDLE_RES = 1103017,

        [ProtoEnum(Name = @"CHOOSE_STRADDLE", Value = 1103018)]
        CHOOSE_STRADDLE = 1103018,

        [ProtoEnum(Name = @"SHOW_POKER_REQ", Value = 1103019)]
        SHOW_POKER_REQ = 1103019,

        [ProtoEnum(Name = @"SHOW_POKER_RES", Value = 1103020)]
        SHOW_POKER_RES = 1103020,

        [ProtoEnum(Name = @"SHOW_POKER", Value = 1103021)]
        SHOW_POKER = 1103021,

        [ProtoEnum(Name = @"CHANGE_ROOMSETUP_REQ", Value = 1103022)]
        CHANGE_ROOMSETUP_REQ = 1103022,

        [ProtoEnum(Name = @"CHANGE_ROOMSETUP_RES", Value = 1103023)]
        CHANGE_ROOMSETUP_RES = 1103023,

        [ProtoEnum(Name = @"CHANGE_ROOMSETUP", Value = 1103024)]
        CHANGE_ROOMSETUP = 1103024,

        /// <summary>
        /// Last triple of the run, 1103025–1103027. The numbers 1103028 through 1103049 have no
        /// name.
        /// </summary>
        [ProtoEnum(Name = @"HO_DELAY_GAME_REQ", Value = 1103025)]
        HO_DELAY_GAME_REQ = 1103025,

        [ProtoEnum(Name = @"HO_DELAY_GAME_RES", Value = 1103026)]
        HO_DELAY_GAME_RES = 1103026,

        [ProtoEnum(Name = @"HO_DELAY_GAME", Value = 1103027)]
        HO_DELAY_GAME = 1103027,

        /// <summary>
        /// A pair at 1103050/1103051 after the gap, with no third code. Its match counterpart
        /// SHOW_PUB_POKER_MATCH_REQ/RES is a separate pair at 1501046/1501047.
        /// </summary>
        [ProtoEnum(Name = @"SHOW_PUB_POKER_REQ", Value = 1103050)]
        SHOW_PUB_POKER_REQ = 1103050,

        [ProtoEnum(Name = @"SHOW_PUB_POKER_RES", Value = 1103051)]
        SHOW_PUB_POKER_RES = 1103051,

        /// <summary>
        /// DEAL sits alone at 1105000. No 1104xxx value is declared, and the next 1105xxx name is
        /// twenty numbers later at 1105020.
        /// </summary>
        [ProtoEnum(Name = @"DEAL", Value = 1105000)]
        DEAL = 1105000,

        /// <summary>
        /// A contiguous run of five single names, 1105020 to 1105024, with no _REQ/_RES pairs. Each
        /// is one code on its own.
        /// </summary>
        [ProtoEnum(Name = @"BROADCAST_SETTLE", Value = 1105020)]
        BROADCAST_SETTLE = 1105020,

        [ProtoEnum(Name = @"BROADCAST_GAME_RECORD", Value = 1105021)]
        BROADCAST_GAME_RECORD = 1105021,

        [ProtoEnum(Name = @"PROPS_CHANGE", Value = 1105022)]
        PROPS_CHANGE = 1105022,

        [ProtoEnum(Name = @"BC_CLOSE_ROOM_IN_CLUB", Value = 1105023)]
        BC_CLOSE_ROOM_IN_CLUB = 1105023,

        [ProtoEnum(Name = @"PROPS_VIP_CHANGE", Value = 1105024)]
        PROPS_VIP_CHANGE = 1105024,

        /// <summary>
        /// The 1106xxx block is one triple, 1106000–1106002, following the _REQ, _RES, bare-name
        /// layout.
        /// </summary>
        [ProtoEnum(Name = @"CHAT_IN_ROOM_REQ", Value = 1106000)]
        CHAT_IN_ROOM_REQ = 1106000,

        [ProtoEnum(Name = @"CHAT_IN_ROOM_RES", Value = 1106001)]
        CHAT_IN_ROOM_RES = 1106001,

        [ProtoEnum(Name = @"CHAT_IN_ROOM", Value = 1106002)]
        CHAT_IN_ROOM = 1106002,

        /// <summary>
        /// The 1107xxx block is split into five groups that each start on a multiple of ten:
        /// 1107000, 1107010, 1107020, 1107030, 1107040. The first group holds three single names
        /// rather than a pair.
        /// </summary>
        [ProtoEnum(Name = @"INSURANCE_BOARDCAST_BEGIN", Value = 1107000)]
        INSURANCE_BOARDCAST_BEGIN = 1107000,

        [ProtoEnum(Name = @"INSURANCE_BOARDCAST_TIMEOUT", Value = 1107001)]
        INSURANCE_BOARDCAST_TIMEOUT = 1107001,

        [ProtoEnum(Name = @"INSURANCE_BOARDCAST_SETTLE", Value = 1107002)]
        INSURANCE_BOARDCAST_SETTLE = 1107002,

        /// <summary>
        /// The remaining 1107xxx groups are triples on the tens: _REQ at 1107010, _RES at 1107011,
        /// bare name at 1107012. The same shape repeats at 020, 030 and 040.
        /// </summary>
        [ProtoEnum(Name = @"INSURANCE_CONFIRM_REQ", Value = 1107010)]
        INSURANCE_CONFIRM_REQ = 1107010,

        [ProtoEnum(Name = @"INSURANCE_CONFIRM_RES", Value = 1107011)]
        INSURANCE_CONFIRM_RES = 1107011,

        [ProtoEnum(Name = @"INSURANCE_CONFIRM", Value = 1107012)]
        INSURANCE_CONFIRM = 1107012,

        [ProtoEnum(Name = @"INSURANCE_CHANGE_OUTS_REQ", Value = 1107020)]
        INSURANCE_CHANGE_OUTS_REQ = 1107020,

        [ProtoEnum(Name = @"INSURANCE_CHANGE_OUTS_RES", Value = 1107021)]
        INSURANCE_CHANGE_OUTS_RES = 1107021,

        [ProtoEnum(Name = @"INSURANCE_CHANGE_OUTS", Value = 1107022)]
        INSURANCE_CHANGE_OUTS = 1107022,

        /// <summary>
        /// Triple at 1107030–1107032. The numbers 1107033 through 1107039 have no name.
        /// </summary>
        [ProtoEnum(Name = @"INSURANCE_CHANGE_NUM_REQ", Value = 1107030)]
        INSURANCE_CHANGE_NUM_REQ = 1107030,

        [ProtoEnum(Name = @"INSURANCE_CHANGE_NUM_RES", Value = 1107031)]
        INSURANCE_CHANGE_NUM_RES = 1107031,

        [ProtoEnum(Name = @"INSURANCE_CHANGE_NUM", Value = 1107032)]
        INSURANCE_CHANGE_NUM = 1107032,

        /// <summary>
        /// Last 1107xxx triple, 1107040–1107042. No 1108xxx number overlaps it, since blocks are
        /// kept apart by their thousands digit.
        /// </summary>
        [ProtoEnum(Name = @"INSURANCE_APPLY_DELAY_REQ", Value = 1107040)]
        INSURANCE_APPLY_DELAY_REQ = 1107040,

        [ProtoEnum(Name = @"INSURANCE_APPLY_DELAY_RES", Value = 1107041)]
        INSURANCE_APPLY_DELAY_RES = 1107041,

        [ProtoEnum(Name = @"INSURANCE_APPLY_DELAY", Value = 1107042)]
        INSURANCE_APPLY_DELAY = 1107042,

        /// <summary>
        /// The 1108xxx block skips 1108002. The pair takes 1108000/1108001 and the next names are
        /// 1108003/1108004. Casting (MsgCode)1108002 still succeeds in C#, and its ToString() is
        /// the digits "1108002" because no member holds that value.
        /// </summary>
        [ProtoEnum(Name = @"RUB_APPLY_REQ", Value = 1108000)]
        RUB_APPLY_REQ = 1108000,

        [ProtoEnum(Name = @"RUB_APPLY_RES", Value = 1108001)]
        RUB_APPLY_RES = 1108001,

        [ProtoEnum(Name = @"RUB_BOARDCAST_BEGIN", Value = 1108003)]
        RUB_BOARDCAST_BEGIN = 1108003,

        [ProtoEnum(Name = @"RUB_BOARDCAST_TIMEOUT", Value = 1108004)]
        RUB_BOARDCAST_TIMEOUT = 1108004,

        /// <summary>
        /// Two triples on the tens follow, 1108010–1108012 and 1108020–1108022, the same shape as
        /// the 1107xxx groups.
        /// </summary>
        [ProtoEnum(Name = @"RUB_CHANGE_CARD_POS_REQ", Value = 1108010)]
        RUB_CHANGE_CARD_POS_REQ = 1108010,

        [ProtoEnum(Name = @"RUB_CHANGE_CARD_POS_RES", Value = 1108011)]
        RUB_CHANGE_CARD_POS_RES = 1108011,

        [ProtoEnum(Name = @"RUB_CHANGE_CARD_POS", Value = 1108012)]
        RUB_CHANGE_CARD_POS = 1108012,

        [ProtoEnum(Name = @"RUB_SHOW_CARD_REQ", Value = 1108020)]
        RUB_SHOW_CARD_REQ = 1108020,

        [ProtoEnum(Name = @"RUB_SHOW_CARD_RES", Value = 1108021)]
        RUB_SHOW_CARD_RES = 1108021,

        [ProtoEnum(Name = @"RUB_SHOW_CARD", Value = 1108022)]
        RUB_SHOW_CARD = 1108022,

        /// <summary>
        /// Alone at 1110000. No 1109xxx value is declared, and this is the highest value with
        /// leading digits 11.
        /// </summary>
        [ProtoEnum(Name = @"BROADCAST_DEUCE_SEVEN", Value = 1110000)]
        BROADCAST_DEUCE_SEVEN = 1110000,

        /// <summary>
        /// Codes with leading digits 12 begin here. The 1201xxx block runs contiguously from
        /// 1201000 to 1201012 as pairs, with one triple (APPLY_CLUB at 1201002–1201004).
        /// </summary>
        [ProtoEnum(Name = @"CREATE_CLUB_REQ", Value = 1201000)]
        CREATE_CLUB_REQ = 1201000,

        [ProtoEnum(Name = @"CREATE_CLUB_RES", Value = 1201001)]
        CREATE_CLUB_RES = 1201001,

        [ProtoEnum(Name = @"APPLY_CLUB_REQ", Value = 1201002)]
        APPLY_CLUB_REQ = 1201002,

        [ProtoEnum(Name = @"APPLY_CLUB_RES", Value = 1201003)]
        APPLY_CLUB_RES = 1201003,

        [ProtoEnum(Name = @"APPLY_CLUB", Value = 1201004)]
        APPLY_CLUB = 1201004,

        /// <summary>
        /// Pair at 1201005/1201006. Its related single VERIFY_JOIN_CLUB sits apart at 1201015,
        /// after two unnamed numbers.
        /// </summary>
        [ProtoEnum(Name = @"VERIFY_JOIN_REQ", Value = 1201005)]
        VERIFY_JOIN_REQ = 1201005,

        [ProtoEnum(Name = @"VERIFY_JOIN_RES", Value = 1201006)]
        VERIFY_JOIN_RES = 1201006,

        /// <summary>
        /// The identifier and its Name string both contain a lowercase "l" in "lIST". They must
        /// match exactly, because the Name string is the schema spelling and the identifier is the
        /// C# spelling. Renaming only one of them makes them disagree.
        /// </summary>
        [ProtoEnum(Name = @"GET_CLUB_lIST_REQ", Value = 1201007)]
        GET_CLUB_lIST_REQ = 1201007,

        [ProtoEnum(Name = @"GET_CLUB_lIST_RES", Value = 1201008)]
        GET_CLUB_lIST_RES = 1201008,

        [ProtoEnum(Name = @"GET_CLUB_MEMBER_REQ", Value = 1201009)]
        GET_CLUB_MEMBER_REQ = 1201009,

        [ProtoEnum(Name = @"GET_CLUB_MEMBER_RES", Value = 1201010)]
        GET_CLUB_MEMBER_RES = 1201010,

        [ProtoEnum(Name = @"LOOKUP_CLUB_REQ", Value = 1201011)]
        LOOKUP_CLUB_REQ = 1201011,

        [ProtoEnum(Name = @"LOOKUP_CLUB_RES", Value = 1201012)]
        LOOKUP_CLUB_RES = 1201012,

        /// <summary>
        /// Single at 1201015. 1201013, 1201014 and 1201016 through 1201018 have no name.
        /// </summary>
        [ProtoEnum(Name = @"VERIFY_JOIN_CLUB", Value = 1201015)]
        VERIFY_JOIN_CLUB = 1201015,

        /// <summary>
        /// MODIFY_CLUB_INFO at 1201019 sits one below its _REQ (1201020), not two above its _RES as
        /// in the usual triple. A lookup that expects the bare name at _REQ + 2 would reach
        /// KICK_CLUB_REQ at 1201022 instead.
        /// </summary>
        [ProtoEnum(Name = @"MODIFY_CLUB_INFO", Value = 1201019)]
        MODIFY_CLUB_INFO = 1201019,

        [ProtoEnum(Name = @"MODIFY_CLUB_INFO_REQ", Value = 1201020)]
        MODIFY_CLUB_INFO_REQ = 1201020,

        [ProtoEnum(Name = @"MODIFY_CLUB_INFO_RES", Value = 1201021)]
        MODIFY_CLUB_INFO_RES = 1201021,

        /// <summary>
        /// Triple at 1201022–1201024. From 1201020 to 1201037 every number is named.
        /// </summary>
        [ProtoEnum(Name = @"KICK_CLUB_REQ", Value = 1201022)]
        KICK_CLUB_REQ = 1201022,

        [ProtoEnum(Name = @"KICK_CLUB_RES", Value = 1201023)]
        KICK_CLUB_RES = 1201023,

        [ProtoEnum(Name = @"KICK_CLUB", Value = 1201024)]
        KICK_CLUB = 1201024,

        [ProtoEnum(Name = @"MODIFY_NICK_NAME_IN_CLUB_REQ", Value = 1201025)]
        MODIFY_NICK_NAME_IN_CLUB_REQ = 1201025,

        [ProtoEnum(Name = @"MODIFY_NICK_NAME_IN_CLUB_RES", Value = 1201026)]
        MODIFY_NICK_NAME_IN_CLUB_RES = 1201026,

        /// <summary>
        /// Triple at 1201027–1201029, followed directly by the single BROADCAST_MEM_CHANGE at
        /// 1201030 before the next triple starts at 1201031.
        /// </summary>
        [ProtoEnum(Name = @"EXIT_CLUB_REQ", Value = 1201027)]
        EXIT_CLUB_REQ = 1201027,

        [ProtoEnum(Name = @"EXIT_CLUB_RES", Value = 1201028)]
        EXIT_CLUB_RES = 1201028,

        [ProtoEnum(Name = @"EXIT_CLUB", Value = 1201029)]
        EXIT_CLUB = 1201029,

        [ProtoEnum(Name = @"BROADCAST_MEM_CHANGE", Value = 1201030)]
        BROADCAST_MEM_CHANGE = 1201030,

        [ProtoEnum(Name = @"ADVANCEMENT_CLUB_MEM_REQ", Value = 1201031)]
        ADVANCEMENT_CLUB_MEM_REQ = 1201031,

        [ProtoEnum(Name = @"ADVANCEMENT_CLUB_MEM_RES", Value = 1201032)]
        ADVANCEMENT_CLUB_MEM_RES = 1201032,

        [ProtoEnum(Name = @"ADVANCEMENT_CLUB_MEM", Value = 1201033)]
        ADVANCEMENT_CLUB_MEM = 1201033,

        /// <summary>
        /// Single at 1201034 between the triple ending at 1201033 and the pair starting at 1201035.
        /// </summary>
        [ProtoEnum(Name = @"BC_CLUB_BASEINFO_CHANGE", Value = 1201034)]
        BC_CLUB_BASEINFO_CHANGE = 1201034,

        [ProtoEnum(Name = @"MODIFY_CLUB_NAME_REQ", Value = 1201035)]
        MODIFY_CLUB_NAME_REQ = 1201035,

        [ProtoEnum(Name = @"MODIFY_CLUB_NAME_RES", Value = 1201036)]
        MODIFY_CLUB_NAME_RES = 1201036,

        /// <summary>
        /// Single at 1201037, the end of this contiguous stretch. 1201038 and 1201039 have no name.
        /// </summary>
        [ProtoEnum(Name = @"NOTICE_CLUB_BAN", Value = 1201037)]
        NOTICE_CLUB_BAN = 1201037,

        /// <summary>
        /// The run 1201040–1201047 is a triple, two pairs and a closing single,
        /// PUSH_CLUB_CHAT_HISTORY at 1201047.
        /// </summary>
        [ProtoEnum(Name = @"CHAT_IN_CLUB_REQ", Value = 1201040)]
        CHAT_IN_CLUB_REQ = 1201040,

        [ProtoEnum(Name = @"CHAT_IN_CLUB_RES", Value = 1201041)]
        CHAT_IN_CLUB_RES = 1201041,

        [ProtoEnum(Name = @"CHAT_IN_CLUB", Value = 1201042)]
        CHAT_IN_CLUB = 1201042,

        [ProtoEnum(Name = @"GET_VOICE_INCLUB_REQ", Value = 1201043)]
        GET_VOICE_INCLUB_REQ = 1201043,

        [ProtoEnum(Name = @"GET_VOICE_INCLUB_RES", Value = 1201044)]
        GET_VOICE_INCLUB_RES = 1201044,

        /// <summary>
        /// The identifier and its Name string both spell HISTROY. A matching pair,
        /// GET_HIS_CHAT_IN_CLUB_REQ/RES, sits in a different range at 2042004/2042005.
        /// </summary>
        [ProtoEnum(Name = @"GET_HISTROY_CHATINCLUB_REQ", Value = 1201045)]
        GET_HISTROY_CHATINCLUB_REQ = 1201045,

        [ProtoEnum(Name = @"GET_HISTROY_CHATINCLUB_RES", Value = 1201046)]
        GET_HISTROY_CHATINCLUB_RES = 1201046,

        [ProtoEnum(Name = @"PUSH_CLUB_CHAT_HISTORY", Value = 1201047)]
        PUSH_CLUB_CHAT_HISTORY = 1201047,

        /// <summary>
        /// Pair at 1201050/1201051. The numbers 1201052 through 1201059 have no name.
        /// </summary>
        [ProtoEnum(Name = @"GET_GAME_IN_CLUB_RUNING_REQ", Value = 1201050)]
        GET_GAME_IN_CLUB_RUNING_REQ = 1201050,

        [ProtoEnum(Name = @"GET_GAME_IN_CLUB_RUNING_RES", Value = 1201051)]
        GET_GAME_IN_CLUB_RUNING_RES = 1201051,

        /// <summary>
        /// Contiguous pairs from 1201060 to 1201067, each _REQ on an even number and its _RES on
        /// the odd number above.
        /// </summary>
        [ProtoEnum(Name = @"GET_CLUB_LIST_WITH_RID_REQ", Value = 1201060)]
        GET_CLUB_LIST_WITH_RID_REQ = 1201060,

        [ProtoEnum(Name = @"GET_CLUB_LIST_WITH_RID_RES", Value = 1201061)]
        GET_CLUB_LIST_WITH_RID_RES = 1201061,

        [ProtoEnum(Name = @"SHARE_CLUB_REQ", Value = 1201062)]
        SHARE_CLUB_REQ = 1201062,

        [ProtoEnum(Name = @"SHARE_CLUB_RES", Value = 1201063)]
        SHARE_CLUB_RES = 1201063,

        [ProtoEnum(Name = @"GET_CLUB_INFO_REQ", Value = 1201064)]
        GET_CLUB_INFO_REQ = 1201064,

        [ProtoEnum(Name = @"GET_CLUB_INFO_RES", Value = 1201065)]
        GET_CLUB_INFO_RES = 1201065,

        [ProtoEnum(Name = @"CLUB_NOTICE_SELFHELP_REQ", Value = 1201066)]
        CLUB_NOTICE_SELFHELP_REQ = 1201066,

        [ProtoEnum(Name = @"CLUB_NOTICE_SELFHELP_RES", Value = 1201067)]
        CLUB_NOTICE_SELFHELP_RES = 1201067,

        /// <summary>
        /// Contiguous pairs from 1201070 to 1201081, each _REQ even and _RES odd. The calc-formula
        /// get pair (072/073) and modify pair (076/077) are separated by the role-achievement
        /// modify pair at 074/075.
        /// </summary>
        [ProtoEnum(Name = @"GET_CLUB_ACHIEVEMENT_REQ", Value = 1201070)]
        GET_CLUB_ACHIEVEMENT_REQ = 1201070,

        [ProtoEnum(Name = @"GET_CLUB_ACHIEVEMENT_RES", Value = 1201071)]
        GET_CLUB_ACHIEVEMENT_RES = 1201071,

        [ProtoEnum(Name = @"GET_CLUB_ACHIEVEMENT_CALC_FORMULA_REQ", Value = 1201072)]
        GET_CLUB_ACHIEVEMENT_CALC_FORMULA_REQ = 1201072,

        [ProtoEnum(Name = @"GET_CLUB_ACHIEVEMENT_CALC_FORMULA_RES", Value = 1201073)]
        GET_CLUB_ACHIEVEMENT_CALC_FORMULA_RES = 1201073,

        [ProtoEnum(Name = @"MODIFY_CLUB_ROLE_ACHIEVEMENT_REQ", Value = 1201074)]
        MODIFY_CLUB_ROLE_ACHIEVEMENT_REQ = 1201074,

        [ProtoEnum(Name = @"MODIFY_CLUB_ROLE_ACHIEVEMENT_RES", Value = 1201075)]
        MODIFY_CLUB_ROLE_ACHIEVEMENT_RES = 1201075,

        [ProtoEnum(Name = @"MODIFY_CLUB_ACHIEVEMENT_CALC_FORMULA_REQ", Value = 1201076)]
        MODIFY_CLUB_ACHIEVEMENT_CALC_FORMULA_REQ = 1201076,

        [ProtoEnum(Name = @"MODIFY_CLUB_ACHIEVEMENT_CALC_FORMULA_RES", Value = 1201077)]
        MODIFY_CLUB_ACHIEVEMENT_CALC_FORMULA_RES = 1201077,

        [ProtoEnum(Name = @"GET_CLUB_ROLE_ACHIEVEMENT_REQ", Value = 1201078)]
        GET_CLUB_ROLE_ACHIEVEMENT_REQ = 1201078,

        [ProtoEnum(Name = @"GET_CLUB_ROLE_ACHIEVEMENT_RES", Value = 1201079)]
        GET_CLUB_ROLE_ACHIEVEMENT_RES = 1201079,

        /// <summary>
        /// The identifier and its Name string both spell ACHIEMENT. The pair is 1201080/1201081.
        /// </summary>
        [ProtoEnum(Name = @"CLUB_ACHIEMENT_EMPTY_REQ", Value = 1201080)]
        CLUB_ACHIEMENT_EMPTY_REQ = 1201080,

        [ProtoEnum(Name = @"CLUB_ACHIEMENT_EMPTY_RES", Value = 1201081)]
        CLUB_ACHIEMENT_EMPTY_RES = 1201081,

        /// <summary>
        /// Unlike the pairs before it, this _REQ at 1201082 is not followed by its _RES at 1201083.
        /// The _RES sits at 1201093, and 1201083 through 1201092 carry no name, so this pair is
        /// linked by its names only.
        /// </summary>
        [ProtoEnum(Name = @"MODIFY_CLUB_ACHI_REQ", Value = 1201082)]
        MODIFY_CLUB_ACHI_REQ = 1201082,

        [ProtoEnum(Name = @"MODIFY_CLUB_ACHI_RES", Value = 1201093)]
        MODIFY_CLUB_ACHI_RES = 1201093,

        /// <summary>
        /// Single at 1201100. It is the only 1201xxx value between 1201094 and 1201299.
        /// </summary>
        [ProtoEnum(Name = @"CLUB_OPT_MSG_NOTICE", Value = 1201100)]
        CLUB_OPT_MSG_NOTICE = 1201100,

        /// <summary>
        /// Three contiguous pairs from 1201300 to 1201305, starting on the round hundred.
        /// </summary>
        [ProtoEnum(Name = @"CLUB_FUND_BUY_REQ", Value = 1201300)]
        CLUB_FUND_BUY_REQ = 1201300,

        [ProtoEnum(Name = @"CLUB_FUND_BUY_RES", Value = 1201301)]
        CLUB_FUND_BUY_RES = 1201301,

        [ProtoEnum(Name = @"SEND_CLUB_FUND_REQ", Value = 1201302)]
        SEND_CLUB_FUND_REQ = 1201302,

        [ProtoEnum(Name = @"SEND_CLUB_FUND_RES", Value = 1201303)]
        SEND_CLUB_FUND_RES = 1201303,

        [ProtoEnum(Name = @"GET_CLUB_FUND_REQ", Value = 1201304)]
        GET_CLUB_FUND_REQ = 1201304,

        [ProtoEnum(Name = @"GET_CLUB_FUND_RES", Value = 1201305)]
        GET_CLUB_FUND_RES = 1201305,

        /// <summary>
        /// The 1301xxx block is contiguous from 1301000 to 1301013 as seven pairs. Each _REQ is
        /// even and its _RES is one above.
        /// </summary>
        [ProtoEnum(Name = @"LOGIN_REQ", Value = 1301000)]
        LOGIN_REQ = 1301000,

        [ProtoEnum(Name = @"LOGIN_RES", Value = 1301001)]
        LOGIN_RES = 1301001,

        [ProtoEnum(Name = @"SYNC_TIME_REQ", Value = 1301002)]
        SYNC_TIME_REQ = 1301002,

        [ProtoEnum(Name = @"SYNC_TIME_RES", Value = 1301003)]
        SYNC_TIME_RES = 1301003,

        [ProtoEnum(Name = @"UPLOADING_ICON_REQ", Value = 1301004)]
        UPLOADING_ICON_REQ = 1301004,

        [ProtoEnum(Name = @"UPLOADING_ICON_RES", Value = 1301005)]
        UPLOADING_ICON_RES = 1301005,

        [ProtoEnum(Name = @"DOWNLOAD_ICON_REQ", Value = 1301006)]
        DOWNLOAD_ICON_REQ = 1301006,

        [ProtoEnum(Name = @"DOWNLOAD_ICON_RES", Value = 1301007)]
        DOWNLOAD_ICON_RES = 1301007,

        [ProtoEnum(Name = @"LOGOUT_REQ", Value = 1301008)]
        LOGOUT_REQ = 1301008,

        [ProtoEnum(Name = @"LOGOUT_RES", Value = 1301009)]
        LOGOUT_RES = 1301009,

        /// <summary>
        /// Pair at 1301010/1301011, part of the same even/odd run that ends at 1301013.
        /// </summary>
        [ProtoEnum(Name = @"GET_RS_TIME_REQ", Value = 1301010)]
        GET_RS_TIME_REQ = 1301010,

        [ProtoEnum(Name = @"GET_RS_TIME_RES", Value = 1301011)]
        GET_RS_TIME_RES = 1301011,

        [ProtoEnum(Name = @"CHANGE_LANGUAGE_REQ", Value = 1301012)]
        CHANGE_LANGUAGE_REQ = 1301012,

        [ProtoEnum(Name = @"CHANGE_LANGUAGE_RES", Value = 1301013)]
        CHANGE_LANGUAGE_RES = 1301013,

        /// <summary>
        /// Pair at 1301020/1301021. 1301014 through 1301019 have no name.
        /// </summary>
        [ProtoEnum(Name = @"GET_GIFT_BAG_BY_CODE_REQ", Value = 1301020)]
        GET_GIFT_BAG_BY_CODE_REQ = 1301020,

        [ProtoEnum(Name = @"GET_GIFT_BAG_BY_CODE_RES", Value = 1301021)]
        GET_GIFT_BAG_BY_CODE_RES = 1301021,

        /// <summary>
        /// The 1302xxx block is five contiguous pairs, 1302000 to 1302009, with no third names.
        /// </summary>
        [ProtoEnum(Name = @"SET_ROLE_INFO_REQ", Value = 1302000)]
        SET_ROLE_INFO_REQ = 1302000,

        [ProtoEnum(Name = @"SET_ROLE_INFO_RES", Value = 1302001)]
        SET_ROLE_INFO_RES = 1302001,

        [ProtoEnum(Name = @"SET_ROLE_SUB_SUGGESTION_REQ", Value = 1302002)]
        SET_ROLE_SUB_SUGGESTION_REQ = 1302002,

        [ProtoEnum(Name = @"SET_ROLE_SUB_SUGGESTION_RES", Value = 1302003)]
        SET_ROLE_SUB_SUGGESTION_RES = 1302003,

        [ProtoEnum(Name = @"STORE_BUY_GOODS_REQ", Value = 1302004)]
        STORE_BUY_GOODS_REQ = 1302004,

        [ProtoEnum(Name = @"STORE_BUY_GOODS_RES", Value = 1302005)]
        STORE_BUY_GOODS_RES = 1302005,

        [ProtoEnum(Name = @"MODIFY_ROLE_NAME_REQ", Value = 1302006)]
        MODIFY_ROLE_NAME_REQ = 1302006,

        [ProtoEnum(Name = @"MODIFY_ROLE_NAME_RES", Value = 1302007)]
        MODIFY_ROLE_NAME_RES = 1302007,

        [ProtoEnum(Name = @"CONSUME_PROP_REQ", Value = 1302008)]
        CONSUME_PROP_REQ = 1302008,

        [ProtoEnum(Name = @"CONSUME_PROP_RES", Value = 1302009)]
        CONSUME_PROP_RES = 1302009,

        /// <summary>
        /// The 1303xxx block opens with the single PUSH_DISCOVER at 1303000. The pairs after it
        /// therefore start on odd numbers (1303001, 1303003), the reverse of the even _REQ layout
        /// in 1302xxx.
        /// </summary>
        [ProtoEnum(Name = @"PUSH_DISCOVER", Value = 1303000)]
        PUSH_DISCOVER = 1303000,

        [ProtoEnum(Name = @"GET_DISCOVER_RUNING_REQ", Value = 1303001)]
        GET_DISCOVER_RUNING_REQ = 1303001,

        [ProtoEnum(Name = @"GET_DISCOVER_RUNING_RES", Value = 1303002)]
        GET_DISCOVER_RUNING_RES = 1303002,

        [ProtoEnum(Name = @"GET_GAME_RECORD_REQ", Value = 1303003)]
        GET_GAME_RECORD_REQ = 1303003,

        [ProtoEnum(Name = @"GET_GAME_RECORD_RES", Value = 1303004)]
        GET_GAME_RECORD_RES = 1303004,

        /// <summary>
        /// Three pairs from 1303010 to 1303015, with _REQ back on even numbers.
        /// </summary>
        [ProtoEnum(Name = @"GET_HISTORY_RECORD_REQ", Value = 1303010)]
        GET_HISTORY_RECORD_REQ = 1303010,

        [ProtoEnum(Name = @"GET_HISTORY_RECORD_RES", Value = 1303011)]
        GET_HISTORY_RECORD_RES = 1303011,

        [ProtoEnum(Name = @"GET_ROLE_HISTORY_RECORD_GENERAL_REQ", Value = 1303012)]
        GET_ROLE_HISTORY_RECORD_GENERAL_REQ = 1303012,

        [ProtoEnum(Name = @"GET_ROLE_HISTORY_RECORD_GENERAL_RES", Value = 1303013)]
        GET_ROLE_HISTORY_RECORD_GENERAL_RES = 1303013,

        [ProtoEnum(Name = @"GET_CLUB_HISTORY_RECORD_GENERAL_REQ", Value = 1303014)]
        GET_CLUB_HISTORY_RECORD_GENERAL_REQ = 1303014,

        [ProtoEnum(Name = @"GET_CLUB_HISTORY_RECORD_GENERAL_RES", Value = 1303015)]
        GET_CLUB_HISTORY_RECORD_GENERAL_RES = 1303015,

        /// <summary>
        /// Pair at 1303110/1303111, about a hundred past the previous 1303xxx pair. 1303016 through
        /// 1303109 have no name.
        /// </summary>
        [ProtoEnum(Name = @"GET_CLUB_HISTORY_RECORD_REQ", Value = 1303110)]
        GET_CLUB_HISTORY_RECORD_REQ = 1303110,

        [ProtoEnum(Name = @"GET_CLUB_HISTORY_RECORD_RES", Value = 1303111)]
        GET_CLUB_HISTORY_RECORD_RES = 1303111,

        /// <summary>
        /// The 1304xxx block runs contiguously from 1304000 to 1304004: a pair, a single at
        /// 1304002, then a pair starting on the odd number 1304003.
        /// </summary>
        [ProtoEnum(Name = @"SET_REMARKS_REQ", Value = 1304000)]
        SET_REMARKS_REQ = 1304000,

        [ProtoEnum(Name = @"SET_REMARKS_RES", Value = 1304001)]
        SET_REMARKS_RES = 1304001,

        [ProtoEnum(Name = @"PUSH_REMARKS", Value = 1304002)]
        PUSH_REMARKS = 1304002,

        [ProtoEnum(Name = @"SET_REMARKS_TAG_REQ", Value = 1304003)]
        SET_REMARKS_TAG_REQ = 1304003,

        [ProtoEnum(Name = @"SET_REMARKS_TAG_RES", Value = 1304004)]
        SET_REMARKS_TAG_RES = 1304004,

        /// <summary>
        /// The 1305xxx block is three contiguous singles, 1305000–1305002, with no pairs.
        /// </summary>
        [ProtoEnum(Name = @"BOARDCAST_NOTICE", Value = 1305000)]
        BOARDCAST_NOTICE = 1305000,

        [ProtoEnum(Name = @"PUSH_NOTIFICATION", Value = 1305001)]
        PUSH_NOTIFICATION = 1305001,

        [ProtoEnum(Name = @"AWARD_CAREER_REWARD", Value = 1305002)]
        AWARD_CAREER_REWARD = 1305002,

        /// <summary>
        /// Each of 1306xxx and 1307xxx holds one group: a single at 1306000 and a triple at
        /// 1307000–1307002.
        /// </summary>
        [ProtoEnum(Name = @"PUSH_CLIENT_SWITCH", Value = 1306000)]
        PUSH_CLIENT_SWITCH = 1306000,

        [ProtoEnum(Name = @"LOGIN_QUEUE_REQ", Value = 1307000)]
        LOGIN_QUEUE_REQ = 1307000,

        [ProtoEnum(Name = @"LOGIN_QUEUE_RES", Value = 1307001)]
        LOGIN_QUEUE_RES = 1307001,

        [ProtoEnum(Name = @"LOGIN_QUEUE", Value = 1307002)]
        LOGIN_QUEUE = 1307002,

        /// <summary>
        /// The 1401xxx block is two contiguous pairs, 1401000 to 1401003, and is the only block
        /// with leading digits 14.
        /// </summary>
        [ProtoEnum(Name = @"CPING_REQ", Value = 1401000)]
        CPING_REQ = 1401000,

        [ProtoEnum(Name = @"CPING_RES", Value = 1401001)]
        CPING_RES = 1401001,

        [ProtoEnum(Name = @"HEAR_BEAT_REQ", Value = 1401002)]
        HEAR_BEAT_REQ = 1401002,

        [ProtoEnum(Name = @"HEAR_BEAT_RES", Value = 1401003)]
        HEAR_BEAT_RES = 1401003,

        /// <summary>
        /// The 1501xxx block is the largest 15xx block, contiguous from 1501000 to 1501028. It
        /// mixes triples (CREATE_GAME at 1501000–1501002) with pairs, so each group starts at a
        /// different offset.
        /// </summary>
        [ProtoEnum(Name = @"CREATE_GAME_REQ", Value = 1501000)]
        CREATE_GAME_REQ = 1501000,

        [ProtoEnum(Name = @"CREATE_GAME_RES", Value = 1501001)]
        CREATE_GAME_RES = 1501001,

        [ProtoEnum(Name = @"CREATE_GAME", Value = 1501002)]
        CREATE_GAME = 1501002,

        [ProtoEnum(Name = @"CANCEL_GAME_REQ", Value = 1501003)]
        CANCEL_GAME_REQ = 1501003,

        [ProtoEnum(Name = @"CANCEL_GAME_RES", Value = 1501004)]
        CANCEL_GAME_RES = 1501004,

        [ProtoEnum(Name = @"CANCEL_GAME", Value = 1501005)]
        CANCEL_GAME = 1501005,

        /// <summary>
        /// Pair at 1501006/1501007, between two triples. ENTER_GAME has no bare third name here.
        /// </summary>
        [ProtoEnum(Name = @"ENTER_GAME_REQ", Value = 1501006)]
        ENTER_GAME_REQ = 1501006,

        [ProtoEnum(Name = @"ENTER_GAME_RES", Value = 1501007)]
        ENTER_GAME_RES = 1501007,

        [ProtoEnum(Name = @"QUIT_MATCH_REQ", Value = 1501008)]
        QUIT_MATCH_REQ = 1501008,

        [ProtoEnum(Name = @"QUIT_MATCH_RES", Value = 1501009)]
        QUIT_MATCH_RES = 1501009,

        [ProtoEnum(Name = @"APPLY_JOIN_GAME_REQ", Value = 1501010)]
        APPLY_JOIN_GAME_REQ = 1501010,

        [ProtoEnum(Name = @"APPLY_JOIN_GAME_RES", Value = 1501011)]
        APPLY_JOIN_GAME_RES = 1501011,

        [ProtoEnum(Name = @"APPLY_JOIN_GAME", Value = 1501012)]
        APPLY_JOIN_GAME = 1501012,

        /// <summary>
        /// The identifier and its Name string both spell SINGN. The pair is 1501013/1501014.
        /// </summary>
        [ProtoEnum(Name = @"APPLY_SINGN_UP_REQ", Value = 1501013)]
        APPLY_SINGN_UP_REQ = 1501013,

        [ProtoEnum(Name = @"APPLY_SINGN_UP_RES", Value = 1501014)]
        APPLY_SINGN_UP_RES = 1501014,

        [ProtoEnum(Name = @"CANCEL_JOIN_GAME_REQ", Value = 1501015)]
        CANCEL_JOIN_GAME_REQ = 1501015,

        [ProtoEnum(Name = @"CANCEL_JOIN_GAME_RES", Value = 1501016)]
        CANCEL_JOIN_GAME_RES = 1501016,

        /// <summary>
        /// Triple at 1501017–1501019 that ends on a bare name, followed directly by a pair at
        /// 1501020.
        /// </summary>
        [ProtoEnum(Name = @"SUSPEND_GAME_REQ", Value = 1501017)]
        SUSPEND_GAME_REQ = 1501017,

        [ProtoEnum(Name = @"SUSPEND_GAME_RES", Value = 1501018)]
        SUSPEND_GAME_RES = 1501018,

        [ProtoEnum(Name = @"SUSPEND_GAME", Value = 1501019)]
        SUSPEND_GAME = 1501019,

        [ProtoEnum(Name = @"REFRESH_PLAYER_LIST_REQ", Value = 1501020)]
        REFRESH_PLAYER_LIST_REQ = 1501020,

        [ProtoEnum(Name = @"REFRESH_PLAYER_LIST_RES", Value = 1501021)]
        REFRESH_PLAYER_LIST_RES = 1501021,

        [ProtoEnum(Name = @"REFRESH_TABLE_SIMP_LIST_REQ", Value = 1501022)]
        REFRESH_TABLE_SIMP_LIST_REQ = 1501022,

        [ProtoEnum(Name = @"REFRESH_TABLE_SIMP_LIST_RES", Value = 1501023)]
        REFRESH_TABLE_SIMP_LIST_RES = 1501023,

        /// <summary>
        /// Triple at 1501024–1501026, then a pair at 1501027/1501028 that closes the contiguous
        /// run. 1501029 has no name.
        /// </summary>
        [ProtoEnum(Name = @"RESTART_GAME_REQ", Value = 1501024)]
        RESTART_GAME_REQ = 1501024,

        [ProtoEnum(Name = @"RESTART_GAME_RES", Value = 1501025)]
        RESTART_GAME_RES = 1501025,

        [ProtoEnum(Name = @"RESTART_GAME", Value = 1501026)]
        RESTART_GAME = 1501026,

        [ProtoEnum(Name = @"BUILDER_START_GAME_REQ", Value = 1501027)]
        BUILDER_START_GAME_REQ = 1501027,

        [ProtoEnum(Name = @"BUILDER_START_GAME_RES", Value = 1501028)]
        BUILDER_START_GAME_RES = 1501028,

        /// <summary>
        /// Three contiguous pairs from 1501030 to 1501035.
        /// </summary>
        [ProtoEnum(Name = @"ENTER_TABLE_REQ", Value = 1501030)]
        ENTER_TABLE_REQ = 1501030,

        [ProtoEnum(Name = @"ENTER_TABLE_RES", Value = 1501031)]
        ENTER_TABLE_RES = 1501031,

        [ProtoEnum(Name = @"QUIT_TABLE_REQ", Value = 1501032)]
        QUIT_TABLE_REQ = 1501032,

        [ProtoEnum(Name = @"QUIT_TABLE_RES", Value = 1501033)]
        QUIT_TABLE_RES = 1501033,

        [ProtoEnum(Name = @"REFRESH_TABLE_INFO_REQ", Value = 1501034)]
        REFRESH_TABLE_INFO_REQ = 1501034,

        [ProtoEnum(Name = @"REFRESH_TABLE_INFO_RES", Value = 1501035)]
        REFRESH_TABLE_INFO_RES = 1501035,

        /// <summary>
        /// The run from 1501040 to 1501057 has no unnamed numbers. It starts with two triples
        /// (1501040–1501045) followed by a pair at 1501046/1501047.
        /// </summary>
        [ProtoEnum(Name = @"OPERATE_MATCH_REQ", Value = 1501040)]
        OPERATE_MATCH_REQ = 1501040,

        [ProtoEnum(Name = @"OPERATE_MATCH_RES", Value = 1501041)]
        OPERATE_MATCH_RES = 1501041,

        [ProtoEnum(Name = @"OPERATE_MATCH", Value = 1501042)]
        OPERATE_MATCH = 1501042,

        [ProtoEnum(Name = @"SHOW_POKER_MATCH_REQ", Value = 1501043)]
        SHOW_POKER_MATCH_REQ = 1501043,

        [ProtoEnum(Name = @"SHOW_POKER_MATCH_RES", Value = 1501044)]
        SHOW_POKER_MATCH_RES = 1501044,

        [ProtoEnum(Name = @"SHOW_POKER_MATCH", Value = 1501045)]
        SHOW_POKER_MATCH = 1501045,

        [ProtoEnum(Name = @"SHOW_PUB_POKER_MATCH_REQ", Value = 1501046)]
        SHOW_PUB_POKER_MATCH_REQ = 1501046,

        [ProtoEnum(Name = @"SHOW_PUB_POKER_MATCH_RES", Value = 1501047)]
        SHOW_PUB_POKER_MATCH_RES = 1501047,

        /// <summary>
        /// Triples continue at 1501048, 1501051 and 1501054, each three apart, ending at 1501056.
        /// </summary>
        [ProtoEnum(Name = @"APPLY_EXTEND_REQ", Value = 1501048)]
        APPLY_EXTEND_REQ = 1501048,

        [ProtoEnum(Name = @"APPLY_EXTEND_RES", Value = 1501049)]
        APPLY_EXTEND_RES = 1501049,

        [ProtoEnum(Name = @"APPLY_EXTEND", Value = 1501050)]
        APPLY_EXTEND = 1501050,

        [ProtoEnum(Name = @"CHAT_IN_TABLE_REQ", Value = 1501051)]
        CHAT_IN_TABLE_REQ = 1501051,

        [ProtoEnum(Name = @"CHAT_IN_TABLE_RES", Value = 1501052)]
        CHAT_IN_TABLE_RES = 1501052,

        [ProtoEnum(Name = @"CHAT_IN_TABLE", Value = 1501053)]
        CHAT_IN_TABLE = 1501053,

        [ProtoEnum(Name = @"SEND_ACTION_IN_TABLE_REQ", Value = 1501054)]
        SEND_ACTION_IN_TABLE_REQ = 1501054,

        [ProtoEnum(Name = @"SEND_ACTION_IN_TABLE_RES", Value = 1501055)]
        SEND_ACTION_IN_TABLE_RES = 1501055,

        [ProtoEnum(Name = @"SEND_ACTION_IN_TABLE", Value = 1501056)]
        SEND_ACTION_IN_TABLE = 1501056,

        /// <summary>
        /// Here the _REQ is 1501057 and the _RES is 1501059, two apart, and 1501058 has no name.
        /// The bare SEND_FACE_IN_TABLE follows at 1501060, so this triple spans four numbers.
        /// </summary>
        [ProtoEnum(Name = @"SEND_FACE_IN_TABLE_REQ", Value = 1501057)]
        SEND_FACE_IN_TABLE_REQ = 1501057,

        [ProtoEnum(Name = @"SEND_FACE_IN_TABLE_RES", Value = 1501059)]
        SEND_FACE_IN_TABLE_RES = 1501059,

        [ProtoEnum(Name = @"SEND_FACE_IN_TABLE", Value = 1501060)]
        SEND_FACE_IN_TABLE = 1501060,

        /// <summary>
        /// Triple at 1501061–1501063. The numbers 1501064 through 1501079 have no name.
        /// </summary>
        [ProtoEnum(Name = @"CANCEL_AUTO_OPER_REQ", Value = 1501061)]
        CANCEL_AUTO_OPER_REQ = 1501061,

        [ProtoEnum(Name = @"CANCEL_AUTO_OPER_RES", Value = 1501062)]
        CANCEL_AUTO_OPER_RES = 1501062,

        [ProtoEnum(Name = @"CANCEL_AUTO_OPER", Value = 1501063)]
        CANCEL_AUTO_OPER = 1501063,

        /// <summary>
        /// Two triples from 1501080 to 1501085, the highest 1501xxx values.
        /// </summary>
        [ProtoEnum(Name = @"BUILDER_SET_BAN_REQ", Value = 1501080)]
        BUILDER_SET_BAN_REQ = 1501080,

        [ProtoEnum(Name = @"BUILDER_SET_BAN_RES", Value = 1501081)]
        BUILDER_SET_BAN_RES = 1501081,

        [ProtoEnum(Name = @"BUILDER_SET_BAN", Value = 1501082)]
        BUILDER_SET_BAN = 1501082,

        [ProtoEnum(Name = @"BUILDER_SET_GLOBAL_BAN_REQ", Value = 1501083)]
        BUILDER_SET_GLOBAL_BAN_REQ = 1501083,

        [ProtoEnum(Name = @"BUILDER_SET_GLOBAL_BAN_RES", Value = 1501084)]
        BUILDER_SET_GLOBAL_BAN_RES = 1501084,

        [ProtoEnum(Name = @"BUILDER_SET_GLOBAL_BAN", Value = 1501085)]
        BUILDER_SET_GLOBAL_BAN = 1501085,

        /// <summary>
        /// The 1502xxx block holds only single names. 1502000–1502003 are contiguous, then 1502004
        /// through 1502009 have no name.
        /// </summary>
        [ProtoEnum(Name = @"DEAL_MATCH", Value = 1502000)]
        DEAL_MATCH = 1502000,

        [ProtoEnum(Name = @"BROADCAST_SETTLE_MATCH", Value = 1502001)]
        BROADCAST_SETTLE_MATCH = 1502001,

        [ProtoEnum(Name = @"BC_MATCH_RESULT", Value = 1502002)]
        BC_MATCH_RESULT = 1502002,

        [ProtoEnum(Name = @"MATCH_CANCEL_CONDITION", Value = 1502003)]
        MATCH_CANCEL_CONDITION = 1502003,

        /// <summary>
        /// A contiguous run of singles from 1502010 to 1502025.
        /// </summary>
        [ProtoEnum(Name = @"NOTICE_MATCH_FINISH_IN_CLUB", Value = 1502010)]
        NOTICE_MATCH_FINISH_IN_CLUB = 1502010,

        [ProtoEnum(Name = @"NOTICE_MATCH_START", Value = 1502011)]
        NOTICE_MATCH_START = 1502011,

        [ProtoEnum(Name = @"BC_TABLE_INFO", Value = 1502012)]
        BC_TABLE_INFO = 1502012,

        [ProtoEnum(Name = @"NOTICE_LEVEL_CHANGE", Value = 1502013)]
        NOTICE_LEVEL_CHANGE = 1502013,

        [ProtoEnum(Name = @"NOTICE_BREAK", Value = 1502014)]
        NOTICE_BREAK = 1502014,

        [ProtoEnum(Name = @"NOTICE_PLAYER_FROM", Value = 1502015)]
        NOTICE_PLAYER_FROM = 1502015,

        [ProtoEnum(Name = @"NOTICE_PLAYER_TO", Value = 1502016)]
        NOTICE_PLAYER_TO = 1502016,

        [ProtoEnum(Name = @"NOTICE_JOIN_GAME", Value = 1502017)]
        NOTICE_JOIN_GAME = 1502017,

        [ProtoEnum(Name = @"NOTICE_SPLIT_TABLE", Value = 1502018)]
        NOTICE_SPLIT_TABLE = 1502018,

        [ProtoEnum(Name = @"NOTICE_PLAYER_FINISH", Value = 1502019)]
        NOTICE_PLAYER_FINISH = 1502019,

        [ProtoEnum(Name = @"NOTICE_PLAYER_AUTO", Value = 1502020)]
        NOTICE_PLAYER_AUTO = 1502020,

        [ProtoEnum(Name = @"NOTICE_MONEY_ROUND", Value = 1502021)]
        NOTICE_MONEY_ROUND = 1502021,

        [ProtoEnum(Name = @"NOTICE_ADD_PLAYER_OR_DESK", Value = 1502022)]
        NOTICE_ADD_PLAYER_OR_DESK = 1502022,

        [ProtoEnum(Name = @"NOTICE_BUY_IN_OVER", Value = 1502023)]
        NOTICE_BUY_IN_OVER = 1502023,

        [ProtoEnum(Name = @"NOTICE_LOOKER_IN_TABLE", Value = 1502024)]
        NOTICE_LOOKER_IN_TABLE = 1502024,

        [ProtoEnum(Name = @"NOTICE_LOOKER_OUT_TABLE", Value = 1502025)]
        NOTICE_LOOKER_OUT_TABLE = 1502025,

        /// <summary>
        /// 1502026 has no name. The singles resume at 1502027 and run to 1502030, the highest 15xx
        /// value.
        /// </summary>
        [ProtoEnum(Name = @"NOTICE_START_MY_TABLE", Value = 1502027)]
        NOTICE_START_MY_TABLE = 1502027,

        [ProtoEnum(Name = @"NOTICE_NEWER_IN_MATCH", Value = 1502028)]
        NOTICE_NEWER_IN_MATCH = 1502028,

        [ProtoEnum(Name = @"NOTICE_SIGN_UP_OVER", Value = 1502029)]
        NOTICE_SIGN_UP_OVER = 1502029,

        [ProtoEnum(Name = @"NOTICE_MATCH_OVER_TO_ALL", Value = 1502030)]
        NOTICE_MATCH_OVER_TO_ALL = 1502030,

        /// <summary>
        /// Two contiguous pairs, 1600000 to 1600003. Each of the 16, 17 and 18 leading digits holds
        /// a single small group here: 1600000–1600003, 1700000 and 1800000/1800001.
        /// </summary>
        [ProtoEnum(Name = @"GET_NOTI_SWITCHS_REQ", Value = 1600000)]
        GET_NOTI_SWITCHS_REQ = 1600000,

        [ProtoEnum(Name = @"GET_NOTI_SWITCHS_RES", Value = 1600001)]
        GET_NOTI_SWITCHS_RES = 1600001,

        [ProtoEnum(Name = @"SAVE_NOTI_SWITCHS_REQ", Value = 1600002)]
        SAVE_NOTI_SWITCHS_REQ = 1600002,

        [ProtoEnum(Name = @"SAVE_NOTI_SWITCHS_RES", Value = 1600003)]
        SAVE_NOTI_SWITCHS_RES = 1600003,

        /// <summary>
        /// Single at 1700000, the only value with leading digits 17.
        /// </summary>
        [ProtoEnum(Name = @"PUSH_ICON_ADDRESS", Value = 1700000)]
        PUSH_ICON_ADDRESS = 1700000,

        /// <summary>
        /// Pair at 1800000/1800001, the last value with leading digit 1. The next declared value
        /// starts the 2xxxxxx range.
        /// </summary>
        [ProtoEnum(Name = @"GET_REMARKS_REQ", Value = 1800000)]
        GET_REMARKS_REQ = 1800000,

        [ProtoEnum(Name = @"GET_REMARKS_RES", Value = 1800001)]
        GET_REMARKS_RES = 1800001,

        /// <summary>
        /// Codes with leading digit 2 begin here. The 2001xxx block is contiguous from 2001000 to
        /// 2001005: two pairs, then two singles.
        /// </summary>
        [ProtoEnum(Name = @"REGISTER_REQ", Value = 2001000)]
        REGISTER_REQ = 2001000,

        [ProtoEnum(Name = @"REGISTER_RES", Value = 2001001)]
        REGISTER_RES = 2001001,

        [ProtoEnum(Name = @"JOINT_REQ", Value = 2001002)]
        JOINT_REQ = 2001002,

        [ProtoEnum(Name = @"JOINT_RES", Value = 2001003)]
        JOINT_RES = 2001003,

        [ProtoEnum(Name = @"CLIENT_DROPPED", Value = 2001004)]
        CLIENT_DROPPED = 2001004,

        [ProtoEnum(Name = @"APPLY_SIMP_INFO_FROM_MS", Value = 2001005)]
        APPLY_SIMP_INFO_FROM_MS = 2001005,

        /// <summary>
        /// Single at 2001200. 2001006 through 2001199 have no name.
        /// </summary>
        [ProtoEnum(Name = @"SNG_DATA_STATISTICS", Value = 2001200)]
        SNG_DATA_STATISTICS = 2001200,

        /// <summary>
        /// The 2002xxx block starts at 2002001, not the round thousand, with three singles. 2002000
        /// has no name.
        /// </summary>
        [ProtoEnum(Name = @"PUSH_CLUB_MIM_SIMPLE", Value = 2002001)]
        PUSH_CLUB_MIM_SIMPLE = 2002001,

        [ProtoEnum(Name = @"SYNC_CLUB_MEM_CHANGE_SIMPLE", Value = 2002002)]
        SYNC_CLUB_MEM_CHANGE_SIMPLE = 2002002,

        [ProtoEnum(Name = @"SYNC_CLUB_CHANGE_SIMPLE", Value = 2002003)]
        SYNC_CLUB_CHANGE_SIMPLE = 2002003,

        /// <summary>
        /// Three singles, 2002010–2002012.
        /// </summary>
        [ProtoEnum(Name = @"PUSH_ROLE_LOGIN_INFO_SIMPLE", Value = 2002010)]
        PUSH_ROLE_LOGIN_INFO_SIMPLE = 2002010,

        [ProtoEnum(Name = @"SYNC_ROLE_LOGIN", Value = 2002011)]
        SYNC_ROLE_LOGIN = 2002011,

        [ProtoEnum(Name = @"SYNC_ROLE_LOGOUT", Value = 2002012)]
        SYNC_ROLE_LOGOUT = 2002012,

        /// <summary>
        /// The 2003xxx block mixes a single at 2003000 with a pair at 2003001/2003002, so here the
        /// _REQ is on an odd number.
        /// </summary>
        [ProtoEnum(Name = @"MAINTAIN_NOTICE", Value = 2003000)]
        MAINTAIN_NOTICE = 2003000,

        [ProtoEnum(Name = @"FORCE_CLOSE_SERVICE_REQ", Value = 2003001)]
        FORCE_CLOSE_SERVICE_REQ = 2003001,

        [ProtoEnum(Name = @"FORCE_CLOSE_SERVICE_RES", Value = 2003002)]
        FORCE_CLOSE_SERVICE_RES = 2003002,

        /// <summary>
        /// Singles at 2003010, 2003011, 2003021 and 2003030, with unnamed numbers between them.
        /// </summary>
        [ProtoEnum(Name = @"BC_TO_ALL_CLIENT", Value = 2003010)]
        BC_TO_ALL_CLIENT = 2003010,

        [ProtoEnum(Name = @"BC_TO_PART_CLIENT", Value = 2003011)]
        BC_TO_PART_CLIENT = 2003011,

        [ProtoEnum(Name = @"SYNC_SER_INFO", Value = 2003021)]
        SYNC_SER_INFO = 2003021,

        [ProtoEnum(Name = @"SYNC_STATISTICS_IN_RS", Value = 2003030)]
        SYNC_STATISTICS_IN_RS = 2003030,

        /// <summary>
        /// Three contiguous singles, 2003040–2003042.
        /// </summary>
        [ProtoEnum(Name = @"NOTICE_SERVER_CRASH", Value = 2003040)]
        NOTICE_SERVER_CRASH = 2003040,

        [ProtoEnum(Name = @"NOTICE_SER_LINK_OFF", Value = 2003041)]
        NOTICE_SER_LINK_OFF = 2003041,

        [ProtoEnum(Name = @"NOTICE_SER_WORK_STATUS", Value = 2003042)]
        NOTICE_SER_WORK_STATUS = 2003042,

        /// <summary>
        /// A contiguous run of eight singles, 2003050 to 2003057.
        /// </summary>
        [ProtoEnum(Name = @"NOTICE_PATTEN_ACHIEVEMENTS", Value = 2003050)]
        NOTICE_PATTEN_ACHIEVEMENTS = 2003050,

        [ProtoEnum(Name = @"NOTICE_MVP_ACHIEVEMENTS", Value = 2003051)]
        NOTICE_MVP_ACHIEVEMENTS = 2003051,

        [ProtoEnum(Name = @"NOTICE_HANDS_ACHIEVEMENTS", Value = 2003052)]
        NOTICE_HANDS_ACHIEVEMENTS = 2003052,

        [ProtoEnum(Name = @"NOTICE_EXIT_CLUB_ACHIEVEMENTS", Value = 2003053)]
        NOTICE_EXIT_CLUB_ACHIEVEMENTS = 2003053,

        [ProtoEnum(Name = @"NOTICE_MODIFY_ACHIEVEMENT", Value = 2003054)]
        NOTICE_MODIFY_ACHIEVEMENT = 2003054,

        [ProtoEnum(Name = @"NOTICE_CLUB_ROLE_MSG", Value = 2003055)]
        NOTICE_CLUB_ROLE_MSG = 2003055,

        [ProtoEnum(Name = @"CLUB_ACHI_INFO_CHANGE", Value = 2003056)]
        CLUB_ACHI_INFO_CHANGE = 2003056,

        [ProtoEnum(Name = @"GAIN_ACHI_NAMES", Value = 2003057)]
        GAIN_ACHI_NAMES = 2003057,

        /// <summary>
        /// Each of the 2004xxx and 2005xxx blocks holds two contiguous values. Here the pair is
        /// 2004000/2004001.
        /// </summary>
        [ProtoEnum(Name = @"SQL_OPER_REQ", Value = 2004000)]
        SQL_OPER_REQ = 2004000,

        [ProtoEnum(Name = @"SQL_OPER_RES", Value = 2004001)]
        SQL_OPER_RES = 2004001,

        /// <summary>
        /// Two singles, 2005000/2005001. The 2006xxx values are declared much later in the file.
        /// </summary>
        [ProtoEnum(Name = @"COUNT_BUYIN_NUM", Value = 2005000)]
        COUNT_BUYIN_NUM = 2005000,

        [ProtoEnum(Name = @"COUNT_ONE_HAND_RECORD", Value = 2005001)]
        COUNT_ONE_HAND_RECORD = 2005001,

        /// <summary>
        /// Two singles starting at 2008001. No 2007xxx value is declared anywhere in the enum.
        /// </summary>
        [ProtoEnum(Name = @"SAVE_MATCH_RECORD_START", Value = 2008001)]
        SAVE_MATCH_RECORD_START = 2008001,

        [ProtoEnum(Name = @"SAVE_MATCH_RECORD_END", Value = 2008002)]
        SAVE_MATCH_RECORD_END = 2008002,

        /// <summary>
        /// Singles at 2009000, 2009001 and 2009020.
        /// </summary>
        [ProtoEnum(Name = @"NOTICE_FROM_GAME", Value = 2009000)]
        NOTICE_FROM_GAME = 2009000,

        [ProtoEnum(Name = @"NOTICE_FROM_GAME_CLUB", Value = 2009001)]
        NOTICE_FROM_GAME_CLUB = 2009001,

        [ProtoEnum(Name = @"SAVE_HAND_HISTORY_MATCH", Value = 2009020)]
        SAVE_HAND_HISTORY_MATCH = 2009020,

        /// <summary>
        /// The 2010xxx block is contiguous from 2010000 to 2010023 as twelve pairs. Each _REQ is
        /// even and its _RES is one above.
        /// </summary>
        [ProtoEnum(Name = @"LOAD_USER_REQ", Value = 2010000)]
        LOAD_USER_REQ = 2010000,

        [ProtoEnum(Name = @"LOAD_USER_RES", Value = 2010001)]
        LOAD_USER_RES = 2010001,

        [ProtoEnum(Name = @"LOAD_ROLE_REQ", Value = 2010002)]
        LOAD_ROLE_REQ = 2010002,

        [ProtoEnum(Name = @"LOAD_ROLE_RES", Value = 2010003)]
        LOAD_ROLE_RES = 2010003,

        [ProtoEnum(Name = @"SAVE_USER_REQ", Value = 2010004)]
        SAVE_USER_REQ = 2010004,

        [ProtoEnum(Name = @"SAVE_USER_RES", Value = 2010005)]
        SAVE_USER_RES = 2010005,

        [ProtoEnum(Name = @"SAVE_ROLE_REQ", Value = 2010006)]
        SAVE_ROLE_REQ = 2010006,

        [ProtoEnum(Name = @"SAVE_ROLE_RES", Value = 2010007)]
        SAVE_ROLE_RES = 2010007,

        [ProtoEnum(Name = @"SAVE_ROLE_BASE_INFO_REQ", Value = 2010008)]
        SAVE_ROLE_BASE_INFO_REQ = 2010008,

        [ProtoEnum(Name = @"SAVE_ROLE_BASE_INFO_RES", Value = 2010009)]
        SAVE_ROLE_BASE_INFO_RES = 2010009,

        [ProtoEnum(Name = @"SAVE_ROLE_TREASURE_REQ", Value = 2010010)]
        SAVE_ROLE_TREASURE_REQ = 2010010,

        [ProtoEnum(Name = @"SAVE_ROLE_TREASURE_RES", Value = 2010011)]
        SAVE_ROLE_TREASURE_RES = 2010011,

        [ProtoEnum(Name = @"SAVE_ROLE_EXPLOITS_REQ", Value = 2010012)]
        SAVE_ROLE_EXPLOITS_REQ = 2010012,

        [ProtoEnum(Name = @"SAVE_ROLE_EXPLOITS_RES", Value = 2010013)]
        SAVE_ROLE_EXPLOITS_RES = 2010013,

        [ProtoEnum(Name = @"LOAD_ROLE_LOGIN_INFO_REQ", Value = 2010014)]
        LOAD_ROLE_LOGIN_INFO_REQ = 2010014,

        [ProtoEnum(Name = @"LOAD_ROLE_LOGIN_INFO_RES", Value = 2010015)]
        LOAD_ROLE_LOGIN_INFO_RES = 2010015,

        [ProtoEnum(Name = @"SAVE_ROLE_LOGIN_INFO_REQ", Value = 2010016)]
        SAVE_ROLE_LOGIN_INFO_REQ = 2010016,

        [ProtoEnum(Name = @"SAVE_ROLE_LOGIN_INFO_RES", Value = 2010017)]
        SAVE_ROLE_LOGIN_INFO_RES = 2010017,

        [ProtoEnum(Name = @"SAVE_ROLE_CLUBNOTICE_REQ", Value = 2010018)]
        SAVE_ROLE_CLUBNOTICE_REQ = 2010018,

        [ProtoEnum(Name = @"SAVE_ROLE_CLUBNOTICE_RES", Value = 2010019)]
        SAVE_ROLE_CLUBNOTICE_RES = 2010019,

        [ProtoEnum(Name = @"LOAD_ROLE_CLUBNOTICE_REQ", Value = 2010020)]
        LOAD_ROLE_CLUBNOTICE_REQ = 2010020,

        [ProtoEnum(Name = @"LOAD_ROLE_CLUBNOTICE_RES", Value = 2010021)]
        LOAD_ROLE_CLUBNOTICE_RES = 2010021,

        /// <summary>
        /// Last pair of the first 2010xxx run, 2010022/2010023. 2010024 through 2010029 have no
        /// name.
        /// </summary>
        [ProtoEnum(Name = @"DELETE_ROLECLUBNOTICE_REQ", Value = 2010022)]
        DELETE_ROLECLUBNOTICE_REQ = 2010022,

        [ProtoEnum(Name = @"DELETE_ROLECLUBNOTICE_RES", Value = 2010023)]
        DELETE_ROLECLUBNOTICE_RES = 2010023,

        /// <summary>
        /// Nine contiguous pairs from 2010030 to 2010047, each _REQ even.
        /// </summary>
        [ProtoEnum(Name = @"LOAD_CLUB_BASE_INFO_REQ", Value = 2010030)]
        LOAD_CLUB_BASE_INFO_REQ = 2010030,

        [ProtoEnum(Name = @"LOAD_CLUB_BASE_INFO_RES", Value = 2010031)]
        LOAD_CLUB_BASE_INFO_RES = 2010031,

        /// <summary>
        /// The identifier and its Name string both spell INIFO. The pair is 2010032/2010033.
        /// </summary>
        [ProtoEnum(Name = @"SAVE_CLUB_BASE_INIFO_REQ", Value = 2010032)]
        SAVE_CLUB_BASE_INIFO_REQ = 2010032,

        [ProtoEnum(Name = @"SAVE_CLUB_BASE_INIFO_RES", Value = 2010033)]
        SAVE_CLUB_BASE_INIFO_RES = 2010033,

        [ProtoEnum(Name = @"LOAD_ROLEINFOINCLUB_REQ", Value = 2010034)]
        LOAD_ROLEINFOINCLUB_REQ = 2010034,

        [ProtoEnum(Name = @"LOAD_ROLEINFOINCLUB_RES", Value = 2010035)]
        LOAD_ROLEINFOINCLUB_RES = 2010035,

        [ProtoEnum(Name = @"SAVE_ROLEINFOINCLUB_REQ", Value = 2010036)]
        SAVE_ROLEINFOINCLUB_REQ = 2010036,

        [ProtoEnum(Name = @"SAVE_ROLEINFOINCLUB_RES", Value = 2010037)]
        SAVE_ROLEINFOINCLUB_RES = 2010037,

        [ProtoEnum(Name = @"DISSOLVE_CLUB_REQ", Value = 2010038)]
        DISSOLVE_CLUB_REQ = 2010038,

        [ProtoEnum(Name = @"DISSOLVE_CLUB_RES", Value = 2010039)]
        DISSOLVE_CLUB_RES = 2010039,

        [ProtoEnum(Name = @"DELETE_CLUB_MEMINFO_REQ", Value = 2010040)]
        DELETE_CLUB_MEMINFO_REQ = 2010040,

        [ProtoEnum(Name = @"DELETE_CLUB_MEMINFO_RES", Value = 2010041)]
        DELETE_CLUB_MEMINFO_RES = 2010041,

        [ProtoEnum(Name = @"LOAD_ROLE_OTHER_IN_CLUB_REQ", Value = 2010042)]
        LOAD_ROLE_OTHER_IN_CLUB_REQ = 2010042,

        [ProtoEnum(Name = @"LOAD_ROLE_OTHER_IN_CLUB_RES", Value = 2010043)]
        LOAD_ROLE_OTHER_IN_CLUB_RES = 2010043,

        [ProtoEnum(Name = @"LOAD_EVENT_MSG_REQ", Value = 2010044)]
        LOAD_EVENT_MSG_REQ = 2010044,

        [ProtoEnum(Name = @"LOAD_EVENT_MSG_RES", Value = 2010045)]
        LOAD_EVENT_MSG_RES = 2010045,

        [ProtoEnum(Name = @"UPDATE_EVENT_MSG_REQ", Value = 2010046)]
        UPDATE_EVENT_MSG_REQ = 2010046,

        [ProtoEnum(Name = @"UPDATE_EVENT_MSG_RES", Value = 2010047)]
        UPDATE_EVENT_MSG_RES = 2010047,

        /// <summary>
        /// Two pairs, 2010050 to 2010053, the last 2010xxx values.
        /// </summary>
        [ProtoEnum(Name = @"SAVE_ROLE_EXPLOITS_HD_REQ", Value = 2010050)]
        SAVE_ROLE_EXPLOITS_HD_REQ = 2010050,

        [ProtoEnum(Name = @"SAVE_ROLE_EXPLOITS_HD_RES", Value = 2010051)]
        SAVE_ROLE_EXPLOITS_HD_RES = 2010051,

        [ProtoEnum(Name = @"SAVE_ROLE_EXPLOITS_SNG_REQ", Value = 2010052)]
        SAVE_ROLE_EXPLOITS_SNG_REQ = 2010052,

        [ProtoEnum(Name = @"SAVE_ROLE_EXPLOITS_SNG_RES", Value = 2010053)]
        SAVE_ROLE_EXPLOITS_SNG_RES = 2010053,

        /// <summary>
        /// The 2020xxx block is contiguous from 2020000 to 2020017 as nine pairs, each _REQ even.
        /// </summary>
        [ProtoEnum(Name = @"VERIFY_TOKEN_REQ", Value = 2020000)]
        VERIFY_TOKEN_REQ = 2020000,

        [ProtoEnum(Name = @"VERIFY_TOKEN_RES", Value = 2020001)]
        VERIFY_TOKEN_RES = 2020001,

        [ProtoEnum(Name = @"VERIFY_GIFT_CODE_REQ", Value = 2020002)]
        VERIFY_GIFT_CODE_REQ = 2020002,

        [ProtoEnum(Name = @"VERIFY_GIFT_CODE_RES", Value = 2020003)]
        VERIFY_GIFT_CODE_RES = 2020003,

        [ProtoEnum(Name = @"GRANT_ITEM_BY_CHARGE_REQ", Value = 2020004)]
        GRANT_ITEM_BY_CHARGE_REQ = 2020004,

        [ProtoEnum(Name = @"GRANT_ITEM_BY_CHARGE_RES", Value = 2020005)]
        GRANT_ITEM_BY_CHARGE_RES = 2020005,

        [ProtoEnum(Name = @"GM_SET_CLUB_LVL_REQ", Value = 2020006)]
        GM_SET_CLUB_LVL_REQ = 2020006,

        [ProtoEnum(Name = @"GM_SET_CLUB_LVL_RES", Value = 2020007)]
        GM_SET_CLUB_LVL_RES = 2020007,

        [ProtoEnum(Name = @"UPDATE_LINK_GS_REQ", Value = 2020008)]
        UPDATE_LINK_GS_REQ = 2020008,

        [ProtoEnum(Name = @"UPDATE_LINK_GS_RES", Value = 2020009)]
        UPDATE_LINK_GS_RES = 2020009,

        [ProtoEnum(Name = @"GM_KICK_REQ", Value = 2020010)]
        GM_KICK_REQ = 2020010,

        [ProtoEnum(Name = @"GM_KICK_RES", Value = 2020011)]
        GM_KICK_RES = 2020011,

        /// <summary>
        /// The identifier and its Name string both spell TTEM. The pair is 2020012/2020013.
        /// </summary>
        [ProtoEnum(Name = @"GM_GRANT_TTEM_REQ", Value = 2020012)]
        GM_GRANT_TTEM_REQ = 2020012,

        [ProtoEnum(Name = @"GM_GRANT_TTEM_RES", Value = 2020013)]
        GM_GRANT_TTEM_RES = 2020013,

        [ProtoEnum(Name = @"GM_SET_CLUB_LIMITS_REQ", Value = 2020014)]
        GM_SET_CLUB_LIMITS_REQ = 2020014,

        [ProtoEnum(Name = @"GM_SET_CLUB_LIMITS_RES", Value = 2020015)]
        GM_SET_CLUB_LIMITS_RES = 2020015,

        [ProtoEnum(Name = @"GM_SET_CLUB_BAN_REQ", Value = 2020016)]
        GM_SET_CLUB_BAN_REQ = 2020016,

        [ProtoEnum(Name = @"GM_SET_CLUB_BAN_RES", Value = 2020017)]
        GM_SET_CLUB_BAN_RES = 2020017,

        /// <summary>
        /// Pair at 2020031/2020032, with the _REQ on an odd number. It is a separate value from the
        /// single MAINTAIN_NOTICE at 2003000.
        /// </summary>
        [ProtoEnum(Name = @"MAINTAIN_NOTICE_REQ", Value = 2020031)]
        MAINTAIN_NOTICE_REQ = 2020031,

        [ProtoEnum(Name = @"MAINTAIN_NOTICE_RES", Value = 2020032)]
        MAINTAIN_NOTICE_RES = 2020032,

        /// <summary>
        /// Pair at 2020051/2020052, again starting on an odd number.
        /// </summary>
        [ProtoEnum(Name = @"VERIFY_CLUB_CODE_REQ", Value = 2020051)]
        VERIFY_CLUB_CODE_REQ = 2020051,

        [ProtoEnum(Name = @"VERIFY_CLUB_CODE_RES", Value = 2020052)]
        VERIFY_CLUB_CODE_RES = 2020052,

        /// <summary>
        /// The 2021xxx block holds the single 2021000. The 2022xxx block after it is four
        /// contiguous singles, 2022000–2022003.
        /// </summary>
        [ProtoEnum(Name = @"CHAT_HIS_IN_CLUB_INV_S", Value = 2021000)]
        CHAT_HIS_IN_CLUB_INV_S = 2021000,

        [ProtoEnum(Name = @"SYNC_STATISTICS_IN_GS", Value = 2022000)]
        SYNC_STATISTICS_IN_GS = 2022000,

        [ProtoEnum(Name = @"GS_ATTACKED", Value = 2022001)]
        GS_ATTACKED = 2022001,

        [ProtoEnum(Name = @"SYNC_ROLE_AND_IP", Value = 2022002)]
        SYNC_ROLE_AND_IP = 2022002,

        [ProtoEnum(Name = @"UNLOCK_LOGIN_SOCK", Value = 2022003)]
        UNLOCK_LOGIN_SOCK = 2022003,

        /// <summary>
        /// The 2030xxx block is six contiguous singles, 2030000–2030005, then three more,
        /// 2030010–2030012.
        /// </summary>
        [ProtoEnum(Name = @"SAVE_ROLE_LOGIN_LOG", Value = 2030000)]
        SAVE_ROLE_LOGIN_LOG = 2030000,

        [ProtoEnum(Name = @"SAVE_ITEM_CHANGE_LOG", Value = 2030001)]
        SAVE_ITEM_CHANGE_LOG = 2030001,

        [ProtoEnum(Name = @"SAVE_CHARGE_LOG", Value = 2030002)]
        SAVE_CHARGE_LOG = 2030002,

        [ProtoEnum(Name = @"SAVE_PRESENT_CAREER_CARD_LOG", Value = 2030003)]
        SAVE_PRESENT_CAREER_CARD_LOG = 2030003,

        [ProtoEnum(Name = @"SAVE_PROP_CONSUME_LOG", Value = 2030004)]
        SAVE_PROP_CONSUME_LOG = 2030004,

        [ProtoEnum(Name = @"SAVE_CLUB_BAN_LOG", Value = 2030005)]
        SAVE_CLUB_BAN_LOG = 2030005,

        [ProtoEnum(Name = @"SAVE_GS_STATUS_INFO", Value = 2030010)]
        SAVE_GS_STATUS_INFO = 2030010,

        [ProtoEnum(Name = @"SAVE_GS_STATUSINFO_NUM", Value = 2030011)]
        SAVE_GS_STATUSINFO_NUM = 2030011,

        [ProtoEnum(Name = @"SAVE_RS_STATUS_INFO", Value = 2030012)]
        SAVE_RS_STATUS_INFO = 2030012,

        /// <summary>
        /// The 2040xxx block is two contiguous pairs. The identifier and Name of the second pair
        /// both spell RRIEND.
        /// </summary>
        [ProtoEnum(Name = @"SAVE_FRIEND_REMARKS_REQ", Value = 2040000)]
        SAVE_FRIEND_REMARKS_REQ = 2040000,

        [ProtoEnum(Name = @"SAVE_FRIEND_REMARKS_RES", Value = 2040001)]
        SAVE_FRIEND_REMARKS_RES = 2040001,

        [ProtoEnum(Name = @"GET_RRIEND_REMARKS_REQ", Value = 2040002)]
        GET_RRIEND_REMARKS_REQ = 2040002,

        [ProtoEnum(Name = @"GET_RRIEND_REMARKS_RES", Value = 2040003)]
        GET_RRIEND_REMARKS_RES = 2040003,

        /// <summary>
        /// Two contiguous pairs in 2041xxx, 2041000 to 2041003.
        /// </summary>
        [ProtoEnum(Name = @"SAVE_ICON_REQ", Value = 2041000)]
        SAVE_ICON_REQ = 2041000,

        [ProtoEnum(Name = @"SAVE_ICON_RES", Value = 2041001)]
        SAVE_ICON_RES = 2041001,

        [ProtoEnum(Name = @"GET_ICON_REQ", Value = 2041002)]
        GET_ICON_REQ = 2041002,

        [ProtoEnum(Name = @"GET_ICON_RES", Value = 2041003)]
        GET_ICON_RES = 2041003,

        /// <summary>
        /// Four contiguous pairs in 2042xxx, 2042000 to 2042007.
        /// </summary>
        [ProtoEnum(Name = @"SAVE_CHAT_IN_CLUB_REQ", Value = 2042000)]
        SAVE_CHAT_IN_CLUB_REQ = 2042000,

        [ProtoEnum(Name = @"SAVE_CHAT_IN_CLUB_RES", Value = 2042001)]
        SAVE_CHAT_IN_CLUB_RES = 2042001,

        [ProtoEnum(Name = @"GET_VOICE_IN_CLUB_DB_REQ", Value = 2042002)]
        GET_VOICE_IN_CLUB_DB_REQ = 2042002,

        [ProtoEnum(Name = @"GET_VOICE_IN_CLUB_DB_RES", Value = 2042003)]
        GET_VOICE_IN_CLUB_DB_RES = 2042003,

        [ProtoEnum(Name = @"GET_HIS_CHAT_IN_CLUB_REQ", Value = 2042004)]
        GET_HIS_CHAT_IN_CLUB_REQ = 2042004,

        [ProtoEnum(Name = @"GET_HIS_CHAT_IN_CLUB_RES", Value = 2042005)]
        GET_HIS_CHAT_IN_CLUB_RES = 2042005,

        [ProtoEnum(Name = @"QUERY_HIS_CHAT_IN_CLUB_REQ", Value = 2042006)]
        QUERY_HIS_CHAT_IN_CLUB_REQ = 2042006,

        [ProtoEnum(Name = @"QUERY_HIS_CHAT_IN_CLUB_RES", Value = 2042007)]
        QUERY_HIS_CHAT_IN_CLUB_RES = 2042007,

        /// <summary>
        /// The 2043xxx block has three pairs on the tens: 2043000, 2043020 and 2043030. No 2043010
        /// is declared.
        /// </summary>
        [ProtoEnum(Name = @"SAVE_ROLE_HISTORYRECORD_REQ", Value = 2043000)]
        SAVE_ROLE_HISTORYRECORD_REQ = 2043000,

        [ProtoEnum(Name = @"SAVE_ROLE_HISTORYRECORD_RES", Value = 2043001)]
        SAVE_ROLE_HISTORYRECORD_RES = 2043001,

        [ProtoEnum(Name = @"SAVE_ROOMRECORD_REQ", Value = 2043020)]
        SAVE_ROOMRECORD_REQ = 2043020,

        [ProtoEnum(Name = @"SAVE_ROOMRECORD_RES", Value = 2043021)]
        SAVE_ROOMRECORD_RES = 2043021,

        [ProtoEnum(Name = @"SAVE_HANDSTATISTICS_REQ", Value = 2043030)]
        SAVE_HANDSTATISTICS_REQ = 2043030,

        [ProtoEnum(Name = @"SAVE_HANDSTATISTICS_RES", Value = 2043031)]
        SAVE_HANDSTATISTICS_RES = 2043031,

        /// <summary>
        /// The 2051xxx block is contiguous from 2051000 to 2051006, a pair followed by five
        /// singles. A further single sits at 2051010.
        /// </summary>
        [ProtoEnum(Name = @"VERIFY_CREATE_ROOM_REQ", Value = 2051000)]
        VERIFY_CREATE_ROOM_REQ = 2051000,

        [ProtoEnum(Name = @"VERIFY_CREATE_ROOM_RES", Value = 2051001)]
        VERIFY_CREATE_ROOM_RES = 2051001,

        /// <summary>
        /// The identifier and its Name string both spell GAEM.
        /// </summary>
        [ProtoEnum(Name = @"PUSH_GAEM_INFO", Value = 2051002)]
        PUSH_GAEM_INFO = 2051002,

        [ProtoEnum(Name = @"JETTON_TO_GOLD", Value = 2051003)]
        JETTON_TO_GOLD = 2051003,

        [ProtoEnum(Name = @"ROLE_WIN_LOSS", Value = 2051004)]
        ROLE_WIN_LOSS = 2051004,

        [ProtoEnum(Name = @"SYNC_ROLE_INFO_RM", Value = 2051005)]
        SYNC_ROLE_INFO_RM = 2051005,

        [ProtoEnum(Name = @"PUSH_ROLE_INFO_RM", Value = 2051006)]
        PUSH_ROLE_INFO_RM = 2051006,

        [ProtoEnum(Name = @"NOTICE_STOP_CREATE_ROOM", Value = 2051010)]
        NOTICE_STOP_CREATE_ROOM = 2051010,

        /// <summary>
        /// The 2052xxx block has two singles, then a pair at 2052002/2052003. 2052004 has no name,
        /// and another pair follows at 2052005/2052006 with the _REQ on an odd number.
        /// </summary>
        [ProtoEnum(Name = @"REFUND_PROPS", Value = 2052000)]
        REFUND_PROPS = 2052000,

        [ProtoEnum(Name = @"SYNC_ONE_HANDLE_RECORD", Value = 2052001)]
        SYNC_ONE_HANDLE_RECORD = 2052001,

        [ProtoEnum(Name = @"APPLY_DEDUCT_ITEM_REQ", Value = 2052002)]
        APPLY_DEDUCT_ITEM_REQ = 2052002,

        [ProtoEnum(Name = @"APPLY_DEDUCT_ITEM_RES", Value = 2052003)]
        APPLY_DEDUCT_ITEM_RES = 2052003,

        [ProtoEnum(Name = @"CLI_BUY_REQ", Value = 2052005)]
        CLI_BUY_REQ = 2052005,

        [ProtoEnum(Name = @"CLI_BUY_RES", Value = 2052006)]
        CLI_BUY_RES = 2052006,

        /// <summary>
        /// The 2053xxx block is contiguous from 2053000 to 2053007: three singles, one more single,
        /// then two pairs.
        /// </summary>
        [ProtoEnum(Name = @"SYNC_LEAVE_ROOM", Value = 2053000)]
        SYNC_LEAVE_ROOM = 2053000,

        [ProtoEnum(Name = @"SYNC_GAME_OVER", Value = 2053001)]
        SYNC_GAME_OVER = 2053001,

        [ProtoEnum(Name = @"CLIENT_DROPPED_TO_RS", Value = 2053002)]
        CLIENT_DROPPED_TO_RS = 2053002,

        [ProtoEnum(Name = @"BC_HO_LOGIN_TO_RS", Value = 2053003)]
        BC_HO_LOGIN_TO_RS = 2053003,

        [ProtoEnum(Name = @"CLI_CREATE_ROOM_REQ", Value = 2053004)]
        CLI_CREATE_ROOM_REQ = 2053004,

        [ProtoEnum(Name = @"CLI_CREATE_ROOM_RES", Value = 2053005)]
        CLI_CREATE_ROOM_RES = 2053005,

        [ProtoEnum(Name = @"CLI_ENTER_ROOM_REQ", Value = 2053006)]
        CLI_ENTER_ROOM_REQ = 2053006,

        [ProtoEnum(Name = @"CLI_ENTER_ROOM_RES", Value = 2053007)]
        CLI_ENTER_ROOM_RES = 2053007,

        /// <summary>
        /// 2053008 has no name. Singles follow at 2053009, 2053010 and 2053020.
        /// </summary>
        [ProtoEnum(Name = @"SYNC_ROOM_INFO", Value = 2053009)]
        SYNC_ROOM_INFO = 2053009,

        [ProtoEnum(Name = @"ROOM_DELAY_TIME", Value = 2053010)]
        ROOM_DELAY_TIME = 2053010,

        [ProtoEnum(Name = @"SYNC_ROOM_INFO_CRASH", Value = 2053020)]
        SYNC_ROOM_INFO_CRASH = 2053020,

        /// <summary>
        /// The 2056xxx block is contiguous from 2056000 to 2056014: two pairs, then eleven singles.
        /// </summary>
        [ProtoEnum(Name = @"CREATE_GAME_TO_TS_REQ", Value = 2056000)]
        CREATE_GAME_TO_TS_REQ = 2056000,

        [ProtoEnum(Name = @"CREATE_GAME_TO_TS_RES", Value = 2056001)]
        CREATE_GAME_TO_TS_RES = 2056001,

        [ProtoEnum(Name = @"ENTER_GAME_TO_TS_REQ", Value = 2056002)]
        ENTER_GAME_TO_TS_REQ = 2056002,

        [ProtoEnum(Name = @"ENTER_GAME_TO_TS_RES", Value = 2056003)]
        ENTER_GAME_TO_TS_RES = 2056003,

        [ProtoEnum(Name = @"QUIT_MATCH_TO_RM", Value = 2056004)]
        QUIT_MATCH_TO_RM = 2056004,

        [ProtoEnum(Name = @"CANCEL_GAME_TO_RM", Value = 2056005)]
        CANCEL_GAME_TO_RM = 2056005,

        [ProtoEnum(Name = @"UPDATE_MATCH_STATUS_TO_RM", Value = 2056006)]
        UPDATE_MATCH_STATUS_TO_RM = 2056006,

        [ProtoEnum(Name = @"UPDATE_MATCH_DATA_TO_RM", Value = 2056007)]
        UPDATE_MATCH_DATA_TO_RM = 2056007,

        [ProtoEnum(Name = @"GAME_OVER_TO_RM", Value = 2056008)]
        GAME_OVER_TO_RM = 2056008,

        [ProtoEnum(Name = @"CHANGE_PLAYER_NUM", Value = 2056009)]
        CHANGE_PLAYER_NUM = 2056009,

        [ProtoEnum(Name = @"CHANGE_BEGIN_NUM", Value = 2056010)]
        CHANGE_BEGIN_NUM = 2056010,

        [ProtoEnum(Name = @"UPDATE_SIGNUP_STATUS", Value = 2056011)]
        UPDATE_SIGNUP_STATUS = 2056011,

        [ProtoEnum(Name = @"BUY_IN_OVER", Value = 2056012)]
        BUY_IN_OVER = 2056012,

        [ProtoEnum(Name = @"BC_CREATOR_LOGIN_TO_TS", Value = 2056013)]
        BC_CREATOR_LOGIN_TO_TS = 2056013,

        [ProtoEnum(Name = @"SYNC_TABLE_NUM_TO_RM", Value = 2056014)]
        SYNC_TABLE_NUM_TO_RM = 2056014,

        /// <summary>
        /// The 2057xxx block is contiguous from 2057000 to 2057004: a single, a pair on
        /// 2057001/2057002, then two singles.
        /// </summary>
        [ProtoEnum(Name = @"REFUND_BUY_IN_ALL", Value = 2057000)]
        REFUND_BUY_IN_ALL = 2057000,

        [ProtoEnum(Name = @"APPLY_DEDUCT_ITEM_MATCH_REQ", Value = 2057001)]
        APPLY_DEDUCT_ITEM_MATCH_REQ = 2057001,

        [ProtoEnum(Name = @"APPLY_DEDUCT_ITEM_MATCH_RES", Value = 2057002)]
        APPLY_DEDUCT_ITEM_MATCH_RES = 2057002,

        [ProtoEnum(Name = @"REFUND_PROPS_MATCH", Value = 2057003)]
        REFUND_PROPS_MATCH = 2057003,

        [ProtoEnum(Name = @"GRANT_AWARD_M", Value = 2057004)]
        GRANT_AWARD_M = 2057004,

        /// <summary>
        /// These 2006xxx values are declared after 2057004, so declaration order is not numeric
        /// order here. Enum.GetValues returns members sorted by value, which places PRESENT_REQ,
        /// PRESENT_RES and PRESENT_NOTICE between COUNT_ONE_HAND_RECORD (2005001) and
        /// SAVE_MATCH_RECORD_START (2008001).
        /// </summary>
        [ProtoEnum(Name = @"PRESENT_REQ", Value = 2006000)]
        PRESENT_REQ = 2006000,

        [ProtoEnum(Name = @"PRESENT_RES", Value = 2006001)]
        PRESENT_RES = 2006001,

        [ProtoEnum(Name = @"PRESENT_NOTICE", Value = 2006002)]
        PRESENT_NOTICE = 2006002,

        /// <summary>
        /// The 2061xxx block is two contiguous pairs, 2061000 to 2061003.
        /// </summary>
        [ProtoEnum(Name = @"LOAD_MOBILE_INFOS_REQ", Value = 2061000)]
        LOAD_MOBILE_INFOS_REQ = 2061000,

        [ProtoEnum(Name = @"LOAD_MOBILE_INFOS_RES", Value = 2061001)]
        LOAD_MOBILE_INFOS_RES = 2061001,

        [ProtoEnum(Name = @"SET_MOBILE_PRIVACY_REQ", Value = 2061002)]
        SET_MOBILE_PRIVACY_REQ = 2061002,

        [ProtoEnum(Name = @"SET_MOBILE_PRIVACY_RES", Value = 2061003)]
        SET_MOBILE_PRIVACY_RES = 2061003,

        /// <summary>
        /// The 2071xxx block holds three _REQ names spaced two apart: 2071000, 2071002 and 2071004.
        /// No _RES names are declared for them, and the odd numbers between have no name.
        /// </summary>
        [ProtoEnum(Name = @"SAVE_HAND_INFOS_IN_ROOM_REQ", Value = 2071000)]
        SAVE_HAND_INFOS_IN_ROOM_REQ = 2071000,

        [ProtoEnum(Name = @"SAVE_JET_INFO_REQ", Value = 2071002)]
        SAVE_JET_INFO_REQ = 2071002,

        [ProtoEnum(Name = @"UPDATE_HAND_INFOS_IN_ROOM_REQ", Value = 2071004)]
        UPDATE_HAND_INFOS_IN_ROOM_REQ = 2071004,

        /// <summary>
        /// The 2080xxx block opens with a pair at 2080000/2080001. It then continues with singles
        /// at 2080010 and from 2080012 to 2080019. 2080011 has no name.
        /// </summary>
        [ProtoEnum(Name = @"GET_CACHE_DATA_RM_REQ", Value = 2080000)]
        GET_CACHE_DATA_RM_REQ = 2080000,

        [ProtoEnum(Name = @"GET_CACHE_DATA_RM_RES", Value = 2080001)]
        GET_CACHE_DATA_RM_RES = 2080001,

        [ProtoEnum(Name = @"ADD_ROLE_IN_GAME_RM", Value = 2080010)]
        ADD_ROLE_IN_GAME_RM = 2080010,

        [ProtoEnum(Name = @"MATCH_INFO_TO_CACHE_SNG", Value = 2080012)]
        MATCH_INFO_TO_CACHE_SNG = 2080012,

        [ProtoEnum(Name = @"CLEAR_CACHE_GAME_OVER_RM", Value = 2080013)]
        CLEAR_CACHE_GAME_OVER_RM = 2080013,

        [ProtoEnum(Name = @"TRANSFER_MATCH_INFO_SNG_RM", Value = 2080014)]
        TRANSFER_MATCH_INFO_SNG_RM = 2080014,

        [ProtoEnum(Name = @"CHANGE_MATCH_STATUS_TO_CACHE_RM", Value = 2080015)]
        CHANGE_MATCH_STATUS_TO_CACHE_RM = 2080015,

        [ProtoEnum(Name = @"CHANGE_MATCH_GTIME_TO_CACHE_RM", Value = 2080016)]
        CHANGE_MATCH_GTIME_TO_CACHE_RM = 2080016,

        [ProtoEnum(Name = @"CHANGE_MATCH_NUM_TO_CACHE_RM", Value = 2080017)]
        CHANGE_MATCH_NUM_TO_CACHE_RM = 2080017,

        [ProtoEnum(Name = @"CHANGE_MATCH_BEGIN_NUM_RM", Value = 2080018)]
        CHANGE_MATCH_BEGIN_NUM_RM = 2080018,

        [ProtoEnum(Name = @"CHANGE_BUY_IN_OVER", Value = 2080019)]
        CHANGE_BUY_IN_OVER = 2080019,

        /// <summary>
        /// Five contiguous singles, 2080030–2080034, the last 2080xxx values.
        /// </summary>
        [ProtoEnum(Name = @"ROOM_INFO_TO_CACHE", Value = 2080030)]
        ROOM_INFO_TO_CACHE = 2080030,

        [ProtoEnum(Name = @"TRANSFER_ROOM_INFO_RM", Value = 2080031)]
        TRANSFER_ROOM_INFO_RM = 2080031,

        [ProtoEnum(Name = @"CHANGE_ROOM_INFO_TO_CACHE_RM", Value = 2080032)]
        CHANGE_ROOM_INFO_TO_CACHE_RM = 2080032,

        [ProtoEnum(Name = @"CHANGE_ROOM_DUR_TO_CACHE_RM", Value = 2080033)]
        CHANGE_ROOM_DUR_TO_CACHE_RM = 2080033,

        [ProtoEnum(Name = @"ROLE_IN_ROOM_TO_CACHE_RM", Value = 2080034)]
        ROLE_IN_ROOM_TO_CACHE_RM = 2080034,

        /// <summary>
        /// The 2081xxx block opens with a pair and a single, 2081000–2081002. After that come
        /// groups of singles on the tens.
        /// </summary>
        [ProtoEnum(Name = @"GET_CACHE_DATA_TS_REQ", Value = 2081000)]
        GET_CACHE_DATA_TS_REQ = 2081000,

        [ProtoEnum(Name = @"GET_CACHE_DATA_TS_RES", Value = 2081001)]
        GET_CACHE_DATA_TS_RES = 2081001,

        [ProtoEnum(Name = @"TRANSFER_MATCH_INFO_TS_SNG", Value = 2081002)]
        TRANSFER_MATCH_INFO_TS_SNG = 2081002,

        /// <summary>
        /// Six contiguous singles, 2081010–2081015. The identifier and Name at 2081013 both spell
        /// CHAGNE.
        /// </summary>
        [ProtoEnum(Name = @"MATCH_INFO_TS_SNG", Value = 2081010)]
        MATCH_INFO_TS_SNG = 2081010,

        [ProtoEnum(Name = @"DEL_MITS_SNG", Value = 2081011)]
        DEL_MITS_SNG = 2081011,

        [ProtoEnum(Name = @"UPDATE_MATCH_INFO_TS_SNG", Value = 2081012)]
        UPDATE_MATCH_INFO_TS_SNG = 2081012,

        [ProtoEnum(Name = @"CHAGNE_MATCH_BEGIN_NUM_SNG", Value = 2081013)]
        CHAGNE_MATCH_BEGIN_NUM_SNG = 2081013,

        [ProtoEnum(Name = @"CHANGE_MATCH_BAN_SNG", Value = 2081014)]
        CHANGE_MATCH_BAN_SNG = 2081014,

        [ProtoEnum(Name = @"CHANGE_TABLE_TOTAL_SNG", Value = 2081015)]
        CHANGE_TABLE_TOTAL_SNG = 2081015,

        /// <summary>
        /// Four contiguous singles, 2081021–2081024. 2081020 has no name, so this group starts one
        /// past the ten.
        /// </summary>
        [ProtoEnum(Name = @"ADD_MEM_TS_SNG", Value = 2081021)]
        ADD_MEM_TS_SNG = 2081021,

        [ProtoEnum(Name = @"DEL_MEM_TS_SNG", Value = 2081022)]
        DEL_MEM_TS_SNG = 2081022,

        [ProtoEnum(Name = @"UPDAT_MEM_INFO_TS_SNG", Value = 2081023)]
        UPDAT_MEM_INFO_TS_SNG = 2081023,

        [ProtoEnum(Name = @"UPDATE_MEM_BAN_TS_SNG", Value = 2081024)]
        UPDATE_MEM_BAN_TS_SNG = 2081024,

        /// <summary>
        /// Three singles at 2081031–2081033, again starting one past the ten.
        /// </summary>
        [ProtoEnum(Name = @"ADD_TABLE_TS_SNG", Value = 2081031)]
        ADD_TABLE_TS_SNG = 2081031,

        [ProtoEnum(Name = @"DEL_TABLE_TS_SNG", Value = 2081032)]
        DEL_TABLE_TS_SNG = 2081032,

        [ProtoEnum(Name = @"UPDATE_TABLE_TS_SNG", Value = 2081033)]
        UPDATE_TABLE_TS_SNG = 2081033,

        /// <summary>
        /// Single at 2081040, the highest 2081xxx value.
        /// </summary>
        [ProtoEnum(Name = @"SAVE_ALL_SNG", Value = 2081040)]
        SAVE_ALL_SNG = 2081040,

        /// <summary>
        /// The 2082xxx block opens with a pair and a single at 2082000–2082002. Six contiguous
        /// singles follow at 2082010–2082015.
        /// </summary>
        [ProtoEnum(Name = @"GET_CACHE_DATA_RS_REQ", Value = 2082000)]
        GET_CACHE_DATA_RS_REQ = 2082000,

        [ProtoEnum(Name = @"GET_CACHE_DATA_RS_RES", Value = 2082001)]
        GET_CACHE_DATA_RS_RES = 2082001,

        [ProtoEnum(Name = @"REPAIR_ROOM_PLAYER_INFO", Value = 2082002)]
        REPAIR_ROOM_PLAYER_INFO = 2082002,

        [ProtoEnum(Name = @"ROOM_INFO_RS_CREATE_TO_CACHE", Value = 2082010)]
        ROOM_INFO_RS_CREATE_TO_CACHE = 2082010,

        [ProtoEnum(Name = @"DEL_ROOM_RS", Value = 2082011)]
        DEL_ROOM_RS = 2082011,

        [ProtoEnum(Name = @"START_ROOM_RS", Value = 2082012)]
        START_ROOM_RS = 2082012,

        [ProtoEnum(Name = @"CHANGE_ROOM_RS_END_T", Value = 2082013)]
        CHANGE_ROOM_RS_END_T = 2082013,

        [ProtoEnum(Name = @"CHANGE_VOICE_BAN_RS", Value = 2082014)]
        CHANGE_VOICE_BAN_RS = 2082014,

        [ProtoEnum(Name = @"CHANGE_STRANGER_BAN_RS", Value = 2082015)]
        CHANGE_STRANGER_BAN_RS = 2082015,

        /// <summary>
        /// Two singles, 2082030/2082031.
        /// </summary>
        [ProtoEnum(Name = @"UPDATE_PLAYER_CACHE_RS", Value = 2082030)]
        UPDATE_PLAYER_CACHE_RS = 2082030,

        [ProtoEnum(Name = @"UPDATE_PLAYER_ROOM_CACHE_RS", Value = 2082031)]
        UPDATE_PLAYER_ROOM_CACHE_RS = 2082031,

        /// <summary>
        /// The last block is two contiguous pairs, 2083000 to 2083003. LOAD_ICON_IDS_RES at 2083003
        /// is the highest value in the enum. Protobuf writes enum fields as varints, and any value
        /// from 16384 up to 2097151 takes three bytes, so every code here encodes in three bytes. A
        /// new code at 2097152 or above would take four.
        /// </summary>
        [ProtoEnum(Name = @"GET_ICON_ADDRESS_REQ", Value = 2083000)]
        GET_ICON_ADDRESS_REQ = 2083000,

        [ProtoEnum(Name = @"GET_ICON_ADDRESS_RES", Value = 2083001)]
        GET_ICON_ADDRESS_RES = 2083001,

        [ProtoEnum(Name = @"LOAD_ICON_IDS_REQ", Value = 2083002)]
        LOAD_ICON_IDS_REQ = 2083002,

        [ProtoEnum(Name = @"LOAD_ICON_IDS_RES", Value = 2083003)]
        LOAD_ICON_IDS_RES = 2083003,
    }
}
