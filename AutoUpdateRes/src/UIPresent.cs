/*
 * Implements the gift screen through which the player sends gold to another club member.
 * OpenPresentWnd opens and fills the form. Update recomputes the service fee and whether the
 * player can afford it every frame, and OnSubmit validates the amount, sends a Present_Req and
 * closes the form. The two static handlers run on server messages whether or not the form is open:
 * OnPresentRes updates the sender's cached club data and confirms, while OnPresentNotice informs
 * the recipient and refreshes any open money displays. The recipient's role id and club id are
 * kept in fields between opening and submitting.
 */
using UnityEngine;

/// <summary>
/// 赠送界面
/// </summary>
public class UIPresent : UIForm {

    public UIPortraitComponent Portrait;
    public UILabel lbCreater;
    public UILabel lbID;
    public UILabel lbRemark;

    public UILabel lbMyMoney;
    public UILabel lbCost;

    public UIInput inputNum;

    public UIButton btnConfirm;
    /// <summary>
    /// Set by OpenPresentWnd after SetPresentData; OnSubmit puts both into the request, so they
    /// stay 0 if the form was opened some other way.
    /// </summary>
    public int m_iRoleID;
    public int m_iClubID;

    public static void OpenPresentWnd(string name, int id, int icon, string remark, int mymoney, int club_id, string strParentName)
    {
        // OpenForm can return null, in which case nothing is filled and the ids are not stored.
        UIPresent uI = UIFormManager.OpenForm<UIPresent>(UILayerType.LATER_UP, ShowHideDirection.none,
ShowHideDirection.none, UIAnchorType.CENTER, true, "UIPresent", false, strParentName);

        {
            if (uI != null)
            {
                uI.SetPresentData(name, id, icon, remark, mymoney);
                uI.m_iRoleID = id;
                uI.m_iClubID = club_id;
            }
        }
    }

    public void SetPresentData(string name, int id, int icon, string remark, int mymoney)
    {
        if (Portrait)
        {
            Portrait.SetPortrait(icon, id, true);
        }

        lbCreater.text = StringUtility.Localize(50010007, "名字：") + name;
        lbID.text = "ID：" + id;
        if (! string.IsNullOrEmpty(remark))
        {
            lbRemark.text = string.Format(StringUtility.Localize(30030099, "备注：{0}"), remark);
        }
        else
        {
            lbRemark.text = StringUtility.Localize(50010006, "备注：无");
        }

        // The wealth shown here is the mymoney argument, while OnUpdate and OnSubmit check the
        // player's current gold from PlayerMain instead.
        lbMyMoney.text = StringUtility.Localize(30030112, "您的财富为：") + mymoney.ToString();

        // Starts at a zero fee; OnUpdate overwrites it on the next frame from the input.
        lbCost.text = StringUtility.Localize(20000006, "服务费：") + "0";
    }

    /// <summary>
    /// Runs every frame from Update. Empty or non-numeric input counts as 0. The fee is 500 per
    /// unit and the transfer itself 10000 per unit, so entering 3 gives a fee of 1500 and requires
    /// 30000 + 1500 = 31500 gold; with less, both labels switch to the warning colour.
    /// </summary>
    public void OnUpdate()
    {
        int iGold = 0;
        int.TryParse(inputNum.value, out iGold);

        int iFee = iGold*500;

        lbCost.text = StringUtility.Localize(20000006, "服务费：") + iFee.ToString();

        
        int iMyGold = Singleton<PlayerMain>.Instance.MainRole.roletreasure.gold;

        int iNeed = iGold * 10000;

        if (iMyGold < iFee + iNeed)
        {
            lbMyMoney.color = new Color(0xe6/255f, 0x51/255f, 0x51/255f);
            lbCost.color = lbMyMoney.color;
        }
        else
        {
            lbMyMoney.color = new Color(0x6b/255f, 0x8b/255f, 0xb2/255f, 1f);
            lbCost.color = lbMyMoney.color;
        }
    }

