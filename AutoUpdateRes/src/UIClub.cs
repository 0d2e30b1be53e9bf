/*
 * Club form that hosts every club sub-panel and routes manager events to them. _ReShowClubUI is
 * the single switch between panels: it records the previous type in ClubManager, hides all panels,
 * then activates and shows the one requested. _OnShow reopens whatever ClubManager.CurClubType
 * names. The form listens to ClubManager, ChatManager and FriendMgr from Start until OnClose, but
 * to CityMgr only while shown. Each data callback first checks that UIClub is the active form and
 * then forwards to the matching child component. Callbacks therefore do nothing while the form is
 * inactive.
 */
using UnityEngine;
using GameProtocol;
/// <summary>
/// 俱乐部界面;Club style
/// </summary>
public class UIClub : UIForm, ChatManager.Listener
                            , ClubManager.Listener
                            , FriendMgr.Listener
                            , CityMgr.Listener
{
    /// <summary>
    /// Every panel field is optional: each use checks it before touching it, and _ReShowClubUI
    /// leaves at most one of them active.
    /// </summary>
    public GameObject uiClub_Add;
    public GameObject uiCreate_Have;//已经有俱乐部UI入口;Already have the club UI entrance
    public GameObject uiSearch;
    public GameObject uiCreate_None;//没有俱乐部UI入口;There is no club UI entrance
    public GameObject uiClub_Join;
    public GameObject uiClub_Search;
    public GameObject uiClub_chat;
    public GameObject uiGames;
    public GameObject uiClub_Admin;
    public GameObject uiClub_info;
    public GameObject uiClub_Apply;
    public GameObject uiClub_Member;
    public GameObject uiMember_info;
    public GameObject uiClub_Star;

    void Start()
    {
        // These three listeners live for the form's whole lifetime and are released in OnClose,
        // unlike the CityMgr listener, which follows show and hide.
        ClubManager.Instance.AddListener(this);
        ChatManager.Instance().AddListener(this);
        Singleton<FriendMgr>.Instance.AddListener(this);
    }

    protected override void _OnShow()
    {
        base._OnShow();

        // City updates are only needed while the form is visible; _OnHide removes this listener
        // again so show and hide stay paired.
        CityMgr.Instance().AddListener(this);

        // Reopens the panel that was current when the form was last shown, so returning to the
        // form restores the same sub-panel.
        _ReShowClubUI(ClubManager.Instance.CurClubType);
    }

    protected override void _OnHide()
    {
        base._OnHide();

        CityMgr.Instance().RemoveListener(this);
    }

    public override void OnClose()
    {
        Singleton<FriendMgr>.Instance.RemoveListener(this);

        ClubManager.Instance.RemoveListener(this);
        ChatManager.Instance().RemoveListener(this);
        base.OnClose();
    }

    public override void _OnBack()
    {
        // The search covers the whole scene, not only this form's children; the create panel gets
        // its own back handling before the base form handles back.
        UICreate_Have tUICreate_Have = GameObject.FindObjectOfType<UICreate_Have>();
        if (tUICreate_Have)
        {
            tUICreate_Have.OnBack();
        }
        base._OnBack();
        
    }

    public void OnAddClubItemObject(int club_id)
    {
    }

    public void OnRemoveClubItemObject(int club_id)
    {

    }

    //接收网络消息：添加加入者列表信息;Receive network message: add the members of the list information
    public void OnAddApplyerInfoObject(ApplyerInfo applyInfo)
    {
        // FindObjectOfType only returns active objects, so a new applicant reaches the apply panel
        // only while that panel is open.
        UIClub_Apply tUIClub_Apply = GameObject.FindObjectOfType<UIClub_Apply>();
        if (tUIClub_Apply != null)
        {
            tUIClub_Apply.AddApplyInfo(applyInfo);
        }
    }

    public void UpdateNews()
    {
        // Chat and admin panels both refresh their news counters; each one is skipped if its field
        // or component is absent.
        if (UIFormManager.IsActive<UIClub>())
        {
            if (uiClub_chat)
            {
                UIClub_Chat t_UIClub_Chat = uiClub_chat.GetComponent<UIClub_Chat>();
                if (t_UIClub_Chat)
                {
                    t_UIClub_Chat.UpdateNewsNum();
                }
            }

            if (uiClub_Admin)
            {
                UIClub_Admin t_UIClub_Admin = uiClub_Admin.GetComponent<UIClub_Admin>();
                if (t_UIClub_Admin)
                {
                    t_UIClub_Admin.UpdateNewsNum();
                }
            }
        }
    }
    public void ModifyClubInfo(ClubBaseInfo club_info)
    {
        // A club info change is pushed to both the admin panel and the info edit panel, whichever
        // of them exist.
        if (UIFormManager.IsActive<UIClub>())
        {
            if (uiClub_Admin)
            {
                UIClub_Admin t_UIClub_Admin = uiClub_Admin.GetComponent<UIClub_Admin>();
                if (t_UIClub_Admin)
                {
                    t_UIClub_Admin.ModifyClubInfo(club_info);
                }
            }

            if (uiClub_info)
            {
                UIClub_InfoEdit t_UIClub_InfoEdit = uiClub_info.GetComponent<UIClub_InfoEdit>();
                if (t_UIClub_InfoEdit)
                {
                    t_UIClub_InfoEdit.ModifyClubInfo(club_info);
                }
            }
        }
    }

    public void BroadcastAdminChange()
    {
        if (UIFormManager.IsActive<UIClub>())
        {
            if (uiClub_Admin)
            {
                UIClub_Admin t_UIClub_Admin = uiClub_Admin.GetComponent<UIClub_Admin>();
                if (t_UIClub_Admin)
                {
                    t_UIClub_Admin.UpdateDataShow();
                }
            }
        }
    }
    

    /// <summary>
    /// 广播改变成员的信息;The broadcast changes the member information
    /// </summary>
    /// <param name="club_id"></param>
    public void BroadcastMemberChange(int club_id)
    {
        if (UIFormManager.IsActive<UIClub>())
        {
            // Unlike AdvancementClubMem, this locates the member panel by scene search, so it only
            // refreshes while that panel is active.
            UIClub_Member t_UIClub_Member = GameObject.FindObjectOfType<UIClub_Member>();
            if (t_UIClub_Member != null)
            {
                t_UIClub_Member.UpdateShow(false);//刷新成员管理的显示;Refresh the display of member management
            }
        }
        
    }

    public void AdvancementClubMem(AdvancementClubMem res)
    {
        if (UIFormManager.IsActive<UIClub>() && uiClub_Member)
        {
            UIClub_Member t_UIClub_Member = uiClub_Member.GetComponent<UIClub_Member>();
            if (t_UIClub_Member)
            {
                t_UIClub_Member.AdvancementClubMem(res);
            }
        }
    }

    #region  CityMgr.Listener

    public void OnUpdateCity(CfgDef.CFG_City city)
    {
        // The city picked is shown both on the info edit panel and on the panel for players who
        // already have a club.
        if (UIFormManager.IsActive<UIClub>())
        {
            if (uiClub_info)
            {
                UIClub_InfoEdit t_UIClub_InfoEdit = uiClub_info.GetComponent<UIClub_InfoEdit>();
                if (t_UIClub_InfoEdit)
                {
                    t_UIClub_InfoEdit.SetCity(city);
                }
            }

            if (uiCreate_Have)
            {
                UICreate_Have tUICreate_Have = uiCreate_Have.GetComponent<UICreate_Have>();
                if (tUICreate_Have)
                {
                    tUICreate_Have.SetCity(city);
                }
            }
        }
    }

    #endregion

    public void OnChatUpdate(ChatMsg msg)
    {
        if (UIFormManager.IsActive<UIClub>())
        {
            // Messages for clubs other than the currently selected one are dropped; only the
            // selected club's chat is shown.
            if (msg.club_id == ClubUtility.SelectClubID)
            {
                if (uiClub_chat)
                {
                    UIClub_Chat t_UIClub_Chat = uiClub_chat.GetComponent<UIClub_Chat>();
                    if (t_UIClub_Chat)
                    {
                        t_UIClub_Chat.OnChatUpdate(msg);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 更新日常场次;update daily session
    /// </summary>
    /// <param name="club_id"></param>
    public void UpdateClubGames(int club_id)
    {
        if (UIFormManager.IsActive<UIClub>())
        {
            // Besides the form check, each panel must also be active in the hierarchy, so only a
            // visible chat or games panel refreshes.
            if ((uiClub_chat) && (uiClub_chat.activeInHierarchy))
            {
                UIClub_Chat t_UIClub_Chat = uiClub_chat.GetComponent<UIClub_Chat>();
                if(t_UIClub_Chat)
                {
                    t_UIClub_Chat.UpdateClubGamesNum(club_id);
                }
            }
            
            if ((uiGames) && (uiGames.activeInHierarchy))
            {
                UIClub_Games tClub_Games = uiGames.GetComponent<UIClub_Games>();
                if(tClub_Games)
                {
                    // Refresh passes false here, while opening the games panel in _ReShowClubUI
                    // passes true.
                    tClub_Games.ShowClubGame(false);
                }
            }
        }
    }

    /// <summary>
    /// 俱乐部提示信息;Club information prompt
    /// </summary>
    /// <param name="content"></param>
    public void OnKickClubMsg(string content)
    {
        // OnMsg below is named as the callback on this object for when the prompt is acknowledged.
        UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), content, gameObject, "OnMsg");
    }

    public void OnMsg()
    {
        // The flag is raised before the club list request is sent.
        ClubManager.Instance.isSwitchUI_GetClubList = true;
        ClubProtocol.SendGetClubList();
    }

    #region MemberInfo_InClubMgr
    /// <summary>
    /// 如果是俱乐部成员，显示俱乐部成员的详细信息界面;If the club members, show club member details interface
    /// </summary>
    /// <param name="mrole"></param>
    public void OnShowOtherRoleInfo(RoleInfo mrole)
    {
    }

    /// <summary>
    /// 修改玩家备注接口回调;Modify the player's note interface callback
    /// </summary>
    /// <param name="tRemarks"></param>
    public void ChanagePlayerRemark(Remarks tRemarks)
    {

    }

    #endregion

    public void _ReShowClubUI(UITypeEnum ClubUI_Type)
    {
        // OldClubType changes only when the type differs: with Club_chat current, showing Games
        // sets Old=Club_chat and Cur=Games, and showing Games again leaves Old as Club_chat.
        if (ClubUI_Type != ClubManager.Instance.CurClubType)
        {
            ClubManager.Instance.OldClubType = ClubManager.Instance.CurClubType;
            ClubManager.Instance.CurClubType = ClubUI_Type;
        }
        // Every panel is hidden before the switch, so the switch only has to activate one.
        if (uiClub_Add)
        {
            uiClub_Add.SetActive(false);
        }
        if (uiCreate_Have)
        {
            uiCreate_Have.SetActive(false);
        }
        if (uiSearch)
        {
            uiSearch.SetActive(false);
        }
        if (uiCreate_None)
        {
            uiCreate_None.SetActive(false);
        }
        if (uiClub_Join)
        {
            uiClub_Join.SetActive(false);
        }
        if (uiClub_Search)
        {
            uiClub_Search.SetActive(false);
        }
        if (uiClub_chat)
        {
            uiClub_chat.SetActive(false);
        }
        if (uiGames)
        {
            uiGames.SetActive(false);
        }
        if (uiClub_Admin)
        {
            uiClub_Admin.SetActive(false);
        }
        if (uiClub_info)
        {
            uiClub_info.SetActive(false);
        }
        if (uiClub_Apply)
        {
            uiClub_Apply.SetActive(false);
        }
        if (uiClub_Member)
        {
            uiClub_Member.SetActive(false);
        }
        if (uiMember_info)
        {
            uiMember_info.SetActive(false);
        }
        if (uiClub_Star)
        {
            uiClub_Star.SetActive(false);
        }

        switch (ClubUI_Type)
        {
            case UITypeEnum.Club_Add:
                if (uiClub_Add)
                {
                    uiClub_Add.SetActive(true);
                }
                // The lookup happens after activation because GetComponentInChildren skips
                // inactive children by default.
                UIClub_Add uicreateClub = GetComponentInChildren<UIClub_Add>();
                if (uicreateClub != null)
                {
                    uicreateClub.SetDefaultContent();
                }
                break;
            case UITypeEnum.Create_Have:
                if (uiCreate_Have)
                {
                    uiCreate_Have.SetActive(true);
                    UICreate_Have tUICreate_Have = uiCreate_Have.GetComponent<UICreate_Have>();
                    if(tUICreate_Have)
                    {
                        tUICreate_Have._Show();
                    }
                }
                break;
            case UITypeEnum.Search:
                if (uiSearch)
                {
                    uiSearch.SetActive(true);
                }
                break;
            case UITypeEnum.Create_None:
                if (uiCreate_None)
                {
                    uiCreate_None.SetActive(true);
                    UICreate_None tUICreate_None = uiCreate_None.GetComponent<UICreate_None>();
                    if(tUICreate_None)
                    {
                        tUICreate_None._Show();
                    }
                }
                break;
            case UITypeEnum.Club_Join:
                if (uiClub_Join)
                {
                    uiClub_Join.SetActive(true);
                    UIClub_Join tUIClub_Join = uiClub_Join.GetComponent<UIClub_Join>();
                    if(tUIClub_Join)
                    {
                        tUIClub_Join._Show();
                    }
                }
                break;
            case UITypeEnum.Club_Search:
                if (uiClub_Search)
                {
                    uiClub_Search.SetActive(true);
                    UIClub_SearchInfo tUIClub_SearchInfo = uiClub_Search.GetComponent<UIClub_SearchInfo>();
                    if(tUIClub_SearchInfo)
                    {
                        tUIClub_SearchInfo._Show();
                    }
                }
                break;
            case UITypeEnum.Club_chat:
                if (uiClub_chat)
                {
                    uiClub_chat.SetActive(true);
                    UIClub_Chat tUIClub_Chat = uiClub_chat.GetComponent<UIClub_Chat>();
                    if(tUIClub_Chat)
                    {
                        tUIClub_Chat._Show();
                    }
                }
                break;
            case UITypeEnum.Games:
                if (uiGames)
                {
                    uiGames.SetActive(true);
                    UIClub_Games tClub_Games = uiGames.GetComponent<UIClub_Games>();
                    if(tClub_Games)
                    {
                        tClub_Games.ShowClubGame(true);
                    }
                }
                break;
            case UITypeEnum.Club_Admin:
                if (uiClub_Admin)
                {
                    uiClub_Admin.SetActive(true);
                    UIClub_Admin tUIClub_Admin = uiClub_Admin.GetComponent<UIClub_Admin>();
                    if(tUIClub_Admin)
                    {
                        tUIClub_Admin._Show();
                    }
                }
                break;
            // The info and member panels are only activated here; no _Show call follows, unlike
            // most other cases.
            case UITypeEnum.Club_info:
                if (uiClub_info)
                {
                    uiClub_info.SetActive(true);
                }
                break;
            case UITypeEnum.Club_Apply:
                if (uiClub_Apply)
                {
                    uiClub_Apply.SetActive(true);
                    UIClub_Apply tUIClub_Apply = uiClub_Apply.GetComponent<UIClub_Apply>();
                    if(tUIClub_Apply)
                    {
                        tUIClub_Apply._Show();
                    }
                }
                break;
            case UITypeEnum.Club_Member:
                if (uiClub_Member)
                {
                    uiClub_Member.SetActive(true);
                }

                break;
            // Member_info and unknown types end with every panel hidden and none shown.
            case UITypeEnum.Member_info:                
                break;
            case UITypeEnum.Club_Star:
                if (uiClub_Star)
                {
                    uiClub_Star.SetActive(true);
                    UIClub_Star tUIClub_Star = uiClub_Star.GetComponent<UIClub_Star>();
                    if(tUIClub_Star)
                    {
                        tUIClub_Star._Show();
                    }
                }
                break;
            default:
                break;
        }
    }
}
