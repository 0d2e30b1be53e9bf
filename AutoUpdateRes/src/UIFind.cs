/*
 * Shows the discover list of cash tables and matches from the server and lets the player filter,
 * sort and enter them. RequestFindUpdate sends the request and stamps the static refresh time.
 * OnEnable, Update every 30 seconds, the pull gesture in OnGUI and task changes all call it.
 * OnBackGameDate takes the GetDiscoverRuning_Res reply, stores both lists in static fields, counts
 * entries per club and calls OnPush, which destroys the old rows and builds one instantiated row
 * per entry. Row order comes from the grid's alphabetical sort on a key that OnPush writes into
 * each row's name. The two filter toggles call OnPush(true), which re-lays out the cached lists
 * without a new request.
 */
using System.Collections.Generic;
using System;
using System.Text;
using UnityEngine;
using GameProtocol;
using CfgDef;

public class UIFind : MonoBehaviour, PlayerMain.Listener
{
	/// <summary>
	/// Rows built by the last OnPush; they are destroyed at the start of the next one.
	/// </summary>
	private List<GameObject> mList = new List<GameObject>();
	/// <summary>
	/// Club id to the number of tables plus matches listed for that club. OnBackGameDate rebuilds
	/// it, and OnPush reads it only for the club sort prefix.
	/// </summary>
	private Dictionary<int, int> dClubRoomNum = new Dictionary<int, int>();

	public GameObject uiFindItem;
	public GameObject NoneInfo;
	public UIGrid uiGrid;
	public UIScrollBar sb;
	public GameObject uiTips;
	public GameObject goToUpdate;

	public UIScrollView svDrap;

	public UILabel lbNearPlayerNum;
	public UILabel lbNearGameNum;
	public UILabel lbNearClubNum;

	public GameObject goFindItem;
	public UINotice mNoteItem;

	public GameObject goTaskBtn;
	public UILabel lbTask;
	public GameObject goTaskBG;

	public bool isShowNote = false;

	public GameObject goFilter;
	public UIToggle tgClubRank;
	public UIToggle tgOnlyCanPlay;

	private bool bChooseClubRank;
	private bool bChooseOnlyCanPlay;

	/// <summary>
	/// Static, so it is shared by every instance and kept across enable and disable; zero means no
	/// request has been sent since startup.
	/// </summary>
	public static long s_nLastRefeash;

	/// <summary>
	/// 300000000 ticks is 30 seconds between automatic refreshes.
	/// </summary>
	static private long s_nRefeashTimeIntrval = 300000000;	// 50000000 = 5 sec

	public void OnGetRoomOption(int n)
	{
	}

	private void OnDisable()
	{
		// Listener added in OnEnable must be removed here so a hidden screen gets no callbacks.
		Singleton<PlayerMain>.Instance.RemoveListener(this);
	}

	public void OnEnable()
	{
		Singleton<PlayerMain>.Instance.AddListener(this);

		// Set before the 5 second check, so the first entry still counts as first even though the
		// refresh below sets the timestamp.
		bool bFirstEnter = (s_nLastRefeash == 0);

		// 超过5秒才加载static的数据
		if (System.DateTime.Now.Ticks > UIFind.s_nLastRefeash + 50000000)
		{
			// uiFindItem is also the template that OnPush clones, so clones start inactive and
			// OnPush activates each one.
			if (uiFindItem)
				uiFindItem.SetActive(false);//切换条件后先暂时隐藏表单不影响体验

            RequestFindUpdate();
		}
		RushTaskInfo();

		// A zero timestamp means no request has been sent yet. RequestFindUpdate above sets it, so
		// the value is read before that check.
		if (bFirstEnter)
		{
			// 首次进入该界面
			goFindItem.SetActive(false);        // 默认显示首页
			mNoteItem.gameObject.SetActive(false);

			// The flags are set before the toggles, so any toggle callback fired by these
			// assignments sees an equal value and returns early without a second OnPush.
			bChooseClubRank = (PlayerPrefs.GetInt("SYPoker_Find_ClubRank", 0) == 1);
			bChooseOnlyCanPlay = (PlayerPrefs.GetInt("SYPoker_Find_CanPlay", 0) == 1);

			tgClubRank.value = bChooseClubRank;
			tgOnlyCanPlay.value = bChooseOnlyCanPlay;

			goFilter.SetActive(false);
		}
		else
		{
			goFindItem.SetActive(true);        // 默认显示首页
			mNoteItem.gameObject.SetActive(false);
		}

		isShowNote = false;

		goToUpdate.SetActive(false);
	}

