using UnityEngine;

/// <summary>
/// Card squeeze overlay: the squeezed card under a cover that moves as the squeezing player drags
/// it; the other players see the cover follow the positions the server relays. The squeezing
/// player shows the card when done (or the time runs out), and it is dealt.
/// </summary>
public class RubPokerItem : UIForm
{
    public UISprite spPoker;
    public GameObject goBG;         //盖牌
    public UILabel lbName;
    public UILabel lbTime;

    bool bCanRub = false;
    int iEndTime = 0;

    public void InitPokerInfo(int iValue, bool bRev, int iTime, bool bScreenH, string strName)
    {
        bCanRub = bRev;
        iEndTime = iTime;
        spPoker.spriteName = CardUtility.GetImageById(iValue);
        goBG.transform.localPosition = Vector3.zero;
        lbName.text = strName;
        CancelInvoke("RushTime");
        InvokeRepeating("RushTime", 0, 1);
    }

    void RushTime()
    {
        if (!InsuranceStatus.ShowTimeLeft(lbTime, iEndTime))
            CancelInvoke("RushTime");
    }

    public void ChangeBGPos(GameProtocol.RubChangeCardPos newpos)
    {
        if (bCanRub)
            return;
        goBG.transform.localPosition = new Vector3(newpos.x, newpos.y, 0);
    }

    /// <summary>The squeezing player drags the cover by (x, y); its new place is sent for the others.</summary>
    public void OnDragBG(float x, float y)
    {
        if (!bCanRub)
            return;
        goBG.transform.localPosition += new Vector3(x, y, 0);
        GameProtocol.RubChangeCardPos_Req req = new GameProtocol.RubChangeCardPos_Req();
        req.x = goBG.transform.localPosition.x;
        req.y = goBG.transform.localPosition.y;
        NetUtility.Send<GameProtocol.RubChangeCardPos_Req>(req, Singleton<RoomMgr>.Instance.CurrentRoomid);
    }

    public void OnClickShowCard()
    {
        if (!bCanRub)
            return;
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
        NetUtility.Send<GameProtocol.RubShowCard_Req>(new GameProtocol.RubShowCard_Req(), Singleton<RoomMgr>.Instance.CurrentRoomid);
    }

    public override void OnClose()
    {
        CancelInvoke("RushTime");
        isDestroy = true;
        base.OnClose();
    }
}
