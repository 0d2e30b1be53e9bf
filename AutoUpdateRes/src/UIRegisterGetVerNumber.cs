using UnityEngine;

/// <summary>
/// First page of registering (or of resetting the password): the phone number and the SMS code.
/// The code is asked for and checked through the platform; its answers come back to UIRegister.
/// </summary>
public class UIRegisterGetVerNumber : MonoBehaviour
{
    public UIRegister goRegister;
    public UIInput inputPhone;
    public UIInput inputVailNum;
    public UIButton btnGetVailNum;
    public UILabel lbGetVailNum;

    string strGetVailNum;

    void Awake()
    {
        strGetVailNum = lbGetVailNum.text;
    }

    public void Init()
    {
        if (UIRegister.strPhoneNum != null)
            inputPhone.value = UIRegister.strPhoneNum;
        inputVailNum.value = string.Empty;
        RushBtn();
    }

    VailNumType GetVailNumType()
    {
        // Opened from the Me page by a guest or Facebook login (UIMe_System), the pages bind a phone.
        return UIRegister.isChangePassWord ? VailNumType.CHANGEPASS : LoginMgr.iLoginType > 1 ? VailNumType.ACCOUNTBINDING : VailNumType.REGISTER;
    }

    void Update()
    {
        RushBtn();
    }

    /// <summary>
    /// Shows the seconds left before another code may be asked for.
    /// </summary>
    public void RushBtn()
    {
        int iLeft = (int)(LoginMgr.fVailNumGetTime - Time.realtimeSinceStartup);
        btnGetVailNum.isEnabled = iLeft <= 0;
        lbGetVailNum.text = iLeft > 0 ? iLeft.ToString() : strGetVailNum;
    }

    public void OnClickGetVailNum()
    {
        if (Time.realtimeSinceStartup < LoginMgr.fVailNumGetTime)
            return;
        UIRegister.strPhoneNum = inputPhone.value;
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
        MELVARIO.Instance.MELVARIOGetVailNum(GetVailNumType(), GameSystem.Instance.mClient.mLoginMgr.strAreaCode, inputPhone.value);
    }

    public void OnClickNext()
    {
        UIRegister.strPhoneNum = inputPhone.value;
        UIRegister.strVailNum = inputVailNum.value;
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
        MELVARIO.Instance.MELVARIOCheckVailNum(GetVailNumType(), GameSystem.Instance.mClient.mLoginMgr.strAreaCode);
    }

    public void btnBack()
    {
        goRegister.OnClose();
    }
}
