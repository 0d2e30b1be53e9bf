/*
 * Declares the integer-backed enums used as protobuf message fields: hand and match steps, member
 * change events, task kinds, game and match types, match lifecycle, club roles, language and
 * connection status. Each member has a protobuf-net ProtoEnum attribute. Its Value is the integer
 * written on the wire, and its Name is the schema identifier, which here always matches the C#
 * member. Peers exchange only these integers, so changing a Value or reusing one for another
 * member breaks decoding against code built with the old mapping. New members need a fresh number.
 * Some enums begin at 0 and others at 1, so code that treats 0 as a default must check which enum
 * it holds.
 */
namespace GameProtocol {
  
  /// <summary>
  /// Numbered in runs of deal, bet and settle for each street: preflop 2 to 4, flop 5 to 7, turn 8
  /// to 10, then river deal 11 and bet 12. No river settle member exists. MSP_SETTLE at 13 follows
  /// MSP_BET_RIVER and is the highest value, so a test such as step &gt;= MSP_DEAL_FLOP selects
  /// every step from 5 through 13.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchStep")]
  public enum MatchStep
  {
    
    /// <summary>
    /// Being 0, this is the value default(MatchStep) takes, so an unset MatchStep reads as
    /// MSP_PREPARE.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"MSP_PREPARE", Value=0)]
    MSP_PREPARE = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MSP_START", Value=1)]
    MSP_START = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MSP_DEAL_PREFLOP", Value=2)]
    MSP_DEAL_PREFLOP = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MSP_BET_PREFLOP", Value=3)]
    MSP_BET_PREFLOP = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MSP_SETTLE_PREFLOP", Value=4)]
    MSP_SETTLE_PREFLOP = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MSP_DEAL_FLOP", Value=5)]
    MSP_DEAL_FLOP = 5,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MSP_BET_FLOP", Value=6)]
    MSP_BET_FLOP = 6,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MSP_SETTLE_FLOP", Value=7)]
    MSP_SETTLE_FLOP = 7,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MSP_DEAL_TURN", Value=8)]
    MSP_DEAL_TURN = 8,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MSP_BET_TURN", Value=9)]
    MSP_BET_TURN = 9,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MSP_SETTLE_TURN", Value=10)]
    MSP_SETTLE_TURN = 10,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MSP_DEAL_RIVER", Value=11)]
    MSP_DEAL_RIVER = 11,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MSP_BET_RIVER", Value=12)]
    MSP_BET_RIVER = 12,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MSP_SETTLE", Value=13)]
    MSP_SETTLE = 13
  }
  
