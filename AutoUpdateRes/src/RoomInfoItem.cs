/*
 * Drives the in-game room information panel for two kinds of table: a cash room read from RoomMgr
 * and an SNG match read from GameMgr. ShowInfo finds the creator's ID and checks whether the local
 * player is that creator. It then shows either the normal or the SNG layout and fills the labels.
 * For the creator it also sets up the owner buttons, whose click handlers send operation requests
 * to the server. The mode flag, creator ID and the state flags written by the refresh methods are
 * shared with those handlers. A per-second invoke keeps the elapsed-time label current, and a
 * blacklist sub-view is rebuilt from prefabs into a grid whose groups expand and collapse through
 * RushGrInfo.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class RoomInfoItem : UIForm
{
	#region 对象引用

	public GameObject mRoomInfo;						// 房间设置界面
	public GameObject mBlacklist;						// 黑名单界面
	public GameObject minfo;						// 信息界面
	public RoomSetup mRoomSetupWnd;  //房间设置窗口
	public GameObject btnCreaterSet;				// 设置按钮
	public GameObject btnCreateInSng;				// 房主自己进入
	public GameObject goSNGBaseInfo;				// SNG的基本信息
	public GameObject goNormalGameInfo;				// 普通房的信息

	#endregion

	#region 成员变量

	/// <summary>
	/// Set true by ShowInfo and false by OnClose, so outside code can tell whether the panel is
	/// currently showing.
	/// </summary>
	public bool isOpened;				// 是否打开
	public bool isOpenBlackList;		// 是否打开黑名单界面
	/// <summary>
	/// Server timestamp in seconds at which the game started; SetremainingTime subtracts it from
	/// the current server time, and 0 is stored while a cash room has not started.
	/// </summary>
	int		iGameStartTime;		// 开局时间		start_t in 1970
	/// <summary>
	/// Chooses between the SNG path (GameMgr data and requests keyed by game index) and the
	/// cash-room path (RoomMgr data and requests keyed by room ID); ShowInfo overwrites it on every
	/// open.
	/// </summary>
	bool	bSNGGame = false;	// 是否属于SNG比赛

	#endregion

	#region 通用界面元素

	public UILabel lbRoomName;
	public UILabel lbCreateName;
	public UILabel lbCreateName_Content;
	public UILabel lbStartTime;
	public UILabel lbStartTime_Content;
	public UILabel lbSBBlind;
	public UILabel lbMaxCarry;
	public UILabel lbAllTime;
	public UILabel lbMinCarry;
	public UILabel lbMaxBuy;
	public UIToggle tgOpenIPLimit;
	public UIToggle tgOpenStraddle;
	public UIToggle tgOpenGPSLimit;
	public UIToggle tg27Play;
	public UIToggle tgAutoMuch;
	public UISprite spOpenIPLimit;
	public UISprite spOpenStraddle;
	public UISprite spOpenGPSLimit;
	public UISprite sp27Play;
	public UISprite spAutoMuch;
	public BoxCollider bxOpenIPLimit;
	public BoxCollider bxOpenStraddle;
	public BoxCollider bxOpenGPSLimit;
	public BoxCollider bx27Play;
	public BoxCollider bxAutoMuch;
	public UILabel lbStraddle;
	public UILabel lbIPLimit;
	public UILabel lbGPSLimit;
	public UILabel lb27Play;
	public UILabel lbAutoMuch;
	public GameObject goAddRemark;
	public UITable tableCreateName;
	public GameObject goShare;
	public GameObject goPushNote;
	public UIButton btnStopDeal;
	public UIButton btnNotChat;
	public UIButton btnBlackList;
	public UIButton btnStrangerLimit;
	public UILabel lbStopDeal;
	public UILabel lbNotChat;
	public UILabel lbBlackList;
	public UILabel lbStrangerLimit;
	public UILabel lbCountDown_text;
	public UILabel lbCountDown;
	public GameObject goIP;
	public GameObject goGPS;

	/// <summary>
	/// Mirror the current server state so that one button can toggle: RushBtnState writes them from
	/// the room options, and the click handlers read them to pick which request to send; the
	/// handlers do not flip them themselves.
	/// </summary>
	bool isNotChat;
	bool isStopDeal;
	bool isStrangerLimit;
	/// <summary>
	/// Creator's remark name, tag and notes cached when the panel is filled or when UpdateName
	/// runs, so OnClickChangeName can prefill the input box with them.
	/// </summary>
	string mstrRemark;
	CfgDef.RemarkTagType mtag;
	string mstrNote;

	#endregion

	#region SNG界面元素

	public UILabel lbBlindSet;
	public UILabel lbUpBlindTime;
	public UILabel lbInitBet;
	public UILabel lbInitBlind;
	public UILabel lbEnterfee;
	public UISprite spEnterfee;
	public UILabel lbLimitTime;
	public UISprite spEnterLimit;
	public UISprite spHalf;
	public UISprite spGPSLimit;
	public UISprite spIPLimit;
	public UISprite spRaiseLimit;
	public UILabel lbStopSNGGame;
	public UILabel lbNotTalkingInSNG;

	#endregion

	#region 黑名单界面元素

	/// <summary>
	/// Templates that are hidden and cloned into grAllPrefab; goPrefabBtn gives the group header
	/// rows and goPrefabPlayer gives the player rows.
	/// </summary>
	public GameObject goPrefabBtn;
	public GameObject goPrefabPlayer;
	public GameObject NoneInfo;
	public UIGrid grAllPrefab;
	/// <summary>
	/// Header rows (one per ban group) created by the last blacklist build; RushGrInfo walks it to
	/// uncheck the other headers, and RushBlackList destroys and clears it before rebuilding.
	/// </summary>
	public List<BanBtnItem> lstGameoBject;
	public List<GameObject> lstEnterItem;
	public List<GameObject> lstSitDownItem;
	public List<GameObject> lstTalkItem;
	/// <summary>
	/// Which blacklist group is expanded: 0 none, 1 no-entry, 2 no-sit-down, 3 no-chat, matching
	/// the iType given to each header.
	/// </summary>
	public int CurretnChoose;

	#endregion

	#region 颜色

	/// <summary>
	/// -1 means no creator is known; ShowInfo closes the panel in that case, and SendRemarkMsg
	/// refuses to send.
	/// </summary>
	int		iCreateID = -1;		// 创立者的ID

	/// <summary>
	/// Label colours for the owner action buttons: cEnable when the permission allows the action,
	/// cDisAble otherwise.
	/// </summary>
	public Color cDisAble = new Color(73f / 255f, 102f / 255f, 137f / 255f);
	public Color cEnable = new Color(21f / 255f, 26f / 255f, 37f / 255f);

	/// <summary>
	/// Colours for the option rows and toggle check marks in UpdateIndiviUI; a row without
	/// permission is drawn in cLbDisAble.
	/// </summary>
	Color cLbEnAble = new Color(107 / 255f, 139 / 255f, 178 / 255f);
	Color cLbDisAble = new Color(100 / 255f, 100 / 255f, 100 / 255f);

	#endregion

	/// <summary>
	/// On Android the hardware back key acts like closing: it steps back from the blacklist first,
	/// and only a second press closes the panel.
	/// </summary>
	public void Update()
	{
		if (Application.platform == RuntimePlatform.Android &&
			Input.GetKeyDown(KeyCode.Escape))
		{
			HideInfo();
		}
	}

	#region 显示隐藏
	/// <summary>
	/// 显示信息
	/// </summary>
	public void ShowInfo(bool bSNG = false)
	{
		isOpened = true;				// 是否界面打开了
		isOpenBlackList = false;		// 是否显示黑名单界面
		bSNGGame = bSNG;				// 不保留上次的结果

		// The creator ID comes from GameMgr in SNG mode and from RoomMgr otherwise; a result of -1
		// aborts the open below.
		iCreateID = -1;					// 创建者的ID
		if (bSNG)	// SNG 的比赛
		{
			iCreateID = Singleton<GameMgr>.Instance.GetCreateID();
		}
		else	// 现金桌的比赛
		{
			iCreateID = Singleton<RoomMgr>.Instance.GetCreateID();
		}


		// Without a creator none of the layouts can be decided, so the panel closes and nothing
		// else is filled.
		if (iCreateID == -1)
		{
			OnClose();
			return;
		}

		mRoomInfo.SetActive(true);		// 显示自己的界面
		mBlacklist.SetActive(false);	// 隐藏黑名单
		mRoomSetupWnd.gameObject.SetActive(false);	// 关闭设置主界面

		// Four layouts follow: creator or not, times SNG or cash. Only the creator gets the owner
		// panel (minfo) in cash mode or the SNG owner buttons (btnCreateInSng).
		if (iCreateID == AvatarUtility.GetPlayerID())		// 房主自己的界面
		{
			if (bSNGGame)
			{
				minfo.SetActive(false);
				btnCreateInSng.SetActive(true);

				goNormalGameInfo.SetActive(false);
				goSNGBaseInfo.SetActive(true);

				// 设置SNG的普通信息
				SetSNGBaseInfo(true);

				// 刷新界面者的按钮的状态
				RushSngBtnsStatus();
			}
			else
			{
				minfo.SetActive(true);
				btnCreateInSng.SetActive(false);

				goNormalGameInfo.SetActive(true);
				goSNGBaseInfo.SetActive(false);

				SetRoomInfo(true);		// 设置房主的信息

				// 刷新界面者的按钮的状态
				GameProtocol.RoomOptions oRoomOption = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
				// SetRoomInfo may already have closed the panel on missing data; this check keeps
				// RushBtnState from receiving null options.
				if (oRoomOption == null)
				{
					OnClose();
					return;
				}
				RushBtnState(oRoomOption);
			}
		}
		else		// 不是房主
		{
			minfo.SetActive(false);
			btnCreateInSng.SetActive(false);

			if (bSNGGame)
			{
				goNormalGameInfo.SetActive(false);
				goSNGBaseInfo.SetActive(true);

				// 设置SNG的普通信息
				SetSNGBaseInfo(false);
			}
			else
			{
				goNormalGameInfo.SetActive(true);
				goSNGBaseInfo.SetActive(false);

				SetRoomInfo(false);		// 设置房间信息
			}

		}
	}

	/// <summary>
	/// 隐藏信息
	/// </summary>
	public void HideInfo()
	{
		// Closing is two-step: when the blacklist is open, this returns to the info view and keeps
		// the panel; otherwise the panel closes.
		if (isOpenBlackList)
		{
			mRoomInfo.SetActive(true);
			mBlacklist.SetActive(false);
			isOpenBlackList = false;
		}
		else
		{
			OnClose();
		}
	}

	#endregion

	#region 通用信息显示

	// 刷新
	public void RushStatus()
	{
		// Refreshes the cash-room view after a state change without rebuilding it; it returns
		// silently if the room info, the options or the blind config for para_id are missing,
		// leaving the labels as they were.
		GameProtocol.RoomInfo oRoomInfo = Singleton<RoomMgr>.Instance.GetRoomInfoByRoomID(-1);
		if (oRoomInfo == null)	return;
		GameProtocol.RoomOptions oRoomOption = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
		if (oRoomOption == null) return;
		CfgDef.CFG_BetSet oBetSet = Singleton<ConfBlindSet>.Instance.GetConfByIDX(oRoomOption.para_id);
		if (oBetSet == null) return;

		RushBtnState(oRoomOption);

		// 获取对应的开局时间
		if (oRoomInfo.baseinfo.status == GameProtocol.RoomStatus.FREE_ROOM)
		{
			if (lbStartTime != null) lbStartTime.text = StringUtility.Localize(20000078, "暂未开局:");
			if (lbStartTime_Content != null) lbStartTime_Content.text = string.Empty;
			if (lbCountDown != null) lbCountDown.text = string.Empty;
			if (lbCountDown_text != null) lbCountDown_text.gameObject.SetActive(false);
			iGameStartTime = 0;
			// A room that has not started has no start time, so the repeating elapsed-time update
			// is stopped and the countdown label is hidden.
			CancelInvoke("SetremainingTime");
		}
		else
		{
			DateTime tGameStart = Singleton<ServerTime>.Instance.GetDateTimeByTime32(oRoomInfo.baseinfo.starttime);
			if (lbStartTime != null) lbStartTime.text = StringUtility.Localize(20000057, "开局时间:");
			if (lbStartTime_Content != null) lbStartTime_Content.text = string.Format(StringUtility.Localize(20000055, "{0:D2}月{1:D2}日 {2:D2}:{3:D2}"), tGameStart.Month, tGameStart.Day, tGameStart.Hour, tGameStart.Minute);
			iGameStartTime = (int)oRoomInfo.baseinfo.starttime;		// 开始的时间
			// Cancelling first stops a second repeating invoke from being stacked on every
			// refresh; without it, each call would add another once-a-second update.
			CancelInvoke("SetremainingTime");
			InvokeRepeating("SetremainingTime", 1f, 1f);
			// Called once right away because InvokeRepeating first fires after one second, so the
			// label would otherwise stay blank or stale for that second.
			SetremainingTime();
		}
	}

	/// <summary>
	/// 设置房间信息
	/// </summary>
	void SetRoomInfo(bool isCreater)
	{
		// Fills the cash-room view and closes the panel if the room info, the options or the blind
		// config are missing. isCreater only affects the option rows in UpdateIndiviUI.
		btnCreaterSet.SetActive(true);
		goSNGBaseInfo.SetActive(false);
		goNormalGameInfo.SetActive(true);

		GameProtocol.RoomInfo oRoomInfo = Singleton<RoomMgr>.Instance.GetRoomInfoByRoomID(-1);
		GameProtocol.RoomOptions oRoomOption = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
		if (oRoomOption == null || oRoomInfo == null)
		{
			OnClose();
			return;
		}
		CfgDef.CFG_BetSet oBetSet = Singleton<ConfBlindSet>.Instance.GetConfByIDX(oRoomOption.para_id);
		if (oBetSet == null)
		{
			OnClose();
			return;
		}

		// 设置房间名
		if (lbRoomName != null) lbRoomName.text = oRoomOption.name;
		if (lbCreateName != null)	// 创建者的名字
		{
			lbCreateName.text = StringUtility.Localize(20000058, "房主:");
			// A null remark means the player has none, and the room's creator name is shown
			// instead; the remark, tag and notes are cached for OnClickChangeName.
			mstrRemark = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(iCreateID);		// 获取该玩家的备注名字
			if (mstrRemark != null)	// 有备注名
			{
				lbCreateName_Content.text = mstrRemark;
			}
			else				// 无备注名
			{
				lbCreateName_Content.text = Singleton<RoomMgr>.Instance.GetCurRoomCreateName();
			}
			mtag = Singleton<FriendMgr>.Instance.GetRemarkTagByPlayerID(iCreateID);
			mstrNote = Singleton<FriendMgr>.Instance.GetNotesByPlayerID(iCreateID);
		}

		// Any earlier per-second invoke is stopped before the branch, so only the started branch
		// below restarts it.
		CancelInvoke("SetremainingTime");
		// 获取对应的开局时间
		if (oRoomInfo.baseinfo.status == GameProtocol.RoomStatus.FREE_ROOM)
		{
			if (lbStartTime != null) lbStartTime.text = StringUtility.Localize(20000078, "暂未开局:");
			if (lbStartTime_Content != null) lbStartTime_Content.text = string.Empty;
			if (lbCountDown != null) lbCountDown.text = string.Empty;
			if (lbCountDown_text != null) lbCountDown_text.gameObject.SetActive(false);
			iGameStartTime = 0;
		}
		else
		{
			DateTime tGameStart = Singleton<ServerTime>.Instance.GetDateTimeByTime32(oRoomInfo.baseinfo.starttime);
			if (lbStartTime != null) lbStartTime.text = StringUtility.Localize(20000057, "开局时间:");
			if (lbStartTime_Content != null) lbStartTime_Content.text = string.Format(StringUtility.Localize(20000055, "{0:D2}月{1:D2}日 {2:D2}:{3:D2}"), tGameStart.Month, tGameStart.Day, tGameStart.Hour, tGameStart.Minute);
			iGameStartTime = oRoomInfo.baseinfo.starttime;		// 开始的时间
			InvokeRepeating("SetremainingTime", 1f, 1f);
			SetremainingTime();
		}


		// 设置大盲注
		int iBigBlind = Singleton<RoomMgr>.Instance.GetRoomBigBlind();
		// 设置小盲注
		int iSmallBlind = Singleton<RoomMgr>.Instance.GetSmallBlind();
		if (lbSBBlind)
		{
			lbSBBlind.text = iSmallBlind.ToString() + "/" + iBigBlind.ToString();
			// Ante is the option value scaled by the config big blind with integer division; for
			// example ante 1000 with m_BigBlind 200 gives 1000*200/10000 = 20, shown as "1/2(20)".
			// Results below 1 are truncated to 0 and omitted.
			int iAnte = oRoomOption.ante * oBetSet.m_BigBlind / 10000;
			if (iAnte > 0) lbSBBlind.text += "(" + iAnte.ToString() + ")";
		}

		// 设置最大带入
		if (lbMaxCarry)
		{
			// A max_carry of -1 shows the "no limit" text; any other value is multiplied by
			// m_MinTotalBlind, e.g. 10 * 200 = 2000 before currency formatting. max_buy below
			// follows the same rule.
			string strTemp = oRoomOption.max_carry == -1 ? StringUtility.Localize(20000098, "无上限") : StringUtility.ToCurrency(oRoomOption.max_carry * oBetSet.m_MinTotalBlind);
			lbMaxCarry.text = strTemp;
		}
		// 设置总共时间
		if (lbAllTime)
		{
			lbAllTime.text = oRoomOption.time.ToString() + StringUtility.Localize(20000059, "分钟");
		}
		// 设置最小带入
		if (lbMinCarry)
		{
			// Minimum carry is small_buy times the config big blind, e.g. 50 * 2 = 100.
			lbMinCarry.text = StringUtility.ToCurrency(oRoomOption.small_buy * oBetSet.m_BigBlind);
		}
		// 设置最大投入
		if (lbMaxBuy)
		{
			string strTemp = oRoomOption.max_buy == -1 ?StringUtility.Localize(20000098, "无上限") :  StringUtility.ToCurrency(oRoomOption.max_buy * oBetSet.m_MinTotalBlind);
			lbMaxBuy.text = strTemp;
		}

		// 初始化灰度
		UpdateIndiviUI(oRoomOption, isCreater);

		// 重新排序
		tableCreateName.Reposition();

		// 分享按钮
		int iClubID = Singleton<RoomMgr>.Instance.GetClubIDInRoom();
		// A nonzero club ID hides sharing; the push-note button is shown only to the club founder
		// or a club manager. A room outside any club shows sharing and never the push note.
		if (iClubID != 0)	// 是俱乐部的房间
		{
			goShare.SetActive(false);

			if (ClubManager.Instance.IsClubFounder(iClubID, AvatarUtility.GetPlayerID()) ||
				ClubManager.Instance.IsClubManager(iClubID, AvatarUtility.GetPlayerID()))
			{
				goPushNote.SetActive(true);
			}
			else
			{
				goPushNote.SetActive(false);
			}
		}
		else		// 不是俱乐部的房间
		{
			goShare.SetActive(true);
			goPushNote.SetActive(false);
		}
	}

	/// <summary>
	///  获取房间的按钮状态
	/// </summary>
	void RushBtnState(GameProtocol.RoomOptions moption)
	{
		// Permissions come from a config looked up by the current small blind. If no entry exists
		// it returns before anything is set, so the buttons and the three flags keep their
		// previous state.
		int iSmallBlind = Singleton<RoomMgr>.Instance.GetSmallBlind();
		CfgDef.CFG_Promission oPromission = Singleton<ConfPromission>.Instance.GetPromission(iSmallBlind);
		if (oPromission == null) return;

		if (btnStopDeal != null && lbStopDeal != null)
		{
			// Without pause permission the stop-deal button is hidden and its label greyed,
			// whatever the room status.
			if (oPromission.m_bPause == false)		// 小盲注和本局游戏无暂停
			{
				btnStopDeal.gameObject.SetActive(false);
				lbStopDeal.color = cDisAble;
			}
			else		// 小盲注和本局游戏可以暂停
			{
				GameProtocol.RoomStatus oStatus = Singleton<RoomMgr>.Instance.GetCurrentRoomStatus();

				// A free or settling room cannot be paused or resumed, so the button is hidden and
				// the label reset to the pause text.
				if (oStatus == GameProtocol.RoomStatus.FREE_ROOM || oStatus == GameProtocol.RoomStatus.ROOM_SETTLE)
				{
					btnStopDeal.gameObject.SetActive(false);
					lbStopDeal.color = cDisAble;
					lbStopDeal.text = StringUtility.Localize(20000062, "暂停发牌");
				}
				else
				{
					btnStopDeal.gameObject.SetActive(true);
					lbStopDeal.color = cEnable;

					// The label and isStopDeal follow ROOM_PAUSE, so the next click on the same
					// button sends RESTART when paused and STOP otherwise.
					if (oStatus != GameProtocol.RoomStatus.ROOM_PAUSE)	// 此刻不是暂停状态
					{
						isStopDeal = false;
						lbStopDeal.text = StringUtility.Localize(20000062, "暂停发牌");
					}
					else
					{
						isStopDeal = true;
						lbStopDeal.text = StringUtility.Localize(20000065, "继续发牌");
					}
				}
			}
		}

		// 设置禁止聊天是否活的
		if (btnNotChat != null)
		{
			btnNotChat.gameObject.SetActive(oPromission.m_bBanRoomSpeak);

			if (oPromission.m_bBanRoomSpeak == true)
			{
				lbNotChat.color = cEnable;
			}
			else
			{
				lbNotChat.color = cDisAble;
			}
		}

		if (btnBlackList != null)
		{
			btnBlackList.gameObject.SetActive(oPromission.m_bBlackList);
			if (oPromission.m_bBlackList == true)
			{
				lbBlackList.color = cEnable;
			}
			else
			{
				lbBlackList.color = cDisAble;
			}
		}

		if (btnStrangerLimit != null)
		{
			btnStrangerLimit.gameObject.SetActive(oPromission.m_bLock);
			if (oPromission.m_bLock == true)
			{
				lbStrangerLimit.color = cEnable;
			}
			else
			{
				lbStrangerLimit.color = cDisAble;
			}
		}

		// 设置参数
		isNotChat = !moption.voice;
		isStrangerLimit = moption.stranger;
		if (isNotChat)
		{
			if (lbNotChat != null) lbNotChat.text = StringUtility.Localize(20000066, "恢复聊天");
		}
		else
		{
			if (lbNotChat != null) lbNotChat.text = StringUtility.Localize(20000063, "禁止聊天");
		}
		if (isStrangerLimit)
		{
			if (lbStrangerLimit != null) lbStrangerLimit.text = StringUtility.Localize(20000067, "关闭陌生人限制");
		}
		else
		{
			if (lbStrangerLimit != null) lbStrangerLimit.text = StringUtility.Localize(20000064, "开启陌生人限制");
		}
	}

	/// <summary>
	/// 单击了暂停
	/// </summary>
	public void OnClickStopDeal()
	{
		// 同步弹出，以免赋值双触发
		UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8.0f, true, false, true);

		// The request goes to the current room ID; the wait block shown first blocks further input
		// until the server answers or 8 seconds pass.
		if (isStopDeal)
		{
			GameProtocol.HouseOwnerOper_Req oPause = new GameProtocol.HouseOwnerOper_Req();
			oPause.oper = GameProtocol.OperTypeByHouseOwner.RESTART;
			NetUtility.Send<GameProtocol.HouseOwnerOper_Req>(oPause, Singleton<RoomMgr>.Instance.CurrentRoomid, 1);
		}
		else
		{
			GameProtocol.HouseOwnerOper_Req oPause = new GameProtocol.HouseOwnerOper_Req();
			oPause.oper = GameProtocol.OperTypeByHouseOwner.STOP;
			NetUtility.Send<GameProtocol.HouseOwnerOper_Req>(oPause, Singleton<RoomMgr>.Instance.CurrentRoomid, 1);
		}
	}

	/// <summary>
	/// 单击了禁止聊天
	/// </summary>
	public void OnClickNotChat()
	{
		// 同步弹出，以免赋值双触发
		UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8.0f, true, false, true);
		if (isNotChat)
		{
			GameProtocol.HouseOwnerOper_Req oPause = new GameProtocol.HouseOwnerOper_Req();
			oPause.oper = GameProtocol.OperTypeByHouseOwner.OPEN_VOICE;
			NetUtility.Send<GameProtocol.HouseOwnerOper_Req>(oPause, Singleton<RoomMgr>.Instance.CurrentRoomid, 1);
		}
		else
		{
			GameProtocol.HouseOwnerOper_Req oPause = new GameProtocol.HouseOwnerOper_Req();
			oPause.oper = GameProtocol.OperTypeByHouseOwner.CLOSE_VOICE;
			NetUtility.Send<GameProtocol.HouseOwnerOper_Req>(oPause, Singleton<RoomMgr>.Instance.CurrentRoomid, 1);
		}

	}

	/// <summary>
	/// 单击陌生人禁止
	/// </summary>
	public void OnClickStrangerLimit()
	{
		// Turning the stranger limit on needs confirmation: the message box calls OnSureLockRoom
		// on this GameObject by name. Turning it off is sent at once.
		if (isStrangerLimit == false)
		{
			string strContent = StringUtility.Localize(20000199, "是否锁定房间？");
			UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), strContent, gameObject, "OnSureLockRoom", null);
		}
		else if (isStrangerLimit)
		{
			UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8.0f, true, false, true);
			GameProtocol.HouseOwnerOper_Req oPause = new GameProtocol.HouseOwnerOper_Req();
			oPause.oper = GameProtocol.OperTypeByHouseOwner.CLOSE_STRANGER_LIMI;
			NetUtility.Send<GameProtocol.HouseOwnerOper_Req>(oPause, Singleton<RoomMgr>.Instance.CurrentRoomid, 1);
		}
	}
	/// <summary>
	/// Callback named in OnClickStrangerLimit; only an ok result sends the request, and any other
	/// result does nothing.
	/// </summary>
	public void OnSureLockRoom(UIMessageBox.Message msg)
	{
		if (msg.result == UIMessageBox.eResult.ok)
		{
			UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8.0f, true, false, true);
			GameProtocol.HouseOwnerOper_Req oPause = new GameProtocol.HouseOwnerOper_Req();
			oPause.oper = GameProtocol.OperTypeByHouseOwner.OPENT_STRANGER_LIMI;
			NetUtility.Send<GameProtocol.HouseOwnerOper_Req>(oPause, Singleton<RoomMgr>.Instance.CurrentRoomid, 1);
		}
	}

	/// <summary>
	/// 打开黑名单界面
	/// </summary>
	public void OnClickBlackList()
	{
		mBlacklist.SetActive(true);
		mRoomSetupWnd.gameObject.SetActive(false);
        mRoomInfo.SetActive(false);
		isOpenBlackList = true;

		// Every group starts collapsed, so RushBlackList creates the player rows hidden and the
		// grid shows only the headers.
		CurretnChoose = 0;
		RushBlackList();
	}

	/// <summary>
	/// 单击了改变名字
	/// </summary>
	public void OnClickChangeName()
	{
		// The input box calls SendRemarkMsg on this GameObject by name, prefilled with the cached
		// tag, remark and notes.
		UIMessageInput.ShowInput(gameObject, "SendRemarkMsg", mtag, mstrRemark, mstrNote);
	}

	/// <summary>
	/// 发送备注名字
	/// </summary>
	public void SendRemarkMsg(GameProtocol.Remarks tRemark)
	{
		if (iCreateID == -1) return;

		UIWaitBlock.ShowUI(StringUtility.Localize(20000129, "修改备注名..."), 8.0f, true, false, true);
		GameProtocol.Remarks temp = new GameProtocol.Remarks();
		temp.role_id = iCreateID;
		temp.remarks = tRemark.remarks;
		temp.tag_id = tRemark.tag_id;
		temp.game_notes = tRemark.game_notes;
		// The remark is stored in FriendMgr's local list before the request is sent, so local
		// lookups see the new remark without waiting for the server.
		Singleton<FriendMgr>.Instance.AddLocalList(temp);

		// 更改信息
		GameProtocol.SetRemarks_Req oFriendInfo = new GameProtocol.SetRemarks_Req();
		oFriendInfo.role_id = iCreateID;
		oFriendInfo.remarks = tRemark.remarks;
		oFriendInfo.tag_id = tRemark.tag_id;
		oFriendInfo.game_notes = tRemark.game_notes;
		NetUtility.Send<GameProtocol.SetRemarks_Req>(oFriendInfo, -1, 2);
	}

	/// <summary>
	/// 设置剩余时间
	/// </summary>
	void SetremainingTime()
	{
		if (lbCountDown_text) lbCountDown_text.gameObject.SetActive(true);

		// Elapsed seconds since the start, split into hours, minutes and seconds; for example 3725
		// seconds gives 3725/3600 = 1, 3725/60%60 = 2 and 3725%60 = 5, shown as "01:02:05". The
		// branch taken is the one for fewer than 100 hours.
		int itimecost = Singleton<ServerTime>.Instance.CurServerTime - iGameStartTime;
		string strRemain = string.Empty;
		if (itimecost / 3600 < 100)
		{
			strRemain = string.Format("{0:D2}:{1:D2}:{2:D2}", itimecost / 3600, itimecost / 60 % 60, itimecost % 60);
		}
		else
		{
			strRemain = string.Format("{0}:{1:D2}:{2:D2}", itimecost / 3600, itimecost / 60 % 60, itimecost % 60);
		}
		lbCountDown.text = strRemain;
	}




	/// <summary>
	/// 刷新黑名单界面
	/// </summary>
	/// <param name="bInSng">是否属于SNG</param>
	public void RushBlackList(bool bInSng = false)
	{
		//	清空
		if (goPrefabBtn)
		{
			goPrefabBtn.SetActive(false);
		}
		if (goPrefabPlayer)
		{
			goPrefabPlayer.SetActive(false);
		}
		// Destroy only takes effect after the current frame, so each row is deactivated first to
		// take it out of view at once.
		foreach (var go in lstGameoBject)
		{
			if (go != null)
			{
				go.gameObject.SetActive(false);
				UnityEngine.Object.Destroy(go.gameObject);
			}
		}
		foreach (var go in lstEnterItem)
		{
			if (go != null)
			{
				go.SetActive(false);
				UnityEngine.Object.Destroy(go);
			}
		}
		foreach (var go in lstSitDownItem)
		{
			if (go != null)
			{
				go.SetActive(false);
				UnityEngine.Object.Destroy(go);
			}
		}
		foreach (var go in lstTalkItem)
		{
			if (go != null)
			{
				go.SetActive(false);
				UnityEngine.Object.Destroy(go);
			}
		}
		// The lists are cleared so later lookups never see destroyed rows, and the rebuild below
		// starts from empty lists.
		lstGameoBject.Clear();
		lstEnterItem.Clear();
		lstSitDownItem.Clear();
		lstTalkItem.Clear();

		// 新生成
		if (bInSng)
		{
			RushBalistInSng();
			return;
		}

		List<GameProtocol.RoleInfoInRoom> EnterInfo = Singleton<RoomMgr>.Instance.GetEnterBlackList();
		List<GameProtocol.RoleInfoInRoom> SitDownInfo = Singleton<RoomMgr>.Instance.GetSitDownBlackList();
		List<GameProtocol.RoleInfoInRoom> TalkInfo = Singleton<RoomMgr>.Instance.GetTalkBlackList();

		// Each group is a header row whose iType (1 enter, 2 sit-down, 3 chat) matches the
		// CurretnChoose values, followed by its player rows, with the count in the header text.
		BanBtnItem oItem1 = CreateGameObject<BanBtnItem>(goPrefabBtn, "0btnEnter", true);
		oItem1.lbType.text = StringUtility.Localize(20000084, "禁止进入") + "(" + EnterInfo.Count.ToString() + ")";
		oItem1.iType = 1;
		oItem1.isCheck = false;
		oItem1.RushBtn();
		lstGameoBject.Add(oItem1);
		for (int i = 0; i < EnterInfo.Count; ++i)
		{
			// Each name starts with the group's digit and the index is zero-padded to two digits,
			// e.g. i = 3 in the sit-down group gives "1sitDownItem03".
			string strName = string.Format("0enterItem{0:D2}", i);
			// A player row starts visible only when its group is the expanded one.
			BlackListItem oItem = CreateGameObject<BlackListItem>(goPrefabPlayer, strName, CurretnChoose == 1);
			oItem.SetInfo(EnterInfo[i].icon, EnterInfo[i].id, EnterInfo[i].icon, EnterInfo[i].name, 1, EnterInfo[i].ban);
			lstEnterItem.Add(oItem.gameObject);
		}

		BanBtnItem oItem2 = CreateGameObject<BanBtnItem>(goPrefabBtn, "1btnSitDown", true);
		oItem2.lbType.text = StringUtility.Localize(20000085, "禁止入座") + "(" + SitDownInfo.Count.ToString() + ")";
		oItem2.iType = 2;
		oItem2.isCheck = false;
		oItem2.RushBtn();
		lstGameoBject.Add(oItem2);
		for (int i = 0; i < SitDownInfo.Count; ++i)
		{
			string strName = string.Format("1sitDownItem{0:D2}", i);
			BlackListItem oItem = CreateGameObject<BlackListItem>(goPrefabPlayer, strName, CurretnChoose == 2);
			oItem.SetInfo(SitDownInfo[i].icon, SitDownInfo[i].id, SitDownInfo[i].icon, SitDownInfo[i].name, 2, SitDownInfo[i].ban);
			lstSitDownItem.Add(oItem.gameObject);
		}

		BanBtnItem oItem3 = CreateGameObject<BanBtnItem>(goPrefabBtn, "2btnTalk", true);
		oItem3.lbType.text = StringUtility.Localize(20000086, "禁止聊天") + "(" + TalkInfo.Count.ToString() + ")";
		oItem3.iType = 3;
		oItem3.isCheck = false;
		oItem3.RushBtn();
		lstGameoBject.Add(oItem3);
		for (int i = 0; i < TalkInfo.Count; ++i)
		{
			string strName = string.Format("2talkItem{0:D2}", i);
			BlackListItem oItem = CreateGameObject<BlackListItem>(goPrefabPlayer, strName, CurretnChoose == 3);
			oItem.SetInfo(TalkInfo[i].icon, TalkInfo[i].id, TalkInfo[i].icon, TalkInfo[i].name, 3, TalkInfo[i].ban);
			lstTalkItem.Add(oItem.gameObject);
		}

		GameObject mainScene = GameObject.Find("GameFramework");
		UIAnim ani = mainScene.GetComponent<UIAnim>();
		// The three headers are the rows that start visible while CurretnChoose is 0, so 3 is
		// passed as the visible count.
		int orginGO = 3;
		ani.UpdateNoneObj(orginGO, grAllPrefab, NoneInfo);
		grAllPrefab.Reposition();
	}

	/// <summary>
	/// 创建对象
	/// </summary>
	T CreateGameObject<T>(GameObject goPrefab, string Name, bool isShow = false) where T : MonoBehaviour
	{
		// Clones the template under the grid, copies the template's local position, resets
		// rotation and scale, sets the active state from isShow and names the clone.
		GameObject oCheckIn = GameObject.Instantiate(goPrefab) as GameObject;
		oCheckIn.transform.parent = grAllPrefab.transform;
		oCheckIn.transform.localPosition = new Vector3(goPrefab.transform.localPosition.x, goPrefab.transform.localPosition.y, goPrefab.transform.localPosition.z);
		oCheckIn.transform.localRotation = Quaternion.identity;
		oCheckIn.transform.localScale = Vector3.one;
		oCheckIn.SetActive(isShow);
		oCheckIn.name = Name;

		// The component is added when the prefab does not carry one, so callers always get a
		// non-null T back.
		T tRet = oCheckIn.GetComponent<T>();
		if (tRet == null)
		{
			tRet = oCheckIn.AddComponent<T>();
		}


		return tRet;
	}

	/// <summary>
	/// 刷新affiliation
	/// </summary>
	/// <param name="isChecked">是否是打开</param>
	public void RushGrInfo(int itype, bool ischecked)
	{
		if (lstGameoBject == null)
		{
			return;
		}
		// Called with a header's type and its new check state. Checking one header unchecks the
		// others, so at most one group stays expanded.
		if (ischecked)
		{
			foreach (var v in lstGameoBject)
			{
				if (v.iType != itype)
				{
					v.isCheck = false;
					v.RushBtn();
				}
			}
		}


		// The currently expanded group is hidden first, whichever header was clicked.
		switch (CurretnChoose)
		{
			case 1:
				HideListGameObject(lstEnterItem, false);
				break;
			case 2:
				HideListGameObject(lstSitDownItem, false);
				break;
			case 3:
				HideListGameObject(lstTalkItem, false);
				break;
		}

		int iCount = lstGameoBject.Count;
		// Clicking the header of the group already expanded collapses it; only the headers stay
		// visible, so the header count is passed.
		if (itype == CurretnChoose)
		{
			// 单击了自己本身
			CurretnChoose = 0;
			GameObject mainScene = GameObject.Find("GameFramework");
			UIAnim ani = mainScene.GetComponent<UIAnim>();
			ani.UpdateNoneObj(iCount, grAllPrefab, NoneInfo);
			grAllPrefab.Reposition();
			return;

		}
		// Otherwise the clicked group is shown and the visible count becomes headers plus its
		// rows; for example 3 headers and 4 sit-down rows give 7.
		switch (itype)
		{
			case 1:
				iCount += lstEnterItem.Count;
				HideListGameObject(lstEnterItem, true);
				break;
			case 2:
				iCount += lstSitDownItem.Count;
				HideListGameObject(lstSitDownItem, true);
				break;
			case 3:
				iCount += lstTalkItem.Count;
				HideListGameObject(lstTalkItem, true);
				break;
		}

		CurretnChoose = itype;
		GameObject mainScene1 = GameObject.Find("GameFramework");
		UIAnim ani1 = mainScene1.GetComponent<UIAnim>();
		ani1.UpdateNoneObj(iCount, grAllPrefab, NoneInfo);

		grAllPrefab.Reposition();
	}

	void HideListGameObject(List<GameObject> lstgo, bool isSHow)
	{
		// Does nothing for a null or empty list; otherwise sets every row to the same active
		// state.
		if (lstgo == null || lstgo.Count == 0)
		{
			return;
		}
		foreach (GameObject v in lstgo)
		{
			v.SetActive(isSHow);
		}
	}

	/// <summary>
	/// 向服务器发送消息
	/// </summary>
	public void SendMessageToServer(int itype, int iplayerid, int iban)
	{
		// Each type clears one bit of the ban mask: &6 clears 1 (entry), &5 clears 2 (sit-down),
		// &3 clears 4 (chat). For example iban 7 with type 2 gives 5 and is sent. When the bit was
		// already clear the value is unchanged and nothing is sent; any other type never changes
		// the value.
		int oChange = iban;
		switch (itype)
		{
			case 1:		// 禁止进入
				oChange &= 6;
				break;
			case 2:		// 禁止入座
				oChange &= 5;
				break;
			case 3:		// 禁止聊天
				oChange &= 3;
				break;
		}

		// 没有改变直接返回
		if (oChange == iban) return;

		UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8.0f, true, false, true);
		NetUtility.Send<GameProtocol.InsertBlackList_Req>(new GameProtocol.InsertBlackList_Req()
		{
			roleid = iplayerid,
			ban = oChange,
		}, Singleton<RoomMgr>.Instance.CurrentRoomid, 1);
	}

	/// <summary>
	/// 修改名称
	/// </summary>
	public void UpdateName(int iPlayerID, string strRemark, string strNote)
	{
		// Only remark changes for this panel's creator are applied; other players' IDs are
		// ignored.
		if (iPlayerID != iCreateID)
		{
			return;
		}

		if (bSNGGame)
		{
			lbCreateName.text = StringUtility.Localize(21000014, "创建者:");
			// An empty remark falls back to the real name: from the match creator info in SNG
			// mode, from RoomMgr in cash mode.
			if (strRemark != string.Empty)		// 有备注名
			{
				lbCreateName_Content.text = strRemark;
			}
			else			// 没有备注名
			{
				lbCreateName_Content.text = Singleton<GameMgr>.Instance.GetCurGameBaseInfo.createor_info.role_name;
			}
		}
		else
		{
			lbCreateName.text = StringUtility.Localize(20000058, "房主:");
			if (strRemark == string.Empty)		// 没有备注名
			{
				lbCreateName_Content.text = Singleton<RoomMgr>.Instance.GetCurRoomCreateName();
			}
			else			// 有备注名
			{
				lbCreateName_Content.text = strRemark;
			}
		}

		// 重新排序
		tableCreateName.Reposition();

		mtag = Singleton<FriendMgr>.Instance.GetRemarkTagByPlayerID(iCreateID);
		mstrRemark = strRemark;
        mstrNote = strNote;
	}

	/// <summary>
	/// 单击设置
	/// </summary>
	public void OnClickSetup()
	{
		// The setup window is activated before OnOpenThisWnd runs on it.
		mRoomSetupWnd.gameObject.SetActive(true);
		mRoomSetupWnd.OnOpenThisWnd();
	}

	public void OnClickShare()
	{
		if (bSNGGame)
		{
			UIShareRoom.OnShareGameRoom();
		}
		else
		{
			UIShareRoom.OnShareGameRoom();
		}
	}

	public void OnClickStraddele()
	{
		GameProtocol.RoomOptions oCurrentRoomOption = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
		if (oCurrentRoomOption == null) return;

		// A request is sent only when the toggle differs from the server options, so a toggle that
		// already matches the room, such as right after UpdateIndiviUI copies the options into it,
		// sends nothing. The 2-7 and auto-muck handlers follow the same rule.
		if (oCurrentRoomOption.straddle != tgOpenStraddle.value)
		{
			SendMessage(GameProtocol.ChangRoomSetupType.CRST_STRADDLE, tgOpenStraddle.value);
		}
	}

	public void OnClick27play()
	{
		GameProtocol.RoomOptions oCurrentRoomOption = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
		if (oCurrentRoomOption == null) return;

		if (oCurrentRoomOption.deuce_seven != tg27Play.value)
		{
			SendMessage(GameProtocol.ChangRoomSetupType.CRST_DEUCE_SEVEN, tg27Play.value);
		}
	}

	public void OnClickAutoMuch()
	{
		GameProtocol.RoomOptions oCurrentRoomOption = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
		if (oCurrentRoomOption == null) return;

		if (oCurrentRoomOption.auto_muck != tgAutoMuch.value)
		{
			SendMessage(GameProtocol.ChangRoomSetupType.CRST_AUTO_MUCK, tgAutoMuch.value);
		}
	}

	/// <summary>
	/// 刷新房间的个性化ui
	/// </summary>
	public void UpdateIndiviUI(GameProtocol.RoomOptions mOption, bool isCreater)
	{
		// The add-remark control appears only for players other than the creator, who cannot
		// remark themselves.
		if (goAddRemark) goAddRemark.SetActive(!isCreater);

		if (isCreater)
		{
			tgOpenIPLimit.gameObject.SetActive(true);
			tgOpenStraddle.gameObject.SetActive(true);
			tgOpenGPSLimit.gameObject.SetActive(true);
			tg27Play.gameObject.SetActive(true);
			tgAutoMuch.gameObject.SetActive(true);
			spOpenIPLimit.gameObject.SetActive(false);
			spOpenStraddle.gameObject.SetActive(false);
			spOpenGPSLimit.gameObject.SetActive(false);
			sp27Play.gameObject.SetActive(false);
			spAutoMuch.gameObject.SetActive(false);

			if (tgOpenStraddle) tgOpenStraddle.value = mOption.straddle;
			if (tgOpenIPLimit) tgOpenIPLimit.value = mOption.ip_limit;
			if (tgOpenGPSLimit) tgOpenGPSLimit.value = mOption.gps_limit;
			if (tg27Play) tg27Play.value = mOption.deuce_seven;
			if (tgAutoMuch) tgAutoMuch.value = mOption.auto_muck;

			int iSmallBlind = Singleton<RoomMgr>.Instance.GetSmallBlind();
			CfgDef.CFG_Promission oPromission = Singleton<ConfPromission>.Instance.GetPromission(iSmallBlind);
			// Returning here on a missing permission config also skips the GPS and 2-7 visibility
			// handling at the end of this method.
			if (oPromission == null) return;

			// IP and GPS limits are shown to the creator but can never be changed here; auto-muck
			// can always be changed, and straddle and 2-7 only with the matching permission.
			if (bxOpenIPLimit) bxOpenIPLimit.enabled = false;
			if (bxOpenGPSLimit) bxOpenGPSLimit.enabled = false;
			if (bx27Play) bx27Play.enabled = oPromission.m_27Play;		// 有27玩法的权限才能设置
			if (bxAutoMuch) bxAutoMuch.enabled = true;					// 自动盖牌一直可以设置
			if (bxOpenStraddle) bxOpenStraddle.enabled = oPromission.m_bStraddle;
			if (lbAutoMuch) lbAutoMuch.color = cLbEnAble;
			if (lb27Play) lb27Play.color = oPromission.m_27Play ? cLbEnAble : cLbDisAble;
			if (lbIPLimit) lbIPLimit.color = cLbDisAble;
			if (lbGPSLimit) lbGPSLimit.color = cLbDisAble;
			if (lbStraddle) lbStraddle.color = oPromission.m_bStraddle ? cLbEnAble : cLbDisAble;
			// Check marks are recoloured only while ticked; a ticked option without permission is
			// drawn grey instead of white.
			if (tgOpenStraddle.value) tgOpenStraddle.activeSprite.color = oPromission.m_bStraddle ? Color.white : cLbDisAble;
			if (tgOpenIPLimit.value) tgOpenIPLimit.activeSprite.color = cLbDisAble;
			if (tgOpenGPSLimit.value) tgOpenGPSLimit.activeSprite.color = cLbDisAble;
			if (tg27Play.value) tg27Play.activeSprite.color = oPromission.m_27Play ? Color.white : cLbDisAble;
			if (tgAutoMuch.value) tgAutoMuch.activeSprite.color = Color.white;
		}
		else
		{
			tgOpenIPLimit.gameObject.SetActive(false);
			tgOpenStraddle.gameObject.SetActive(false);
			tgOpenGPSLimit.gameObject.SetActive(false);
			tg27Play.gameObject.SetActive(false);
			tgAutoMuch.gameObject.SetActive(false);
			spOpenIPLimit.gameObject.SetActive(true);
			spOpenStraddle.gameObject.SetActive(true);
			spOpenGPSLimit.gameObject.SetActive(true);
			sp27Play.gameObject.SetActive(true);
			spAutoMuch.gameObject.SetActive(true);
			spOpenStraddle.spriteName = mOption.straddle ? "SNG_set_yes" : "SNG_set_no";
			spOpenIPLimit.spriteName = mOption.ip_limit ? "SNG_set_yes" : "SNG_set_no";
			spOpenGPSLimit.spriteName = mOption.gps_limit ? "SNG_set_yes" : "SNG_set_no";
			sp27Play.spriteName = mOption.deuce_seven ? "SNG_set_yes" : "SNG_set_no";
			spAutoMuch.spriteName = mOption.auto_muck ? "SNG_set_yes" : "SNG_set_no";
		}

		// The client GPS switch shows or hides both the IP and the GPS rows together.
		bool bhasswitch = ClientSwitchUtility.GetSwitch(GameProtocol.ClientSwitchType.GPS);
		goIP.SetActive(bhasswitch);
		goGPS.SetActive(bhasswitch);


		// The 2-7 option exists only for Hold'em, and there also depends on the DEUCE_SEVEN client
		// switch; other game types hide its label, toggle and sprite.
		if (mOption.game_type == GameProtocol.GameType.GT_HOLDEM)
		{
			// 德州的27的开关
			lb27Play.gameObject.SetActive(true);

			bhasswitch = ClientSwitchUtility.GetSwitch(GameProtocol.ClientSwitchType.DEUCE_SEVEN);
			if (isCreater)
			{
				tg27Play.gameObject.SetActive(bhasswitch);

			}
			else
			{
				sp27Play.gameObject.SetActive(bhasswitch);
			}
		}
		else
		{
			tg27Play.gameObject.SetActive(false);
			sp27Play.gameObject.SetActive(false);
			lb27Play.gameObject.SetActive(false);
		}

	}
	/// <summary>
	/// 发送一个改变
	/// </summary>
	void SendMessage(GameProtocol.ChangRoomSetupType mtype, bool tgValue)
	{
		// 发送给服务器
		GameProtocol.ChangeRoomSetup_Req pro = new GameProtocol.ChangeRoomSetup_Req();
		GameProtocol.ChangRoomSetupNode t = new GameProtocol.ChangRoomSetupNode();
		t.type = mtype;
		// One change per request: the setup type with the toggle state as 1 or 0, sent to the
		// current room.
		t.value = (tgValue == true ? 1 : 0);
		pro.node.Add(t);
		NetUtility.Send<GameProtocol.ChangeRoomSetup_Req>(pro, Singleton<RoomMgr>.Instance.CurrentRoomid, 1);
	}

	/// <summary>
	/// 打开公告界面
	/// </summary>
	public void OnClickOpenPushNote()
	{
		// SNG mode passes the match club's name and ID with a blank room name and -1 for seats;
		// cash mode passes the room name and the current empty seat count. Either path returns
		// without opening when its club or room data is missing.
		if (bSNGGame)
		{
			if (Singleton<GameMgr>.Instance.GetCurGameBaseInfo.club_info != null)
			{
				UIClubNote.ShowPushNoteUI("UIGame", Singleton<GameMgr>.Instance.GetCurGameBaseInfo.club_info.club_name,
					Singleton<GameMgr>.Instance.GetCurGameBaseInfo.club_info.club_id, "  ", -1);
			}
		}
		else
		{
			int iClubID = Singleton<RoomMgr>.Instance.GetClubIDInRoom();
			GameProtocol.ClubBaseInfo oBaseInfo = ClubManager.Instance.GetCurClubInfo(iClubID);
			if (oBaseInfo == null) return;

			GameProtocol.RoomOptions oRoomOptions = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
			if (oRoomOptions == null) return;

			UIClubNote.ShowPushNoteUI("UIGame", oBaseInfo.club_name, iClubID, oRoomOptions.name, Singleton<RoomMgr>.Instance.GetEmptySitNum());
		}
	}
	#endregion

	#region SNG特有的代码

	/// <summary>
	/// 刷新界面者的按钮的状态
	/// </summary>
	public void RushSngBtnsInfo()
	{
		RushSngBtnsStatus();
	}

	/// <summary>
	/// 设置SNG的基本信息
	/// </summary>
	void SetSNGBaseInfo(bool isCreater)
	{
		goSNGBaseInfo.SetActive(true);
		goNormalGameInfo.SetActive(false);

		// All three match records are needed; if any is missing the panel closes before any label
		// changes.
		GameProtocol.GameBaseInfo_Match pGameBaseInfo = Singleton<GameMgr>.Instance.GetCurGameBaseInfo;
		GameProtocol.GameOptions_Match pGameOption = Singleton<GameMgr>.Instance.GetCurGameOptions;
		GameProtocol.GameProcessInfo_Match pProssesll = Singleton<GameMgr>.Instance.GetCurProcessInfo;

		if (pGameBaseInfo == null || pGameOption == null || pProssesll == null)
		{
			OnClose();
			return;
		}

		// 设置房间名
		if (lbRoomName != null) lbRoomName.text = pGameOption.game_name;
		// 创建者的名字
		if (lbCreateName != null)
		{
			lbCreateName.text = StringUtility.Localize(21000014, "创建者:");		//  获取该玩家的备注名字
			mstrRemark = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(iCreateID);
			if (mstrRemark != null)		// 有备注名
			{
				lbCreateName_Content.text = mstrRemark;
			}
			else		// 没有备注名
			{	
				lbCreateName_Content.text = pGameBaseInfo.createor_info.role_name;
			}
			mtag = Singleton<FriendMgr>.Instance.GetRemarkTagByPlayerID(iCreateID);
			mstrNote = Singleton<FriendMgr>.Instance.GetNotesByPlayerID(iCreateID);
		}


		// 开局时间
		DateTime tGameStart = Singleton<ServerTime>.Instance.GetDateTimeByTime32(pProssesll.start_t);
		if (lbStartTime != null) lbStartTime.text = StringUtility.Localize(21000065, "开赛时间:");
		if (lbStartTime_Content != null)
		{
			lbStartTime_Content.text = string.Format(StringUtility.Localize(20000055, "{0:D2}月{1:D2}日 {2:D2}:{3:D2}"),
				tGameStart.Month, tGameStart.Day, tGameStart.Hour, tGameStart.Minute);
		}
		// Unlike the cash room, there is no not-started branch here, so the elapsed timer always
		// runs from start_t, restarted with a cancel first to avoid stacked invokes.
		iGameStartTime = pProssesll.start_t;		// 开始的时间
		CancelInvoke("SetremainingTime");
		InvokeRepeating("SetremainingTime", 1f, 1f);
		SetremainingTime();


		// 设置盲注设置
		if (lbBlindSet != null)
		{
			lbBlindSet.text = string.Empty;
			// m_Type 1, 2 and 3 map to slow, normal and fast blind growth; any other type,
			// including 0, leaves the label empty.
			CfgDef.CFG_SNGBlind pCFG_SNGBlind = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(pGameOption.blind_change_id, 1);
			if (pCFG_SNGBlind != null)
			{
				// 0 - 自定义 1 - 慢速
				//2 - 正常 3 - 快速
				if (pCFG_SNGBlind.m_Type == 1)
				{
					lbBlindSet.text = StringUtility.Localize(21000002, "慢速涨幅");
				}
				else if (pCFG_SNGBlind.m_Type == 2)
				{
					lbBlindSet.text = StringUtility.Localize(21000004, "普通涨幅"); ;
				}
				else if (pCFG_SNGBlind.m_Type == 3)
				{
					lbBlindSet.text = StringUtility.Localize(21000006, "高速涨幅"); ;
				}
			}
		}

		// 盲注上涨时间
		if (lbUpBlindTime != null)
		{
			CfgDef.CFG_SNGRise pCFg_SNGRise = Singleton<ConfSNGRise>.Instance.GetRiseDisByID(pGameOption.level_time_id);
			if (pCFg_SNGRise != null)
			{
				lbUpBlindTime.text = pCFg_SNGRise.m_Time.ToString() + StringUtility.Localize(20000082, "分钟");
			}
			else
			{
				lbUpBlindTime.text = string.Empty;
			}
		}
		// 起始的下盲注
		if (lbInitBet != null && lbInitBlind != null)
		{
			CfgDef.CFG_SNGBlind pCFG_SNGBlind = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(pGameOption.blind_change_id, 1);
			if (pCFG_SNGBlind != null)
			{
				// The small blind is half the big blind with integer division, e.g. m_BB 25 gives
				// "12/25"; the ante is appended only when positive.
				lbInitBlind.text = StringUtility.ToCurrency(pCFG_SNGBlind.m_BB / 2) + "/" + StringUtility.ToCurrency(pCFG_SNGBlind.m_BB);
				if (pCFG_SNGBlind.m_ANTE > 0) lbInitBlind.text += "(" + StringUtility.ToCurrency(pCFG_SNGBlind.m_ANTE) + ")";

				int iTotalBet = Singleton<ConfSNGChip>.Instance.GetTotalBetByIDX(pGameOption.starting_stack_id);
				// The starting stack is the chip config's count times the level-one big blind,
				// e.g. 50 * 20 = 1000.
				lbInitBet.text = StringUtility.ToCurrency(iTotalBet * pCFG_SNGBlind.m_BB);
			}
			else
			{
				lbInitBet.text = string.Empty;
				lbInitBlind.text = string.Empty;
			}
		}

		// 进入费用
		if (spEnterfee)
		{
			spEnterfee.spriteName = "gold";
		}
		if (lbEnterfee)
		{
			CfgDef.CFG_SNGEntryfee EntryfeeConf = Singleton<ConfSNGEntryfee>.Instance.GetEnterfeeConf(pGameOption.buy_in_id);
			if (EntryfeeConf != null)
			{
				int iCost = EntryfeeConf.m_Cost;
				lbEnterfee.text = StringUtility.ToCurrency(iCost);
			}
			else
			{
				lbEnterfee.text = string.Empty;
			}
		}
		// 游戏限时多久
		if (lbLimitTime != null)
		{
			if (pGameOption.match_type == GameProtocol.MatchType.MT_TL_SNG)
			{
				// Only the MT_TL_SNG match type shows a time limit, and its minute value is a
				// fixed string rather than read from the options.
				lbLimitTime.text = string.Format(StringUtility.Localize(21000069, "限时: {0}分钟"), "300");
			}
			else
			{
				lbLimitTime.text = string.Empty;
			}
		}

		// 设置入场限制
		spEnterLimit.spriteName = pGameOption.is_need_agreed ? "SNG_set_yes" : "SNG_set_no";
		// 是否是半复入
		spHalf.spriteName = pGameOption.is_break ? "SNG_set_yes" : "SNG_set_no";
		// gps 和 ip 限制
		bool bhasswitch = ClientSwitchUtility.GetSwitch(GameProtocol.ClientSwitchType.GPS);
		spGPSLimit.gameObject.SetActive(bhasswitch);
		spIPLimit.gameObject.SetActive(bhasswitch);
		if (bhasswitch)
		{
			spGPSLimit.spriteName = pGameOption.is_gps_restriction ? "SNG_set_yes" : "SNG_set_no";
			spIPLimit.spriteName = pGameOption.is_ip_restriction ? "SNG_set_yes" : "SNG_set_no";
		}
		// 四等分
		if (spRaiseLimit)
		{
			// The raise-limit row is shown only for TP_OMAHA games and then reflects is_pl_omaha;
			// other game types hide it.
			if (pGameOption.tp_type == GameProtocol.TP_Type.TP_OMAHA)		 //是否是Pl-Omaha
			{
				spRaiseLimit.gameObject.SetActive(true);

				//是否四倍加注限制
				spRaiseLimit.spriteName = pGameOption.is_pl_omaha ? "SNG_set_yes" : "SNG_set_no";
			}
			else
			{
				spRaiseLimit.gameObject.SetActive(false);
			}
		}

		if (goAddRemark) goAddRemark.SetActive(!isCreater);

		// 重新排序
		tableCreateName.Reposition();

		// 分享按钮
		if (pGameBaseInfo.club_info != null && pGameBaseInfo.club_info.club_id != 0)		// 属于俱乐部赛
		{
			goShare.SetActive(false);

			if (ClubManager.Instance.IsClubFounder(pGameBaseInfo.club_info.club_id, AvatarUtility.GetPlayerID()) ||
				ClubManager.Instance.IsClubManager(pGameBaseInfo.club_info.club_id, AvatarUtility.GetPlayerID()))
			{
				goPushNote.SetActive(true);
			}
			else
			{
				goPushNote.SetActive(false);
			}
		}
		else		// 不属于俱乐部赛
		{
			goShare.SetActive(true);
			goPushNote.SetActive(false);
		}
	}

	/// <summary>
	/// The pause text offers "continue" only in GSM_PAUSE_CREATOR; a true speak status means chat
	/// is currently allowed, so the button offers to ban it.
	/// </summary>
	void RushSngBtnsStatus()
	{
		// 设置SNG游戏的暂停按钮的内容
		if (Singleton<GameMgr>.Instance.GetCurGameStatus != GameProtocol.GameStatus_Match.GSM_PAUSE_CREATOR)
		{
			lbStopSNGGame.text = StringUtility.Localize(21000071, "赛事暂停");
		}
		else
		{
			lbStopSNGGame.text = StringUtility.Localize(21000072, "赛事继续");
		}

		// 设置禁止聊天的内容
		if (Singleton<GameMgr>.Instance.GetCurSpeekStatus)
		{
			lbNotTalkingInSNG.text = StringUtility.Localize(20000063, "禁止聊天");
		}
		else
		{
			lbNotTalkingInSNG.text = StringUtility.Localize(20000066, "恢复聊天");
		}
	}

	/// <summary>
	/// 单击暂停赛事
	/// </summary>
	public void OnClickStopGameInSNG()
	{
		if (bSNGGame)
		{
			// 同步弹出，以免赋值双触发
			UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8.0f, true, false, true);
      
			// Any status other than GSM_PAUSE_CREATOR sends a suspend; that status sends a
			// restart. Both go to the current game index rather than a room ID.
			if (Singleton<GameMgr>.Instance.GetCurGameStatus != GameProtocol.GameStatus_Match.GSM_PAUSE_CREATOR)
			{
				GameProtocol.SuspendGame_Req oReq = new GameProtocol.SuspendGame_Req();
				NetUtility.Send<GameProtocol.SuspendGame_Req>(oReq, Singleton<GameMgr>.Instance.GetCurGameIDX, 1);
			}
			else
			{
				GameProtocol.RestartGame_Req oReq = new GameProtocol.RestartGame_Req();
				NetUtility.Send<GameProtocol.RestartGame_Req>(oReq, Singleton<GameMgr>.Instance.GetCurGameIDX, 1);
			}
		}
	}

	/// <summary>
	/// 单击禁止聊天的内容
	/// </summary>
	public void OnClickNotTalkingInSng()
	{
		if (bSNGGame)
		{
			// 同步弹出，以免赋值双触发
			UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8.0f, true, false, true);

			// The ban value follows the current speak status: true sends 1 and false sends 0.
			if (Singleton<GameMgr>.Instance.GetCurSpeekStatus)
			{
				GameProtocol.BuilderSetGlobalBan_Req oReq = new GameProtocol.BuilderSetGlobalBan_Req();
				oReq.ban = 1;		//  0. 禁言; 1.解除禁言
				NetUtility.Send<GameProtocol.BuilderSetGlobalBan_Req>(oReq, Singleton<GameMgr>.Instance.GetCurGameIDX, 1);
			}
			else
			{
				GameProtocol.BuilderSetGlobalBan_Req oReq = new GameProtocol.BuilderSetGlobalBan_Req();
				oReq.ban = 0;      //  0. 禁言; 1.解除禁言
				NetUtility.Send<GameProtocol.BuilderSetGlobalBan_Req>(oReq, Singleton<GameMgr>.Instance.GetCurGameIDX, 1);
			}
		}
	}

	/// <summary>
	/// 单击了黑名单
	/// </summary>
	public void OnClickBlackListInSngGame()
	{
		mBlacklist.SetActive(true);
		mRoomSetupWnd.gameObject.SetActive(false);
		mRoomInfo.SetActive(false);
		isOpenBlackList = true;
		CurretnChoose = 0;
		RushBlackList(true);
	}

	/// <summary>
	/// 在SNG模式下的黑名单
	/// </summary>
	void RushBalistInSng()
	{
		// 禁止聊天
		List<CfgDef.SNG_PlayerInfo> TalkInfo = Singleton<GameMgr>.Instance.GetTalkBlackList();

		// The SNG blacklist has only the chat group, built from GameMgr's player info, so the grid
		// starts with a single header.
		BanBtnItem oItem3 = CreateGameObject<BanBtnItem>(goPrefabBtn, "2btnTalk", true);
		oItem3.lbType.text = StringUtility.Localize(20000086, "禁止聊天") + "(" + TalkInfo.Count.ToString() + ")";
		oItem3.iType = 3;
		oItem3.isCheck = false;
		oItem3.RushBtn();
		lstGameoBject.Add(oItem3);
		for (int i = 0; i < TalkInfo.Count; ++i)
		{
			string strName = string.Format("2talkItem{0:D2}", i);
			BlackListItem oItem = CreateGameObject<BlackListItem>(goPrefabPlayer, strName, CurretnChoose == 3);
			oItem.SetInfoInSngGame(TalkInfo[i].m_id, TalkInfo[i].m_icon, TalkInfo[i].m_strName, 3);
			lstTalkItem.Add(oItem.gameObject);
		}

		GameObject mainScene = GameObject.Find("GameFramework");
		UIAnim ani = mainScene.GetComponent<UIAnim>();
		// With CurretnChoose at 0 only the single header is visible, so 1 is passed as the visible
		// count.
		int orginGO = 1;
		ani.UpdateNoneObj(orginGO, grAllPrefab, NoneInfo);
		grAllPrefab.Reposition();
	}


	#endregion


	/// <summary>
	/// Clears both open flags before the base close, so a reopen starts in the info view rather
	/// than the blacklist.
	/// </summary>
	public override void OnClose()
	{
		isOpened = false;
		isOpenBlackList = false;
		base.OnClose();
	}
}
