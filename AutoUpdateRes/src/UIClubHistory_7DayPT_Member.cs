/*
 * One row of the 7-day holdem list, whose labels and iGameID are set by UIClubHistory_7DayPT.
 * initPor loads the creator portrait from the record's icon and ho_id. OnBtnReqDetail shows a wait
 * block, with 8 s passed to it, and requests the game's record as MT_TD with key 0.
 */
using UnityEngine;
using GameProtocol;

public class UIClubHistory_7DayPT_Member : MonoBehaviour
{
    public UILabel lbWeekday;
    public UILabel lbDate;
    public UILabel lbTime;
    public UILabel lbRoomName;
    public UILabel lbDesc;
    public UILabel lbTimes;
    public UILabel lbHandsNum;

    public long iGameID;
    public UIPortraitComponent Portrait;
    public UISprite spGameType;
    // Use this for initialization
    void Start()
    {

    }

    public void initPor(HistoryRecord_InClub hr)
    {
        if (Portrait)
        {
            Portrait.SetPortrait(hr.icon, hr.ho_id);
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
        req.type = MatchType.MT_TD;
        UIWaitBlock.ShowUI(StringUtility.Localize(20000141, "获取战绩详情..."), 8f);
        NetUtility.Send(req,0);
    }
}
