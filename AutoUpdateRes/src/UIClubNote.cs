/*
 * Drives the club push-notice popup, which has two panels: a send panel (goSendNote) and a
 * template-making panel (goAddNote). RushInfo must run first, as ShowPushNoteUI does. It builds
 * template 1 from the room name and free-seat count, loads templates 2-4 and the last send time
 * from PlayerPrefs, and reads fee config 1 for the currency, affordability and the send cooldown.
 * RushFastSetInfo lays out the slots from iCurNum, and Update turns a one-second press on slots
 * 2-4 into a remove button. OnSureRemove and OnAddTemplateSuccess keep the filled slots
 * contiguous, and OnClose writes them back to PlayerPrefs.
 */
using System;
using UnityEngine;
using GameProtocol;

//俱乐部 推送弹窗
public class UIClubNote : UIForm	
{
	public GameObject goSendNote ;
	public GameObject goAddNote ;//添加模板的
	public Camera cmGUI ;//UIroot里的相机
	bool bShowAddNote ;//是否显示添加模板的
	public UIInput ipNoteContent ;//输入框
	public UILabel lbNoteCount ;//已输入的字数
	public clubNoteSelectItem Item1 ;//模板1
	public clubNoteSelectItem Item2 ;//模板2
	public clubNoteSelectItem Item3 ;//模板3
	public clubNoteSelectItem Item4 ;//模板4
	public UIButton btnSend ;//按钮
	public UILabel lbSend ;//文字
	public UISprite spCost ;//消耗类型
	public UILabel lbCostNum ;//消耗值
	public UILabel lbTime ;//时间倒计时
	public UIInput ipTitle ;//需生成模板标题
	public UIInput ipDetail ;//需生成模板详情
	public UILabel lbDetailCount ;//输入模板的详情字数限制

	/// <summary>
	/// Counts template 1 plus each non-empty template, so it runs from 1 to 4; RushFastSetInfo
	/// shows slots 1..iCurNum.
	/// </summary>
	int iCurNum ;//当前显示的模板数
	/// <summary>
	/// When false, slot 2 holds the built-in "game preview" template rather than a stored one; once
	/// slot 2 is removed it is set and persisted under SY_ClubNoteBDeleteTwo.
	/// </summary>
	bool bDeleteTwo ;//标志第二个模板是否被删除
	bool bShowDelete ;//是否显示删除框

	/// <summary>
	/// Deadline in DateTime ticks (100 ns units); a press sets it 10,000,000 ticks, one second,
	/// ahead.
	/// </summary>
	long lTime ;//按住模板后显示删除框的时间点
	/// <summary>
	/// In the same units as ServerTime.CurServerTime, so it can be compared with it and
	/// iSendInterval.
	/// </summary>
	int iLastSendTime ;//上次发送时间
	clubNoteSelectItem CurChoose ;//正在摸的

	bool bGold ;//是否是金币类型
	int iSendInterval ;//发送的时间间隔
	int iCulbID ;
	//模板1，需要刷新
	string strDetail1 = string.Empty;
	//模板2
	string strTitle2 = string.Empty;
	string strDetail2 = string.Empty;
	//模板3
	string strTitle3 = string.Empty;
	string strDetail3 = string.Empty;
	//模板4
	string strTitle4 = string.Empty;
	string strDetail4 = string.Empty;
	string strClubName = string.Empty;

	bool bEnoughMoney = true ;//足够的钱

