/*
 * Shows one player's profile card: ID, city, description, sex icon, VIP card, gold, remark name,
 * colour tag and notes, plus club actions chosen by m_type and by the viewer's own club role.
 * _Show fills the card from ClubUtility.SelectClubRoleInfo, and OnShowOtherRoleInfo rebuilds
 * m_Member from a RoleInfo and repaints it the same way unless isPreventRefresh swallows that
 * call. Button handlers send club or remark requests, or open other forms, and set isOperation;
 * btnBack then refreshes any open UIClub_Member and UIRemarks forms and, after a hide-portrait
 * change, rewrites the stored hide-portrait records. Each repaint calls table.Reposition and
 * schedules InvokeUpdate 0.2 s later, which resizes the notes collider and decides whether the
 * view can scroll.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using CfgDef;

/// <summary>
/// Registered as a FriendMgr listener from Start until OnClose removes it.
/// </summary>
public class UIMember_info : UIForm, FriendMgr.Listener
{
    public GameObject Target;
	public UILabel ul_Title;
	
	/// <summary>
	/// The role on display. _Show takes it from ClubUtility.SelectClubRoleInfo and
	/// OnShowOtherRoleInfo may replace it; most handlers return at once while it is null.
	/// </summary>
	private RoleInfoInClub			m_Member;
	public UILabel 					ul_MemberID;
	public UILabel 					ul_MemberName;
	public UILabel 					ul_MemberCity;
	public UILabel					ul_MemberNick;
	public UILabel					ul_MemberDesc;
	public UISprite 				us_Sex;
	public UISprite					us_Tag;
	
	public UILabel					ul_Notes;
	public UISprite					us_Notes;
	public BoxCollider				box_Notes;
	public UIToggle tgHidePortrait;

    public GameObject goMemoPrompt;
    public GameObject goTitle;
	public GameObject goTitle1;
    public GameObject goAdmin;
	public GameObject goAdmin1;
	public GameObject goKickMem;
	
	public GameObject goUp_Down;
	public GameObject goKick;
	public GameObject gogGrant;
	
	public UILabel ul_Nick;
    public GameObject goRevise;
	
	/// <summary>
	/// isInit and KickPos let the first _Show record goKick's local position, and every later _Show
	/// puts goKick back there.
	/// </summary>
	private bool isInit = false;
	private Vector3 KickPos;

    public UISprite us_VipIcon;
    public UILabel ul_VipTag;
    public UILabel ul_Money;
    public GameObject goPresent;

    public GameObject goHaveClub;

	public GameObject goHonor;
	public UILabel ul_HonorNum;
	
	public GameObject goIntroduce;
	public UIScrollView	sv_Drag;
	
	public UITable		table;
	
    /// <summary>
    /// 1 gives the club-member layout with honor, present and admin controls; 2 hides those; 3
    /// shows goHaveClub and goAdmin1. Any other value leaves those objects as they were.
    /// </summary>
    public int m_type = 1;
    /// <summary>
    /// Set by any action that changes data, so btnBack knows to refresh the other open forms;
    /// OperationType is set to 2 only by the hide-portrait toggle.
    /// </summary>
    private bool isOperation = false;
    private int OperationType = 0;
    /// <summary>
    /// Raised by btnAnalysis so that exactly one following OnShowOtherRoleInfo call returns without
    /// repainting.
    /// </summary>
    private bool isPreventRefresh = false;
	
	public UIPortraitComponent Portrait = null;
    /// <summary>
    /// Counts OnCheckHidePortrait calls only up to one: the first call is ignored, and later calls
    /// act on the toggle.
    /// </summary>
    private int OperationNum = 0;
	
	void Start()
	{
		Singleton<FriendMgr>.Instance.AddListener(this);
	}

    public override void OnClose()
    {
        Singleton<FriendMgr>.Instance.RemoveListener(this);
        // Sets the slide-out direction and the destroy flag before the base UIForm close runs.
        mDirection = ShowHideDirection.right_out;
        isDestroy = true;
        base.OnClose();
    }
	
	public override void _OnBack()
	{
		base._OnBack();
		if (null != Portrait)
		{
			// Resets the shared portrait component when leaving by the back path.
			Portrait.setDefault();
		}
	}
	
	void Update()
	{
        // On Android the system back key arrives as KeyCode.Escape, so it is routed through
        // btnBack with the same guards.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            btnBack();
        }
        UISystem us = GameObject.FindObjectOfType<UISystem>();
        if (null != us && us.isGesture)
		{
			// Clears the gesture flag before going back, so one gesture causes one back action and
			// not one on every frame.
			us.isGesture = false;
			btnBack();
		}
	}

    public void _Show(int tType)
    {
        m_type = tType;
		
        if (null != goTitle)
        {
            goTitle.SetActive(false);
        }
		
		if (null != goTitle1)
        {
            goTitle1.SetActive(false);
        }
		
		// Any move of goKick made while the panel was shown is undone on the next _Show.
		if (isInit == false)
		{
			KickPos = goKick.transform.localPosition;
			isInit = true;
		}
		else
		{
			goKick.transform.localPosition = KickPos;
		}
		
		// Picks between two localized titles; only type 1 uses the first one.
		ul_Title.text = (m_type == 1 ? StringUtility.Localize(30030067)/*"成员资料"*/ : StringUtility.Localize(30030062)/*"个人名片"*/);
        m_Member = ClubUtility.SelectClubRoleInfo;
        // With no selected role the method returns here, and labels and buttons keep whatever the
        // previous show left in them.
        if (null == m_Member)
        {
            return;
        }		
		
		// Publishes the displayed role id through ClubUtility.SelectRoleID for code outside this
		// form.
		ClubUtility.SelectRoleID = m_Member.role_id;
		if (null != Portrait)
		{
			Portrait.SetPortrait(m_Member.icon_id, m_Member.role_id);
		}
        ul_MemberID.text = string.Format("ID:{0}", m_Member.role_id);
        ul_MemberCity.text = Singleton<ConfCity>.Instance.GetCityName(m_Member.role_city);
		ul_MemberDesc.text = m_Member.desc;
		
		tgHidePortrait.value = Singleton<PlayerMain>.Instance.isHideRolePortrait(m_Member.role_id);

	    // The sex icon is hidden only when TagDef.isLimit is on and isTestInLimit is off.
	    if (TagDef.isLimit && !TagDef.isTestInLimit)
	    {
		    us_Sex.gameObject.SetActive(false);
	    }
	    else
	    {
		    us_Sex.gameObject.SetActive(true);
		    us_Sex.spriteName = (m_Member.sex ? "male" : "female");
		    // This offset is replaced a few lines below: ChanagePlayerRemark resizes the name
		    // label and recomputes the icon position with a 3/4 width offset.
		    float posX = ul_MemberName.width;
		    us_Sex.transform.localPosition = new Vector3(ul_MemberName.transform.localPosition.x + posX + us_Sex.width, us_Sex.transform.localPosition.y, us_Sex.transform.localPosition.z);
	    }
		
		us_VipIcon.spriteName = Singleton<ConfVipCardPic>.Instance.GetVipCardPic(m_Member.vip);
		// The store lookup is keyed by the VIP level, and its m_Name becomes the VIP caption.
		ul_VipTag.text = Singleton<ConfStore>.Instance.GetShopItem(m_Member.vip).m_Name;
		ul_Money.text = m_Member.gold.ToString();
		
		// The argument is not read; the remark name, tag and notes are looked up in FriendMgr by
		// role id.
		ChanagePlayerRemark(null);
		
		// Kick and grant start hidden, and only the viewer-role switch below may turn them back
		// on.
		goKickMem.SetActive(false);
		gogGrant.SetActive(false);
		if (m_type == 1)
		{
			goPresent.SetActive(true);
			goHaveClub.SetActive(false);
			goHonor.SetActive(true);
			goAdmin.gameObject.SetActive(true);
			goAdmin1.gameObject.SetActive(false);
			ul_HonorNum.text = string.Format(StringUtility.Localize(30040051)/*"[53BFE2]成就点: [-][FFFFFF]{0}[-]"*/,m_Member.achis);
			
			// The present button needs the GIVE_MONEY switch to be open, and it is hidden again
			// when the card shows the viewer's own role.
			bool bSwitchOpen = ClientSwitchUtility.GetSwitch(ClientSwitchType.GIVE_MONEY);  //获取送出赠送开关
			goPresent.SetActive(bSwitchOpen);
			if (m_Member.role_id == Singleton<PlayerMain>.Instance.MainRole.roleid)
			{
				goPresent.SetActive(false);
			}
			
			// The viewer's own membership in the selected club; if it is missing, no role-based
			// adjustment happens and goAdmin stays active from above.
			RoleInfoInClub tMySelf = ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, AvatarUtility.GetPlayerID());
			if (tMySelf != null)
			{
				switch (tMySelf.character)
				{
				// A founder gets the grant button, and gets goAdmin only for other members. Its
				// goUp_Down label is set to the text for the opposite of the target's current
				// rank; a target with any other rank keeps the old label.
				case MemberCharacter.CLUB_FOUNDER:
					if (m_Member.role_id == AvatarUtility.GetPlayerID())
					{
						goAdmin.SetActive(false);
					}
					else
					{
						goAdmin.SetActive(true);
						if (m_Member.character == MemberCharacter.CLUB_MANAGER)
						{
							UILabel tLabel = goUp_Down.GetComponent<UILabel>();
							if (null != tLabel)
							{
								tLabel.text = StringUtility.Localize(30030084)/*"删除管理员"*/;
							}
						}
						else if (m_Member.character == MemberCharacter.CLUB_NORMAL)
						{
							UILabel tLabel = goUp_Down.GetComponent<UILabel>();
							if (null != tLabel)
							{
								tLabel.text = StringUtility.Localize(30030085)/*"升为管理员"*/;
							}
						}
					}
					gogGrant.SetActive(true);
					break;
				// A manager sees no admin menu, and sees kick only for another member whose rank
				// is normal.
				case MemberCharacter.CLUB_MANAGER:
					goAdmin.SetActive(false);
					
					if (m_Member.role_id == AvatarUtility.GetPlayerID() || m_Member.character != MemberCharacter.CLUB_NORMAL)
					{
						goKickMem.SetActive(false);
					}
					else
					{
						goKickMem.SetActive(true);
					}
					break;
				case MemberCharacter.CLUB_NORMAL:
					goAdmin.SetActive(false);
					break;
				}
			}
		}
		else if (m_type == 2)
		{
			goPresent.SetActive(false);
			goHaveClub.SetActive(false);
			goHonor.SetActive(false);
			goAdmin.gameObject.SetActive(false);
			goAdmin1.gameObject.SetActive(false);
		}
		else if (m_type == 3)
		{
			goPresent.SetActive(false);
			goHaveClub.SetActive(true);
			goHonor.SetActive(false);
			goAdmin.gameObject.SetActive(false);
			goAdmin1.gameObject.SetActive(true);
		}
		
		// The remark editor and the hide-portrait toggle are hidden on the viewer's own card; for
		// others the toggle shows only when icon_id is above 0.
		if (m_Member.role_id == AvatarUtility.GetPlayerID())
		{
			goRevise.SetActive(false);
			tgHidePortrait.gameObject.SetActive(false);
		}
		else
		{
			goRevise.SetActive(true);
			tgHidePortrait.gameObject.SetActive(m_Member.icon_id > 0 ? true : false);
		}
		
		// Repositions at once, then InvokeUpdate repeats this 0.2 s later after widget sizes have
		// been updated.
		table.Reposition();
		Invoke("InvokeUpdate", 0.2f);
    }

    /// <summary>
    /// goTitle is the action menu; btnTitle opens it, and btnOther and the action handlers close
    /// it.
    /// </summary>
    public void btnTitle()
    {
        goTitle.SetActive(true);
    }

    public void btnOther()
    {
        goTitle.SetActive(false);
    }
	
	/// <summary>
	/// Sends action code 1 for a manager and 0 for a normal member, then swaps the goUp_Down label.
	/// The local m_Member.character is not changed here.
	/// </summary>
	public void btnUp_Down()
	{
		if (null == m_Member)
        {
            return;
        }	
		
		goTitle.SetActive(false);
		if (m_Member.character == MemberCharacter.CLUB_MANAGER)
		{
			ClubProtocol.SendAdvancementClubMem(ClubUtility.SelectClubID, 1, m_Member.role_id);
			UILabel tLabel = goUp_Down.GetComponent<UILabel>();
			if (null != tLabel)
			{
				tLabel.text = StringUtility.Localize(30030085)/*"升为管理员"*/;
			}
		}
		else if (m_Member.character == MemberCharacter.CLUB_NORMAL)
		{
			// Counts the current managers in the selected club's member list to check the admin
			// limit for the club level.
			int iManageNum = 0;
			Dictionary<int, RoleInfoInClub> tClubMembers = ClubManager.Instance.GetClubMemberList(ClubUtility.SelectClubID);
			foreach (KeyValuePair<int, RoleInfoInClub> item in tClubMembers)
			{
				if (item.Value.character == MemberCharacter.CLUB_MANAGER)
				{
					iManageNum++;
				}
			}
			
			CfgDef.CFG_Shop tInfo = Singleton <ConfStore>.Instance.GetClubLevelItem(ClubManager.Instance.GetCurClubInfo(ClubUtility.SelectClubID).club_lvl);
			// m_C2_A from the club-level shop row is the cap. Example: cap 3 and 3 managers gives
			// 3 >= 3, so a message shows and no request is sent.
			int iMaxAdminNum = tInfo.m_C2_A;
			if (iManageNum >= iMaxAdminNum)
			{
				UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020)/*AlertDef.ALERT_TITLE_TIP*/, string.Format(StringUtility.Localize(30030101/*STR_CURRENT_HAVE_N_ADMIN_TIP*/), iMaxAdminNum),
											null, null, null, null);
			}
			else
			{
				ClubProtocol.SendAdvancementClubMem(ClubUtility.SelectClubID, 0, m_Member.role_id);
				UILabel tLabel = goUp_Down.GetComponent<UILabel>();
				if (null != tLabel)
				{
					tLabel.text = StringUtility.Localize(30030084)/*"删除管理员"*/;
				}
			}
		}
		// Set even when the cap blocked the promotion, so btnBack still refreshes the member list.
		isOperation = true;
	}

    public void btnKick()
    {
        if (null == m_Member)
        {
            return;
        }
		
		// Kicking is refused while the member is the builder_id of any game in the club's running
		// list; the loop returns on the first match.
		Dictionary<int, Club_GamesInfo> tDiscoverRunList = ClubManager.Instance.GetDiscoverRunList(ClubUtility.SelectClubID);
		foreach (var Item in tDiscoverRunList)
		{
			if (m_Member.role_id == Item.Value.builder_id)
			{
				UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020)/*AlertDef.ALERT_TITLE_TIP*/, StringUtility.Localize(30030150)/*AlertDef.ALERT_CONTENT_INFO1*/,
											null, null, null, null);
				return;
			}
		}
		
        // Only asks for confirmation here; the request is sent from OnKick, which the message box
        // calls back by name on this gameObject.
        UIMessageBox.ShowMessage(StringUtility.Localize(20000020)/*AlertDef.ALERT_TITLE_TIP*/, string.Format(StringUtility.Localize(30030079)/*"是否确定将{0}踢出俱乐部？"*/, m_Member.role_name),
                                    gameObject, "OnKick", null);
    }

    public void OnKick(UIMessageBox.Message msg)
    {
        if (null == m_Member)
        {
            return;
        }
        // Only an ok result sends the kick, and the action menu is closed whatever the answer.
        if (msg.result == UIMessageBox.eResult.ok)
        {
            ClubProtocol.SendKickCLub(ClubUtility.GetClubID(), m_Member.role_id);
        }
        goTitle.SetActive(false);
    }
	
	/// <summary>
	/// Reply to a kick. On a matching role id the form closes, the role is removed from
	/// UIClub_Member's full list and, in search mode, from its search list, and the list is
	/// redrawn.
	/// </summary>
	public void OnKickClubRes(int role_id)
	{
		if (role_id == m_Member.role_id)
		{
			OnClose();
			UIClub_Member tUIClubMember = GameObject.FindObjectOfType<UIClub_Member>();
			if(tUIClubMember)
			{
				tUIClubMember.DelMember(role_id);
				if (tUIClubMember.isInSearchState)
				{
					tUIClubMember.DelSearchMember(role_id);
				}
				tUIClubMember.UpdList(false);
			}
		}
		else
		{
			Debug.Log("数据错误！");
		}
	}
	
	/// <summary>
	/// Shows the server text, and OnMsg runs when the box is confirmed.
	/// </summary>
	public void OnKickClubMsg(string content)
	{
		UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020)/*AlertDef.ALERT_TITLE_TIP*/, content,
												gameObject, "OnMsg", null, null);
	}
	
	public void OnMsg()
	{
		// The flag is set before the request so that the club-list reply is handled with the UI
		// switch.
		ClubManager.Instance.isSwitchUI_GetClubList = true;
		ClubProtocol.SendGetClubList();
	}
	
	public void btnMemoPrompt()
	{
		if (null == m_Member)
        {
            return;
        }	
		
		// Prefills the input box with the stored tag, remark and notes if there are any, or with
		// NONE and empty strings; the input form calls OnRevise by name.
		Remarks tRemarkMemo= Singleton<FriendMgr>.Instance.GetRemarkByPlayerID(m_Member.role_id);
		if (null != tRemarkMemo)
		{
			UIMessageInput.ShowInput(gameObject, "OnRevise", (CfgDef.RemarkTagType)tRemarkMemo.tag_id, tRemarkMemo.remarks, tRemarkMemo.game_notes);
		}
		else
		{
			UIMessageInput.ShowInput(gameObject, "OnRevise", CfgDef.RemarkTagType.NONE, string.Empty, string.Empty);
		}
	}

    public void OnRevise(Remarks tRemark)
    {
        if (null == m_Member)
        {
            return;
        }		
        // Shows a wait block with an 8 s limit while the remark request is pending.
        UIWaitBlock.ShowUI(StringUtility.Localize(20000129), 8.0f, true, false);

        Remarks item = new Remarks();
        item.role_id = m_Member.role_id;
        item.role_name = m_Member.role_name;
        item.remarks = tRemark.remarks;
        item.tag_id = tRemark.tag_id;
        item.game_notes = tRemark.game_notes;
        // The FriendMgr local list is updated before the request is sent, so ChanagePlayerRemark
        // and btnBack read the new remark without waiting for the reply.
        Singleton<FriendMgr>.Instance.AddLocalList(item);

        SetRemarks_Req req = new SetRemarks_Req();
        req.role_id = m_Member.role_id;
        req.remarks = tRemark.remarks;
        req.tag_id = tRemark.tag_id;
        req.game_notes = tRemark.game_notes;
        NetUtility.Send<SetRemarks_Req>(req, -1, 2, string.Empty);
        isOperation = true;
    }
    
	/// <summary>
	/// Confirm and cancel both only hide the memo prompt.
	/// </summary>
	public void btnOKReviseMemo()
	{
		goMemoPrompt.SetActive(false);
	}
	
	public void btnCancelReviseMemo()
	{
		goMemoPrompt.SetActive(false);
	}
	
	public void btnHonor()
	{
		// Honor details exist only in the club-member layout, type 1.
		if (null == m_Member || m_type != 1)
        {
            return;
        }		
		
		// Looks up the member in the club again, because the card may be stale; when it is gone an
		// error shows and no form opens.
		RoleInfoInClub tInfo = ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, m_Member.role_id);
        if (null == tInfo)
        {
			HUDInfo.ShowErrorMsg(StringUtility.Localize(30040066));//"该成员已离开俱乐部");
        }
		else
		{
			// Opens the honor form first, then sends the achievement request for this club and
			// role under a wait block.
			UIFormManager.OpenForm<UIHonorDetails>(UILayerType.LATER_UP, ShowHideDirection.right_in, ShowHideDirection.none, UIAnchorType.CENTER, true, null);
	        UIWaitBlock.ShowUI(StringUtility.Localize(20000037), 8.0f, true, false);
			GetClubRoleAchievement_Req req = new GetClubRoleAchievement_Req();
			req.club_id = ClubUtility.SelectClubID;
			req.role_id =  m_Member.role_id;
			NetUtility.Send<GetClubRoleAchievement_Req>(req, -1, 10, string.Empty);
		}
	}
	
	public void OnCheckHidePortrait()
	{
		// The first call only increments OperationNum and returns; every later call applies the
		// toggle.
		if (OperationNum == 0)
		{
			OperationNum++;
			return;
		}
			
		if (null == m_Member)
        {
            return;
        }	
        // Adds or removes the role in PlayerMain's hide list by the toggle value, then redraws the
        // portrait so the change shows at once.
        if (tgHidePortrait.value)
        {
            Singleton<PlayerMain>.Instance.AddHideRolePortrait(m_Member.role_id);
        }
        else
        {
            Singleton<PlayerMain>.Instance.RemoveHideRolePortrait(m_Member.role_id);
        }
        if (null != Portrait)
		{
			Portrait.SetPortrait(m_Member.icon_id, m_Member.role_id);
		}
		isOperation = true;
        // OperationType 2 makes btnBack clear and rewrite the hide-portrait records.
        OperationType = 2;
	}
	
	public void btnBack()
    {
        // Back does nothing while a message box, wait block or input form is up, so their
        // callbacks still reach this form.
        if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed() || UIFormManager.IsActive<UIMessageInput>())
        {
            return;
        }
        OnClose();
        // The refresh below runs only if some action set isOperation; OnClose has already run, but
        // m_Member is still readable.
        if (isOperation)
        {
            UIClub_Member mUI = GameObject.FindObjectOfType<UIClub_Member>();
            if (null != mUI)
            {
                mUI.UpdList(false);
				// In search mode the name search runs again so the search results reflect the
				// change too.
				if (mUI.isInSearchState)
				{
					mUI.NameSeanch();
				}
            }
            UIRemarks remark = GameObject.FindObjectOfType<UIRemarks>();
            if (null != remark)
            {
                // Copies the current remark from FriendMgr into both the normal and the search
                // entries of the remarks form.
                Remarks item = Singleton<FriendMgr>.Instance.GetRemarkByPlayerID(m_Member.role_id);
                if (null != item)
                {
                    remark.UpdateItem(m_Member.role_id, item.remarks, (CfgDef.RemarkTagType)item.tag_id, item.game_notes);
                    remark.UpdateSearchFrendItem(m_Member.role_id, item.remarks, (CfgDef.RemarkTagType)item.tag_id, item.game_notes);
                }
            }
            if (OperationType == 2)
            {
                // Clears and then writes the hide-portrait record, so the stored list matches
                // PlayerMain's current set.
                Singleton<PlayerMain>.Instance.ClearHidePortraitRec();
                Singleton<PlayerMain>.Instance.WriteHidePortraitRec(); 
            }
            isOperation = false;
        }
    }
	
	public void OnShowOtherRoleInfo(RoleInfo mrole)
    {
        // Consumes the suppression set by btnAnalysis: this one call returns and the next call
        // repaints.
        if (isPreventRefresh)
        {
            isPreventRefresh = false;
            return;
        }
        // A non-null RoleInfo replaces m_Member with a new object holding only id, name, icon,
        // city, description, sex, VIP and gold; with null, the current m_Member is repainted.
        if (null != mrole)
        {
            m_Member = new RoleInfoInClub();
            m_Member.role_id = mrole.roleid;
            m_Member.role_name = mrole.rolebaseinfo.name;
            m_Member.icon_id = mrole.rolebaseinfo.icon;
            m_Member.role_city = mrole.rolebaseinfo.city;
            m_Member.desc = mrole.rolebaseinfo.desc;
            m_Member.sex = mrole.rolebaseinfo.sex;
            m_Member.vip = mrole.roletreasure.vip;
            m_Member.gold = mrole.roletreasure.gold;
        }
        if (null == m_Member)
        {
            return;
        }
		
		ClubUtility.SelectRoleID = m_Member.role_id;
        // Unlike _Show, icon_id 0 resets the portrait to the default.
        if (m_Member.icon_id != 0)
        {
            if (null != Portrait)
            {
                Portrait.SetPortrait(m_Member.icon_id, m_Member.role_id);
            }
        }
        else
        {
            if (null != Portrait)
            {
                Portrait.setDefault();
            }
        }
        ul_MemberID.text = string.Format("ID:{0}", m_Member.role_id);
        ul_MemberCity.text = Singleton<ConfCity>.Instance.GetCityName(m_Member.role_city);
		ul_MemberDesc.text = m_Member.desc;
		
		tgHidePortrait.value = Singleton<PlayerMain>.Instance.isHideRolePortrait(m_Member.role_id);

        if (TagDef.isLimit && !TagDef.isTestInLimit)
        {
            us_Sex.gameObject.SetActive(false);
        }
        else
        {
            us_Sex.gameObject.SetActive(true);
            us_Sex.spriteName = (m_Member.sex ? "male" : "female");
            float posX = ul_MemberName.width;
            us_Sex.transform.localPosition = new Vector3(ul_MemberName.transform.localPosition.x + posX + us_Sex.width, us_Sex.transform.localPosition.y, us_Sex.transform.localPosition.z);
        }
		
		us_VipIcon.spriteName = Singleton<ConfVipCardPic>.Instance.GetVipCardPic(m_Member.vip);
		ul_VipTag.text = Singleton<ConfStore>.Instance.GetShopItem(m_Member.vip).m_Name;
		ul_Money.text = m_Member.gold.ToString();
		
		ChanagePlayerRemark(null);
		
		goKickMem.SetActive(false);
		if (m_Member.role_id == AvatarUtility.GetPlayerID())
		{
			goRevise.SetActive(false);
			tgHidePortrait.gameObject.SetActive(false);
		}
		else
		{
			goRevise.SetActive(true);
			tgHidePortrait.gameObject.SetActive(m_Member.icon_id > 0 ? true : false);
		}
		// Grant is hidden here, then shown for a founder inside the switch below, as in _Show.
		gogGrant.SetActive(false);
		if (m_type == 1)
		{
			goPresent.SetActive(true);
			goHaveClub.SetActive(false);
			goHonor.SetActive(true);
			goAdmin.gameObject.SetActive(true);
			goAdmin1.gameObject.SetActive(false);
			ul_HonorNum.text = string.Format(StringUtility.Localize(30040051)/*"[53BFE2]成就点: [-][FFFFFF]{0}[-]"*/,m_Member.achis);
			
			bool bSwitchOpen = ClientSwitchUtility.GetSwitch(ClientSwitchType.GIVE_MONEY);  //获取送出赠送开关
			goPresent.SetActive(bSwitchOpen);
			if (m_Member.role_id == Singleton<PlayerMain>.Instance.MainRole.roleid)
			{
				goPresent.SetActive(false);
			}
			
			RoleInfoInClub tMySelf = ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, AvatarUtility.GetPlayerID());
			if (tMySelf != null)
			{
				switch (tMySelf.character)
				{
				case MemberCharacter.CLUB_FOUNDER:
					gogGrant.SetActive(true);
					if (m_Member.role_id == AvatarUtility.GetPlayerID())
					{
						goAdmin.SetActive(false);
					}
					else
					{
						goAdmin.SetActive(true);
						if (m_Member.character == MemberCharacter.CLUB_MANAGER)
						{
							UILabel tLabel = goUp_Down.GetComponent<UILabel>();
							if (null != tLabel)
							{
								tLabel.text = StringUtility.Localize(30030084)/*"删除管理员"*/;
							}
						}
						else if (m_Member.character == MemberCharacter.CLUB_NORMAL)
						{
							UILabel tLabel = goUp_Down.GetComponent<UILabel>();
							if (null != tLabel)
							{
								tLabel.text = StringUtility.Localize(30030085)/*"升为管理员"*/;
							}
						}
					}
					break;
				case MemberCharacter.CLUB_MANAGER:
					goAdmin.SetActive(false);
					
					if (m_Member.role_id == AvatarUtility.GetPlayerID() || m_Member.character != MemberCharacter.CLUB_NORMAL)
					{
						goKickMem.SetActive(false);
					}
					else
					{
						goKickMem.SetActive(true);
					}
					break;
				case MemberCharacter.CLUB_NORMAL:
					goAdmin.SetActive(false);
					break;
				}
			}
		}
		else if (m_type == 2)
		{
			goPresent.SetActive(false);
			goHaveClub.SetActive(false);
			goHonor.SetActive(false);
			goAdmin.gameObject.SetActive(false);
			goAdmin1.gameObject.SetActive(false);
		}
		else if (m_type == 3)
		{
			goPresent.SetActive(false);
			goHaveClub.SetActive(true);
			goHonor.SetActive(false);
			goAdmin.gameObject.SetActive(false);
			goAdmin1.gameObject.SetActive(true);
		}
		
		table.Reposition();
		Invoke("InvokeUpdate", 0.2f);
    }
	
	/// <summary>
	/// Fills the name, the remark line, the colour tag and the notes from FriendMgr by role id,
	/// then lays out the name label and the sex icon.
	/// </summary>
	public void ChanagePlayerRemark(Remarks tRemarks)
	{
		if (null == m_Member)
        {
            return;
        }
		ul_MemberName.text = m_Member.role_name;
		
		string strNickName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(m_Member.role_id);
        if (!string.IsNullOrEmpty(strNickName))
        {
            ul_MemberNick.text = string.Format(StringUtility.Localize(30030099)/*"备注：{0}"*/, strNickName);
        }
        else
        {
            ul_MemberNick.text = StringUtility.Localize(50010006)/*"备注：无"*/;           
        }
		
		CfgDef.RemarkTagType eTag = Singleton<FriendMgr>.Instance.GetRemarkTagByPlayerID(m_Member.role_id);
        // RemarkTagType.NONE hides the tag sprite; any other tag shows it.
        if (eTag == RemarkTagType.NONE)
        {
            us_Tag.gameObject.SetActive(false);
        }
        else
        {
			us_Tag.gameObject.SetActive(true);
            CfgDef.CFG_RemarkTag stRemarTag = Singleton<ConfTagColor>.Instance.GetRemarkTag(eTag);
            if (stRemarTag != null)
            {
                // Config colours are 0 to 255 and are scaled to Unity's 0 to 1. Example: 255, 128,
                // 0 gives 1.0, about 0.502, 0.0.
                us_Tag.color = new Color(stRemarTag.m_R / 255.0f, stRemarTag.m_G / 255.0f, stRemarTag.m_B / 255.0f);
            }
			float posNickX = ul_MemberNick.width;
			// The tag sits after the remark text: label x plus label width plus 2/3 of the tag
			// width.
			us_Tag.transform.localPosition = new Vector3(ul_MemberNick.transform.localPosition.x + posNickX + us_Tag.width * 2 / 3f, us_Tag.transform.localPosition.y, us_Tag.transform.localPosition.z);
        }
	
		string strNotes = Singleton<FriendMgr>.Instance.GetNotesByPlayerID(m_Member.role_id);
		if (!string.IsNullOrEmpty(strNotes))
		{
			ul_Notes.text = string.Format(StringUtility.Localize(50090023)/*"[53bfe2]笔记：[-][adadb5]{0}[-]"*/, strNotes);
		}
		else
		{
			ul_Notes.text = StringUtility.Localize(50090024)/*"[53bfe2]笔记：[-][adadb5]无[-]"*/;
		}
		
		// A name 256 or wider is clamped to 256 and shrinks its text; a narrower one resizes
		// freely. Example: width 300 gives width 256 and ShrinkContent.
		if (ul_MemberName.width >= 256)
		{
			ul_MemberName.overflowMethod = UILabel.Overflow.ShrinkContent;
			ul_MemberName.width = 256;
		}
		else
		{
			ul_MemberName.overflowMethod = UILabel.Overflow.ResizeFreely;
		}
		// ProcessText recomputes the label so the width read below matches the new text and
		// overflow mode.
		ul_MemberName.ProcessText();
		
		float posX = ul_MemberName.width;
		// UISprite.width is an int, so 3 / 4 truncates. Example: icon width 42, name x 0 and name
		// width 200 give 200 + 126 / 4 = 200 + 31 = 231.
		us_Sex.transform.localPosition = new Vector3(ul_MemberName.transform.localPosition.x + posX + us_Sex.width * 3 / 4, us_Sex.transform.localPosition.y, us_Sex.transform.localPosition.z);
		
		table.Reposition();
		Invoke("InvokeUpdate", 0.2f);
    }
	
	public void InvokeUpdate()
    {
		Vector3 _size = new Vector3();
		// The notes collider keeps its x and z size and takes its height from the notes sprite, so
		// clicks cover the whole notes text.
		_size = box_Notes.size;
		_size.y = us_Notes.height;
		box_Notes.size = _size;
		
		table.Reposition();
		// After repositioning, dragging is enabled only when goIntroduce ends below local y -900.
		if (goIntroduce.transform.localPosition.y < -900.0f)
		{
			sv_Drag.enabled = true;
		}
		else
		{
			sv_Drag.enabled = false;
		}
    }
	
	public void btnAnalysis()
	{
		if (null == m_Member)
        {
            return;
        }		
		
		// The request is sent only if UIAnalysis opened; stale data is cleared before the wait
		// block shows.
		UIAnalysis m = UIFormManager.OpenForm<UIAnalysis>(UILayerType.LATER_UP, ShowHideDirection.right_in, ShowHideDirection.none, UIAnchorType.CENTER, true, null);
        if (m != null)
        {
			m.ClearData();
			UIWaitBlock.ShowUI(StringUtility.Localize(20000125), 8.0f, true, false);
	    	GetOtherInfo_Req req = new GetOtherInfo_Req();
			req.roleid = m_Member.role_id;    
	    	NetUtility.Send<GetOtherInfo_Req>(req, -1, 2, string.Empty);
			
			// The other-info reply would also reach OnShowOtherRoleInfo here; this flag makes that
			// one call return without repainting this card.
			isPreventRefresh = true;
		}
		
		if (Portrait != null)
		{
			// The portrait is disabled even when the analysis form fails to open.
			Portrait._OnDisable();
		}
	}
	
	public void btnPresent()
	{
		if (null == m_Member)
        {
            return;
        }
		
		// No present to oneself; the window gets the viewer's own gold as the amount available,
		// and this form's name as the caller.
		if (m_Member.role_id != Singleton<PlayerMain>.Instance.MainRole.roleid)
		{
			string strNickName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(m_Member.role_id);
			int gold = Singleton<PlayerMain>.Instance.MainRole.roletreasure.gold;
			UIPresent.OpenPresentWnd(m_Member.role_name, m_Member.role_id, m_Member.icon_id, strNickName, gold, ClubUtility.SelectClubID, "UIMember_info");
		}
	}

    public void btnHaveClub()
    {
        if (null == m_Member)
        {
            return;
        }
        // Mode 0 of UIClubList lists the clubs of the shown role, which the request asks for by
        // role_id.
        UIClubList ui = UIFormManager.OpenForm<UIClubList>(UILayerType.LATER_UP, ShowHideDirection.none, ShowHideDirection.none, UIAnchorType.CENTER, true, null);
        if (null != ui)
        {
            ui._Show(0);
            GetClubListWithRid_Req req = new GetClubListWithRid_Req();
            req.role_id = m_Member.role_id;
            NetUtility.Send<GetClubListWithRid_Req>(req, -1, 10, string.Empty);
        }
    }
	
	public void btnShareClub()
	{
		if (null == m_Member)
        {
            return;
        }
		// Closes the goTitle1 menu before opening the club list in mode 1 for sharing.
		btnCloseTitle1();
		
		UIClubList ui = UIFormManager.OpenForm<UIClubList>(UILayerType.LATER_UP, ShowHideDirection.none, ShowHideDirection.none, UIAnchorType.CENTER, true, null);
        if (null != ui)
        {
            ui._Show(1);
			string strNickName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(m_Member.role_id);
            // The shown name is the remark name if one is set, otherwise the role name.
            if (string.IsNullOrEmpty(strNickName))
			{
				ui.mCurSeeRoleName = m_Member.role_name;
			}
			else
			{
				ui.mCurSeeRoleName = strNickName;
			}
			ui.mCurSeeRoleID = m_Member.role_id;
		}
	}
	
	public void btnOpenTitle1()
	{
		// Both handlers allow goTitle1 to be unassigned.
		if(null != goTitle1)
        {
            goTitle1.SetActive(true);
        }
	}
	
	public void btnCloseTitle1()
	{
		if(null != goTitle1)
        {
            goTitle1.SetActive(false);
        }
	}
	
	public void OnClickGrant()
	{
		if (null == m_Member)
		{
			return;
		}

		// The amount passed is the club fund, or 0 when the club info is missing.
		int money = 0;
		ClubBaseInfo mClubInfo = ClubManager.Instance.GetCurClubInfo(ClubUtility.SelectClubID);
		if (mClubInfo != null)
		{
			money = mClubInfo.fund_num;
		}

		string strNickName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(m_Member.role_id);
		UIClubFoundSend.OpenFoundSendWnd(m_Member.role_name, m_Member.role_id, m_Member.icon_id, strNickName, money, ClubUtility.SelectClubID, "UIMember_info");
	}
}
