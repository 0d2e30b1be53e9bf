/*
 * One row of the recent cash-game list. UIMe_History_7DayPT fills its labels and iGameID, and
 * initPor sets the creator portrait from the record's icon and id. OnBtnReqDetail requests the
 * full record for the stored game id.
 */
using UnityEngine;

public class UIMe_History_7DayPT_Member : MonoBehaviour 
{
    public UILabel lbWeekday;
    public UILabel lbDate;
    public UILabel lbTime;
    public UILabel lbRoomName;
    public UILabel lbDesc;
    public UILabel lbTimes;
    public UILabel lbHandsNum;
    public UILabel lbResult;
    public long iGameID;
    public UIPortraitComponent Portrait;
    public UISprite spGameType;           

    void Start()
	{
	}

    public void initPor(GameProtocol.HistoryRecord hr)
    {
        if (Portrait)
        {
            Portrait.SetPortrait(hr.icon, hr.ho_id, true);
        }
    }

    void Update() 
    {
	}

    /// <summary>
    /// Shows a waiting block for up to 8 seconds, then sends a cash-game (MT_TD) record request for
    /// iGameID.
    /// </summary>
    public void OnBtnReqDetail()
    {
        GameProtocol.GetGameRecord_Req req = new GameProtocol.GetGameRecord_Req();
        req.game_id = iGameID;
        req.type = GameProtocol.MatchType.MT_TD;
        UIWaitBlock.ShowUI(StringUtility.Localize(20000141,"获取战绩详情..."), 8.0f, true);
        NetUtility.Send<GameProtocol.GetGameRecord_Req>(req, 0, 2, string.Empty);
    }
}
