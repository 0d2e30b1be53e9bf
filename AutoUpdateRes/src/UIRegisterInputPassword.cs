/*
 * Collects the password, and for a new account the e-mail, then starts one of three MELVARIO
 * calls. It picks the call with the same flags, in the same order, that the first page uses to
 * choose the SMS code type, so the code checked there matches the action started here.
 */
using UnityEngine;

/// <summary>
/// Second page of registering (or of resetting the password): the new password, and the e-mail
/// when registering. The platform's answer comes back through MELVARIO.
/// </summary>
public class UIRegisterInputPassword : MonoBehaviour
{
    public UIRegister goRegister;
    public UIInput inputPassword;
    public UIInput inputEmail;
    public GameObject goEmail;

    public void Init()
    {
        inputPassword.value = string.Empty;
        inputEmail.value = string.Empty;
        // The e-mail row is hidden when resetting the password, because only the register branch
        // of OnClickSure sends inputEmail.
        goEmail.SetActive(!UIRegister.isChangePassWord);
    }

    public void OnClickSure()
    {
        // Only an empty password is refused here. The e-mail is not checked and may be sent empty
        // to MELVARIOStartRegister.
        if (inputPassword.value == string.Empty)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(20000164, "请输入密码！"));
            return;
        }
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
        // A password reset wins over binding, and binding (login type above 1) wins over
        // registering.
        if (UIRegister.isChangePassWord)
            MELVARIO.Instance.MELVARIOStartChangePassWord(inputPassword.value, GameSystem.Instance.mClient.mLoginMgr.strAreaCode);
        else if (LoginMgr.iLoginType > 1)
            MELVARIO.Instance.MELVARIOStartAccountbinding(inputPassword.value, GameSystem.Instance.mClient.mLoginMgr.strAreaCode);
        else
            MELVARIO.Instance.MELVARIOStartRegister(inputPassword.value, inputEmail.value, GameSystem.Instance.mClient.mLoginMgr.strAreaCode);
    }

    public void btnBack()
    {
        goRegister._ReShowRegisterUI(UIRegisterTypeEnum.REG_GET_VER_NUMBER);
    }
}
