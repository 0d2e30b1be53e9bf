/*
 * Shows an in-game tournament record panel with three tabs: rank and base info, the reward table,
 * and the blind schedule. A slider picks the tab, and a player list can be switched to show only
 * the current table. RushPlayerList is the data hub: it derives the prize and chip totals from
 * config and the sign-in count, splits signed-in players into chip holders and eliminated players,
 * and builds lstShowDate and lstCurTablePlayer. It then calls FillBaseInfo, which fills the level
 * labels and restarts the countdowns through RushCurBlindLevelAndTime and RushNextLevelTime. The
 * reward and blind tabs are built lazily when first shown, and the flags bRewardInfoChange and
 * bChangeLookerList defer refreshes of hidden views until they are opened. Countdowns and the
 * 30-second refresh request run through Invoke, InvokeRepeating and CancelInvoke by method name,
 * so renaming those methods silently stops them.
 */
using UnityEngine;
using System.Collections.Generic;

public class SNGScore : MonoBehaviour
{
	/// <summary>
	/// Tracks which tab is showing; InitUI sets NONE so the first OnChooseBaseInfo call is not
	/// swallowed by its early return.
	/// </summary>
	enum SliderType
	{
		NONE,
		RankInfo,
		REWARDINFO,
		BlindInfo,
	}

	bool bInvertedOrder;
	/// <summary>
	/// Rebuilt by RushPlayerList: chip holders come first as new entries ranked 1..n by chips,
	/// followed by eliminated players in their stored rank order.
	/// </summary>
	List<CfgDef.SNG_PlayerInfo> lstShowDate = new List<CfgDef.SNG_PlayerInfo>();

	public UnityEngine.GameObject goScore;
	public UnityEngine.GameObject goReward;
	public UnityEngine.GameObject goBlind;


	public SNGPlayerLisyInGame lstPlayerItem;

	public SngCurTablePlayerList curTablePlayerInfo;

	public GameObject goGameBaseInfo;
	public GameObject goDownTable;
	public UITable tbHCenter;
	public UILabel lbDownTableList;
	public GameObject goCurTable;


	public UISprite spCurTableOpen;
	public UISprite spCurTableClose;
	public UISprite spTTableBg;

	/// <summary>
	/// Slider positions map to tabs: below fsdValue1 (0.333) is the rank tab, below fsdValue2
	/// (0.666) the reward tab, otherwise the blind tab.
	/// </summary>
	public UISlider sdTypeChoose;
	/// <summary>
	/// Cleared just before a programmatic snap of the slider, so the change callback that follows
	/// is ignored once and then re-armed.
	/// </summary>
	bool bChangeTypeChooseSlider = true;
	float fsdValue1 = 0.333f;
	float fsdValue2 = 0.666f;
	/// <summary>
	/// Value the slider snaps to when released inside the reward region.
	/// </summary>
	float fsdValueRewardInfo = 0.5f;
	/// <summary>
	/// Entry cost times sign-ins, set by RushPlayerList and split across rows by SetLstInfo.
	/// </summary>
	long lTotalReward = 0;
	/// <summary>
	/// Total chips in play, divided by the number of players still holding chips to get the average
	/// stack.
	/// </summary>
	long lTotalBet = 0;

	bool bGold = true;
	/// <summary>
	/// Row index in mList that ReSetPostion scrolls to: the current level, or the rest row during a
	/// break.
	/// </summary>
	int iNewPos = 0;
	public UILabel lbCurRank;
	public UILabel lbAverageBet;
	public UILabel lbAverAgeBB;
	public UILabel lbTotalReward;
	public UILabel lbNextChangeTime;
	public UILabel lbCurLevel;
	public UILabel lbCurLevelBlind;
	public UILabel lbNextLevel;
	public UILabel lbNextLevelBlind;
	public UILabel lbCurPlayerNum;
	public UILabel lbUpTime;
	public UILabel lbHalfTime;
	public UILabel lbNetLevelTips;
	public UILabel lbDelayLevel;
	public UILabel lbMaxNumber;
	Color cChoose = new Color32(83, 191, 226, 255);
	Color cNotChoose = new Color32(154, 154, 154, 191);
	Color cReward = new Color32(128, 155, 188, 255);
	Color cNormal = new Color32(230, 230, 230, 255);
	Color cSelf = new Color32(255, 220, 103, 255);

	SliderType curChoosType = SliderType.NONE;
	public UILabel lbTitleScore;
	public UILabel lbTitleReward;
	public UILabel lbTitleBlind;
	public UILabel lbBottomGameSet;
	public UILabel lbButtomScore;
	public GameObject goTipsLeft;
	public GameObject goTipsRight;
	//增加倒计时
	const string strCdTime = "00:00";
	/// <summary>
	/// Level length in seconds (m_Time minutes times 60); it stays 0 when FillBaseInfo finds no
	/// rise config.
	/// </summary>
	int iRaiseTime = -1;
	/// <summary>
	/// Break length in seconds, and below it the number of levels between breaks; both stay -1 when
	/// breaks are off, which RushNextLevelTime reads as no break.
	/// </summary>
	int iHalfTime = -1;
	int iHalfLevel = -1;
	/// <summary>
	/// Server-time deadline in seconds for the current level, or for the current break while paused
	/// or on break.
	/// </summary>
	int iCurLevelEndTime = -1;
	/// <summary>
	/// Server-time deadline for the next break, polled by RushHalfTime.
	/// </summary>
	int iEndHalfTime = -1;

	//当前玩家总数
	int iCurRoleNum = -1;

	/// <summary>
	/// Full span to the next break; RushHalfTime clamps to it so the display never shows more than
	/// the whole interval.
	/// </summary>
	int iTotalToHalfTime = -1;

	//////////////////////////////////////////////////////////
	///天天挑战赛中的奖励结构
	public UITable tbTitle;			//title描述名称
	public UITable tbTitle2;
	public UITable tbItem;			//奖励列表描述名称
	public GameObject NoneInfo;	//占位
	public GameObject goRewardItem;
	/// <summary>
	/// Lazy-build flags: the player list, reward table, blind schedule and current-table list are
	/// each filled on first display after InitUI resets them.
	/// </summary>
	bool bHavePlayerListInfo = false;
	bool bHaveRewardInfo = false;
	/// <summary>
	/// Set when reward data changes while the reward tab is hidden; OnChooseRewardInfo rebuilds the
	/// table on the next show.
	/// </summary>
	bool bRewardInfoChange = false;
	bool bHaveUpBlindInfo = false;
	bool bHaveSelfListInfo = false;

	/// <summary>
	/// Set when table-player data changes while the current-table list is hidden; the next view
	/// that shows it calls RushInfo again and clears the flag.
	/// </summary>
	bool bChangeLookerList = false;
	public UILabel lbRewardNum;
	public UILabel lbGameNum;
	public UISprite spRewardType;
	public UILabel lbTotalRewardNum;

	/// <summary>
	/// Reward rows cloned from goRewardItem by SetLstInfo and destroyed at the start of each
	/// rebuild.
	/// </summary>
	List<GameObject> lstGo = new List<GameObject>();

	public UIUpBlindItem goItem;
	public UIGrid grItem;
	public UIUpBlindItem goRest;

	///////////////////////////
	//当前级别颜色更改
	Color cBefore = new Color32(130, 130, 130, 255); //灰色
	Color cCur = new Color32(226, 196, 93, 255);//黄色
	Color cAfter = new Color32(215, 215, 215, 255);//浅灰色

	Color cAfterIDX = new Color32(86, 180, 209, 255);//浅蓝色
	/// <summary>
	/// Blind rows and rest rows in display order, destroyed and rebuilt by InitBlindInfo.
	/// </summary>
	List<GameObject> mList = new List<GameObject>();

