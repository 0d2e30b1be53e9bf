/*
 * Nearby form with three toggles for players, games and clubs, and a grid of items built from one
 * template. On show, the static RankType chooses which toggle starts active. The toggle callback
 * then rebuilds the grid from NearMgr's data for the first toggle that is on. The can-see-me
 * toggle appears only with the player list, and its value is kept in isCanSeeInNear.
 */
using UnityEngine;
using System.Collections.Generic;
using CfgDef;

public class UINear : UIForm
{
	//附近类型的列表  玩家列表、游戏列表等
	public UIToggle tgisCanSeeInNear;
	public UIToggle tgPlayer;
	public UIToggle tgGame;
	public UIToggle tgClub;
	
	public GameObject goPrefab;
	public UIGrid grPrefab;
	//能否看到我
	private bool isCanSeeInNear=false;
	private NearType curNearType;
	/// <summary>
	/// Static, so the starting tab carries across instances; only SetCheckInit reads it.
	/// </summary>
	public static NearType RankType = NearType.PLAYER;
	private List<GameObject> lstGo = new List<GameObject>();

	protected override void _OnShow()
	{

		goPrefab.SetActive (false);
		SetCheckInit ();
		// Hidden until the player list is shown.
		this.tgisCanSeeInNear.gameObject.SetActive (false);
		base._OnShow ();
	}

	private void SetCheckInit()
	{
		switch (RankType)
		{
		case NearType.PLAYER:
		{
			tgPlayer.startsActive = true;
			tgGame.startsActive = false;
			tgClub.startsActive = false;
		}
		break;
		case NearType.GAME:
		{
			tgPlayer.startsActive = false;
			tgGame.startsActive = true;
			tgClub.startsActive = false;
		}
		break;
		case NearType.CLUB:
		{
			tgPlayer.startsActive = false;
			tgGame.startsActive = false;
			tgClub.startsActive = true;
		}
		break;
		// Any other value leaves all three toggles as they were.
		default:
		{
		}
			break;
		}
	}
	private void RushNearStatus()
	{
		// Restores the toggle from the stored value each time the player list is rebuilt.
		tgisCanSeeInNear.value = isCanSeeInNear;
	}
	private void RushPlayerList()
	{
		this.tgisCanSeeInNear.gameObject.SetActive (true);
		RushNearStatus ();
		ClearList ();
		List<NearRoleDate> dates = Singleton<NearMgr>.Instance.GetFirstNearPlayerDates ();
		
		// Items are matched to data by index: item i shows dates[i].
		List<GameObject> li = FunctionUtility.CreateAnyGameObject (goPrefab, "NearRoleItem", dates.Count);
		for (int i=0; i<li.Count; ++i)
		{
			GameObject go = li[i];
			if (go != null)
			{
				NearItem item = go.GetComponent<NearItem>();
				if (item != null)
				{
					item.SetPlayerInfo(dates[i]);
				}
				lstGo.Add(go);
			}
		}
		grPrefab.Reposition ();
	}
	private void RushGameList()
	{
		this.tgisCanSeeInNear.gameObject.SetActive (false);
		ClearList ();
		List<NearGameDate> dates = Singleton<NearMgr>.Instance.GetFirstNearGameDates ();
		
		// Same build as the player list, with game data and without the can-see-me toggle.
		List<GameObject> li = FunctionUtility.CreateAnyGameObject (goPrefab, "NearGameItem", dates.Count);
		for (int i=0; i<li.Count; ++i)
		{
			GameObject go = li[i];
			if (go != null)
			{
				NearItem item = go.GetComponent<NearItem>();
				if (item != null)
				{
					item.SetGameInfo(dates[i]);
				}
				lstGo.Add(go);
			}
		}
		grPrefab.Reposition ();
	}

	private void RushClubList()
	{
		this.tgisCanSeeInNear.gameObject.SetActive (false);
		ClearList ();
		List<NearClubDate> dates = Singleton<NearMgr>.Instance.GetFirstNearClubDates ();
		
		List<GameObject> li = FunctionUtility.CreateAnyGameObject (goPrefab, "NearClubItem", dates.Count);
		for (int i=0; i<li.Count; ++i)
		{
			GameObject go = li[i];
			if (go != null)
			{
				NearItem item = go.GetComponent<NearItem>();
				if (item != null)
				{
					item.SetClubInfo(dates[i]);
				}
				lstGo.Add(go);
			}
		}
		grPrefab.Reposition ();
	}
	private void ClearList()
	{
		// Old items are hidden and destroyed before each rebuild so lists do not pile up.
		if (lstGo == null)
		{
			return;
		}
		foreach (GameObject go in lstGo)
		{
			if (go != null)
			{
				go.SetActive(false);
				GameObject.Destroy(go);
			}
		}
		lstGo.Clear();
	}

	public override void OnClose ()
	{
		base.OnClose();
	}
	/// <summary>
	/// 附近类型的菜单
	/// </summary>
	public void OnClickcbNear()
	{
		// Stores the toggle's value so RushNearStatus can restore it on the next player list.
		bool flag = this.tgisCanSeeInNear.value;
		isCanSeeInNear = flag;
	}
	/// <summary>
	/// 附近信息：角色，游戏，俱乐部
	/// </summary>
	public void OnChooseNearInfo()
	{
		// Checked in order player, game, club; when none is on, nothing is rebuilt and curNearType
		// keeps its last value.
		if (tgPlayer.value)
		{
			curNearType = NearType.PLAYER;
			RushPlayerList ();
		}
		else if(tgGame.value)
		{
			curNearType = NearType.GAME;
			RushGameList ();
		}
		else if(tgClub.value)
		{
			curNearType = NearType.CLUB;
			RushClubList ();
		}
		Debug.Log (curNearType.ToString ());
	}
}
