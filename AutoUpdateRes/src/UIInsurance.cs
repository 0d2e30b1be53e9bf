using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// All-in insurance window: the outs, the amount to insure, the time left and the cost of more
/// time. The table drives it through the static calls; it keeps its values between them. The
/// insured player picks the outs and the amount (each change is sent, and comes back to every
/// window), then buys or gives up; the player who may squeeze the next card chooses to here.
/// </summary>
public class UIInsurance : UIForm
{
    public UILabel lbOuts;
    public UILabel lbBuyValue;
    public UILabel lbTime;
    public UILabel lbDelayCost;
    public GameObject goRubPoker;
    public UIInput ipBuyValue;

    GameProtocol.InsuranceBegin mInfo;
    int iEndTime = 0;
    List<int> lstOuts = new List<int>();
    List<int> lstBuyOuts = new List<int>();
    int iBuyValue = 0;

    public static void OpenInsuranceWnd(GameProtocol.InsuranceBegin info, bool isRubPoker, UIAtlas atlas, bool bChooseRubPoker)
    {
        UIInsurance form = UIFormManager.OpenForm<UIInsurance>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, false, "UIGame");
        if (form != null)
        {
            form.mInfo = info;
            form.goRubPoker.SetActive(isRubPoker && !bChooseRubPoker);
            form.SetDelayTime(info.end_time, info.delay_cost);
            int iOuts = 0;
            form.lstOuts.Clear();
            foreach (GameProtocol.InsuranceHands hand in info.player_hands)
            {
                iOuts += hand.outs.Count;
                foreach (int t in hand.outs)
                {
                    if (t > 0 && !form.lstOuts.Contains(t))
                    {
                        form.lstOuts.Add(t);
                    }
                }
            }
            form.lstBuyOuts = new List<int>(form.lstOuts);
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
            form.lstBuyOuts = new List<int>(outs);
        }
    }

    public static void RushBuyValue(int iValue)
    {
        UIInsurance form = UIFormManager.GetForm<UIInsurance>();
        if (form != null)
        {
            form.lbBuyValue.text = StringUtility.ToCurrency(iValue);
            form.iBuyValue = iValue;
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

    /// <summary>The out card at that place among those offered is taken off the insured outs, or put back.</summary>
    public void OnClickOut(int iIndex)
    {
        if (iIndex < 0 || iIndex >= lstOuts.Count)
            return;
        List<int> outs = new List<int>(lstBuyOuts);
        if (!outs.Remove(lstOuts[iIndex]))
        {
            outs.Add(lstOuts[iIndex]);
        }
        GameProtocol.InsuranceChangeOuts_Req req = new GameProtocol.InsuranceChangeOuts_Req();
        req.lst_outs.AddRange(outs);
        NetUtility.Send<GameProtocol.InsuranceChangeOuts_Req>(req, Singleton<RoomMgr>.Instance.CurrentRoomid);
    }

    /// <summary>The amount typed in ipBuyValue is the amount to insure.</summary>
    public void OnBuyValueChange()
    {
        int iValue;
        if (int.TryParse(ipBuyValue.value, out iValue) && iValue > 0)
        {
            GameProtocol.InsuranceChangeNum_Req req = new GameProtocol.InsuranceChangeNum_Req();
            req.buy_num = iValue;
            NetUtility.Send<GameProtocol.InsuranceChangeNum_Req>(req, Singleton<RoomMgr>.Instance.CurrentRoomid);
        }
    }

    public void OnClickBuy()
    {
        SendConfirm(iBuyValue);
    }

    public void OnClickGiveUp()
    {
        SendConfirm(0);
    }

    void SendConfirm(int iValue)
    {
        GameProtocol.InsuranceConfirm_Req req = new GameProtocol.InsuranceConfirm_Req();
        req.buy_outs.AddRange(lstBuyOuts);
        req.buy_num = iValue;
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
        NetUtility.Send<GameProtocol.InsuranceConfirm_Req>(req, Singleton<RoomMgr>.Instance.CurrentRoomid);
    }

    /// <summary>More time to buy, at the cost shown.</summary>
    public void OnClickDelay()
    {
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
        NetUtility.Send<GameProtocol.InsuranceApplyDelay_Req>(new GameProtocol.InsuranceApplyDelay_Req(), Singleton<RoomMgr>.Instance.CurrentRoomid);
    }

    /// <summary>The player chooses to squeeze the next card; the table remembers it for a reopened window.</summary>
    public void OnClickRubPoker()
    {
        goRubPoker.SetActive(false);
        UIGame game = UIFormManager.GetForm<UIGame>();
        if (game != null)
        {
            game.SetRubPolerStatus(true);
        }
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
        NetUtility.Send<GameProtocol.RubApply_Req>(new GameProtocol.RubApply_Req(), Singleton<RoomMgr>.Instance.CurrentRoomid);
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
