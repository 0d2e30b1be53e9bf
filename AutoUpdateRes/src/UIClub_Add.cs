/*
 * Panel for writing a join request to the club held in ClubUtility.SelectSearchClub. init chooses
 * where Return goes. Type 1 shows a screenshot cover, then after an end-of-frame wait rebuilds the
 * Search view on the UIClub found on Target. Type 2 opens UIMe on its News tab, and type 3 closes
 * that UIClub. btnSendApply runs the text through the word filter before sending.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameProtocol;

public class UIClub_Add : MonoBehaviour {
    /// <summary>
    /// 用于做清理
    /// </summary>
    public GameObject Target;
    /// <summary>
    /// 输入框缩进
    /// </summary>
    public UIInput ul_Input;
    /// <summary>
    /// 用于判断输入框类型
    /// </summary>
    private int type = 1;
	void Start () {
	}
    public void init(int mType)
    {
        // Values other than 1, 2 or 3 make Return do nothing.
        type = mType;
    }
    /// <summary>
    /// 判断返回键
    /// </summary>
    void Update()
    {
        if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                btnBack();
            }
        }
        // isGesture is not cleared while the input is pressed, so a gesture made then fires
        // btnBack once the press ends.
        if (!UICamera.IsPressed(this.ul_Input.gameObject))//防止用户以为输入法可以清理掉，而其实没有清理
        {
            // Android手机的返回键 
            UISystem uiSystem = FindObjectOfType(typeof(UISystem)) as UISystem;
            if (uiSystem && uiSystem.isGesture)
            {
                uiSystem.isGesture = false;
                btnBack();
            }
        }
        
        
    }
    /// <summary>
    /// 默认这样写
    /// </summary>
    public void SetDefaultContent()
    {
        // Default text is the localized greeting followed by the player's role name.
        ul_Input.value = StringUtility.Localize(30030120, "Hi,我是") + Singleton<PlayerMain>.Instance.MainRole.rolebaseinfo.name;
    }
    /// <summary>
    /// 提交事件
    /// </summary>
    public void btnSendApply()
    {
        // Filtered text only shows an error; no request is sent.
        if (Singleton<WordFilterMgr>.Instance.IsFilted(ul_Input.value, true))
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000322, "有非法字符,请检查后重新输入"));
        }
        else
        {
            // With no selected club nothing is sent and no message appears.
            if(ClubUtility.SelectSearchClub != null)
                ClubProtocol.SendApplyClub(ClubUtility.SelectSearchClub.club_id, ul_Input.value);
        }
    }
    /// <summary>
    /// 返回事件
    /// </summary>
    public void Return()
    {
        if (type == 1)
        {
            // The screenshot cover is shown before the coroutine; btnBack ignores back input while
            // it is showing.
            UICaptureScreenshot.ShowUI();
            StartCoroutine(LogicBack());
        }
        else if (type == 2)
        {
            MeManager.Instance.CurMeType = UIMeTypeEnum.News;
            UIFormManager.OpenForm<UIMe>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none);
        }
        else if (type == 3)
        {
            UIClub mClub = Target.GetComponent<UIClub>();
            if (mClub)
            {
                mClub.OnClose();
            }
        }
    }
    private IEnumerator LogicBack()
    {
        // Waits until the frame has finished rendering before switching the club view.
        yield return new WaitForEndOfFrame();
        UIClub mClub = Target.GetComponent<UIClub>();
        mClub._ReShowClubUI(UITypeEnum.Search);
    }
    /// <summary>
    /// 点击反馈
    /// </summary>
    public void btnBack()
    {
        if (UIFormManager.IsActive<UIMessageBox>()) return;
        if (UIWaitBlock.IsShowed()) return;
        // Also blocks back while the screenshot cover from Return is still up, so Return cannot
        // start twice.
        if (UICaptureScreenshot.IsShowed()) return;

        Return();
    }
}
