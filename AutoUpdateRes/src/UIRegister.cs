/*
 * Registration and password-change form that switches among three child panels: verification code
 * entry, password input and the agreement text. InitUi picks the first panel, OnCheckVailOk moves
 * from the verification panel to the password panel, and a successful password change shows a
 * message box whose reply closes the form and returns to login. The entered phone number and code
 * and the password-change flag are static, so they outlive the form instance.
 */
using UnityEngine;

public class UIRegister : UIForm
{
    public GameObject goAgreement;
    public UIRegisterGetVerNumber mVailNum;
    public UIRegisterInputPassword mInputPass;
    public static string strVailNum;        //输入的验证码
    public static string strPhoneNum = null;       //输入的手机号
    public static bool isChangePassWord = false;   //是否是修改密码

    public bool bCheckGameTips = false;

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="isForgetPass">是否是修改密码的</param>
    public void InitUi(bool isForgetPass = false,bool bOpenTips = false)
    {
        isChangePassWord = isForgetPass;

        bCheckGameTips = bOpenTips;

        // With bOpenTips the agreement panel opens first; otherwise the flow starts at
        // verification code entry.
        if(bOpenTips)
        {
            _ReShowRegisterUI(UIRegisterTypeEnum.REG_AGREEMENT);
        }
        else
        {
            _ReShowRegisterUI(UIRegisterTypeEnum.REG_GET_VER_NUMBER);
        }

    }

    #region 重载界面 || 关闭界面 || 打开界面 || Init
    

    /// <summary>
    /// Exactly one panel is active after each case; Init runs for the code and password panels, and
    /// the agreement panel has none.
    /// </summary>
    public void _ReShowRegisterUI(UIRegisterTypeEnum UI_Type)
    {
        switch (UI_Type)
        {
            case UIRegisterTypeEnum.REG_GET_VER_NUMBER:
                mVailNum.gameObject.SetActive(true);
                mInputPass.gameObject.SetActive(false);
                goAgreement.SetActive(false);

                mVailNum.Init();
                break;
            case UIRegisterTypeEnum.REG_INPUT_PASSWORD:
                mVailNum.gameObject.SetActive(false);
                mInputPass.gameObject.SetActive(true);
                goAgreement.SetActive(false);

                mInputPass.Init();
                break;
            case UIRegisterTypeEnum.REG_AGREEMENT:
                mVailNum.gameObject.SetActive(false);
                mInputPass.gameObject.SetActive(false);
                goAgreement.SetActive(true);
                break;

        }
    }
    #endregion

    #region UI逻辑操作


    public void OnGetVailCode()
    {
        // Stores when the next code may be requested, in realtimeSinceStartup seconds; the button
        // is refreshed only while its panel is showing.
        LoginMgr.fVailNumGetTime = Time.realtimeSinceStartup + TagDef.fRegisterWaitTime;
        if (mVailNum != null && mVailNum.gameObject.activeInHierarchy)
        {
            mVailNum.RushBtn();
        }
        
    }
    public void OnCheckVailOk()
    {
        // The verified phone number becomes the login user id before the password step.
        UILogin.UserID = strPhoneNum;
        _ReShowRegisterUI(UIRegisterTypeEnum.REG_INPUT_PASSWORD);
    }
    public void OnChangePassOK()
    {
        string str = StringUtility.Localize(20000204,"密码修改成功,请重新登陆");
        UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), str,
            gameObject, "OnSureQuit", null, null);
    }

    public void OnSureQuit(UIMessageBox.Message msg)
    {
        // Both OK and Cancel close the form and return to login.
        if (msg.result == UIMessageBox.eResult.ok || msg.result == UIMessageBox.eResult.cancel)
        {
            OnClose();
            GameSystem.Instance.mClient.ReturnToLogin();
        }
    }
    #endregion
}
