using UnityEngine;

/// <summary>
/// Dissolve-club check for the club's founder: an SMS code is asked for the given phone number,
/// and once the platform accepts the code the club is left with the exit code it returns.
/// </summary>
public class UIDismissClub : UIForm
{
    public UIInput inputPhone;
    public UIInput inputVailNum;
    public UIButton btnGetVailNum;
    public UILabel lbGetVailNum;

    string strGetVailNum;

    void Start()
    {
        strGetVailNum = lbGetVailNum.text;
    }

    void Update()
    {
        int iLeft = (int)(LoginMgr.fDismissClubVailNumGetTime - Time.realtimeSinceStartup);
        btnGetVailNum.isEnabled = iLeft <= 0;
        lbGetVailNum.text = iLeft > 0 ? iLeft.ToString() : strGetVailNum;
    }

    public void OnClickGetVailNum()
    {
        if (Time.realtimeSinceStartup < LoginMgr.fDismissClubVailNumGetTime)
            return;
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
        MELVARIO.Instance.MELVARIOGetExitClubVaildNum(GameSystem.Instance.mClient.mLoginMgr.strAreaCode, inputPhone.value, ClubUtility.SelectClubID);
    }

    /// <summary>
    /// The code was sent: starts the wait before another may be asked for.
    /// </summary>
    public void RushBtn()
    {
        LoginMgr.fDismissClubVailNumGetTime = Time.realtimeSinceStartup + TagDef.fRegisterWaitTime;
    }

    public void OnClickOk()
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
        MELVARIO.Instance.MELVARIOExitClubVaildNums(GameSystem.Instance.mClient.mLoginMgr.strAreaCode, inputPhone.value, inputVailNum.value, ClubUtility.SelectClubID);
    }

    public void ExitClubVaildNumCall(int exit_code)
    {
        ClubProtocol.SendExitClub(ClubUtility.SelectClubID, exit_code);
        OnClose();
    }

    public void OnClickClose()
    {
        OnClose();
    }

    public override void OnClose()
    {
        isDestroy = true;
        base.OnClose();
    }
}