	/// <summary>
	/// iEmptyNum of -1 means no seat count is known. For example, room "A" with 3 seats formats as
	/// "房间：A，有空位3" followed by the "个" suffix; with -1 a blank fills the count and no suffix is
	/// added.
	/// </summary>
	public void RushInfo(string strName, int iClubId, string strRoomName = "  ", int iEmptyNum = -1 )
	{
		//初始化界面
		goSendNote.SetActive (true);
		goAddNote.SetActive (false);
		bShowAddNote = false;
		//新数据
		iCurNum = 1 ;
		strClubName = strName;
		iCulbID = iClubId ;
		// Keys read here are the same ones OnClose and OnSureRemove write.
		int infoNum = PlayerPrefs.GetInt("SY_ClubNoteBDeleteTwo", 0);
		iLastSendTime = PlayerPrefs.GetInt("SY_ClubNoteLastSendTime", 0);
		bDeleteTwo = (infoNum == 1);
		bShowDelete = false;
		lTime = 0 ;
		//模板1是需要根据消息填写的，所以需要刷新
		strDetail1 =  StringUtility.Localize(20000346, "房间：{0}，有空位{1}") ;
		if (iEmptyNum != -1)
		{
			strDetail1 = string.Format(strDetail1, strRoomName, iEmptyNum.ToString() ) + StringUtility.Localize (20000347, "个");
		}
		else
		{
			strDetail1 = string.Format(strDetail1, strRoomName,  " ");
		}
		//模板2
		if( bDeleteTwo )
		{
			// With the default removed, slot 2 exists only if a non-empty title was stored; an
			// empty title means no slot.
			strTitle2 = PlayerPrefs.GetString("SY_ClubNoteTitle2", string.Empty);
			if( strTitle2 != string.Empty )
			{
				strDetail2  = PlayerPrefs.GetString("SY_ClubNoteDetail2", string.Empty);
				iCurNum ++;
			}
		}
		else
		{
			// The default slot 2 is never read from prefs; its time placeholders are filled with
			// "XX".
			strTitle2 = StringUtility.Localize (20000348, "牌局预告") ;
			strDetail2 =  StringUtility.Localize (20000349, "将于{0}时{1}分建立牌局") ;
			strDetail2 = string.Format(strDetail2,  "XX", "XX"); 
			iCurNum ++;
		}
		//模板3
		strTitle3 = PlayerPrefs.GetString("SY_ClubNoteTitle3", string.Empty);
		// An empty stored title means the slot is absent, and each present title adds one to
		// iCurNum.
		if( strTitle3 != string.Empty )
		{
			strDetail3  = PlayerPrefs.GetString("SY_ClubNoteDetail3", string.Empty);
			iCurNum ++;
		}
		//模板4
		strTitle4 = PlayerPrefs.GetString("SY_ClubNoteTitle4", string.Empty);
		if( strTitle4 != string.Empty )
		{
			strDetail4  = PlayerPrefs.GetString("SY_ClubNoteDetail4", string.Empty);
			iCurNum ++;
		}

		//价格
		bEnoughMoney = true ;
		// Cost type 100001 charges gold and 100002 charges diamonds; any other type leaves the
		// sprite and bGold unchanged and bEnoughMoney true. The balance is checked only here, not
		// again at send time.
		CfgDef.CFG_Fee tempFee = Singleton<ConfFee> .Instance.GetCfgByID(1) ;
		if(tempFee.iCostType == 100001)
		{
			spCost.spriteName = "gold" ;
			if(tempFee.iNum > AvatarUtility.GetPlayerGold())
			{
				bEnoughMoney = false ;
			}
			bGold = true ;
		
		}
		else if(tempFee.iCostType == 100002)
		{
			spCost.spriteName = "diamond" ;
			if(tempFee.iNum > AvatarUtility.GetPlayerJewel())
			{
				bEnoughMoney = false ;
			}
			bGold = false ;
		}
		// The fee's iCount doubles as the minimum gap between sends that RushBtns enforces.
		iSendInterval = tempFee.iCount ;
		lbCostNum.text = StringUtility.ToCurrency(tempFee.iNum);

		//刷新界面显示
		RushFastSetInfo();
		RushBtns ();
	}

	//快速设置当前模板显示
	void RushFastSetInfo()
	{
		// Every slot is hidden and re-initialised first, then slots 2..iCurNum are shown. The "+"
		// goes on the last visible slot and not on slot 4. For example, iCurNum 3 shows slots 1-3
		// with the add button on slot 3.
		Item1.gameObject.SetActive (true);
		Item1.Init (1);
		Item2.gameObject.SetActive (false);
		Item2.Init (2);
		Item3.gameObject.SetActive (false);
		Item3.Init (3);
		Item4.gameObject.SetActive (false);
		Item4.Init (4);

		//因为删除时会先刷新显示，这里要再重置一下
		Item1.goRemove.SetActive (false);

		if (iCurNum == 1)
		{
			//只有一个默认的，添加加号
			Item1.ShowAdd(true);
		}
		else if( iCurNum == 2)
		{
			Item2.gameObject.SetActive (true);
			Item2.ShowAdd (true);
			Item2.lbTitle.text = strTitle2 ;
		}
		else if( iCurNum == 3)
		{
			Item2.gameObject.SetActive (true);
			Item2.lbTitle.text = strTitle2 ;
			Item3.gameObject.SetActive (true);
			Item3.ShowAdd (true);
			Item3.lbTitle.text = strTitle3 ;
		}
		else if( iCurNum == 4)
		{
			Item2.gameObject.SetActive (true);
			Item2.lbTitle.text = strTitle2 ;
			Item3.gameObject.SetActive (true);
			Item3.lbTitle.text = strTitle3 ;
			Item4.gameObject.SetActive (true);
			Item4.lbTitle.text = strTitle4 ;
		}
	}

