/*
 * Feedback page of the Me screen. _Show clears the input, and Update polls the text each frame to
 * refresh the counter and enable or disable the send button. btnSendFeedback rechecks the length
 * and posts the text as a form to TagDef.UrlFeedback in a coroutine. btnBack returns to the System
 * page of the UIMe component on Target, and a successful send goes back through it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CfgDef;
using System;
using GameProtocol;

public class UIMe_Report : MonoBehaviour
{
    public GameObject Target;
    public UILabel lbNumTips;
    public UIButton btnSure;
    public UIInput uIn_FeedbackContent;
    /// <summary>
    /// Last text seen by Update; comparing against it makes the counter refresh only when the input
    /// changes.
    /// </summary>
    private string strOld = string.Empty;

    public void _Show()
    {
        uIn_FeedbackContent.value = string.Empty;
        strOld = string.Empty;
        lbNumTips.text = "0/200";
        lbNumTips.color = new Color(0.8235294f,0.19607843f,0.19607843f);
        btnSure.isEnabled = false;
    }

    void Update()
    {
        if (strOld != uIn_FeedbackContent.value)
        {
            strOld = uIn_FeedbackContent.value;

            // Length comes from StringUtility.LengthOfByte, not the character count. 20 through
            // 200 enables sending: 19 keeps the button disabled, 200 enables it, 201 disables it.
            int Num = StringUtility.LengthOfByte(strOld);
            lbNumTips.text = "(" + Num + "/200)";

            if (Num < 20 || Num > 200)
            {
                lbNumTips.color = new Color(0.8235294f, 0.19607843f, 0.19607843f);
                btnSure.isEnabled = false;
            }
            else
            {
                lbNumTips.color = new Color(0.47058824f,0.47058824f,0.47058824f);
                btnSure.isEnabled = true;
            }
        }
        // Escape or a pending UISystem gesture closes the page. The gesture is honoured only while
        // the input is not pressed, and its flag is cleared so it fires once.
        if (Input.GetKeyDown(KeyCode.Escape))
            btnBack();

        if (!UICamera.IsPressed(uIn_FeedbackContent.gameObject))
        {
            UISystem sys = GameObject.FindObjectOfType<UISystem>();
            if (sys != null && sys.isGesture)
            {
                sys.isGesture = false;
                btnBack();
            }
        }
    }

    public void btnBack()
    {
        // Ignored while a message box, wait block or screenshot overlay is up, so a second press
        // cannot start another coroutine while the overlay shows.
        if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed() || UICaptureScreenshot.IsShowed())
        {
            return;
        }

        UICaptureScreenshot.ShowUI();
        StartCoroutine(LogicBack());
    }

    IEnumerator LogicBack()
    {
        // The page switch waits until the end of the frame in which UICaptureScreenshot.ShowUI was
        // called.
        yield return new WaitForEndOfFrame();

        UIMe mMe=Target.GetComponent<UIMe>();
        mMe._ReShowMeUI( UIMeTypeEnum.System );
    }

    public void btnSendFeedback()
    {
        // Checked again with the same bounds as Update; an out-of-range length shows a message
        // instead of sending.
        int Num = StringUtility.LengthOfByte(uIn_FeedbackContent.value);

        if (Num > 200)
        {
            UIMessageBox.ShowMessageOk(
                                StringUtility.Localize(20000020, "提示"),
                                StringUtility.Localize(30030004, "超长"),
                                null,
                                null,
                                null,
                                null);
            return;
        }
        else if (Num < 20)
        {
            UIMessageBox.ShowMessageOk(
                                StringUtility.Localize(20000020, "提示"),
                                StringUtility.Localize(30030104, "文字内容不能少于10个汉字，或20个英文字"),
                                null,
                                null,
                                null,
                                null);
            return;
        }

        StartCoroutine(SubmitFeedback());
    }

    IEnumerator SubmitFeedback()
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(30030105, "提交反馈中.."), 8, true, false, true);

        WWWForm postData = new WWWForm();
        postData.AddField("Type", 2);
        postData.AddField("UserId", AvatarUtility.GetPlayerID().ToString());
        postData.AddField("NickName", AvatarUtility.GetPlayerName());
        postData.AddField("Channel", MELVARIO.Instance.MELVARIOGetPlatformName());
        postData.AddField("ServerId", Singleton<GameSystem>.Instance.mClient.mLoginMgr.strSid);
        postData.AddField("Content", uIn_FeedbackContent.value);

        // Yielding the WWW object suspends the coroutine until the request finishes, and the wait
        // block stays up until then.
        string url = TagDef.UrlFeedback;
        WWW wwwFeedback = new WWW(url, postData);
        yield return wwwFeedback;

        UIWaitBlock.HideUI();
        if (string.IsNullOrEmpty(wwwFeedback.error))
        {
            // On success the OK callback is btnBack on this object, so closing the box returns to
            // the System page. On failure the page and its text stay for another try.
            UIMessageBox.ShowMessageOk(
                                StringUtility.Localize(20000020, "提示"),
                                StringUtility.Localize(30030203, "提交成功，感谢您的监督和支持"),
                                gameObject,
                                "btnBack",
                                null,
                                null);
        }
        else
        {
            UIMessageBox.ShowMessageOk(
                                StringUtility.Localize(20000020, "提示"),
                                StringUtility.Localize(30030106, "提交失败"),
                                null,
                                null,
                                null,
                                null);
        }
    }
}
