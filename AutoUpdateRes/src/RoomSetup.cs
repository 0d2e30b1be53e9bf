using UnityEngine;

/// <summary>
/// Room settings window of the table's host: ante and total buy-in cap, and lengthening the room.
/// Sure sends the values that differ from the room's options.
/// </summary>
public class RoomSetup : MonoBehaviour
{
    public UIInput inputAnte;
    public UIInput inputMaxBuy;

    /// <summary>
    /// Fills the inputs from the current room options.
    /// </summary>
    public void OnOpenThisWnd()
    {
        GameProtocol.RoomOptions mOption = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
        if (mOption == null)
            return;
        inputAnte.value = mOption.ante.ToString();
        inputMaxBuy.value = mOption.max_buy.ToString();
    }

    public void OnClickSure()
    {
        GameProtocol.RoomOptions mOption = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
        if (mOption == null)
            return;
        GameProtocol.ChangeRoomSetup_Req pro = new GameProtocol.ChangeRoomSetup_Req();
        AddNode(pro, GameProtocol.ChangRoomSetupType.CRST_ANTE, inputAnte.value, mOption.ante);
        AddNode(pro, GameProtocol.ChangRoomSetupType.CRST_MAX_BUY, inputMaxBuy.value, mOption.max_buy);
        if (pro.node.Count > 0)
        {
            NetUtility.Send<GameProtocol.ChangeRoomSetup_Req>(pro, Singleton<RoomMgr>.Instance.CurrentRoomid, 1);
        }
        gameObject.SetActive(false);
    }

    void AddNode(GameProtocol.ChangeRoomSetup_Req pro, GameProtocol.ChangRoomSetupType mtype, string strValue, int iOld)
    {
        int iValue;
        if (int.TryParse(strValue, out iValue) && iValue != iOld)
        {
            GameProtocol.ChangRoomSetupNode t = new GameProtocol.ChangRoomSetupNode();
            t.type = mtype;
            t.value = iValue;
            pro.node.Add(t);
        }
    }

    /// <summary>
    /// 延长牌局时间: the minutes and the gold they cost come from the cfg_delaygame row of the
    /// room's small blind; without gold enough nothing is sent.
    /// </summary>
    public void OnClickDelayGame()
    {
        GameProtocol.RoomOptions mOption = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
        CfgDef.CFG_BetSet mBet = mOption == null ? null : Singleton<ConfBlindSet>.Instance.GetConfByIDX(mOption.para_id);
        CfgDef.CFG_DelayGame conf = mBet == null ? null : Singleton<ConfDelayGame>.Instance.GetConfBySB(mBet.m_SmallBlind);
        if (conf == null)
            return;
        if (conf.m_Cost.Length > 0 && conf.m_Cost[0] > AvatarUtility.GetPlayerGold())
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000118, "金币") + StringUtility.Localize(20000120, "不足"));
            return;
        }
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true);
        GameProtocol.HODelayGame_Req pro = new GameProtocol.HODelayGame_Req();
        pro.minute = conf.m_Minutes;
        NetUtility.Send<GameProtocol.HODelayGame_Req>(pro, Singleton<RoomMgr>.Instance.CurrentRoomid, 1);
        gameObject.SetActive(false);
    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }
}