	//本类中尽量不使用Update函数
	public UIScrollBar sbBlind;

	public UILabel lbblindDelayLevel;
	public UITable tbblindDelay;
	public UIPanel blindPanel;
	/// <summary>
	/// True while the player-list side is shown rather than game settings; OnClickGameSet and
	/// OnClickPlayerList each act only from the opposite state.
	/// </summary>
	bool bChekPlayerList = false;
	public GameObject goDelayTips;
	bool bCurTableList = false;

	/// <summary>
	/// Resets every lazy flag, then builds the data and the visible lists for the chosen layout;
	/// bScreenH selects between two layouts with different visibility rules.
	/// </summary>
	public void InitUI(bool bScreenH)
	{
		bScreenHItem = bScreenH;
		curChoosType = SliderType.NONE;
		bHaveUpBlindInfo = false;
		bHaveRewardInfo = false;
		bHavePlayerListInfo = false;

		//增加下方桌子列表信息
		bHaveSelfListInfo = false;

		bCurTableList = false;
		bChangeLookerList = false;

		// Runs before RushPlayerList so curChoosType is already RankInfo; RushPlayerList then
		// marks the reward table dirty instead of building it.
		OnChooseBaseInfo();
		// bRusn defaults to false here, so only the data and labels are refreshed; the list
		// widgets are filled explicitly below.
		RushPlayerList(bScreenH);
		if (!bScreenH)
		{
			SetCurTableBtnStatus();
			SetShowCurTableInfo();

			lstPlayerItem.RushInfo(lstShowDate);
			bHavePlayerListInfo = true;


			//显示小桌子信息
			UIGame tmp = UIFormManager.GetForm<UIGame>();
			if (tmp)
			{
				if (tmp.bOpenCurTableInRecordView)
				{
					// bCurTableList was just reset to false, so this toggle turns the table view
					// on to match the preference stored on UIGame.
					OnClickSelfTableBtn();
				}
			}

		}
		// Cancelling first keeps repeated InitUI calls from stacking timers; the first refresh
		// request goes out after 30 seconds, then every 30 seconds.
		CancelInvoke("SeqRushPlayerList");
		InvokeRepeating("SeqRushPlayerList", 30, 30);

		if (bScreenH)
		{
			// Set true so that OnClickGameSet, which acts only from the list state, runs its body
			// and shows the game-info view.
			bChekPlayerList = true;
			// Cleared again so OnClickPlayerList fills lstPlayerItem the first time the list is
			// opened in this layout.
			bHavePlayerListInfo = false;
			OnClickGameSet();

			//显示小桌子信息
			UIGame tmp = UIFormManager.GetForm<UIGame>();
			if (tmp)
			{
				if (tmp.bOpenCurTableInRecordView)
				{
					// OnClickGameSet left bChekPlayerList false, so this switches to the full
					// player list and fills it; the toggle after it then swaps in the table list.
					OnClickPlayerList();
					OnClickSelfTableBtn();
				}
			}
		}

		RushDownTableInfo();

		// If this fires OnChooseInfoType, the call lands on OnChooseBaseInfo, which returns at
		// once because the rank tab is already current.
		sdTypeChoose.value = 0;
	}

	/// <summary>
	/// Example: ranked 3rd with 7 players holding chips and 9 on the sign-in list gives rank "3/7"
	/// and players "7/9"; an eliminated player or an unknown rank (-1) shows "-".
	/// </summary>
	void FillBaseInfo(int iMainRank, int iRoleNum, int iTotalNum, bool bLost)
	{
		if (bLost)
		{
			lbCurRank.text = "-";
		}
		else
		{
			if (iMainRank == -1)
			{
				lbCurRank.text = "-";
			}
			else
			{
				lbCurRank.text = iMainRank.ToString() + "/" + iCurRoleNum.ToString(); ;
			}
		}

		lbCurPlayerNum.text = iCurRoleNum.ToString() + "/" + iTotalNum.ToString();

		// Integer division. iCurRoleNum comes from RushPlayerList, so if nobody holds chips the
		// average is shown as 0. It is the field value, not the iRoleNum parameter, that is used here
		// and in the rank text.
		long lAverageBet = iCurRoleNum != 0 ? lTotalBet / iCurRoleNum : 0;
		lbAverageBet.text = StringUtility.ToCurrency(lAverageBet);

		if (GameMgr.Instance.GetCurGameOptions.late_register_level <= 0)
		{
			lbDelayLevel.text = string.Empty;
			lbMaxNumber.text = string.Empty;
		}
		else
		{
			lbDelayLevel.text = string.Format(StringUtility.Localize(21000152, "延时报名：前{0}个级别"), GameMgr.Instance.GetCurGameOptions.late_register_level);
			lbMaxNumber.text = string.Format(StringUtility.Localize(21000150, "人数上限{0}人"), GameMgr.Instance.GetCurGameOptions.player_max);
		}
		// Reset before the lookup so a missing rise config, or is_break being false, leaves both
		// break fields at -1; for example m_Time 5 gives iRaiseTime 300.
		iHalfTime = -1;
		iHalfLevel = -1;
		iRaiseTime = 0;
		CfgDef.CFG_SNGRise infoRise = Singleton<ConfSNGRise>.Instance.GetRiseDisByID(GameMgr.Instance.GetCurGameOptions.level_time_id);
		if (infoRise != null)
		{
			iRaiseTime = infoRise.m_Time * 60;
			if (GameMgr.Instance.GetCurGameOptions.is_break)
			{
				iHalfTime = infoRise.m_halfTime * 60;
				iHalfLevel = infoRise.m_Total;
			}
			lbUpTime.text = infoRise.m_Time.ToString();
		}
		else
		{
			lbUpTime.text = string.Empty;
		}

		// Must come after the timer fields are set, because with its default argument it calls
		// RushNextLevelTime, which reads them.
		RushCurBlindLevelAndTime();

		bGold = true;
		if (!bGold)
		{
			spRewardType.spriteName = "integral";
		}
		else
		{
			spRewardType.spriteName = "gold";
		}
	}

	/// <summary>
	/// Ticks once per second from RushNextLevelTime's InvokeRepeating. Example: 125 seconds left
	/// shows "02:05". Once the deadline passes it shows "-" and cancels its own repeat.
	/// </summary>
	public void RushHalfTime()
	{
		if (iEndHalfTime > ServerTime.Instance.CurServerTime)
		{
			int iSecondRemove = iEndHalfTime - ServerTime.Instance.CurServerTime;

			//重新赋值
			if (iSecondRemove > iTotalToHalfTime)
			{
				// Keeps the display within the full span when the local server clock lags the
				// deadline base.
				iSecondRemove = iTotalToHalfTime;
			}

			int iMin = iSecondRemove / 60;
			int iSecon = iSecondRemove % 60;
			lbHalfTime.text = string.Format("{0:D2}:{1:D2}", iMin, iSecon);
		}
		else
		{
			lbHalfTime.text = "-";
			CancelInvoke("RushHalfTime");
		}
	}

	//告诫:时间定时器必须有统一标准，修改只会更加产生更多的bug
	public void NextUpTime()
	{
		int iSecondRemove = (iCurLevelEndTime - ServerTime.Instance.CurServerTime);
		if (iSecondRemove > 0)
		{
			//重新赋值
			if (iSecondRemove > iRaiseTime)
			{
				iSecondRemove = iRaiseTime;
			}

			int iMin = iSecondRemove / 60;
			int iSecon = iSecondRemove % 60;
			lbNextChangeTime.text = string.Format("{0:D2}:{1:D2}", iMin, iSecon);
		}
		else
		{
			lbNextChangeTime.text = "-";
			CancelInvoke("NextUpTime");
		}
	}