	/// <summary>
	/// PlayerMain listener callback: a task change can alter the row badges and the button count,
	/// so both the list and the button are refreshed.
	/// </summary>
	public void OnTaskChange(CfgDef.enumPokerNewType type)
	{
		RequestFindUpdate();
		RushTaskInfo();
	}

	public void RequestFindUpdate()
	{
		GetDiscoverRuning_Req req = new GetDiscoverRuning_Req();
		NetUtility.Send<GetDiscoverRuning_Req>(req, -1, 2, string.Empty);

		// Stamped when the request is sent, not when the reply arrives, so the 5 and 30 second
		// windows count from the send.
		UIFind.s_nLastRefeash = System.DateTime.Now.Ticks;
	}

	void Update()
	{
		// Polls each frame; in the 30 seconds after any request, whatever its source, this sends
		// nothing.
		if (gameObject.activeInHierarchy)
		{
			if (System.DateTime.Now.Ticks > UIFind.s_nLastRefeash + UIFind.s_nRefeashTimeIntrval)
			{
				RequestFindUpdate();
			}
		}
	}

	public void OnGUI()
	{
		// Pulling the scroll view more than 80 units down shows the refresh hint; releasing while
		// it shows sends a request.
		if (!goToUpdate.gameObject.activeInHierarchy)
		{
			if (svDrap.transform.localPosition.y < -80)
				goToUpdate.SetActive(true);
		}
		else
		{
			if (svDrap.transform.localPosition.y >= -80)
				goToUpdate.SetActive(false);
			else if (Event.current.type == EventType.MouseUp)
			{
				// 请求更新：已经进入
				RequestFindUpdate();
			}
		}
	}

	/// <summary>
	/// Static, so the last reply outlives this component and is still there for OnPush when the
	/// screen is enabled again.
	/// </summary>
	public static List<Discover_Runing> HDGameDate;
	public static List<Discover_Match> SNGGameDate;

	public UIAtlas ua_lobby;
	public UIAtlas ua_lobby2;
	
