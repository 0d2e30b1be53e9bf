using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// All-in insurance window: the outs, the amount to insure, the time left and the cost of more
/// time. The table drives it through the static calls; it keeps its values between them.
/// </summary>
public class UIInsurance : UIForm
{
    public UILabel lbOuts;
    public UILabel lbBuyValue;
    public UILabel lbTime;
    public UILabel lbDelayCost;
    public GameObject goRubPoker;

    GameProtocol.InsuranceBegin mInfo;
    int iEndTime = 0;

    public static void OpenInsuranceWnd(GameProtocol.InsuranceBegin info, bool isRubPoker, UIAtlas atlas, bool bChooseRubPoker)
    {
        UIInsurance form = UIFormManager.OpenForm<UIInsurance>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, false, "UIGame");
        if (form != null)
        {
            form.mInfo = info;
            form.goRubPoker.SetActive(isRubPoker && !bChooseRubPoker);
            form.SetDelayTime(info.end_time, info.delay_cost);
            int iOuts = 0;
            foreach (GameProtocol.InsuranceHands hand in info.player_hands)
            {
                iOuts += hand.outs.Count;
            }
            form.lbOuts.text = iOuts.ToString();
        }
    }

    public static void CloseInsuranceWnd(bool isEnd)
    {
        UIInsurance form = UIFormManager.GetForm<UIInsurance>();
        if (form != null)
        {
            form.CloseUi();
        }
    }

    public static void RushOuts(List<int> outs)
    {
        UIInsurance form = UIFormManager.GetForm<UIInsurance>();
        if (form != null && outs != null)
        {
            form.lbOuts.text = outs.Count.ToString();
        }
    }

    public static void RushBuyValue(int iValue)
    {
        UIInsurance form = UIFormManager.GetForm<UIInsurance>();
        if (form != null)
        {
            form.lbBuyValue.text = StringUtility.ToCurrency(iValue);
        }
    }

    public static void RushDelayTime(int iTime, int iCost)
    {
        UIInsurance form = UIFormManager.GetForm<UIInsurance>();
        if (form != null)
        {
            form.SetDelayTime(iTime, iCost);
        }
    }

    void SetDelayTime(int iTime, int iCost)
    {
        iEndTime = iTime;
        lbDelayCost.text = iCost.ToString();
        CancelInvoke("UpdateTime");
        InvokeRepeating("UpdateTime", 0, 1);
    }

    void UpdateTime()
    {
        int iLeft = iEndTime - Singleton<ServerTime>.Instance.CurServerTime;
        if (iLeft < 0)
            iLeft = 0;
        lbTime.text = iLeft.ToString();
    }

    public void CloseUi()
    {
        CancelInvoke("UpdateTime");
        mInfo = null;
        OnClose();
    }

    public override void OnClose()
    {
        isDestroy = true;
        base.OnClose();
    }
}