	/// <summary>
	/// Builds the reward tab from award_type. The early returns for missing config skip the table
	/// repositioning at the end and leave the old rows in place.
	/// </summary>
	void FillRewarbList()
	{
		goRewardItem.SetActive(false);
		GameProtocol.GameOptions_Match matchOptions = GameMgr.Instance.GetCurGameOptions;
		if (matchOptions == null)
		{
			return;
		}

		lbGameNum.text = string.Format(StringUtility.Localize(21000133, "参赛人数: [00ccff]{0}[-]人"), GameMgr.Instance.GetCurSignInNum);
		lbTotalRewardNum.text = StringUtility.ToCurrency(lTotalReward);
		if (GameMgr.Instance.GetCurGameOptions.award_type == GameProtocol.GameAwardType.GWT_NORMAL)
		{
			List<CfgDef.CFG_SNGBonus> cfgBonuse = Singleton<ConfSNGBonus>.Instance.GetRewardByPlayerNum(GameMgr.Instance.GetCurSignInNum);
			if (cfgBonuse == null || cfgBonuse.Count == 0)
			{
				return;
			}

			// The last payout row's m_RankNum is the number of paid places. Example: 9 sign-ins
			// with 3 paid gives RoundToInt(300f/9) = 33, so the label reads 3 players and 33%.
			int iRankNumber = cfgBonuse[cfgBonuse.Count - 1].m_RankNum;
			lbRewardNum.text = string.Format(StringUtility.Localize(21000176, "奖励圈: {0}人({1})%"), iRankNumber, Mathf.RoundToInt(iRankNumber * 100f / GameMgr.Instance.GetCurSignInNum));
			SetLstInfo(cfgBonuse, matchOptions.award);
		}
		else
		{
			int iRank = -1;

			if (GameMgr.Instance.GetCurGameOptions.award_type == GameProtocol.GameAwardType.GWT_FIXED_RATE)
			{
				// award_param is a percentage of sign-ins, rounded up: 15 with 20 sign-ins gives
				// 3.0 → 3, and with 21 gives 3.15 → 4; config then adjusts the count.
				iRank = Mathf.CeilToInt(GameMgr.Instance.GetCurGameOptions.award_param * GameMgr.Instance.GetCurSignInNum * 1f / 100);
				iRank = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(GameMgr.Instance.GetCurSignInNum, iRank, false);
				lbRewardNum.text = string.Format(StringUtility.Localize(21000178, "奖励圈: 前{0}%({1}人)"), GameMgr.Instance.GetCurGameOptions.award_param, iRank);
			}
			else
			{
				iRank = GameMgr.Instance.GetCurGameOptions.award_param;
				bool bAdd1 = false;
				// Once play has started and late registration is closed (level past
				// late_register_level or the field full), or was never offered, a fixed place
				// count larger than the sign-in count shrinks to the sign-ins and is adjusted
				// through config with the true flag.
				if (GameMgr.Instance.GetCurGameStatus >= GameProtocol.GameStatus_Match.GSM_IN_PLAY)
				{
					if (GameMgr.Instance.GetCurGameOptions.late_register_level > 0)
					{
						if (GameMgr.Instance.GetCurLevel > GameMgr.Instance.GetCurGameOptions.late_register_level
								|| GameMgr.Instance.GetCurSignInNum >= GameMgr.Instance.GetCurGameOptions.player_max)
						{
							if (GameMgr.Instance.GetCurSignInNum < iRank)
							{
								iRank = GameMgr.Instance.GetCurSignInNum;
								bAdd1 = true;
							}
						}
					}
					else
					{
						if (GameMgr.Instance.GetCurSignInNum < iRank)
						{
							iRank = GameMgr.Instance.GetCurSignInNum;
							bAdd1 = true;
						}
					}
				}

				if (bAdd1)
				{
					iRank = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(GameMgr.Instance.GetCurSignInNum, iRank, true);
				}

				lbRewardNum.text = string.Format(StringUtility.Localize(21000177, "奖励圈: 固定{0}人"), iRank);
			}

			List<CfgDef.CFG_SNGBonus> cfgBonus = Singleton<ConfSNGBonus>.Instance.GetRewardByRewardNum(iRank);
			if (cfgBonus == null || cfgBonus.Count == 0)
			{
				return;
			}
			SetLstInfo(cfgBonus, matchOptions.award);
		}

		tbTitle.Reposition();
		tbTitle2.Reposition();
	}

	/// <summary>
	/// Clones one row per payout config under tbItem. Each row covers ranks from the previous row's
	/// m_RankNum+1 up to its own, so m_RankNum values 1, 2, 5 give ranges 1, 2 and 3–5. Custom
	/// award text is taken by index and left empty past the end of lstCustomDis.
	/// </summary>
	void SetLstInfo(List<CfgDef.CFG_SNGBonus> lstCfg, List<string> lstCustomDis)
	{
		foreach (var go in lstGo)
		{
			if (go != null)
			{
				go.SetActive(false);
				Destroy(go);
			}
		}
		lstGo.Clear();

		//增加数据到列表中
		goRewardItem.SetActive(false);
		int iStartRank = lstCfg[0].m_RankNum;
		long lTotalUserReward = 0;
		for (int i = 0; i < lstCfg.Count; i++)
		{
			GameObject goCur = GameObject.Instantiate(goRewardItem) as GameObject;
			goCur.transform.parent = tbItem.transform;
			goCur.transform.localPosition = Vector3.zero;
			goCur.transform.localRotation = Quaternion.identity;
			goCur.transform.localScale = Vector3.one;
			goCur.SetActive(true);
			// Zero-padded so that name order matches index order, for example ReItem0002 before
			// ReItem0010.
			goCur.name = string.Format("ReItem{0:D4}", i);

			SNGRewardInGameItem item = goCur.GetComponent<SNGRewardInGameItem>();
			if (item != null)
			{
				string strDis = string.Empty;
				if (i < lstCustomDis.Count)
				{
					strDis = lstCustomDis[i];
				}
				// SetInfo returns the amount it gave this row; the sum is compared with
				// lTotalReward below.
				lTotalUserReward += item.SetInfo(lstCfg[i], strDis, iStartRank, i, lTotalReward, bGold);
				iStartRank = (lstCfg[i].m_RankNum + 1);
			}

			lstGo.Add(goCur);
		}

		// With two or more rows, a rounding shortfall is passed to the first row. Example: total
		// 1000 with rows summing to 990 calls ResetReward with 10.
		if (lstGo.Count > 1)
		{
			if ((lTotalReward - lTotalUserReward) > 0)
			{
				SNGRewardInGameItem item = lstGo[0].GetComponent<SNGRewardInGameItem>();
				if (item != null)
				{
					item.ResetReward(lstCfg[0], lTotalReward, (lTotalReward - lTotalUserReward));
				}
			}
		}
		ReSetFilling();
	}

	//重新设置一下尺寸
	public void ReSetFilling()
	{
		tbItem.Reposition();
		float fTotalHeigh = 0;
		foreach (var go in lstGo)
		{
			SNGRewardInGameItem tmp = go.GetComponent<SNGRewardInGameItem>();
			if (tmp != null)
			{
				fTotalHeigh += tmp.GetItemHeight();
			}
		}

		GameObject goUIRoot = GameObject.Find("GameFramework");
		UIAnim ta = goUIRoot.GetComponent<UIAnim>();
		ta.UpdateNoneObj1(fTotalHeigh, tbItem.transform.parent.gameObject.GetComponent<UIPanel>().baseClipRegion, NoneInfo, 0);
	}

	/// <summary>
	/// Slider change handler. Example: 0.5 is at least 0.333 but below 0.666, so it opens the
	/// reward tab; a swallowed callback only re-arms the flag.
	/// </summary>
	public void OnChooseInfoType()
	{
		if (!bChangeTypeChooseSlider)
		{
			bChangeTypeChooseSlider = true;
			return;
		}

		if (sdTypeChoose.value < fsdValue1)
		{
			OnChooseBaseInfo();
		}
		else if (sdTypeChoose.value < fsdValue2)
		{
			OnChooseRewardInfo();
		}
		else
		{
			OnChooseBlindInfo();
		}
	}

