/*
 * Feedback form: _Show uses a client switch to decide whether the email field is shown, and
 * prefills it. btnSendFeedback validates the email and message, saves the email to the role
 * profile with a SetRoleInfo request, then starts SubmitFeedback to post the feedback as a form. A
 * successful post shows a thank-you box tied to OnReportSuccess, which clears the text and leaves
 * through btnBack. Like the Escape and gesture paths in Update, btnBack waits a frame and asks the
 * UIMe on Target to re-show its System page.
 */
using UnityEngine;
using System.Collections;

public class UIMe_Feedback : MonoBehaviour
{
    public GameObject Target;
    public UIInput    uIn_Email;
    public UIInput    uIn_FeedbackContent;
    public UILabel    lb_FeedbackContent;

    public void _Show()
    {
        if (uIn_Email)
        {
            bool isShowEmail = ClientSwitchUtility.GetSwitch(GameProtocol.ClientSwitchType.EMAIL);
            if (isShowEmail)
            {
                uIn_Email.gameObject.SetActive(true);
                uIn_Email.value = AvatarUtility.GetPlayBaseInfo().email;
            }
            else
            {
                uIn_Email.gameObject.SetActive(false);
            }
        }
    }
	
	void Update () 
	{
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            btnBack();
        }

        if (!UICamera.IsPressed(uIn_Email.gameObject) && !UICamera.IsPressed(uIn_FeedbackContent.gameObject))
        {
            UISystem sys = GameObject.FindObjectOfType<UISystem>();
            if (sys && sys.isGesture)
            {
                sys.isGesture = false;
                btnBack();
            }
        }
	}

    public void btnBack()
    {
        if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed() || UICaptureScreenshot.IsShowed())
        {
            return;
        }
        UICaptureScreenshot.ShowUI();
        StartCoroutine(LogicBack());
    }

    IEnumerator LogicBack()
    {
        yield return new WaitForEndOfFrame();
        UIMe mMe = Target.GetComponent<UIMe>();
        mMe._ReShowMeUI(UIMeTypeEnum.System);
    }

    public void btnSendFeedback()
    {
        // The email rules apply only while the field is visible: it must be non-empty and contain
        // "@".
        if (uIn_Email.gameObject.activeSelf && (uIn_Email.value == string.Empty || !uIn_Email.value.Contains("@")))
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(40010057, "请输入正确的邮箱地址"));
            return;
        }

        if (Singleton<WordFilterMgr>.Instance.IsFilted(uIn_Email.value))
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000315, "邮件有非法字符,请检查后重新输入"));
            return;
        }

        // Measured in bytes via StringUtility.LengthOfByte; accepted lengths run from 20 to 200
        // inclusive, and each bound has its own message.
        int fLength = StringUtility.LengthOfByte(lb_FeedbackContent.text);
        if (fLength > 200)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030004, "超长"));
            return;
        }
        else if (fLength < 20)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030104, "文字内容不能少于10个汉字，或20个英文字"));
            return;
        }

        // The profile update always carries the player id; the other fields are copied from the
        // stored base info with only the email replaced, and stay unset when that info is null.
        GameProtocol.SetRoleInfo_Req req = new GameProtocol.SetRoleInfo_Req();
        req.id = AvatarUtility.GetPlayerID();
        GameProtocol.RoleBaseInfo info = AvatarUtility.GetPlayBaseInfo();
        if (info != null)
        {
            req.name = info.name;
            req.sex = info.sex;
            req.email = uIn_Email.value;
            req.desc = info.desc;
            req.icon = info.icon;
            req.city = info.city;

            // The returned info object also gets the new email, so later reads of this object see
            // it.
            info.email = uIn_Email.value;
        }
        NetUtility.Send(req);

        StartCoroutine(SubmitFeedback());
    }

    IEnumerator SubmitFeedback()
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(30030105, "提交反馈中.."), 8, true, false, true);
        WWWForm postData = new WWWForm();
        postData.AddField("Type", 1);
        postData.AddField("UserId",    AvatarUtility.GetPlayerID().ToString());
        postData.AddField("NickName",  AvatarUtility.GetPlayerName());
        postData.AddField("Email",     uIn_Email.value);
        postData.AddField("Content",   lb_FeedbackContent.text);
        postData.AddField("Channel",   MELVARIO.Instance.MELVARIOGetPlatformName());
        postData.AddField("ServerId",  Singleton<GameSystem>.Instance.mClient.mLoginMgr.strSid);
        WWW wwwFeedback = new WWW(TagDef.UrlFeedback, postData);
        // Yielding the WWW suspends the coroutine until the request finishes; a null or empty
        // error string is treated as success.
        yield return wwwFeedback;
        UIWaitBlock.HideUI();
        if (string.IsNullOrEmpty(wwwFeedback.error))
        {
            // The box is given this gameObject and the name "OnReportSuccess", the handler below
            // that clears the form and goes back.
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030008, "感谢"), gameObject, "OnReportSuccess");
        }
        else
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030106, "提交失败"));
        }
    }

    public void OnReportSuccess()
    {
        lb_FeedbackContent.text = string.Empty;
        uIn_FeedbackContent.value = string.Empty;
        btnBack();
    }
}