	public void OnPush(bool bRush = false)
	{
        goFindItem.SetActive(true);
        mNoteItem.gameObject.SetActive(false);
        uiFindItem.SetActive(false);
        NoneInfo.SetActive(false);

        // Every row is destroyed and rebuilt on each push; rows are not reused.
        foreach (GameObject go in mList)
        {
            go.SetActive(false);

            GameObject.Destroy(go.gameObject);
        }
        mList.Clear();

		// lstDate gets only cash-table keys; lstDate2 gets keys of both kinds; lstRankDate gets
		// the bare room and match ids. All three are filled before the filter check.
		List<string> lstDate = new List<string>();    lstDate.Clear();
		List<int> lstRankDate = new List<int>();    lstRankDate.Clear();
		List<string> lstDate2 = new List<string>();    lstDate2.Clear();

		// Key of the room last entered, saved as room id followed by invitation, in the same form
		// built below for the comparison.
		string sLastRoomID = PlayerPrefs.GetString("SY_PokerLastRoomID", string.Empty);
		bool bFind = false;

		// The filter bar is hidden only when both lists are null or empty.
		goFilter.SetActive((HDGameDate == null || HDGameDate.Count == 0) && (SNGGameDate == null || SNGGameDate.Count == 0) ? false : true);

		// Server time in seconds, read once so every row's sort key uses the same now.
		int iNow = Singleton<ServerTime>.Instance.CurServerTime;
		bool isInGame;
		if (HDGameDate != null)
		{
			foreach (Discover_Runing _date in HDGameDate)
			{
				lstDate.Add(_date.room_id.ToString() + _date.invitation);
				lstDate2.Add(_date.room_id.ToString() + _date.invitation);
				lstRankDate.Add(_date.room_id);

				// Skipped rows are neither built nor checked against the last-room key, so a
				// filtered-out last room leaves bFind false.
				if (bChooseOnlyCanPlay && _date.pos_num == _date.sitdow_num)		// 只显示有空位的牌局
					continue;

				isInGame = Singleton<RoomMgr>.Instance.IsSitDownByRoomID(_date.room_id, _date.invitation);

				// The clone is parented to the grid and its transform reset, so the grid alone
				// sets its position.
				GameObject go = Instantiate(uiFindItem) as GameObject;
                go.transform.parent = uiGrid.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = Vector3.one;

				UIFind_Member item = go.GetComponent<UIFind_Member>();

				item.iRoomID = _date.room_id;
				item.iInvitationID = _date.invitation;
				item.ul_Name.text = _date.name;

				item.us_Blind.spriteName = "Find_chouma";
                item.ul_Blind.text = _date.sb + "/" + _date.bb;

				item.ul_PersonNum.text = _date.sitdow_num + "/" + _date.pos_num;

				item.goIsSignup.gameObject.SetActive(false);

				// A friend remark name takes priority over the builder name sent by the server.
				string remarkName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(_date.builder_id);
				if (!string.IsNullOrEmpty(remarkName))
				{
					item.ul_OwnerName.text = remarkName;
				}
				else
				{
					item.ul_OwnerName.text = _date.builder_name;
				}

                // The game type sprite is shown only for tables that are not Hold'em.
                if (_date.game_type == GameType.GT_HOLDEM)
                    item.sp_GameType.gameObject.SetActive(false);
                else
                    item.sp_GameType.gameObject.SetActive(true);

				item.spSNGTips.gameObject.SetActive(false);

				// 按加入时间排序
				int iSortTime = 40000;
				if (_date.begin_t == 0)
				{
					iSortTime = 20000;		// 未开始游戏，提前
				}
				if (isInGame)
				{
					iSortTime = 30000;
				}
				// 上次进入的房间
				if (sLastRoomID != string.Empty && sLastRoomID == _date.room_id.ToString() + _date.invitation)
				{
					iSortTime = 10000;
					item.goGameingTips.SetActive(true);
					bFind = true;
				}
				else
					item.goGameingTips.SetActive(false);

				// 按俱乐部、加入时间排序
				string sEnd = string.Empty;
				if (bChooseClubRank)
				{
					if (_date.club_id > 0)
					{
						sEnd += "C";  
						// A club with more listed entries gets a smaller number and sorts first: 5
						// entries give 9994, ahead of 3 entries at 9996. The uppercase C puts club
						// rows ahead of the N rows.
						if (dClubRoomNum.ContainsKey((int)_date.club_id))
							sEnd += string.Format("{0:D4}", 9999 - dClubRoomNum[(int)_date.club_id]);

						// Club id and a trailing "N" keep clubs that share a spelled name apart,
						// and mark cash tables; matches use "B" at the same spot.
						sEnd = sEnd + Chinese2Spell.Convert(_date.club_name) + _date.club_id + "N";
					}
					else
						sEnd += "NN"; 
				}
				else
					sEnd += "NN"; 

				// The grid sorts children alphabetically by name, so the name is the sort key:
				// club prefix first, then a zero-padded number where smaller means earlier.
				// Example: not started (20000) with iNow 1000 and begin_t 0 gives
				// 20000+1000+1000-0 = 22000, while a running table started at 900 gives
				// 40000+1000+1000-900 = 41100, so it lists later. D4 only pads; values over 9999
				// keep all their digits.
				go.name = sEnd + string.Format("{0:D4}", iSortTime + iNow + 1000 - _date.begin_t );

				// 通知按钮
				item.go_News.SetActive(false);
				// 统计当前牌局的通知数目，如果玩家是房主
				int iTaskNum = Singleton<PlayerMain>.Instance.GetDoingTaskNumByRoomID(_date.room_id, false);
				// The task badge shows only to the table's builder.
				if (iTaskNum > 0 && _date.builder_id == AvatarUtility.GetPlayBaseInfo().roleid)
				{
					item.go_News.SetActive(true);
					item.ul_NewsNum.text = iTaskNum.ToString();
				}

				item.bSng = false;
				item.data = _date;

				go.SetActive(true);
				
				// Called after data and bSng are set, since initPortrait reads them to choose
				// which portrait to show.
				item.initPortrait();

				// The club name or the quick-game tag is added after the owner name chosen above.
				if (_date.club_id > 0)
				{
					item.ul_OwnerName.text += string.Format(" ({0})", _date.club_name);

				}
				else
				{
					item.ul_OwnerName.text += StringUtility.Localize(50070002, "（快速局）");
				}

				// 时间
				float iTime = _date.end_t/60.0f;
				item.us_Time.spriteName = "Find_time";
				item.ul_Time.text = iTime.ToString() + "h";

				if (_date.begin_t == 0)
				{
					item.ul_Status.text = StringUtility.Localize(20000242, "准备中");
					item.ul_Status.color = Color.yellow;

					// 如果是牌局，显示剩余时间（开局后 30分钟）
					int iEndTime = _date.build_t + 30 * 60;     // 30 min

					int iRemain = iEndTime - Singleton<ServerTime>.Instance.CurServerTime;

					if (iRemain >= 1)
					{
						float fRemainCount = iRemain / 3600.0f;
						if (fRemainCount >= 1.0f)
							item.ul_ReminTime.text = string.Format(StringUtility.Localize(50070004, "（剩余:{0}h）"), fRemainCount.ToString("F1"));
						else
						{
							float fRemainChip = iRemain / 60.0f;
							item.ul_ReminTime.text = string.Format(StringUtility.Localize(50070005, "（剩余:{0}m）"), fRemainChip.ToString("F0"));
						}

						item.ul_ReminTime.gameObject.SetActive(true);
					}
					else
					{
						item.ul_ReminTime.text = string.Empty;
						item.ul_ReminTime.gameObject.SetActive(false);
					}

				}
				else
				{
					int iTimeNow = Singleton<ServerTime>.Instance.CurServerTime;

					// end_t is in minutes; the table has finished once begin_t plus end_t*60
					// seconds is earlier than server time.
					if (_date.begin_t + _date.end_t * 60 < iTimeNow)
					{
						item.ul_Status.text = StringUtility.Localize(20000243, "已结束");
						item.ul_Status.color = Color.gray;

						System.DateTime dt = Singleton<ServerTime>.Instance.GetDateTimeByTime32(_date.begin_t + _date.end_t * 60);
						item.ul_ReminTime.text = dt.Hour.ToString() + ":" + dt.Minute.ToString();
					}
					else
					{
						item.ul_Status.text = StringUtility.Localize(50070003, "进行中");
						item.ul_Status.color = Color.green;

						// Time left is the length in seconds minus the time elapsed. With end_t
						// 120 and 3000 seconds elapsed, 7200 - 3000 = 4200 seconds, which shows as
						// 1.2h.
						int iLostTime = _date.end_t * 60 - (iTimeNow - _date.begin_t);
						float fRemainCount = iLostTime / 3600.0f;
						if (fRemainCount >= 1.0f)
							item.ul_ReminTime.text = string.Format(StringUtility.Localize(50070004, "（剩余:{0}h）"), fRemainCount.ToString("F1"));
						else
						{
							float fRemainChip = iLostTime / 60.0f;
							item.ul_ReminTime.text = string.Format(StringUtility.Localize(50070005, "（剩余:{0}m）"), fRemainChip.ToString("F0"));
						}
					}

					item.ul_ReminTime.gameObject.SetActive(true);
				}

				// Re-lays out the right-hand table after its labels changed length.
				item.table_Right.Reposition();

				// Applied after the time branches, so for seated players this status replaces any
				// of the three above.
				if (isInGame)
				{
					item.ul_Status.text = StringUtility.Localize(50070024, "参与过");
					item.ul_Status.color = Color.red;
				}

				mList.Add(go);
			}
		}

		// 比赛列表
		if (SNGGameDate != null)
		{
			foreach (Discover_Match _date in SNGGameDate)
			{
				// Matches add no key to lstDate, so only cash tables reach RoomMgr.ClearLostDate.
				lstDate2.Add(_date.base_info.match_id.ToString() + _date.base_info.invitation);
				lstRankDate.Add(_date.base_info.match_id);

				// For matches the filter keeps only those where is_buyin is set.
				if (bChooseOnlyCanPlay && !_date.is_buyin)			// 只显示有空位的牌局
					continue;

				GameObject go = Instantiate(uiFindItem) as GameObject;
                go.transform.parent = uiGrid.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = Vector3.one;

				UIFind_Member item = go.GetComponent<UIFind_Member>();

				item.iRoomID = _date.base_info.match_id;
				item.iInvitationID = _date.base_info.invitation;
				item.ul_Name.text = _date.match_name;

				item.goIsSignup.gameObject.SetActive(false);
				// Signed up takes priority over open for buy-in. When neither holds, the label
				// stays hidden.
				if (_date.is_sign)
				{
					item.goIsSignup.gameObject.SetActive(true);
					item.goIsSignup.text = StringUtility.Localize(50030009, "[已报名]");
					item.goIsSignup.color = new Color(140.0f / 255.0f, 53.0f / 255.0f, 53.0f / 255.0f);
				}
				else if (_date.is_buyin)
				{
					item.goIsSignup.gameObject.SetActive(true);
					item.goIsSignup.text = StringUtility.Localize(50030010, "[可报名]");
					item.goIsSignup.color = new Color(255.0f / 255.0f, 220.0f / 255.0f, 105.0f / 255.0f);
				}

				item.ut_Table.Reposition();

				item.us_Blind.spriteName = "Find_entryfee";
				// Resizes the sprite to the entry-fee image, which replaces the chip image used
				// for cash rows.
				item.us_Blind.MakePixelPerfect();

				item.ul_Blind.text = StringUtility.ToCurrency(_date.buy_in) + "+" + StringUtility.ToCurrency(_date.buy_in_charge);
				item.ul_PersonNum.text = _date.player_num.ToString() + "/" + _date.need_num;

				string remarkName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(_date.base_info.createor_info.role_id);
				if (!string.IsNullOrEmpty(remarkName))
				{
					item.ul_OwnerName.text = remarkName;
				}
				else
				{
					item.ul_OwnerName.text = _date.base_info.createor_info.role_name;
				}

				if (_date.tp_type == TP_Type.TP_TEXAS)
					item.sp_GameType.gameObject.SetActive(false);
				else
					item.sp_GameType.gameObject.SetActive(true);

				item.spSNGTips.gameObject.SetActive(true);

				// 按加入时间排序
				int iSortTime = 40000;
				// Match status values 0 and 1 are treated as still open for sign-up and are sorted
				// ahead like unstarted tables.
				if ((int)_date.match_status <= 1)
				{
					iSortTime = 20000;		// 未开始游戏，提前
				}

				// 上次进入的房间
				if (sLastRoomID != string.Empty && sLastRoomID == _date.base_info.match_id.ToString() + _date.base_info.invitation)
				{
					iSortTime = 10000;
					item.goGameingTips.SetActive(true);
					bFind = true;
				}
				else
					item.goGameingTips.SetActive(false);

				string sEnd = string.Empty;
				if (bChooseClubRank)
				{
					if (_date.base_info.club_info != null)
					{
						sEnd += "C";

						if (dClubRoomNum.ContainsKey((int)_date.base_info.club_info.club_id))
							sEnd += string.Format("{0:D4}", 9999 - dClubRoomNum[(int)_date.base_info.club_info.club_id]);

						sEnd = sEnd + Chinese2Spell.Convert(_date.base_info.club_info.club_name) + _date.base_info.club_info.club_id + "B";
					}
					else
						sEnd += "NB";
				}
				else
					sEnd += "NB";

				// Same key scheme as cash tables, using the match start time game_t in place of
				// begin_t.
				go.name = sEnd + string.Format("{0:D4}", iSortTime + iNow + 1000 - _date.game_t );

				// 通知按钮
				item.go_News.SetActive(false);
				// 统计当前牌局的通知数目，如果玩家是房主
				int iTaskNum = Singleton<PlayerMain>.Instance.GetDoingTaskNumByRoomID(_date.base_info.match_id, true);
				if (iTaskNum > 0 && _date.base_info.createor_info.role_id == AvatarUtility.GetPlayBaseInfo().roleid)
				{
					item.go_News.SetActive(true);
					item.ul_NewsNum.text = iTaskNum.ToString();
				}

				item.bSng = true;
				// SNG rows hand gameBaseInfo to initPortrait in place of data.
				item.gameBaseInfo = _date.base_info;

				go.SetActive(true);

				item.initPortrait();

				if (_date.base_info.club_info != null)
				{
					item.ul_OwnerName.text += string.Format(" ({0})", _date.base_info.club_info.club_name);
				}
				else
				{
					item.ul_OwnerName.text += StringUtility.Localize(50070002, "（快速局）");
				}

				// 时间
				item.us_Time.spriteName = "Find_uptime";
				item.us_Time.MakePixelPerfect();
				// level_time is in seconds; 600 shows as 10 followed by the localized minutes
				// word.
				item.ul_Time.text = (_date.level_time / 60.0f).ToString() + StringUtility.Localize(20000059, "分钟");
			
				if ((int)_date.match_status <= 1)
				{
					item.ul_Status.text = StringUtility.Localize(21000076, "报名中");
					item.ul_Status.color = Color.yellow;

					// 如果是SNG开局时间比赛开始时间晚加入游戏中间
					int iEndTime = _date.game_t + 60 * Singleton<ConfGameCounter>.Instance.GetCounterValueByID(10002);     // 报名截止时间

					int iRemain = iEndTime - Singleton<ServerTime>.Instance.CurServerTime;

					if (iRemain >= 1)
					{
						float fRemainCount = iRemain / 3600.0f;
						if (fRemainCount >= 1.0f)
							item.ul_ReminTime.text = string.Format(StringUtility.Localize(50070004, "（剩余:{0}h）"), fRemainCount.ToString("F1"));
						else
						{
							float fRemainChip = iRemain / 60.0f;
							item.ul_ReminTime.text = string.Format(StringUtility.Localize(50070005, "（剩余:{0}m）"), fRemainChip.ToString("F0"));
						}
					}
					else
					{
						item.ul_ReminTime.text = string.Empty;
					}
				}
				else
				{
					item.ul_Status.text = StringUtility.Localize(50070003, "进行中");
					item.ul_Status.color = Color.green;

					// For matches the label shows elapsed time, not remaining time.
					int iLostTime = Singleton<ServerTime>.Instance.CurServerTime - _date.game_t;
					float fRemainCount = iLostTime / 3600.0f;
					if (fRemainCount >= 1.0f)
						item.ul_ReminTime.text = string.Format(StringUtility.Localize(50090027, "（已进行：{0}h）"), fRemainCount.ToString("F1"));
					else
					{
						float fRemainChip = iLostTime / 60.0f;
						item.ul_ReminTime.text = string.Format(StringUtility.Localize(50090028, "（已进行：{0}m）"), fRemainChip.ToString("F0"));
					}
				}

				item.table_Right.Reposition();
				
				mList.Add(go);
			}
		}

        FunctionUtility.PathPanel(mList.Count, uiGrid, NoneInfo, mList);

		// Sorting runs once all rows exist and are named, so it sees every key at the same time.
		uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		uiGrid.Reposition();

		// Scroll bar goes back to zero after each rebuild.
		sb.value = 0;

		// Filter toggles only re-lay out the cached lists; the tips, the stale-data clearing and
		// the last-room reset run only after fresh server data.
		if (bRush)
			return;

		// Tips show only when the server sent nothing; rows hidden by filters do not count as
		// empty.
		if ((HDGameDate != null && HDGameDate.Count > 0) || (SNGGameDate != null && SNGGameDate.Count > 0))
		{
			uiTips.SetActive(false);
		}
		else
		{
			uiTips.SetActive(true);
		}


		// The id lists hold every received entry, including filtered ones, so these calls clear
		// only data for entries that are gone.
		ClearLostDate(lstDate);
		// PlayerMain gets the bare ids of all entries, and the peep data gets the full keys.
		Singleton<PlayerMain>.Instance.ClearLostDate(lstRankDate);
		Singleton<PlayerMain>.Instance.ClearLostPeepDate(lstDate2);

		RushTaskInfo();

		// 没找到记录过的进入房间，则标记为无
		if (!bFind)
		{
			// Cleared so that a room that is gone no longer takes the top sort slot in later
			// pushes.
			PlayerPrefs.SetString("SY_PokerLastRoomID", string.Empty);
			PlayerPrefs.Save();
		}
	}