	/// <summary>
	/// Each tab method returns early when its tab is already current. This one also pushes pending
	/// table-list changes when the current-table view is on in the non-bScreenH layout.
	/// </summary>
	public void OnChooseBaseInfo()
	{
		if (curChoosType == SliderType.RankInfo)
		{
			return;
		}
		goScore.SetActive(true);
		goBlind.SetActive(false);
		goReward.SetActive(false);
		curChoosType = SliderType.RankInfo;

		lbTitleScore.color = cChoose;
		lbTitleReward.color = cNotChoose;
		lbTitleBlind.color = cNotChoose;

		lbTitleScore.effectStyle = UILabel.Effect.Outline8;
		lbTitleReward.effectStyle = UILabel.Effect.None;
		lbTitleBlind.effectStyle = UILabel.Effect.None;
		if (!bScreenHItem)
		{
			if (bCurTableList)
			{
				if (bHaveSelfListInfo && bChangeLookerList)
				{
					bChangeLookerList = false;
					curTablePlayerInfo.RushInfo(lstCurTablePlayer, lstShowDate);
				}
			}
		}
	}

	public void OnChooseRewardInfo()
	{
		if (curChoosType == SliderType.REWARDINFO)
		{
			return;
		}
		goScore.SetActive(false);
		goBlind.SetActive(false);
		goReward.SetActive(true);
		curChoosType = SliderType.REWARDINFO;

		lbTitleScore.color = cNotChoose;
		lbTitleReward.color = cChoose;
		lbTitleBlind.color = cNotChoose;

		lbTitleScore.effectStyle = UILabel.Effect.None;
		lbTitleReward.effectStyle = UILabel.Effect.Outline8;
		lbTitleBlind.effectStyle = UILabel.Effect.None;
		// First show builds the table; later shows rebuild only if RushPlayerList or
		// RushRewardTable marked it dirty while it was hidden.
		if (!bHaveRewardInfo)
		{
			FillRewarbList();
			bHaveRewardInfo = true;
			bRewardInfoChange = false;
		}
		else if (bRewardInfoChange == true)
		{
			bRewardInfoChange = false;
			FillRewarbList();
		}
	}

	public void OnChooseBlindInfo()
	{
		if (curChoosType == SliderType.BlindInfo)
		{
			return;
		}
		goScore.SetActive(false);
		goBlind.SetActive(true);
		goReward.SetActive(false);
		curChoosType = SliderType.BlindInfo;

		lbTitleScore.color = cNotChoose;
		lbTitleReward.color = cNotChoose;
		lbTitleBlind.color = cChoose;

		lbTitleScore.effectStyle = UILabel.Effect.None;
		lbTitleReward.effectStyle = UILabel.Effect.None;
		lbTitleBlind.effectStyle = UILabel.Effect.Outline8;
		// bHaveUpBlindInfo is reset only in InitUI in this class, so the schedule is built once
		// per InitUI.
		if (!bHaveUpBlindInfo)
		{
			InitBlindInfo(
				GameMgr.Instance.GetCurGameOptions.blind_change_id,
				GameMgr.Instance.GetCurGameOptions.is_break,
				GameMgr.Instance.GetCurGameOptions.level_time_id);
			bHaveUpBlindInfo = true;
		}
	}
	void ResetGameTypeSlideerToZero()
	{
		bChangeTypeChooseSlider = false;
		sdTypeChoose.value = 0;
	}

	void ResetGameTypeSlideerToRewardInfo()
	{
		bChangeTypeChooseSlider = false;
		sdTypeChoose.value = fsdValueRewardInfo;
	}

	void ResetGameTypeSlideerToOne()
	{
		bChangeTypeChooseSlider = false;
		sdTypeChoose.value = 1;
	}

	/// <summary>
	/// On release, schedules a snap after 0.05 s to 0, the reward position or 1, based on the
	/// region. A value of exactly 0 or 1 needs no snap, and the snap's own change callback is
	/// swallowed because the tab was already chosen while dragging.
	/// </summary>
	public void OnEndTypeChoose()
	{

		if (sdTypeChoose.value == 0)
		{
			return;
		}

		if (sdTypeChoose.value < fsdValue1)
		{
			Invoke("ResetGameTypeSlideerToZero", 0.05f);
		}
		else if (sdTypeChoose.value < fsdValue2)
		{
			Invoke("ResetGameTypeSlideerToRewardInfo", 0.05f);
		}
		else if (sdTypeChoose.value < 1f)
		{
			Invoke("ResetGameTypeSlideerToOne", 0.05f);
		}
	}

