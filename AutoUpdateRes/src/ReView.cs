/*
 * Builds, stores and shows hand-by-hand replays of finished poker hands, with a per-hand collect
 * toggle backed by a web request. At settlement, UpdateReviewInfo (room hands) or
 * UpdateReviewInfoInSng (match hands with a table ID) turns settlement nodes and seat data into a
 * CFG_ReView record of per-player results and cards, and hands it to RoomMgr or GameMgr. WiteFile
 * can append such a record to a local text file. When the panel opens, InitReviewInfo picks the
 * manager, jumps to the newest hand and renders it through UpDateReviewUi, which rebuilds one
 * ReViewItem row per player. The step buttons only move the 1-based mCurrentChosse and the slider
 * value, and OnStepValueChange turns the slider value back into a hand to render. The collect
 * fields are copied from whichever hand was last rendered, so OnClickTgCollect acts on that hand.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Unity component. The labels, grid and collect widgets are null-checked before use, but the four
/// step buttons, sdSteps and mComPokerItem are used directly and must be assigned in the scene.
/// </summary>
public class ReView : MonoBehaviour
{
    public UILabel lbMyPokerList;
    public UILabel lbCollect;
    public GameObject goPrefab;
    public UIGrid grItems;
    public GameObject NoneInfo;
    /// <summary>
    /// Rows currently on screen. They are rebuilt on every render, and the slot stays null for any
    /// player whose card list had fewer than two entries.
    /// </summary>
    public ReViewItem[] arItems;
    public CommunityPockers mComPokerItem;//社区牌
    /// <summary>
    /// 1-based index of the hand on screen, from 1 to mTotal, or 0 when there are no hands. One is
    /// subtracted to get the manager's 0-based index.
    /// </summary>
    private int mCurrentChosse;
    /// <summary>
    /// Number of stored hands in the active manager. It is refreshed in InitReviewInfo and
    /// OnReviewDateSuccess.
    /// </summary>
    private int mTotal;

    public UILabel lbTitle;
    public UILabel lbTotalBet;

    public GameObject goCollect;
    public UISprite spCollect;
    /// <summary>
    /// Whether the hand on screen is flagged as collected in PlayerPrefs. It decides whether
    /// OnClickTgCollect sends save or cancel.
    /// </summary>
    private bool bCollect;
    /// <summary>
    /// Identity of the last rendered hand, copied in UpDateReviewUi and used to build the collect
    /// key and URL. These stay -1 until a hand with both a game ID and a hand number is shown.
    /// </summary>
    private long lGameID = -1;
    private int iTableID = -1;
    private int iHandNum = -1;
    private long lTime = -1;
    private string strClubName = string.Empty;
    /// <summary>
    /// True when the rendered hand carries a table ID. This switches the collect key and URL to the
    /// match form.
    /// </summary>
    private bool bSng = false;
    /// <summary>
    /// Set once InitReviewInfo has run. Before that, OnReviewDateSuccess only refreshes the
    /// counters and draws nothing.
    /// </summary>
    public bool isOpenUI = false;

    /// <summary>
    /// NGUI colour tags, each coloured run closed with [-]. colorWin marks a positive insurance
    /// result; colorLoss marks a negative one and the jackpot line.
    /// </summary>
    string colorWin = "[ff5f5f]";
    string colorLoss = "[58d68d]";
    string colorPot = "[53bfe2]";

    public UILabel lbCurrOrTotal;
    public UIButton btnLeft;
    public UIButton btnRight;
    public UIButton btnBegin;
    public UIButton btnEnd;
    public UISlider sdSteps;
    /// <summary>
    /// Cleared while a collect request is in flight, so repeated taps cannot start a second
    /// request.
    /// </summary>
    private bool bCanUse = true;

    public GameObject goUIGame;
    public UITexture spBG;
    public UIPanel plInfo;
    public GameObject goReviewBtnGroup;
    public GameObject play;

    /// <summary>
    /// Starts from a blank panel with every step button disabled. InitReviewInfo re-enables the
    /// ones that apply, through UpDateReviewUi and UpdateStepsButton, but only when at least one
    /// hand exists.
    /// </summary>
    void Start()
    {
        if (lbMyPokerList)
        {
            lbMyPokerList.gameObject.SetActive(false);
        }
        if (lbCollect)
        {
            lbCollect.gameObject.SetActive(false);
        }
        if (goPrefab)
        {
            goPrefab.SetActive(false);
        }
        if (lbTotalBet)
        {
            lbTotalBet.text = string.Empty;
        }
        if (goCollect)
        {
            goCollect.SetActive(false);
        }
	    if (lbCurrOrTotal)
	    {
		    lbCurrOrTotal.text = "0/0";
	    }
	    btnLeft.isEnabled = false;
		btnRight.isEnabled = false;
		btnBegin.isEnabled = false;
		btnEnd.isEnabled = false;
		InitReviewInfo();
    }

    public void Update()
    {
        // On Android the Escape key is routed through SendMessage to the play object's OnClick, so
        // the back key acts like tapping that object.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape) && play)
        {
            play.SendMessage("OnClick");
        }
    }

    public void InitReviewInfo()
    {
        mComPokerItem.gameObject.SetActive(false);
        // A game index other than -1 on GameMgr makes GameMgr the source of stored hands;
        // otherwise RoomMgr is used. OnStepValueChange makes the same choice.
        if(Singleton<GameMgr>.Instance.GetCurGameIDX != -1) //sng
        {
            mTotal = Singleton<GameMgr>.Instance.GetReviewCount();
        }
        else
        {
            mTotal = Singleton<RoomMgr>.Instance.GetReviewCount();    //传回把全部的结算信息        
        }
        //当局数大于0的时候显示公共牌
        if (mTotal > 0)
        {
            mComPokerItem.gameObject.SetActive(true);
        }
        mCurrentChosse = mTotal; //默认把当前设置为最后一局

        // With no hands nothing is rendered, so the rows, title and step buttons keep what Start
        // set.
        if (mCurrentChosse > 0)
        {
            CfgDef.CFG_ReView minfo = null;
            if (Singleton<GameMgr>.Instance.GetCurGameIDX != -1) //sng
            {
                // Managers index from 0, so the newest of mTotal hands sits at mTotal - 1; with 5
                // hands that is index 4.
                minfo = Singleton<GameMgr>.Instance.GetRevireInfo(mTotal - 1);
            }
            else
            {
                minfo = Singleton<RoomMgr>.Instance.GetRevireInfo(mTotal - 1);
            }
            UpDateReviewUi(minfo);
        }

        // One slider step per hand, with the value pushed to the right end to match mCurrentChosse
        // = mTotal.
        sdSteps.numberOfSteps = mTotal;
        sdSteps.value = 1.0f;
        isOpenUI = true;
    }
    /// <summary>
    /// 更新回顾
    /// </summary>
    /// <param name="result"></param>
    /// <param name="iPotNums"></param>
    /// <param name="iHandNum"></param>
    public void UpdateReviewInfo(System.Collections.Generic.List<GameProtocol.SettltNode> result, int iPotNums, int insurance_result, int iHandNum)
    {
        // Builds one record for a just-settled room hand and passes it to RoomMgr. Nothing is
        // stored when there is no settlement entry or no room options.
        if (result == null || result.Count == 0)
        {
            return;
        }
        
        GameProtocol.RoomOptions options = Singleton<RoomMgr>.Instance.GetCurrentRoomOptions();
        if (options == null)
        {
            return;
        }
        
        // Players are taken from the seats that put chips in, not from the settlement list. A
        // bettor with no matching settlement entry is treated as a fold further down.
        System.Collections.Generic.List<GameProtocol.PosInfo> lstPlayers = Singleton<RoomMgr>.Instance.GetAllPlayerWhoHaveBet();
        CfgDef.CFG_ReView minfo = new CfgDef.CFG_ReView();

        //读取公共牌，GetCommunityPokers
        GameProtocol.PotInfo potinfo = Singleton<RoomMgr>.Instance.GetRoomInfoByRoomID().potinfo;
        // Community cards are copied only once at least three are out; otherwise
        // m_CommunityPockers keeps the CFG_ReView default.
        if (potinfo != null && potinfo.card.Count >= 3)
        {
            minfo.m_CommunityPockers = new System.Collections.Generic.List<int>(potinfo.card);
        }

        GameProtocol.BCDeuceSeven bcds = Singleton<RoomMgr>.Instance.GetCurDeuceSevenInfo();

        //服务器时间
        minfo.m_ServerTime = Singleton<ServerTime>.Instance.CurServerTime;

        //底池
        minfo.m_TotalBet = iPotNums;
        minfo.m_Insurance = insurance_result;

        //牌局编号
        minfo.m_GameID = Singleton<RoomMgr>.Instance.GrtCurSoleID;

        //手数
        minfo.m_HandNum = iHandNum;

        int clubID = Singleton<RoomMgr>.Instance.GetClubIDInRoom();
        if (clubID != 0)
        {
            GameProtocol.ClubBaseInfo clubInfo = ClubManager.Instance.GetCurClubInfo(clubID);
            if (clubInfo != null)
            {
                minfo.strClubName = clubInfo.club_name;
            }
        }

        if (bcds != null)
        {
            // Stored negated: a jackpot payout of 50 becomes -50, which UpDateReviewUi prints in
            // the loss colour.
            minfo.m_JackPot = 0 - bcds.jackpot_pay;
        }
        else
        {
            minfo.m_JackPot = 0;
        }

        // Every non-Hold'em type is flagged as four-card. The same test decides how many hole
        // cards are read per player below.
        if(options.game_type != GameProtocol.GameType.GT_HOLDEM)
        {
            minfo.m_IsOmhaGame = 1;
        }

        minfo.m_lstAllRoleInfo.Clear();
        for (int i = 0; i < lstPlayers.Count; ++i )
        {
            bool bFind = false;
            bool bPreFlop = false;
            CfgDef.CFG_ReRoleInfo mReRoleInfo = new CfgDef.CFG_ReRoleInfo();
            // res stays an empty node unless a settlement entry's posnum matches this seat's
            // posid.
            GameProtocol.SettltNode res = new GameProtocol.SettltNode();
            for (int j = 0; j < result.Count; ++j)
            {
                if (result[j].posnum == lstPlayers[i].posid)
                {
                    // A matched entry whose first two hand cards are both zero, when the list
                    // holds more than one entry, sets the preflop case, stored as m_isFold = 2.
                    if (result[j].hand1 == 0 && result[j].hand2 == 0 && result.Count > 1)
                    {
                        bPreFlop = true;
                    }
                    res = result[j];
                    bFind = true;
                    break;
                }
            }

            GameProtocol.RoleInfoInRoom roleInfo = null;
            // A nonzero roleid_pre takes precedence over roleid_cur for name, icon and ID. A seat
            // whose role cannot be found is left out of the record entirely.
            if (lstPlayers[i].roleid_pre == 0)
            {
                roleInfo = Singleton<RoomMgr>.Instance.GetRoleInfoByRoleID(lstPlayers[i].roleid_cur);
            }
            else
            {
                roleInfo = Singleton<RoomMgr>.Instance.GetRoleInfoByRoleID(lstPlayers[i].roleid_pre);
            }

            if (roleInfo == null)
            {
                continue;
            }

            mReRoleInfo.m_RoleName = roleInfo.name;
            mReRoleInfo.m_Head = roleInfo.icon;
            mReRoleInfo.m_RoleId = roleInfo.id;
            mReRoleInfo.m_isShowPoker = Singleton<RoomMgr>.Instance.PosIsShowPoker(lstPlayers[i].posid) ? 1 : 0;

            mReRoleInfo.m_lstCard.Clear();
            if (bFind == false)  //代表可能弃牌
            {
                // For an unmatched seat the result is the chips bet, negated (a bet of 200 gives
                // -200). The seat's own hole cards are kept, and no hand type is set.
                mReRoleInfo.m_WinNum = -lstPlayers[i].bet;
                mReRoleInfo.m_lstCard.Add(lstPlayers[i].hand1);
                mReRoleInfo.m_lstCard.Add(lstPlayers[i].hand2);
                if (options.game_type != GameProtocol.GameType.GT_HOLDEM)
                {
                    mReRoleInfo.m_lstCard.Add(lstPlayers[i].hand3);
                    mReRoleInfo.m_lstCard.Add(lstPlayers[i].hand4);
                }
                mReRoleInfo.m_isFold = 1;
                mReRoleInfo.m_CardType = string.Empty;
            }
            else
            {
                //winNum = grade - bet
                mReRoleInfo.m_WinNum = res.grade - lstPlayers[i].bet + res.insurance_payment - res.insurance_buy;
                // The win formula above also adds insurance: grade 300, bet 100, insurance paid
                // out 50 and bought 20 give 300 - 100 + 50 - 20 = 230.
                mReRoleInfo.m_iBuyInsurance = res.insurance_buy;
                mReRoleInfo.m_iPayNum = res.insurance_payment;
                if (bPreFlop == true)
                {
                    mReRoleInfo.m_isFold = 2;
                }
                // Each hole card is taken from the seat when it is known (> 0), else from the
                // settlement entry, so cards known only from the settlement still appear.
                if (lstPlayers[i].hand1 > 0)
                {
                    mReRoleInfo.m_lstCard.Add(lstPlayers[i].hand1);
                }
                else
                {
                    mReRoleInfo.m_lstCard.Add(res.hand1);
                }
                if (lstPlayers[i].hand2 > 0)
                {
                    mReRoleInfo.m_lstCard.Add(lstPlayers[i].hand2);
                }
                else
                {
                    mReRoleInfo.m_lstCard.Add(res.hand2);
                }

                if (options.game_type != GameProtocol.GameType.GT_HOLDEM)
                {
                    if (lstPlayers[i].hand3 > 0)
                    {
                        mReRoleInfo.m_lstCard.Add(lstPlayers[i].hand3);
                    }
                    else
                    {
                        mReRoleInfo.m_lstCard.Add(res.hand3);
                    }

                    if (lstPlayers[i].hand4 > 0)
                    {
                        mReRoleInfo.m_lstCard.Add(lstPlayers[i].hand4);
                    }
                    else
                    {
                        mReRoleInfo.m_lstCard.Add(res.hand4);
                    }
                }
                // iCount counts the known hole cards; at least two are needed before a hand type
                // is evaluated.
                int iCount = 0;
                //获取计算牌型的手牌
                if (mReRoleInfo.m_lstCard[0] > 0)
                {
                    ++iCount;
                }
                if (mReRoleInfo.m_lstCard[1] > 0)
                {
                    ++iCount;
                }
                if (options.game_type != GameProtocol.GameType.GT_HOLDEM &&
                    mReRoleInfo.m_lstCard.Count >= 4)
                {
                    if (mReRoleInfo.m_lstCard[2] > 0)
                    {
                        ++iCount;
                    }
                    if (mReRoleInfo.m_lstCard[3] > 0)
                    {
                        ++iCount;
                    }
                }
                // At least three community cards are needed both for evaluating a type and for
                // listing the board.
                if (potinfo != null && potinfo.card != null && potinfo.card.Count >= 3)
                {
                    if(iCount >= 2)
                    {
                        System.Collections.Generic.List<int> mTemp = new System.Collections.Generic.List<int>();
                        mTemp.Clear();
                        System.Collections.Generic.List<Poker> lstChooseCard = new System.Collections.Generic.List<Poker>();

                        CfgDef.CardTypeTips tip = null;
                        mTemp.Add(mReRoleInfo.m_lstCard[0]);
                        mTemp.Add(mReRoleInfo.m_lstCard[1]);
                        if (options.game_type != GameProtocol.GameType.GT_HOLDEM)
                        {
                            mTemp.Add(mReRoleInfo.m_lstCard[2]);
                            mTemp.Add(mReRoleInfo.m_lstCard[3]);

                            foreach (int pubCard in potinfo.card)
                            {
                                mTemp.Add(pubCard);
                            }
                            // True for four-card games and false for Hold'em; the flag is handed
                            // unchanged to CardUtility.GetPokerType, which interprets it.
                            bool bIsOneUseTwo = true;
                            tip = CardUtility.GetPokerType(mTemp, bIsOneUseTwo);

                            if (tip != null)
                            {
                                mReRoleInfo.m_CardType = tip.m_strTypeName;
                            }
                        }
                        else
                        {
                            foreach (int pubCard in potinfo.card)
                            {
                                mTemp.Add(pubCard);
                            }
                            bool bIsOneUseTwo = false;
                            tip = CardUtility.GetPokerType(mTemp, bIsOneUseTwo);
                            if (tip != null)
                            {
                                mReRoleInfo.m_CardType = tip.m_strTypeName;
                            }
                        }
                        if (tip != null)
                        {
                            lstChooseCard = tip.m_lstChooseCard;
                        }
                        // The evaluator's chosen cards are appended after the hole cards, so
                        // m_lstCard ends up as the hole cards followed by the selected cards.
                        if (lstChooseCard != null && lstChooseCard.Count != 0)
                        {
                            foreach (Poker mPoker in lstChooseCard)
                            {
                                // Each chosen Poker is re-encoded as number * 10 + numeric tag;
                                // getNum() 12 and getTag() "3" give 123. int.Parse throws if the
                                // tag is not numeric.
                                int iTmp = mPoker.getNum() * 10 + int.Parse(mPoker.getTag());
                                mReRoleInfo.m_lstCard.Add(iTmp);
                            }
                        }
                    }
                    else
                    {
                        // With fewer than two known hole cards, the raw community cards are
                        // appended instead and the type name stays empty.
                        foreach (int pubCard in potinfo.card)
                        {
                            mReRoleInfo.m_lstCard.Add(pubCard);
                        }
                        mReRoleInfo.m_CardType = string.Empty;
                    }
                }
            }
            // BCDeuceSeven settlement: the winner gains player_pay from every listed payer plus
            // jackpot_pay (3 payers x 10 + 50 = 80). A listed payer loses player_pay once, and
            // everyone else is untouched.
            if(bcds != null)
            {
                if(mReRoleInfo.m_RoleId == bcds.winer_id)
                {
                    mReRoleInfo.m_iDeuceSevenNum = bcds.lst_player_id.Count * bcds.player_pay + bcds.jackpot_pay;
                    mReRoleInfo.m_WinNum += mReRoleInfo.m_iDeuceSevenNum;
                }
                else
                {
                    foreach(int lossID in bcds.lst_player_id)
                    {
                        if(lossID == mReRoleInfo.m_RoleId)
                        {
                            mReRoleInfo.m_WinNum -= bcds.player_pay;
                            break;
                        }
                    }
                }
            }
            
            minfo.m_lstAllRoleInfo.Add(mReRoleInfo);
        }

        // The record only goes to RoomMgr; nothing here writes it to disk or refreshes the panel.
        Singleton<RoomMgr>.Instance.AddTempViewInfo(minfo);
    }

    /// <summary>
    /// 刷新公共牌
    /// </summary>
    private void RushComPokers(System.Collections.Generic.List<int> lstCards)
    {
        //先隐藏之前的牌
        mComPokerItem.gameObject.SetActive(false);
        // The list can be shorter than three cards, because the record builders copy the board
        // only once at least three cards are out.
        mComPokerItem.InitInfoReview(lstCards);
    }

    /// <summary>
    /// 保存牌局
    /// </summary>
    public static void WiteFile(CfgDef.CFG_ReView minfo, bool bSng = false)
    {
        // Appends one record in a line-based text layout: ///start, a header line, a community
        // line, one line per player, then ///end. The folder under the persistent path is created
        // first when missing.
        if (!System.IO.Directory.Exists(UnityPlatformUtils.GetPersistPath() + TagDef.m_LocalFoldName))
        {
            System.IO.Directory.CreateDirectory(UnityPlatformUtils.GetPersistPath() + TagDef.m_LocalFoldName);
        }
        string strFileName = string.Empty;
        if (bSng)
        {
            strFileName = Singleton<GameMgr>.Instance.GetLocalFileName();
        }
        else
        {
            strFileName = Singleton<RoomMgr>.Instance.GetLocalFileName();
        }
        // FileMode.Append creates the file if needed and writes after existing records, so one
        // file accumulates many hands.
        System.IO.FileStream mFileStream = new System.IO.FileStream(strFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
        System.IO.StreamWriter mSW = new System.IO.StreamWriter(mFileStream);
        mSW.WriteLine("///start");

        // Header fields, tab-separated in this order: server time, pot, insurance, four-card flag,
        // jackpot, game ID, table ID, hand number, club name.
        mSW.WriteLine(minfo.m_ServerTime.ToString() + "\t" + minfo.m_TotalBet.ToString() + "\t" + minfo.m_Insurance.ToString() + "\t" + minfo.m_IsOmhaGame.ToString() + "\t" +
            minfo.m_JackPot.ToString() + "\t" + minfo.m_GameID.ToString() + "\t" + minfo.m_iTableID.ToString() + "\t" + minfo.m_HandNum.ToString() + "\t" + minfo.strClubName);

        // With fewer than three stored cards the community line holds only its label and a tab;
        // otherwise the cards follow, tab-separated with no trailing tab.
        string strCommunity = "CommuityPokers" + "\t";
        if(minfo.m_CommunityPockers.Count >= 3)
        {
            for(int i = 0 ; i < minfo.m_CommunityPockers.Count-1;++i)
            {
                strCommunity = strCommunity + minfo.m_CommunityPockers[i].ToString() + "\t";
            }
            strCommunity = strCommunity + minfo.m_CommunityPockers[minfo.m_CommunityPockers.Count-1].ToString();
        }
        mSW.WriteLine(strCommunity);
        // Player line: name, type name, win, role ID, head, fold flag, show flag, insurance
        // bought, insurance paid and deuce-seven amount, each followed by a tab, then the cards.
        for (int otheri = 0; otheri < minfo.m_lstAllRoleInfo.Count; ++otheri)
        {
            CfgDef.CFG_ReRoleInfo mRoleInfo = minfo.m_lstAllRoleInfo[otheri];
            string strContent = string.Empty;
            strContent = strContent + mRoleInfo.m_RoleName + "\t";
            strContent = strContent + mRoleInfo.m_CardType + "\t";
            strContent = strContent + mRoleInfo.m_WinNum.ToString() + "\t";
            strContent = strContent + mRoleInfo.m_RoleId.ToString() + "\t";
            strContent = strContent + mRoleInfo.m_Head.ToString() + "\t";
            strContent = strContent + mRoleInfo.m_isFold.ToString() + "\t" + mRoleInfo.m_isShowPoker.ToString() + "\t";
            strContent = strContent + mRoleInfo.m_iBuyInsurance.ToString() + "\t" + mRoleInfo.m_iPayNum.ToString() + "\t";
            strContent += mRoleInfo.m_iDeuceSevenNum.ToString() + "\t";
            string strPokers = string.Empty;
            // Cards are joined with & and no trailing separator, so [11, 22, 33] becomes 11&22&33.
            // Reading the last element expects at least one card.
            for (int i = 0; i < mRoleInfo.m_lstCard.Count-1; ++i)
            {
                strPokers = strPokers + mRoleInfo.m_lstCard[i].ToString() + "&";
            }
            strPokers = strPokers + mRoleInfo.m_lstCard[mRoleInfo.m_lstCard.Count-1].ToString();
            strContent = strContent + strPokers;

            mSW.WriteLine(strContent);
        }
        mSW.WriteLine("///end");
        // The writer is flushed and closed before the stream, so buffered text reaches the file
        // first.
        mSW.Flush();
        mSW.Close();
        mSW.Dispose();
        mFileStream.Close();
        mFileStream.Dispose();
        mSW = null;
        mFileStream = null;
    }

    /// <summary>
    /// 读取牌局并且更新
    /// </summary>
    private void UpDateReviewUi(CfgDef.CFG_ReView minfo)
    {
        // Renders one stored hand. It returns before changing anything when the grid, prefab or
        // record is missing, or when the UIGame form is absent, since the card atlas comes from
        // that form.
        if (grItems == null ||
            goPrefab == null || minfo == null)
        {
            return;
        }
        // The template stays inactive; only its clones are shown.
        goPrefab.SetActive(false);
        UIGame game = UIFormManager.GetForm<UIGame>();
        if (game == null)
        {
            return;
        }

        UIAtlas atlas = game.GetCurPokersAtls();

        if (lbTitle)
        {
            System.DateTime dt = Singleton<ServerTime>.Instance.GetDateTimeByTime32(minfo.m_ServerTime);
            // The title shows the record's server time as month, day, hour and minute, each two
            // digits, through a localized format string.
            lbTitle.text = string.Format(StringUtility.Localize(20000055, "{0:D2}月{1:D2}日 {2:D2}:{3:D2}"), dt.Month, dt.Day, dt.Hour, dt.Minute);
        }

        // The collect state is reset on every render, so a hand without IDs never inherits the
        // previous hand's flag.
        bCollect = false;
        bSng = false;
        if (goCollect && spCollect)
        {
            // The collect toggle is shown only when the record has both a game ID and a hand
            // number.
            if (minfo.m_GameID != -1 && minfo.m_HandNum != -1)
            {
                lGameID = minfo.m_GameID;
                iHandNum = minfo.m_HandNum;
                lTime = minfo.m_ServerTime;
                strClubName = minfo.strClubName;

                goCollect.SetActive(true);
                // The PlayerPrefs key is gameID_hand, plus _table for records with a table ID;
                // game 123, hand 7, table 2 give 123_7_2. SendMsgToWebServer writes under the same
                // key.
                string strKey = lGameID + "_" + iHandNum;
                if(minfo.m_iTableID != -1)
                {
                    bSng = true;
                    iTableID = minfo.m_iTableID;
                    strKey += "_" + iTableID;
                }
                int iValue = PlayerPrefs.GetInt(strKey, 0);
                if (iValue == 1)
                {
                    bCollect = true;
                }
                spCollect.gameObject.SetActive(bCollect);
            }
            else
            {
                goCollect.SetActive(false);
            }
        }

        //更新底池信息
        if (lbTotalBet)
        {
            lbTotalBet.text = colorPot + StringUtility.Localize(20000040, "底池") + ":" + StringUtility.ToCurrency(minfo.m_TotalBet) + "[-]";
            // bEnter means no line break has been added after the pot line yet. When the insurance
            // line was added, the jackpot text follows it on the same line after a space.
            bool bEnter = true;
            if (minfo.m_Insurance != 0)
            {
                string strNum = StringUtility.ToCurrency(Math.Abs(minfo.m_Insurance));
                // Insurance is printed as its magnitude with an explicit sign: 150 shows as +150
                // in colorWin, and -150 shows as -150 in colorLoss.
                lbTotalBet.text += "\n" + (minfo.m_Insurance > 0 ? colorWin : colorLoss) + StringUtility.Localize(20000266, "保险池") + ":" + (minfo.m_Insurance > 0 ? "+" + strNum : "-" + strNum) + "[-]";
                bEnter = false;
            }

            if (minfo.m_JackPot != 0)
            {
                if (bEnter)
                {
                    lbTotalBet.text += "\n";
                }
                lbTotalBet.text += " " + colorLoss + StringUtility.Localize(20000313, "JackPot") + ":" + StringUtility.ToCurrency(minfo.m_JackPot) + "[-]";
            }
        }

        // Previous rows are deactivated and then destroyed before the array is replaced. Destroy
        // takes effect later in the frame, so deactivating hides them at once.
        foreach (ReViewItem mCheck in arItems)
        {
            if (mCheck != null)
            {
                mCheck.gameObject.SetActive(false);
                Destroy(mCheck.gameObject);
            }
        }

        arItems = new ReViewItem[minfo.m_lstAllRoleInfo.Count];
        for (int i = 0; i < minfo.m_lstAllRoleInfo.Count; ++i)
        {
            // Each clone is parented to the grid with a reset local transform; grItems.Reposition
            // lays them out at the end.
            GameObject item = GameObject.Instantiate(goPrefab) as GameObject;
            item.transform.parent = grItems.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localRotation = Quaternion.identity;
            item.transform.localScale = Vector3.one;
            item.SetActive(true);
            item.name = string.Format("ReItem{0:D2}", i);
            ReViewItem checkTemp = item.GetComponent<ReViewItem>();

            // A ReViewItem is added when the prefab lacks one, so SetReviewInfo always has a
            // target.
            if(checkTemp == null)
            {
                checkTemp = item.AddComponent<ReViewItem>();
            }
            CfgDef.CFG_ReRoleInfo roleInfo = minfo.m_lstAllRoleInfo[i];
            // A player with fewer than two cards gets an inactive row and a null slot in arItems.
            if (roleInfo.m_lstCard.Count < 2)
            {
                item.SetActive(false);
                continue;
            }

            checkTemp.SetReviewInfo(roleInfo, minfo.m_IsOmhaGame == 1, minfo.m_CommunityPockers, atlas);
            arItems[i] = checkTemp;
        }

        RushComPokers(minfo.m_CommunityPockers);

        // UIAnim on the GameFramework object receives the full array length, null slots included,
        // together with the grid and NoneInfo.
        GameObject goSC = UnityEngine.GameObject.Find("GameFramework");
        UIAnim mAnim = goSC.GetComponent<UIAnim>();
        mAnim.UpdateNoneObj(arItems.Length, grItems, NoneInfo);


        grItems.Reposition();
        // Step buttons are refreshed last, from the current mCurrentChosse and mTotal.
        UpdateStepsButton();
    }

    private void UpdateStepsButton()
    {
        // Shows the position as current/total, such as 3/5. Left and Begin are enabled only above
        // 1, and Right and End only below mTotal, so with 1/1 all four are off.
        if (lbCurrOrTotal)
        {
            lbCurrOrTotal.text = mCurrentChosse.ToString() + "/" + mTotal.ToString();
        }

        if(mCurrentChosse <= 1)
        {
            btnLeft.isEnabled = false;
            btnBegin.isEnabled = false;
        }
        else
        {
            btnLeft.isEnabled = true;
            btnBegin.isEnabled = true;
        }


        if (mCurrentChosse >= mTotal)
        {
            btnRight.isEnabled = false;
            btnEnd.isEnabled = false;
        }
        else
        {
            btnRight.isEnabled = true;
            btnEnd.isEnabled = true;
        }
    }

    public void OnStepValueChange()
    {
        // With one hand or none there is nothing to step through, and the slider is ignored.
        if (mTotal <= 1)
        {
            return;
        }
        float fValue = sdSteps.value;

        // Maps slider 0..1 to hand 1..mTotal. With 5 hands, 0.5 gives RoundToInt(2) + 1 = 3, 0
        // gives 1 and 1 gives 5; the clamp keeps the result at most mTotal.
        mCurrentChosse = Mathf.RoundToInt((mTotal - 1) * fValue) + 1;
        if (mCurrentChosse > mTotal)
        {
            mCurrentChosse = mTotal;
        }
        CfgDef.CFG_ReView minfo = null;
        if (Singleton<GameMgr>.Instance.GetCurGameIDX != -1)
        {
            minfo = Singleton<GameMgr>.Instance.GetRevireInfo(mCurrentChosse - 1);
        }
        else
        {
            minfo = Singleton<RoomMgr>.Instance.GetRevireInfo(mCurrentChosse - 1);
        }
        UpDateReviewUi(minfo);
    }

    public void UpdateSliderValue()
    {
        // Inverse of OnStepValueChange: hand 3 of 5 gives (3 - 1) / 4 = 0.5. With one hand or none
        // the slider sits at 1.
        float fValue = mTotal > 1 ? ((float)(mCurrentChosse - 1)) / ((float)(mTotal - 1)) : 1.0f;
        sdSteps.value = fValue;
    }

    public void OnClickBtnLeft()
    {
        // The buttons only change mCurrentChosse and move the slider; the hand is rendered by
        // OnStepValueChange from the slider value. There is no clamp here, so the buttons rely on
        // UpdateStepsButton disabling them at the ends.
        mCurrentChosse--;
        UpdateSliderValue();
    }

    public void OnClickBtnRight()
    {
        mCurrentChosse++;
        UpdateSliderValue();
    }

    public void OnClickBtnBegin()
    {
        // Jumps to the oldest hand, which the slider shows as value 0 when there are at least two
        // hands.
        mCurrentChosse = 1;
        UpdateSliderValue();
    }

    public void OnClickBtnEnd()
    {
        mCurrentChosse = mTotal;
        UpdateSliderValue();
    }

    public void OnReviewDateSuccess(bool bSNG, bool bNewHand = false)
    {
        // The caller names the manager; mTotal is re-read from it on every call.
        if (bSNG)
        {
            mTotal = Singleton<GameMgr>.Instance.GetReviewCount();
        }
        else
        {
            mTotal = Singleton<RoomMgr>.Instance.GetReviewCount();
        }
        if (bNewHand)
        {
            // When a new hand arrives and the viewer was on the previous newest hand, the view
            // follows to the new one. At 4 of 4, a fifth hand moves it to 5; at 2 of 4 it stays on
            // 2.
            if (mCurrentChosse == mTotal - 1)
            {
                mCurrentChosse = mTotal;
            }
        }
        // The counters stay current even while the panel is closed; drawing waits until
        // InitReviewInfo has set isOpenUI.
        if (!isOpenUI)
        {
            return;
        }
        // Slider steps are resized to the new count before the value is re-derived from
        // mCurrentChosse.
        sdSteps.numberOfSteps = mTotal;
        UpdateSliderValue();
        CfgDef.CFG_ReView minfo = null;
        if (bSNG)
        {
            minfo = Singleton<GameMgr>.Instance.GetRevireInfo(mCurrentChosse - 1);
        }
        else
        {
            minfo = Singleton<RoomMgr>.Instance.GetRevireInfo(mCurrentChosse - 1);
        }
        UpDateReviewUi(minfo);
    }

    public void RushReview(bool bSNG)
    {
        // Re-renders the hand at mCurrentChosse from the given manager, without touching mTotal or
        // the slider.
        CfgDef.CFG_ReView minfo = null;
        if (bSNG)
        {
            minfo = Singleton<GameMgr>.Instance.GetRevireInfo(mCurrentChosse - 1);
        }
        else
        {
            minfo = Singleton<RoomMgr>.Instance.GetRevireInfo(mCurrentChosse - 1);
        }
        UpDateReviewUi(minfo);
    }

    public void UpdateReviewInfoInSng(System.Collections.Generic.List<GameProtocol.SettltNode_Match> result, int iPotNums, int iHandNum)
    {
        // Match counterpart of UpdateReviewInfo. Seats come from GameMgr's current table, results
        // use stack instead of grade, and there is no insurance or deuce-seven handling. The
        // record also carries the table ID, which later marks it as a match hand for collecting.
        if (result == null || result.Count == 0)
        {
            return;
        }

        CfgDef.CFG_ReView minfo = new CfgDef.CFG_ReView();

        //读取公共牌
        if (Singleton<GameMgr>.Instance.GetCurPubPokers != null && Singleton<GameMgr>.Instance.GetCurPubPokers.Count >= 3)
        {
            minfo.m_CommunityPockers = new System.Collections.Generic.List<int>(Singleton<GameMgr>.Instance.GetCurPubPokers);
        }

        //服务器时间
        minfo.m_ServerTime = Singleton<ServerTime>.Instance.CurServerTime;

        //底池
        minfo.m_TotalBet = iPotNums;
        minfo.m_GameID = Singleton<GameMgr>.Instance.GrtCurSoleID;
        minfo.m_iTableID = Singleton<GameMgr>.Instance.GetCurInTableID;
        //手数
        minfo.m_HandNum = iHandNum;

        GameProtocol.GameBaseInfo_Match baseInfo = Singleton<GameMgr>.Instance.GetCurGameBaseInfo;

        if (baseInfo != null && baseInfo.club_info != null)
        {
            minfo.strClubName = baseInfo.club_info.club_name;
        }

        // Only TP_OMAHA counts as four-card here, whereas the room path flags every non-Hold'em
        // type.
        if (Singleton<GameMgr>.Instance.GetCurGameOptions.tp_type == GameProtocol.TP_Type.TP_OMAHA)
        {
            minfo.m_IsOmhaGame = 1;
        }

        minfo.m_lstAllRoleInfo.Clear();
        for (int i = 0; i < Singleton<GameMgr>.Instance.GetCurTableInfo.pos_info.Count; ++i )
        {
            GameProtocol.PosInfo_Match allPosInfo = Singleton<GameMgr>.Instance.GetCurTableInfo.pos_info[i];

            // Skips null entries, seats with no player, and any status whose enum value is below
            // PSM_IN_THE_GAME.
            if (allPosInfo == null || allPosInfo.player_id == 0 || 
                (int)allPosInfo.pos_status < (int)GameProtocol.PosStatus_Match.PSM_IN_THE_GAME)
            {
                continue;
            }

            bool bFind = false;
            bool bPreFlop = false;
            CfgDef.CFG_ReRoleInfo mReRoleInfo = new CfgDef.CFG_ReRoleInfo();
            GameProtocol.SettltNode_Match res = new GameProtocol.SettltNode_Match();
            for (int j = 0; j < result.Count; ++j)
            {
                if (result[j].pos_id == allPosInfo.pos_id)
                {
                    if (result[j].hand1 == 0 && result[j].hand2 == 0 && result.Count > 1)
                    {
                        bPreFlop = true;
                    }
                    res = result[j];
                    bFind = true;
                    break;
                }
            }

            // Seats whose player info cannot be found are left out of the record.
            CfgDef.SNG_PlayerInfo mPlayerInfo = Singleton<GameMgr>.Instance.GetPlayerSimpleInfoByPlayerID(allPosInfo.player_id);

            if (mPlayerInfo == null)
            {
                continue;
            }

            mReRoleInfo.m_RoleName = mPlayerInfo.m_strName;
            mReRoleInfo.m_Head = mPlayerInfo.m_icon;
            mReRoleInfo.m_RoleId = mPlayerInfo.m_id;
            mReRoleInfo.m_isShowPoker = Singleton<GameMgr>.Instance.PosIsShowPoker(Singleton<GameMgr>.Instance.GetCurTableInfo.pos_info[i].pos_id) ? 1 : 0;

            mReRoleInfo.m_lstCard.Clear();
            if (bFind == false)  //代表可能弃牌
            {
                mReRoleInfo.m_WinNum = -allPosInfo.hand_bet;
                mReRoleInfo.m_lstCard.Add(allPosInfo.hand1);
                mReRoleInfo.m_lstCard.Add(allPosInfo.hand2);
                if (Singleton<GameMgr>.Instance.GetCurGameOptions.tp_type == GameProtocol.TP_Type.TP_OMAHA)
                {
                    mReRoleInfo.m_lstCard.Add(allPosInfo.hand3);
                    mReRoleInfo.m_lstCard.Add(allPosInfo.hand4);
                }
                mReRoleInfo.m_isFold = 1;
                mReRoleInfo.m_CardType = string.Empty;
            }
            else
            {
                //winNum = stack - handbet
                mReRoleInfo.m_WinNum = res.stack - allPosInfo.hand_bet;
                // Worked through the formula above: a settlement stack of 500 and a hand_bet of
                // 200 give +300.
                if (bPreFlop == true)
                {
                    mReRoleInfo.m_isFold = 2;
                }
                if (allPosInfo.hand1 > 0)
                {
                    mReRoleInfo.m_lstCard.Add(allPosInfo.hand1);
                }
                else
                {
                    mReRoleInfo.m_lstCard.Add(res.hand1);
                }
                if (allPosInfo.hand2 > 0)
                {
                    mReRoleInfo.m_lstCard.Add(allPosInfo.hand2);
                }
                else
                {
                    mReRoleInfo.m_lstCard.Add(res.hand2);
                }

                if (Singleton<GameMgr>.Instance.GetCurGameOptions.tp_type == GameProtocol.TP_Type.TP_OMAHA)
                {
                    if (allPosInfo.hand3 > 0)
                    {
                        mReRoleInfo.m_lstCard.Add(allPosInfo.hand3);
                    }
                    else
                    {
                        mReRoleInfo.m_lstCard.Add(res.hand3);
                    }

                    if (allPosInfo.hand4 > 0)
                    {
                        mReRoleInfo.m_lstCard.Add(allPosInfo.hand4);
                    }
                    else
                    {
                        mReRoleInfo.m_lstCard.Add(res.hand4);
                    }
                }
                int iCount = 0;
                //获取计算牌型的手牌
                if (mReRoleInfo.m_lstCard[0] > 0)
                {
                    ++iCount;
                }
                if (mReRoleInfo.m_lstCard[1] > 0)
                {
                    ++iCount;
                }
                if (Singleton<GameMgr>.Instance.GetCurGameOptions.tp_type == GameProtocol.TP_Type.TP_OMAHA &&
                    mReRoleInfo.m_lstCard.Count >= 4)
                {
                    if (mReRoleInfo.m_lstCard[2] > 0)
                    {
                        ++iCount;
                    }
                    if (mReRoleInfo.m_lstCard[3] > 0)
                    {
                        ++iCount;
                    }
                }
                // Same card rules as the room path: at least three community cards and two known
                // hole cards before a type is evaluated.
                if (Singleton<GameMgr>.Instance.GetCurPubPokers != null && Singleton<GameMgr>.Instance.GetCurPubPokers.Count >= 3)
                {
                    if (iCount >= 2)
                    {
                        System.Collections.Generic.List<int> mTemp = new System.Collections.Generic.List<int>();
                        mTemp.Clear();
                        System.Collections.Generic.List<Poker> lstChooseCard = new System.Collections.Generic.List<Poker>();

                        CfgDef.CardTypeTips tip = null;
                        mTemp.Add(mReRoleInfo.m_lstCard[0]);
                        mTemp.Add(mReRoleInfo.m_lstCard[1]);
                        if (Singleton<GameMgr>.Instance.GetCurGameOptions.tp_type == GameProtocol.TP_Type.TP_OMAHA)
                        {
                            mTemp.Add(mReRoleInfo.m_lstCard[2]);
                            mTemp.Add(mReRoleInfo.m_lstCard[3]);

                            foreach (int pubCard in Singleton<GameMgr>.Instance.GetCurPubPokers)
                            {
                                mTemp.Add(pubCard);
                            }
                            bool bIsOneUseTwo = true;
                            tip = CardUtility.GetPokerType(mTemp, bIsOneUseTwo);
                            if (tip != null)
                            {
                                mReRoleInfo.m_CardType = tip.m_strTypeName;
                            }
                        }
                        else
                        {
                            foreach (int pubCard in Singleton<GameMgr>.Instance.GetCurPubPokers)
                            {
                                mTemp.Add(pubCard);
                            }
                            bool bIsOneUseTwo = false;
                            tip = CardUtility.GetPokerType(mTemp, bIsOneUseTwo);
                            if (tip != null)
                            {
                                mReRoleInfo.m_CardType = tip.m_strTypeName;
                            }
                        }
                        if (tip != null)
                        {
                            lstChooseCard = tip.m_lstChooseCard;
                        }
                        if (lstChooseCard != null && lstChooseCard.Count != 0)
                        {
                            foreach (Poker mPoker in lstChooseCard)
                            {
                                // Uses the same number * 10 + tag encoding as UpdateReviewInfo.
                                int iTmp = mPoker.getNum() * 10 + int.Parse(mPoker.getTag());
                                mReRoleInfo.m_lstCard.Add(iTmp);
                            }
                        }
                    }
                    else
                    {
                        foreach (int pubCard in Singleton<GameMgr>.Instance.GetCurPubPokers)
                        {
                            mReRoleInfo.m_lstCard.Add(pubCard);
                        }
                        mReRoleInfo.m_CardType = string.Empty;
                    }
                }
            }
            minfo.m_lstAllRoleInfo.Add(mReRoleInfo);
        }

        // Stored in GameMgr only, not in RoomMgr.
        Singleton<GameMgr>.Instance.AddTempViewInfo(minfo);
    }

    public void OnClickTgCollect()
    {
        // Ignored while a previous request is pending.
        if(!bCanUse)
        {
            return;
        }

        // This key must match the one UpDateReviewUi reads: gameID_hand, with _table appended for
        // match hands.
        string strKey = lGameID + "_" + iHandNum;
        string strUrl = TagDef.GetPokerRecordCollectUrl();
        if (bSng)
        {
            strKey += "_" + iTableID;
            // URL path: base, then /match or /game, then /cancel when already collected or /save
            // otherwise, then time, game ID, table ID (match only), hand number and player ID.
            strUrl = strUrl + "/match" + (bCollect ? "/cancel" : "/save") + "/" + lTime.ToString() + "/" + lGameID.ToString() + "/" + iTableID.ToString() + "/" + iHandNum.ToString() + "/" + AvatarUtility.GetPlayerID();
        }
        else
        {
            strUrl = strUrl + "/game" + (bCollect ? "/cancel" : "/save") + "/" + lTime.ToString() + "/" + lGameID.ToString() + "/" + iHandNum.ToString() + "/" + AvatarUtility.GetPlayerID();
        }
        if (strClubName != string.Empty)
        {
            // The club name is escaped with Uri.EscapeDataString, so spaces or slashes in it stay
            // inside one path segment.
            strUrl = strUrl + "/" + Uri.EscapeDataString(strClubName);
        }

        StartCoroutine(SendMsgToWebServer(strUrl, strKey));
    }

    IEnumerator SendMsgToWebServer(string strUrl, string strFlag)
    {
        // Blocks further taps until the request completes; yield return on the WWW resumes once
        // the download finishes.
        bCanUse = false;
        WWW www = new WWW(strUrl);
        yield return www;

        // The cancel branch reads no response; it clears the flag, the PlayerPrefs entry and the
        // marker directly.
        if (bCollect)
        {
            bCollect = false;
            PlayerPrefs.SetInt(strFlag, 0);
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000363, "取消收藏")); //STR_CANCEL_COLLECT_SUCC
            spCollect.gameObject.SetActive(false);
        }
        else
        {
            string strSuccess = null;
            string strCode = null;
            if (www.responseHeaders != null)
            {
                // Save succeeds only when the sy-success header equals "true". Missing headers
                // leave both values null, which falls through to the generic failure message.
                www.responseHeaders.TryGetValue("sy-success", out strSuccess);
                www.responseHeaders.TryGetValue("sy-code", out strCode);
            }
            bool bReult = strSuccess == "true";
            string strMsg = string.Empty;
            if (bReult)//请求成功
            {
                bCollect = true;
                PlayerPrefs.SetInt(strFlag, 1);
                spCollect.gameObject.SetActive(true);
                strMsg = StringUtility.Localize(20000362, "收藏成功");//STR_SAVE_RECORD_SUCC
            }
            else if (strCode == "-201")
            {
                strMsg = StringUtility.Localize(20000366, "收藏已达上限"); //STR_SAVE_RECORD_MAX
            }
            else if (strCode == "-202")
            {
                strMsg = StringUtility.Localize(20001176, "数据尚未保存，请稍后再试");
            }
            else
            {
                // The codes -201 and -202 each have their own localized message; any other outcome
                // gets this generic one.
                strMsg = StringUtility.Localize(20000365, "收藏失败");//STR_SAVE_RECORD_ERROR
            }
            HUDInfo.ShowErrorMsg(strMsg);
        }
        // Re-enabled after either branch, so the next tap can toggle the state back.
        bCanUse = true;
    }
}