	//choose模板
	public void OnClickBtn1()
	{
		// Copies the chosen template's detail into the message box and refreshes the byte counter.
		ipNoteContent.value = strDetail1;
		UpdateNoteCount();
	}
	public void OnClickBtn2()
	{
		ipNoteContent.value = strDetail2;
		UpdateNoteCount();
	}
	public void OnClickBtn3()
	{
		ipNoteContent.value = strDetail3;
		UpdateNoteCount();
	}
	public void OnClickBtn4()
	{
		ipNoteContent.value = strDetail4;
		UpdateNoteCount();
	}

	//按下第2个模板
	public void OnPressBtn2()
	{
		// Starts a long press; a second press is ignored while one is pending. Slot 1 has no press
		// handler, so it can never be removed.
		if( bShowDelete == true )
			return ;
		bShowDelete = true ;
		lTime = System.DateTime.Now.Ticks + 10000000 ;
		CurChoose = Item2 ;
	}
	//放开第2个模板
	public void OnReleaseBtn2()
	{
		// Cancels a pending long press; Update also cancels it when the pointer leaves the slot.
		bShowDelete = false ;
		CurChoose = null ;
	}
	//按下第3个模板
	public void OnPressBtn3()
	{
		if( bShowDelete == true )
			return ;
		bShowDelete = true ;
		lTime = System.DateTime.Now.Ticks + 10000000 ;
		CurChoose = Item3 ;
	}

	//按下第4个模板
	public void OnPressBtn4()
	{
		if( bShowDelete == true )
			return ;
		bShowDelete = true ;
		lTime = System.DateTime.Now.Ticks + 10000000 ;
		CurChoose = Item4 ;
	}

	void ShowRemove()
	{
		CurChoose.ShowRemove (true) ;
	}
	/// <summary>
	/// While a press is pending, each frame first checks the deadline and shows the remove button
	/// once it passes. Otherwise it raycasts from the GUI camera at the mouse position, up to 1000
	/// units, and keeps the press only if some hit collider's direct parent is the pressed slot; no
	/// hits at all also cancels it.
	/// </summary>
	void Update()
	{
		//显示是否删除
		if( bShowDelete && CurChoose != null )
		{
			//检测时间
			if( System.DateTime.Now.Ticks >= lTime )
			{
				bShowDelete = false ;
				ShowRemove();
				return ;
			}
			//检测点击
			if( cmGUI == null )
				cmGUI = GameObject.Find ("CameraUp").GetComponent<Camera>() ;
			Ray tRay = cmGUI.ScreenPointToRay(Input.mousePosition) ;
			RaycastHit[] mRaycastHit = Physics.RaycastAll(tRay, 1000) ;
			if( mRaycastHit.Length > 0 )
			{
				bool isPress = false;
				for (int i=0; i<mRaycastHit.Length; i++)
				{
					GameObject mTemp = mRaycastHit[i].collider.gameObject ;
					if( mTemp.transform.parent != null )
					{
						if( mTemp.transform.parent.gameObject == CurChoose.gameObject )
						{
							isPress = true ;
							break ;
						}
					}
				}
				//判断一次是否是点着模板啦
				bShowDelete = isPress ;
			}
			else
			{
				bShowDelete = false ;	
			}
		}
	}