	//初始化盲注信息
	public void InitBlindInfo(int iType, bool bBreak, int iBlindRiseTimeIDX)
	{
		// Both are templates kept hidden; only their clones are shown.
		goItem.gameObject.SetActive(false);		//涨盲描述信息
		goRest.gameObject.SetActive(false);		//休息的信息

		//终止报名级别的信息活动赛
		if (GameMgr.Instance.GetCurGameOptions.late_register_level > 0)
		{
			// With late registration, the tips header appears and the panel's clip height changes
			// to 474 in the bScreenH layout or 970 in the other, with a 26-unit offset.
			goDelayTips.SetActive(true);
			lbblindDelayLevel.text = string.Format(StringUtility.Localize(21000154, "终止报名级别：第{0}级别"), GameMgr.Instance.GetCurGameOptions.late_register_level + 1);
			tbblindDelay.Reposition();
			if (bScreenHItem)
			{
				blindPanel.baseClipRegion = new Vector4(blindPanel.baseClipRegion.x, blindPanel.baseClipRegion.y, blindPanel.baseClipRegion.z, 474);
				blindPanel.clipOffset = new Vector2(0, 26);
			}
			else
			{
				blindPanel.baseClipRegion = new Vector4(blindPanel.baseClipRegion.x, blindPanel.baseClipRegion.y, blindPanel.baseClipRegion.z, 970);
				blindPanel.clipOffset = new Vector2(0, 26);
			}
		}
		else
		{
			goDelayTips.SetActive(false);
		}

		foreach (var go in mList)
		{
			go.SetActive(false);
			Destroy(go);
		}
		mList.Clear();

		//当前盲注
		List<CfgDef.CFG_SNGBlind> lstBlind = Singleton<ConfSNGBlind>.Instance.GetUpBlingListByIdx(iType, GameMgr.Instance.GetCurLevel);
		// An empty list or a missing rise config leaves mList empty after the destroy loop above,
		// so the grid shows no rows.
		if (lstBlind == null || lstBlind.Count == 0)
		{
			return;
		}

		CfgDef.CFG_SNGRise cfgRise = Singleton<ConfSNGRise>.Instance.GetRiseDisByID(iBlindRiseTimeIDX);
		if (cfgRise == null)
		{
			return;
		}
		// This local shadows the field of the same name, so the field is left untouched and breaks
		// here depend only on the bBreak argument.
		int iHalfLevel = -1;
		if (bBreak)
		{
			iHalfLevel = cfgRise.m_Total;
		}

		int iIndex = 0;
		int iAddLevel = cfgRise.m_AddLevel;
		int iAddNum = cfgRise.m_AddNum;

		int iAddNumInit = cfgRise.m_InitDelayTime;
		iNewPos = 0;
		foreach (CfgDef.CFG_SNGBlind cfgBlind in lstBlind)
		{
			iIndex++;
			GameObject goCur = GameObject.Instantiate(goItem.gameObject) as GameObject;
			goCur.transform.parent = grItem.transform;
			goCur.transform.localPosition = Vector3.zero;
			goCur.transform.localRotation = Quaternion.identity;
			goCur.transform.localScale = Vector3.one;
			// The level is zero-padded to eight digits so that name order matches level order.
			goCur.name = string.Format("{0:D8}", cfgBlind.m_Level);
			goCur.SetActive(true);

			UIUpBlindItem item = goCur.GetComponent<UIUpBlindItem>();
			if (item)
			{
				item.lbLevel.text = cfgBlind.m_Level.ToString();
				// Small blind is half the big blind by integer division: m_BB 25 shows 12/25.
				item.lbBlind.text = StringUtility.ToCurrency(cfgBlind.m_BB / 2) + "/" + StringUtility.ToCurrency(cfgBlind.m_BB);
				item.lbAnte.text = cfgBlind.m_ANTE > 0 ? StringUtility.ToCurrency(cfgBlind.m_ANTE) : "-";
				item.lbTime.text = cfgRise.m_Time + StringUtility.Localize(20000059, "分钟");

				// Earlier levels are grey; the current level is yellow with its marker unless the
				// match is on a break, where the marker moves to the rest row below; later levels
				// are pale, with the level number in blue.
				if (cfgBlind.m_Level < GameMgr.Instance.GetCurLevel)
				{
					if (item.goCurLevel)
					{
						item.goCurLevel.SetActive(false);
					}
					item.lbLevel.color = cBefore;
					item.lbBlind.color = cBefore;
					item.lbAnte.color = cBefore;
					item.lbTime.color = cBefore;
				}
				else if (cfgBlind.m_Level == GameMgr.Instance.GetCurLevel)
				{
					if (GameMgr.Instance.GetCurGameStatus != GameProtocol.GameStatus_Match.GSM_BREAK)
					{
						if (item.goCurLevel)
						{
							item.goCurLevel.SetActive(true);
						}
						item.lbLevel.color = cCur;
						item.lbBlind.color = cCur;
						item.lbAnte.color = cCur;
						item.lbTime.color = cCur;
						iNewPos = iIndex - 1;
					}
					else
					{
						item.lbLevel.color = cBefore;
						item.lbBlind.color = cBefore;
						item.lbAnte.color = cBefore;
						item.lbTime.color = cBefore;
						if (item.goCurLevel)
						{
							item.goCurLevel.SetActive(false);
						}
					}
				}
				else
				{
					if (item.goCurLevel)
					{
						item.goCurLevel.SetActive(false);
					}
					item.lbLevel.color = cAfterIDX;
					item.lbBlind.color = cAfter;
					item.lbAnte.color = cAfter;
					item.lbTime.color = cAfter;
				}

				// The first row shows the initial add count if it is above zero. After that, every
				// iAddLevel-th row shows "+iAddNum" and the rest show a dot. Example: with
				// iAddLevel 3, rows 4, 7 and 10 get "+n".
				if (iIndex == 1)
				{
					if (iAddNumInit > 0)
					{
						item.goAddTime.SetActive(true);
						item.lbAddTime.text = string.Format(StringUtility.Localize(21000147, "{0}次"), iAddNumInit);
					}
					else
					{
						item.goAddTime.SetActive(false);
					}
				}
				else if ((iIndex - 1) % iAddLevel == 0)
				{
					item.goAddTime.SetActive(true);
					item.lbAddTime.text = "+" + iAddNum;
				}
				else
				{
					item.goAddTime.SetActive(true);
					item.lbAddTime.text = "·";
				}

				// The row for level late_register_level+1 carries the marker for the level at
				// which registration ends.
				if (item.goDelaySignIn)
				{
					if (GameMgr.Instance.GetCurGameOptions.late_register_level <= 0)
					{
						item.goDelaySignIn.SetActive(false);
					}
					else if (GameMgr.Instance.GetCurGameOptions.late_register_level + 1 == cfgBlind.m_Level)
					{
						item.goDelaySignIn.SetActive(true);
					}
					else
					{
						item.goDelaySignIn.SetActive(false);
					}
				}
			}
			mList.Add(goCur);

			// A rest row follows every iHalfLevel-th blind row except the last. Example: with
			// iHalfLevel 4 and 10 rows, rests follow rows 4 and 8 and are named rest1 and rest2.
			if (iHalfLevel > 0)
			{
				if (iIndex != lstBlind.Count)
				{
					//正好整除每个级别一休息
					if (iIndex % iHalfLevel == 0)
					{
						GameObject goRestCur = GameObject.Instantiate(goRest.gameObject) as GameObject;
						goRestCur.transform.parent = grItem.transform;
						goRestCur.transform.localPosition = Vector3.zero;
						goRestCur.transform.localRotation = Quaternion.identity;
						goRestCur.transform.localScale = Vector3.one;
						goRestCur.name = "rest" + (iIndex / iHalfLevel);
						goRestCur.SetActive(true);

						UIUpBlindItem restItem = goRestCur.GetComponent<UIUpBlindItem>();
						if (restItem)
						{
							restItem.lbTime.text = cfgRise.m_halfTime + StringUtility.Localize(20000059, "分钟");
							// During a break, the rest row right after the current level is
							// highlighted and becomes the scroll target.
							if (cfgBlind.m_Level == GameMgr.Instance.GetCurLevel
								&& GameMgr.Instance.GetCurGameStatus == GameProtocol.GameStatus_Match.GSM_BREAK)
							{
								if (restItem.goCurLevel)
								{
									restItem.goCurLevel.SetActive(true);
								}
								restItem.lbLevel.color = cCur;
								restItem.lbBlind.color = cCur;
								restItem.lbAnte.color = cCur;
								restItem.lbTime.color = cCur;
								iNewPos = iIndex;
							}
							else if (restItem.goCurLevel)
							{
								restItem.goCurLevel.SetActive(false);
							}
						}
						mList.Add(goRestCur);
					}
				}
			}
		}
		//让排序后在更新位置
		grItem.Reposition();
		// Delayed by 0.05 s so the scroll is applied after the grid has laid out its children.
		Invoke("ReSetPostion", 0.05f);
	}


	/// <summary>
	/// Scrolls proportionally: iNewPos 5 of 20 rows gives a value of 0.25. With no rows, the
	/// scrollbar is left as it is.
	/// </summary>
	public void ReSetPostion()
	{
		if (mList.Count != 0)
		{
			sbBlind.value = iNewPos * 1f / mList.Count;
		}
	}
	/// <summary>
	/// 设置比赛信息
	/// </summary>
	public void OnClickGameSet()
	{
		if (bChekPlayerList)
		{
			bChekPlayerList = false;
			lstPlayerItem.gameObject.SetActive(false);
			goGameBaseInfo.SetActive(true);

			curTablePlayerInfo.gameObject.SetActive(false);
			goCurTable.SetActive(false);
			lbBottomGameSet.color = cChoose;
			lbButtomScore.color = cNotChoose;
			lbBottomGameSet.effectStyle = UILabel.Effect.Outline8;
			lbButtomScore.effectStyle = UILabel.Effect.None;
			goTipsLeft.SetActive(true);
			goTipsRight.SetActive(false);
		}
	}
	/// <summary>
	/// 显示当前的玩家列表
	/// </summary>
	public void OnClickPlayerList()
	{
		if (!bChekPlayerList)
		{
			bChekPlayerList = true;

			//增加小桌子功能
			goCurTable.SetActive(true);

			if (bCurTableList)
			{
				lstPlayerItem.gameObject.SetActive(false);
				goGameBaseInfo.SetActive(false);
				curTablePlayerInfo.gameObject.SetActive(true);

				if (!bHaveSelfListInfo)
				{
					//先弄出筹码在排序，因为没有存储过数据
					bHaveSelfListInfo = true;
					curTablePlayerInfo.RushInfo(lstCurTablePlayer, lstShowDate);
					bChangeLookerList = false;
				}
				else if (bChangeLookerList == true)
				{
					curTablePlayerInfo.RushInfo(lstCurTablePlayer, lstShowDate);
					bChangeLookerList = false;
				}
			}
			else
			{
				lstPlayerItem.gameObject.SetActive(true);
				goGameBaseInfo.SetActive(false);
				curTablePlayerInfo.gameObject.SetActive(false);
				if (!bHavePlayerListInfo)
				{
					bHavePlayerListInfo = true;
					lstPlayerItem.RushInfo(lstShowDate);
				}
			}



			SetCurTableBtnStatus();

			lbBottomGameSet.color = cNotChoose;
			lbButtomScore.color = cChoose;
			lbBottomGameSet.effectStyle = UILabel.Effect.None;
			lbButtomScore.effectStyle = UILabel.Effect.Outline8;
			goTipsLeft.SetActive(false);
			goTipsRight.SetActive(true);

		}

	}