    public void OnSubmit()
    {
        int iGold = 0;
        int.TryParse(inputNum.value, out iGold);

        // Only 1 to 999 units pass; a non-numeric entry parses to 0 and is rejected here.
        if (iGold <= 0 || iGold >= 1000)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(50010008, "赠送金额错误！"));
            return;
        }

        int iFee = iGold * 500;

        int iMyGold = Singleton<PlayerMain>.Instance.MainRole.roletreasure.gold;

        int iNeed = iGold * 10000;

        // Repeats the affordability test with the same formula as OnUpdate, so the button cannot
        // submit an amount the labels marked as too expensive.
        if (iMyGold < iFee + iNeed)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(50010009, "您的财富不足！"));
            return;
        }

        // Blocks input with a wait indicator while the request is pending; the form closes right
        // after sending, so the reply is handled by the static OnPresentRes.
        UIWaitBlock.ShowUI(StringUtility.Localize(50010010, "赠送中..."), 8, true, false);

        NetUtility.Send<GameProtocol.Present_Req>(new GameProtocol.Present_Req { role_id = m_iRoleID, gold = iGold, club_id = m_iClubID });

        OnBack();
    }

    /// <summary>
    /// Escape on Android and a pending gesture both close the form; the gesture flag is reset first
    /// so the same gesture is not consumed twice.
    /// </summary>
    void Update()
    {
        OnUpdate();

        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                OnBack();
            }
        }

        UISystem uISystem = FindObjectOfType<UISystem>();
        if (uISystem && uISystem.isGesture)
        {
            uISystem.isGesture = false;
            OnBack();
        }
    }

    public override void OnBack()
    {
        OnClose();
    }

    /// <summary>
    /// Handles the server's reply to the sender. If the selected member detail is the recipient,
    /// their cached gold rises by res.gold and the member view is redrawn. The sender's own record
    /// in the selected club drops by res.gold times 1.05, truncated: sending 100 subtracts 105,
    /// sending 7 subtracts (int)7.35 = 7.
    /// </summary>
    public static void OnPresentRes(GameProtocol.Present_Res res)
    {
        if (ClubUtility.SelectClubRoleInfo != null && res.role_id == ClubUtility.SelectClubRoleInfo.role_id)
        {
            ClubUtility.SelectClubRoleInfo.gold += res.gold;

            UIMember_info uIMember_Info = FindObjectOfType<UIMember_info>();
            if (uIMember_Info)
            {
                uIMember_Info._Show(uIMember_Info.m_type);
            }
        }

        GameProtocol.RoleInfoInClub my = ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, Singleton<PlayerMain>.Instance.MainRole.roleid);
        if (my != null)
        {
            my.gold -= (int)((float)res.gold * 1.05f);

            // Writes the lowered record back through ClubManager.
            ClubManager.Instance.UpdateMemberDataInClub(ClubUtility.SelectClubID, my);
        }

        string szMsg = string.Format(StringUtility.Localize(50010011, "成功赠送给：{0}({1})，{2}金币！"), res.role_name, res.role_id, res.gold);

        UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), szMsg);
    }


    /// <summary>
    /// Handles the notice sent to the recipient: shows the message, stores it as a present-type
    /// club notice, and refreshes money on whichever of the personal, shop and fast-game screens is
    /// open.
    /// </summary>
    public static void OnPresentNotice(GameProtocol.Present_Notice res)
    {
        string szMsg = string.Format(StringUtility.Localize(50010012, "{0}({1})赠送给您{2}金币！"), res.sender_name, res.sender_id, res.gold);

        HUDInfo.ShowErrorMsg(szMsg);

        GameProtocol.ClubNoticeMsg data = new GameProtocol.ClubNoticeMsg();
        data.type = GameProtocol.ClubNoticeType.CNT_PRESENT;
        data.club_name = res.club_name;
        data.result = res.gold;
        data.extinfo = res.sender_name;
        data.time = res.time;
        MeManager.Instance.AddMineMsg(data);

        UISubMe subMe = FindObjectOfType<UISubMe>();
        if (subMe != null)
        {
            subMe.UpdateMoney();
        }

        UIShop uiShop = FindObjectOfType<UIShop>();
        if (uiShop != null)
        {
            uiShop.UpdateMoney();
        }

        UIFastPoker fastPoker = FindObjectOfType<UIFastPoker>();
        if (fastPoker != null)
        {
            fastPoker.UpdateMoney();
        }

        // Member records are adjusted only while the club screen is open and a club is selected;
        // the recipient gains res.gold and the sender loses 1.05 times it, as in OnPresentRes.
        if (UIFormManager.IsActive<UIClub>() && ClubUtility.SelectClubID > 0)
        {
            //更新自己的
            GameProtocol.RoleInfoInClub my = ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, Singleton<PlayerMain>.Instance.MainRole.roleid);
            if (my != null)
            {
                my.gold += res.gold;
            }

            //更新对方的
            GameProtocol.RoleInfoInClub other = ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, res.sender_id);
            if (other != null)
            {
                other.gold -= (int)((float)res.gold * 1.05f);
            }

            //界面刷新
            if (ClubUtility.SelectClubRoleInfo != null)
            {
                // The detail view is redrawn only when it shows one of the two parties.
                if (AvatarUtility.IsSelf(ClubUtility.SelectClubRoleInfo.role_id)
                    || ClubUtility.SelectClubRoleInfo.role_id == res.sender_id)
                {
                    UIMember_info uIMember_Info = FindObjectOfType<UIMember_info>();
                    if (uIMember_Info)
                    {
                        uIMember_Info._Show(uIMember_Info.m_type);
                    }
                }
            }
        }
    }
}
