/*
 * Button handlers for the new-player club step. Finding a club resets the city level, opens
 * UIClub's join view and flags UIClub_Join as called from the new-player flow. Finishing clears
 * that flag and opens the lobby. The confirm and friend-club handlers do nothing.
 */
using UnityEngine;

public class UIMe_JoinClub : MonoBehaviour {

	
	public void ConfirmJoinClub()
    {
	}
	
	public void OnClickFriendClub()
	{
	}
	
	public void OnClickFindClub()
	{
		//# 重置切换地区
		ConfCity.Instance.CurLevel = 0;
		
		UIClub new_ShowClub = UIFormManager.OpenForm<UIClub>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none);
		new_ShowClub._ReShowClubUI(UITypeEnum.Club_Join);
		
		UIClub_Join.SetCallFromNewPlayer(true);
	}
	
	public void OnClickFinish()
	{
		UIClub_Join.SetCallFromNewPlayer(false);
		UIFormManager.OpenForm<UILobby>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none);
	}
}
