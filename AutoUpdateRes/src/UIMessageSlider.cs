using UnityEngine;

/// <summary>
/// Slider box for the host to set a player's total buy-in cap, in steps of the room's minimum
/// buy-in above the current cap. OK sends the new cap, or hands it to the caller's method when one
/// is given.
/// </summary>
public class UIMessageSlider : UIForm
{
    public UISlider sdValue;
    public UILabel lbValue;
    public UILabel lbName;

    const int iMaxSteps = 10;

    CfgDef.CreaterTask mTask;
    GameObject goTarget;
    string strCallBack;
    int iMinBuy;
    bool bSetMax;

    public static void ShowSlider(CfgDef.CreaterTask task, GameObject target, string callBack, int iMin, bool isSetMax)
    {
        UIMessageSlider form = UIFormManager.OpenForm<UIMessageSlider>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, false);
        if (form != null)
        {
            form.mTask = task;
            form.goTarget = target;
            form.strCallBack = callBack;
            form.iMinBuy = iMin;
            form.bSetMax = isSetMax;
            form.lbName.text = task.m_strRoleName;
            form.sdValue.value = 0;
            form.OnSliderChange();
        }
    }

    int GetValue()
    {
        return mTask.m_iCurMax + iMinBuy * Mathf.RoundToInt(sdValue.value * iMaxSteps);
    }

    public void OnSliderChange()
    {
        lbValue.text = StringUtility.ToCurrency(GetValue());
    }

    public void OnClickOk()
    {
        if (goTarget != null)
        {
            goTarget.SendMessage(strCallBack, GetValue());
        }
        else if (bSetMax)
        {
            GameProtocol.HOSetRoleMaxBuy_Req req = new GameProtocol.HOSetRoleMaxBuy_Req();
            req.role_id = mTask.m_iRoleID;
            req.new_maxbuy = GetValue();
            NetUtility.Send(req, mTask.m_iRoomID);
        }
        OnClose();
    }

    public void OnClickCancel()
    {
        OnClose();
    }

    public override void OnClose()
    {
        isDestroy = true;
        base.OnClose();
    }
}
