/*
 * Replays saved hand records from a text file one at a time. InitUI parses every ///start ...
 * ///end block into a CFG_ReView and then shows the newest one. UpDateUi rebuilds the player rows,
 * pot labels, community cards and collect marker for a single record. mCurrentChosse is a 1-based
 * index into the parsed list: the step buttons only move it and set the slider, and
 * OnStepValueChange turns the slider value back into an index and redraws. The collect toggle
 * calls a web endpoint from a coroutine and mirrors the result in PlayerPrefs, under a key built
 * from the game id, the hand number and, for SNG hands, the table id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using CfgDef;
using System.IO;

public class UIReviewDetail : UIForm 
{
    /// <summary>
    /// Whether the shown record is marked as collected; OnClickTgCollect reads it to choose save or
    /// cancel, and SendMsgToWebServer flips it once the request finishes.
    /// </summary>
    bool bCollect = false;
    bool bSng = false;

    public UIGrid grItems;
    public GameObject goPrefab;

    public UILabel lbTitle;
    public UILabel lbTotalBet;
    public GameObject NoneInfo;

    public ReViewItem[] arItems = null;

    public UILabel lbCurrOrTotal;
    public UIButton btnLeft;
    public UIButton btnRight;
    public UIButton btnBegin;
    public UIButton btnEnd;
	public UISlider sdSteps;
	
	/// <summary>
	/// 1-based position of the shown record, from 1 to mTotal once InitUI has loaded at least one
	/// record.
	/// </summary>
	private int mCurrentChosse = 0;
	private int mTotal = 0;

	public CommunityPockers mComPokerItem;

    private List<CFG_ReView> m_lstAllReView = new List<CFG_ReView>();
    /// <summary>
    /// NGUI colour tags; every use is closed with "[-]" so the colour does not spill into the text
    /// that follows.
    /// </summary>
    string colorWin = "[ff5f5f]";
    string colorLoss = "[58d68d]";
    string colorPot = "[53bfe2]";

    public GameObject goShareItem;

    /// <summary>
    /// Identity of the shown hand, copied in UpDateUi only when the record has a game id and hand
    /// number; OnClickTgCollect builds both the PlayerPrefs key and the request path from these
    /// values.
    /// </summary>
    long lGameID = -1;
    int iTableID = -1;
    int iHandNum = -1;
    long lTime = -1;
    string strClubName = string.Empty;

    public GameObject goCollect;
    public UISprite spCollect;
    
    /// <summary>
    /// Cleared while a collect request is in flight so that repeated taps cannot start a second
    /// request.
    /// </summary>
    bool bCanUse = true;

    protected override void _OnShow()
    {
        base._OnShow();
    }

    void Start()
    {

    }

    protected override void _OnHide()
    {
        base._OnHide();
    }

    void Update()
    {      
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                OnClose();
            }
        }
        // The gesture flag is reset before closing, so a single gesture closes the form only once.
        if (!isHasInputAndSlider())
        {
             UISystem sys = (UISystem)FindObjectOfType(typeof(UISystem));
             if (sys && sys.isGesture)
             {
                 sys.isGesture = false;
                 OnClose();
             }
        }
    }

	public void InitUI(string strFileName)
	{
        string strPath = strFileName;
        bool bResult = File.Exists(strPath);
        // A missing file closes the form straight away, without any message.
        if (!bResult)
        {
            OnClose();
            return;
        }      
        m_lstAllReView.Clear();
        string strAllText = File.ReadAllText(strPath, Encoding.UTF8);
        StringReader reader = new StringReader(strAllText);
        string tempLine = string.Empty;
        int iCurrLine = 0;
        bool bStart = false;
        // Each "///start" line opens a new record. The next line is the header, the one after it
        // holds the community cards, and every further line up to "///end" is one player row.
        while ((tempLine = reader.ReadLine()) != null)
        {
            if (tempLine == "///start")
            {
                CFG_ReView cfgReView = new CFG_ReView();
                m_lstAllReView.Add(cfgReView);
                bStart = true;

                iCurrLine++;
            }
            else if (tempLine == "///end")
            {
                iCurrLine = 0;
                bStart = false;
            }
            else if (bStart)
            {
                if (iCurrLine == 1)
                {
                    string[] strAllParam = tempLine.Split('\t');
                    // The header may have 4, 5 or at least 9 tab-separated fields, and each longer
                    // form adds fields: jackpot, then game id, table id, hand number and club
                    // name. With 6 to 8 fields nothing is set, and any non-numeric value makes
                    // Parse throw, which ends InitUI.
                    if (strAllParam.Length == 4)
                    {
                        m_lstAllReView[m_lstAllReView.Count - 1].m_ServerTime   = System.Int32.Parse(strAllParam[0]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_TotalBet     = System.Int32.Parse(strAllParam[1]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_Insurance    = System.Int32.Parse(strAllParam[2]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_IsOmhaGame   = System.Int32.Parse(strAllParam[3]);
                    }
                    else if (strAllParam.Length == 5)
                    {
                        m_lstAllReView[m_lstAllReView.Count - 1].m_ServerTime   = System.Int32.Parse(strAllParam[0]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_TotalBet     = System.Int32.Parse(strAllParam[1]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_Insurance    = System.Int32.Parse(strAllParam[2]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_IsOmhaGame   = System.Int32.Parse(strAllParam[3]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_JackPot      = System.Int32.Parse(strAllParam[4]);
					}
                    else if (strAllParam.Length >= 9)
                    {
                        m_lstAllReView[m_lstAllReView.Count - 1].m_ServerTime   = System.Int32.Parse(strAllParam[0]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_TotalBet     = System.Int32.Parse(strAllParam[1]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_Insurance    = System.Int32.Parse(strAllParam[2]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_IsOmhaGame   = System.Int32.Parse(strAllParam[3]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_JackPot      = System.Int32.Parse(strAllParam[4]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_GameID       = System.Int64.Parse(strAllParam[5]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_iTableID     = System.Int32.Parse(strAllParam[6]);
                        m_lstAllReView[m_lstAllReView.Count - 1].m_HandNum      = System.Int32.Parse(strAllParam[7]);
                        m_lstAllReView[m_lstAllReView.Count - 1].strClubName    = strAllParam[8];                       
                    }
                }
                else if (iCurrLine == 2)
                {
                    m_lstAllReView[m_lstAllReView.Count - 1].m_CommunityPockers.Clear();
                    string[] strAllParam = tempLine.Split('\t');
                    if (strAllParam.Length >= 1)
                    {
                        // The loop starts at index 1, so the first field of the cards line is
                        // never read, and empty fields such as a trailing tab are skipped.
                        for (int i = 1; i < strAllParam.Length; i++)
                        {
                            if (strAllParam[i] != string.Empty)
                            {
                                m_lstAllReView[m_lstAllReView.Count - 1].m_CommunityPockers.Add(System.Int32.Parse(strAllParam[i]));
                            }
                        }
                    }
                }
                else
                {
                    // Rows have 10 fields, or 11 or more when the extra deuce-seven count sits
                    // before the cards; a row with any other field count is still added to the
                    // record, with default values.
                    CFG_ReRoleInfo cfgReRoleInfo = new CFG_ReRoleInfo();
                    string[] strAllParam = tempLine.Split('\t');
                    if (strAllParam.Length == 10)
                    {
                        cfgReRoleInfo.m_RoleName      = strAllParam[0];
                        cfgReRoleInfo.m_CardType      = strAllParam[1];
                        cfgReRoleInfo.m_WinNum        = System.Int32.Parse(strAllParam[2]);
                        cfgReRoleInfo.m_RoleId        = System.Int32.Parse(strAllParam[3]);
                        cfgReRoleInfo.m_Head          = System.Int32.Parse(strAllParam[4]);
                        cfgReRoleInfo.m_isFold        = System.Int32.Parse(strAllParam[5]);
                        cfgReRoleInfo.m_isShowPoker   = System.Int32.Parse(strAllParam[6]);
                        cfgReRoleInfo.m_iBuyInsurance = System.Int32.Parse(strAllParam[7]);
                        cfgReRoleInfo.m_iPayNum = System.Int32.Parse(strAllParam[8]);
                        string strPokers              = strAllParam[9];
                        // Cards are joined with '&' and empty pieces are dropped, e.g. "12&25&"
                        // gives [12, 25].
                        string[] strAllCards          = strPokers.Split('&');
                        cfgReRoleInfo.m_lstCard.Clear();                        
                        for (int i = 0; i < strAllCards.Length; i++)
                        {
                            if (strAllCards[i] != string.Empty)
                            {
                                cfgReRoleInfo.m_lstCard.Add(System.Int32.Parse(strAllCards[i]));
                            }
                        }
                    }
                    else if (strAllParam.Length >= 11)
                    {
                        cfgReRoleInfo.m_RoleName = strAllParam[0];
                        cfgReRoleInfo.m_CardType = strAllParam[1];
                        cfgReRoleInfo.m_WinNum = System.Int32.Parse(strAllParam[2]);
                        cfgReRoleInfo.m_RoleId = System.Int32.Parse(strAllParam[3]);
                        cfgReRoleInfo.m_Head = System.Int32.Parse(strAllParam[4]);
                        cfgReRoleInfo.m_isFold = System.Int32.Parse(strAllParam[5]);
                        cfgReRoleInfo.m_isShowPoker = System.Int32.Parse(strAllParam[6]);
                        cfgReRoleInfo.m_iBuyInsurance = System.Int32.Parse(strAllParam[7]);
                        cfgReRoleInfo.m_iPayNum = System.Int32.Parse(strAllParam[8]);
                        cfgReRoleInfo.m_iDeuceSevenNum = System.Int32.Parse(strAllParam[9]);
                        string strPokers = strAllParam[10];
                        string[] strAllCards = strPokers.Split('&');
                        cfgReRoleInfo.m_lstCard.Clear();
                        for (int i = 0; i < strAllCards.Length; i++)
                        {
                            if (strAllCards[i] != string.Empty)
                            {
                                cfgReRoleInfo.m_lstCard.Add(System.Int32.Parse(strAllCards[i]));
                            }
                        }
                    }
                    m_lstAllReView[m_lstAllReView.Count - 1].m_lstAllRoleInfo.Add(cfgReRoleInfo);
                }
                iCurrLine++;
            }
        }//while
        reader.Close();
        reader.Dispose();
        reader = null;

        // A file with no "///start" block closes the form and shows a no-records message.
        if (m_lstAllReView.Count < 1)
        {
            OnClose();
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000210, "没有可查看的记录"));
            return;
        }

		mTotal 			= m_lstAllReView.Count;
		// The view opens on the last record parsed, and the counter reads mTotal/mTotal.
		mCurrentChosse 	= mTotal;
		
        UpDateUi(m_lstAllReView[m_lstAllReView.Count - 1]);
		
        UpdateStepsButton();
		
        // Setting the step count makes the slider snap to one position per record, which
        // OnStepValueChange then turns back into an index.
        sdSteps.numberOfSteps = mTotal;
	}

    void UpDateUi(CFG_ReView minfo)
    {
        if (grItems == null || goPrefab == null || minfo == null)
        {
            return;
        }
        // The template stays hidden; only its clones are shown.
        goPrefab.SetActive(false);

        if (lbTitle)
        {
            DateTime dateTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32(minfo.m_ServerTime);
            lbTitle.text = string.Format(StringUtility.Localize(20000055, "{0:D2}月{1:D2}日 {2:D2}:{3:D2}"),
                dateTime.Month, dateTime.Day, 
                dateTime.Hour, dateTime.Minute);
        }


        bCollect = false;
        bSng = false;

        if (goCollect && spCollect)
        {
            // Records with no game id or hand number get no collect toggle, so the values from the
            // previously shown record stay in lGameID and the fields after it.
            if (minfo.m_GameID != -1 && minfo.m_HandNum != -1)//不是自己当时的牌
            {
                lGameID = minfo.m_GameID;
                iHandNum = minfo.m_HandNum;
                lTime = minfo.m_ServerTime;
                strClubName = minfo.strClubName;
                goCollect.SetActive(true);
                string strFlag = lGameID + "_" + iHandNum;
                if (minfo.m_iTableID != -1)//SNG
                {
                    bSng = true;
                    iTableID = minfo.m_iTableID;
                    strFlag = strFlag + "_" + iTableID;
                }
                // The key is "gameid_handnum", plus "_tableid" for SNG, e.g. game 1001, hand 7,
                // table 3 gives "1001_7_3"; a stored 1 means collected.
                int iCollect = PlayerPrefs.GetInt(strFlag, 0);
                if (iCollect == 1)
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

        if (lbTotalBet)
        {
            lbTotalBet.text = colorPot + StringUtility.Localize(20000040, "底池") + ":" + StringUtility.ToCurrency(minfo.m_TotalBet) + "[-]";
            bool bNextLine = true;
            if (minfo.m_Insurance != 0)
            {
                string strMoney = StringUtility.ToCurrency(Math.Abs(minfo.m_Insurance));
                // The sign chooses the colour and prefix and the magnitude is formatted, so -500
                // shows as "-" followed by the currency form of 500.
                lbTotalBet.text += "\n" + (minfo.m_Insurance > 0 ? colorWin : colorLoss) + StringUtility.Localize(20000266, "保险池")+ ":" + (minfo.m_Insurance > 0 ? "+" + strMoney : "-" + strMoney) + "[-]";
                bNextLine = false;
            }
            if (minfo.m_JackPot != 0)
            {
                // After an insurance line the jackpot goes on that same line after a space;
                // otherwise it starts a new line.
                if (bNextLine)
                {
                    lbTotalBet.text += "\n";
                }
                lbTotalBet.text += " " + colorLoss + StringUtility.Localize(20000313, "JackPot")+ ":" + StringUtility.ToCurrency(minfo.m_JackPot) +  "[-]";
            }
        }

        // Rows from the previous record are destroyed before the array is replaced; null slots are
        // passed over.
        foreach (ReViewItem item in arItems)
        {
            if (item != null)
            {
                item.gameObject.SetActive(false);
                Destroy(item.gameObject);
            }
        }
        // The array has one slot per player row, including rows that are skipped below, so
        // arItems.Length counts every row in the record.
        arItems = new ReViewItem[minfo.m_lstAllRoleInfo.Count];
        for (int i = 0; i < minfo.m_lstAllRoleInfo.Count; i++ )
        {
            GameObject goNewObj = (GameObject)Instantiate(goPrefab);
            goNewObj.transform.parent = grItems.transform;
            goNewObj.transform.localPosition = Vector3.zero;
            goNewObj.transform.localRotation = Quaternion.identity;
            goNewObj.transform.localScale = Vector3.one;
            goNewObj.SetActive(true);
            goNewObj.name = System.String.Format("ReItem{0:D2}", i);

            ReViewItem newItem = goNewObj.GetComponent<ReViewItem>();
            if (newItem == null)
            {
                newItem = goNewObj.AddComponent<ReViewItem>();
            }

            CFG_ReRoleInfo minfo2 = minfo.m_lstAllRoleInfo[i];
            // A row with fewer than two cards is hidden and its slot left null.
            if (minfo2.m_lstCard.Count < 2)//数据异常
            {
                goNewObj.SetActive(false);
                continue;
            }

            newItem.SetReviewInfo(minfo2, minfo.m_IsOmhaGame==1, minfo.m_CommunityPockers);
            arItems[i] = newItem;
        }

        RushComPokers(minfo.m_CommunityPockers);

        GameObject gameobj = GameObject.Find("GameFramework");
        UIAnim anim = gameobj.GetComponent<UIAnim>();
		
        // The slot count is passed on, which decides whether NoneInfo is shown.
        anim.UpdateNoneObj(arItems.Length,grItems, NoneInfo, 0);

        grItems.Reposition();

        UpdateStepsButton();

    }

    private void UpdateStepsButton()
    {
        if (lbCurrOrTotal)
        {
            lbCurrOrTotal.text = mCurrentChosse.ToString() + "/" + mTotal.ToString();
        }
        // Left and Begin are disabled at the first record and Right and End at the last, which
        // keeps the click handlers' changes to the index within 1..mTotal.
        if (mCurrentChosse <= 1)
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

		float Value 	= sdSteps.value;
		// The slider value is scaled to an index: with 5 records a value of 0.5 gives (int)2.5 + 1
		// = 3, and a value of 1 gives 6, which is then clamped to 5.
		mCurrentChosse 	= (int)((float)(mTotal) * Value) + 1;
		
		if (mCurrentChosse > mTotal)
		{
			mCurrentChosse = mTotal;
		}
       
        CFG_ReView reView = m_lstAllReView[mCurrentChosse-1];

        UpDateUi(reView);
	}
	public void UpdateSliderValue()
	{
        // This is the inverse of OnStepValueChange: index 3 of 5 gives 2/4 = 0.5, and that value
        // maps back to index 3.
        float lfValue		= (float)(mCurrentChosse-1) / (float)(mTotal-1);
		sdSteps.value	= lfValue;
	
    }

	public void OnClickBtnLeft()
	{	
		// Only the index and the slider change here; the record is redrawn when the slider change
		// leads to OnStepValueChange.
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
		mCurrentChosse = 1;
		
		UpdateSliderValue();
	}

	public void OnClickBtnEnd()
	{
		mCurrentChosse = mTotal;
		
		UpdateSliderValue();
	}
	private void RushComPokers(List<int> lstCards)
	{
		// The community card widget is hidden here; InitInfoReview receives the card list to show.
		mComPokerItem.gameObject.SetActive(false);
		mComPokerItem.InitInfoReview(lstCards);
	}
    public void OnClickShare()
    {
        // The capture height grows with the row count: with a cell height of 100 and 4 rows, it is
        // 160 + 400 = 560 with an offset of 560 / 2 - 160 = 120, at a width of 640.
        float fHeight = 160 + grItems.cellHeight * arItems.Length;
        ScreenShotUtility.ScreenShotToBytes1(goShareItem, GetBytesCallBack, fHeight, fHeight / 2 - 160, 640, false);
    }
    public void GetBytesCallBack(byte[] btyes)
    {
        UIShare.OpenShareWnd(SHARE_TYPE.ST_PIC, StringUtility.Localize(50070023, "德友圈-手牌回顾"), string.Empty, "http://www.sharesite.example", btyes, "UIReviewDetail");
    }

    
    public void OnClickTgCollect()
    {
        if (!bCanUse)
        {
            return;
        }
        
        string strFlag = lGameID + "_" + iHandNum;
        string strUrl = TagDef.GetPokerRecordCollectUrl();
        if (bSng)
        {
            strFlag = strFlag + "_" + iTableID;
            // The path segment is "/save" when the hand is not yet collected and "/cancel" when it
            // is, followed by the time, game id, table id for SNG hands, hand number and player
            // id.
            strUrl = strUrl + "/match" + (!bCollect ? "/save" : "/cancel" )  + "/" + lTime.ToString() + "/" + lGameID.ToString() + "/" + iTableID.ToString() + "/" + iHandNum.ToString() + "/" + AvatarUtility.GetPlayerID();//本SNG 牌局时间 + gameid + tableid + handnum + player
        }
        else
        {
            strUrl = strUrl + "/game" + (!bCollect ? "/save" : "/cancel") + "/" + lTime.ToString() + "/" + lGameID.ToString() + "/" + iHandNum.ToString() + "/" + AvatarUtility.GetPlayerID();//本局 牌局时间 + gameid + handnum + player
		}
        if (strClubName != string.Empty)
        {
            // The club name is escaped, so spaces or slashes in it stay inside a single path
            // segment.
            strUrl = strUrl + "/" + System.Uri.EscapeDataString(strClubName);
		}

        StartCoroutine(SendMsgToWebServer(strUrl, strFlag));
    }

    IEnumerator SendMsgToWebServer(string strUrl, string strFlag)
    {
        // This guard stays in place until the request finishes, whether it succeeds or fails.
        bCanUse = false;
        WWW www = new WWW(strUrl);
        yield return www;
        // The cancel branch does not read the response; once the request completes it clears the
        // flag, the stored key and the marker.
        if (bCollect)
        {
            bCollect = false;
            PlayerPrefs.SetInt(strFlag, 0);
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000363, "取消收藏"));
            spCollect.gameObject.SetActive(false);
        }
        else
        {
            string strSuccess;
            string strCode;
            // A save counts as done only when the "sy-success" header is "true"; otherwise the
            // "sy-code" values -201 and -202 get their own messages and any other code gets the
            // generic failure text.
            www.responseHeaders.TryGetValue("sy-success", out strSuccess);
            www.responseHeaders.TryGetValue("sy-code", out strCode);
            bool bReult = (strSuccess == "true");
            string strMsg = string.Empty;
            if (bReult)
            {
                bCollect = true;
                PlayerPrefs.SetInt(strFlag, 1);
                spCollect.gameObject.SetActive(true);
                strMsg = StringUtility.Localize(20000362, "收藏成功");

            }
            else if (strCode == "-201")
            {
                strMsg = StringUtility.Localize(20000366, "收藏已达上限");
            }
            else if (strCode == "-202")
            {
                strMsg = StringUtility.Localize(20001176, "数据尚未保存，请稍后再试");
            }
            else
            {
                strMsg = StringUtility.Localize(20000365, "收藏失败");
            }
            HUDInfo.ShowErrorMsg(strMsg);
        }
        bCanUse = true;
    }
}
