/*
 * Drives a profile-editing panel that also serves as a first-run setup step. InitMeInfo fills the
 * inputs, sex slider, city label and rename-cost row from the player's base info, and
 * m_bCallFromNewPlayer switches between new-player and edit behaviour. OnClickSave validates the
 * fields and then either uploads a newly picked portrait or sends SetRoleInfo_Req directly; after
 * an upload, its callback PortraitMsg sends the request with the returned icon id. ConfirmSave
 * copies the fields into the main role's base info and leaves the panel. Renaming uses a separate
 * popup: OpenReviseName opens it, OnReviseName checks the cost and sends ModifyRoleName_Req, and
 * SuccessRevise applies the new name.
 */
using UnityEngine;
using GameProtocol;

public class UIMe_Info : MonoBehaviour {

	public UITexture uiHead;
	public UISprite  uiHeadDefault;
	public UIInput   uiName;//名字
	public UILabel   uiArea;//地区
	public UIInput   uiEmail;//邮箱
	public UIInput uiIntroduce;//自我介绍
	public UILabel lbIntroduceCount;//介绍字段统计
	
	public UIButton  btBack;
	public UILabel   lbButtonSave;
	public UILabel   lbTitle;
	public GameObject SexTips;
	
	public GameObject goName;
	public GameObject goName1;
	public GameObject goReviseName;
	public UIInput in_ReviseName;
	public UILabel ul_ThisConsume;
	public UILabel ul_Consume;
	public UILabel lb_Jewel;
	public UILabel ul_Balance;
	public UISprite us_Consume;
	public UISprite us_Balance;
	/// <summary>
	/// Rename cost entry cached by InitMeInfo. While it is null, OnReviseName skips the currency
	/// check and the balance label is not refreshed.
	/// </summary>
	CfgDef.CFG_Rename mRename;
	/// <summary>
	/// Set by OnClickBtnChangePhoto and cleared by InitMeInfo and OnClickSave. It decides whether
	/// saving goes through the portrait upload path.
	/// </summary>
	bool isSelectPhoto;
	public UIPortraitComponent Portrait;
	
	/// <summary>
	/// Set only after every check in OnClickSave passes, and reset by InitMeInfo and ConfirmSave. A
	/// second save before one of those runs is ignored.
	/// </summary>
	private bool isModifyAction = false;//防止重复点击
	public UISlider sdSexCheck;
	public UISprite usSexCheckbg;
	
	/// <summary>
	/// Starts true and stays true until InitMeInfo sets it. While true, Update ignores the back key
	/// and gestures, OpenReviseName does nothing, and saving moves on to the club step instead of
	/// the lobby.
	/// </summary>
	bool m_bCallFromNewPlayer = true;
	
	private void OnEnable()
	{
	}
	
	/// <summary>
	/// Shows a picked image without writing a file. The bytes are kept on Portrait.Bytes for a
	/// later upload, and LoadImage decodes them into the texture, resizing it from 128x128 to the
	/// image's own size. Null data returns early and leaves the old portrait in place.
	/// </summary>
	public void Player_Icon(string accessId, string path)
	{
		Debug.Log(accessId + ", " + path);
		byte[] data = PortraitManager.Instance.GetPortraitData(path);
		if (data == null)
		{
			return;
		}

		int width = 128;
        int height = 128;
		Texture2D tex = new Texture2D(width, height);
        tex.LoadImage(data);
		
		if(Portrait)
		{
			Portrait.Bytes = data;
			Portrait.ttPortrait.mainTexture = tex;
		}
		
	}
	
	/// <summary>
	/// Writes the picked image bytes to the player portrait path from GetPortraitFullPath, where
	/// File.Create overwrites any existing file. Portrait then reloads from there and keeps the
	/// bytes for upload. Null data returns before anything is written.
	/// </summary>
	public void Player_Icon(string path)
	{
		byte [] var_Data =   PortraitManager.Instance.GetPortraitData(path);
		
		if(var_Data == null)
		{
			return;	
		}
		
		string newIconPath = PortraitManager.Instance.GetPortraitFullPath(PortraitType.Player, 1);
		
		System.IO.FileStream fs 	= System.IO.File.Create(newIconPath);
		fs.Write(var_Data, 0, var_Data.Length);
		fs.Flush();
		fs.Close();
		
		if(System.IO.File.Exists(newIconPath) && Portrait)
		{
			Portrait.Bytes = var_Data;
			Portrait.SetPortrait(1, 0, false);
		}
	}
	
