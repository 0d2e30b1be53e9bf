/*
 * One row of the 7-day SNG list. initPor loads the portrait from the record's createor_info icon
 * and role id. OnBtnReqDetail shows the same wait block, with 8 s passed to it, and requests the
 * game's record for iGameID as MT_SNG with key 1.
 */
using UnityEngine;
using GameProtocol;

public class UIClubHistory_7DaySNG_Member : MonoBehaviour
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
    // Use this for initialization
    void Start()
    {

    }

    public void initPor(HistoryRecord_Match hr)
    {
        if (Portrait)
        {
            Portrait.SetPortrait(hr.createor_info.role_icon, hr.createor_info.role_id);
        }
    }

	// Update is called once per frame
	void Update()
	{

	}

	public void OnBtnReqDetail()
	{
		GetGameRecord_Req req = new GetGameRecord_Req();
		req.game_id = iGameID;
		req.type = MatchType.MT_SNG;
        UIWaitBlock.ShowUI(StringUtility.Localize(20000141, "获取战绩详情..."), 8f);
		NetUtility.Send(req,1);
	}
}
