/*
 * Drives one seat's avatar widget at a poker table. It shows either an empty seat or a seated
 * player's name, chip stack, status badge, portrait and shown cards, plus a rectangular turn
 * countdown with a particle marker running along its border. Two data sources exist: normal rooms
 * use mPos/mPlayer and SNG matches use mSngPosInfo/mSngPlayerIndo, chosen by isSng, which Init,
 * OnPlayerSitDown and OnPlayerSitDownInSng set. Callers assign the seat data fields first and then
 * call Init, a sit-down or ReSetInfo. ShowCD, UpdateTimes and UpdateCDTimes write the countdown
 * fields that Update reads each frame, and Start precomputes the ring geometry Update needs.
 * Chip-win animations stash an amount in itempgetnum, and an animation-end callback applies it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using GameProtocol;
using CfgDef;

/// <summary>
/// 玩家头像
/// </summary>
public class PlayerDeskInfo : MonoBehaviour
{
	/// <summary>
	/// Empty-seat placeholder; Init and InitSngInfo show it, the sit-down paths hide it, and
	/// ChangeLableColor swaps its sprite for the table style.
	/// </summary>
	public UISprite spSitNull;

	public UILabel lbSitNull;

	public UISprite spMoneyBG;
	
	public UISprite spHeadBG;
	
	public UISprite spCDBG;

	public UISprite spPlayerBG;

	public UILabel lbPlayerName;

	public UITexture spPlayerHead;
	
	public UILabel lbPlayerBetNum;

	public UIGame ItemUIGame;

	public PlayerHanderPocker mShowPockers;//玩家手牌

	public UISprite spShowCD;

	public UILabel lbTimeDis;

	public UISprite spStatue;

	public UILabel lbStatue;

	public GameObject goWinTips;
	
	public GameObject goInsurance;

    public UISprite spTag;

    public GameObject goLevelTips;

    public GameObject goHideHeadTips;

    /// <summary>
    /// Read only by SetTagShowStatus: 0 puts the remark tag to the left of the name, any other
    /// value puts it to the right.
    /// </summary>
    public int iRaiseDir;

	/// <summary>
	/// Normal-room seat data, assigned by the caller before Init or OnPlayerSitDown; the show-card
	/// methods write revealed card values back into its hand fields.
	/// </summary>
	public PosInfo mPos;//座位信息
	
	/// <summary>
	/// Normal-room player; Init clears it, so a null value marks the seat as empty for
	/// OnClickPlayer, ChangePlayerStatus and GetJettonAndEnd.
	/// </summary>
	public RoleInfoInRoom mPlayer;//玩家信息

	public PosInfo_Match mSngPosInfo;

	/// <summary>
	/// SNG player profile; ReSetInfo reloads it from GameMgr when it is null or belongs to a
	/// different player id than mSngPosInfo.
	/// </summary>
	public SNG_PlayerInfo mSngPlayerIndo;

    /// <summary>
    /// Seat index passed to ItemUIGame.ShowAddBet and ItemUIGame.InitCdInfo; the sit-down paths
    /// overwrite it with the player's position or pos_id.
    /// </summary>
    public int mIdx;//头像索引

    public int mPlayerDeskIdx;//座位号（
	
	/// <summary>
	/// While true, Update redraws the turn countdown every frame; the CD methods set it and EndCd,
	/// expiry and the reset paths clear it.
	/// </summary>
	private bool isShowCD = false;

	public GameObject goFlyBet;
	
	public GameObject goFGBlock;
	
	/// <summary>
	/// Keeps the ShowTips coroutine blinking the full ring after the countdown has run out.
	/// </summary>
	private bool isShowNoTimeTips = false;
	
	public PlayerRaiseInfo mMainPot;
	
	public UISpritePlay spPlayer;
	
	public UISprite spExpression;

    public GameObject goAllinTips;

    public UIPortraitComponent Portrait;

    /// <summary>
    /// Wall-clock cutoff in whole seconds (DateTime ticks divided by 10,000,000). It is set to now
    /// + duration + 5, and Update force-hides the countdown once this passes, even if the
    /// unscaled-time deadline has not.
    /// </summary>
    public long iEndServerTime;

	/// <summary>
	/// Countdown deadline in Time.unscaledTime seconds. ShowCD and UpdateTimes set it to now +
	/// duration, UpdateCDTimes stores its argument directly, and GetTimesToEnd subtracts the
	/// current time from it.
	/// </summary>
	private float mWaitCD = 15;
	
	/// <summary>
	/// Total countdown length, used as the denominator of the ring fill ratio in Update.
	/// </summary>
	private float fAllCdTime = 15f;
	
	/// <summary>
	/// Inner size of the countdown ring: the sprite size minus 6, so the marker path sits 3 units
	/// inside each edge.
	/// </summary>
	private float fWide;
	private float fHeight;
	
	/// <summary>
	/// Edges of that inner rectangle in the ring's parent space; Update pins the marker to these on
	/// the side segments.
	/// </summary>
	private float fXleft;
	private float fXRight;
	private float fYUp;
	private float fYDown;

	public GameObject goMoveInfo;
	
	public ParticleSystem psMoveInfo;
	
	/// <summary>
	/// Corner angles as multiples of 45 degrees. fAtan1 measures from the top-centre to the corner,
	/// fAtan2 from the right-middle to the corner, and the two always sum to 2.
	/// </summary>
	private float fAtan1;
	private float fAtan2;

	/// <summary>
	/// Enables the keep-seat countdown text in Update; it applies only while no turn countdown is
	/// running.
	/// </summary>
	private bool isShowTime = false;
	
	/// <summary>
	/// Server-time second at which the kept seat expires, set to kp_time + 180.
	/// </summary>
	private int iEndTime = 0;

	public UIPanel panel;

	/// <summary>
	/// Flashes the chip label red and normal; Update counts iTipsBuyBetTime up to 100 frames and
	/// then stops.
	/// </summary>
	private bool isShowBuyTetTips = false;
	
	private int iTipsBuyBetTime  = 0;

    public bool isSng = false;

	/// <summary>
	/// Chip amount to display once a chip-flight animation finishes; the end callbacks read it and
	/// reset it to 0.
	/// </summary>
	private int itempgetnum = 0;

	/// <summary>
	/// Flash colour for the buy-bet blink in Update.
	/// </summary>
	private Color cBuyBetTips = new Color(1f, 0.37254903f, 0.37254903f); 
	/// <summary>
	/// Normal label colour; ChangeLableColor replaces it per table style, and many paths reset
	/// labels to it.
	/// </summary>
	private Color cSelfBet = new Color(0.76862746f, 0.827451f, 0.9882353f);
	#region 帮助类

	//保存路径
	private string sConfigPathInResource = "Atlas/Expression/";

	//七星赌局结束，玩家赢取的筹码(临时变量 ，动画播完后赋值)
	private int iTempDecueSevenBet = -1;
	#endregion

	/// <summary>
	/// Runs once before the first Update. It hides the fly-chip template and blocker and caches the
	/// countdown ring geometry, which Update's marker math depends on.
	/// </summary>
	void Start ()
	{
		if (goFlyBet)
		{
			goFlyBet.SetActive (false);
		}

		if (goFGBlock)
		{
			goFGBlock.SetActive(false);
		}

		// Without spShowCD every geometry field stays 0. Example: a 106x86 sprite gives fWide 100
		// and fHeight 80; atan(1.25)=0.896 rad gives fAtan1≈1.141 and fAtan2≈0.859.
		if (spShowCD)
		{
			fWide = spShowCD.width - 6f;
			fHeight = spShowCD.height - 6f;
			
			fXleft = spShowCD.transform.localPosition.x - fWide / 2;
			fXRight = spShowCD.transform.localPosition.x + fWide / 2;
			fYUp = spShowCD.transform.localPosition.y + fHeight / 2;
			fYDown = spShowCD.transform.localPosition.y - fHeight / 2;
			
			float atan1 = Mathf.Atan (fWide / fHeight);
			float atan2 = Mathf.PI / 2 - atan1;
			
			fAtan1 = atan1 * 4f / Mathf.PI;
			fAtan2 = atan2 * 4f / Mathf.PI;
		}
	}

	/// <summary>
	/// 初始化
	/// </summary>
    public void Init(int idx, bool bSNG = false)
	{
		// A negative index leaves the widget untouched.
		if (idx < 0)
		{
			return;
		}

		// Stores the index and mode before branching, so the SNG path and later ReSetInfo calls
		// use the same values.
		mIdx = idx;
        isSng = bSNG;

        // SNG seats are reset by InitSngInfo, which reads mSngPosInfo instead of mPos.
        if (bSNG)
        {
            InitSngInfo();
            return;
        }

		// Without normal-room seat data there is nothing to reset, so the widget keeps its current
		// look.
		if (mPos == null)
		{
			return;
		}

		lbPlayerName.text = string.Empty;
		lbPlayerName.color = cSelfBet;
		lbPlayerBetNum.text = string.Empty;
		lbTimeDis.text = string.Empty;

		// Clearing the player marks the seat empty, so a later click opens the add-bet panel
		// instead of a profile.
		mPlayer = null;
		
		isShowBuyTetTips = false;
		iTipsBuyBetTime = 0;
		// Shows only the empty-seat placeholder and hides every player-specific element below.
		spSitNull.gameObject.SetActive(true);

		spPlayerBG.gameObject.SetActive(false);
		lbPlayerName.gameObject.SetActive(false);
		lbPlayerBetNum.gameObject.SetActive(false);
		spStatue.gameObject.SetActive(false);
		lbStatue.gameObject.SetActive(false);
		spMoneyBG.gameObject.SetActive(false);
		spHeadBG.gameObject.SetActive(false);
		spCDBG.gameObject.SetActive(false);
        goLevelTips.SetActive(false);

        if (Portrait)
        {
            Portrait.ttPortrait.gameObject.SetActive(false);
        }

        // Shows the empty-seat placeholder portrait texture.
        Portrait.SetPortrait("Texture/Portrait/sit_null");

        if (goHideHeadTips)
        {
            goHideHeadTips.SetActive(false);
        }

        if (spTag)
        {
            spTag.gameObject.SetActive(false);
        }

		if (mShowPockers)//手牌
		{
			mShowPockers.gameObject.SetActive(false);

			mShowPockers.HideAllPokers();
		}

		spShowCD.gameObject.SetActive (false);
		isShowCD = false;

		if (goFGBlock)
		{
			goFGBlock.SetActive(false);
		}
		
		isShowNoTimeTips = false;

		// A kept seat with no seated player still shows the keep badge, greyed labels and a dimmed
		// head. iEndTime is not set here; Update counts down to the value last stored by
		// OnPlayerSitDown, ReSetInfo or ShowKeepTime.
		if (mPos.status == PosStatus.POS_KEEP)
        {
            spStatue.gameObject.SetActive(true);
            lbStatue.gameObject.SetActive(true);
            spStatue.spriteName = PlayerItem.cKeepPos;
            lbStatue.text = StringUtility.Localize(20000281, "留座");//留座
			
			lbPlayerName.color = new Color (0.7f, 0.7f, 0.7f, 1.0f);
			lbPlayerBetNum.color = Color.grey;
			spPlayerHead.color = new Color (1f, 1f, 1f, 0.3f);
			isShowTime = true;
        }
        else
        {
			spPlayerHead.color = Color.white;
			isShowTime = false;
        }

		spExpression.gameObject.SetActive (false);

		if (goWinTips)
		{
			goWinTips.gameObject.SetActive(false);
		}

        if (goAllinTips)
        {
            goAllinTips.gameObject.SetActive(false);
        }

        if (goMoveInfo)
		{
			goMoveInfo.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 玩家坐下
	/// </summary>
	public void OnPlayerSitDown(bool isShowCard)
	{
        // Switches the widget to normal-room mode; mPlayer must already be assigned, because it is
        // dereferenced below without a check.
        isSng = false;
        goLevelTips.SetActive(false);
		spSitNull.gameObject.SetActive(false);
		spPlayerBG.gameObject.SetActive(true);
		lbPlayerName.gameObject.SetActive(true);
		lbPlayerBetNum.gameObject.SetActive(true);
		spMoneyBG.gameObject.SetActive(true);
		spHeadBG.gameObject.SetActive(true);
		spCDBG.gameObject.SetActive(false);
        
		// Names are shortened to 12 bytes through SubStringByByte; a friend's remark name, when
		// FriendMgr returns one, replaces the real name.
		string roleName = StringUtility.SubStringByByte(mPlayer.name, 12, true);
		string strRemarkName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(mPlayer.id);

		if (strRemarkName != null) //如果是好友，显示备注名
		{
			roleName =  StringUtility.SubStringByByte(strRemarkName, 12, true);
		}

		lbPlayerName.text = roleName;
		// Called after the name text is set, because the tag's x offset is based on the label's
		// printed width.
		SetTagShowStatus(mPlayer.id);
		lbPlayerName.color = cSelfBet;
		
		isShowBuyTetTips = false;
		iTipsBuyBetTime = 0;

        if (Portrait)
        {
            // Icon 0 selects the default portrait; any other value loads the player's own
            // portrait.
            if (mPlayer.icon == 0)
            {
                Portrait.setDefault();
            }
            else
            {
                Portrait.SetPortrait(mPlayer.icon, mPlayer.id);
            }

            Portrait.ttPortrait.gameObject.SetActive(true);
        }

        if (goHideHeadTips)
        {
            // Shows the hidden-portrait marker when PlayerMain reports this player's portrait as
            // hidden.
            if (Singleton<PlayerMain>.Instance.isHideRolePortrait(mPlayer.id))
            {
                goHideHeadTips.SetActive(true);
            }
            else
            {
                goHideHeadTips.SetActive(false);
            }
        }

		spPlayerHead.color = Color.white;
		lbPlayerBetNum.text = StringUtility.ToCurrency(mPlayer.jetton);
		lbPlayerBetNum.color = cSelfBet;
		
		spStatue.gameObject.SetActive(false);
		lbStatue.gameObject.SetActive(false);
		
		// Resets the seat index to the server-side position of the player who sat down.
		mIdx = mPlayer.position;

		// When isShowCard is true, the cards already on screen are left as they are.
		if (!isShowCard && mShowPockers)//手牌
		{
			mShowPockers.gameObject.SetActive(false);
			
			mShowPockers.HideAllPokers();
		}

		spShowCD.gameObject.SetActive (false);
		isShowCD = false;	
		
		isShowNoTimeTips = false;
		lbTimeDis.text = string.Empty;

		PosInfo tempPos = mPos;
		if (tempPos == null)
		{
			return;
		}

		// Kept seat: greys the labels and dims the head. It starts a 180-second keep timer from
		// kp_time; for example, kp_time 1000 counts down until server time 1180.
		if (tempPos.status == PosStatus.POS_KEEP)
        {
            spStatue.gameObject.SetActive(true);
            lbStatue.gameObject.SetActive(true);
            spStatue.spriteName = PlayerItem.cKeepPos;
            lbStatue.text = StringUtility.Localize(20000281, "留座");//留座
			
			lbPlayerName.color = new Color (0.7f, 0.7f, 0.7f, 1.0f);
			lbPlayerBetNum.color = Color.grey;
			
			spPlayerHead.color = new Color (1f, 1f, 1f, 0.3f);

			isShowTime = true;
			iEndTime = mPos.kp_time + 180;
        }
        else
        {
			isShowTime = false;
			
			RoomStatus eumRoomStatus = Singleton<RoomMgr>.Instance.GetCurrentRoomStatus();
			// The fold badge and dimmed head appear only while a hand is in progress, meaning the
			// game is not settling and the room is running.
			if (tempPos.roleStatus == RoleStatus.ROLE_FOLD && Singleton<RoomMgr>.Instance.GetCurrentGameStatus() != GameStatus.GAME_SETTLE
				&& (Singleton<RoomMgr>.Instance.GetCurrentRoomStatus() == RoomStatus.ROOM_RUNNING 
               		|| Singleton<RoomMgr>.Instance.GetCurrentRoomStatus() == RoomStatus.ROOM_RUNNING))//下注阶段
            {
				spStatue.gameObject.SetActive(true);
		        lbStatue.gameObject.SetActive(true);
		        spStatue.spriteName = PlayerItem.cFlod;
		        lbStatue.text = StringUtility.Localize(20000052, "弃牌");//弃牌
				
				spPlayerHead.color = new Color (1f, 1f, 1f, 0.3f);
			}
            else if (tempPos.roleStatus == RoleStatus.ROLE_WATCH)
            {
				if (eumRoomStatus != RoomStatus.ROOM_BREAKUP)
                {
					lbPlayerBetNum.text = StringUtility.Localize(20000212, "等待下一局");
                }
            }
            else
            {
                // Active players also show the waiting text while the room is resting or settling
                // between hands.
                if (eumRoomStatus == RoomStatus.ROOM_REST || eumRoomStatus == RoomStatus.ROOM_SETTLE)
                {
					lbPlayerBetNum.text = StringUtility.Localize(20000212, "等待下一局");
                }
            }
        }
	
		spExpression.gameObject.SetActive (false);
		
		if (goWinTips)
		{
			goWinTips.gameObject.SetActive(false);
		}

		// All-in is checked last, so its badge replaces any fold or keep badge chosen above.
		if (tempPos.isallin)
        {
            if (goAllinTips)
            {
                goAllinTips.gameObject.SetActive(true);
            }

			spStatue.gameObject.SetActive(true);
            lbStatue.gameObject.SetActive(true);
            spStatue.spriteName = PlayerItem.cAllIn;
            lbStatue.text = StringUtility.Localize(20000282, "AllIn");//AllIn
        }
        else
        {
            if (goAllinTips)
            {
                goAllinTips.gameObject.SetActive(false);
            }
        }
		
		if (goMoveInfo)
		{
			goMoveInfo.gameObject.SetActive(false);
		}
		
		if (goFGBlock)
		{
			goFGBlock.SetActive(false);
		}
	}

	#region 按钮相应

	/// <summary>
	/// 点击玩家头像
	/// </summary>
	public void OnClickPlayer()
	{
        // SNG seats open a profile only when a player id is present. In normal rooms an occupied
        // seat opens the profile, and an empty one asks ItemUIGame to show the add-bet panel for
        // this seat index.
        if (isSng)
        {
            if (mSngPosInfo != null && mSngPosInfo.player_id != 0)
            {
                ShowPlayerInfo(mSngPosInfo.player_id);
            }
        }
        else
        {
            if (mPlayer != null)
            {
                ShowPlayerInfo(mPlayer.id);
            }
            else if (ItemUIGame)
            {
				ItemUIGame.ShowAddBet(mIdx);
            }
        }
	}

	/// <summary>
	/// 弹出玩家信息
	/// </summary>
	/// <param name="iPlayerID">玩家编号</param>
	private void ShowPlayerInfo(int iPlayerID)
	{
		// Does nothing when no UIGame is linked.
		if (ItemUIGame)
		{
			ItemUIGame.ShowOtherRoleInfo(iPlayerID);
		}
	}
	#endregion

	#region 头像状态接口

	/// <summary>
	/// 改变玩家状态
	/// </summary>
	/// <param name="mOper"></param>
    public void ChangePlayerStatus(OperType mOper, bool bsng = false)
	{
        // Refreshes the stack from the mode's data before applying the badge. Missing data aborts
        // the call, so no badge or sound is applied.
        if (bsng)
        {
            if (mSngPosInfo == null)
            {
                return;
            }
            lbPlayerBetNum.text = StringUtility.ToCurrency(mSngPosInfo.remaining);
        }
        else
        {
            if (mPlayer == null)
            {
                return;
            }
            lbPlayerBetNum.text = StringUtility.ToCurrency(mPlayer.jetton);
        }

		// Each action sets its badge sprite and localized label, resets or greys the label
		// colours, and plays the matching sound. Fold also dims the head, and all-in also shows
		// the all-in marker.
		switch (mOper)
        {
            case OperType.CALL:
			{
				spStatue.gameObject.SetActive(true);
				lbStatue.gameObject.SetActive(true);
				spStatue.spriteName = PlayerItem.cCall;
				lbStatue.text = StringUtility.Localize(20000283, "跟注");//跟注
				
				lbPlayerName.color = cSelfBet;
				lbPlayerBetNum.color = cSelfBet;

				PubAudioPlayer.SoundPlay("call", PubAudioPlayer.ePubAudioType.pub);
			}
                break;
            case OperType.RAISE:
			{
				spStatue.gameObject.SetActive(true);
				lbStatue.gameObject.SetActive(true);
				spStatue.spriteName = PlayerItem.cRaise;
				lbStatue.text = StringUtility.Localize(20000284, "加注");//加注
				
				lbPlayerName.color = cSelfBet;
				lbPlayerBetNum.color = cSelfBet;
				
				PubAudioPlayer.SoundPlay("raise", PubAudioPlayer.ePubAudioType.pub);
			}
                break;
            case OperType.CHECK:
			{
				spStatue.gameObject.SetActive(true);
				lbStatue.gameObject.SetActive(true);
				spStatue.spriteName = PlayerItem.cCheck;
				lbStatue.text = StringUtility.Localize(20000285, "看牌");//看牌
				
				lbPlayerName.color = cSelfBet;
				lbPlayerBetNum.color = cSelfBet;
				
				PubAudioPlayer.SoundPlay("check", PubAudioPlayer.ePubAudioType.pub);
			}
                break;
            case OperType.FOLD:
			{
				spStatue.gameObject.SetActive(true);
				lbStatue.gameObject.SetActive(true);
				spStatue.spriteName = PlayerItem.cFlod;
				lbStatue.text = StringUtility.Localize(20000052, "弃牌");//弃牌
				
				lbPlayerName.color =  new Color (0.7f, 0.7f, 0.7f, 1.0f);
				lbPlayerBetNum.color = Color.grey;
				
				spPlayerHead.color = new Color (1f, 1f, 1f, 0.3f);
				
				PubAudioPlayer.SoundPlay("fold", PubAudioPlayer.ePubAudioType.pub);
			}
                break;
            case OperType.ALL_IN:
                {
	                spStatue.gameObject.SetActive(true);
					lbStatue.gameObject.SetActive(true);
					spStatue.spriteName = PlayerItem.cAllIn;
					lbStatue.text = StringUtility.Localize(20000282, "AllIn");//AllIn

					lbPlayerName.color = cSelfBet;
				    lbPlayerBetNum.color = cSelfBet;

                    PubAudioPlayer.SoundPlay("allin", PubAudioPlayer.ePubAudioType.pub);
                    if (goAllinTips)
                    {
                        goAllinTips.gameObject.SetActive(true);
                    }
                }
                break;
            default:
			{
				spStatue.gameObject.SetActive(false);
				lbStatue.gameObject.SetActive(true);
				lbPlayerName.color = cSelfBet;
				lbPlayerBetNum.color = cSelfBet;
			}
                break;
        }
    }

	/// <summary>
	/// 显示倒数
	/// </summary> 
	public void UpdateCDTimes(float ftime)
	{
        // Here ftime is used as an absolute unscaled-time deadline. fAllCdTime becomes the time
        // still left, so the ring starts full: ftime 130 at time 120 gives a 10-second ring.
        spShowCD.gameObject.SetActive(true);
        spCDBG.gameObject.SetActive(true);
		iEndServerTime = System.DateTime.UtcNow.Ticks / 10000000 + (int)ftime + 5;

		isShowCD = true;
		spShowCD.alpha = 1f;
		isShowNoTimeTips = false;

		mWaitCD = ftime;
		fAllCdTime = ftime - Time.unscaledTime;
		
		if (goMoveInfo)
		{
			goMoveInfo.SetActive(true);
		}
	}

	/// <summary>
	/// 玩家下注倒计时
	/// </summary> 
    public void ShowCD(bool isMainRole, int itime, bool isDelay, bool bSng = false)
	{
        // Starts a turn countdown of itime seconds. At unscaled time 100 with itime 15, it gives
        // mWaitCD 115, fAllCdTime 15 and a wall-clock cutoff 20 seconds from now.
        spShowCD.gameObject.SetActive(true);
        spCDBG.gameObject.SetActive(true);
		isShowCD = true;
		spShowCD.alpha = 1f;

		isShowNoTimeTips = false;
		
		mWaitCD = itime * 1f + Time.unscaledTime;
		iEndServerTime = DateTime.UtcNow.Ticks / 10000000 + itime + 5;
		fAllCdTime = itime;

		// Tells the game UI a countdown has begun, flagging whether it belongs to the local player
		// and whether it is a delayed turn.
		OperEventInfo eumOeratorEvent = new OperEventInfo();
		eumOeratorEvent.isMainRole = isMainRole;
		eumOeratorEvent.isDelay = isDelay;
		//增加倒计时
		ItemUIGame.UpdatePlayerAddRaiseInfo(eumOeratorEvent);

        // The local player hears a warning with 7 seconds left. For itime 15 the sound is
        // scheduled 8 seconds out, and turns shorter than 7 seconds get none. Any earlier pending
        // warning is cancelled first so only one plays.
        if (bSng)
        {
            if (mSngPosInfo != null && mSngPosInfo.player_id == AvatarUtility.GetPlayerID() && itime >= 7)
            {
                CancelInvoke("PlaySounCcooldown");
                
                // Invoke targets the method by its name string, so renaming PlaySounCcooldown
                // would silently stop the warning.
                Invoke("PlaySounCcooldown", (itime - 7)*1f);
            }
        }
        else
        {
            if (mPlayer != null && mPlayer.id == AvatarUtility.GetPlayerID() && itime >= 7)
            {
                CancelInvoke("PlaySounCcooldown");
                
                Invoke("PlaySounCcooldown", (itime - 7)*1f);
            }
        }

        if (goMoveInfo)
		{
			goMoveInfo.SetActive(true);
		}
	}

	/// <summary>
	/// 倒计时音效
	/// </summary>
	public void PlaySounCcooldown()
	{
		// Scheduled by ShowCD and UpdateTimes via Invoke.
		PubAudioPlayer.SoundPlay("cooldown2", PubAudioPlayer.ePubAudioType.pub);
	}

	/// <summary>
	/// 增加时间
	/// </summary>
	/// <param name="itimes"></param>
	public void UpdateTimes(int itimes, bool bsng = false)
	{
		// Extends the current turn: the ring restarts full with the new length itimes, measured
		// from now.
		isShowCD = true;
		spShowCD.alpha = 1f;
		isShowNoTimeTips = false;
		
		mWaitCD = itimes * 1f + Time.unscaledTime;
		iEndServerTime = DateTime.UtcNow.Ticks / 10000000 + itimes + 5;
		fAllCdTime = itimes;

		if (goMoveInfo)
		{
			goMoveInfo.SetActive(true);
		}

        if (bsng)
        {
            if (mSngPosInfo != null)
            {
                if (mSngPosInfo.player_id == AvatarUtility.GetPlayerID())
                {
                    // For the local player it drops the pending warning and stops any playing one,
                    // then reschedules it for 7 seconds before the new end.
                    CancelInvoke("PlaySounCcooldown");
                    PubAudioPlayer.StopSound("cooldown2", PubAudioPlayer.ePubAudioType.pub);
                    if (itimes >= 7)
                    {
                        Invoke("PlaySounCcooldown", (itimes - 7)*1f);
                    }
                }
                else
                {
                    // Other players get the add-time badge instead of a sound.
                    spStatue.gameObject.SetActive(true);
                    lbStatue.gameObject.SetActive(true);
                    spStatue.spriteName = PlayerItem.cAddTime;
                    lbStatue.text = StringUtility.Localize(20000286, "延时");//延时
                }
            }
        }
        else
        {
            if (mPlayer != null)
            {
                if (mPlayer.id == AvatarUtility.GetPlayerID())
                {
                    CancelInvoke("PlaySounCcooldown");
                    PubAudioPlayer.StopSound("cooldown2", PubAudioPlayer.ePubAudioType.pub);
                    if (itimes >= 7)
                    {
                        Invoke("PlaySounCcooldown", (itimes - 7)*1f);
                    }
                }
                else
                {
                    spStatue.gameObject.SetActive(true);
                    lbStatue.gameObject.SetActive(true);
                    spStatue.spriteName = PlayerItem.cAddTime;
                    lbStatue.text = StringUtility.Localize(20000286, "延时");//延时
                }
            }
        }
	}
	
	/// <summary>
	/// 结束倒计时
	/// </summary> 
    public void EndCd(bool bSng = false)
	{
		// Stops the countdown, the marker and the blinking ShowTips coroutine, which is stopped by
		// name to match how ShowNoTimeTips starts it.
		isShowCD = false;
		isShowNoTimeTips = false;
		
		spShowCD.gameObject.SetActive (false);
        spCDBG.gameObject.SetActive(false);

		lbTimeDis.text = string.Empty;
		
		if (goMoveInfo)
		{
			goMoveInfo.SetActive(false);
		}
		
		StopCoroutine ("ShowTips");
        if (bSng)
        {
            if (mSngPosInfo != null && mSngPosInfo.player_id == AvatarUtility.GetPlayerID())
            {
                // Only the local player has a warning sound scheduled, so only that case cancels
                // and stops it.
                CancelInvoke("PlaySounCcooldown");
                PubAudioPlayer.StopSound("cooldown2", PubAudioPlayer.ePubAudioType.pub);
            }
        }
        else
        {
            if (mPlayer != null && mPlayer.id == AvatarUtility.GetPlayerID())
            {
                CancelInvoke("PlaySounCcooldown");
                PubAudioPlayer.StopSound("cooldown2", PubAudioPlayer.ePubAudioType.pub);
            }
        }

		// Lets the game UI clear its own countdown state for this seat after the widget is hidden.
		ItemUIGame.InitCdInfo(mIdx);
	}

    /// <summary>
    /// 更新
    /// </summary>
    void Update()
    {
		// Runs every frame. It draws the turn countdown if active, otherwise the keep-seat timer,
		// and then advances the buy-bet flash.
		if (isShowCD)
		{
			// Remaining seconds by unscaled time, so slow motion or pause does not stretch the
			// turn.
			float f = mWaitCD - Time.unscaledTime;
		
			// Wall-clock safety stop. CancelInvoke() with no arguments drops every pending Invoke
			// on this component, including the warning sound; the return skips the rest of this
			// frame.
			if (iEndServerTime <= DateTime.UtcNow.Ticks / 10000000)
			{
				spShowCD.gameObject.SetActive(false);
				spCDBG.gameObject.SetActive(false);
				
				lbTimeDis.text = string.Empty;
				isShowCD = false;
				isShowNoTimeTips = false;
				
				CancelInvoke ();
				return;
			}
			// Fill ratio of time left; fAllCdTime 15 with f 6 gives fill 0.4, label "6s"
			// (truncated), and elapsed fraction 0.6.
			float finAmount = f / fAllCdTime;
			spShowCD.fillAmount = finAmount;
			lbTimeDis.text = ((int)f).ToString() + "s";
			
			// The elapsed fraction moves the marker clockwise from top-centre, with a quarter per
			// side. The angle scaling makes each corner arrive at 0.125, 0.375, 0.625 and 0.875.
			float fIsAmount = 1f - finAmount;
			
			Vector3 pos;
			pos = new Vector3();
			float tan;
			tan = 0f;
			
			//第一条边
			if (fIsAmount <= 0.125)
			{
				// With fAtan1 scaling, fIsAmount 0.125 gives an angle equal to the corner angle,
				// so x reaches the centre + fWide/2 exactly at the top-right corner.
				tan = fIsAmount * fAtan1 * Mathf.PI * 2.0f;
				pos.x = spShowCD.transform.localPosition.x + Mathf.Tan (tan) * fHeight / 2;
				pos.y = fYUp - 2f;
			}
			else if (fIsAmount <= 0.375)//第二边
			{
				if (fIsAmount <= 0.25) //右边靠近中间
				{
					// Right side, upper half: 0.125 lands on the top-right corner and 0.25 on the
					// right middle, so the path stays continuous with the top edge.
					tan = (0.25f - fIsAmount) * fAtan2 * Mathf.PI * 2.0f;
					pos.y = spShowCD.transform.localPosition.y + Mathf.Tan (tan) * fWide / 2;
				}
				else//右边靠近右上角
				{
					// Right side, lower half: the marker keeps moving down from the middle toward
					// the bottom-right corner.
					tan = (fIsAmount - 0.25f) * fAtan2 * Mathf.PI * 2.0f;
					pos.y = spShowCD.transform.localPosition.y - Mathf.Tan (tan) * fWide / 2;
				}
				// The ±2 offsets on each side pull the marker slightly inside the ring edge.
				pos.x = fXRight - 2f;
			}
			else if (fIsAmount <= 0.625f)//第三边
			{
				if (fIsAmount <= 0.5) //下边靠近中间
				{
					tan = (0.5f - fIsAmount) * fAtan1 * Mathf.PI * 2.0f;
					pos.x = spShowCD.transform.localPosition.x + Mathf.Tan (tan) * fHeight / 2;
				}
				else//下边靠近右下角
				{
					// Bottom edge past the middle, moving left. Example with fWide 100, fHeight 80
					// at 0.6: angle 0.1×1.141×2π≈0.717, tan≈0.870, x≈centre−34.8.
					tan = (fIsAmount - 0.5f) * fAtan1 * Mathf.PI * 2.0f;
					pos.x = spShowCD.transform.localPosition.x - Mathf.Tan (tan) * fHeight / 2;
				}
				pos.y = fYDown + 2f;
			}
			else if (fIsAmount <= 0.875f)//第四边
			{
				// Left side runs from bottom-left up to the middle at 0.75, then on to the
				// top-left corner.
				if (fIsAmount <= 0.75) //左边靠近中间
				{
					tan = (0.75f - fIsAmount) * fAtan2 * Mathf.PI * 2.0f;
					pos.y = spShowCD.transform.localPosition.y - Mathf.Tan (tan) * fWide / 2;
				}
				else//左边靠近左上角
				{
					tan = (fIsAmount - 0.75f) * fAtan2 * Mathf.PI * 2.0f;
					pos.y = spShowCD.transform.localPosition.y + Mathf.Tan (tan) * fWide / 2;
				}
				pos.x = fXleft + 2f;
			}
			else if (fIsAmount <= 1f)//第一边
			{
				// The final eighth returns along the top edge from the top-left corner to
				// top-centre.
				tan = (1 - fIsAmount) * fAtan1 * Mathf.PI * 2.0f;
				pos.x = spShowCD.transform.localPosition.x - Mathf.Tan (tan) * fHeight / 2;
				pos.y = fYUp - 2f;
			}
			
			if (goMoveInfo)
			{
				goMoveInfo.transform.localPosition = pos;
			}
			
			// Sets the particle's render queue to that of the NGUI draw call covering the time
			// label's depth, so it sorts among the panel's widgets; 3007 is used when no draw call
			// matches.
			if (psMoveInfo)
			{
				int panelqueue = 3007;
				psMoveInfo.startSize = TagDef.fParticleSize;
				
				foreach (UIDrawCall call in panel.drawCalls)
				{
					if (call.depthEnd >= lbTimeDis.depth && call.depthStart <= lbTimeDis.depth)
					{
						panelqueue = call.renderQueue;
						break;
					}
				}
				
				psMoveInfo.GetComponent<Renderer>().sharedMaterial.renderQueue = panelqueue;
			}
			
			// Colours the ring from teal-green through yellow and orange to red as time passes;
			// each band starts where the previous one ends. For example, 0.1 gives RGB
			// (89,232,205) and 0.5 gives about (200,243,89).
			if (fIsAmount < 0.2f)
			{
				float gfValue = 217f + 150 * fIsAmount;
				float fbValue = 247 - 420 * fIsAmount;
				
				spShowCD.color = new Color(89f / 255, gfValue / 255, fbValue / 255);
			}
			else if (fIsAmount < 0.4f)
			{
				float fRvalue = 89f + 315 * (fIsAmount - 0.2f);
				float fBvalue = 163f - 370 * (fIsAmount - 0.2f);
				
				spShowCD.color = new Color(fRvalue / 255, 247f / 255, fBvalue / 255);
			}
			else if (fIsAmount < 0.6f)
			{
				float ffRvalue = 152f + 475 * (fIsAmount - 0.4f);
				float ffGvalue = 247f - 45 * (fIsAmount - 0.4f);
				
				spShowCD.color = new Color(ffRvalue / 255, ffGvalue / 255, 89f / 255);
			}
			else if (fIsAmount < 0.8f)
			{
				
				float fgvalue = 238 - 555 * (fIsAmount - 0.6f);
				spShowCD.color = new Color(247f / 255, fgvalue / 255, 89f / 255);
			}
			else if (fIsAmount < 1f)
			{
				float fGGvalue = 127f - 185f * (fIsAmount - 0.8f);
				spShowCD.color = new Color(247f / 255, fGGvalue / 255, 89f / 255);
			}
			else
			{
				spShowCD.color = Color.red;
			}
			
			// Expiry by unscaled time: the countdown is hidden and ShowTips starts blinking the
			// full ring until EndCd or a reset clears it.
			if (f <= 0f)
			{
				spShowCD.gameObject.SetActive(false);
				spCDBG.gameObject.SetActive(false);
				lbTimeDis.text = string.Empty;
				isShowCD = false;
				isShowNoTimeTips = true;
				
				ShowNoTimeTips();
				
				if (goMoveInfo)
				{
					goMoveInfo.SetActive(false);
				}
			}

			// Inside a ±deltaTime window around 7 seconds left, the local player's phone vibrates
			// alongside the scheduled warning sound.
			if ((7 - Time.deltaTime <= f && 7 + Time.deltaTime >= f))
			{
                if ((mPlayer != null && mPlayer.id == AvatarUtility.GetPlayerID())
                    || (mSngPosInfo != null && mSngPosInfo.player_id == AvatarUtility.GetPlayerID()))
                {
                    PubAudioPlayer.ShakePhone();
                }
			}
		}
		else if (isShowTime)
		{
			// Keep-seat countdown against server time: iEndTime 1180 at server time 1100 shows
			// "80s", and it clears once nothing is left.
			int inums = (int)(iEndTime - Singleton<ServerTime>.Instance.CurServerTime);
			
			if (inums > 0)
			{
                lbTimeDis.text = ((int)inums).ToString() + "s";
			}
			else
			{
				isShowTime = false;
				lbTimeDis.text = string.Empty;
			}
		}

		if (isShowBuyTetTips)
		{
			// Frame-based blink: each 10-frame block alternates between red and normal, starting
			// with red, for 5 red phases. At frame 100 the label returns to normal; real duration
			// depends on frame rate.
			if (iTipsBuyBetTime == 100)
			{
				isShowBuyTetTips = false;
				lbPlayerBetNum.color = cSelfBet;
				iTipsBuyBetTime = 0;
			}
			else
			{
				if (iTipsBuyBetTime % 10 == 0)
				{
					if ((iTipsBuyBetTime / 10) % 2 == 0)
					{
						lbPlayerBetNum.color = cBuyBetTips;
					}
					else
					{
						lbPlayerBetNum.color = cSelfBet;
					}
				}
				iTipsBuyBetTime++;
			}
		}
    }

	/// <summary>
	/// 获取剩余时间
	/// </summary>
	/// <returns></returns>
	public float GetTimesToEnd ()
	{
		// Negative once the deadline has passed.
		return mWaitCD - Time.unscaledTime;
	}

	/// <summary>
	/// 获取截至时间
	/// </summary>
	/// <returns></returns>
	public float GetCdEndTime ()
	{
		// Raw deadline in unscaled-time seconds, not a duration.
		return mWaitCD;
	}
	/// <summary>
	/// 亮牌展示动画
	/// </summary>
	/// <param name="mhand1">手牌1</param>
	/// <param name="mhand2">手牌2</param>
	public CardTypeTips ShowHanderPocker(int mhand1, int mhand2, bool isShowAni = false)
	{
		// Returns null when no card display is linked.
		CardTypeTips mTips = null;

		if (mShowPockers)//手牌
		{
			mShowPockers.gameObject.SetActive (true);

            if (isSng)
            {
                // Only positive values overwrite the stored cards, so a 0 keeps a card already
                // known. Both the new and stored values go to the card display.
                if (mhand1 > 0)
                {
                    mSngPosInfo.hand1 = mhand1;
                }
                if (mhand2 > 0)
                {
                    mSngPosInfo.hand2 = mhand2;
                }

                mTips = mShowPockers.ShowPlayerPoker(mhand1, mhand2, isShowAni, mSngPosInfo.hand1, mSngPosInfo.hand2, isSng);

                // For other players the stack label is replaced by the name of the hand type; the
                // local player's stack stays visible.
                if (mTips != null && mSngPosInfo.player_id != AvatarUtility.GetPlayerID())
				{
                    lbPlayerBetNum.text = mTips.m_strTypeName;
				}
            }
            else
            {
                if (mhand1 > 0)
                {
                    mPos.hand1 = mhand1;
                }
                if (mhand2 > 0)
                {
                    mPos.hand2 = mhand2;
                }

                mTips = mShowPockers.ShowPlayerPoker(mhand1, mhand2, isShowAni, mPos.hand1, mPos.hand2);
                
                if (mTips != null && mPlayer.id != AvatarUtility.GetPlayerID())
                {
                    lbPlayerBetNum.text = mTips.m_strTypeName;
                }
            }
		}

		return mTips;
	}

	#endregion

	#region 随机用户进来使用的接口
	/// <summary>
	/// 恢复信息
	/// </summary>
	/// <param name="iNum">需要减去的筹码</param>
	/// <param name="isErroeStatus">是否是故障恢复的状态</param>
	/// <param name="bSng">是否SNG</param>
	public void ReSetInfo(int iNum, bool isErroeStatus, bool bSng = false)
	{
		// Rebuilds the whole widget from the current seat data, clearing the win and all-in
		// markers first.
		if (goWinTips)
		{
			goWinTips.gameObject.SetActive(false);
		}

		if (goAllinTips)
		{
			goAllinTips.gameObject.SetActive(false);
		}

        if (!bSng)
        {
            // An empty seat, or one whose player is not loaded, falls back to the plain empty-seat
            // reset.
            if (mPos == null || mPos.roleid_cur == 0)
            {
                Init(mIdx);
                return;
            }
            if (mPlayer == null)
            {
                Init(mIdx);
                return;
            }
        }
        else
        {
            if (mSngPosInfo == null || mSngPosInfo.player_id == 0)
            {
                Init(mIdx, true);
                return;
            }
        }

        if (bSng)
        {
            // Fetches the SNG profile when it is missing or stale; if it still cannot be found,
            // the seat is reset as empty.
            if (mSngPlayerIndo == null || mSngPlayerIndo.m_id != mSngPosInfo.player_id)
            {
                mSngPlayerIndo = Singleton<GameMgr>.Instance.GetPlayerSimpleInfoByPlayerID(mSngPosInfo.player_id);
            }

            if (mSngPlayerIndo == null)
            {
                Init(mIdx, true);
                return;
            }
        }

        goLevelTips.SetActive(false);
		spSitNull.gameObject.SetActive(false);
		spPlayerBG.gameObject.SetActive(true);
		lbPlayerName.gameObject.SetActive(true);
		lbPlayerBetNum.gameObject.SetActive(true);
		spMoneyBG.gameObject.SetActive(true);
		spHeadBG.gameObject.SetActive(true);
		spCDBG.gameObject.SetActive(false);
		
		spStatue.gameObject.SetActive(false);
		lbStatue.gameObject.SetActive(false);

        if (!bSng)
        {
            string roleName = StringUtility.SubStringByByte(mPlayer.name, 12, true);
            string strRemarkName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(mPlayer.id);

            if (strRemarkName != null) //如果是好友，显示备注名
            {
                roleName = StringUtility.SubStringByByte(strRemarkName, 12, true);
            }

            lbPlayerName.text = roleName;
            SetTagShowStatus(mPlayer.id);
            
            // In error-recovery mode the raw stack is shown. Otherwise the current bet is added
            // back and iNum subtracted: jetton 900, bet 100, iNum 50 shows 950.
            if (isErroeStatus)
            {
                lbPlayerBetNum.text = StringUtility.ToCurrency(mPlayer.jetton);
            }
			else
			{
				lbPlayerBetNum.text = StringUtility.ToCurrency(mPlayer.jetton + mPos.bet - iNum);
			}
            // Keep-seat styling and the 180-second keep timer match OnPlayerSitDown.
            if (mPos.status == PosStatus.POS_KEEP)
            {
                spStatue.gameObject.SetActive(true);
                lbStatue.gameObject.SetActive(true);

                spStatue.spriteName = PlayerItem.cKeepPos;
                lbStatue.text = StringUtility.Localize(20000281, "留座");//留座
				
				lbPlayerName.color = new Color(0.7f, 0.7f, 0.7f, 1.0f);
				lbPlayerBetNum.color = Color.grey;
				spPlayerHead.color = new Color(1f, 1f, 1f, 0.3f);

				isShowTime = true;
				iEndTime = mPos.kp_time + 180;
            }
            else
            {
				spPlayerHead.color = Color.white;
				
				RoomStatus eumRoomStatus = Singleton<RoomMgr>.Instance.GetCurrentRoomStatus();
				
                // Watchers, or anyone between hands (room resting or settling), show the waiting
                // text instead of chips.
                if (mPos.roleStatus == RoleStatus.ROLE_WATCH)
                {
                    lbPlayerBetNum.text = StringUtility.Localize(20000212, "等待下一局");
                }
                else
                {
					if (eumRoomStatus == RoomStatus.ROOM_REST || eumRoomStatus == RoomStatus.ROOM_SETTLE)
                    {
						lbPlayerBetNum.text = StringUtility.Localize(20000212, "等待下一局");
                    }
                }
				
				isShowTime = false;
            }

            // All-in is checked after the keep-seat branch, so its badge replaces the keep badge.
            if (mPos.isallin)
            {
                if (goAllinTips)
                {
                    goAllinTips.gameObject.SetActive(true);
                }

                spStatue.gameObject.SetActive(true);
                lbStatue.gameObject.SetActive(true);

                spStatue.spriteName = PlayerItem.cAllIn;
                lbStatue.text = StringUtility.Localize(20000282, "AllIn");//AllIn
            }
            else
            {
                if (goAllinTips)
                {
                    goAllinTips.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            isShowTime = false;
            string roleName = StringUtility.SubStringByByte(mSngPlayerIndo.m_strName, 12, true);
            string strRemarkName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(mSngPlayerIndo.m_id);

            if (strRemarkName != null) //如果是好友，显示备注名
            {
                roleName = StringUtility.SubStringByByte(strRemarkName, 12, true);
            }

            lbPlayerName.text = roleName;
            SetTagShowStatus(mSngPlayerIndo.m_id);

            if (isErroeStatus)
            {
                lbPlayerBetNum.text = StringUtility.ToCurrency(mSngPosInfo.remaining);
            }
            else
            {
                // Same stack rule as the normal room, using remaining and hand_bet.
                lbPlayerBetNum.text = StringUtility.ToCurrency(mSngPosInfo.remaining + mSngPosInfo.hand_bet - iNum);
            }
            // A waiting SNG seat shows the waiting text in place of the stack just written.
            if (mSngPosInfo.pos_status == PosStatus_Match.PSM_WAIT)
            {
                lbPlayerBetNum.text = StringUtility.Localize(20000212, "等待下一局");
            }
            if (mSngPosInfo.pos_status == PosStatus_Match.PSM_ALLIN)
            {
                if (goAllinTips)
                {
                    goAllinTips.gameObject.SetActive(true);
                }

                spStatue.gameObject.SetActive(true);
                lbStatue.gameObject.SetActive(true);

                spStatue.spriteName = PlayerItem.cAllIn;
                lbStatue.text = StringUtility.Localize(20000282, "AllIn");//AllIn
            }
            else
            {
                if (goAllinTips)
                {
                    goAllinTips.gameObject.SetActive(false);
                }
            }

            // Auto-played (is_auto) SNG seats show the level tips marker and a dimmed head.
            if (mSngPosInfo.is_auto)
            {
                goLevelTips.SetActive(true);
                spPlayerHead.color = new Color(1f, 1f, 1f, 0.3f);
            }
            else
            {
                spPlayerHead.color = Color.white;
            }
            
        }

		// Shared tail for both modes: it resets label colours, stops any buy-bet flash, hides
		// cards and clears the countdown.
		lbPlayerName.color = cSelfBet;
        isShowBuyTetTips = false;
        iTipsBuyBetTime = 0;
        lbPlayerBetNum.color = cSelfBet;

		if (mShowPockers)//手牌
		{
			mShowPockers.gameObject.SetActive(false);
			
			mShowPockers.HideAllPokers();
		}
		
		spShowCD.gameObject.SetActive(false);
		isShowCD = false;
		
		isShowNoTimeTips = false;
		lbTimeDis.text = string.Empty;
	}

	/// <summary>
	/// 改变筹码
	/// </summary>
	/// <param name="iNum">需要减去的筹码</param>
	public void RushSelfBet(int iNum = -1, bool bSng = false)
	{
        // iNum −1 means show the stored stack as is; any other value shows stack + current bet −
        // iNum, as in ReSetInfo.
        if (bSng)
        {
            if (iNum != -1)
            {
                lbPlayerBetNum.text = StringUtility.ToCurrency(mSngPosInfo.remaining + mSngPosInfo.hand_bet - iNum);
            }
            else
            {
                lbPlayerBetNum.text = StringUtility.ToCurrency(mSngPosInfo.remaining);
            }
        }
        else
        {
            if (iNum != -1)
            {
                lbPlayerBetNum.text = StringUtility.ToCurrency(mPlayer.jetton + mPos.bet - iNum);
            }
            else
            {
                lbPlayerBetNum.text = StringUtility.ToCurrency(mPlayer.jetton);
            }
        }
	}

	/// <summary>
	/// 显示表情
	/// </summary>
	/// <param name="id">id</param>
	public void ShowExpression(int id)
	{
		// Thin entry point that forwards to PlayerExpression.
		PlayerExpression (id);
	}

	#endregion

	#region 显示无倒计时

	/// <summary>
	/// Stops before starting so at most one blink loop runs at a time; the coroutine is addressed
	/// by name, which EndCd relies on.
	/// </summary>
	private void ShowNoTimeTips()
	{
		StopCoroutine ("ShowTips");
		StartCoroutine ("ShowTips");
	}

	IEnumerator ShowTips()
	{
		// Shows the ring full and opaque before blinking starts.
		spShowCD.fillAmount = 1.0f;
        spShowCD.gameObject.SetActive(true);
        spCDBG.gameObject.SetActive(true);
		spShowCD.color = new Color(spShowCD.color.r, spShowCD.color.g, spShowCD.color.b, 1f);

		// Toggles the ring alpha between 1 and 0.01 every 0.3 seconds; it stops when the flag
		// clears or RoomMgr turns animations off.
		while (isShowNoTimeTips)
		{
			if (!Singleton<RoomMgr>.Instance.isShowAnition)
				break;
			float fa = 0.01f;
			
			if (spShowCD.color.a != 1f)
			{
				fa = 1f;
			}
			
			spShowCD.color = new Color(spShowCD.color.r, spShowCD.color.g, spShowCD.color.b, fa);
			
			yield return new WaitForSeconds(0.3f);
		}

		yield break;
	}

	#endregion

	#region 进来个新玩家
	/// <summary>
	/// 改变玩家状态
	/// </summary>
	public void RushPlayerColor()
	{ 
		// Clears the status badge and restores normal label colours and full head brightness.
		spStatue.gameObject.SetActive(false);
		lbStatue.gameObject.SetActive(false);
		lbPlayerName.color = cSelfBet;
		lbPlayerBetNum.color = cSelfBet;
		spPlayerHead.color = Color.white;
	}

	/// <summary>
	/// 获取筹码
	/// </summary>
	/// <param name="iGetNum">赢得的筹码</param>
	/// <param name="isShowAni">是否显示动画</param>
	public void GetJetton(int iGetNum, bool isShowAni, bool bMainRole = false)
	{
		// Stores the amount first so the end callback can show it. Without animation it is applied
		// at once; otherwise two chip flights run and the second calls OnGetJettonEnd on arrival.
		itempgetnum = iGetNum;
		
        if (!isShowAni)
        {
			OnGetJettonEnd();
        }
        else
        {
			ShowChipMove (bMainRole);

			ShowChipMove (bMainRole, true);

            PubAudioPlayer.SoundPlay("chipmove", PubAudioPlayer.ePubAudioType.pub);
        }
	}
	
	/// <summary>
	/// 获取筹码并且结束
	/// </summary>
	/// <param name="iGetNum">赢得的筹码</param>
	/// <param name="isShowAni">是否显示动画</param>
	/// <param name="iBet">赢得的本钱</param>
	/// <param name="bSng">是否Sng</param>
    public void GetJettonAndEnd(int iGetNum, bool isShowAni, int iBet, bool bSng = false)
	{
        // In normal rooms nothing happens without a seated player.
        if (!bSng && mPlayer == null)
        {
            return;
        }
		
		// The win marker appears only when the payout exceeds the player's own bet.
		if (iBet < iGetNum && goWinTips)
		{
			goWinTips.SetActive(true);
		}
		
		// Net result: iGetNum 300 with iBet 100 stores +200, shown in yellow; iGetNum 50 with iBet
		// 100 stores −50, shown in green.
		itempgetnum = iGetNum - iBet;

		if (!isShowAni)
		{
			OnGetJettonEndAndRushSelfBet();
		}
		else
		{
			bool isMainRole = false;
            if (bSng)
            {
                if (mSngPosInfo.player_id == AvatarUtility.GetPlayerID())
                {
                    isMainRole = true;
                }
            }
            else
            {
                if (mPlayer.id == AvatarUtility.GetPlayerID())
                {
                    isMainRole = true;
                }
            }
			
			ShowChipMove(isMainRole);
			
			// Only this second flight carries a callback, which shows the net amount and refreshes
			// the stack.
			ShowChipMove(isMainRole, true, true);
			
			PubAudioPlayer.SoundPlay("chipmove", PubAudioPlayer.ePubAudioType.pub);
		}
	}

	/// <summary>
	/// 获取筹码
	/// </summary>
	public void OnGetJettonEnd()
	{
		// A positive amount replaces the name with the amount in white and hides the tag. Zero or
		// less leaves the name untouched; the stored amount is then cleared.
		if (itempgetnum > 0)
		{
			lbPlayerName.text = StringUtility.ToCurrency(itempgetnum);
			lbPlayerName.color = Color.white;

            if (spTag)
            {
                spTag.gameObject.SetActive(false);
            }
		}
		
		itempgetnum = 0;
	}
	
	/// <summary>
	/// 获取筹码并且改变自己的筹码
	/// </summary>
	public void OnGetJettonEndAndRushSelfBet()
	{
		// Shows the signed net result in the name label (yellow for a gain, green for a loss),
		// then refreshes the stack from the current mode's data.
		if (itempgetnum > 0)
		{
			lbPlayerName.text = '+' + StringUtility.ToCurrency(itempgetnum);
			lbPlayerName.color = Color.yellow;
		}
		else if (itempgetnum < 0)
		{
			lbPlayerName.text = '-' + StringUtility.ToCurrency(Mathf.Abs(itempgetnum));
			lbPlayerName.color = Color.green;   
		}
		
		itempgetnum = 0;

        if (isSng)
        {
            if (mSngPosInfo != null)
            {
                lbPlayerBetNum.text = StringUtility.ToCurrency(mSngPosInfo.remaining);
            }
        }
        else
        {
            if (mPlayer != null)
            {
                lbPlayerBetNum.text = StringUtility.ToCurrency(mPlayer.jetton);
            }
        }
            
        lbPlayerBetNum.color = cSelfBet;

        if (spTag)
        {
            spTag.gameObject.SetActive(false);
        }
	}

	/// <summary>
	/// 加载和播放动画
	/// </summary>
	/// <param name="iid"></param>
	public void PlayerExpression(int iid)
	{
		// Unknown expression ids are ignored.
		CFG_Expression expression = Singleton<ConfExpression>.Instance.GetConfByID(iid);
		
		if (expression == null)
		{
			return;
		}
		
		spPlayer.Stop (false);

		// Loads the expression prefab from the Resources folder under the configured atlas name
		// and instantiates a copy. The copy is handed to spPlayer's lstDestoty list.
		GameObject do1 = Resources.Load(sConfigPathInResource + expression.m_AtlsName) as GameObject;
		GameObject prefab = GameObject.Instantiate(do1) as GameObject;  
		do1 = null;

		UIAtlas mUIAtlas = prefab.GetComponentInChildren<UIAtlas> ();
		
		// Without a UIAtlas the copy is destroyed at once, and the sprite is given a null atlas
		// below.
		if (mUIAtlas == null)
		{
			Destroy(prefab);
			prefab = null;
		}
		
		spPlayer.lstDestoty.Add(prefab);

		spExpression.atlas = mUIAtlas;
		// Play count and frame rate come from the expression config before playback starts.
		spPlayer.Times = expression.m_Times;
		spPlayer.Framerate = expression.m_Framerate;
		spExpression.gameObject.SetActive (true);
		spPlayer.Play (true);
	}

    /// <summary>
    /// 修改名字
    /// </summary>
    /// <param name="strName">名字</param>
    public void ChangrRoleName(string strName)
	{
		// An empty string restores the player's real name, shortened to 12 bytes and without the
		// remark lookup. Any other string is shortened and shown as given.
		if (strName == string.Empty)
		{
            string roleName = string.Empty;
            if (!isSng)
            {
                roleName = StringUtility.SubStringByByte(mPlayer.name, 12, true);
            }
            else
            {
                roleName = StringUtility.SubStringByByte(mSngPlayerIndo.m_strName, 12, true);
            }
			lbPlayerName.text = roleName;
			lbPlayerName.color = cSelfBet;
		}
		else
		{
			string roleName = StringUtility.SubStringByByte(strName, 12, true);
			lbPlayerName.text = roleName;
			lbPlayerName.color = cSelfBet;
		}

        // The tag is repositioned after the name changes because its offset depends on the printed
        // name width.
        if (!isSng)
        {
            if (mPlayer != null)
            {
                SetTagShowStatus(mPlayer.id);
            }
        }
        else
        {
            if (mSngPosInfo != null)
            {
                SetTagShowStatus(mSngPosInfo.player_id);
            }
        }
	}

	/// <summary>
	/// NewPlayer
	/// </summary>
	public void RushPlayerStatus(string strStatus)
	{
		// A non-empty text shows the straddle badge with that text; an empty string changes
		// nothing, so it does not hide an existing badge.
		if (string.Empty != strStatus)
		{
			if (spStatue && lbStatue)
			{
				spStatue.gameObject.SetActive (true);
				lbStatue.gameObject.SetActive (true);
				spStatue.spriteName = PlayerItem.cStraddle;
				lbStatue.text = strStatus;
			}
		}
	}

	#endregion

	//开始说话
	public void OnStratTalk(float fTime)
	{
	}

	#region 下注飞筹码动画
	/// <summary>
	/// 下注飞筹码动画
	/// </summary>
	/// <param name="isMainRole">移动筹码</param>
	/// <param name="isEnd">是否结束</param>
	private void ShowChipMove(bool isMainRole, bool isEnd = false, bool isRushSelfBet = false)
	{
		// Clones the fly-chip template. The local player's seat is parented one level higher than
		// other seats, so both the start and target positions are summed in that parent's space.
		GameObject flybet =  GameObject.Instantiate(goFlyBet.gameObject) as GameObject;
		
		if (isMainRole)
		{
			flybet.transform.parent = this.gameObject.transform.parent.transform.parent.transform;
		}
		else
		{
			flybet.transform.parent = this.gameObject.transform.parent.transform;
		}
		
        // Start point is the main pot's bet spot, built by adding local positions up the pot's
        // hierarchy; only positions are summed, not scales or rotations.
        flybet.transform.localPosition = mMainPot.gameObject.transform.localPosition + mMainPot.goBet.gameObject.transform.localPosition + mMainPot.gameObject.transform.parent.transform.localPosition + mMainPot.gameObject.transform.parent.transform.parent.transform.localPosition;

		flybet.transform.localRotation = Quaternion.identity;
		flybet.transform.localScale = goFlyBet.gameObject.transform.localScale;
		flybet.SetActive(true);
		
		Vector3 targetPosition;
		targetPosition = new Vector3();
		
		if (isMainRole)
		{
			targetPosition = this.gameObject.transform.parent.transform.localPosition + this.gameObject.transform.localPosition + goFlyBet.gameObject.transform.localPosition;
		}
		else
		{
			targetPosition = this.gameObject.transform.localPosition + goFlyBet.gameObject.transform.localPosition;
		}
		
		// Plain flights carry no callback. End flights get an extra 0.3 argument and the callback
		// that applies itempgetnum, either name-only or also refreshing the stack.
		if (isMainRole)
		{
			if (!isEnd)
			{
				UIAnim.PlayChipMove(flybet, this.gameObject.transform.parent.gameObject, targetPosition, null, 0.5f, false, false);
			}
			else
			{
				if (!isRushSelfBet)
				{
					UIAnim.PlayChipMove(flybet, this.gameObject.transform.parent.gameObject, targetPosition, OnGetJettonEnd, 0.5f, false, false, true, 0.3f);
				}
				else
				{
					UIAnim.PlayChipMove(flybet, this.gameObject.transform.parent.gameObject, targetPosition, OnGetJettonEndAndRushSelfBet, 0.5f, false, false, true, 0.3f);
				}
			}
		}
		else
		{
			if (!isEnd)
			{
				UIAnim.PlayChipMove(flybet, this.gameObject, targetPosition, null, 0.5f, false, false);
			}
			else
			{
				if (!isRushSelfBet)
				{
					UIAnim.PlayChipMove(flybet, this.gameObject, targetPosition, OnGetJettonEnd, 0.5f, false, false, true, 0.3f);
				}
				else
				{
					UIAnim.PlayChipMove(flybet, this.gameObject, targetPosition, OnGetJettonEndAndRushSelfBet, 0.5f, false, false, true, 0.3f);
				}
			}
		}
	}

	#endregion

	#region 隐藏和显示保留时间
	/// <summary>
	/// 隐藏保留时间
	/// </summary>
	public void HideKeepTime()
	{
		// Stops the keep-seat countdown and clears its text.
		isShowTime = false;
		lbTimeDis.text = string.Empty;
	}
	
	/// <summary>
	/// 显示保留时间
	/// </summary>
	public void ShowKeepTime()
	{
		// Restarts the keep-seat countdown 180 seconds after mPos.kp_time; mPos must be set.
		isShowTime = true;
		iEndTime = mPos.kp_time + 180;
	}
	#endregion

	#region 显示保险筹码动画

	/// <summary>
	/// 获取筹码不增加其他动画
	/// </summary>
	/// <param name="iGetNum"></param>
	public void GetIcJetton(int iGetNum, bool isShowAni)
	{
		// Insurance payout: without animation the stack updates immediately, otherwise a chip
		// flies from the insurance spot and RushJetton runs on arrival.
		if (mPlayer == null)
		{
			return;
		}
		
		if (!isShowAni)
		{
			RushJetton();
		}
		else
		{
			bool isMainRole = false;
			if (mPlayer.id == AvatarUtility.GetPlayerID())
			{
				isMainRole = true;
			}
			ShowIcChipMove(isMainRole);
			
			PubAudioPlayer.SoundPlay("chipmove", PubAudioPlayer.ePubAudioType.pub);
		}
	}

	public void RushJetton()
	{
        // Shows the stored stack in the normal colour; does nothing without a seated player.
        if (mPlayer == null)
        {
            return;
        }
		lbPlayerBetNum.text = StringUtility.ToCurrency(mPlayer.jetton);
		lbPlayerBetNum.color = cSelfBet;
	}
	
	/// <summary>
	/// 下注飞筹码动画
	/// </summary>
	/// <param name="isMainRole">移动筹码</param>
	private void ShowIcChipMove(bool isMainRole)
	{
		// Parented three levels up, so the flight starts from the insurance spot and its target
		// adds the local positions of this seat and its two ancestors.
		GameObject flybet =  GameObject.Instantiate(goFlyBet.gameObject) as GameObject;
		
		flybet.transform.parent = this.gameObject.transform.parent.transform.parent.transform.parent.transform;
		
		flybet.transform.localPosition = goInsurance.transform.parent.transform.localPosition + goInsurance.transform.localPosition;
		flybet.transform.localRotation = Quaternion.identity;
		flybet.transform.localScale = goFlyBet.gameObject.transform.localScale;
		flybet.SetActive(true);
		
		Vector3 targetPosition;
		targetPosition = new Vector3();
		
		targetPosition = this.gameObject.transform.parent.transform.parent.transform.localPosition + this.gameObject.transform.parent.transform.localPosition + this.gameObject.transform.localPosition + goFlyBet.gameObject.transform.localPosition;
		
		UIAnim.PlayChipMove(flybet, flybet.gameObject, targetPosition, RushJetton, 0.5f, false, false);
	}
	#endregion

	#region 奥马哈亮牌展示

	/// <summary>
	/// Omaha version of ShowHanderPocker with four cards: only positive values overwrite stored
	/// cards, and other players see the hand type name.
	/// </summary>
	public CardTypeTips ShowOmahaHanderPocker(int mhand1, int mhand2, int mhand3, int mhand4, bool isShowAni = false)
	{
		CardTypeTips mTips = null;
		
		if (mShowPockers)//手牌
		{
			mShowPockers.gameObject.SetActive (true);
            if (isSng)
            {
                if (mhand1 > 0)
                {
                    mSngPosInfo.hand1 = mhand1;
                }
                if (mhand2 > 0)
                {
                    mSngPosInfo.hand2 = mhand2;
                }
                if (mhand3 > 0)
                {
                    mSngPosInfo.hand3 = mhand3;
                }
                if (mhand4 > 0)
                {
                    mSngPosInfo.hand4 = mhand4;
                }

                mTips = mShowPockers.ShowOmahaPoker(mhand1, mhand2, mhand3, mhand4, isShowAni, mSngPosInfo.hand1, mSngPosInfo.hand2, mSngPosInfo.hand3, mSngPosInfo.hand4, isSng);

                if (mTips != null && mSngPosInfo.player_id != AvatarUtility.GetPlayerID())
                {
                    lbPlayerBetNum.text = mTips.m_strTypeName;
                }
            }
            else
            {
                if (mhand1 > 0)
                {
                    mPos.hand1 = mhand1;
                }
                if (mhand2 > 0)
                {
                    mPos.hand2 = mhand2;
                }
                if (mhand3 > 0)
                {
                    mPos.hand3 = mhand3;
                }
                if (mhand4 > 0)
                {
                    mPos.hand4 = mhand4;
                }

                mTips = mShowPockers.ShowOmahaPoker(mhand1, mhand2, mhand3, mhand4, isShowAni, mPos.hand1, mPos.hand2, mPos.hand3, mPos.hand4);

                if (mTips != null && mPlayer.id != AvatarUtility.GetPlayerID())
                {
                    lbPlayerBetNum.text = mTips.m_strTypeName;
                }
            }
		}
		
		return mTips;
	}
	#endregion

	#region 买注失败

	/// <summary>
	/// 买注
	/// </summary>
	public void ShowBuyBetStatus()
	{
		// Starts the 100-frame red blink of the stack label in Update and plays the add-chip
		// sound.
		isShowBuyTetTips = true;
		iTipsBuyBetTime = 0;
		PubAudioPlayer.SoundPlay("addchip", PubAudioPlayer.ePubAudioType.pub);
	}

	#endregion
	
	#region 七星赌玩家赢得金钱展示动画
	/// <summary>
	/// 七星赌玩家赢得金钱展示动画
	/// </summary>
	public void GetDeuceSevenBet(Vector3 v3End, int iNum)
	{
		// Flies a chip from this seat to v3End, which is given in this seat's grandparent space.
		// It shows the loss as −iNum in green and reloads mPlayer from RoomMgr to show the updated
		// stack.
		GameObject flybet =  GameObject.Instantiate(goFlyBet.gameObject) as GameObject;

		flybet.transform.parent = this.gameObject.transform.parent.transform.parent.transform;

		flybet.transform.localPosition = goFlyBet.transform.localPosition + this.gameObject.transform.localPosition + this.gameObject.transform.parent.transform.localPosition;

		flybet.transform.localRotation = Quaternion.identity;
		flybet.transform.localScale = goFlyBet.gameObject.transform.localScale;
		flybet.SetActive(true);

		Vector3 targetPosition;
		targetPosition = new Vector3();

		targetPosition = v3End;

		UIAnim.PlayChipMove(flybet, flybet.gameObject, targetPosition,null, 0.8f, false, false, false);
		
		lbPlayerName.text = '-' + StringUtility.ToCurrency(iNum);

        if (spTag)
        {
            spTag.gameObject.SetActive(false);
        }

		lbPlayerName.color = Color.green;

		mPlayer = Singleton<RoomMgr>.Instance.GetRoleInfoByRoleID(mPlayer.id);
		lbPlayerBetNum.text = StringUtility.ToCurrency(mPlayer.jetton);
	}

	/// <summary>
	/// 赢取的成功
	/// </summary>
	public void RushDecueSevenWinNuM()
	{
		// Reloads the player and refreshes the stack. A stored win above 0 is shown as +amount in
		// yellow, then reset to −1 so it is shown once.
		mPlayer = Singleton<RoomMgr>.Instance.GetRoleInfoByRoleID(mPlayer.id);
        if (mPlayer != null)
        {
            lbPlayerBetNum.text = StringUtility.ToCurrency(mPlayer.jetton);
        }

		if (iTempDecueSevenBet > 0)
		{
			lbPlayerName.text = '+' + StringUtility.ToCurrency(iTempDecueSevenBet);
			lbPlayerName.color = Color.yellow; 
			iTempDecueSevenBet = -1;

            if (spTag)
            {
                spTag.gameObject.SetActive(false);
            }
		}
	}

	/// <summary>
	/// 设置临时变量
	/// </summary>
	/// <param name="iTemp"></param>
	public void SetTepmDeuceSevenBet(int iTemp)
	{
		// Holds the winnings until the animation ends; RushDecueSevenWinNuM displays and clears
		// it.
		iTempDecueSevenBet = iTemp;
	}

    /// <summary>
    /// 根据玩家ID设置头像上的标签背景
    /// </summary>
    /// <param name="iPlayerID"></param>
    private void SetTagShowStatus(int iPlayerID)
    {
        // Needs the name text already set. The tag colour comes from config RGB values in 0–255,
        // and its x offset from the name is two thirds of the tag width plus half the printed name
        // width.
        if (spTag != null && lbPlayerName != null)
        {
            RemarkTagType eumTagType = Singleton<FriendMgr>.Instance.GetRemarkTagByPlayerID(iPlayerID);

            if (eumTagType == RemarkTagType.NONE)
            {
                spTag.gameObject.SetActive(false);
            }
            else
            {
                CFG_RemarkTag tagInfo = Singleton<ConfTagColor>.Instance.GetRemarkTag(eumTagType);

                if (tagInfo != null)
                {
                    spTag.color = new Color(tagInfo.m_R / 255f, tagInfo.m_G / 255f, tagInfo.m_B / 255f);
                }

                // Tag width 30 and printed name width 80 give an offset of 20 + 40 = 60; iRaiseDir
                // 0 flips it to −60, placing the tag left of the name.
                float sizeX = spTag.width * 2 / 3f + lbPlayerName.printedSize.x / 2;

                if (iRaiseDir == 0)
                {
                    sizeX = - sizeX;
                }

                spTag.transform.localPosition = new Vector3(lbPlayerName.transform.localPosition.x + sizeX, spTag.transform.localPosition.y, spTag.transform.localPosition.z);
                spTag.gameObject.SetActive(true);
            }
        }
    }

	#endregion

	/// <summary>
	/// 显示埋牌
	/// </summary>
	public void ShowMuch()
	{
		// Uses the fold sprite with the mucked-cards label and dims the head like a fold.
		spStatue.gameObject.SetActive(true);
		lbStatue.gameObject.SetActive(true);
		
		spStatue.spriteName = PlayerItem.cFlod;
		lbStatue.text = StringUtility.Localize(20000328, "埋牌");//埋牌
		
		spPlayerHead.color = new Color (1f, 1f, 1f, 0.3f);
	}

	/// <summary>
	/// 显示补盲
	/// </summary>
	public void ShowCoverage()
	{
		// Shows the blind-top-up badge without changing label or head colours.
		spStatue.gameObject.SetActive(true);
		lbStatue.gameObject.SetActive(true);
		
		spStatue.spriteName = PlayerItem.cCoverage;
		lbStatue.text = StringUtility.Localize(20000329, "补盲");//补盲
	}

	/// <summary>
	/// 改变牌桌样式
	/// </summary>
    public void ChangeLableColor(eumTableStyle eunStyle)
	{
        // Switches the normal label colour per style. Labels still in the other style's normal
        // colour are recoloured, while grey, yellow or green labels keep their colour.
        if (eunStyle == eumTableStyle.blueStyle)
        {
            cSelfBet = new Color(0.76862746f, 0.827451f, 0.9882353f);

            // The colour being replaced is the green style's normal colour.
            Color tempcolor = new Color(144f / 255f, 188f / 255f, 161f / 255f);

            if (lbPlayerName.color == tempcolor)
            {
                lbPlayerName.color = cSelfBet;
            }
            if (lbPlayerBetNum.color == tempcolor)
            {
                lbPlayerBetNum.color = cSelfBet;
            }

            spSitNull.spriteName = "sit_null";
            lbSitNull.color = new Color(100f / 255f, 140f / 255f, 200f / 255f);
        }
        else if (eunStyle == eumTableStyle.greenStyle)
        {
            cSelfBet = new Color(144f / 255f, 188f / 255f, 161f / 255f);

            // The colour being replaced is the blue style's normal colour, about (0.769, 0.827,
            // 0.988).
            Color tempcolor = new Color(196f / 255f, 211f / 255f, 252f / 255f);

            if (lbPlayerName.color == tempcolor)
            {
                lbPlayerName.color = cSelfBet;
            }
            if (lbPlayerBetNum.color == tempcolor)
            {
                lbPlayerBetNum.color = cSelfBet;
            }

            spSitNull.spriteName = "sit_null_green";
            lbSitNull.color = new Color(104f / 255f, 104f / 255f, 104f / 255f);
        }
	}

    #region SNger
    /// <summary>
    /// SNG counterpart of Init. It has no keep-seat state, so it also stops the keep timer; it does
    /// nothing when mSngPosInfo is unset.
    /// </summary>
    public void InitSngInfo()
    {
        if (mSngPosInfo == null)
        {
            return;
        }

        lbPlayerName.text = string.Empty;
        lbPlayerName.color = cSelfBet;
        lbPlayerBetNum.text = string.Empty;
        lbTimeDis.text = string.Empty;

        mSngPlayerIndo = null;

        isShowBuyTetTips = false;
        iTipsBuyBetTime = 0;
        goLevelTips.SetActive(false);

        spSitNull.gameObject.SetActive(true);

        spPlayerBG.gameObject.SetActive(false);
        lbPlayerName.gameObject.SetActive(false);
        lbPlayerBetNum.gameObject.SetActive(false);
        spStatue.gameObject.SetActive(false);
        lbStatue.gameObject.SetActive(false);
        spMoneyBG.gameObject.SetActive(false);
        spHeadBG.gameObject.SetActive(false);
        spCDBG.gameObject.SetActive(false);
        if (Portrait)
        {
            Portrait.ttPortrait.gameObject.SetActive(false);
        }

        Portrait.SetPortrait("Texture/Portrait/sit_null");

        if (goHideHeadTips)
        {
            goHideHeadTips.SetActive(false);
        }

        if (spTag)
        {
            spTag.gameObject.SetActive(false);
        }

        if (mShowPockers)//手牌
        {
            mShowPockers.gameObject.SetActive(false);

            mShowPockers.HideAllPokers();
        }

        spShowCD.gameObject.SetActive (false);
        isShowCD = false;

        if (goFGBlock)
        {
            goFGBlock.SetActive(false);
        }

        isShowNoTimeTips = false;

        isShowTime = false;

        spExpression.gameObject.SetActive (false);

        if (goWinTips)
        {
            goWinTips.gameObject.SetActive(false);
        }

        if (goAllinTips)
        {
            goAllinTips.gameObject.SetActive(false);
        }

        if (goMoveInfo)
        {
            goMoveInfo.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 玩家坐下
    /// </summary>
    public void OnPlayerSitDownInSng(bool isShowCard)
    {
        // Switches the widget to SNG mode; both mSngPlayerIndo and mSngPosInfo must be assigned,
        // because the profile is dereferenced below without a check.
        isSng = true;
        spSitNull.gameObject.SetActive(false);
        spPlayerBG.gameObject.SetActive(true);
        lbPlayerName.gameObject.SetActive(true);
        lbPlayerBetNum.gameObject.SetActive(true);
        spMoneyBG.gameObject.SetActive(true);
        spHeadBG.gameObject.SetActive(true);
        spCDBG.gameObject.SetActive(false);
        
        string roleName = StringUtility.SubStringByByte(mSngPlayerIndo.m_strName, 12, true);
        string strRemarkName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(mSngPlayerIndo.m_id);

        if (strRemarkName != null) //如果是好友，显示备注名
        {
            roleName =  StringUtility.SubStringByByte(strRemarkName, 12, true);
        }

        lbPlayerName.text = roleName;
        SetTagShowStatus(mSngPlayerIndo.m_id);
        lbPlayerName.color = cSelfBet;

        isShowBuyTetTips = false;
        iTipsBuyBetTime = 0;

        if (Portrait)
        {
            if (mSngPlayerIndo.m_icon == 0)
            {
                Portrait.setDefault();
            }
            else
            {
                Portrait.SetPortrait(mSngPlayerIndo.m_icon, mSngPlayerIndo.m_id);
            }

            Portrait.ttPortrait.gameObject.SetActive(true);
        }

        if (goHideHeadTips)
        {
            if (Singleton<PlayerMain>.Instance.isHideRolePortrait(mSngPlayerIndo.m_id))
            {
                goHideHeadTips.SetActive(true);
            }
            else
            {
                goHideHeadTips.SetActive(false);
            }
        }

        spPlayerHead.color = Color.white;
        lbPlayerBetNum.text = StringUtility.ToCurrency(mSngPosInfo.remaining);
        lbPlayerBetNum.color = cSelfBet;

        spStatue.gameObject.SetActive(false);
        lbStatue.gameObject.SetActive(false);

        // The seat index comes from the match seat id.
        mIdx = mSngPosInfo.pos_id;

        if (!isShowCard && mShowPockers)//手牌
        {
            mShowPockers.gameObject.SetActive(false);

            mShowPockers.HideAllPokers();
        }

        spShowCD.gameObject.SetActive (false);
        isShowCD = false;	

        isShowNoTimeTips = false;
        lbTimeDis.text = string.Empty;

        PosInfo_Match tempPos = mSngPosInfo;
        if (tempPos == null)
        {
            return;
        }

        isShowTime = false;
        
        if (goAllinTips)
        {
            goAllinTips.gameObject.SetActive(false);
        }

        // The fold badge appears only once the match is past its prepare step and the table is
        // running.
        if (tempPos.pos_status == PosStatus_Match.PSM_FOLD)
        {
            if (Singleton<GameMgr>.Instance.GetCurrentGameStatus() != MatchStep.MSP_PREPARE
                && Singleton<GameMgr>.Instance.GetCurTableInfo.table_status == TableStatus.TS_RUNNING)
            {
                spStatue.gameObject.SetActive(true);
                lbStatue.gameObject.SetActive(true);
                spStatue.spriteName = PlayerItem.cFlod;
                lbStatue.text = StringUtility.Localize(20000052, "弃牌");//弃牌

                spPlayerHead.color = new Color (1f, 1f, 1f, 0.3f);
            }
        }
        else if (tempPos.pos_status == PosStatus_Match.PSM_WAIT)
        {
            // A waiting seat shows the waiting text instead of its stack while the table is
            // running.
            if (Singleton<GameMgr>.Instance.GetCurTableInfo.table_status == TableStatus.TS_RUNNING)
            {
                lbPlayerBetNum.text = StringUtility.Localize(20000212, "等待下一局");
            }
        }
        else if (tempPos.pos_status == PosStatus_Match.PSM_ALLIN)
        {
            if (goAllinTips)
            {
                goAllinTips.gameObject.SetActive(true);
            }

            spStatue.gameObject.SetActive(true);
            lbStatue.gameObject.SetActive(true);
            spStatue.spriteName = PlayerItem.cAllIn;
            lbStatue.text = StringUtility.Localize(20000282, "AllIn");//AllIn
        }

        spExpression.gameObject.SetActive (false);

        if (goWinTips)
        {
            goWinTips.gameObject.SetActive(false);
        }

        if (goMoveInfo)
        {
            goMoveInfo.gameObject.SetActive(false);
        }

        if (goFGBlock)
        {
            goFGBlock.SetActive(false);
        }

        // Auto-played seats show the level tips marker and a dimmed head; this is checked last, so
        // it dims a head left bright above.
        if (tempPos.is_auto)
        {
            goLevelTips.SetActive(true);
            spPlayerHead.color = new Color(1f, 1f, 1f, 0.3f);
        }
        else
        {
            goLevelTips.SetActive(false);
        }
    }

    /// <summary>
    /// Acts only when this seat currently shows iPlayerID.
    /// </summary>
    public void ChangeOnGamePlayerHead(int iPlayerID)
    {
        if (isSng)
        {
            if (mSngPlayerIndo != null && mSngPlayerIndo.m_id == iPlayerID)
            {
                bool bIsHideMyRolePortrait = Singleton<PlayerMain>.Instance.isHideRolePortrait(iPlayerID);
                
                // A hidden portrait switches to the default image with the marker; otherwise the
                // player's icon is loaded again.
                if (bIsHideMyRolePortrait)//修改本人头像
                {
                    Portrait.setDefault();
                    if (goHideHeadTips)
                    {
                        goHideHeadTips.SetActive(true);
                    }
                }
                else
                {
                    Portrait.SetPortrait(mSngPlayerIndo.m_icon, iPlayerID);
                    if (goHideHeadTips)
                    {
                        goHideHeadTips.SetActive(false);
                    }
                }
            }
        }
        else
        {
            if (mPlayer != null && mPlayer.id == iPlayerID)
            {
                bool bIsHideMyRolePortrait = Singleton<PlayerMain>.Instance.isHideRolePortrait(iPlayerID);
                
                if (bIsHideMyRolePortrait)//修改本人头像
                {
                    Portrait.setDefault();
                    if (goHideHeadTips)
                    {
                        goHideHeadTips.SetActive(true);
                    }
                }
                else
                {
                    Portrait.SetPortrait(mPlayer.icon, iPlayerID);
                    if (goHideHeadTips)
                    {
                        goHideHeadTips.SetActive(false);
                    }
                }
            }        
        }
    }

    #region SNG托管
    public void RushLevetTableStatus(bool bShow)
    {
        // true shows the level tips marker and dims the head. false hides the marker and restores
        // brightness, except for a folded seat, which stays dimmed.
        if (bShow)
        {
            goLevelTips.SetActive(true);
            spPlayerHead.color = new Color(1f, 1f, 1f, 0.3f);
        }
        else
        {
            goLevelTips.SetActive(false);

            PosInfo_Match tempPos = mSngPosInfo;
            if (tempPos == null)
            {
                return;
            }

            if (tempPos.pos_status != PosStatus_Match.PSM_FOLD)
            {
                spPlayerHead.color = Color.white;
            }
        }
    }
    #endregion
    #endregion
}
