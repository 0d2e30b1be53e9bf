/*
 * Popup for granting club fund to one member. OpenFoundSendWnd opens the form and stores the
 * target role, club and fund total before SettData draws the labels. Each frame OnUpdate checks
 * the typed amount against the total. OnSubmit checks the amount against configured bounds and the
 * total, sends a SendClubFund_Req and closes without waiting for a reply.
 */
using UnityEngine;

public class UIClubFoundSend : UIForm
{
    public UIPortraitComponent Portrait;
    public UILabel lbCreater;
    public UILabel lbID;
    public UILabel lbRemark;
    public UILabel lbTotalFoundNum;
    public UIInput inputNum;

    public UIButton btnConfirm;

    public int m_iRoleID;
    public int m_iClubID;
    /// <summary>
    /// Fund total passed in by the opener; both the live check and OnSubmit compare the amount
    /// against it, and nothing here refreshes it while the form is open.
    /// </summary>
    public int iTotalFoundNum;

    /// <summary>
    /// Last input text seen by OnUpdate, so the check only runs when the text changes.
    /// </summary>
    private string strOld = string.Empty;

    public static void OpenFoundSendWnd(string name, int id, int icon, string remark, int foundNum, int club_id, string strParentName)
    {
        // A club ID of 0 or less opens nothing.
        if (club_id <= 0)
        {
            return;
        }
        UIClubFoundSend FoundSend = UIFormManager.OpenForm<UIClubFoundSend>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, "UIClubFoundSend", false, strParentName);
        if (FoundSend != null)
        {
            // These fields are set before SettData because SettData prints iTotalFoundNum.
            FoundSend.m_iRoleID = id;
            FoundSend.m_iClubID = club_id;
            FoundSend.iTotalFoundNum = foundNum;
            FoundSend.SettData(name, id, icon, remark);
        }
    }

    public void SettData(string name, int id, int icon,string remark)
    {
        if (Portrait)
        {
            Portrait.SetPortrait(icon, id, true);
        }
         lbCreater.text = StringUtility.Localize(50010007, "名字：") + name;
         lbID.text = "ID：" + id;
        // Clears the input and the cached text together, so OnUpdate sees no change until the user
        // types.
        inputNum.value = strOld = string.Empty;
        if (!string.IsNullOrEmpty(remark))
        {
            lbRemark.text = string.Format(StringUtility.Localize(30030099,"备注：{0}"),remark);
        }
        else
        {
            lbRemark.text = StringUtility.Localize(50010006,"备注：无");
        }
        // Confirm starts enabled, and only OnUpdate turns it off.
        btnConfirm.isEnabled = true;
        lbTotalFoundNum.text = string.Format(StringUtility.Localize(30030196, "俱乐部基金: {0}"), iTotalFoundNum);
    }


    void Update()
    {
        this.OnUpdate();
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            this.OnBack();
        }
        UISystem _uisystem = GameObject.FindObjectOfType<UISystem>();
        if (_uisystem && _uisystem.isGesture)
        {
            // The gesture flag is cleared as it is consumed, so one gesture closes the form once.
            _uisystem.isGesture = false;
            this.OnBack();
        }
    }

    public void OnUpdate()
    {
        if (strOld == inputNum.value)
        {
            return;
        }
        strOld = inputNum.value;
        int iValue = -1;
        int.TryParse(inputNum.value, out iValue);

        if (iValue == -1)
        {
            return;
        }

        // An amount above the total paints the total label red (210,50,50) and disables confirm;
        // otherwise the label is blue (105,140,180) and confirm is enabled. With a total of 100,
        // "150" disables the button and "80" enables it.
        if (iTotalFoundNum < iValue)
        {
            lbTotalFoundNum.color = new Color(210 / 255.0f, 50 / 255.0f, 50 / 255.0f);
            btnConfirm.isEnabled = false;
        }
        else
        {
            lbTotalFoundNum.color = new Color(105 / 255.0f, 140 / 255.0f, 180 / 255.0f);
            btnConfirm.isEnabled = true;
        }
    }

    public void OnSubmit()
    {
        int iValue = 0;
        // Empty or non-numeric text leaves iValue at 0 after TryParse, and 0 then faces the range
        // check.
        int.TryParse(inputNum.value, out iValue);

        int iMinValue = Singleton<ConfGameCounter>.Instance.GetCounterValueByID(10004);
        int iMaxValue = Singleton<ConfGameCounter>.Instance.GetCounterValueByID(10005);

        // Both bounds come from game counters and are inclusive; e.g. with a min of 1 and a max of
        // 1000, 1 and 1000 pass while 0 is rejected.
        if (iValue < iMinValue || iValue > iMaxValue)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030197, "基金分配金额错误！"));
            return;
        }

        // The total is checked again here as well as in OnUpdate.
        if (iTotalFoundNum < iValue)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030198, "分配的基金数额超过了俱乐部的总基金数！"));
            return;
        }
        UIWaitBlock.ShowUI(StringUtility.Localize(30030199, "基金分配中..."), 8f, true, false);
        GameProtocol.SendClubFund_Req sendClubFund_Req = new GameProtocol.SendClubFund_Req();
        sendClubFund_Req.gain_rid_id = m_iRoleID;
        sendClubFund_Req.send_num = iValue;
        sendClubFund_Req.club_id = m_iClubID;
        NetUtility.Send(sendClubFund_Req, -1, 2, string.Empty);

        // The form closes right after sending, without waiting for a reply.
        OnBack();
    }

    /// <summary>
    /// Back, from the Android escape key or a gesture, just closes the form.
    /// </summary>
    public override void OnBack()
    {
        OnClose();
    }
}