	/// <summary>
	/// The Android back key and the UISystem gesture flag both close the panel, but only outside
	/// new-player mode. A gesture counts only while none of the four inputs is pressed. The flag is
	/// cleared before btnBack so one gesture is acted on once.
	/// </summary>
	void Update()
	{
		if (m_bCallFromNewPlayer)
		{
			return;
		}
		if(Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)) 
		{
			btnBack ();
			
		}

		if(UICamera.IsPressed(uiName.gameObject) == false &&
           UICamera.IsPressed(uiEmail.gameObject) == false &&
           UICamera.IsPressed(uiIntroduce.gameObject) == false &&
           UICamera.IsPressed(in_ReviseName.gameObject)  == false)
		{
			UISystem system = FindObjectOfType(typeof(UISystem)) as UISystem;
			
			if (system && system.isGesture)
			{
				system.isGesture = false;
				
				btnBack();
			}
		}
		
	}
	
	/// <summary>
	/// With no base info this returns at once, leaving the fields, the mode flag and isSelectPhoto
	/// as the previous call set them.
	/// </summary>
	public void InitMeInfo(bool bNewPlayer = false)
	{	
		isModifyAction = false;
		
		RoleBaseInfo data = AvatarUtility.GetPlayBaseInfo();
		
		if(data == null)
		{
			return;
		}
		
		if(Portrait)
		{
			Portrait.SetPortrait(data.icon, 0, true);
		}
		
		uiName.value = data.name;
		goReviseName.SetActive(false);
		// This local shadows the field. The field is overwritten only when a cost entry is found,
		// so a failed lookup keeps the earlier entry.
		CfgDef.CFG_Rename mRename = Singleton<ConfRenameCost>.Instance.GetRenameCost(1);
		
		if(mRename != null)
        {
			this.mRename = mRename;
			ul_Consume.text = mRename.m_Cost.ToString();
			
			// Type 100001 is shown as gold and any other type as diamond. OpenReviseName,
			// SuccessRevise and OnReviseName use the same split.
			if(mRename.m_Type == 100001)
				{
					ul_Balance.text = StringUtility.Localize(50090010, "金币余额：");
					us_Consume.spriteName ="gold";
					us_Balance.spriteName = "gold";
				}
				else
				{
					ul_Balance.text = StringUtility.Localize(50090011, "钻石余额：");
					us_Consume.spriteName ="diamond";
					us_Balance.spriteName = "diamond";
				}
			
			if(this.mRename.m_Type == 100001)
				{
				lb_Jewel.text = AvatarUtility.GetPlayerGold().ToString();
				}
				else
				{
					lb_Jewel.text = AvatarUtility.GetPlayerJewel().ToString();
				}
		}
		
		// Centres the cost row: the total of the three widths plus a 10-unit gap puts the left
		// edge at -total/2, and each later piece starts after the previous one's width. For
		// example, widths 100, 30 and 40 give a total of 180, so the label sits at -90, the icon
		// at 10 and the amount at 50.
		int Total1 = ul_ThisConsume.width + us_Consume.width + ul_Consume.width + 10;
			
		ul_ThisConsume.transform.localPosition = new Vector3(-Total1/2,ul_ThisConsume.transform.localPosition.y,ul_ThisConsume.transform.localPosition.z);
		us_Consume.transform.localPosition = new Vector3(ul_ThisConsume.transform.localPosition.x + ul_ThisConsume.width,us_Consume.transform.localPosition.y,us_Consume.transform.localPosition.z);
		ul_Consume.transform.localPosition = new Vector3(us_Consume.transform.localPosition.x + us_Consume.width +10,ul_Consume.transform.localPosition.y,ul_Consume.transform.localPosition.z);
	
		// The same centring for the balance row, using the width lb_Jewel reports after its text
		// was set above.
		int Total2 = ul_Balance.width + us_Balance.width +lb_Jewel.width + 10;
			
		ul_Balance.transform.localPosition = new Vector3(-Total2/2,ul_Balance.transform.localPosition.y,ul_Balance.transform.localPosition.z);
		us_Balance.transform.localPosition = new Vector3(ul_Balance.transform.localPosition.x + ul_Balance.width,us_Balance.transform.localPosition.y,us_Balance.transform.localPosition.z);
		lb_Jewel.transform.localPosition = new Vector3(us_Balance.transform.localPosition.x + us_Balance.width + 10,lb_Jewel.transform.localPosition.y,lb_Jewel.transform.localPosition.z);
		
		
		// When isLimit is on without isTestInLimit, the slider and its tips are hidden but keep
		// their previous value. ConfirmSave and every SetRoleInfo_Req still read that value.
		if(TagDef.isLimit && !TagDef.isTestInLimit)
		{
			sdSexCheck.gameObject.SetActive(false);
			SexTips.SetActive(false);
		}
		else
		{
			SexTips.SetActive(true);
			sdSexCheck.gameObject.SetActive(true);
			// A slider value of 0 means sex true and 1 means false. OnClickSave, PortraitMsg and
			// ConfirmSave map it back with value == 0.
			sdSexCheck.value = data.sex ? 0 : 1 ;
		}
		
		uiEmail.value = data.email;
		uiIntroduce.value = data.desc;
		
		UpdateIntroduceCount();
		
		// A city id with no config entry yields null, which SetCity shows as the prompt text.
		SetCity(ConfCity.Instance.GetCityItem(data.city));
		
		bool isOpen = ClientSwitchUtility.GetSwitch(ClientSwitchType.EMAIL);
		if(isOpen)
		{
			uiEmail.gameObject.SetActive(true);
		}
		else
		{
			uiEmail.gameObject.SetActive(false);
		}
		
		m_bCallFromNewPlayer = bNewPlayer;
		if(m_bCallFromNewPlayer == true)
		{
			btBack.gameObject.SetActive(false);
			lbButtonSave.text = StringUtility.Localize(40010004, "下一步");
			lbTitle.text = StringUtility.Localize(40010002, "完善资料");
			// Clearing the name forces new players to type one, since OnClickSave rejects an empty
			// name.
			uiName.value = string.Empty;
		}
		else
		{
			btBack.gameObject.SetActive(true);
			lbButtonSave.text = StringUtility.Localize(40010003, "保存");
            lbTitle.text = StringUtility.Localize(40010001, "个人资料");
			
			//# 从个人资料修改无法修改名称
			UIInput _UIInput_Name = goName.GetComponent<UIInput>();
			// With this input disabled, the only way to rename from here is the paid popup opened
			// by OpenReviseName.
			if (_UIInput_Name) _UIInput_Name.enabled = false;
		}
		
		isSelectPhoto = false;
	}
	
	
	/// <summary>
	/// Null shows the localized prompt. OnClickSave compares the label with that same string to
	/// tell that no city was picked.
	/// </summary>
	public void SetCity(CfgDef.CFG_City tCity)
	{
		if(tCity != null)
			uiArea.text = tCity.m_Name;
		else
			uiArea.text = StringUtility.Localize(40010008, "请选择地区");
	}
	
	/// <summary>
	/// Does nothing while a message box or wait block is showing, so back cannot leave during a
	/// pending prompt or request. Otherwise it opens the lobby and slides this panel out to the
	/// right.
	/// </summary>
	public void btnBack()
	{
		if(UIFormManager.IsActive<UIMessageBox>())
		{
			return ;
		}
		if(UIWaitBlock.IsShowed())
		{
			return ;
		}
		UIFormManager.OpenForm<UILobby>(UILayerType.LATER_DOWN, UIForm.ShowHideDirection.none, 
														UIForm.ShowHideDirection.right_out);
		
	}
	
	public void OnBack()
	{
		if(Portrait)
		{
		Portrait.setDefault();
		}
	}

	
	public void btnCity()
	{
		UIFormManager.OpenForm<UICity>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, 
												UIForm.ShowHideDirection.none, 
												UIAnchorType.CENTER, 
												true);
		
	}
	
	/// <summary>
	/// Copies the edited values into the main role's base info, deriving sex from the slider and
	/// the city id from the label text, then clears isModifyAction so the next save is accepted.
	/// New players go on to UIMe's club search view with the portrait reset and disabled; everyone
	/// else returns to the lobby through btnBack.
	/// </summary>
	public void ConfirmSave()
	{
		RoleBaseInfo data = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo;
		if(data != null)
		{
			data.name = uiName.value;
			data.sex = sdSexCheck.value == 0 ? true : false;
			data.email = uiEmail.value;
			data.desc = uiIntroduce.value;
			data.city = ConfCity.Instance.GetCityIDByName(uiArea.text);
		}
		
		isModifyAction = false;
		if(m_bCallFromNewPlayer)
		{
			if(Portrait)
			{
				Portrait.setDefault();
			}
			
			UIMe newplayer = UIFormManager.OpenForm<UIMe>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, 
														UIForm.ShowHideDirection.none,
														UIAnchorType.CENTER, 
														true);
			if(newplayer)
			{
				newplayer._ReShowMeUI(UIMeTypeEnum.FindClub);
			}
			if(Portrait)
			{
				Portrait._OnDisable();
			}
		}
		else
		{
			btnBack();		
		}
	}
	
	/// <summary>
	/// The checks run in order and stop at the first failure: name over 16, empty name, email over
	/// 32, introduction over 60, filtered words in each field, then the city. All limits apply to
	/// StringUtility.LengthOfByte, not to string Length.
	/// </summary>
	public void OnClickSave()
	{
		if(isModifyAction)
		{
			return ;
		}
		
		int varlen = StringUtility.LengthOfByte(uiName.value);
		
		if(varlen > 16)
		{
			UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030001, "名字超长"));
			return ;
		}
		
		if(uiName.value == string.Empty)
		{
			UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(40010007, "请输入名字"));
			return ;
		}
		
		varlen = StringUtility.LengthOfByte(uiEmail.value);
		if(varlen > 32)
		{
			UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030002, "名字超长"));
			return ;
		}
		
		varlen = StringUtility.LengthOfByte(uiIntroduce.value);
		if(varlen > 60)
		{
			UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030003, "名字超长"));
			return ;
		}
		
		//# 检查字符是否非法
		//# 注意name/email/desc三个字段均检查非法字符
		if(WordFilterMgr.Instance.IsFilted(uiName.value, true))
		{
			HUDInfo.ShowErrorMsg(StringUtility.Localize(20000128, "昵称有非法字符,请检查后重新输入"));
			return ;
		}
		if(WordFilterMgr.Instance.IsFilted(uiEmail.value, true))
		{
			HUDInfo.ShowErrorMsg(StringUtility.Localize(20000315, "邮件有非法字符,请检查后重新输入"));
			return ;
		}
		if(WordFilterMgr.Instance.IsFilted(uiIntroduce.value, true))
		{
			HUDInfo.ShowErrorMsg(StringUtility.Localize(20000316, "个人签名有非法字符,请检查后重新输入"));
			return ;
		}

		//# 省市必须选择
		if((m_bCallFromNewPlayer && uiArea.text == StringUtility.Localize(40010008, "请选择地区") ||
		   ConfCity.Instance.GetCityItem(uiArea.text) == null || 
		   ConfCity.Instance.GetCityIDByName(uiArea.text) == 0))
		{
			UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(40010006, "请选择一个地区"));
			return ;
		}
		// Set only after every check passes, so a rejected save can be retried right away.
		isModifyAction = true;
		
		
		//Portrait
		if(isSelectPhoto)
		{
			isSelectPhoto = false;
			byte [] texData = Portrait.Bytes;
			
			if(texData != null && texData.Length > 0)
			{	
				PortraitManager.Instance.UploadPortrait(PortraitType.Player, 
															 AvatarUtility.GetPlayerID(), texData,
															 PortraitMsg);
			}
			else
			{
				NetUtility.Send<SetRoleInfo_Req>(new SetRoleInfo_Req() 
							{ 
								id = AvatarUtility.GetPlayerID(), 
								name = uiName.value,
								sex = sdSexCheck.value == 0 ? true : false,
								email = uiEmail.value,
								desc = uiIntroduce.value,
								city = ConfCity.Instance.GetCityIDByName(uiArea.text),
							}, -1, 2, string.Empty);
			}
		}
		else
		{
			NetUtility.Send<SetRoleInfo_Req>(new SetRoleInfo_Req() 
							{ 
								id = AvatarUtility.GetPlayerID(), 
								name = uiName.value,
								sex = sdSexCheck.value == 0 ? true : false,
								email = uiEmail.value,
								desc = uiIntroduce.value,
								city = ConfCity.Instance.GetCityIDByName(uiArea.text),
							}, -1, 2, string.Empty);
		}
		
		
	}
	
	
	/// <summary>
	/// Upload callback. For player portraits it stores ResourceId as the icon in the base info and
	/// the login manager, and caches the shown texture under that id. For any type it then sends
	/// SetRoleInfo_Req with the current fields plus the icon, which the direct sends in OnClickSave
	/// leave unset.
	/// </summary>
	public void PortraitMsg(PortraitType mUploadType, int mUploadOwnerId, int ResourceId)
	{
		if(mUploadType == PortraitType.Player)
		{
			RoleBaseInfo temp = AvatarUtility.GetPlayBaseInfo();
			if(temp != null)
			{
				temp.icon = ResourceId; 
			}
			//更新头像
			GameSystem.Instance.mClient.mLoginMgr.ChangePlayerHeadID(Singleton<PlayerMain>.Instance.MainRole.roleid, ResourceId);
		}
		
		SetRoleInfo_Req send = new SetRoleInfo_Req();
		
		send.id = AvatarUtility.GetPlayerID();
		send.name = uiName.value;
		send.sex = sdSexCheck.value == 0 ? true : false;
		send.email = uiEmail.value;
		send.desc = uiIntroduce.value;
		send.icon = ResourceId;

		if(Portrait.ttPortrait != null)
		{
			PortraitManager.Instance.SetTexture(ResourceId, Portrait.ttPortrait.mainTexture);
		}
		
		send.city = ConfCity.Instance.GetCityIDByName(uiArea.text);
		NetUtility.Send<SetRoleInfo_Req>(send, -1, 2, string.Empty);
	}
	
	//# 统计简介字符数量并显示，显示颜色逻辑要与代码校验逻辑一致
	public void UpdateIntroduceCount()
	{
		lbIntroduceCount.text = string.Format("{0}/60", StringUtility.LengthOfByte(uiIntroduce.value.ToString()));
		if(StringUtility.LengthOfByte(uiIntroduce.value) > 60)
		{
			lbIntroduceCount.color = new Color ((float)(235.0 / 255.0), (float)(35.0 / 255.0), (float)(35.0 / 255.0));
		}
		else
		{
			lbIntroduceCount.color = new Color ((float)(95.0 / 255.0), (float)(95.0 / 255.0), (float)(95.0 / 255.0));
		}
	}
	
	/// <summary>
	/// Swaps the background sprite at the 0.5 midpoint while the slider moves: 0.5 and above shows
	/// the female sprite, below shows male.
	/// </summary>
	public void OnSexCheck()
	{
		if(sdSexCheck.value >= 0.5f)
		{
			usSexCheckbg.spriteName = "switch_female";
		}
		else 
		{
			usSexCheckbg.spriteName = "switch_male";
		}
	}
	
	/// <summary>
	/// Snaps the slider to 0 or 1 on release, then sets the same value again 0.05 s later through
	/// Invoke. Invoke calls the reset methods by name, so renaming them breaks these calls.
	/// </summary>
	public void OnSexCheckReleaseFg()
	{
		if(sdSexCheck.value >= 0.5f)
		{
			sdSexCheck.value = 1;
			Invoke("SexCheck_ResetSlideerToOne", 0.05f);
		}
		else 
		{
			sdSexCheck.value = 0;
			Invoke("SexCheck_ResetSlideerToZero", 0.05f);
		}
	}
	
	public void SexCheck_ResetSlideerToZero()
	{
		sdSexCheck.value = 0;
	}
	
	public void SexCheck_ResetSlideerToOne()
	{
		sdSexCheck.value = 1;
	}
	
	
	
	/// <summary>
	/// isSelectPhoto is set before the picker calls back. OnClickSave takes the upload branch
	/// whenever Portrait.Bytes then holds data.
	/// </summary>
	public void OnClickBtnChangePhoto()
	{
		isSelectPhoto = true;
		
		NativeTools.GetTools().GetPicture(128, 128, Player_Icon);
	}
	
	/// <summary>
	/// Not available to new players. It prefills the popup with the current name, refreshes the
	/// balance for the cost's currency, and repeats the row centring from InitMeInfo because the
	/// balance text and its width may have changed.
	/// </summary>
	public void OpenReviseName()
	{
		if(m_bCallFromNewPlayer)
			return ;
		
		goReviseName.SetActive(true);
		in_ReviseName.value = uiName.value;
		if(mRename != null)
		{
			if(this.mRename.m_Type == 100001)
				{
				lb_Jewel.text = AvatarUtility.GetPlayerGold().ToString();
				}
				else
				{
					lb_Jewel.text = AvatarUtility.GetPlayerJewel().ToString();
				}
		}
		
		int Total1 = ul_ThisConsume.width + us_Consume.width + ul_Consume.width + 10;
			
		ul_ThisConsume.transform.localPosition = new Vector3(-Total1/2,ul_ThisConsume.transform.localPosition.y,ul_ThisConsume.transform.localPosition.z);
		us_Consume.transform.localPosition = new Vector3(ul_ThisConsume.transform.localPosition.x + ul_ThisConsume.width,us_Consume.transform.localPosition.y,us_Consume.transform.localPosition.z);
		ul_Consume.transform.localPosition = new Vector3(us_Consume.transform.localPosition.x + us_Consume.width +10,ul_Consume.transform.localPosition.y,ul_Consume.transform.localPosition.z);
	
		int Total2 = ul_Balance.width + us_Balance.width +lb_Jewel.width + 10;
			
		ul_Balance.transform.localPosition = new Vector3(-Total2/2,ul_Balance.transform.localPosition.y,ul_Balance.transform.localPosition.z);
		us_Balance.transform.localPosition = new Vector3(ul_Balance.transform.localPosition.x + ul_Balance.width,us_Balance.transform.localPosition.y,us_Balance.transform.localPosition.z);
		lb_Jewel.transform.localPosition = new Vector3(us_Balance.transform.localPosition.x + us_Balance.width + 10,lb_Jewel.transform.localPosition.y,lb_Jewel.transform.localPosition.z);
	
	
	}
	
	/// <summary>
	/// Applies a confirmed rename. It refreshes the balance label, copies the popup name into the
	/// main input, the base info and the login manager, and closes the popup. It deducts nothing
	/// itself.
	/// </summary>
	public void SuccessRevise()
	{
		if(mRename != null)
		{
			if(this.mRename.m_Type == 100001)
			{
				lb_Jewel.text = AvatarUtility.GetPlayerGold().ToString();
			}
			else
			{
				lb_Jewel.text = AvatarUtility.GetPlayerJewel().ToString();
			}
		}
		
		uiName.value = in_ReviseName.value;
		
		RoleBaseInfo data = Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo;
		if(data != null)
		{
			data.name = uiName.value;
		}
		
		this.CloseReviseName();
		
		GameSystem.Instance.mClient.mLoginMgr.ChangePlayerName(Singleton<PlayerMain>.Instance.MainRole.roleid, this.uiName.value);
		
	}
	
	public void CloseReviseName()
	{	
		goReviseName.SetActive(false);
		
	}
	
	/// <summary>
	/// Checks affordability in the cost's currency first, skipping this when no cost entry exists.
	/// It then applies the same 16-byte, empty and word-filter rules as the main name. On success
	/// it shows a wait block, which also blocks btnBack, and sends ModifyRoleName_Req with the role
	/// id.
	/// </summary>
	public void OnReviseName()
	{
		if(this.mRename != null)
		{
			if(this.mRename.m_Type == 100001)
			{
				if(AvatarUtility.GetPlayerGold() < this.mRename.m_Cost)
				{
					UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(50090012, "金币不足"));
					return ;
				}
			}
			else
			{
				if(AvatarUtility.GetPlayerJewel() < this.mRename.m_Cost)
				{
					UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(50090013, "钻石不足"));
					return ;
				}
			}
		}
		
		int varlen = StringUtility.LengthOfByte(in_ReviseName.value);
		
		if(varlen > 16)
		{
			UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030001, "名字超长"));
			return ;
		}
		
		if(in_ReviseName.value == string.Empty)
		{
			UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(40010007, "请输入名字"));
			return ;
		}
		
		//# 检查字符是否非法
		if(WordFilterMgr.Instance.IsFilted(in_ReviseName.value, true))
		{
			HUDInfo.ShowErrorMsg(StringUtility.Localize(20000128, "昵称有非法字符,请检查后重新输入"));
			return ;
		}
		
		RoleBaseInfo data = AvatarUtility.GetPlayBaseInfo();
		if(data == null)
		{
			return;
		}
		
		UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8);
		
		ModifyRoleName_Req send = new ModifyRoleName_Req();
		send.id = data.roleid;
		send.name = in_ReviseName.value;
		
		NetUtility.Send<ModifyRoleName_Req>(send, -1, 10, string.Empty);
	}
	
	/**
    * 贴图渐变处理
    */
    public Texture2D HandleTexture( Texture2D texture )
    {
        var colors = new Color[] { Color.red, Color.green, Color.blue };
        
        int mipCount = Mathf.Min( 3, texture.mipmapCount );
        
        for( int mip = 0; mip < mipCount; ++mip )
        {
            Color[] cols = texture.GetPixels( mip );
            for ( int i = 0; i < cols.Length; ++i )
            {
                cols[i] = Color.Lerp( cols[i], colors[mip], 0.33f );
            }
            texture.SetPixels( cols, mip );
        }
        
        texture.Apply(false);
        
        return texture;
    }

}