	//弹框确认删除
	public void OnSureRemove(int idx)
	{
		// Only indices 2-4 are accepted. Later templates shift down one place so the slots stay
		// contiguous. For example, removing 2 with four templates moves 3 into 2 and 4 into 3,
		// clears 4, and leaves iCurNum at 3.
		if( idx <= 1 || idx > 4 )
			return ;
		//统一减
		iCurNum -- ;

		switch(idx)
		{
			case 2:
			{
				//3给2
				strTitle2 = string.Empty ;
				strDetail2 = string.Empty ;
				// Slot 3 is cleared after it moves, so the next check can move slot 4 into the
				// freed slot 3.
				if( strTitle3 != string.Empty )
				{
					strTitle2 = strTitle3 ;
					strDetail2 = strDetail3 ;
					strTitle3 = string.Empty ;
					strDetail3 = string.Empty ;
				}
				//4给3
				if( strTitle4 != string.Empty )
				{
					strTitle3 = strTitle4 ;
					strDetail3 = strDetail4 ;
					strTitle4 = string.Empty ;
					strDetail4 = string.Empty ;
				}
				//如果删除的是默认的，记录下来
				if( bDeleteTwo == false )
				{
					bDeleteTwo = true ;
					PlayerPrefs.SetInt("SY_ClubNoteBDeleteTwo", 1) ;
				}
			}
			break ;
			case 3:
			{
				strTitle3 = string.Empty ;
				strDetail3 = string.Empty ;
				if( strTitle4 != string.Empty )
				{
					strTitle3 = strTitle4 ;
					strDetail3 = strDetail4;
					strTitle4 = string.Empty ;
					strDetail4 = string.Empty ;
					}
			}
			break ;
			case 4:
			{
				strTitle4 = string.Empty ;
				strDetail4 = string.Empty ;
			}
			break ;
		
		}
		//数据处理完成，刷新显示
		RushFastSetInfo ();
			
	}

	//加入模板
	public void OnClickAddTemplate()
	{
		//已经4个啦，Boom。。
		if (this.iCurNum >= 4)
			return ;
		//显示模板制作界面
		goSendNote.SetActive (false);
		// Reached only with fewer than four templates; swaps to the template-making panel with
		// empty inputs.
		goAddNote.SetActive (true);
		//清除上次的记录
		ipTitle.value = string.Empty ;
		ipDetail.value = string.Empty ;
		// Resets the detail counter for the now-empty field.
		UpdateDetailCount() ;
		bShowAddNote = true ;
	}

	//关闭自身
	public override void OnClose ()
	{
		// With the template panel open, closing just returns to the send panel. Otherwise it
		// stores slots 2-4 (empty strings for absent ones, which RushInfo reads as absent) and the
		// last send time, then closes the form.
		if(bShowAddNote)
		{
			//两个界面间的切换
			bShowAddNote = false ;
			goSendNote.SetActive (true);
			goAddNote.SetActive (false);
		}
		else
		{
			PlayerPrefs.SetString("SY_ClubNoteTitle2", this.strTitle2);
			PlayerPrefs.SetString("SY_ClubNoteDetail2", this.strDetail2);
			PlayerPrefs.SetString("SY_ClubNoteTitle3", this.strTitle3);
			PlayerPrefs.SetString("SY_ClubNoteDetail3", this.strDetail3);	
			PlayerPrefs.SetString("SY_ClubNoteTitle4", this.strTitle4);
			PlayerPrefs.SetString("SY_ClubNoteDetail4", this.strDetail4);
			PlayerPrefs.SetInt("SY_ClubNoteLastSendTime", iLastSendTime);
			PlayerPrefs.Save() ;
			base.OnClose ();
		}
	}