  /// <summary>
  /// Numbered 1 to 8 with no 0 member, so default(MemChangeType) matches none of the names.
  /// DISSOLVE (4) and GM_DISSOLVE (8) are distinct wire values and must be handled separately.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MemChangeType")]
  public enum MemChangeType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"MEM_NEW", Value=1)]
    MEM_NEW = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MEM_EXIT", Value=2)]
    MEM_EXIT = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MEM_KICK", Value=3)]
    MEM_KICK = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DISSOLVE", Value=4)]
    DISSOLVE = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MONSTER_HANDS", Value=5)]
    MONSTER_HANDS = 5,
    
    /// <summary>
    /// The mixed-case Name string is what the schema sees, so it must stay spelled exactly as
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ACHI_Formula_CHANGE", Value=6)]
    ACHI_Formula_CHANGE = 6,
    
    [global::ProtoBuf.ProtoEnum(Name=@"ACHI_EMPTY", Value=7)]
    ACHI_EMPTY = 7,
    
    [global::ProtoBuf.ProtoEnum(Name=@"GM_DISSOLVE", Value=8)]
    GM_DISSOLVE = 8
  }
  
  /// <summary>
  /// Only two task kinds, 1 and 2, with no 0 member.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HOTaskType")]
  public enum HOTaskType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"APPLY_MAX_BUY_UP", Value=1)]
    APPLY_MAX_BUY_UP = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"HOS_APPLY_ENTER_ROOM", Value=2)]
    HOS_APPLY_ENTER_ROOM = 2
  }
  
  /// <summary>
  /// GT_HOLDEM is 0, so an unset GameType reads as GT_HOLDEM. There is no Flags attribute, so
  /// GT_PLO_HL (3) is its own value and not GT_PLO | GT_NLO, even though those two combine to 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameType")]
  public enum GameType {
    [global::ProtoBuf.ProtoEnum(Name=@"GT_HOLDEM", Value=0)]
    GT_HOLDEM = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"GT_PLO", Value=1)]
    GT_PLO = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"GT_NLO", Value=2)]
    GT_NLO = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"GT_PLO_HL", Value=3)]
    GT_PLO_HL = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"GT_NLO_HL", Value=4)]
    GT_NLO_HL = 4
  }
  
  /// <summary>
  /// Runs from 1 to 18 with no 0 member. It adds two states before the turn (9 and 10) and two
  /// before the river (14 and 15) to the deal, bet and settle pattern. Its numbers therefore do not
  /// line up with MatchStep: GAME_TURN is 11 while MSP_DEAL_TURN is 8, so any mapping between the
  /// two must go member by member, not by value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GameStatus")]
  public enum GameStatus {
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_PREPARE", Value=1)]
    GAME_PREPARE = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_START", Value=2)]
    GAME_START = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_PERFLOP", Value=3)]
    GAME_PERFLOP = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_BET_FIRST", Value=4)]
    GAME_BET_FIRST = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_SETTLE_FIRST", Value=5)]
    GAME_SETTLE_FIRST = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_FLOP", Value=6)]
    GAME_FLOP = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_BET_SECOND", Value=7)]
    GAME_BET_SECOND = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_SETTLE_SECOND", Value=8)]
    GAME_SETTLE_SECOND = 8,
    /// <summary>
    /// Because these two states sit below GAME_TURN, a range test such as status &lt; GAME_TURN
    /// also includes 9 and 10.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_INSURANCE_TURN", Value=9)]
    GAME_INSURANCE_TURN = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_RUB_TURN", Value=10)]
    GAME_RUB_TURN = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_TURN", Value=11)]
    GAME_TURN = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_BET_THIRD", Value=12)]
    GAME_BET_THIRD = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_SETTLE_THIRD", Value=13)]
    GAME_SETTLE_THIRD = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_INSURANCE_RIVER", Value=14)]
    GAME_INSURANCE_RIVER = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_RUB_RIVER", Value=15)]
    GAME_RUB_RIVER = 15,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_RIVER", Value=16)]
    GAME_RIVER = 16,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_BET_FOUR", Value=17)]
    GAME_BET_FOUR = 17,
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_SETTLE", Value=18)]
    GAME_SETTLE = 18
  }
  
  
  
  
  
  
  /// <summary>
  /// MT_TD is 0, so an unset MatchType reads as MT_TD.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MatchType")]
  public enum MatchType {
    [global::ProtoBuf.ProtoEnum(Name=@"MT_TD", Value=0)]
    MT_TD = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"MT_SNG", Value=1)]
    MT_SNG = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"MT_TL_SNG", Value=2)]
    MT_TL_SNG = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"MT_MTT", Value=3)]
    MT_MTT = 3
  }
  
  
  
  
  
  
  /// <summary>
  /// Runs from GSM_CREATE at 0 up to GSM_FINISH and GSM_CANCEL at 7 and 8. GSM_PAUSE_CREATOR and
  /// GSM_PAUSE_GM are separate values, so a test for a paused match must check both.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GameStatus_Match")]
  public enum GameStatus_Match {
    [global::ProtoBuf.ProtoEnum(Name=@"GSM_CREATE", Value=0)]
    GSM_CREATE = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"GSM_PREPARE", Value=1)]
    GSM_PREPARE = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"GSM_IN_PLAY", Value=2)]
    GSM_IN_PLAY = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"GSM_BREAK", Value=3)]
    GSM_BREAK = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"GSM_PAUSE_CREATOR", Value=4)]
    GSM_PAUSE_CREATOR = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"GSM_PAUSE_GM", Value=5)]
    GSM_PAUSE_GM = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"GSM_AWARD", Value=6)]
    GSM_AWARD = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"GSM_FINISH", Value=7)]
    GSM_FINISH = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"GSM_CANCEL", Value=8)]
    GSM_CANCEL = 8
  }
  
  
  
  /// <summary>
  /// Club roles 1 to 3 with no 0 member. Any role check written as a numeric comparison relies on
  /// this exact order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MemberCharacter")]
  public enum MemberCharacter {
    [global::ProtoBuf.ProtoEnum(Name=@"CLUB_FOUNDER", Value=1)]
    CLUB_FOUNDER = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"CLUB_MANAGER", Value=2)]
    CLUB_MANAGER = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"CLUB_NORMAL", Value=3)]
    CLUB_NORMAL = 3
  }
  
  /// <summary>
  /// Only two languages, 1 and 2, with no 0 member.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LanguageID")]
  public enum LanguageID {
    [global::ProtoBuf.ProtoEnum(Name=@"LID_CHINA", Value=1)]
    LID_CHINA = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"LID_ENGLISH", Value=2)]
    LID_ENGLISH = 2
  }
  
  /// <summary>
  /// Values 1 to 7 form pairs for connecting (2, 3), identity check (4, 5) and disconnecting (6,
  /// 7). In each pair the error value comes just before the OK value, and NOT_LINK at 1 stands
  /// alone.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LinkStatus")]
  public enum LinkStatus {
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_LINK", Value=1)]
    NOT_LINK = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"LINK_FAILURE", Value=2)]
    LINK_FAILURE = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"LINK_OK", Value=3)]
    LINK_OK = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"IDENTIFY_VERIFY_ERROR", Value=4)]
    IDENTIFY_VERIFY_ERROR = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"IDENTIFY_VERIFY_OK", Value=5)]
    IDENTIFY_VERIFY_OK = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"LINK_OFF_ERROR", Value=6)]
    LINK_OFF_ERROR = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"LINK_OFF_OK", Value=7)]
    LINK_OFF_OK = 7
  }
  
}
