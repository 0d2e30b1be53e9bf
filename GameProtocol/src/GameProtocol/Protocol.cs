/*
 * Defines the enumerations of a card-game protocol as protobuf-net contracts. They cover game
 * kinds, item kinds, reasons an item balance changes, player and seat states, betting actions,
 * room-owner commands, gift kinds and seat options. Each member's ProtoEnum attribute repeats its
 * C# name and number. Protobuf encodes the number, not the name, so changing a number breaks
 * agreement with any peer built from the older set. Nothing here holds state or depends on call
 * order.
 */
namespace GameProtocol
{

	/// <summary>
	/// Numbering starts at 1, so default(RSGameType), which is 0, names no member. A variable of
	/// this type that is never assigned holds a value outside the listed game types.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RSGameType")]
	public enum RSGameType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"RSGT_TP", Value=1)]
		RSGT_TP = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"RSGT_OMH", Value=2)]
		RSGT_OMH = 2,
		
		[global::ProtoBuf.ProtoEnum(Name=@"RSGT_DBL", Value=3)]
		RSGT_DBL = 3
	}
	
	/// <summary>
	/// Protobuf writes enum values as varints of 7 bits per byte. These six-digit values fall
	/// between 16384 and 2097151, so each takes 3 bytes on the wire, against 1 byte for the enums
	/// below whose values stay under 128. A peer has to use these exact numbers, since only the
	/// number is sent.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"PropsType")]
	public enum PropsType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_GOLD", Value=100001)]
		PROPS_GOLD = 100001,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_DIAMOND", Value=100002)]
		PROPS_DIAMOND = 100002,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_JETTON", Value=100003)]
		PROPS_JETTON = 100003
	}
	
	

	/// <summary>
	/// Lists the reasons that can accompany a change to an item balance. Members 1 through 39 are
	/// consecutive, and each Name string copies its identifier exactly, including spellings such as
	/// PROPS_BUU_JETTON and PROPS_DATA_CONUNT_A_LOOK.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"PropsChangeCause")]
	public enum PropsChangeCause
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_BUY", Value=1)]
		PROPS_BUY = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_EXPENSE", Value=2)]
		PROPS_EXPENSE = 2,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_BUU_JETTON", Value=3)]
		PROPS_BUU_JETTON = 3,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_ROOM_DELAY", Value=4)]
		PROPS_ROOM_DELAY = 4,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_OPER_DELAY", Value=5)]
		PROPS_OPER_DELAY = 5,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_SEND_ACTION", Value=6)]
		PROPS_SEND_ACTION = 6,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_GIFTS_CODE", Value=7)]
		PROPS_GIFTS_CODE = 7,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_CHARGE", Value=8)]
		PROPS_CHARGE = 8,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_STORE_EXPEND", Value=9)]
		PROPS_STORE_EXPEND = 9,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_STORE_GET", Value=10)]
		PROPS_STORE_GET = 10,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_STORE_ERROR_BACK", Value=11)]
		PROPS_STORE_ERROR_BACK = 11,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_CAREER_REWARD", Value=12)]
		PROPS_CAREER_REWARD = 12,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_CREATE_ROOM", Value=13)]
		PROPS_CREATE_ROOM = 13,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_CREATE_ROOM_E", Value=14)]
		PROPS_CREATE_ROOM_E = 14,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_INSURANCE_DELAY", Value=15)]
		PROPS_INSURANCE_DELAY = 15,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_PRESENT", Value=16)]
		PROPS_PRESENT = 16,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_PRESENT_COST", Value=17)]
		PROPS_PRESENT_COST = 17,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_PRESENT_GIVE", Value=18)]
		PROPS_PRESENT_GIVE = 18,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_DELAY_FAILURE", Value=19)]
		PROPS_DELAY_FAILURE = 19,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_RS_CRASH_BACK", Value=20)]
		PROPS_RS_CRASH_BACK = 20,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_JETTON_EXCHANGE", Value=21)]
		PROPS_JETTON_EXCHANGE = 21,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_SHOW_PUB_CARD", Value=22)]
		PROPS_SHOW_PUB_CARD = 22,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_GM_CHANGE_R_ITEM", Value=23)]
		PROPS_GM_CHANGE_R_ITEM = 23,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_RUB_COST", Value=24)]
		PROPS_RUB_COST = 24,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_RE_ROLE_NAME_COST", Value=25)]
		PROPS_RE_ROLE_NAME_COST = 25,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_RE_CLUB_NAME_COST", Value=26)]
		PROPS_RE_CLUB_NAME_COST = 26,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_BUY_IN_MATCH", Value=27)]
		PROPS_BUY_IN_MATCH = 27,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_BACK_BUYIN_CANCEL_GM", Value=28)]
		PROPS_BACK_BUYIN_CANCEL_GM = 28,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_BACK_BUYIN_CANCEL_CT", Value=29)]
		PROPS_BACK_BUYIN_CANCEL_CT = 29,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_BUY_IN_MATCH_ERR", Value=30)]
		PROPS_BUY_IN_MATCH_ERR = 30,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_CANCEL_JOINT_GAME", Value=31)]
		PROPS_CANCEL_JOINT_GAME = 31,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_SHOW_PUB_CARD_ERR", Value=32)]
		PROPS_SHOW_PUB_CARD_ERR = 32,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_CLUB_NOTICE_SH", Value=33)]
		PROPS_CLUB_NOTICE_SH = 33,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_GAME_A_LOOK", Value=34)]
		PROPS_GAME_A_LOOK = 34,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_SNG_GAME_A_LOOK", Value=35)]
		PROPS_SNG_GAME_A_LOOK = 35,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_DATA_CONUNT_A_LOOK", Value=36)]
		PROPS_DATA_CONUNT_A_LOOK = 36,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_SNG_DATA_CONUNT_A_LOOK", Value=37)]
		PROPS_SNG_DATA_CONUNT_A_LOOK = 37,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_BUY_FUND", Value=38)]
		PROPS_BUY_FUND = 38,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_SEND_FUND", Value=39)]
		PROPS_SEND_FUND = 39,
		
		/// <summary>
		/// The numbering jumps from 39 to 44, and no member uses 40 to 43. A new reason needs a
		/// number different from every listed one. Two members sharing a value would decode to the
		/// same constant, so the reasons could not be told apart after a round trip.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_MATCH_AWARD", Value=44)]
		PROPS_MATCH_AWARD = 44,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PROPS_OPER_DELAY_SNG", Value=45)]
		PROPS_OPER_DELAY_SNG = 45
	}
	
	
	/// <summary>
	/// Unlike most enums in this set, this one starts at 0. So default(PlayerStatus) is PS_LOOKER,
	/// and a status that is never assigned reads as a looker rather than as an undefined value.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"PlayerStatus")]
	public enum PlayerStatus
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"PS_LOOKER", Value=0)]
		PS_LOOKER = 0,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PS_APPLY", Value=1)]
		PS_APPLY = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PS_SIGN_UP", Value=2)]
		PS_SIGN_UP = 2,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PS_IN_THE_GAME", Value=3)]
		PS_IN_THE_GAME = 3,
		

		[global::ProtoBuf.ProtoEnum(Name=@"PS_FAILURE", Value=4)]
		PS_FAILURE = 4,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PS_AGREE", Value=5)]
		PS_AGREE = 5,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PS_REFUSE", Value=6)]
		PS_REFUSE = 6,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PS_FORBID", Value=7)]
		PS_FORBID = 7,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PS_VERIFY", Value=8)]
		PS_VERIFY = 8,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PS_CANCEL", Value=9)]
		PS_CANCEL = 9,
		
		/// <summary>
		/// Values 10 and 11 continue the same sequence without the PS_ prefix. The attribute Name
		/// still matches each identifier exactly.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"SMALL_BLIND_AGREE", Value=10)]
		SMALL_BLIND_AGREE = 10,
		
		[global::ProtoBuf.ProtoEnum(Name=@"BIG_BLIND_DISAGREE", Value=11)]
		BIG_BLIND_DISAGREE = 11
	}
	
	/// <summary>
	/// Seat states are numbered 1 to 7 with no zero member, so default(PosStatus) lies outside the
	/// set. Identifiers such as POS_DELER are used as written in both the code and the Name
	/// strings.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"PosStatus")]
	public enum PosStatus
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"POS_FREE", Value=1)]
		POS_FREE = 1,

		[global::ProtoBuf.ProtoEnum(Name=@"POS_APPLY", Value=2)]
		POS_APPLY = 2,
		

		[global::ProtoBuf.ProtoEnum(Name=@"POS_BUSY", Value=3)]
		POS_BUSY = 3,
		
		[global::ProtoBuf.ProtoEnum(Name=@"POS_KEEP", Value=4)]
		POS_KEEP = 4,
		
		[global::ProtoBuf.ProtoEnum(Name=@"POS_DELER", Value=5)]
		POS_DELER = 5,
		
		[global::ProtoBuf.ProtoEnum(Name=@"POS_DELER_BUSY", Value=6)]
		POS_DELER_BUSY = 6,
		
		[global::ProtoBuf.ProtoEnum(Name=@"POS_NEW_BLIND", Value=7)]
		POS_NEW_BLIND = 7
	}

	/// <summary>
	/// Holds seat states for match play, kept apart from PosStatus and numbered from 0. The same
	/// number means different things in the two enums: 2 is PSM_IN_THE_GAME here but POS_APPLY in
	/// PosStatus. Casting a value from one enum to the other by number therefore does not keep its
	/// meaning. default(PosStatus_Match) is PSM_AVAILABLE.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"PosStatus_Match")]
	public enum PosStatus_Match
	{

		[global::ProtoBuf.ProtoEnum(Name=@"PSM_AVAILABLE", Value=0)]
		PSM_AVAILABLE = 0,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PSM_WAIT", Value=1)]
		PSM_WAIT = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PSM_IN_THE_GAME", Value=2)]
		PSM_IN_THE_GAME = 2,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PSM_FOLD", Value=3)]
		PSM_FOLD = 3,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PSM_ALLIN", Value=4)]
		PSM_ALLIN = 4
	}

	/// <summary>
	/// Betting actions are numbered 1 to 5, and each encodes as a single varint byte.
	/// default(OperType) is 0, which is not one of these actions.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"OperType")]
	public enum OperType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"FOLD", Value=1)]
		FOLD = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"CALL", Value=2)]
		CALL = 2,
		
		[global::ProtoBuf.ProtoEnum(Name=@"CHECK", Value=3)]
		CHECK = 3,
		
		[global::ProtoBuf.ProtoEnum(Name=@"RAISE", Value=4)]
		RAISE = 4,
		

		[global::ProtoBuf.ProtoEnum(Name=@"ALL_IN", Value=5)]
		ALL_IN = 5
	}

	/// <summary>
	/// Each toggle has its own pair of members rather than one member plus a flag. CLOSE_VOICE and
	/// OPEN_VOICE are 5 and 6; OPENT_STRANGER_LIMI and CLOSE_STRANGER_LIMI are 7 and 8. The
	/// identifiers are used exactly as spelled here.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"OperTypeByHouseOwner")]
	public enum OperTypeByHouseOwner
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"START", Value=1)]
		START = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"STOP", Value=2)]
		STOP = 2,
		
		[global::ProtoBuf.ProtoEnum(Name=@"RESTART", Value=3)]
		RESTART = 3,
		
		[global::ProtoBuf.ProtoEnum(Name=@"CLOSE_DOWN", Value=4)]
		CLOSE_DOWN = 4,
		
		[global::ProtoBuf.ProtoEnum(Name=@"CLOSE_VOICE", Value=5)]
		CLOSE_VOICE = 5,
		
		[global::ProtoBuf.ProtoEnum(Name=@"OPEN_VOICE", Value=6)]
		OPEN_VOICE = 6,
		
		[global::ProtoBuf.ProtoEnum(Name=@"OPENT_STRANGER_LIMI", Value=7)]
		OPENT_STRANGER_LIMI = 7,
		
		[global::ProtoBuf.ProtoEnum(Name=@"CLOSE_STRANGER_LIMI", Value=8)]
		CLOSE_STRANGER_LIMI = 8
	}

	/// <summary>
	/// Only two kinds are defined, 1 and 2. Any other number, including the default 0, does not
	/// match a member.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"PresentCareerCardType")]
	public enum PresentCareerCardType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"PRESENT_ADD_TIME", Value=1)]
		PRESENT_ADD_TIME = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"PRESENT_ADD_TIME_AND_CARD", Value=2)]
		PRESENT_ADD_TIME_AND_CARD = 2
	}

	/// <summary>
	/// Seat options run from 1 to 4 with no zero member. As elsewhere in this set, the ProtoEnum
	/// Value has to stay equal to the C# constant so that the schema name and the encoded number
	/// describe the same option.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"OptionType")]
	public enum OptionType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"STAND", Value=1)]
		STAND = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"KEEP_PLACE", Value=2)]
		KEEP_PLACE = 2,
		
		[global::ProtoBuf.ProtoEnum(Name=@"EXIT", Value=3)]
		EXIT = 3,
		

		[global::ProtoBuf.ProtoEnum(Name=@"BACK_PLACE", Value=4)]
		BACK_PLACE = 4
	}
	


}