	private void RushPeopleRankInfo(List<RankRoleDate> lstdate)
	{
	}

	private void RushClubRankInfo(List<RankClubDate> lstdate)
	{
	}

	/// <summary>
	/// Fills the three nearby-count labels from localized format strings, each taking its count as
	/// argument {0}.
	/// </summary>
	private void RushNearNum(int iPlayerNum, int iGameNum, int iClubNum)
	{
		lbNearPlayerNum.text = string.Format(StringUtility.Localize(20000245, "附近有{0}个玩家"), iPlayerNum);
		lbNearGameNum.text = string.Format(StringUtility.Localize(20000246, "附近有{0}个牌局"), iGameNum);
		lbNearClubNum.text = string.Format(StringUtility.Localize(20000247, "附近有{0}个俱乐部"), iClubNum);
	}

	private void RushTaskInfo()
	{
		// These counters feed the three badge states chosen below.
		int iRunTask = Singleton<PlayerMain>.Instance.GetDoingTaskNum;       // 正在进行的任务数
		int iNoteNum = Singleton<PlayerMain>.Instance.GetNoteMessageNum;     // 当前的消息数

        int isLastNoViewMessageNum = Singleton<PlayerMain>.Instance.GetisHaveNewNote();     // 未读的消息

		// Unread notes plus running tasks make up the badge count. When that is zero but notes
		// still exist, the button shows without a number.
		int iNewTask = isLastNoViewMessageNum + iRunTask;

		if (iNewTask > 0)
		{
            goTaskBtn.SetActive(true);
            lbTask.gameObject.SetActive(true);
			goTaskBG.SetActive(true);

			lbTask.text = iNewTask.ToString();
		}
		else if (iNoteNum > 0)
		{
            goTaskBtn.SetActive(true);
            lbTask.gameObject.SetActive(false);
			goTaskBG.SetActive(false);
		}
		else
		{
			goTaskBtn.SetActive(false);
            lbTask.gameObject.SetActive(false);
			goTaskBG.SetActive(false);
		}
	}

