using UnityEngine;

/// <summary>
/// Room settings window of the table's host: ante and total buy-in cap. Sure sends the values
/// that differ from the room's options.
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

    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }
}
