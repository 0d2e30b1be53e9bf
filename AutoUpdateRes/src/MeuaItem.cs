/*
 * In-game menu panel for a card room. Init first hides every entry, then shows a subset chosen
 * from the tournament flag, whether the main player holds a seat, RoomMgr.isCanOut and the seat's
 * status. Each click handler closes the panel through OnClicClsoe, then either sends
 * "MeuaItemOpertion" with a CfgDef.MeuaOper value to goUIGame or opens a form. Standing up or
 * exiting during a live hand, and dissolving, first show a message box that calls back an OnSure
 * method on this GameObject by name.
 */
using UnityEngine;

public class MeuaItem : MonoBehaviour
{
	public bool isShow;

	public UIGrid grAllItem;

	public GameObject goDissolve;

	public GameObject goUIGame;

	public GameObject goStandUp;

	public GameObject goBuyBet;

	public GameObject goBWLZ;

	public GameObject goBackut;

	public UILabel lbBackOut;

	/// <summary>
	/// Set only by Init and read by OnClickExitGame and OnClickHelp, so Init must run before those
	/// handlers.
	/// </summary>
	private bool bSNG;

	public void Update()
	{
		// The Android back key closes the menu. Update stops once the GameObject is deactivated.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			OnClicClsoe();
		}
	}

	public void Init(bool bSngGame)
	{
		// Everything starts hidden so that entries shown by an earlier Init do not linger.
		goStandUp.SetActive(false);
		goBuyBet.SetActive(false);
		goBWLZ.SetActive(false);
		goDissolve.SetActive(false);
		goBackut.SetActive(false);
		bSNG = bSngGame;
		if (bSngGame)
		{
			goBackut.SetActive(true);
			if ((bool)lbBackOut)
			{
				lbBackOut.text = StringUtility.Localize(21000064, "退出赛事");
			}
		}
		else
		{
			if ((bool)lbBackOut)
			{
				lbBackOut.text = StringUtility.Localize(10000054, "退出牌局");
			}
			// Dissolve is offered only outside tournaments, to the room creator, while the room
			// status is FREE_ROOM.
			if ((bool)goDissolve && Singleton<RoomMgr>.Instance.GetCurrentRoomStatus() == GameProtocol.RoomStatus.FREE_ROOM && AvatarUtility.MainRoleIsCreater())
			{
				goDissolve.SetActive(true);
			}
			// A value of -1 is handled as not seated. Any other value is the seat ID passed to
			// GetPosInfoByPosID below.
			int num = Singleton<RoomMgr>.Instance.PlayerMainIsSitDown();
			if (num == -1)
			{
				goStandUp.SetActive(false);
				goBuyBet.SetActive(false);
				goBWLZ.SetActive(false);
				goBackut.SetActive(true);
			}
			else
			{
				// When isCanOut is false, stand-up and exit stay hidden and only buy and BWLZ are
				// shown.
				if (!Singleton<RoomMgr>.Instance.isCanOut())
				{
					goBuyBet.SetActive(true);
					goBWLZ.SetActive(true);
				}
				else
				{
					goStandUp.SetActive(true);
					goBuyBet.SetActive(true);
					goBWLZ.SetActive(true);
					goBackut.SetActive(true);
				}
				GameProtocol.PosInfo posInfoByPosID = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(num, -1);
				if (posInfoByPosID == null)
				{
					// A missing seat record returns before isShow is set and before the grid is
					// repositioned.
					return;
				}
				// The BWLZ entry is hidden once this seat's status is POS_KEEP.
				if (posInfoByPosID.status == GameProtocol.PosStatus.POS_KEEP)
				{
					goBWLZ.SetActive(false);
				}
				else
				{
					goBWLZ.SetActive(true);
				}
			}
		}
		isShow = true;
		// Re-lays out the grid because the set of active entries has just changed.
		grAllItem.Reposition();
	}

	public void OnClicClsoe()
	{
		base.gameObject.SetActive(false);
		isShow = false;
	}

	public void OnClickStoodUpAndLook()
	{
		int num = Singleton<RoomMgr>.Instance.PlayerMainIsSitDown();
		// If not seated, nothing happens and the menu stays open.
		if (num == -1)
		{
			return;
		}
		if (!Singleton<RoomMgr>.Instance.isCanOut())
		{
			OnClicClsoe();
			return;
		}
		GameProtocol.PosInfo posInfoByPosID = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(num, -1);
		if (posInfoByPosID == null)
		{
			return;
		}
		GameProtocol.GameStatus currentGameStatus = Singleton<RoomMgr>.Instance.GetCurrentGameStatus();
		// Asks for confirmation only while this seat is ROLE_PLAYING and the game status is
		// GAME_START or later but not GAME_SETTLE. This comparison relies on the enum's ordering.
		// For example, during GAME_SETTLE the player stands up at once.
		if (posInfoByPosID.roleStatus == GameProtocol.RoleStatus.ROLE_PLAYING && currentGameStatus != GameProtocol.GameStatus.GAME_SETTLE && currentGameStatus >= GameProtocol.GameStatus.GAME_START)
		{
			string msg = StringUtility.Localize(20000147, "是否站起围观？");
			// The callback is looked up by its name on this GameObject, so renaming OnSureStandUp
			// would silently break it.
			UIMessageBox.ShowMessage(StringUtility.Localize(20000001, "提示"), msg, base.gameObject, "OnSureStandUp", null);
			return;
		}
		OnClicClsoe();
		if ((bool)goUIGame)
		{
			goUIGame.SendMessage("MeuaItemOpertion", CfgDef.MeuaOper.STANDUP);
		}
	}

	public void OnSureStandUp(UIMessageBox.Message msg)
	{
		// Any result other than ok leaves the menu open and sends nothing.
		if (msg.result == UIMessageBox.eResult.ok)
		{
			OnClicClsoe();
			if ((bool)goUIGame)
			{
				goUIGame.SendMessage("MeuaItemOpertion", CfgDef.MeuaOper.STANDUP);
			}
		}
	}

	public void OnClickBuyBet()
	{
		OnClicClsoe();
		if ((bool)goUIGame)
		{
			goUIGame.SendMessage("MeuaItemOpertion", CfgDef.MeuaOper.BUYBET);
		}
	}

	public void OnClickBWLZ()
	{
		OnClicClsoe();
		if ((bool)goUIGame)
		{
			goUIGame.SendMessage("MeuaItemOpertion", CfgDef.MeuaOper.BWLZ);
		}
	}

	public void OnClickExitGame()
	{
		// A tournament exit skips the seat checks and the confirmation.
		if (bSNG)
		{
			OnClicClsoe();
			if ((bool)goUIGame)
			{
				goUIGame.SendMessage("MeuaItemOpertion", CfgDef.MeuaOper.EXITGAME);
			}
			return;
		}
		int num = Singleton<RoomMgr>.Instance.PlayerMainIsSitDown();
		if (num == -1)
		{
			OnClicClsoe();
			if ((bool)goUIGame)
			{
				goUIGame.SendMessage("MeuaItemOpertion", CfgDef.MeuaOper.EXITGAME);
			}
		}
		else if (!Singleton<RoomMgr>.Instance.isCanOut())
		{
			// Seated without permission to leave: the menu just closes.
			OnClicClsoe();
		}
		else
		{
			GameProtocol.PosInfo posInfoByPosID = Singleton<RoomMgr>.Instance.GetPosInfoByPosID(num, -1);
			if (posInfoByPosID == null)
			{
				return;
			}
			GameProtocol.GameStatus currentGameStatus = Singleton<RoomMgr>.Instance.GetCurrentGameStatus();
			if (posInfoByPosID.roleStatus == GameProtocol.RoleStatus.ROLE_PLAYING && currentGameStatus != GameProtocol.GameStatus.GAME_SETTLE && currentGameStatus >= GameProtocol.GameStatus.GAME_START)
			{
				string msg = StringUtility.Localize(20000145, "是否退出当前牌局？");
				UIMessageBox.ShowMessage(StringUtility.Localize(20000001, "提示"), msg, base.gameObject, "OnSureExitGame", null);
			}
			else
			{
				OnClicClsoe();
				if ((bool)goUIGame)
				{
					goUIGame.SendMessage("MeuaItemOpertion", CfgDef.MeuaOper.EXITGAME);
				}
			}
		}
	}

	public void OnSureExitGame(UIMessageBox.Message msg)
	{
		if (msg.result == UIMessageBox.eResult.ok)
		{
			OnClicClsoe();
			if ((bool)goUIGame)
			{
				goUIGame.SendMessage("MeuaItemOpertion", CfgDef.MeuaOper.EXITGAME);
			}
		}
	}

	public void OnClicJS()
	{
		// The room status is not checked again here; it was checked only when Init showed the
		// entry.
		string msg = StringUtility.Localize(20000146, "确定解散当前牌局？");
		UIMessageBox.ShowMessage(StringUtility.Localize(20000001, "提示"), msg, base.gameObject, "OnSureJS", null);
	}

	public void OnSureJS(UIMessageBox.Message msg)
	{
		if (msg.result == UIMessageBox.eResult.ok)
		{
			OnClicClsoe();
			if ((bool)goUIGame)
			{
				goUIGame.SendMessage("MeuaItemOpertion", CfgDef.MeuaOper.JIESAN);
			}
		}
	}

	public void OnClickHelp()
	{
		OnClicClsoe();
		// UIHelp reads these static flags, so they are set before the form opens. The Omaha flag
		// comes from the current game options only in a tournament.
		UIHelp.bSngGame = bSNG;
		if (bSNG)
		{
			UIHelp.bOmha = (Singleton<GameMgr>.Instance.GetCurGameOptions.tp_type == GameProtocol.TP_Type.TP_OMAHA);
		}
		else
		{
			UIHelp.bOmha = false;
		}
		UIFormManager.OpenForm<UIHelp>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, "UIHelp", false, "UIGame");
	}

	public void OnClickTableSet()
	{
		OnClicClsoe();
		if ((bool)goUIGame)
		{
			// goUIGame opens the table settings; this panel only closes itself.
			goUIGame.SendMessage("OpenmTableSetUI");
		}
	}

	public void OnClickGameShop()
	{
		OnClicClsoe();
		UIFormManager.OpenForm<UIShopInGame>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, "UIShopInGame", false, "UIGame");
	}
}