    public void OnClickPokerNews()
	{
		// Opens the news tips for the game category, passing the lobby form name.
		UIPokerNews.ShowTips("UILobby", CfgDef.enumPokerNewType.Game);
	}

    public void OnMoneyChange()
    {
    }

    public void OnClickNearPlayer()
    {
		// The static type is set before the form opens, so it already holds the choice when UINear
		// is created.
		UINear.RankType = NearType.PLAYER;
		UIFormManager.OpenForm<UINear>(UILayerType.LATER_UP);
    }
    public void OnClickNearGame()
    {
		UINear.RankType = NearType.GAME;
		UIFormManager.OpenForm<UINear>(UILayerType.LATER_UP);
    }
    public void OnClickNearClub()
    {
		UINear.RankType = NearType.CLUB;
		UIFormManager.OpenForm<UINear>(UILayerType.LATER_UP);
    }
	
	public void OnClickPeopleRank()
    {
		// Rank 1 is set by the player-rank button and 2 by the club-rank button.
		UIRank.iRank = 1;
		UIFormManager.OpenForm<UIRank>(UILayerType.LATER_UP);	
    }

	public void OnClickClubRank()
	{
		UIRank.iRank = 2;
		UIFormManager.OpenForm<UIRank>(UILayerType.LATER_UP);
	}

