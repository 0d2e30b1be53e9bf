/*
 * Edits the selected club's profile (name, city, introduction and icon) and runs a separate rename
 * popup that charges a configured cost. _Show fills the controls from ClubManager's cached
 * ClubBaseInfo for ClubUtility.SelectClubID and centers the cost and balance rows. btnSave
 * validates the fields and then takes one of two paths. It sends ClubProtocol.SendModifyClubInfo
 * at once, or, when btnGoIcon picked a new photo, it uploads the photo first and PortraitMsg sends
 * the info with the returned resource ID. isModifyAction and isSelectPhoto carry state between
 * these steps, and leaving the page returns to the UIClub admin view.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using GameProtocol;

public class UIClub_InfoEdit : MonoBehaviour
{
    public GameObject Target;
    int HeadID;
    public UILabel uL_ClubName;         //社团名字
    public UILabel ClubArea;        //社团地区
    public UIInput ClubAbout;       //社团介绍
    public UILabel lbIntroduceCount;

    bool isSelectPhoto;
    public UIPortraitComponent Portrait;    //原图

    //社团改名
    public GameObject goReviseClubName;
    public UIInput in_ReviseClubName;
    public UILabel ul_ThisConsume;
    public UILabel ul_Consume;
    public UILabel lb_Jewel;
    public UILabel ul_Balance;
    public UISprite us_Consume;
    public UISprite us_Balance;

    void OnEnable()
    {
    }

	//初始化
    CfgDef.CFG_Rename mRename = null;
    public void _Show()
    {
        // Reopening the page clears the btnSave lock, even if an earlier save left it set.
        isModifyAction = false;

        // 社团原始头像
        if (Portrait)
        {
            // Starts from the club's current icon, so a save without a new photo resends
            // ClubUtility.GetClubIcon() unchanged.
            Portrait.SetPortrait(ClubUtility.GetClubIcon(), 0, true);
        }
        
        GameProtocol.ClubBaseInfo tSelectClubInfo = ClubManager.Instance.GetCurClubInfo(ClubUtility.SelectClubID);
        if (tSelectClubInfo != null)
        {
            if (uL_ClubName)
            {
                uL_ClubName.text = tSelectClubInfo.club_name;
            }
            if (ClubAbout)
            {
                ClubAbout.value = tSelectClubInfo.intro;
            }
            //计算介绍占用数量
            UpdateIntroduceCount();
            SetCity(Singleton<ConfCity>.Instance.GetCityItem(tSelectClubInfo.club_city));
        }

        //社团改名
        goReviseClubName.SetActive(false);
        // The popup's cost text, currency icons and balance labels all come from the row returned
        // for key 2.
        CfgDef.CFG_Rename tCost = Singleton<ConfRenameCost>.Instance.GetRenameCost(2);
        if (tCost != null)
        {
            mRename = tCost;

            ul_Consume.text = tCost.m_Cost.ToString();
            // Type 100001 switches every currency text and sprite to gold, and any other type uses
            // diamonds. The same test picks the balance source below and in OpenReviseClubName,
            // OnReviseClubName and SuccessReviseClubName.
            if (tCost.m_Type == 100001)
            {
                ul_Balance.text = StringUtility.Localize(50090010, "金币余额：");
                us_Consume.spriteName = "gold";
                us_Balance.spriteName = "gold";
            }
            else
            {
                ul_Balance.text = StringUtility.Localize(50090011, "钻石余额：");
                us_Consume.spriteName = "diamond";
                us_Balance.spriteName = "diamond";
            }

            if (mRename.m_Type == 100001)
            {
                lb_Jewel.text = AvatarUtility.GetPlayerGold().ToString();
            }
            else
            {
                lb_Jewel.text = AvatarUtility.GetPlayerJewel().ToString();
            }
        }

        {
            // Centers the cost row. The total width is label + icon + value + a 10-unit gap, and
            // the row starts at minus half of it. Example: widths 60, 30 and 40 give 140, so the
            // label sits at -70, the icon at -10 and the value at 30. Integer division truncates
            // an odd total, so 141 also starts at -70.
            int iLength = ul_ThisConsume.width + us_Consume.width + ul_Consume.width + 10;
            ul_ThisConsume.transform.localPosition = new Vector3(-iLength / 2, ul_ThisConsume.transform.localPosition.y, ul_ThisConsume.transform.localPosition.z);
            us_Consume.transform.localPosition = new Vector3(ul_ThisConsume.transform.localPosition.x + ul_ThisConsume.width, us_Consume.transform.localPosition.y, us_Consume.transform.localPosition.z);
            ul_Consume.transform.localPosition = new Vector3(us_Consume.transform.localPosition.x + us_Consume.width + 10, ul_Consume.transform.localPosition.y, ul_Consume.transform.localPosition.z);
        }

        {
            // Same centering for the balance row. It uses lb_Jewel's current width, so it has to
            // run after lb_Jewel.text is set above.
            int iLength = ul_Balance.width + us_Balance.width + lb_Jewel.width + 10;
            ul_Balance.transform.localPosition = new Vector3(-iLength / 2, ul_Balance.transform.localPosition.y, ul_Balance.transform.localPosition.z);
            us_Balance.transform.localPosition = new Vector3(ul_Balance.transform.localPosition.x + ul_Balance.width, us_Balance.transform.localPosition.y, us_Balance.transform.localPosition.z);
            lb_Jewel.transform.localPosition = new Vector3(us_Balance.transform.localPosition.x + us_Balance.width + 10, lb_Jewel.transform.localPosition.y, lb_Jewel.transform.localPosition.z);
        }
    }

    //获取(原图)
    public void Club_Icon(string accessId, string path)
    {
        Debug.Log(accessId + ", " + path);
        // Reads the picked image, writes it to the club portrait cache file, then shows it in
        // Portrait. Storing the bytes in Portrait.Bytes is what lets btnSave detect a new photo. A
        // null read returns early and leaves the previous portrait in place.
        byte[] binary = Singleton<PortraitManager>.Instance.GetPortraitData(path);
        if (binary == null)
            return;
        string fullpath = Singleton<PortraitManager>.Instance.GetPortraitFullPath(PortraitType.Club, 1);
        FileStream fs = File.Create(fullpath);
        fs.Write(binary, 0, binary.Length);
        fs.Flush();
        fs.Close();
        // Portrait is updated only when the written file exists.
        if (File.Exists(fullpath))
        {
            if (Portrait)
            {
                Portrait.Bytes = binary;
                Portrait.SetPortrait(1);
            }	
        }
    }

    /// <summary>
    /// Same steps as the two-argument overload, without the log line.
    /// </summary>
    public void Club_Icon(string path)
    {
        byte[] binary = Singleton<PortraitManager>.Instance.GetPortraitData(path);
        if (binary == null)
            return;
        string fullpath = Singleton<PortraitManager>.Instance.GetPortraitFullPath(PortraitType.Club, 1);
        FileStream fs = File.Create(fullpath);
        fs.Write(binary, 0, binary.Length);
        fs.Flush();
        fs.Close();
        if (File.Exists(fullpath))
        {
            if (Portrait)
            {
                Portrait.Bytes = binary;
                Portrait.SetPortrait(1);
            }
        }
    }

    void Update()
    {
        //点击ANDROID的返回键时
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))//Android BACK
            {
                btnBack();
            }
        }

        // A pending UISystem swipe gesture is consumed and treated as Back, except while the
        // introduction or rename input is pressed.
        if (!UICamera.IsPressed(ClubAbout.gameObject) && !UICamera.IsPressed(in_ReviseClubName.gameObject))
        {
            UISystem tUISys = Object.FindObjectOfType<UISystem>();
            if (tUISys && tUISys.isGesture)
            {
                tUISys.isGesture = false;
                btnBack();
            }
        }
    }

    //社团改名
    public void OpenReviseClubName()
    {
        goReviseClubName.SetActive(true);
        // Prefills the rename input with the shown name. The balance is read again here rather
        // than reusing the value from _Show.
        in_ReviseClubName.value = uL_ClubName.text;
        
        if (mRename != null)
        {
            if (mRename.m_Type == 100001)
            {
                lb_Jewel.text = AvatarUtility.GetPlayerGold().ToString();
            }
            else
            {
                lb_Jewel.text = AvatarUtility.GetPlayerJewel().ToString();
            }
        }

        {
            // Repeats _Show's row centering, because the new balance text can change lb_Jewel's
            // width.
            int iLength = ul_ThisConsume.width + us_Consume.width + ul_Consume.width + 10;
            ul_ThisConsume.transform.localPosition = new Vector3(-iLength / 2, ul_ThisConsume.transform.localPosition.y, ul_ThisConsume.transform.localPosition.z);
            us_Consume.transform.localPosition = new Vector3(ul_ThisConsume.transform.localPosition.x + ul_ThisConsume.width, us_Consume.transform.localPosition.y, us_Consume.transform.localPosition.z);
            ul_Consume.transform.localPosition = new Vector3(us_Consume.transform.localPosition.x + us_Consume.width + 10, ul_Consume.transform.localPosition.y, ul_Consume.transform.localPosition.z);
        }

        {
            int iLength = ul_Balance.width + us_Balance.width + lb_Jewel.width + 10;
            ul_Balance.transform.localPosition = new Vector3(-iLength / 2, ul_Balance.transform.localPosition.y, ul_Balance.transform.localPosition.z);
            us_Balance.transform.localPosition = new Vector3(ul_Balance.transform.localPosition.x + ul_Balance.width, us_Balance.transform.localPosition.y, us_Balance.transform.localPosition.z);
            lb_Jewel.transform.localPosition = new Vector3(us_Balance.transform.localPosition.x + us_Balance.width + 10, lb_Jewel.transform.localPosition.y, lb_Jewel.transform.localPosition.z);
        }
    }

    public void CloseReviseClubName()
    {
        goReviseClubName.SetActive(false);
    }

    public void OnReviseClubName()
    {
        // The balance check against the configured cost runs first.
        if (mRename != null)
        {
            if (mRename.m_Type == 100001)
            {
                if (AvatarUtility.GetPlayerGold() < mRename.m_Cost)
                {
                    UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(50090012, "金币不足"), null);
                    return;
                }
            }
            else
            {
                if (AvatarUtility.GetPlayerJewel() < mRename.m_Cost)
                {
                    UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(50090013, "钻石不足"), null);
                    return;
                }
            }
        }

        // The remaining checks run in order: byte length over 16, empty input, word filter, then
        // the club must still be cached. The first three show a message; a missing club returns
        // silently.
        int iLength = StringUtility.LengthOfByte(in_ReviseClubName.value);
        if (iLength > 16)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030005, "名字超长"), null);
            return;
        }

        if (in_ReviseClubName.value == string.Empty)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(40010007, "请输入名字"), null);
            return;
        }

        if (Singleton<WordFilterMgr>.Instance.IsFilted(in_ReviseClubName.value, true))
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000128, "昵称有非法字符,请检查后重新输入"));
            return;
        }
        
        ClubBaseInfo tSelectClub = ClubManager.Instance.GetCurClubInfo(ClubUtility.SelectClubID);
        if (tSelectClub == null) 
        {
            return;
        }

        // Shows an 8-second wait block and sends ModifyClubName_Req. Nothing here changes the
        // label or the balance; SuccessReviseClubName does that.
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8.0f, true, false, true);
        ModifyClubName_Req mReq = new ModifyClubName_Req()
        {
            club_id = tSelectClub.club_id,
            club_name = in_ReviseClubName.value
        };
        NetUtility.Send<ModifyClubName_Req>(mReq, -1, 10, string.Empty);
    }

    public void SuccessReviseClubName()
    {
        // Refreshes the balance label, then copies the input text into the title label and the
        // cached ClubBaseInfo, so a later btnSave sends the new name. Finally it hides the popup.
        if (mRename != null)
        {
            if (mRename.m_Type == 100001)
            {
                lb_Jewel.text = AvatarUtility.GetPlayerGold().ToString();
            }
            else
            {
                lb_Jewel.text = AvatarUtility.GetPlayerJewel().ToString();
            }
        }
        
        uL_ClubName.text = in_ReviseClubName.value;
        GameProtocol.ClubBaseInfo info = ClubManager.Instance.GetCurClubInfo(ClubUtility.SelectClubID);
        if (info != null)
        {
            info.club_name = uL_ClubName.text;
        }

        CloseReviseClubName();
    }

    /// <summary>
    /// 选择图片
    /// </summary>
    public void btnGoIcon()
    {
        // btnSave uploads only if this flag is set and Portrait.Bytes is non-empty.
        isSelectPhoto = true;
        // Requests a 128x128 picture; Club_Icon receives the chosen file's path.
        NativeTools.GetTools().GetPicture(128, 128, Club_Icon);
    }

    /// <summary>
    /// 设置城市
    /// </summary>
    /// <param name="tCity"></param>
    public void SetCity(CfgDef.CFG_City tCity)
    {
        if (ClubArea)
        {
            // The label text is the stored value: btnSave and PortraitMsg turn it back into an ID
            // with GetCityIDByName.
            ClubArea.text = tCity.m_Name;
        }
    }

    /// <summary>
    /// Save lock. It is set once validation passes and cleared when the info is sent directly or
    /// when PortraitMsg finishes, so taps in between are ignored.
    /// </summary>
    bool isModifyAction = false;
    /// <summary>
    /// 保存修改信息
    /// </summary>
    public void btnSave()
    {	
        if (isModifyAction)
        {	
            return;
        }

        // Validation reads the shown name label, not the rename input. Limits are 16 for the name
        // and 120 for the introduction, both in StringUtility.LengthOfByte units, matching
        // UpdateIntroduceCount.
        if (Singleton<WordFilterMgr>.Instance.IsFilted(uL_ClubName.text, true))
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000128, "昵称有非法字符,请检查后重新输入"));
            return;
        }

        if (Singleton<WordFilterMgr>.Instance.IsFilted(ClubAbout.value, true))
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000317, "介绍有非法字符,请检查后重新输入"));
            return;
        }

        //判断名字是否超长
        int iLength = StringUtility.LengthOfByte(uL_ClubName.text);
        if (iLength > 16)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030005, "名字超长"), null);
            return;
        }
        //判断介绍是否超长
        iLength = StringUtility.LengthOfByte(ClubAbout.value);
        if (iLength > 120)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030006, "介绍超长"), null);
            return;
        }
        
        isModifyAction = true;

        // With a new photo that has image bytes, the info is sent from PortraitMsg once the upload
        // returns a resource ID. Otherwise the info is sent at once with the existing icon.
        if (isSelectPhoto && Portrait.Bytes != null && Portrait.Bytes.Length > 0)
        {
            // Cleared before the upload, so the next save sends the existing icon unless another
            // picture is chosen.
            isSelectPhoto = false;
            byte[] bytes = Portrait.Bytes;
            Singleton<PortraitManager>.Instance.UploadPortrait(PortraitType.Club, ClubUtility.SelectClubID, bytes, PortraitMsg);
        }
        else
        {
            isSelectPhoto = false;
            // Returns to the admin page and resets the portrait, then sends the unchanged icon and
            // the city ID looked up from the area label text.
            UIClub tClub = Target.GetComponent<UIClub>();
            tClub._ReShowClubUI(UITypeEnum.Club_Admin);
            if (Portrait)
            {
                Portrait._OnDisable();
            }
            if (Portrait)
            {
                Portrait.setDefault();
            }

            isModifyAction = false;

            ClubProtocol.SendModifyClubInfo(ClubUtility.SelectClubID, ClubUtility.GetClubIcon(), uL_ClubName.text, Singleton<ConfCity>.Instance.GetCityIDByName(ClubArea.text), ClubAbout.value);
        }
    }

    /// <summary>
    /// 计算介绍占有的数量
    /// </summary>
    public void UpdateIntroduceCount()
    {
        // Shows used/limit, for example "45/120". Above 120 the counter turns red; otherwise it is
        // grey.
        lbIntroduceCount.text = string.Format("{0}/120", StringUtility.LengthOfByte(ClubAbout.value));
        if (StringUtility.LengthOfByte(ClubAbout.value) > 120)
        {
            lbIntroduceCount.color = new Color(235f / 255f, 35f / 255f, 35f / 255f);
        }
        else
        {
            lbIntroduceCount.color = new Color(95f / 255f, 95f / 255f, 95f / 255f);
        }
    }

    /// <summary>
    /// 头像上传成功
    /// </summary>
    /// <param name="ResourceId"></param>
    public void PortraitMsg(PortraitType mUploadType, int mUploadOwnerId, int ResourceId)
    {
        // Only a club upload updates the cached club_icon, and it does so for the club given by
        // the owner ID.
        if (mUploadType == PortraitType.Club)
        {
            GameProtocol.ClubBaseInfo info = ClubManager.Instance.GetCurClubInfo(mUploadOwnerId);
            if (info != null)
            {
                info.club_icon = ResourceId;
            }
        }

        if (Portrait)
        {
            if (Portrait.ttPortrait != null)
            {
                // Caches the texture currently shown under the new resource ID before the portrait
                // is reset.
                Singleton<PortraitManager>.Instance.SetTexture(ResourceId, Portrait.ttPortrait.mainTexture);
            }
            Portrait._OnDisable();
            Portrait.setDefault();
        }

        // Sends with ClubUtility.SelectClubID rather than mUploadOwnerId, and reads name, city and
        // introduction from the controls at callback time.
        ClubProtocol.SendModifyClubInfo(ClubUtility.SelectClubID, ResourceId, uL_ClubName.text, Singleton<ConfCity>.Instance.GetCityIDByName(ClubArea.text), ClubAbout.value);
        
        UIClub tClub = Target.GetComponent<UIClub>();
        tClub._ReShowClubUI(UITypeEnum.Club_Admin);

        // The save lock is released only here on the upload path.
        isModifyAction = false;
    }

    /// <summary>
    /// 修改成功
    /// </summary>
    /// <param name="club_info"></param>
    public void ModifyClubInfo(GameProtocol.ClubBaseInfo club_info)
    {
        // Overwrites all three edit fields; the introduction counter is not recomputed here.
        uL_ClubName.text = club_info.club_name;
        ClubArea.text = Singleton<ConfCity>.Instance.GetCityName(club_info.club_city);
        ClubAbout.value = club_info.intro;
    }

    /// <summary>
    /// 选择地区
    /// </summary>
    public void btnArea()
    {
        UIFormManager.OpenForm<UICity>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true,null,true,null);
        if (Portrait)
        {
            // Opens UICity above this page and calls Portrait._OnDisable.
            Portrait._OnDisable();
        }
    }

    public void btnBack()
    {
        // Ignored while a message box, wait block or screenshot overlay is shown, which also stops
        // repeated back presses from starting a second transition.
        if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed() || UICaptureScreenshot.IsShowed())
        {
            return;
        }
        UICaptureScreenshot.ShowUI();
        // UICaptureScreenshot is shown first, and the coroutine switches to the admin page only at
        // the end of the frame.
        StartCoroutine(LogicBack());
    }

    IEnumerator LogicBack()
    {
        yield return new WaitForEndOfFrame();

        UIClub mClub = Target.GetComponent<UIClub>();
        mClub._ReShowClubUI(UITypeEnum.Club_Admin);
        if (Portrait)
        {
            Portrait.setDefault();
        }
    }
}
