/*
 * Keeps the signed-in player's client-side state. This covers the role record, pending approval
 * tasks (rebuy, room entry and club join requests) in mlstDoingTask, and a history of note
 * messages in mNoteMessage with unread counters per category. It also holds caches of room minimum
 * buy-in and room name, hidden-portrait ids, and per-room peep records saved to setting files.
 * Data arrives through AddTask, AddNotMessage, UpateTask and the Remove/Clear methods, and most
 * changes are pushed to registered Listener objects. CreateMainRole must run first: it wipes
 * earlier state, including the listener list, so listeners have to register after it. Rooms not
 * known locally are requested with GetRoomInfo_Req, and OnGetRoomOption later fills the caches and
 * releases messages parked with AddTempMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CfgDef;
using GameProtocol;
using System.IO;
using UnityEngine;
using System.Text;

public class PlayerMain : Singleton<PlayerMain>
{
	private GameProtocol.RoleInfo mMainRole;
	/// <summary>
	/// Total unread note count across categories. AddNotMessage raises it together with one
	/// category counter, and OnOpenUi subtracts that category's counter and clamps the total at
	/// zero.
	/// </summary>
	private int iHaveNewNoteNum;
	/// <summary>
	/// Unread counters for Game notes (message types below 8), SNG notes (above 8) and Club notes
	/// (type 8). Every decrement in this class is guarded, so they do not go below zero.
	/// </summary>
	private int iGameNoteNum;
	private int iSngNoteNum;
	private int iClubNoteNum;

	/// <summary>
	/// Prefix of PlayerPrefs keys. The player id is appended, so each account on the device keeps
	/// its own stored vip value.
	/// </summary>
	private const string sVIPOneDayLaterExpireSpot = "VIP_OneDayLaterExpire";
	private const string sVIPAlreadyExpireSpot = "VIP_AlreadyExpire";
	/// <summary>
	/// Makes VIPExpirePush run once per instance. Neither CreateMainRole nor ClearData resets it.
	/// </summary>
	private bool isVIPExpirePush = false;

	/// <summary>
	/// Receivers of change callbacks. CreateMainRole and ClearData clear this list.
	/// </summary>
	public List<Listener> lstListener = new List<Listener>();

	public void AddListener(Listener lsn)
	{
		// Duplicates are ignored, so one listener is not called twice for one event.
		if (!lstListener.Contains(lsn))
		{
			lstListener.Add(lsn);
		}
	}

	public void RemoveListener(Listener lsn)
	{
		lstListener.Remove(lsn);
	}

	public GameProtocol.RoleInfo MainRole
	{
		get { return mMainRole; }
		set { mMainRole = value; }
	}

	public int GetCurGameNoteNum
	{
		get { return iGameNoteNum; }
	}

	public int GetCurSNGNoteNum
	{
		get { return iSngNoteNum; }
	}

	public int GetCurClubNoteNum
	{
		get { return iClubNoteNum; }
	}
	
	/// <summary>
	/// Filters pending tasks for a panel: Game gets task types 1 and 2, and Club gets type 3. Any
	/// other type, SNG included, returns an empty list. A new list is built on each call, so
	/// callers can change it without touching mlstDoingTask.
	/// </summary>
	public List<CreaterTask> GetDoingTaskByType(CfgDef.enumPokerNewType iType)
	{
		List<CreaterTask> lstPlayerTask = new List<CreaterTask>();
		lstPlayerTask.Clear();
		if (iType == CfgDef.enumPokerNewType.Game)
		{
			foreach (var item in mlstDoingTask)
			{
				if (item.m_iTaskType == 2|| item.m_iTaskType == 1)
				{
					lstPlayerTask.Add(item);
				}
			}
		}
		else if (iType == CfgDef.enumPokerNewType.Club)
		{
			foreach (var item in mlstDoingTask)
			{
				if (item.m_iTaskType == 3)
				{
					lstPlayerTask.Add(item);
				}
			}
		}
		else
		{
			//SNG
		}
		return lstPlayerTask;
	}

	/// <summary>
	/// Pending approval tasks. Type 3 entries are club join requests whose m_iRoomID holds the club
	/// id; the other types are room tasks.
	/// </summary>
	private List<CreaterTask> mlstDoingTask = new List<CreaterTask>();

	
	public int GetDoingTaskNum
	{
		get
		{
			return mlstDoingTask.Count;
		}
	}
	
	/// <summary>
	/// History of note messages. m_iMessageType decides the category: 1 to 7 Game, 8 Club, above 8
	/// SNG.
	/// </summary>
	private List<RoomNoteMessage> mNoteMessage = new List<RoomNoteMessage>();

	public int GetNoteMessageNum
	{
		get { return mNoteMessage.Count; }
	}
	/// <summary>
	/// Splits mNoteMessage with the same type ranges. Types of 0 or below match no branch, and any
	/// other enum value returns an empty list.
	/// </summary>
	public List<RoomNoteMessage> GetNotMessageByType(CfgDef.enumPokerNewType iType)
	{
		List<RoomNoteMessage> mListNote = new List<RoomNoteMessage>();
		mListNote.Clear();
		if (iType == CfgDef.enumPokerNewType.Game)
		{
			foreach (var item in mNoteMessage)
			{
				//房间消息的范围一定是1-7,和1-8
				//房间消息的消息类型一定是1-8
				if (item.m_iMessageType <= 7 && item.m_iMessageType >= 1)
				{
					mListNote.Add(item);
				}
			}
		}
		else if (iType == CfgDef.enumPokerNewType.Club)
		{
			foreach (var item in mNoteMessage)
			{
				if (item.m_iMessageType == 8)
				{
					mListNote.Add(item);
				}
			}
		}
		else if (iType == CfgDef.enumPokerNewType.SNG)
		{
			foreach (var item in mNoteMessage)
			{
				if (item.m_iMessageType > 8 )
				{
					mListNote.Add(item);
				}
			}
		}
		return mListNote;
	}
	/// <summary>
	/// Cache of room id to minimum buy-in (50 big blinds), filled by GetRoomMinBuyByRoomid and
	/// OnGetRoomOption.
	/// </summary>
	private Hashtable m_MappingRoomIdMinBuy = new Hashtable();
	private Hashtable m_MappingRoomIdRoomName = new Hashtable();
	/// <summary>
	/// Messages waiting for their room's name. OnGetRoomOption passes them to AddNotMessage once
	/// that room's info arrives.
	/// </summary>
	private List<RoomNoteMessage> mTempMessage = new List<RoomNoteMessage>();

	/// <summary>
	/// Resets the task, note, cache and counter state and the listener list, then loads the peep
	/// file. Each line is a room key followed by comma-separated entries, each passed through
	/// StringUtility.Decrypt and parsed as a player id. Entries equal to -1 or repeated within the
	/// line are skipped, and a later line with the same key replaces an earlier one. Example: key A
	/// with entries giving 5, 7, 5 stores A -&gt; [5, 7].
	/// </summary>
	public void CreateMainRole(GameProtocol.RoleInfo mMainRole)
	{
		this.MainRole = mMainRole;
		mlstDoingTask.Clear();
		mAllRoomTask.Clear();
		mAllSNGTask.Clear();
		m_MappingRoomIdMinBuy.Clear();
		m_MappingRoomIdRoomName.Clear();
		mNoteMessage.Clear();
		mTempMessage.Clear();
		lstListener.Clear();
		iHaveNewNoteNum = 0;
		iGameNoteNum = 0;
		iSngNoteNum = 0;
		iClubNoteNum = 0;
		//初始化窥探日志
		if(DicCanShowVipDatePlayer == null)
		{
			DicCanShowVipDatePlayer = new Dictionary<string, List<int>>();
		}
		DicCanShowVipDatePlayer.Clear();
		string path = AvatarUtility.GetSettingRootPath() + TagDef.strPlayerPeepDate;
		bool ishave = System.IO.File.Exists(path);
		if (ishave)
		{
			string sValue = System.IO.File.ReadAllText(path, Encoding.UTF8);
			StringReader StringReader = new StringReader(sValue);
			string sResultLine = string.Empty;
			while ((sResultLine = StringReader.ReadLine()) != null)
			{
				string[] sDateList = sResultLine.Split(',');
				if (sDateList.Length > 1)
				{
					string iRoomId = sDateList[0];
					List<int> lstInt = new List<int>();
					lstInt.Clear();
					// Index 0 is the room key, so parsing starts at 1.
					for (int i=1; i < sDateList.Length; i++)
					{
						int iplayerid = -1;
						int.TryParse(StringUtility.Decrypt(sDateList[i]), out iplayerid);
						if(iplayerid!=-1 && !lstInt.Contains(iplayerid))
						{
							lstInt.Add(iplayerid);
						}
					}
					// Only non-empty lists are stored. AddPlayerIdToDate and ClearLostPeepDate
					// rely on this when they index the last element of each list.
					if(lstInt.Count != 0)
					{
						if (DicCanShowVipDatePlayer.ContainsKey(iRoomId))
						{
							DicCanShowVipDatePlayer[iRoomId] = lstInt;
						}
						else
						{
							DicCanShowVipDatePlayer.Add(iRoomId, lstInt);
						}
					}
				}
			}
			StringReader.Close();
			StringReader.Dispose();
			StringReader = null;
		}
	}
	/// <summary>
	/// Same reset as CreateMainRole, except the peep dictionary is only cleared and not reloaded.
	/// The hide-portrait set and the VIP push flag are left unchanged.
	/// </summary>
	public void ClearData()
	{
		mMainRole = null;
		mlstDoingTask.Clear();
		mAllRoomTask.Clear();
		mAllSNGTask.Clear();
		m_MappingRoomIdMinBuy.Clear();
		m_MappingRoomIdRoomName.Clear();
		DicCanShowVipDatePlayer.Clear();
		mNoteMessage.Clear();
		mTempMessage.Clear();
		lstListener.Clear();
		iHaveNewNoteNum = 0;
		iGameNoteNum = 0;
		iSngNoteNum = 0;
		iClubNoteNum = 0;
	}
	/// <summary>
	/// Handles the answer to one club join request. It removes the first type 3 task matching both
	/// player and club, records a type 8 history note with the agreed or refused text, and notifies
	/// Club listeners. Nothing happens when no task matches. A result other than 1 or 2 returns
	/// after the task is already removed, with no note and no notification. The note goes straight
	/// into mNoteMessage and raises no unread counter.
	/// </summary>
	public void RemoveClubTask(int iClubID, int iPlayerID, int iResult)
	{
		
		CreaterTask iplayerTask = null;
		foreach (CreaterTask item in mlstDoingTask)
		{
			if (item.m_iTaskType != 3)
			{
				continue;
			}
			if (item.m_iRoleID == iPlayerID && item.m_iRoomID == iClubID)
			{
				iplayerTask = item;
				break;
			}
		}
		if (iplayerTask == null)
		{
			return;
		}
			
		mlstDoingTask.Remove(iplayerTask);
		RoomNoteMessage mMessage = new RoomNoteMessage();
		mMessage.m_iMessageType = 8;
		//询问备注
		string sName = iplayerTask.m_strRoleName;
		// A friend remark name, when one exists, replaces the applicant's role name in the text.
		string sRemarkNameByPlayerID = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(iplayerTask.m_iRoleID);
		if (sRemarkNameByPlayerID != null)
		{
			sName = sRemarkNameByPlayerID;
		}
		mMessage.m_strInfo = string.Format(StringUtility.Localize(20000233, "[6b8bb2]俱乐部：[-][4bb9cc]{0}[-]\n[6b8bb2]玩家：[-][4bb9cc]{1}[-][6b8bb2]请求加入\n附加消息{2}[-]"), iplayerTask.m_strRoomName, sName, iplayerTask.m_strApplyMsg);
		if (iResult == 1)
		{
			mMessage.m_strResult = StringUtility.Localize(20000194,"已同意");
		}
		else if (iResult == 2)
		{
			mMessage.m_strResult = StringUtility.Localize(20000091, "已拒绝");
		}
		else
		{
			return;
		}
		mMessage.m_iMsgTime = ServerTime.Instance.CurServerTime;
		mNoteMessage.Add(mMessage);
		foreach (Listener mlsn in lstListener)
		{
			if (mlsn != null)
			{
				mlsn.OnTaskChange(CfgDef.enumPokerNewType.Club);
			}
		}
	}
	/// <summary>
	/// Adds or refreshes a pending task. An existing task for the same player and room (and, for
	/// room tasks, the same task type) is replaced. The new-application popup appears only when no
	/// such task existed. iNewTipsTime (60) throttles repeats: with an existing task at time 1000,
	/// a new one at 1050 falls within 1000 + 60 and is ignored, while one at 1070 replaces it.
	/// </summary>
	public void AddTask(CreaterTask task, bool isClubMsg = false)
	{
		if (task == null)
		{
			return;
		}
		CfgDef.enumPokerNewType iNoteType = CfgDef.enumPokerNewType.Game;
		//判断是否已经存在，如果存在，执行替换。否则继续下面的。
		if (isClubMsg)
		{
			iNoteType = CfgDef.enumPokerNewType.Club;
			// Club tasks for a club unknown to ClubManager are ignored. Otherwise the club's name
			// is copied into the task for display.
			ClubBaseInfo clubInfo = ClubManager.Instance.GetCurClubInfo(task.m_iRoomID);
			if (clubInfo == null)
			{
				return;
			}
			string clubname = clubInfo.club_name;
			task.m_strRoomName = clubname;
			CreaterTask createrTask = null;

			foreach (var item in mlstDoingTask)
			{
				if (item.m_iTaskType != 3)
				{
					continue;
				}
				if (item.m_iRoleID == task.m_iRoleID && item.m_iRoomID == task.m_iRoomID)
				{
					if (item.m_iMsgTime + iNewTipsTime >= task.m_iMsgTime)
					{
						return;
					}
					createrTask = item;
					// The replacement keeps the older task's time, so the next resend is still
					// measured against the first request's time.
					task.m_iMsgTime = item.m_iMsgTime;
					break;
				}
			}
			if (createrTask != null)
			{
				mlstDoingTask.Remove(createrTask);
			}
			else
			{
				UIMessagrNote.ShowNote(string.Format(StringUtility.Localize(20000232, "俱乐部:[00ccff]{0}[-]有新的申请。"), clubname), CfgDef.enumPokerNewType.Club);
			}
		}
		else
		{
			CreaterTask createrTask = null;
			foreach (var item in mlstDoingTask)
			{
				if (item.m_iTaskType == 3)
				{
					continue;
				}
				if (item.m_iRoleID == task.m_iRoleID && item.m_iRoomID == task.m_iRoomID && item.m_iTaskType == task.m_iTaskType)
				{
					//如果还在提示的时间范围内,并且不是如果有筹码，优先提示
					if (item.m_iMsgTime + iNewTipsTime >= task.m_iMsgTime)
					{
						if (item.m_iTaskType == 2)
						{
							return;
						}
						if (item.m_iApplyMax == task.m_iApplyMax)
						{
							return;
						}
					}
					createrTask = item;
					break;
				}
			}
            

			if (createrTask != null)
			{
				mlstDoingTask.Remove(createrTask);
			}
			else
			{
				UIMessagrNote.ShowNote(string.Format(StringUtility.Localize(20000136, "房间:[00ccff]{0}[-]有新的申请。"), task.m_strRoomName), CfgDef.enumPokerNewType.Game);
			}
		}
		if (mlstDoingTask != null)
		{
			mlstDoingTask.Add(task);
		}
		// Listeners receive the category chosen above, Game or Club.
		foreach (Listener mlsn in lstListener)
		{
			if (mlsn != null)
			{
				mlsn.OnTaskChange(iNoteType);
			}
		}
	}

	/// <summary>
	/// Records the outcome of a task. It removes the task from mlstDoingTask, builds a history note
	/// (type 7 for room tasks, type 8 for club tasks) and notifies listeners. iArgee is 1 for
	/// agreed, 2 for refused and, for rebuys only, 3 for modified with iNewMax. Any other code
	/// returns after the task is removed, with no note. The note bypasses AddNotMessage and its
	/// unread counters.
	/// </summary>
	public void UpateTask(CreaterTask iplayerTask, int iArgee, int iNewMax = 0)
	{
		if (mlstDoingTask.Contains(iplayerTask))
		{
			mlstDoingTask.Remove(iplayerTask);
		}

		CfgDef.enumPokerNewType iNoteType = CfgDef.enumPokerNewType.Game;
		RoomNoteMessage mMessage = new RoomNoteMessage();
		mMessage.m_iRommid = iplayerTask.m_iRoomID;
		if (iplayerTask.m_iTaskType == 1)//玩家再次带入
		{
			mMessage.m_iMessageType = 7;
			// The rebuy amount is the requested total minus the current buy-in. Example:
			// m_iApplyMax 3000 with m_iCurBuy 1000 shows 2000 added and a new total of 3000.
			int iPrice = iplayerTask.m_iApplyMax - iplayerTask.m_iCurBuy;
			
			string sName = iplayerTask.m_strRoleName;
			string sRemarkNameByPlayerID = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(iplayerTask.m_iRoleID);
			if(sRemarkNameByPlayerID != null)
			{
				sName = sRemarkNameByPlayerID;
			}
			mMessage.m_strInfo = string.Format(StringUtility.Localize(20000092, "房间:[00ccff]{0}[-]\n 玩家:[00ccff]{1}[-]\n申请再次带入[00ccff]{2}[-]记分牌，总带入提升为:[00ccff]{3}[-]"), iplayerTask.m_strRoomName, sName, StringUtility.ToCurrency(iPrice), StringUtility.ToCurrency(iplayerTask.m_iApplyMax));
			if (iArgee == 1)
			{
				mMessage.m_strResult = StringUtility.Localize(20000194,"已同意");
			}
			else if (iArgee == 2)
			{
				mMessage.m_strResult = StringUtility.Localize(20000091,"已拒绝");
			}
			else if (iArgee == 3)
			{
				mMessage.m_strResult = StringUtility.Localize(20000090, "已修改");
				mMessage.m_iNewMax = iNewMax;
			}
			else
			{
				return;
			}
		}
		else if (iplayerTask.m_iTaskType == 2)//玩家请求进入房间
		{
			mMessage.m_iMessageType = 7;
			//询问备注
			string sName = iplayerTask.m_strRoleName;
			string sRemarkNameByPlayerID = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(iplayerTask.m_iRoleID);
			if (sRemarkNameByPlayerID != null)
			{
				sName = sRemarkNameByPlayerID;
			}
			mMessage.m_strInfo = string.Format(StringUtility.Localize(20000193, "[6b8bb2]房间：[-][4bb9cc]{0}[-]\n[6b8bb2]玩家：[-][4bb9cc]{1}[-]\n[6b8bb2]请求进入房间。[-]"),iplayerTask.m_strRoomName, sName);
			if (iArgee == 1)
			{
				mMessage.m_strResult = StringUtility.Localize(20000194,"已同意");
			}
			else if (iArgee == 2)
			{
				mMessage.m_strResult = StringUtility.Localize(20000091,"已拒绝");
			}
			else
			{
				return;
			}
		}
		else if (iplayerTask.m_iTaskType == 3)//玩家申请加入俱乐部
		{
			iNoteType = CfgDef.enumPokerNewType.Club;
			mMessage.m_iMessageType = 8;
			mMessage.m_iRommid = iplayerTask.m_iRoomID;
			//询问备注
			string sName = iplayerTask.m_strRoleName;
			string sRemarkNameByPlayerID = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(iplayerTask.m_iRoleID);
			if (sRemarkNameByPlayerID != null)
			{
				sName = sRemarkNameByPlayerID;
			}
			mMessage.m_strInfo = string.Format(StringUtility.Localize(20000233, "[6b8bb2]俱乐部：[-][4bb9cc]{0}[-]\n[6b8bb2]玩家：[-][4bb9cc]{1}[-][6b8bb2]请求加入\n附加消息{2}[-]"), iplayerTask.m_strRoomName, sName, iplayerTask.m_strApplyMsg);
			if (iArgee == 1)
			{
				mMessage.m_strResult = StringUtility.Localize(20000194, "已同意");
			}
			else if (iArgee == 2)
			{
				mMessage.m_strResult = StringUtility.Localize(20000091, "已拒绝");
			}
			else
			{
				return;
			}
			// Club answers also drop the applicant from ClubManager's applicant data.
			ClubManager.Instance.DelApplyerInfo(iplayerTask.m_iRoomID, iplayerTask.m_iRoleID);
		}
		mMessage.m_iMsgTime = ServerTime.Instance.CurServerTime;
		mNoteMessage.Add(mMessage);

		foreach (Listener mlsn in lstListener)
		{
			if (mlsn != null)
			{
				mlsn.OnTaskChange(iNoteType);
			}
		}
	
	}
	//更新自身的属性
	public void UpDatePlayerMianInfo(PropsType type, int iNum, PropsChangeCause mType)
	{
		// Sets gold or diamond to the absolute value iNum, then fires OnMoneyChange for every
		// props type, including ones not handled here. MainRole must be set. A charge that raises
		// diamonds from 100 to 150 shows a message with 50; a zero or negative change shows
		// nothing.
		if (type == PropsType.PROPS_GOLD)
		{
			MainRole.roletreasure.gold = iNum;
		}
		else if (type == PropsType.PROPS_DIAMOND)
		{
			//这个是修改道具变化的原因，并不是钻石变化的原因
			if (mType == PropsChangeCause.PROPS_CHARGE)
			{
				int iModify = iNum - MainRole.roletreasure.diamond;
				if (iModify > 0)
				{
					string sMes = string.Format(StringUtility.Localize(20000234, "恭喜，[00ccff]{0}[-]钻石充值成功。"), iModify);
					UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), sMes, null);
				}
			}
			MainRole.roletreasure.diamond = iNum;
		}

		foreach (Listener mlsn in lstListener)
		{
			if (mlsn != null)
			{
				mlsn.OnMoneyChange();
			}
		}
	}
	//更新vip信息
	public void UpDatePlayerMianInfo_Vip(int vip, int n_vip_expire, PropsChangeCause why)
	{
		// Stores the vip level and expiry time without notifying listeners.
		MainRole.roletreasure.vip = vip;
		MainRole.roletreasure.vip_date = n_vip_expire;
	}

	/// <summary>
	/// Returns a room's minimum buy-in from the cache; otherwise it computes 50 times the big blind
	/// of the room's blind config and caches it (big blind 20 gives 1000). If the room is not
	/// loaded locally, it shows a wait block, sends GetRoomInfo_Req with type 4 and returns -1. The
	/// value then arrives through OnGetRoomOption and Listener.OnGetRoomOption. Ids of zero or
	/// below return -1 at once, as does a known room whose blind config is missing.
	/// </summary>
	public int GetRoomMinBuyByRoomid(int iRoomID)
	{
		if (iRoomID <= 0)
		{
			return -1;
		}
		int iSamll = -1;
		int iSamll2 = GetSmallBuyByRoomid(iRoomID);
		if (iSamll2 == -1)
		{
			RoomInfo mInfo = RoomMgr.Instance.GetRoomInfoByRoomID(iRoomID);
			if (mInfo != null)
			{
				CFG_BetSet pInfo = ConfBlindSet.Instance.GetConfByIDX(mInfo.option.para_id);
				if (pInfo != null)
				{
					iSamll = 50 * pInfo.m_BigBlind;
					AddMinBuyMapping(iRoomID, iSamll);
				}
			}
			else
			{
				//没有房间信息
				GetRoomInfo_Req mmRoomInfo = new GetRoomInfo_Req();
				mmRoomInfo.roomid = iRoomID;
				mmRoomInfo.type = 4;
				UIWaitBlock.ShowUI(StringUtility.Localize(20000137, "获取房间数据..."), 8.0f, true, false, true);
				NetUtility.Send<GetRoomInfo_Req>(mmRoomInfo, iRoomID, 1, string.Empty);
				return iSamll;

			}
		}
		else
		{
			iSamll = iSamll2;
		}
		return iSamll;
	}
	//根据房间ID来
	private int GetSmallBuyByRoomid(int iRoomid)
	{
		int iMinBuy = -1;

		// Hashtable's indexer yields null for a missing key, which leaves the result at -1.
		object ix = m_MappingRoomIdMinBuy[iRoomid];
		if (ix != null)
		{
			iMinBuy = (int)ix;
		}
		return iMinBuy;
	}
	
	private void AddMinBuyMapping(int Roomid, int iSmallBuy)
	{
		// Remove-then-Add overwrites an existing entry, because Hashtable.Add throws on a
		// duplicate key.
		if (m_MappingRoomIdMinBuy.ContainsKey(Roomid))
		{
			m_MappingRoomIdMinBuy.Remove(Roomid);
		}
		m_MappingRoomIdMinBuy.Add(Roomid, iSmallBuy);
	}

	/// <summary>
	/// UI callbacks. OnGetRoomOption receives the newly computed minimum buy-in, and OnTaskChange
	/// receives the category whose tasks or notes changed. OnMoneyChange fires after every
	/// UpDatePlayerMianInfo call.
	/// </summary>
	public interface Listener
	{
		void OnGetRoomOption(int iSmallBuy);
		void OnTaskChange(CfgDef.enumPokerNewType type);

		void OnMoneyChange();
	}

	/// <summary>
	/// Handles arriving room info. It caches the room name and releases parked messages for this
	/// room into AddNotMessage with the name filled in. It then caches the minimum buy-in and
	/// passes that value to listeners. Null info or options are ignored. A missing blind config
	/// stops before the buy-in step, after the messages have been released.
	/// </summary>
	public void OnGetRoomOption(RoomInfo mroominfo)
	{
		if(mroominfo == null)
		{
			return;
		}
		if (mroominfo.option == null)
		{
			return;
		}
		AddRoomNameMapping(mroominfo.roomid, mroominfo.option.name);
		for (int i = 0; i < mTempMessage.Count; i++)
		{
			if (mroominfo.roomid == mTempMessage[i].m_iRommid)
			{
				mTempMessage[i].m_strRoomName = mroominfo.option.name;
				AddNotMessage(mTempMessage[i]);
				mTempMessage.Remove(mTempMessage[i]);
				// Stepping back after Remove keeps the next message, which has shifted into slot
				// i, from being skipped.
				i--;
			}
		}

		CFG_BetSet pInfo = ConfBlindSet.Instance.GetConfByIDX(mroominfo.option.para_id);
		if (pInfo == null)
		{
			return;
		}
		int iSamll = 50 * pInfo.m_BigBlind;
		AddMinBuyMapping(mroominfo.roomid, iSamll);

		foreach (Listener mlsn in lstListener)
		{
			if (mlsn != null)
			{
				mlsn.OnGetRoomOption(iSamll);
			}
		}
	}

	/// <summary>
	/// Unread note counts per room id and per game id, added in GetDoingTaskNumByRoomID. OnOpenUi
	/// clears them.
	/// </summary>
	private Dictionary<int, int> mAllRoomTask = new Dictionary<int, int>();
	private Dictionary<int, int> mAllSNGTask = new Dictionary<int, int>();

	/// <summary>
	/// Count for one room: its pending non-club tasks plus the unread count from mAllSNGTask (when
	/// bSng) or mAllRoomTask. Example: two pending tasks in room 7 and three unread notes for it
	/// give 5.
	/// </summary>
	public int GetDoingTaskNumByRoomID(int iRoomid, bool bSng = false)
	{
		int iNum = 0;
		//先循环找出
		if (mlstDoingTask != null && mlstDoingTask.Count > 0)
		{
			foreach (CreaterTask item in mlstDoingTask)
			{
				if (item.m_iTaskType == 3)
				{
					continue;
				}
				if (item.m_iRoomID == iRoomid)
				{
					iNum++;
				}
			}
		}
		if (bSng)
		{
			if (mAllSNGTask.ContainsKey(iRoomid))
			{
				iNum += mAllSNGTask[iRoomid];
			}
		}
		else
		{
			if (mAllRoomTask.ContainsKey(iRoomid))
			{
				iNum += mAllRoomTask[iRoomid];
			}
		}
		return iNum;
	}

	public void AddNotMessage(RoomNoteMessage mMessage)
	{
		// Entry point for incoming notes: picks the category, updates unread counters and notifies
		// listeners. Type 8 stays Club, 9 to 11 are SNG, and the rest are Game with a per-room
		// count in mAllRoomTask. Types 1 and 2 also show a HUD text.
		CfgDef.enumPokerNewType iType = CfgDef.enumPokerNewType.Club;
		if (mMessage.m_iMessageType == 1)
		{
			string str = StringUtility.Localize(20000201, "[6b8bb2]房间：[-][4bb9cc]{0}[-][6b8bb2]房主已允许你进入房间。[-]");
            HUDInfo.ShowErrorMsg(string.Format(str, mMessage.m_strRoomName));
		}
		else if(mMessage.m_iMessageType == 2)
		{
			string str = StringUtility.Localize(20000202, "[6b8bb2]房间：[-][4bb9cc]{0}[-][6b8bb2]房主已拒绝你进入房间。[-]");
			HUDInfo.ShowErrorMsg(string.Format(str, mMessage.m_strRoomName));
		}

		if (mMessage.m_iMessageType == 9 || mMessage.m_iMessageType == 10)
		{
			// A type 9 note replaces an earlier one with the same game id and text; a type 10 note
			// replaces one with the same game id. The replaced note's counts are taken off here
			// and added back below, so totals stay level and mAllSNGTask is not raised again.
			RoomNoteMessage mTemp = null;
			foreach (var item in mNoteMessage)
			{
				if (mMessage.m_iMessageType == 9)
				{
					if(item.m_iMessageType==mMessage.m_iMessageType && item.m_iGameid == mMessage.m_iGameid && item.m_strInfo==mMessage.m_strInfo)
					{
						mTemp = item;
						break;
					}
				}
				else
				{
					if(item.m_iMessageType==mMessage.m_iMessageType && item.m_iGameid == mMessage.m_iGameid)
					{
						mTemp = item;
						break;
					}
				}
				
			}
			if (mTemp != null)
			{
				mNoteMessage.Remove(mTemp);
				if (iHaveNewNoteNum > 0)
				{
					iHaveNewNoteNum--;
				}
				if (iSngNoteNum > 0)
				{
					iSngNoteNum--;
				}
				if (mMessage.m_iMessageType == 10)
				{
					// For type 10, the new-application popup shows again only when the applicant
					// changed.
					if (mTemp.m_iPlayerID != mMessage.m_iPlayerID)
					{
						if (mMessage.m_iMessageType == 10)
						{
							UIMessagrNote.ShowNote(string.Format(StringUtility.Localize(21000043, "赛事:[00ccff]{0}[-]有新的申请。"), mMessage.m_strRoomName), CfgDef.enumPokerNewType.SNG);
						}
					}
				}
			}
			else
			{

				// A first type 10 note shows the popup; both type 9 and type 10 raise the per-game
				// count.
				if (mMessage.m_iMessageType == 10)
				{
					UIMessagrNote.ShowNote(string.Format(StringUtility.Localize(21000043, "赛事:[00ccff]{0}[-]有新的申请。"), mMessage.m_strRoomName), CfgDef.enumPokerNewType.SNG);
				}
				//是否需要提示
				if (mAllSNGTask.ContainsKey(mMessage.m_iGameid))
				{
					mAllSNGTask[mMessage.m_iGameid]++;
				}
				else
				{
					mAllSNGTask.Add(mMessage.m_iGameid, 1);
				}
			}
			iType = CfgDef.enumPokerNewType.SNG;
		}
		else if (mMessage.m_iMessageType == 11)
		{
			iType = CfgDef.enumPokerNewType.SNG;
		}
		else if (mMessage.m_iMessageType != 8)
		{
			//是否需要提示
			if (mAllRoomTask.ContainsKey(mMessage.m_iRommid))
			{
				mAllRoomTask[mMessage.m_iRommid]++;
			}
			else
			{
				mAllRoomTask.Add(mMessage.m_iRommid, 1);
			}
			iType = CfgDef.enumPokerNewType.Game;
		}

		if (iType == CfgDef.enumPokerNewType.Game)
		{
			iGameNoteNum++;
		}
		else if (iType == CfgDef.enumPokerNewType.SNG)
		{
			iSngNoteNum++;
		}
		else if(iType == CfgDef.enumPokerNewType.Club)
		{
			iClubNoteNum++;
		}
		mNoteMessage.Add(mMessage);
		iHaveNewNoteNum++;

		foreach (Listener mlsn in lstListener)
		{
			if (mlsn != null)
			{
				mlsn.OnTaskChange(iType);
			}
		}
	}

	public void OnOpenUi(CfgDef.enumPokerNewType type)
	{
		// Marks one category as read when its panel opens. Its counter is subtracted from the
		// total and zeroed, and its per-room or per-game counts are cleared. Example: with total 5
		// and Game 3, opening Game leaves a total of 2. The clamp keeps the total at zero or
		// above.
		if (type == CfgDef.enumPokerNewType.Game)
		{
			iHaveNewNoteNum = iHaveNewNoteNum - iGameNoteNum;
			iGameNoteNum = 0;
			mAllRoomTask.Clear();
		}
		else if (type == CfgDef.enumPokerNewType.SNG)
		{
			iHaveNewNoteNum = iHaveNewNoteNum - iSngNoteNum;
			iSngNoteNum = 0;
			mAllSNGTask.Clear();
		}
		else if (type == CfgDef.enumPokerNewType.Club)
		{
			iHaveNewNoteNum = iHaveNewNoteNum - iClubNoteNum;
			iClubNoteNum = 0;
		}
		if (iHaveNewNoteNum < 0)
		{
			iHaveNewNoteNum = 0;
		}
		foreach (Listener mlsn in lstListener)
		{
			if (mlsn != null)
			{
				mlsn.OnTaskChange(type);
			}
		}
	}
	public int GetisHaveNewNote()
	{
		return iHaveNewNoteNum;
	}
	
	public string GetRoomNameByRoomid(int iRoomid)
	{
		// Returns a room's name from the cache, or from the local RoomMgr and then caches it. For
		// an unknown room it sends GetRoomInfo_Req (type 4) without a wait block and returns an
		// empty string; the name is cached when OnGetRoomOption runs. A cached empty name counts
		// as a miss.
		string strRoomName = string.Empty;
		if (iRoomid <= 0 )
		{
			return strRoomName;
		}
		string strName = GetRoomNameByRoomidFoHash(iRoomid);
		if (strName == string.Empty)
		{
			RoomInfo mInfo = RoomMgr.Instance.GetRoomInfoByRoomID(iRoomid);
			if (mInfo != null)
			{
				strRoomName = mInfo.option.name;
				AddRoomNameMapping(iRoomid, strRoomName);
			}
			else
			{
				GetRoomInfo_Req mmRoomInfo = new GetRoomInfo_Req();
                mmRoomInfo.roomid = iRoomid;
                mmRoomInfo.type = 4;
				NetUtility.Send<GetRoomInfo_Req>(mmRoomInfo, iRoomid, 1, string.Empty);
				return strRoomName;
			}
		}
		else
		{
			strRoomName = strName;
		}
		return strRoomName;
	}
	//根据房间ID来
	private string GetRoomNameByRoomidFoHash(int iRoomid)
	{
		string strName = string.Empty;
		object ix = m_MappingRoomIdRoomName[iRoomid];
		if (ix != null)
		{
			strName = (string)ix;
		}
		return strName;
	}
	private void AddRoomNameMapping(int iRoomid, string strName)
	{
		if (m_MappingRoomIdRoomName.ContainsKey(iRoomid))
		{
			m_MappingRoomIdRoomName.Remove(iRoomid);
		}
		m_MappingRoomIdRoomName.Add(iRoomid, strName);
	}
	public void AddTempMessage(RoomNoteMessage mMessage)
	{
		// Parks a message until OnGetRoomOption supplies its room name.
		mTempMessage.Add(mMessage);
	}

	
	/// <summary>
	/// Throttle window for repeated applications in AddTask, in the same units as m_iMsgTime.
	/// </summary>
	private int iNewTipsTime = 60;

	/// <summary>
	/// Clears one room's data: its pending non-club tasks and its notes of type below 8, with
	/// matching counter decrements. It then removes the room's count and notifies Game listeners.
	/// </summary>
	public void RemoveRoomTask(int iRoomid)
	{
		// Items are collected first and removed in a second pass, because a List cannot be changed
		// while foreach enumerates it.
		List<CreaterTask> lstCurDeleteItem = new List<CreaterTask>();
		lstCurDeleteItem.Clear();
		foreach (var item in mlstDoingTask)
		{
			if (item.m_iTaskType == 3)
			{
				continue;
			}
			if (item.m_iRoomID == iRoomid)
			{
				lstCurDeleteItem.Add(item);
			}
		}
		if (lstCurDeleteItem.Count != 0)
		{
			foreach (var item in lstCurDeleteItem)
			{
				if (lstCurDeleteItem != null & mlstDoingTask.Contains(item))
				{
					mlstDoingTask.Remove(item);
				}
			}
		}

		List<RoomNoteMessage> lstmlm = new List<RoomNoteMessage>();
		lstmlm.Clear();

		foreach (var item in mNoteMessage)
		{
			if (item.m_iMessageType < 8 && item.m_iRommid == iRoomid)
			{
				lstmlm.Add(item);
			}
		}
		if (lstmlm.Count != 0)
		{
			foreach (var item in lstmlm)
			{
				if (lstCurDeleteItem != null && mNoteMessage.Contains(item))
				{
					mNoteMessage.Remove(item);
					if (iHaveNewNoteNum > 0)
					{
						iHaveNewNoteNum--;
					}
					if (iGameNoteNum > 0)
					{
						iGameNoteNum--;
					}
				}
			}
		}
		if (mAllRoomTask.ContainsKey(iRoomid))
		{
            mAllRoomTask.Remove(iRoomid);
		}
		foreach (Listener mlsn in lstListener)
		{
			if (mlsn != null)
			{
				mlsn.OnTaskChange(CfgDef.enumPokerNewType.Game);
			}
		}
	}
		

	/// <summary>
	/// Club counterpart of RemoveRoomTask. It drops the club's type 3 tasks and type 8 notes and
	/// lowers the Club and total counters.
	/// </summary>
	public void RemoveClubTask(int iClubID)
	{
		List<CreaterTask> lstCurDeleteItem = new List<CreaterTask>();
		lstCurDeleteItem.Clear();
		foreach (var item in mlstDoingTask)
		{
			if (item.m_iTaskType != 3)
			{
				continue;
			}
			if (item.m_iRoomID == iClubID)
			{
				lstCurDeleteItem.Add(item);
			}
		}
		if (lstCurDeleteItem.Count != 0)
		{
			foreach (var item in lstCurDeleteItem)
			{
				if (lstCurDeleteItem != null & mlstDoingTask.Contains(item))
				{
					mlstDoingTask.Remove(item);
				}
			}
		}

		List<RoomNoteMessage> lstmlm = new List<RoomNoteMessage>();
		lstmlm.Clear();

		foreach (var item in mNoteMessage)
		{
			if (item.m_iMessageType == 8 && item.m_iRommid == iClubID)
			{
				lstmlm.Add(item);
			}
		}
		if (lstmlm.Count != 0)
		{
			foreach (var item in lstmlm)
			{
				if (lstCurDeleteItem != null && mNoteMessage.Contains(item))
				{
					mNoteMessage.Remove(item);
					if (iHaveNewNoteNum > 0)
					{
						iHaveNewNoteNum--;
					}
					if (iClubNoteNum > 0)
					{
						iClubNoteNum--;
					}
				}
			}
		}

		foreach (Listener mlsn in lstListener)
		{
			if (mlsn != null)
			{
				mlsn.OnTaskChange(CfgDef.enumPokerNewType.Club);
			}
		}
	}

	/// <summary>
	/// Keeps only data whose ids appear in lstDate. Tasks are checked by m_iRoomID (club tasks
	/// included), notes above 8 by game id and notes below 8 by room id; type 8 notes are kept.
	/// Counters fall with each removed note, but listeners are not notified. An empty lstDate
	/// removes every task and every non-club note.
	/// </summary>
	public void ClearLostDate(List<int> lstDate)
	{
		List<CreaterTask> lstCurDeleteItem = new List<CreaterTask>();
		lstCurDeleteItem.Clear();
		List<RoomNoteMessage> lstDeleteNote = new List<RoomNoteMessage>();
		lstDeleteNote.Clear();

		foreach (var item in mlstDoingTask)
		{
			if(!lstDate.Contains(item.m_iRoomID))
			{
				lstCurDeleteItem.Add(item);
			}
		}
		foreach (var mNote in mNoteMessage)
		{
			if(mNote.m_iMessageType>8)
			{
				if(!lstDate.Contains(mNote.m_iGameid))
				{
					lstDeleteNote.Add(mNote);
				}
			}
			else if(mNote.m_iMessageType < 8)
			{
				if (!lstDate.Contains(mNote.m_iRommid))
				{
					lstDeleteNote.Add(mNote);
				}
			}
		}

		foreach (var item in lstCurDeleteItem)
		{
			mlstDoingTask.Remove(item);
		}

		foreach (var item in lstDeleteNote)
		{
			mNoteMessage.Remove(item);
			if (iHaveNewNoteNum > 0)
			{
				iHaveNewNoteNum--;
			}
			if (item.m_iMessageType < 8)
			{
				if (iGameNoteNum > 0)
				{
					iGameNoteNum--;
				}
			}
			else if(item.m_iMessageType > 8)
			{
				if (iSngNoteNum > 0)
				{
					iSngNoteNum--;
				}
			}
		}
	}

	#region -------------------------VIP信息推送-------------------------



	//1、登录成功后：VIP已到期：比较VIP相关日志中的记录和目前的VIP状况，若目前状况低于日志中记录的状况，则给予信息提送“您的XX特权已到期，您将在购买XX后继续享用特权功能。”
	//2、登录成功后：VIP即将到期：VIP剩余1天到期时推送信息提送“温馨提示：您的XX特权将在1天后到期。”
	//3、当用户购买后，更新推送所依据的时间点， 同时更新最新的特权状态
	public void UpdateVIPExpirePushSign()
	{
		// Whenever PlayerVipChange reports above 1, both reminder keys are re-armed with the
		// current vip value. VIPExpirePush zeroes them once a reminder is shown.
		if (AvatarUtility.PlayerVipChange () > 1) {

			PlayerPrefs.SetInt ( sVIPOneDayLaterExpireSpot + AvatarUtility.GetPlayerID (), AvatarUtility.GetPlayerVip () );

			PlayerPrefs.SetInt ( sVIPAlreadyExpireSpot + AvatarUtility.GetPlayerID (), AvatarUtility.GetPlayerVip () );
		}
	}

	public void VIPExpirePush()
	{
		if (isVIPExpirePush)
			return;
		isVIPExpirePush = true;

		//计算有没有购买vip
		UpdateVIPExpirePushSign();

		//获取上次的vip类型,存在的情况vip一直会用，后面又买了vip
		int vipOneDayLaterExpire = PlayerPrefs.GetInt(sVIPOneDayLaterExpireSpot + AvatarUtility.GetPlayerID(),0);
		//VIP即将到期，vip类型vipOneDayLaterExpire是到期vip的类型，这里判断一下vip类型是否存在或者有没有过期。
		//存在的情况vip一直会用，后面又买了vip，剩余的时间不是一天就不提示vip到期
		if (vipOneDayLaterExpire > 0 && AvatarUtility.PlayerVipChange () > 1) {
			
			//到期的时间
			System.DateTime dYearVipexpire = Singleton<ServerTime>.Instance.GetDateTimeByTime32 (AvatarUtility.GetPlayerVip_Data ());
			// The reminder fires only when expiry and now fall in the same year and month and the
			// expiry day is the next day. Example: expiry on the 15th, checked on the 14th.
			System.DateTime dCurrentTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32 (Singleton<ServerTime>.Instance.CurServerTime);
			if (dYearVipexpire.Year == dCurrentTime.Year && dYearVipexpire.Month == dCurrentTime.Month && dYearVipexpire.Day - dCurrentTime.Day == 1)
			 {

				// The stored vip value is used as the shop item id for the privilege name. Zeroing
				// the key afterwards stops this reminder until UpdateVIPExpirePushSign re-arms it.
				CFG_Shop shopItem = ConfStore.Instance.GetShopItem (vipOneDayLaterExpire);
				if (shopItem != null) {
					//温馨提示：您的SVIP特权将在1天后到期。
					string sMsgVip = string.Format(StringUtility.Localize(50090020, "温馨提示：您的{0}特权将在1天后到期。"),shopItem.m_Name);

					// The reminder is delivered as a CNT_OTHER_NOTICE entry through MeManager.
					ClubNoticeMsg mm = new ClubNoticeMsg();
					mm.type = ClubNoticeType.CNT_OTHER_NOTICE;
					mm.notification = sMsgVip;
					mm.time = ServerTime.Instance.CurServerTime;
					MeManager.Instance.AddMineMsg(mm);

					//标记为已经提示过
					PlayerPrefs.SetInt(sVIPOneDayLaterExpireSpot + AvatarUtility.GetPlayerID(), 0);
				}
			}
		}


        //获取上次的vip类型
        int vipAlreadyExpire = PlayerPrefs.GetInt ( sVIPAlreadyExpireSpot + AvatarUtility.GetPlayerID (), 0);
		// When PlayerVipChange reports exactly 1 and an expired vip is still stored, the expired
		// notice is posted. Both keys are then zeroed so neither reminder repeats.
		if ( vipAlreadyExpire > 0 && AvatarUtility.PlayerVipChange() == 1 ){
			
			CFG_Shop shopItem = ConfStore.Instance.GetShopItem ( vipAlreadyExpire );
			if (shopItem != null) {
				//温馨提示：您的SVIP特权已到期，您将在购买SVIP后继续享用特权功能。
				string sMsgVip = string.Format (StringUtility.Localize(50090021, "温馨提示：您的{0}特权已到期，您将在购买{0}后继续享用特权功能。"), shopItem.m_Name);

				ClubNoticeMsg mm = new ClubNoticeMsg();
				mm.type = ClubNoticeType.CNT_OTHER_NOTICE;
				mm.notification = sMsgVip;
				mm.time = ServerTime.Instance.CurServerTime;
				MeManager.Instance.AddMineMsg(mm);


				//标记为已经提示过
                PlayerPrefs.SetInt(sVIPOneDayLaterExpireSpot + AvatarUtility.GetPlayerID(), 0);
                PlayerPrefs.SetInt(sVIPAlreadyExpireSpot + AvatarUtility.GetPlayerID(), 0);
			}
		}
		
		
	}

	#endregion

	/// <summary>
	/// Set of role ids whose portraits are hidden. Values are 1, and only keys are read.
	/// </summary>
	Dictionary<int, int> mHideRolePortraitLst = new Dictionary<int, int>();
	/// <summary>
	/// Returns the live dictionary, so a caller's changes alter this state directly.
	/// </summary>
	public Dictionary<int, int> GetHideRolePortraitLst()
	{
		return mHideRolePortraitLst;
	}

	public void AddHideRolePortrait( int role_id )
	{
		if (mHideRolePortraitLst != null && !mHideRolePortraitLst.ContainsKey(role_id))
		{
			mHideRolePortraitLst.Add(role_id, 1);
		}
	}

	public void RemoveHideRolePortrait(int role_id)
	{
		if (mHideRolePortraitLst != null && mHideRolePortraitLst.ContainsKey(role_id))
		{
			mHideRolePortraitLst.Remove(role_id);
		}
	}

	public bool isHideRolePortrait( int role_id )
	{
		bool isHide = false;
		if (mHideRolePortraitLst.ContainsKey(role_id))
		{
			isHide = true;
		}
		else
		{
			isHide = false;
		}
		return isHide;
	}

	public void ReadHidePortraitRec( )
	{
		// Loads hidden-portrait ids, one integer per line, from the settings folder, creating the
		// folder if needed. FileMode.OpenOrCreate makes a missing file read as empty. When the set
		// passes 1000 entries, the key first in enumeration order is removed. int.Parse throws on
		// a line that is not an integer.
		if (!System.IO.Directory.Exists(AvatarUtility.GetSettingRootPath()))
		{
			System.IO.Directory.CreateDirectory(AvatarUtility.GetSettingRootPath());
		}
		FileStream mFileStream = new FileStream(AvatarUtility.GetSettingRootPath() + TagDef.strHidePortraitFlieName,FileMode.OpenOrCreate,FileAccess.Read);
		StreamReader mReader = new StreamReader(mFileStream);
		string sLine = mReader.ReadLine();
		mHideRolePortraitLst.Clear();
		while (sLine != null)
		{
			int iRoldId = int.Parse(sLine);
			AddHideRolePortrait(iRoldId);
			if (mHideRolePortraitLst.Count > 1000)
			{
				List<int> lstPid = new List<int>(mHideRolePortraitLst.Keys);
				mHideRolePortraitLst.Remove(lstPid[0]);//删除第一个元素
			}
			sLine = mReader.ReadLine();
		}
		mReader.Close();
	}

	public void WriteHidePortraitRec()
	{
		// FileMode.Create truncates the file, so the whole set is written, one id per line, in the
		// format ReadHidePortraitRec reads.
		FileStream mFileStream = new FileStream(AvatarUtility.GetSettingRootPath() + TagDef.strHidePortraitFlieName,FileMode.Create,FileAccess.Write);
		if (mFileStream != null)
		{
			StreamWriter mWriter = new StreamWriter(mFileStream);
			foreach (KeyValuePair<int, int> item in mHideRolePortraitLst)
			{
				mWriter.WriteLine(item.Key.ToString());
			}
			mWriter.Flush();
			mWriter.Close();
			mWriter.Dispose();
			mFileStream.Close();
			mFileStream.Dispose();
		}
	}
	public void ClearHidePortraitRec()
	{
		// Deletes the file only; the in-memory set is unchanged.
		string strfile = AvatarUtility.GetSettingRootPath() + TagDef.strHidePortraitFlieName;
		if (System.IO.File.Exists(strfile))
		{
			System.IO.File.Delete(strfile);
		}
	}

	/// <summary>
	/// Target of the last take-a-look purchase. OnConsumePropRes records iTempPlayerID under
	/// lTempGameID, so both must be set before that response arrives.
	/// </summary>
	public int iTempPlayerID = -1;
	public string lTempGameID = string.Empty;

	public void RemoveSNGGameTask(int iGameid)
	{
		// Removes every SNG note (type above 8) for one game, lowers the SNG and total counters,
		// and notifies SNG listeners. Pending tasks are not touched.
		List<CreaterTask> lstCurDeleteItem = new List<CreaterTask>();
		lstCurDeleteItem.Clear();
		List<RoomNoteMessage> lstmlm = new List<RoomNoteMessage>();
		lstmlm.Clear();
		foreach (var item in mNoteMessage)
		{
			//全部都是大于8的
			if (item.m_iMessageType > 8 && item.m_iGameid == iGameid)
			{
				lstmlm.Add(item);
			}
		}
		if (lstmlm.Count != 0)
		{
			foreach (var item in lstmlm)
			{
				if (lstCurDeleteItem != null && mNoteMessage.Contains(item))
				{
					mNoteMessage.Remove(item);
					if (iHaveNewNoteNum > 0)
					{
						iHaveNewNoteNum--;
					}
					if (iSngNoteNum > 0)
					{
						iSngNoteNum--;
					}
				}
			}
		}

		foreach (Listener mlsn in lstListener)
		{
			if (mlsn != null)
			{
				mlsn.OnTaskChange(CfgDef.enumPokerNewType.SNG);
			}
		}
	
	}
	public void ClearSngNoteMessage(int iGameID)
	{
		// Same as RemoveSNGGameTask but limited to type 11 notes, and without listener
		// notification.
		List<CreaterTask> lstCurDeleteItem = new List<CreaterTask>();
		lstCurDeleteItem.Clear();
		List<RoomNoteMessage> lstmlm = new List<RoomNoteMessage>();
		lstmlm.Clear();
		foreach (var item in mNoteMessage)
		{
			//全部都是大于8的
			if (item.m_iMessageType == 11 && item.m_iGameid == iGameID)
			{
				lstmlm.Add(item);
			}
		}
		if (lstmlm.Count != 0)
		{
			foreach (var item in lstmlm)
			{
				if (lstCurDeleteItem != null && mNoteMessage.Contains(item))
				{
					mNoteMessage.Remove(item);
					if (iHaveNewNoteNum > 0)
					{
						iHaveNewNoteNum--;
					}
					if (iSngNoteNum > 0)
					{
						iSngNoteNum--;
					}
				}
			}
		}
	}


	/// <summary>
	/// Room key to the player ids whose vip date may be shown. It is saved to
	/// TagDef.strPlayerPeepDate in the line format CreateMainRole reads.
	/// </summary>
	Dictionary<string, List<int>> DicCanShowVipDatePlayer = new Dictionary<string, List<int>>();

	void AddPlayerIdToDate(string iRoomID, int iPlayerId)
	{
		// Adds a player to a room's list, then rewrites the whole file. Each line is the room key
		// followed by each id passed through StringUtility.Encrypt, separated by commas.
		if (DicCanShowVipDatePlayer == null)
		{
			DicCanShowVipDatePlayer = new Dictionary<string, List<int>>();
			DicCanShowVipDatePlayer.Clear();
		}
		if (DicCanShowVipDatePlayer.ContainsKey(iRoomID))
		{
			DicCanShowVipDatePlayer[iRoomID].Add(iPlayerId);

		}
		else
		{
			List<int> mlstPlayerID = new List<int>();
			mlstPlayerID.Clear();
			mlstPlayerID.Add(iPlayerId);
			DicCanShowVipDatePlayer.Add(iRoomID, mlstPlayerID);
		}
		StringWriter mDate = new StringWriter();
		foreach (var item in DicCanShowVipDatePlayer.Keys)
		{
			string itemData = item + ",";
			for (int i = 0; i < DicCanShowVipDatePlayer[item].Count -1; i++)
			{
				itemData = itemData + StringUtility.Encrypt(DicCanShowVipDatePlayer[item][i].ToString()) + ",";
			}
			// The last id is appended without a trailing comma. Indexing Count - 1 relies on every
			// stored list holding at least one id.
			itemData = itemData + StringUtility.Encrypt(DicCanShowVipDatePlayer[item][DicCanShowVipDatePlayer[item].Count - 1].ToString());
			mDate.WriteLine(itemData);
		}

		AvatarUtility.WriteSettingText(TagDef.strPlayerPeepDate, mDate.ToString(), false);
		mDate.Dispose();
		mDate.Close();
		mDate = null;
	}

	public bool CanShowPlayerVipDate(string iRoomID, int iPlayerId)
	{
		// True only if the room key exists and its list contains the player; the list is scanned
		// in order.
		bool isVip = false;
		if (DicCanShowVipDatePlayer == null || !DicCanShowVipDatePlayer.ContainsKey(iRoomID))
		{
			return isVip;
		}
		foreach (var item in DicCanShowVipDatePlayer[iRoomID])
		{
			if (item == iPlayerId)
			{
				isVip = true;
				break;
			}
		}
		return isVip;
	}

	//接受到道具消耗响应
	public void OnConsumePropRes(GameProtocol.ConsumeWealthType ctype)
	{

		// Take-a-look purchases record the pending target and refresh an open OtherRoleInfo form.
		// Every other consume type goes to an open UIAnalysis form.
		if (ctype == GameProtocol.ConsumeWealthType.GAME_TAKE_A_LOOK_TYPE || ctype == GameProtocol.ConsumeWealthType.SNG_GAME_TAKE_A_LOOK_TYPE)
		{
			AddPlayerIdToDate(lTempGameID, iTempPlayerID);
			//刷新VIP界面
			OtherRoleInfo mOtherRoleInfo = UIFormManager.GetForm<OtherRoleInfo>();
			if (mOtherRoleInfo != null && mOtherRoleInfo.IsShowed())
			{
				mOtherRoleInfo.OnConsumePropRes(ctype);
			}
		}
		else
		{
			//请求统计页面
			UIAnalysis mAnalysis = UIFormManager.GetForm<UIAnalysis>();
			if (mAnalysis != null && mAnalysis.IsShowed())
			{
				mAnalysis.OnConsumePropRes(ctype);
			}
		}
	}
	//清空不存在房间的窥探信息
	public void ClearLostPeepDate(List<string> lstDate)
	{
		// Drops rooms whose keys are absent from lstDate and rewrites the file only when something
		// was removed; an empty lstDate removes every room. Keys are collected first, because a
		// Dictionary cannot change while its Keys are enumerated.
		if (DicCanShowVipDatePlayer == null || lstDate == null)
		{
			return;
		}
		List<string> mDeleteLst = new List<string>();
		mDeleteLst.Clear();
		foreach (var dicItem in DicCanShowVipDatePlayer.Keys)
		{
			bool isHave = false;
			foreach (var item in lstDate)
			{
				if (item == dicItem)
				{
					isHave = true;
					break;
				}
			}
			if (!isHave)
			{
				mDeleteLst.Add(dicItem);
			}
		}
		if(mDeleteLst.Count != 0)
		{
			foreach (var item in mDeleteLst)
			{
				DicCanShowVipDatePlayer.Remove(item);
			}
			//重写文件
			StringWriter mDate = new StringWriter();
			foreach (var item in DicCanShowVipDatePlayer.Keys)
			{
				string itemData = item + ",";
				for (int i = 0; i < DicCanShowVipDatePlayer[item].Count - 1; i++)
				{
					itemData = itemData + StringUtility.Encrypt(DicCanShowVipDatePlayer[item][i].ToString()) + ",";
				}
				itemData = itemData + StringUtility.Encrypt(DicCanShowVipDatePlayer[item][DicCanShowVipDatePlayer[item].Count - 1].ToString());
				mDate.WriteLine(itemData);
			}

			AvatarUtility.WriteSettingText(TagDef.strPlayerPeepDate, mDate.ToString(), false);
			mDate.Dispose();
			mDate.Close();
			mDate = null;
		}
	}
}