	public void OnClickCloseNote()
	{
		// Lets the note view run its own back step before it is hidden and the list view is shown
		// again.
		mNoteItem.OnClickBack();
		mNoteItem.gameObject.SetActive(false);
		goFindItem.SetActive(true);
		isShowNote = false;
	}
	/// <summary>
	/// Swaps to the note view; isShowNote records which of the two panels is up.
	/// </summary>
	public void OnClickNote()
	{
		mNoteItem.gameObject.SetActive(true);
		goFindItem.SetActive(false);
		isShowNote = true;
	}

	void ClearLostDate(List <string> lstDate)
	{
		// Passes only the cash-table keys from OnPush to RoomMgr.
		Singleton<RoomMgr>.Instance.ClearLostDate(lstDate);
	}

	public void OnPushGameDate(GameProtocol.PushDiscover date)
	{
		if (date == null)
		{
			return;
		}
	}

	public void OnBackGameDate(GameProtocol.GetDiscoverRuning_Res date)
	{

		// Both lists may be null, and every later use checks for that.
		HDGameDate = date.info;
		SNGGameDate = date.info_m;

		// Club counts are rebuilt from scratch on each response; they feed the club sort prefix in
		// OnPush.
		dClubRoomNum.Clear();

		if (HDGameDate != null)
		{
			foreach (GameProtocol.Discover_Runing _date in HDGameDate)
			{
				if (_date.club_id > 0)
				{
					if (dClubRoomNum.ContainsKey((int)_date.club_id))
						dClubRoomNum[(int)_date.club_id]++;
					else
						dClubRoomNum.Add((int)_date.club_id, 1);
				}
			}
		}

		if (SNGGameDate != null)
		{
			foreach (GameProtocol.Discover_Match _date in SNGGameDate)
			{
				// Only matches with club info and a positive club id are counted, as for cash
				// tables.
				if (_date.base_info.club_info != null && _date.base_info.club_info.club_id > 0)
				{
					if (dClubRoomNum.ContainsKey((int)_date.base_info.club_info.club_id))
						dClubRoomNum[(int)_date.base_info.club_info.club_id]++;
					else
						dClubRoomNum.Add((int)_date.base_info.club_info.club_id, 1);
				}
			}
		}

		// Called without bRush, so tips, stale-data clearing and the last-room reset all run for
		// this fresh data.
		OnPush();
	}

	public void OnClicktgClubRank()
	{
		// NGUI can fire the toggle callback with the value unchanged, so repeats are ignored.
		if (bChooseClubRank == tgClubRank.value)
			return;

		bChooseClubRank = tgClubRank.value;

		OnPush(true);
	}

	public void OnClicktgCanPlay()
	{
		if (bChooseOnlyCanPlay == tgOnlyCanPlay.value)
			return;

		// The new value is kept only in memory here and applied at once through a local rebuild.
		bChooseOnlyCanPlay = tgOnlyCanPlay.value;

		OnPush(true);
	}
}
