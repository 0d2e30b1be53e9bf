/*
 * Shares one hand record to a social channel. RushInfo stores the link, title and description, and
 * shows the hole cards: four cards use the Omaha group and two or more use the Texas group. Each
 * channel button records the channel, locks further clicks and requests a screenshot of goHands.
 * The callback stores the image bytes, sends everything through DoShare, unlocks the buttons and
 * tells the record item to close its share UI.
 */
using UnityEngine;
using GameProtocol;
 


public class UrlShareItem :  MonoBehaviour {
	public GameObject goOmaha;
	public GameObject goTexas;
	public UISprite spTexasPoker1;
	public UISprite spTexasPoker2;
	public UISprite spOmahaPoker1;
	public UISprite spOmahaPoker2;
	public UISprite spOmahaPoker3;
	public UISprite spOmahaPoker4;
	public GameObject goHands;
	public PokerRocordItem mRocordItem;
	public UISprite bg;
	 
	/// <summary>
	/// These are per-instance fields, despite the prefix. They hold the payload that RushInfo and
	/// GetBytesCallBack fill and DoShare sends.
	/// </summary>
	string s_strLink = string.Empty;
	string s_strTitle = string.Empty;
    string s_strDesc;
    byte[] s_pPic;
    /// <summary>
    /// Records which channel was clicked. It is read later, when the screenshot callback runs.
    /// </summary>
    SHARE_CHANNEL shartType = SHARE_CHANNEL.SC_QQ;
	/// <summary>
	/// Stays false from a click until GetBytesCallBack runs, so any clicks in between are ignored.
	/// </summary>
	bool bCanShare = true;
	string strHead = "http://";
	
	/// <summary>
	/// The WeChat chat and friend-circle channels use the same call, with scene 0 and 1
	/// respectively. The QQ and Qzone calls also pass the image, while Facebook gets only the link,
	/// title and description. Any other channel sends nothing.
	/// </summary>
	void DoShare(SHARE_CHANNEL sc)
    {
        if ((sc == SHARE_CHANNEL.SC_WEIXIN) ||
            (sc == SHARE_CHANNEL.SC_FRIEND_CIRCLE))
        {
            int iWebScene = 0;
            if (sc == SHARE_CHANNEL.SC_FRIEND_CIRCLE)
            {
                iWebScene = 1;
            }

            MELVARIO.Instance.SendWXWebpage(s_strTitle, s_strDesc, s_strLink, s_pPic, iWebScene);
        }
        else if (sc == SHARE_CHANNEL.SC_QQ)
        {
            MELVARIO.Instance.SendBitmapAndWordsToFriends(s_strTitle, s_strDesc, s_strLink, false, s_pPic, true);
        }
        else if (sc == SHARE_CHANNEL.SC_QQ_ZONE)
        {
            MELVARIO.Instance.SendBitmapAndWordsToQzone(s_strTitle, s_strDesc, s_strLink, false, s_pPic);
        }
		else if( sc == SHARE_CHANNEL.SC_FACEBOOK )
		{
			MELVARIO.Instance.ShareTextToFacebook( s_strLink, s_strTitle, s_strDesc );	
		}
    }

    public void OnClickWeixin()
    {
        if (!bCanShare)
        {
            return;
        }

        shartType = SHARE_CHANNEL.SC_WEIXIN;
        bCanShare = false;

        GetPic();
    }

    public void OnClickCircle()
    {
        if (!bCanShare)
        {
            return;
        }

        shartType = SHARE_CHANNEL.SC_FRIEND_CIRCLE;
        bCanShare = false;

        GetPic();
    }

    public void OnClickQQ()
    {
        if (!bCanShare)
        {
            return;
        }

        shartType = SHARE_CHANNEL.SC_QQ;
        bCanShare = false;

        GetPic();
    }

    public void OnClickQQZone()
    {
        if (!bCanShare)
        {
            return;
        }

        shartType = SHARE_CHANNEL.SC_QQ_ZONE;
        bCanShare = false;

        GetPic();
    }

   	public void RushInfo(string strUrl,string title,string strDesc,string strCards)
	{
		// The url is appended to strHead as given, with no check for an existing scheme.
		s_strLink = strHead + strUrl;
		s_strTitle = title;
		s_strDesc = strDesc;

        
        // The cards are comma-separated integer ids, parsed with int.Parse. Exactly four use the
        // Omaha group, and any other count of two or more shows the first two in the Texas group.
        // Fewer than two hide both groups. A null or empty string leaves the groups as they were.
        if (!string.IsNullOrEmpty(strCards))
        {
            string[] lstCards = strCards.Split(',');
            if (lstCards.Length == 4)
            {
                spOmahaPoker1.spriteName = CardUtility.GetImageById(int.Parse(lstCards[0]));
                spOmahaPoker2.spriteName = CardUtility.GetImageById(int.Parse(lstCards[1]));
                spOmahaPoker3.spriteName = CardUtility.GetImageById(int.Parse(lstCards[2]));
                spOmahaPoker4.spriteName = CardUtility.GetImageById(int.Parse(lstCards[3]));

				spOmahaPoker1.gameObject.SetActive(true);
				spOmahaPoker2.gameObject.SetActive(true);
				spOmahaPoker3.gameObject.SetActive(true);
				spOmahaPoker4.gameObject.SetActive(true);

				goOmaha.SetActive(true);
				goTexas.SetActive(false);
            }
            else if (lstCards.Length >= 2)
            {
                spTexasPoker1.spriteName = CardUtility.GetImageById(int.Parse(lstCards[0]));
                spTexasPoker2.spriteName = CardUtility.GetImageById(int.Parse(lstCards[1]));

				spTexasPoker1.gameObject.SetActive(true);
				spTexasPoker2.gameObject.SetActive(true);
				goOmaha.SetActive(false);
				goTexas.SetActive(true);
            }
			else
			{
				goOmaha.SetActive(false);
				goTexas.SetActive(false);
			}
        }   

		// goHands is the object passed to the screenshot call in GetPic, and it is hidden after
		// the info is filled in.
		if (goHands.activeInHierarchy)
		{
			goHands.SetActive(false);
		}
	}

    void GetPic()
    {
        // Passes goHands and the bg sprite's height, local y and width. The bytes arrive in
        // GetBytesCallBack.
        ScreenShotUtility.ScreenShotToBytes1(goHands, GetBytesCallBack, bg.height, bg.transform.localPosition.y, bg.width, false);
    }

    public void GetBytesCallBack(byte[] btyes)
    {
        // The image must be stored before DoShare, which reads s_pPic. The buttons unlock after
        // the send, and the record item then closes its share UI.
        s_pPic = btyes;
        DoShare(shartType);
        bCanShare = true;
        mRocordItem.OnClickCancelShare();
    }

	public void OnClickFacebookShare()
	{
		if (!bCanShare)
        {
            return;
        }

		shartType = SHARE_CHANNEL.SC_FACEBOOK;
        bCanShare = false;
        
        GetPic();
	}
}