	//确认加入模板
	public void  OnClickSureAddTemplate()
	{
		// Checks run in order and stop at the first failure with an error message: title
		// non-empty, title at most 8 by LengthOfByte, title passes the word filter, then the same
		// checks for the detail with a limit of 60.
		string strTitle = ipTitle.value;
		string strDetail = ipDetail.value;
		if( strTitle.Length == 0 )
		{
			HUDInfo.ShowErrorMsg( StringUtility.Localize(20000350, "请输入模板标题"));
			return ;
		}
		int iByte = StringUtility.LengthOfByte(strTitle);
		if( iByte > 8 )
		{
			HUDInfo.ShowErrorMsg( StringUtility.Localize(20000351, "模板标题过长"));
			return ;
		}
		//屏蔽词检测
		if (Singleton<WordFilterMgr>.Instance.IsFilted(strTitle, true))
		{
			HUDInfo.ShowErrorMsg(StringUtility.Localize(20000352,"模板标题中有非法字符,请检查后重新输入"));
			return ;
		}
		if( strDetail.Length == 0 )
		{
			HUDInfo.ShowErrorMsg( StringUtility.Localize(20000353, "请输入模板内容"));
			return ;
		}
		iByte = StringUtility.LengthOfByte(strDetail);
		if( iByte > 60 )
		{
			HUDInfo.ShowErrorMsg( StringUtility.Localize(20000354,"模板内容过长") );
			return ;
		}
		//屏蔽词检测
		if (Singleton<WordFilterMgr>.Instance.IsFilted(strDetail, true))
		{
			HUDInfo.ShowErrorMsg(StringUtility.Localize(20000355,"模板内容中有非法字符,请检查后重新输入"));
			return ;
		}

		//记录添加模板的数据
		OnAddTemplateSuccess (strTitle, strDetail);
	}

	void OnAddTemplateSuccess( string strTitle , string strDetail )
	{
		// New templates always go into the first empty slot, iCurNum + 1. For example, with
		// iCurNum 2 the template is stored in slot 3 and iCurNum becomes 3.
		if(this.iCurNum >= 4)
			return ;
		//数据更新 新添加的话，原来的这个是肯定为空的
		this.iCurNum ++ ;
		switch(iCurNum) {
		case 2:
			{
				this.strTitle2 = strTitle ;
				this.strDetail2 = strDetail ;
				break;
			}
		case 3:
			{
				this.strTitle3 = strTitle ;
				this.strDetail3 = strDetail ;
				break;
			}
		case 4: 
			{
				this.strTitle4 = strTitle ;
				this.strDetail4 = strDetail ;
				break ;
			}
		default:
			{
				break;
			}
		}

		//刷新显示
		RushFastSetInfo ();


		// Returns to the send panel after the slots are refreshed.
		bShowAddNote = false ;
		//初始化界面
		goSendNote.SetActive (true);
		goAddNote.SetActive (false);
	}

	//确认关闭添加模板窗口
	public void OnClickCloseNote()
	{
		// Leaves the template panel without storing what was typed.
		bShowAddNote = false ;
		//初始化界面
		goSendNote.SetActive (true);
		goAddNote.SetActive (false);
	}

	//发送推送信息
	public void OnClickSendMessage()
	{
		// Uses the affordability found in RushInfo, then checks the message is non-empty, at most
		// 60 by LengthOfByte, and passes the word filter.
		if(!bEnoughMoney)
		{
			if(bGold)
			{
				HUDInfo.ShowErrorMsg( StringUtility.Localize(50090012, "金币不足"));
			}
			else
			{
				HUDInfo.ShowErrorMsg( StringUtility.Localize(50090013, "钻石不足") );
			}
			return ;
		}
		string strDetail = ipNoteContent.value ;
		if( strDetail.Length == 0 )
		{
			HUDInfo.ShowErrorMsg( StringUtility.Localize(20000356, "请输入推送内容") );
			return ;
		}
		int iByte = StringUtility.LengthOfByte(strDetail);
		if( iByte > 60 )
		{
			HUDInfo.ShowErrorMsg(StringUtility.Localize(20000357,"推送内容过长"));
			return ;
		}
		//屏蔽词检测
		if (Singleton<WordFilterMgr>.Instance.IsFilted(strDetail, true))
		{
			HUDInfo.ShowErrorMsg(StringUtility.Localize(20000322,"有非法字符,请检查后重新输入"));
			return ;
		}
		ClubNoticSelfHelp_Req clubNote = new ClubNoticSelfHelp_Req();
		// Blocks the UI for up to 8 seconds while the request is in flight.
		UIWaitBlock.ShowUI(StringUtility.Localize(20000359, "推送消息发送中..."), 8f, true, false, true);
		clubNote.club_id = this.iCulbID;
		// The sent text is the localized club-name prefix followed by the message.
		clubNote.info = string.Format (StringUtility.Localize (20000361, "[{0}]俱乐部推送:"), strClubName)+ strDetail;
		// The cooldown does not start here; OnSendNoteSuccess starts it.
		NetUtility.Send<ClubNoticSelfHelp_Req>(clubNote, -1, 2, string.Empty);

	}

