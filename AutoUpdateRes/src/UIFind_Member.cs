/*
 * A list entry for a discovered game, either a normal room or an SNG match depending on bSng,
 * which selects whether portraits are read from data or from gameBaseInfo. Clicking the entry
 * opens a confirmation box naming the game. On confirmation, an EnterGame_Req carrying
 * iInvitationID is sent while a waiting overlay is shown.
 */
using System;
using UnityEngine;
using GameProtocol;

public class UIFind_Member : MonoBehaviour
{
    public UILabel ul_Name;
    public UILabel ul_ReminTime;

    public UISprite us_Blind;
    public UILabel ul_Blind;

    public UISprite us_Time;
    public UILabel ul_Time;

    public UILabel ul_PersonNum;

    public UILabel ul_OwnerName;
    public UILabel ul_Status;
    public GameObject go_News;
    public UILabel ul_NewsNum;

    /// <summary>
    /// Source for portraits when bSng is false; gameBaseInfo serves SNG entries instead.
    /// </summary>
    public Discover_Runing data;

	public UISprite sp_GameType;

	public GameObject goGameingTips;

	public bool bSng;
	public UISprite spSNGTips;

	public UITable table_Right;

	public GameBaseInfo_Match gameBaseInfo;

	public UILabel goIsSignup;
	public UITable ut_Table;

	public UIPortraitComponent Portrait;
	public UIPortraitComponent Portrait1;

	public int iRoomID;
	/// <summary>
	/// Sent as the invitation of the enter request, so it must be set before the user confirms.
	/// </summary>
	public int iInvitationID;

	/// <summary>
	/// Portrait shows the club icon when a club is present and the creator otherwise, while
	/// Portrait1 always shows the creator; setDefault runs before each main-portrait load.
	/// </summary>
	public void initPortrait()
	{
		if (bSng)
		{
			if (gameBaseInfo != null && gameBaseInfo.club_info != null)
			{
				if (Portrait)
				{
					Portrait.Type = PortraitType.Club;
					Portrait.setDefault();
					Portrait.SetPortrait(gameBaseInfo.club_info.club_icon, 0,  true);
				}
			}
			else
			{
				if (Portrait)
				{
					Portrait.Type = PortraitType.Player;
					Portrait.setDefault();
					if (Portrait)
						Portrait.SetPortrait(gameBaseInfo.createor_info.role_icon, gameBaseInfo.createor_info.role_id, true);
				}
			}

			Portrait1.Type = PortraitType.Player;
			if (Portrait1)
			{
				Portrait1.SetPortrait(gameBaseInfo.createor_info.role_icon, gameBaseInfo.createor_info.role_id, true);
			}
		}
		else
		{
			// Only a positive club_id counts as a club room; zero falls through to the builder's
			// icon.
			if (data.club_id > 0)
			{
				if (Portrait)
				{
					Portrait.Type = PortraitType.Club;
					Portrait.setDefault();
					Portrait.SetPortrait(data.club_icon, 0, true);
				}
			}
			else
			{
				if (Portrait)
				{
					Portrait.Type = PortraitType.Player;
					Portrait.setDefault();
					if (Portrait)
						Portrait.SetPortrait(data.builder_icon, data.builder_id, true);
				}
			}

			// 创建者头像
			Portrait1.Type = PortraitType.Player;
			if (Portrait1)
				Portrait1.SetPortrait(data.builder_icon, data.builder_id, true);
		}
	}

	public void btnFindItem()
	{
		string msg = string.Empty;

		if (bSng)
		{

			msg = StringUtility.Localize(21000077, "进入赛事:") + ul_Name.text;
		}
		else
		{
			msg = StringUtility.Localize(30030087, "进入房间:") + ul_Name.text;
		}

		// The box calls OnClickEnterRoom on this gameObject by name, so renaming that method
		// breaks confirmation.
		UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), msg, gameObject, "OnClickEnterRoom", null);
	}

	public void OnClickEnterRoom(UIMessageBox.Message msg)
	{
		// Any other result closes the box without sending anything.
		if (msg.result == UIMessageBox.eResult.ok)
		{
			EnterGame_Req req = new EnterGame_Req();
			req.invitation = iInvitationID;
			if (bSng)
			{
				UIWaitBlock.ShowUI(StringUtility.Localize(21000045, "进入赛事..."), 8.0f);
			}
			else
			{
				UIWaitBlock.ShowUI(StringUtility.Localize(20000033, "加入房间..."), 8.0f);
			}

			NetUtility.Send<EnterGame_Req>(req, -1, 2, string.Empty);
		}
	}
}
