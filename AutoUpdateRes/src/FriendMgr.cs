/*
 * Keeps the client's social state in one shared singleton: a friend map keyed by id, per-player
 * remarks (remark text, tag, notes), a pending list of remark edits awaiting a server reply,
 * per-room voice-listen lists and an id-to-name table. Remark edits follow a fixed order.
 * AddLocalList queues the edit before the request is sent. OnRemarkSuccess then commits it to the
 * remarks map and notifies listeners, or OnRemarkFaild drops it. InitFriendList rebuilds the
 * remarks map and discards pending edits, and ClearData resets all of this state, registered
 * listeners included.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CfgDef;
using System;
using GameProtocol;

/// <summary>
/// Plain record of one friend as stored in FriendMgr, keyed by id.
/// </summary>
public class FrendBaseInfo
{
    public int id;
    public string name;
    public int icon;
    public int city;
}

public class FriendMgr : Singleton<FriendMgr> 
{
	public interface Listener
	{
		void OnShowOtherRoleInfo(RoleInfo mrole);
		void ChanagePlayerRemark(Remarks tRemarks);
	}

    /// <summary>
    /// Friends keyed by FrendBaseInfo.id; GetFrendsList returns this map by reference, so callers
    /// see and can change the live data.
    /// </summary>
    private Dictionary<int, FrendBaseInfo> Frends_List = new Dictionary<int, FrendBaseInfo>();

	/// <summary>
	/// Index headers for the friend list screen, two symbol entries followed by A to Z, 28 in all;
	/// UIFrends_List creates one index entry per element in this order.
	/// </summary>
	public static string[] A_Z = new string[]{"↑","#","A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z"};

	/// <summary>
	/// Remarks per player id, filled by InitFriendList and by committed edits; every remark lookup
	/// getter below reads only from here.
	/// </summary>
	private Dictionary<int, Remarks> m_MappingPlayerIdName = new Dictionary<int, Remarks>();
	//临时存储客户端已发送请求但没回调的数据
	private List<Remarks> m_lstTempRemarks = new List<Remarks>();

	//语音监听 房间的监听状态
	private Dictionary<int, List<int>> m_DaPlayerListen = new Dictionary<int, List<int>>();
	//msgid name
	private Hashtable m_MappingMsgIDName = new Hashtable();


	/// <summary>
	/// Public, so code can also change the list directly; AddListener is the path that keeps
	/// entries unique.
	/// </summary>
	public List<Listener> lstListener = new List<Listener> ();

    public Dictionary<int, FrendBaseInfo> GetFrendsList()
    {
        return Frends_List;
    }
    /// <summary>
    /// Keeps the first entry for an id; a second add with the same id is ignored, so use
    /// UpdateFrendData to replace it.
    /// </summary>
    public void addFrend(FrendBaseInfo info)
    {
        if (!Frends_List.ContainsKey(info.id))
        {
            Frends_List.Add(info.id, info);
        }
    }
    public void RemoveFrend(int _id)
    {
        if (Frends_List.ContainsKey(_id))
        {
            Frends_List.Remove(_id);
        }   
    }
    /// <summary>
    /// Returns null when the id is not stored.
    /// </summary>
    public FrendBaseInfo GetCurFrendInfo(int _id)
    {
        FrendBaseInfo info = null;
        Frends_List.TryGetValue(_id, out info);
        return info;
    }

    /// <summary>
    /// Replaces only an existing entry; an unknown id is not added.
    /// </summary>
    public void UpdateFrendData(FrendBaseInfo Frend_info)
    {
        if (Frends_List.ContainsKey(Frend_info.id))
        {
            Frends_List[Frend_info.id] = Frend_info;
        }
    }
    public void ClearAllFrendsData()
    {
        Frends_List.Clear();
    }

	public Dictionary<int, Remarks> GetMappingRemarks()
	{
		return m_MappingPlayerIdName;
	}
    /// <summary>
    /// Full reset: listeners are dropped too, so screens must register again afterwards.
    /// </summary>
    public void ClearData()
	{
		lstListener.Clear();
		m_MappingPlayerIdName.Clear();
		m_DaPlayerListen.Clear();
		m_lstTempRemarks.Clear();
		m_MappingMsgIDName.Clear();
        ClearAllFrendsData();
	}

	/// <summary>
	/// 添加一个新的数据到聊天框里
	/// </summary>
	private void AddMsgMapping(int iPlayerID, Remarks remark)
	{
		// Null remarks are skipped; an existing entry for the id is replaced, so the last write
		// wins.
		if (remark == null)
		{
			return;
		}
		if (m_MappingPlayerIdName.ContainsKey(iPlayerID))
		{
			m_MappingPlayerIdName.Remove(iPlayerID);
		}
		m_MappingPlayerIdName.Add(iPlayerID, remark);
	}
	/// <summary>
	/// Changes name and icon in place on the stored Remarks object; ids without a remarks entry are
	/// ignored rather than added.
	/// </summary>
	public void UpdateMsgMapping(int iPlayerID, string iPlayerName, int iPlayerIcon)
	{
		if (m_MappingPlayerIdName.ContainsKey(iPlayerID))
		{
			Remarks remarks = m_MappingPlayerIdName[iPlayerID];
			if (!remarks.role_name.Equals(iPlayerName))
			{
				remarks.role_name = iPlayerName;
			}
			if (remarks.icon_id != iPlayerIcon)
			{
				remarks.icon_id = iPlayerIcon;
			}
		}
	}

	//记录语音监听状态
	public void AddRoomListenStatus(int iRoomID, int iPalyerID)
	{
		if (null == m_DaPlayerListen)
		{
			m_DaPlayerListen = new Dictionary<int, List<int>> ();
			m_DaPlayerListen.Clear ();
			
		}
		
		// Removing before adding keeps each player id at most once per room, placed at the end of
		// the list.
		if(m_DaPlayerListen.ContainsKey(iRoomID))
		{
			List<int> plist = m_DaPlayerListen[iRoomID];
			plist.Remove(iPalyerID);
			plist.Add(iPalyerID);
		}
		else
		{
			// The first player for a room creates that room's list.
			List<int> lplist = new List<int>();
			
			lplist.Clear();
			lplist.Add(iPalyerID);
			
			m_DaPlayerListen.Add(iRoomID, lplist);
		}
	}
	
	/// <summary>
	/// Unknown rooms are ignored; the room's list stays even when it becomes empty, until
	/// RemoveRoomListenList drops it.
	/// </summary>
	public void RemoveRoomListenStatus(int iRoomID, int iPlayerID)
	{
		if (null == m_DaPlayerListen)
			return;
		
		if (!m_DaPlayerListen.ContainsKey(iRoomID))
			return;
		
		List<int> lplist = m_DaPlayerListen[iRoomID];
		lplist.Remove(iPlayerID);
		
		return;
	}
	
	/// <summary>
	/// True only when the player id is in the room's listen list; an unknown room or an empty list
	/// gives false.
	/// </summary>
	public bool GetCanListenPlayerSound(int iRoomID, int iPlayerID)
	{
		bool bret = false;
		if (null == m_DaPlayerListen)
			return bret;
		
		if (!m_DaPlayerListen.ContainsKey(iRoomID))
			return bret;
		
		List<int> lplist = m_DaPlayerListen[iRoomID];
		if (lplist.Count > 0)
		{
			for (int i = 0; i < lplist.Count; i++)
			{
				if(lplist[i] == iPlayerID)
				{
					bret = true;
					break;
				}
			}
		}
		return bret;
	}
	
	public void RemoveRoomListenList(int iRoomID)
	{
		if (null == m_DaPlayerListen)
			return;
		
		if(m_DaPlayerListen.ContainsKey(iRoomID))
		{
			m_DaPlayerListen.Remove(iRoomID);
		}
	}


	/// <summary>
	/// 增加回调
	/// </summary>
	/// <param name="lsn">Lsn.</param>
	public void AddListener(Listener lsn)
	{
		// Duplicate registration is ignored, so each listener gets one callback per event.
		if(!lstListener.Contains(lsn))
		{
			lstListener.Add(lsn);
		}
	}
	
	
	public bool IsHaveListener(Listener lsn)
	{
		return lstListener.Contains(lsn);
	}
	
	public void RemoveListener(Listener lsn)
	{
		lstListener.Remove(lsn);
	}

	/// <summary>
	/// 玩家信息
	/// </summary>
	public void OnGetOtherRoleInfo(RoleInfo mrole)
	{
		// Null entries in the list are skipped.
		foreach(Listener lsn in lstListener)
		{
			if(lsn !=null)
			{
				lsn.OnShowOtherRoleInfo(mrole);
			}
		}
	}


	/// <summary>
	/// 初始化好友列表
	/// </summary>
	/// <param name="remarks">Remarks.</param>
	public void InitFriendList(List<Remarks> remarks)
	{
		// Null or empty input returns before anything is cleared, so the previous remarks stay;
		// otherwise the map is rebuilt and pending edits are discarded.
		if (remarks == null || remarks.Count == 0)
		{
			return;
		}
		m_MappingPlayerIdName.Clear();
		foreach(Remarks re in remarks)
		{
			AddMsgMapping(re.role_id, re);
		}
		m_lstTempRemarks.Clear();
	}


	/// <summary>
	/// 初始化 tag
	/// </summary>
	/// <param name="tags">Tags.</param>
	public void InitRemarksTag(List<RemarksTag> tags)
	{
		if (tags == null || tags.Count == 0)
		{
			return;
		}
		// Server tag names overwrite the names on the shared tag config entries, looked up by tag
		// id; ids with no config entry are skipped.
		foreach(RemarksTag tag in tags)
		{
			CFG_RemarkTag rt = Singleton<ConfTagColor>.Instance.GetRemarkTag((RemarkTagType)(tag.tag_id));
			if (rt != null)
			{
				rt.m_TagName = tag.tag_name;
			}
		}
	}


	/// <summary>
	/// 更新tag
	/// </summary>
	/// <param name="res">Res.</param>
	public void UpdateRemarksTag(SetRemarksTag_Res res)
	{
		// Same overwrite as InitRemarksTag, for a single tag.
		CFG_RemarkTag rt = Singleton<ConfTagColor>.Instance.GetRemarkTag((RemarkTagType)(res.tag_id));
		if (rt != null)
		{
			rt.m_TagName = res.tag_name;
		}
	}

	//根据playerid 获取汇报啊
	public Remarks GetRemarkByPlayerID(int idx)
	{
		Remarks remarksRetn = null;
		if (m_MappingPlayerIdName.ContainsKey(idx))
		{
			remarksRetn = m_MappingPlayerIdName[idx];
		}
		return remarksRetn;
	}

	/// <summary>
	/// Null when the player has no entry or the remark text is null or empty; GetNotesByPlayerID
	/// follows the same rule for notes.
	/// </summary>
	public string GetRemarkNameByPlayerID(int idx)
	{
		string name = null;
		if (m_MappingPlayerIdName.ContainsKey(idx))
		{
			Remarks remarks = m_MappingPlayerIdName[idx];
			if (remarks != null && !string.IsNullOrEmpty(remarks.remarks))
			{
				name = remarks.remarks;
			}
		}
		return name;
	}

	public RemarkTagType GetRemarkTagByPlayerID(int idx)
	{
		// NONE when the player has no entry; otherwise the stored tag_id is cast to the enum
		// unchecked.
		RemarkTagType name = RemarkTagType.NONE;
		if (m_MappingPlayerIdName.ContainsKey(idx))
		{
			Remarks remarks = m_MappingPlayerIdName[idx];
			if (remarks != null)
			{
				name = ((RemarkTagType)(remarks.tag_id));
			}
		}
		return name;
	}

	public string GetNotesByPlayerID(int idx)
	{
		string name = null;
		if (m_MappingPlayerIdName.ContainsKey(idx))
		{
			Remarks remarks = m_MappingPlayerIdName[idx];
			if (remarks != null && !string.IsNullOrEmpty(remarks.game_notes))
			{
				name = remarks.game_notes;
			}
		}
		return name;
	}

	/// <summary>
	/// 成功请求到数据 主要是对本地的 通讯录里的进行更改
	/// </summary>
	/// <param name="iPlayerID">IPlayerID.</param>
	public void OnRemarkSuccess(int iPlayerID)
	{
		// Only the first pending edit for this player is taken; a second queued edit for the same
		// id waits for the next reply.
		if (m_lstTempRemarks == null || m_lstTempRemarks.Count == 0)
		{
			return;
		}
		Remarks tempRemarks = null;
		foreach(Remarks tRemarks in m_lstTempRemarks)
		{
			if (tRemarks.role_id == iPlayerID)
			{
				tempRemarks = tRemarks;
				break;
			}
		}

		if (tempRemarks != null)
		{
			m_lstTempRemarks.Remove(tempRemarks);
			// The old entry is removed first, so an edit that clears every field deletes the
			// player's remarks.
			if (m_MappingPlayerIdName.ContainsKey(tempRemarks.role_id))
			{
				m_MappingPlayerIdName.Remove(tempRemarks.role_id);
			}
			// Re-added unless the text equals the empty string, the tag is 0 and the notes are
			// null or empty; e.g. text "" with tag 3 keeps the entry, while text "", tag 0 and
			// notes "" leave none. A null text also passes this check.
			if (tempRemarks.remarks != string.Empty || tempRemarks.tag_id != 0 
			    || !string.IsNullOrEmpty(tempRemarks.game_notes))
			{
				AddMsgMapping(tempRemarks.role_id, tempRemarks);
			}
			// Listeners get the edit even when it removed the entry, so they can clear what they
			// show.
			foreach(Listener lsn in lstListener)
			{
				if(lsn != null)
				{
					lsn.ChanagePlayerRemark(tempRemarks);
				} 
			}
			// The remarks screen, if one is in the scene, recounts after the map changed.
			UIRemarks uir = GameObject.FindObjectOfType<UIRemarks>();
			if (uir)
			{
				uir.UpdateRemarksNum();
			}
		}
	}

	/// <summary>
	/// 请求失败 从临时列表中移除
	/// </summary>
	/// <param name="iPlayerID">IPlayerID.</param>
	public void OnRemarkFaild(int iPlayerID)
	{
		// Drops the first pending edit for the player; the remarks map is not touched, so the
		// committed values stay.
		if (m_lstTempRemarks == null || m_lstTempRemarks.Count == 0)
		{
			return;
		}
		Remarks tempRemarks = null;
		foreach(Remarks tRemarks in m_lstTempRemarks)
		{
			if (tRemarks.role_id == iPlayerID)
			{
				tempRemarks = tRemarks;
				break;
			}
		}
		
		if (tempRemarks != null)
		{
			m_lstTempRemarks.Remove(tempRemarks);
		}
	}

	/// <summary>
	/// 在请求数据前就添加到本地
	/// </summary>
	/// <param name="mremarks">Mremarks.</param>
	public void AddLocalList(Remarks mremarks)
	{
		// Must be called before the request is sent, so the reply handlers can find the edit; null
		// is ignored.
		if (mremarks == null)
		{
			return;
		}
		if (m_lstTempRemarks == null)
		{
			m_lstTempRemarks = new List<Remarks>();
		}
		m_lstTempRemarks.Add(mremarks);
	}

	/// <summary>
	/// 添加 hashtable中新的信息
	/// </summary>
	public void AddHashTable(int iPlayerID, string strName)
	{
		// An existing id has its name overwritten.
		if (m_MappingMsgIDName.ContainsKey(iPlayerID))
		{
			m_MappingMsgIDName[iPlayerID] = strName;
		}
		else
		{
			m_MappingMsgIDName.Add(iPlayerID, strName);
		}
	}

	public string GetNameByPlayerID(int iPlayerID)
	{
		// Hashtable returns null for a missing key, so an unknown id gives null.
		return (string)m_MappingMsgIDName[iPlayerID];
	}
}
