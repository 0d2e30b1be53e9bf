/*
 * Runs the poker table screen's show and hide lifecycle, its per-frame loop, and switching between
 * landscape and portrait layouts. _OnShow listens to RoomMgr when a room id is set and to GameMgr
 * otherwise, and closes the form if neither has an id. From then on, bSNG decides which manager
 * the action, rotation and voice code reads. Update shows warnings before the room ends and plays
 * queued voice chat one message at a time. Once DoRotateWhenFirstOpen has set sbFirstTime, Update
 * also calls DoRotate whenever the screen's aspect or size changes. Landscape positions come from
 * the scene objects and portrait positions come from ConfScreenHV, and the orientation settings
 * are saved to PlayerPrefs on hide.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class UIGame : UIForm, FriendMgr.Listener, PlayerMain.Listener, GameMgr.Listener, RoomMgr.Listener
{
	private PlayerItem[] arrPlayerItem;
	public UILabel lbRoomName;
	public UILabel lbRoomNum;
	public UILabel lbRoomSet;
	public UILabel lbInsurance;
	public UISprite spCurLevelBG;
	public UISprite spNextLevelBG;
	public UILabel lbCurLevel;
	public UILabel lbNextLevel;
	public UISprite spSngUpTimeBG;
	public UILabel lbSNGUpTimeTips;
	public GameObject goBackToMyTable;
	public UISprite spBackToMyTableBg;
	public UIButton btnDelaySignIn;
	public UILabel lbBtnDelaySignIn;
	public GameObject goBtnSNGRecord;
	public SNGTableInfoTips tableTips;
	public SNGTableInfoTips tableTipsH;
	public SNGStartCountDown mCountDown;
	public UILabel lbCurMainRoleRankH;
	public UILabel lbCurMainRoleRankV;
	public UIAtlas atlaspokers;
	public UIAtlas atlaspokers1;
	public UIAtlas atlaspokers2;
	public UIAtlas atlasUI;
	public UIFont ftMy;
	public GameObject goDealer;
	public GameObject goSelfBet;
	public GameObject goPlayerPocker;
	public GameObject goPlayerInfo;
	public GameObject goPlayerRaise;
	public GameObject goPanel;
	public ExpressionItem mExpressionItem;
	public ReView mReview;
	public RecordView mRecordView;
	public UILabel lbBasePot;
	public UISprite spChipBG;
	public UILabel lbChipNum;
	public GameObject btnSound;
	public UIButton btnSpeak;
	public UISprite spSpeakMark;
	public GameObject goSpeakText;
	public GameObject goLookerTalk;
	public UILabel lbLookerTalkName;
	public UISprite goRoomLock;
	public GameObject goAction;
	public GameObject goAddTime;
	public UIButton btnAddTime;
	public UILabel lbAddTimeCost;
	public UISprite spGodOrDia;
	public UILabel lbSngAddTime;
	public InsuranceStatus mInsuranceStatus;
	/// <summary>
	/// When true, the control, rotation and voice-queue code reads GameMgr state; when false, it
	/// reads RoomMgr state.
	/// </summary>
	private bool bSNG = false;
	private int mRoomNum = 9;
	private int mCurrentOperPosIDX = -1;
	private int currentposid = -1;
	private CfgDef.CFG_BetSet mconf;
	private GameProtocol.RoomOptions mRoomOption;
	private int iTempRoleID = -1;
	private int iTempTableiID = -1;
	private int iTempRank = -1;
	private int iTempBet = -1;
	private float mEndTimes = 0f;
	private bool isSendBackMsg = false;
	/// <summary>
	/// While true, Update calls UpDateFinger every frame.
	/// </summary>
	private bool isRecord = false;
	private PlayerDeskInfo mTempWinTips = null;
	private bool isWaitShowIsResult = false;
	private bool isWaitDoResult = false;
	/// <summary>
	/// The voice message last taken from a queue; Update passes it back to OnChatInRoom with false
	/// once the awaited clip has finished.
	/// </summary>
	private GameProtocol.ChatInRoom mCurPlaySound = null;
	/// <summary>
	/// Set when Update should wait for the current clip to end and then hand mCurPlaySound back to
	/// OnChatInRoom, instead of taking the next queued message.
	/// </summary>
	private bool isWaitPlayerRecord = false;
	private Vector3 vtOnTouch = default(Vector3);
	private int iAppPostion = -1;
	private bool isEndAniDoind = false;
	private int iLastAddBetTime = 0;
	private int iBuyBet = -1;
	/// <summary>
	/// While false, Update skips the orientation checks and the Android back-key handling.
	/// </summary>
	private bool isRendEnd = true;
	private List<GameObject> lstTempActionRes = new List<GameObject>();
	public PlayerAddRaise mPlayeRiseInfo;
	public PlayerAddRaiseV mPlayeRiseInfoV;
	private RoomInfoItem mRoomInfoItem;
	private OtherRoleInfo mOtherRoleInfo;
	private RubPokerItem mRuPokerItem;
	private UISNGtableList sngTables;
	private UISNGRecordView mSngRecordView;
	private float nTrueW = (float)Screen.width;
	private float nTrueH = (float)Screen.height;
	private float nAdpW = (float)Screen.width;
	private float nAdpH = (float)Screen.height;
	private int PlayerPosidx = -1;
	private int mCurrDealerPosid = -1;
	private float mLastSoundVolume = 1f;
	private float fTotalSpeakTime = 10f;
	private string sConfigPathInResource = "Atlas/Expression/";
	private List<int> lstISouts = new List<int>();
	private bool isEnoughMoneyToCheckNextPoker = true;
	public UITexture txBG;
	public UITexture txBGV;
	public UITexture txTable;
	public UISprite spBottomPan;
	public UISprite spBottomPanV;
	public GameObject goMainPlayer;
	public GameObject goRecord;
	public GameObject goExpression;
	public GameObject goStraddle;
	public bool bOpenCurTableInRecordView = false;
	public PotItem goPot;
	public GameObject goPublicCard;
	public UISprite goLogo;
	public UIButton btnStraddle;
	public UILabel lbStraddle;
	public GameObject goMainPlayerChips;
	public UISprite spLogoSngLeft;
	public UISprite spLogoSngRight;
	/// <summary>
	/// m_stPos holds landscape positions, scales and colours copied from the scene objects;
	/// m_stPosV holds the portrait set read from ConfScreenHV. Both are filled in Init_SavePos_H.
	/// </summary>
	private UIGame.stPosHV m_stPos;
	private UIGame.stPosHV m_stPosV;
	/// <summary>
	/// Per instance and false until DoRotateWhenFirstOpen has run once. That first run reads the
	/// saved settings, and Update does no layout checks before it.
	/// </summary>
	private bool sbFirstTime = false;
	/// <summary>
	/// The last screen size seen. These fields are static, so they carry over between instances,
	/// and any change in them triggers a relayout in Update.
	/// </summary>
	private static int s_nScrW = 0;
	private static int s_nScrH = 0;
	/// <summary>
	/// The seconds-left value Update last handled. Comparing against it makes each end-of-room
	/// warning fire once, not on every frame of that second.
	/// </summary>
	private int iAddTime = 0;
	/// <summary>
	/// When false, DoRotateScreen enables auto-rotation. The value is saved as 1 or 0 on hide.
	/// </summary>
	public static bool s_bScreenLocked = false;
	/// <summary>
	/// True while the landscape layout is in use. Update reassigns it from the screen's aspect
	/// whenever a relayout is needed.
	/// </summary>
	public static bool s_bScreenH = true;
	private static bool s_bFirstRecordView = true;
	private static bool s_bFirstReview = true;
	private static float s_fSliderHeightDiffer = 0f;
	private static float s_fSliderY;
	private static float s_fSliderHeightDifferReview = 0f;
	private static float s_fSliderYReview = 0f;
	private static Vector2 s_fSliderOffset;
	private static float s_fBtnGroupY;
	private static Vector2 s_vSliderOffset;
	private int iCurLevelEndTime = -1;
	private int iCurHalfEndTime = -1;
	private int iCurStopEndTime = -1;
	private int iRiaseTime = -1;
	private int iEntryfee = -1;
	private int iServerfee = -1;
	public UIButton btnBegin;
	public UISprite spBtnBegin;
	public UILabel lbBtnBegin;
	public MeuaItem mMeuaItem;
	public GameObject goAddBet;
	public UILabel lbCurrOrMax;
	public UILabel lbBuyBlindNum;
	public UILabel lbSelfGold;
	public UILabel lbBuySChange;
	public UILabel lbNoteCreaterTips;
	public UILabel lbBtnSureText;
	public UISlider sdBuyBlind;
	public UISprite spBuySliderPic;
	public UIButton btnSureBuy;
	private bool isShowAddBet = false;
	private bool isNoMoney = false;
	private bool isNoteCreate = false;
	private int mBuyBetNum = 0;
	private UnityEngine.Color mInitColor;
	public int mAddInfo = 0;
	private int mChangeMax = 0;
	public PlayerItem mMainRoleItem;
	public CommunityPockers mCommunityPockers;
	public PotItem mPotItem;
	private bool bIsRecording = false;
	public ChatAudioRecord mAudioRecord;
	public GameObject goIsChattingPanel;
	public UISprite spSpeakCancel;
	public UISprite spSpeakTimer;
	public UILabel lbSpeakTimer;
	public UILabel lbSpeakCancel;
	private bool isSpeakTimeOut = false;
	private long lSpeakTimes = 0L;
	public GameObject goTaskBtn;
	public UILabel lbTask;
	public GameObject goTaskBG;
	private float mPressEllaps = 0f;
	public LookActionName mLookActionName;
	private GameProtocol.InsuranceBegin mISInfo;
	private bool bChooseRubPoker = false;
	private int iCurBuyISNum;
	public GameObject goCheckNextPokers;
	public UISprite spPriceType;
	public UILabel lbPrice;
	public UILabel lbDis;
	private long lTickTime;
	public GameObject goWhoWangCheck;
	public GameObject goWho1;
	public GameObject goWho2;
	public GameObject goWho3;
	public UILabel lbWho1;
	public UILabel lbWho2;
	public UILabel lbWho3;
	public UIGrid grWhoSort;
	private bool bHideCheckNext = false;
	public GameObject goDeuceSevenAni;
	private CfgDef.eumPokerStyle eumCurPokerStyle;
	private CfgDef.eumTableStyle eumCurTableStyle;
	private UnityEngine.Color mColorBlueStyle = new UnityEngine.Color(0.3254902f, 0.7490196f, 0.8862745f);
	private UnityEngine.Color mColorGreenStyle = new UnityEngine.Color(0.17254902f, 0.5803922f, 0.5568628f);
	public UISprite spMeua;
	public UISprite spRoomInfo;
	public UISprite spTips;
	public UISprite spReview;
	private float fLogoLeftChange = 0f;
	private bool bReSetPosOnRoate = false;
	private bool bWaitTableRushReturn = false;
	private bool bWaitDateRes = false;
	private bool bGold = true;

	/// <summary>
	/// Hides both raise panels, then activates only the one for the current orientation when b is
	/// true, so at most one panel is ever visible. Nothing happens if either panel is missing.
	/// </summary>
	private void PRI_SetActive(bool b)
	{
		if (this.mPlayeRiseInfo == null || this.mPlayeRiseInfoV == null)
		{
			return;
		}
		this.mPlayeRiseInfo.gameObject.SetActive(false);
		this.mPlayeRiseInfoV.gameObject.SetActive(false);
		if (UIGame.s_bScreenH)
		{
			this.mPlayeRiseInfo.gameObject.SetActive(b);
		}
		else
		{
			this.mPlayeRiseInfoV.gameObject.SetActive(b);
		}
	}
	/// <summary>
	/// Shows the main player's action controls. In SNG mode, the controls are hidden unless the
	/// main role's status is PSM_IN_THE_GAME, and otherwise DoMyActionInSng takes over. At cash
	/// tables, an auto action chosen in advance (isShowAudo) may be sent in place of showing the
	/// controls. Rotation passes isOnRotate so that this preset is not sent a second time.
	/// </summary>
	private void PRI_ShowCtrlGroup(bool isOnRotate = false)
	{
		if (this.mPlayeRiseInfo == null || this.mPlayeRiseInfoV == null)
		{
			return;
		}
		if (this.bSNG)
		{
			if (Singleton<GameMgr>.Instance.GetMainRolePosInfo == null || Singleton<GameMgr>.Instance.GetMainRolePosInfo.pos_status != GameProtocol.PosStatus_Match.PSM_IN_THE_GAME)
			{
				this.HiedeRaiseInfo();
				return;
			}
			this.DoMyActionInSng(isOnRotate);
			return;
		}
		// m_OperIdx picks the preset group (1, 2 or 3) and m_OperType picks the action inside it.
		// isShowAudo is cleared first, so the preset is looked at only once per turn.
		if (Singleton<RoomMgr>.Instance.isShowAudo && !isOnRotate)
		{
			Singleton<RoomMgr>.Instance.isShowAudo = false;
			if (Singleton<RoomMgr>.Instance.m_OperIdx != 0)
			{
				// The amount owed is m_HeightBlind minus the num recorded at the main role's seat.
				// For example, 200 − 50 gives 150 to call.
				int iToCall = (int)(Singleton<RoomMgr>.Instance.m_HeightBlind - Singleton<RoomMgr>.Instance.GetPosInfoByPosID(Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.position, -1).num);
				switch (Singleton<RoomMgr>.Instance.m_OperIdx)
				{
				case 1:
					if (Singleton<RoomMgr>.Instance.m_OperType == CfgDef.AduoOper.FLOD)
					{
						this.SendMessage(GameProtocol.OperType.FOLD, 0);
						return;
					}
					// Check-or-fold folds only when there is something to call, and checks when
					// nothing is owed. A negative amount sends nothing.
					if (Singleton<RoomMgr>.Instance.m_OperType == CfgDef.AduoOper.CHECK_OR_FOLD)
					{
						if (iToCall > 0)
						{
							this.SendMessage(GameProtocol.OperType.FOLD, 0);
							return;
						}
						if (iToCall == 0)
						{
							this.SendMessage(GameProtocol.OperType.CHECK, 0);
							return;
						}
					}
					break;
				case 2:
					if (Singleton<RoomMgr>.Instance.m_OperType == CfgDef.AduoOper.Check)
					{
						if (iToCall == 0)
						{
							this.SendMessage(GameProtocol.OperType.CHECK, 0);
							return;
						}
					}
					else if (Singleton<RoomMgr>.Instance.m_OperType == CfgDef.AduoOper.CALL_SOME)
					{
						// The raise goes out only when the owed amount still equals the preset
						// amount. For example, a preset of 150 with 150 owed sends RAISE 150, but
						// 300 owed falls through and shows the controls.
						if (iToCall == Singleton<RoomMgr>.Instance.m_AudoAddNum)
						{
							this.SendMessage(GameProtocol.OperType.RAISE, iToCall);
							return;
						}
					}
					else if (Singleton<RoomMgr>.Instance.m_OperType == CfgDef.AduoOper.All_In)
					{
						this.SendMessage(GameProtocol.OperType.ALL_IN, AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid));
						return;
					}
					break;
				case 3:
					// This group acts only in landscape; in portrait it falls through to the reset
					// and the normal controls.
					if (!UIGame.s_bScreenH)
					{
						break;
					}
					if (Singleton<RoomMgr>.Instance.m_OperType == CfgDef.AduoOper.All_In)
					{
						this.SendMessage(GameProtocol.OperType.ALL_IN, AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid));
						return;
					}
					if (iToCall > 0)
					{
						// A call larger than the stack becomes all-in with the remaining chips.
						// For example, 100 chips left and 150 owed sends ALL_IN 100.
						if (iToCall >= AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid))
						{
							this.SendMessage(GameProtocol.OperType.ALL_IN, AvatarUtility.GetPlayerRemainingChips(Singleton<RoomMgr>.Instance.CurrentRoomid));
							return;
						}
						this.SendMessage(GameProtocol.OperType.RAISE, iToCall);
						return;
					}
					break;
				}
			}
			// Reached only when no preset action was sent. The preset is cleared so that it cannot
			// fire on a later turn. Paths that send a message return before this point and leave
			// these values as they are.
			Singleton<RoomMgr>.Instance.m_OperIdx = 0;
			Singleton<RoomMgr>.Instance.m_OperType = CfgDef.AduoOper.NONE;
			Singleton<RoomMgr>.Instance.m_AudoAddNum = 0;
		}
		bool isShowFastBtn = false;
		if (UIGame.s_bScreenH)
		{
			// The landscape and portrait panels take different arguments; both get a flag that is
			// true when the room's game type is PLO.
			this.mPlayeRiseInfo.ShowCtrlGroup(out isShowFastBtn, this.mRoomOption.game_type == GameProtocol.GameType.GT_PLO, true, false);
		}
		else
		{
			this.mPlayeRiseInfoV.ShowCtrlGroup(this.mRoomOption.game_type == GameProtocol.GameType.GT_PLO, false);
		}
		// Refreshes the add-time label from the main role's delayednum.
		this.UpDateAddTimeLable(Singleton<RoomMgr>.Instance.mMainRoleInfoInRoom.delayednum);
	}
	/// <summary>
	/// Shows the off-turn check group on the panel for the current orientation and hides the
	/// add-time button.
	/// </summary>
	private void PRI_ShowCheckGroup()
	{
		if (this.mPlayeRiseInfo == null || this.mPlayeRiseInfoV == null)
		{
			return;
		}
		if (UIGame.s_bScreenH)
		{
			this.mPlayeRiseInfo.ShowCheckGroup(this.bSNG);
		}
		else
		{
			this.mPlayeRiseInfoV.ShowCheckGroup(this.bSNG);
		}
		this.goAddTime.gameObject.SetActive(false);
	}
	/// <summary>
	/// After a rotation, swaps an active raise panel to the panel for the new orientation. If
	/// neither panel was active, nothing is moved and nothing is re-shown. Otherwise the controls
	/// are rebuilt for the turn state: the check group off-turn, or PRI_ShowCtrlGroup(true) on the
	/// player's turn, which skips auto actions.
	/// </summary>
	private void PRI_OnRotate()
	{
		if (this.mPlayeRiseInfo == null || this.mPlayeRiseInfoV == null)
		{
			return;
		}
		bool bMoved = false;
		if (UIGame.s_bScreenH)
		{
			if (this.mPlayeRiseInfoV.isActiveAndEnabled)
			{
				this.mPlayeRiseInfoV.gameObject.SetActive(false);
				this.mPlayeRiseInfo.gameObject.SetActive(true);
				bMoved = true;
			}
		}
		else if (this.mPlayeRiseInfo.isActiveAndEnabled)
		{
			this.mPlayeRiseInfo.gameObject.SetActive(false);
			this.mPlayeRiseInfoV.gameObject.SetActive(true);
			bMoved = true;
		}
		if (!bMoved)
		{
			return;
		}
		bool bMyTurn = false;
		if (this.bSNG)
		{
			if (Singleton<GameMgr>.Instance.isMainRoleOper())
			{
				bMyTurn = true;
			}
		}
		else if (Singleton<RoomMgr>.Instance.isMainRoleOper())
		{
			bMyTurn = true;
		}
		if (!bMyTurn)
		{
			this.PRI_ShowCheckGroup();
		}
		else
		{
			this.PRI_ShowCtrlGroup(true);
		}
	}
	protected override void _OnShow()
	{
		this.bOpenCurTableInRecordView = false;
		bool isSng;
		// A room id other than -1 means a cash room. The two managers are used exclusively, so the
		// listener for the other mode is removed.
		if (Singleton<RoomMgr>.Instance.CurrentRoomid != -1)
		{
			Singleton<GameMgr>.Instance.RemoveListener(this);
			Singleton<RoomMgr>.Instance.AddListener(this);
			isSng = false;
		}
		else
		{
			// With no room and no current game there is nothing to display, so the form closes
			// before registering any listeners.
			if (Singleton<GameMgr>.Instance.GetCurGameIDX == -1)
			{
				this.OnClose();
				Debug.Log("id = 0");
				return;
			}
			Singleton<RoomMgr>.Instance.RemoveListener(this);
			Singleton<GameMgr>.Instance.AddListener(this);
			isSng = true;
		}
		Singleton<FriendMgr>.Instance.AddListener(this);
		Singleton<PlayerMain>.Instance.AddListener(this);
		this.IntUI(isSng, true);
		base._OnShow();
		// Moves the UISystem panel to this form's main panel depth; _OnHide puts it back to 200.
		GameObject goSystem = GameObject.Find("UISystem");
		if (goSystem != null)
		{
			UIPanel panelSystem = goSystem.GetComponent<UIPanel>();
			if (panelSystem != null)
			{
				panelSystem.depth = base.InsGetMainPanelDepth;
			}
		}
		this.iLastAddBetTime = 0;
	}
	/// <summary>
	/// Undoes what showing set up. It unregisters from all four managers, forces portrait, turns
	/// off multi-touch, resets the UIRoot heights to 1136 and restores the UISystem depth to 200.
	/// It then saves the lock and orientation flags as 1 or 0 for DoRotateWhenFirstOpen to read.
	/// </summary>
	protected override void _OnHide()
	{
		Singleton<RoomMgr>.Instance.RemoveListener(this);
		Singleton<FriendMgr>.Instance.RemoveListener(this);
		Singleton<PlayerMain>.Instance.RemoveListener(this);
		Singleton<GameMgr>.Instance.RemoveListener(this);
		Screen.orientation = ScreenOrientation.Portrait;
		Input.multiTouchEnabled = false;
		GameObject goRoot = GameObject.Find("UI Root (2D)");
		UIRoot uiRoot = goRoot.GetComponent<UIRoot>();
		if (uiRoot)
		{
			uiRoot.minimumHeight = 1136;
			uiRoot.maximumHeight = 1136;
		}
		GameObject goSystem = GameObject.Find("UISystem");
		if (goSystem != null)
		{
			UIPanel panelSystem = goSystem.GetComponent<UIPanel>();
			if (panelSystem != null)
			{
				panelSystem.depth = 200;
			}
		}
		PlayerPrefs.SetInt("PokerFishs_ScreenHV_Lock", UIGame.s_bScreenLocked ? 1 : 0);
		PlayerPrefs.SetInt("PokerFishs_ScreenHV", UIGame.s_bScreenH ? 1 : 0);
		// An open UIMessageInput form is closed along with the table.
		if (UIFormManager.IsActive<UIMessageInput>())
		{
			UIFormManager.CloseForm<UIMessageInput>();
		}
		base._OnHide();
	}

	private void Update()
	{
		if (!this.bSNG && Singleton<RoomMgr>.Instance.GetCurrentRoomStatus() >= GameProtocol.RoomStatus.ROOM_RUNNING)
		{
			GameProtocol.RoomInfo roomInfoByRoomID = Singleton<RoomMgr>.Instance.GetRoomInfoByRoomID(-1);
			if (roomInfoByRoomID != null)
			{
				// Seconds left = start time + option.time × 60 − server time. For example, a start
				// of 1000, a 30-minute time and a server time of 2200 give 1000 + 1800 − 2200 =
				// 600, which shows the 600 warning.
				int iSecondsLeft = roomInfoByRoomID.baseinfo.starttime + roomInfoByRoomID.option.time * 60 - Singleton<ServerTime>.Instance.CurServerTime;
				if (iSecondsLeft != this.iAddTime)
				{
					if (iSecondsLeft == 600)
					{
						this.ShowTopNote(600);
					}
					else if (iSecondsLeft == 300)
					{
						this.ShowTopNote(300);
					}
					else if (iSecondsLeft == 60)
					{
						this.ShowTopNote(60);
					}
					this.iAddTime = iSecondsLeft;
				}
			}
		}
		// Voice chat plays only while the AudioUI1 source is idle, one message per idle frame. A
		// pending wait is finished first. After that, the next message comes from the GameMgr
		// queue in SNG mode or the RoomMgr queue otherwise. A dequeued item that is not a
		// ChatInRoom is dropped.
		if (!PubAudioPlayer.GetCurrent().AudioUI1.isPlaying)
		{
			if (this.isWaitPlayerRecord)
			{
				if (this.mCurPlaySound != null)
				{
					this.OnChatInRoom(this.mCurPlaySound, false);
				}
				this.isWaitPlayerRecord = false;
			}
			else if (this.bSNG)
			{
				if (Singleton<GameMgr>.Instance.mQueuePlayerVolice.Count != 0)
				{
					GameProtocol.ChatInRoom chatInRoom = Singleton<GameMgr>.Instance.mQueuePlayerVolice.Dequeue() as GameProtocol.ChatInRoom;
					if (chatInRoom != null)
					{
						this.mCurPlaySound = chatInRoom;
						this.OnChatInRoom(chatInRoom, true);
					}
				}
			}
			else if (Singleton<RoomMgr>.Instance.mQueuePlayerVolice.Count != 0)
			{
				GameProtocol.ChatInRoom chatInRoom2 = Singleton<RoomMgr>.Instance.mQueuePlayerVolice.Dequeue() as GameProtocol.ChatInRoom;
				if (chatInRoom2 != null)
				{
					this.mCurPlaySound = chatInRoom2;
					this.OnChatInRoom(chatInRoom2, true);
				}
			}
		}
		if (this.isRecord)
		{
			this.UpDateFinger();
		}
		if (!this.isRendEnd)
		{
			return;
		}
		if (!this.sbFirstTime)
		{
			return;
		}
		// A relayout is needed when the aspect disagrees with s_bScreenH or the size has changed.
		// A square screen counts as portrait because the test is width > height.
		bool bRelayout = false;
		if (Screen.width > Screen.height)
		{
			if (!UIGame.s_bScreenH)
			{
				bRelayout = true;
			}
		}
		else if (UIGame.s_bScreenH)
		{
			bRelayout = true;
		}
		if (Screen.width != UIGame.s_nScrW || Screen.height != UIGame.s_nScrH)
		{
			bRelayout = true;
			UIGame.s_nScrW = Screen.width;
			UIGame.s_nScrH = Screen.height;
		}
		// s_bScreenH is updated before DoRotate so that the layout uses the new orientation.
		if (bRelayout)
		{
			if (Screen.width > Screen.height)
			{
				UIGame.s_bScreenH = true;
				this.DoRotate();
			}
			else
			{
				UIGame.s_bScreenH = false;
				this.DoRotate();
			}
		}
		// On Android, the back key closes the buy-in panel while isShowAddBet is set.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape) && this.isShowAddBet)
		{
			this.OnClickCloseAddBet();
		}
	}

	/// <summary>
	/// Sets the orientation state and layout when the form opens. The first call on an instance
	/// reads the saved settings, stores the current screen size so Update does not relayout at
	/// once, and captures positions. Later calls only reapply rotation, and every call ends with
	/// DoRotate.
	/// </summary>
	private void DoRotateWhenFirstOpen()
	{
		if (!this.sbFirstTime)
		{
			int iLocked = PlayerPrefs.GetInt("PokerFishs_ScreenHV_Lock", -1);
			// A missing lock key is written as 0 and treated as unlocked.
			if (iLocked == -1)
			{
				PlayerPrefs.SetInt("PokerFishs_ScreenHV_Lock", 0);
				UIGame.s_bScreenLocked = false;
			}
			else if (iLocked == 1)
			{
				UIGame.s_bScreenLocked = true;
			}
			else
			{
				UIGame.s_bScreenLocked = false;
			}
			int iScreenH = PlayerPrefs.GetInt("PokerFishs_ScreenHV", -1);
			// A missing orientation key is written as 1, while this open still starts in portrait.
			if (iScreenH == -1)
			{
				PlayerPrefs.SetInt("PokerFishs_ScreenHV", 1);
				UIGame.s_bScreenH = false;
			}
			else if (iScreenH == 1)
			{
				UIGame.s_bScreenH = true;
			}
			else
			{
				UIGame.s_bScreenH = false;
			}
			// When unlocked, the form always starts in portrait, whatever orientation was saved.
			if (!UIGame.s_bScreenLocked)
			{
				UIGame.s_bScreenH = false;
			}
			UIGame.s_nScrW = Screen.width;
			UIGame.s_nScrH = Screen.height;
			this.DoRotateScreen();
			// Positions are captured before the DoRotate call at the end of this method.
			this.Init_SavePos_H();
			this.sbFirstTime = true;
		}
		else
		{
			// Later opens restore the rotation settings, since _OnHide left the screen in portrait.
			this.DoRotateScreen();
			// Later opens recapture the landscape positions only when the landscape layout is
			// current.
			if (UIGame.s_bScreenH)
			{
				this.Init_SavePos_H();
			}
		}
		this.DoRotate();
	}

	/// <summary>
	/// Fills both position sets. Landscape takes the x and y of each widget's current local
	/// position, plus the public-card scale and three label colours. Portrait takes Vector2 values
	/// from ConfScreenHV by id, and ids 0 to 24 are read.
	/// </summary>
	private void Init_SavePos_H()
	{
		this.m_stPos.vMainPlayer.x = this.goMainPlayer.transform.localPosition.x;
		this.m_stPos.vMainPlayer.y = this.goMainPlayer.transform.localPosition.y;
		this.m_stPos.vSpeaker.x = this.btnSound.transform.localPosition.x;
		this.m_stPos.vSpeaker.y = this.btnSound.transform.localPosition.y;
		this.m_stPos.vRecord.x = this.goRecord.transform.localPosition.x;
		this.m_stPos.vRecord.y = this.goRecord.transform.localPosition.y;
		this.m_stPos.vExpression.x = this.goExpression.transform.localPosition.x;
		this.m_stPos.vExpression.y = this.goExpression.transform.localPosition.y;
		this.m_stPos.vStraddle.x = this.goStraddle.transform.localPosition.x;
		this.m_stPos.vStraddle.y = this.goStraddle.transform.localPosition.y;
		this.m_stPos.vDelay.x = this.goAddTime.transform.localPosition.x;
		this.m_stPos.vDelay.y = this.goAddTime.transform.localPosition.y;
		this.m_stPos.vPot.x = this.goPot.transform.localPosition.x;
		this.m_stPos.vPot.y = this.goPot.transform.localPosition.y;
		this.m_stPos.vMainPot.x = this.goPot.pot1.transform.localPosition.x;
		this.m_stPos.vMainPot.y = this.goPot.pot1.transform.localPosition.y;
		this.m_stPos.vBasePot.x = this.lbBasePot.transform.localPosition.x;
		this.m_stPos.vBasePot.y = this.lbBasePot.transform.localPosition.y;
		this.m_stPos.vRoomName.x = this.lbRoomName.transform.localPosition.x;
		this.m_stPos.vRoomName.y = this.lbRoomName.transform.localPosition.y;
		this.m_stPos.vDeskInfo.x = this.lbRoomNum.transform.localPosition.x;
		this.m_stPos.vDeskInfo.y = this.lbRoomNum.transform.localPosition.y;
		this.m_stPos.vBlindInfo.x = this.lbRoomSet.transform.localPosition.x;
		this.m_stPos.vBlindInfo.y = this.lbRoomSet.transform.localPosition.y;
		this.m_stPos.vInsurance.x = this.lbInsurance.transform.localPosition.x;
		this.m_stPos.vInsurance.y = this.lbInsurance.transform.localPosition.y;
		this.m_stPos.vIsTips.x = this.mInsuranceStatus.gameObject.transform.localPosition.x;
		this.m_stPos.vIsTips.y = this.mInsuranceStatus.gameObject.transform.localPosition.y;
		this.m_stPos.vPublicCard.x = this.goPublicCard.transform.localPosition.x;
		this.m_stPos.vPublicCard.y = this.goPublicCard.transform.localPosition.y;
		this.m_stPos.vWhoWangCheck.x = this.goWhoWangCheck.transform.localPosition.x;
		this.m_stPos.vWhoWangCheck.y = this.goWhoWangCheck.transform.localPosition.y;
		this.m_stPos.vPublicCardScale.x = this.goPublicCard.transform.localScale.x;
		this.m_stPos.vPublicCardScale.y = this.goPublicCard.transform.localScale.y;
		this.m_stPos.colorPot = this.lbBasePot.color;
		this.m_stPos.colorRoomInfo = this.lbRoomNum.color;
		this.m_stPos.colorLogo = this.goLogo.color;
		this.m_stPos.vLogo.x = this.goLogo.transform.localPosition.x;
		this.m_stPos.vLogo.y = this.goLogo.transform.localPosition.y;
		this.m_stPos.vLogoLeft.x = this.spLogoSngLeft.transform.localPosition.x;
		this.m_stPos.vLogoLeft.y = this.spLogoSngLeft.transform.localPosition.y;
		this.m_stPos.vMainPlayerChip.x = this.goMainPlayerChips.transform.localPosition.x;
		this.m_stPos.vMainPlayerChip.y = this.goMainPlayerChips.transform.localPosition.y;
		this.m_stPos.vCheckNextPoker.x = this.goCheckNextPokers.transform.localPosition.x;
		this.m_stPos.vCheckNextPoker.y = this.goCheckNextPokers.transform.localPosition.y;
		// The SNG time tip is positioned by the parent of its background sprite, not by the sprite
		// itself.
		this.m_stPos.vSngTimeTips.x = this.spSngUpTimeBG.transform.parent.localPosition.x;
		this.m_stPos.vSngTimeTips.y = this.spSngUpTimeBG.transform.parent.localPosition.y;
		this.m_stPosV.vMainPlayer = Singleton<ConfScreenHV>.Instance.GetPosByID(0);
		this.m_stPosV.vRecord = Singleton<ConfScreenHV>.Instance.GetPosByID(1);
		this.m_stPosV.vExpression = Singleton<ConfScreenHV>.Instance.GetPosByID(2);
		this.m_stPosV.vStraddle = Singleton<ConfScreenHV>.Instance.GetPosByID(3);
		this.m_stPosV.vDelay = Singleton<ConfScreenHV>.Instance.GetPosByID(4);
		this.m_stPosV.vPot = Singleton<ConfScreenHV>.Instance.GetPosByID(5);
		this.m_stPosV.vBasePot = Singleton<ConfScreenHV>.Instance.GetPosByID(6);
		this.m_stPosV.vDeskInfo = Singleton<ConfScreenHV>.Instance.GetPosByID(7);
		this.m_stPosV.vBlindInfo = Singleton<ConfScreenHV>.Instance.GetPosByID(8);
		this.m_stPosV.vPublicCard = Singleton<ConfScreenHV>.Instance.GetPosByID(9);
		this.m_stPosV.vPublicCardScale = Singleton<ConfScreenHV>.Instance.GetPosByID(10);
		// Ids 11 to 14 hold the red, green, blue and alpha channels on a 0–255 scale. x gives the
		// pot colour and y gives the room-info colour, each divided by 255 for Unity's 0–1 range.
		// For example, 255 becomes 1.0 and 128 becomes about 0.502.
		this.m_stPosV.colorPot.r = (float)Singleton<ConfScreenHV>.Instance.GetPosByID(11).x / 255f;
		this.m_stPosV.colorPot.g = (float)Singleton<ConfScreenHV>.Instance.GetPosByID(12).x / 255f;
		this.m_stPosV.colorPot.b = (float)Singleton<ConfScreenHV>.Instance.GetPosByID(13).x / 255f;
		this.m_stPosV.colorPot.a = (float)Singleton<ConfScreenHV>.Instance.GetPosByID(14).x / 255f;
		this.m_stPosV.colorRoomInfo.r = (float)Singleton<ConfScreenHV>.Instance.GetPosByID(11).y / 255f;
		this.m_stPosV.colorRoomInfo.g = (float)Singleton<ConfScreenHV>.Instance.GetPosByID(12).y / 255f;
		this.m_stPosV.colorRoomInfo.b = (float)Singleton<ConfScreenHV>.Instance.GetPosByID(13).y / 255f;
		this.m_stPosV.colorRoomInfo.a = (float)Singleton<ConfScreenHV>.Instance.GetPosByID(14).y / 255f;
		this.m_stPosV.vLogo = Singleton<ConfScreenHV>.Instance.GetPosByID(15);
		this.m_stPosV.vMainPot = Singleton<ConfScreenHV>.Instance.GetPosByID(16);
		// Ids 17 to 20 give the logo colour from their x values, scaled the same way.
		this.m_stPosV.colorLogo.r = (float)Singleton<ConfScreenHV>.Instance.GetPosByID(17).x / 255f;
		this.m_stPosV.colorLogo.g = (float)Singleton<ConfScreenHV>.Instance.GetPosByID(18).x / 255f;
		this.m_stPosV.colorLogo.b = (float)Singleton<ConfScreenHV>.Instance.GetPosByID(19).x / 255f;
		this.m_stPosV.colorLogo.a = (float)Singleton<ConfScreenHV>.Instance.GetPosByID(20).x / 255f;
		this.m_stPosV.vMainPlayerChip = Singleton<ConfScreenHV>.Instance.GetPosByID(21);
		this.m_stPosV.vInsurance = Singleton<ConfScreenHV>.Instance.GetPosByID(22);
		this.m_stPosV.vIsTips = Singleton<ConfScreenHV>.Instance.GetPosByID(23);
		this.m_stPosV.vWhoWangCheck = Singleton<ConfScreenHV>.Instance.GetPosByID(24);
		// The portrait check-next-poker position is the landscape one moved 120 units along y.
		this.m_stPosV.vCheckNextPoker.x = this.m_stPos.vCheckNextPoker.x;
		this.m_stPosV.vCheckNextPoker.y = this.m_stPos.vCheckNextPoker.y + 120f;
	}

	public bool GetScreenLocked()
	{
		return UIGame.s_bScreenLocked;
	}

	/// <summary>
	/// Applies the new lock at once through DoRotateScreen. The layout itself follows in Update
	/// when the screen changes.
	/// </summary>
	public void SetScreenLocked(bool b)
	{
		UIGame.s_bScreenLocked = b;
		this.DoRotateScreen();
	}

	/// <summary>
	/// Unlocked allows auto-rotation to either landscape side or to upright portrait, but not
	/// upside-down portrait. Locked fixes the screen to Portrait, or to LandscapeLeft with every
	/// auto-rotate flag turned off.
	/// </summary>
	private void DoRotateScreen()
	{
		if (!UIGame.s_bScreenLocked)
		{
			Screen.orientation = ScreenOrientation.AutoRotation;
			Screen.autorotateToLandscapeLeft = true;
			Screen.autorotateToLandscapeRight = true;
			Screen.autorotateToPortrait = true;
			Screen.autorotateToPortraitUpsideDown = false;
		}
		else if (!UIGame.s_bScreenH)
		{
			Screen.orientation = ScreenOrientation.Portrait;
		}
		else
		{
			Screen.orientation = ScreenOrientation.LandscapeLeft;
			Screen.autorotateToLandscapeLeft = false;
			Screen.autorotateToLandscapeRight = false;
			Screen.autorotateToPortrait = false;
			Screen.autorotateToPortraitUpsideDown = false;
		}
	}
}