	/// <summary>
	/// Cancels all three countdown timers, then restarts the ones that fit the match status; labels
	/// keep the defaults set here when no countdown is computed.
	/// </summary>
	public void RushNextLevelTime()
	{
		lbNextChangeTime.text = strCdTime;
		lbHalfTime.text = StringUtility.Localize(21000141, "无休息");
		CancelInvoke("NextUpTime");
		CancelInvoke("RushHalfTime");
		CancelInvoke("RushHalfTimeOnHalf");

		if (GameMgr.Instance.GetCurProcessInfo.match_status == GameProtocol.GameStatus_Match.GSM_IN_PLAY)
		{
			lbNetLevelTips.text = StringUtility.Localize(21000094, "下次涨盲时间");
			if (iHalfLevel != -1 && iHalfTime != -1)
			{
				//需要计算下一个休息时间
				int CurOnlyLevel = 1;
				// Counts the levels left until the break, including the current one. Example:
				// iHalfLevel 4 at level 6 gives 6%4=2, so 4-2+1=3 levels; at level 8 the remainder
				// is 0, so 1.
				if (GameMgr.Instance.GetCurLevel % iHalfLevel != 0)
				{
					CurOnlyLevel = iHalfLevel - GameMgr.Instance.GetCurLevel % iHalfLevel + 1;
				}

				// The break deadline is the current level's start plus that many level lengths;
				// timers start only for deadlines still in the future.
				iEndHalfTime = GameMgr.Instance.GetCurProcessInfo.cur_level_t + CurOnlyLevel * iRaiseTime;
				iTotalToHalfTime = CurOnlyLevel * iRaiseTime;
				if (iEndHalfTime > ServerTime.Instance.CurServerTime)
				{
					RushHalfTime();//马上刷新一次
					InvokeRepeating("RushHalfTime", 1f, 1f);//1s刷新一次
				}
			}

			//设置级别刷新信息
			iCurLevelEndTime = GameMgr.Instance.GetCurProcessInfo.cur_level_t + iRaiseTime;
			int iSecondRemove = iCurLevelEndTime - ServerTime.Instance.CurServerTime;
			if (iSecondRemove > 0)
			{
				NextUpTime();//马上刷新一次
				InvokeRepeating("NextUpTime", 1f, 1f);//1s刷新一次
			}
		}
		else if (GameMgr.Instance.GetCurProcessInfo.match_status == GameProtocol.GameStatus_Match.GSM_PAUSE_CREATOR
			|| GameMgr.Instance.GetCurProcessInfo.match_status == GameProtocol.GameStatus_Match.GSM_PAUSE_GM)
		{
			// While paused with iLevelStartTime set, the remaining times are computed once from it
			// with no repeating timer. Example: iRaiseTime 300 minus 120 shows "03:00".
			if (GameMgr.Instance.iLevelStartTime != -1)
			{
				lbNetLevelTips.text = StringUtility.Localize(21000094, "下次涨盲时间");
				int iTTT = 0;
				if (iHalfLevel != -1 && iHalfTime != -1)
				{
					int CurOnlyLevel = 1;
					if (GameMgr.Instance.GetCurLevel % iHalfLevel != 0)
					{
						CurOnlyLevel = iHalfLevel - GameMgr.Instance.GetCurLevel % iHalfLevel + 1;
					}

					iTTT = CurOnlyLevel * iRaiseTime - GameMgr.Instance.iLevelStartTime;
					if (iTTT > 0)
					{
						int iMin = iTTT / 60;
						int iSecon = iTTT % 60;
						lbHalfTime.text = string.Format("{0:D2}:{1:D2}", iMin, iSecon);
					}
				}
				iTTT = iRaiseTime - GameMgr.Instance.iLevelStartTime;
				if (iTTT > 0)
				{
					int iMin = iTTT / 60;
					int iSecon = iTTT % 60;
					lbNextChangeTime.text = string.Format("{0:D2}:{1:D2}", iMin, iSecon);
				}
			}
			else
			{
				lbNetLevelTips.text = StringUtility.Localize(21000057, "休息中");
				lbHalfTime.text = StringUtility.Localize(21000057, "休息中");

				// Paused with no level start time is treated like a break: the break deadline
				// counts down through RushHalfTimeOnHalf into the level label.
				if (iHalfTime != -1)
				{
					//在休息状态则刷新
					iCurLevelEndTime = (GameMgr.Instance.GetCurProcessInfo.cur_breaks_t + iHalfTime);
					int iSecondRemove = iCurLevelEndTime - ServerTime.Instance.CurServerTime;
					if (iSecondRemove > 0)
					{
						RushHalfTimeOnHalf();//强制刷新
						InvokeRepeating("RushHalfTimeOnHalf", 1f, 1f);
					}
				}

			}
		}
		else if (GameMgr.Instance.GetCurProcessInfo.match_status == GameProtocol.GameStatus_Match.GSM_BREAK)
		{
			lbNetLevelTips.text = StringUtility.Localize(21000057, "休息中");
			lbHalfTime.text = StringUtility.Localize(21000057, "休息中");
			if (iHalfTime != -1)
			{
				//在休息状态则刷新
				iCurLevelEndTime = (GameMgr.Instance.GetCurProcessInfo.cur_breaks_t + iHalfTime);
				int iSecondRemove = iCurLevelEndTime - ServerTime.Instance.CurServerTime;
				if (iSecondRemove > 0)
				{
					RushHalfTimeOnHalf();//马上刷新一次
					InvokeRepeating("RushHalfTimeOnHalf", 1f, 1f);//1s刷新一次
				}
			}
		}
	}

