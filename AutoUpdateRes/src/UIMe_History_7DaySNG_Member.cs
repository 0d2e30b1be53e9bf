/*
 * One row of the recent tournament list. UIMe_History_7DaySNG fills its labels, iGameID and rank
 * table, and initPor sets the portrait from the record's creator info. OnBtnReqDetail asks the
 * server for the full record.
 */
using UnityEngine;

public class UIMe_History_7DaySNG_Member : MonoBehaviour 
{
    public UILabel lbWeekday;
    public UILabel lbDate;
    public UILabel lbTime;
    public UILabel lbRoomName;    
    public UILabel lbBuyIn;
    public UILabel lbBonus;
    public UILabel lbRanking;
    public long iGameID;
    public UIPortraitComponent Portrait;
    public UISprite spGameType;
    public UITable utRank;

    void Start()
	{
	}

    public void initPor(GameProtocol.HistoryRecord_Match hr)
    {
        if (Portrait)
        {
            Portrait.SetPortrait(hr.createor_info.role_icon, hr.createor_info.role_id, true);
        }
    }

    void Update() 
    {
	}

    /// <summary>
    /// Same request as the cash-game row, except for the MT_SNG match type and a different second
    /// argument to Send.
    /// </summary>
    public void OnBtnReqDetail()
    {
        GameProtocol.GetGameRecord_Req req = new GameProtocol.GetGameRecord_Req();
        req.game_id = iGameID;
        req.type = GameProtocol.MatchType.MT_SNG;
        UIWaitBlock.ShowUI(StringUtility.Localize(20000141,"获取战绩详情..."), 8.0f, true);
        NetUtility.Send<GameProtocol.GetGameRecord_Req>(req, 1, 2, string.Empty);
    }
}