	//显示字数
	public void UpdateNoteCount()
	{
		// Uses LengthOfByte, the same measure as the 60 limit in the send check, and turns red
		// over the limit.
		lbNoteCount.text = string.Format("{0}/60", StringUtility.LengthOfByte(ipNoteContent.value));
		if(StringUtility.LengthOfByte(ipNoteContent.value) > 60)
		{
			lbNoteCount.color = new Color(235f/255f, 35f/255f, 35f/255f);
		}
		else
		{
			lbNoteCount.color = new Color(65f/255f, 86f/255f, 113f/255f);
		}
	}

	//模板详情字数统计
	public void UpdateDetailCount()
	{
		lbDetailCount.text = string.Format("({0}/60)", StringUtility.LengthOfByte(ipDetail.value));
		if(StringUtility.LengthOfByte(ipDetail.value) > 60)
		{
			lbDetailCount.color = new Color(235f/255f, 35f/255f, 35f/255f);
		}
		else
		{
			lbDetailCount.color = new Color(65f/255f, 86f/255f, 113f/255f);
		}
	}

	//初始化按钮显示
	void RushBtns()
	{
		// Sending is allowed once CurServerTime - iSendInterval >= iLastSendTime. For example,
		// with a last send at 1000, an interval of 60 and now 1030, the button is disabled and
		// shows 30s. CancelInvoke runs before InvokeRepeating so only one countdown timer ticks.
		if(Singleton<ServerTime>.Instance.CurServerTime - iSendInterval >= iLastSendTime )
		{
			btnSend.enabled = true ;
			lbSend.gameObject.SetActive(true);
			spCost.gameObject.SetActive(true);
			lbCostNum.gameObject.SetActive(true);
			lbTime.gameObject.SetActive(false);
			CancelInvoke("ChangeDis");
		}
		else
		{
			btnSend.enabled = false ;
			lbSend.gameObject.SetActive(false);
			spCost.gameObject.SetActive(false);
			lbCostNum.gameObject.SetActive(false);
			lbTime.gameObject.SetActive(true);
			CancelInvoke("ChangeDis");
			InvokeRepeating("ChangeDis" ,1.0f , 1.0f );
			lbTime.text = StringUtility.Localize(20000345, "倒计时:") + " " + (iLastSendTime + iSendInterval - Singleton<ServerTime>.Instance.CurServerTime) + "s";
		}
		
	}

	//1秒1跳
	public void ChangeDis()
	{
		// Recomputes the remaining time from server time on each tick. At zero or below it stops
		// the timer and restores the send button.
		int iSecond = iLastSendTime + iSendInterval - Singleton<ServerTime>.Instance.CurServerTime ;
		if(iSecond <= 0)
		{
			CancelInvoke("ChangeDis");
			btnSend.enabled = true ;
			lbSend.gameObject.SetActive(true);
			spCost.gameObject.SetActive(true);
			lbCostNum.gameObject.SetActive(true);
			lbTime.gameObject.SetActive(false);
		}
		else
		{
			lbTime.text = StringUtility.Localize(20000345, "倒计时:") + " " + iSecond + "s";
		}
	}

	//通知发送成功
	public void OnSendNoteSuccess()
	{
		// The new send time reaches PlayerPrefs only when OnClose runs.
		iLastSendTime = Singleton<ServerTime>.Instance.CurServerTime;
		RushBtns();
	}

	//打开推送消息弹窗
	public static void ShowPushNoteUI(string strParentName, string strClubName, int iClubID, string strRoomName = "  ", int iEmptyNum = -1 )
	{ 
		// An open instance is closed first so the new form is set up by RushInfo from scratch;
		// nothing is set up when opening fails.
		if(UIFormManager.IsActive<UIClubNote>())
		{
			UIFormManager.CloseForm<UIClubNote>();
		}
		UIClubNote mark = UIFormManager.OpenForm<UIClubNote>(UILayerType.LATER_UP, ShowHideDirection.none, ShowHideDirection.none, UIAnchorType.CENTER_UP,true,"UIClubNote",false,strParentName);
		if(mark)
		{
			mark.RushInfo(strClubName, iClubID, strRoomName, iEmptyNum);
		}
	}
}