	/// <summary>
	/// Fills the current and next level labels, computes the average stack in big blinds,
	/// optionally restarts the timers, then refreshes or marks the player lists.
	/// </summary>
	public void RushCurBlindLevelAndTime(bool bRushTime = true)
	{
		//设置当前的BB当前的盲注 下一个级别
		lbCurLevel.text = StringUtility.Localize(21000099, "当前级别: ") + GameMgr.Instance.GetCurLevel;
		CfgDef.CFG_SNGBlind cfgBlind = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(GameMgr.Instance.GetCurGameOptions.blind_change_id, GameMgr.Instance.GetCurLevel);
		if (cfgBlind == null)
		{
			lbCurLevelBlind.text = string.Empty;
			lbAverAgeBB.text = string.Empty;
		}
		else
		{
			lbCurLevelBlind.text = StringUtility.ToCurrency(cfgBlind.m_BB / 2) + "/" + StringUtility.ToCurrency(cfgBlind.m_BB);
			if (cfgBlind.m_ANTE > 0)
			{
				lbCurLevelBlind.text += "(" + StringUtility.ToCurrency(cfgBlind.m_ANTE) + ")";
			}

			long lAverageBet = iCurRoleNum != 0 ? lTotalBet / iCurRoleNum : 0;
			// At 10 big blinds or more the integer quotient is shown, for example 5000/200 gives
			// 25BB; below 10, one decimal is kept, for example 1500/200 gives 7.5BB.
			long lBB = lAverageBet / cfgBlind.m_BB;
			if (lBB >= 10)
			{
				lbAverAgeBB.text = lBB + "BB";
			}
			else
			{
				double dTT = System.Math.Round((lAverageBet * 1.0) / cfgBlind.m_BB, 1);
				lbAverAgeBB.text = dTT + "BB";
			}
		}

		lbNextLevel.text = StringUtility.Localize(21000100, "下一级别: ") + (GameMgr.Instance.GetCurLevel + 1);
		cfgBlind = Singleton<ConfSNGBlind>.Instance.GetBetSetByIDX(GameMgr.Instance.GetCurGameOptions.blind_change_id, (GameMgr.Instance.GetCurLevel + 1));
		if (cfgBlind == null)
		{
			// A level past the end of the config shows placeholder dashes.
			lbNextLevelBlind.text = "-/-(-)";
		}
		else
		{
			lbNextLevelBlind.text = StringUtility.ToCurrency(cfgBlind.m_BB / 2) + "/" + StringUtility.ToCurrency(cfgBlind.m_BB);
			if (cfgBlind.m_ANTE > 0)
			{
				lbNextLevelBlind.text += "(" + StringUtility.ToCurrency(cfgBlind.m_ANTE) + ")";
			}
		}

		if (bRushTime)
		{
			RushNextLevelTime();
		}
		//为检查是否存在玩家处于所在的桌子中
		if (bScreenHItem)
		{
			// In the bScreenH layout the full list is refreshed only if already built, and the
			// table list only while the rank tab, the list side and the table view are all
			// showing; otherwise it is marked dirty for the next show.
			if (bHavePlayerListInfo)
				lstPlayerItem.RushPlayerList(lstShowDate);

			if (curChoosType == SliderType.RankInfo && bChekPlayerList && bHaveSelfListInfo && bCurTableList)
			{
				curTablePlayerInfo.RushAvagerBB();
				bChangeLookerList = false;
			}
			else
			{
				bChangeLookerList = true;
			}
		}
		else
		{
			lstPlayerItem.RushPlayerList(lstShowDate);
			if (curChoosType == SliderType.RankInfo && bHaveSelfListInfo && bCurTableList)
			{
				curTablePlayerInfo.RushAvagerBB();
				bChangeLookerList = false;
			}
			else
			{
				bChangeLookerList = true;
			}
		}
	}

	/// <summary>
	/// Sends the last known player-list change time, or 0 if none is known.
	/// </summary>
	public void SeqRushPlayerList()
	{
		int changetime = 0;
		if (GameMgr.Instance.GetCurLastPlayerListChangeTime > 0)
		{
			changetime = GameMgr.Instance.GetCurLastPlayerListChangeTime;
		}
		NetUtility.Send<GameProtocol.RefreshPlayerList_Req>(new GameProtocol.RefreshPlayerList_Req() { local_t = changetime }, GameMgr.Instance.GetCurGameIDX, 2, string.Empty);
	}

	//当前桌子的玩家列表
	List<CfgDef.SNG_PlayerInfo> lstCurTablePlayer = new List<CfgDef.SNG_PlayerInfo>();
	/// <summary>
	/// bSch selects which layout's visibility rules apply, like bScreenHItem; bRusn also pushes the
	/// rebuilt lists to the visible widgets. lstCurTablePlayer above holds the ranked entries whose
	/// table ID matches the player's current table.
	/// </summary>
	public void RushPlayerList(bool bSch, bool bRusn = false)
	{
		GameProtocol.GameOptions_Match matchOptions = GameMgr.Instance.GetCurGameOptions;
		CfgDef.CFG_SNGEntryfee cfgEnterFee = Singleton<ConfSNGEntryfee>.Instance.GetEnterfeeConf(matchOptions.buy_in_id);
		// If the entry-fee config is missing, lTotalReward keeps its previous value.
		if (cfgEnterFee != null)
		{
			lTotalReward = cfgEnterFee.m_Cost * GameMgr.Instance.GetCurSignInNum;
		}

		int iActualAward = Singleton<ConfSNGChip>.Instance.GetTotalBetByIDX(matchOptions.starting_stack_id);
		int iBB = Singleton<ConfSNGBlind>.Instance.GetInitBBByType(matchOptions.blind_change_id);

		// Starting stack config times the initial big blind times sign-ins. Example: 100 × 20 × 9
		// gives 18000.
		lTotalBet = (iActualAward * iBB) * GameMgr.Instance.GetCurSignInNum;
		lbTotalReward.text = StringUtility.ToCurrency(lTotalReward);

		int iMainRank = -1;
		iCurRoleNum = 0;
		// Counts the whole sign-in list, including players left out of lstShowDate below.
		int iTotalNum = GameMgr.Instance.GetSignInPlayerIist.Count;
		List<CfgDef.SNG_PlayerInfo> lstRankPlayer = new List<CfgDef.SNG_PlayerInfo>();
		lstRankPlayer.Clear();
		List<CfgDef.SNG_PlayerInfo> lstLoserPlayer = new List<CfgDef.SNG_PlayerInfo>();
		lstLoserPlayer.Clear();

		lstCurTablePlayer.Clear();
		// Players with chips are ranked live; players with no chips are listed only if m_iCurRank
		// is zero or more, so any others appear in neither list.
		foreach (CfgDef.SNG_PlayerInfo info in GameMgr.Instance.GetSignInPlayerIist)
		{
			if (info.m_iCurBet > 0)
			{
				lstRankPlayer.Add(info);
			}
			else
			{
				if (info.m_iCurRank >= 0)
					lstLoserPlayer.Add(info);
			}
		}

		// Only players still holding chips count as remaining, and this count feeds the rank text
		// and the average stack.
		iCurRoleNum = lstRankPlayer.Count;
		bool bSelfInfoloser = false;
		lstShowDate.Clear();
		// Sorted by chips descending, with ties broken by m_id descending; ranks 1..n are then
		// given in that order.
		if (lstRankPlayer.Count != 0)
		{
			//筹码的显示排序列表
			lstRankPlayer.Sort(delegate(CfgDef.SNG_PlayerInfo t1, CfgDef.SNG_PlayerInfo t2)
			{
				//筹码相同的情况下按照序号排列
				if (t1.m_iCurBet != t2.m_iCurBet)
				{
					return t2.m_iCurBet - t1.m_iCurBet;
				}
				return t2.m_id - t1.m_id;
			});

			for (int i = 0; i < lstRankPlayer.Count; i++)
			{
				CfgDef.SNG_PlayerInfo infoItem = new CfgDef.SNG_PlayerInfo();

				infoItem.m_id = lstRankPlayer[i].m_id;
				infoItem.m_icon = lstRankPlayer[i].m_icon;
				infoItem.m_strName = lstRankPlayer[i].m_strName;
				infoItem.m_eunStatus = lstRankPlayer[i].m_eunStatus;
				infoItem.m_iCurBet = lstRankPlayer[i].m_iCurBet;

				infoItem.m_iCurRank = (i + 1);
				infoItem.m_iCurTableID = lstRankPlayer[i].m_iCurTableID;

				lstShowDate.Add(infoItem);

				// Your own rank is your position among the chip holders, and bSelfInfoloser stays
				// false.
				if (lstRankPlayer[i].m_id == AvatarUtility.GetPlayerID())
				{
					iMainRank = i + 1;
					bSelfInfoloser = false;
				}

				//存储列表中的数据,同一桌子降序排列
				if (infoItem.m_iCurTableID == GameMgr.Instance.GetCurInTableID)
				{
					lstCurTablePlayer.Add(infoItem);
				}
			}
		}

		// Eliminated players are ordered by their stored rank ascending and keep that rank, which
		// also becomes your shown rank if you are among them.
		if (lstLoserPlayer.Count != 0)
		{
			//淘汰玩家的排序列表
			lstLoserPlayer.Sort(delegate(CfgDef.SNG_PlayerInfo t1, CfgDef.SNG_PlayerInfo t2)
			{
				//这个地方不会出现相等的情况！！！
				return t1.m_iCurRank.CompareTo(t2.m_iCurRank);
			});
			for (int i = 0; i < lstLoserPlayer.Count; i++)
			{
				lstShowDate.Add(lstLoserPlayer[i]);

				if (lstLoserPlayer[i].m_id == AvatarUtility.GetPlayerID())
				{
					iMainRank = lstLoserPlayer[i].m_iCurRank;
					bSelfInfoloser = true;
				}
			}
		}

		FillBaseInfo(iMainRank, iCurRoleNum, iTotalNum, bSelfInfoloser);
		if (bRusn)
		{
			if (bSch)
			{
				if (bHavePlayerListInfo)
					lstPlayerItem.RushPlayerList(lstShowDate);
				if (curChoosType == SliderType.RankInfo && bChekPlayerList && bHaveSelfListInfo && bCurTableList)
				{
					curTablePlayerInfo.RushInfo(lstCurTablePlayer, lstShowDate);
					bChangeLookerList = false;
				}
				else
				{
					bChangeLookerList = true;
				}
			}
			else
			{
				lstPlayerItem.RushPlayerList(lstShowDate);
				if (curChoosType == SliderType.RankInfo && bHaveSelfListInfo && bCurTableList)
				{
					curTablePlayerInfo.RushInfo(lstCurTablePlayer, lstShowDate);
					bChangeLookerList = false;
				}
				else
				{
					bChangeLookerList = true;
				}
			}
		}
		//填写信息
		if (curChoosType == SliderType.REWARDINFO)
		{
			FillRewarbList();
			bRewardInfoChange = false;
		}
		else
		{
			bRewardInfoChange = true;
		}
	}


	/// <summary>
	/// Shows exactly one of the two player-list widgets, based on bCurTableList.
	/// </summary>
	void SetShowCurTableInfo()
	{
		//显示当前桌子的信息
		if (bCurTableList)
		{
			lstPlayerItem.gameObject.SetActive(false);
			curTablePlayerInfo.gameObject.SetActive(true);
		}
		else
		{
			lstPlayerItem.gameObject.SetActive(true);
			curTablePlayerInfo.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Lists at most the first three tables in the break-down order, shown 1-based. Example: [4, 0,
	/// 2, 5] shows tables 5, 1 and 3. When the list is empty, the bScreenH layout hides the block
	/// and the other clears the label.
	/// </summary>
	public void RushDownTableInfo()
	{
		if (GameMgr.Instance.GetCurDownTableList == null || GameMgr.Instance.GetCurDownTableList.Count == 0)
		{
			if (bScreenHItem)
			{
				goDownTable.SetActive(false);
			}
			else
			{
				lbDownTableList.text = string.Empty;
			}
		}
		else
		{
			if (bScreenHItem)
			{
				goDownTable.SetActive(true);
			}
			string strInfo = StringUtility.Localize(21000125, "[55759b]拆桌顺序：[-]");
			int iNeedShowTableN = System.Math.Min(GameMgr.Instance.GetCurDownTableList.Count, 3);
			for (int i = 0; i < iNeedShowTableN; i++)
			{
				strInfo += string.Format(StringUtility.Localize(21000126, "[4bb9cc]{0}[-][55759b]号桌[-]"), GameMgr.Instance.GetCurDownTableList[i] + 1);
				if (i != (iNeedShowTableN - 1))
				{
					strInfo += "、";
				}
			}
			lbDownTableList.text = strInfo;
		}
		if (bScreenHItem && tbHCenter)
		{
			tbHCenter.Reposition();
		}
	}

	void ResetPanelSize(bool bShowDownTableList)
	{ }

	/// <summary>
	/// Per-second break countdown into the level label, using the break deadline stored in
	/// iCurLevelEndTime by RushNextLevelTime.
	/// </summary>
	public void RushHalfTimeOnHalf()
	{
		int iSecondRemove = iCurLevelEndTime - ServerTime.Instance.CurServerTime;
		if (iSecondRemove > 0)
		{
			int iMin = iSecondRemove / 60;
			int iSecon = iSecondRemove % 60;
			lbNextChangeTime.text = string.Format("{0:D2}:{1:D2}", iMin, iSecon);
		}
		else
		{
			lbNextChangeTime.text = "00:00";
			CancelInvoke("NextUpTime");
		}
	}

	/// <summary>
	/// Layout flag from InitUI; it decides which visibility rules the refresh methods use.
	/// </summary>
	bool bScreenHItem;

	/// <summary>
	/// Toggles the table view, fills the table list on first use or when dirty, and stores the
	/// state on UIGame so the next InitUI restores it.
	/// </summary>
	public void OnClickSelfTableBtn()
	{
		//按钮按下后效果会变化
		bCurTableList = !bCurTableList;

		SetCurTableBtnStatus();
		SetShowCurTableInfo();

		if (bCurTableList)
		{
			if (!bHaveSelfListInfo)
			{
				bHaveSelfListInfo = true;
				curTablePlayerInfo.RushInfo(lstCurTablePlayer, lstShowDate);
				bChangeLookerList = false;
			}
			else if (bChangeLookerList == true)
			{
				curTablePlayerInfo.RushInfo(lstCurTablePlayer, lstShowDate);
				bChangeLookerList = false;
			}
		}
		UIGame tmp = UIFormManager.GetForm<UIGame>();
		if (tmp)
		{
			if (tmp.bOpenCurTableInRecordView != bCurTableList)
			{
				tmp.bOpenCurTableInRecordView = bCurTableList;
			}
		}
	}


	/// <summary>
	/// 自己桌子的当前信息有改变
	/// </summary>
	public void RushLookerItemInfo()
	{
		//为检查是否存在玩家处于所在的桌子中
		if (bScreenHItem)
		{
			if (curChoosType == SliderType.RankInfo && bChekPlayerList && bHaveSelfListInfo && bCurTableList)
			{
				curTablePlayerInfo.RushInfo(lstCurTablePlayer, lstShowDate);
				bChangeLookerList = false;
			}
			else
			{
				bChangeLookerList = true;
			}
		}
		else
		{
			if (curChoosType == SliderType.RankInfo && bHaveSelfListInfo && bCurTableList)
			{
				curTablePlayerInfo.RushInfo(lstCurTablePlayer, lstShowDate);
				bChangeLookerList = false;
			}
			else
			{
				bChangeLookerList = true;
			}
		}

	}
	/// <summary>
	/// 刷新奖励信息
	/// </summary>
	public void RushRewardTable()
	{
		if (curChoosType == SliderType.REWARDINFO)
		{
			FillRewarbList();
			bRewardInfoChange = false;
		}
		else
		{
			bRewardInfoChange = true;
		}
	}

	/// <summary>
	/// Swaps the open and closed sprites and moves the background to x 12 for on or x -10 for off.
	/// </summary>
	void SetCurTableBtnStatus()
	{
		if (bCurTableList)
		{
			spCurTableOpen.gameObject.SetActive(true);
			spCurTableClose.gameObject.SetActive(false);
			spTTableBg.transform.localPosition = new Vector3(12f, 0, 0);
		}
		else
		{
			spCurTableOpen.gameObject.SetActive(false);
			spCurTableClose.gameObject.SetActive(true);
			spTTableBg.transform.localPosition = new Vector3(-10f, 0, 0);
		}
	}
}
