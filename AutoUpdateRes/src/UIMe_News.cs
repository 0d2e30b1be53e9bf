/*
 * Lists the player's club notices. _Show destroys the previous item objects, and 0.05 s later
 * OnUpdateGrid clones the hidden NewsInfo template for each message from MeManager. It then lays
 * out the grid, toggles the empty-state object and resets the admin count. The Android back key
 * and the UISystem gesture return to the lobby unless a message box or wait block is showing.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;

public class UIMe_News : MonoBehaviour 
{	public GameObject NewsPanel;
	public GameObject NewsInfo;
	public GameObject NoneInfo;
	public UIGrid NewsGrid;
	
	
	private List<GameObject> NewsObjList = new List<GameObject>();
	/// <summary>
	/// False between _Show and the delayed OnUpdateGrid. A _Show call in that window only hides the
	/// template.
	/// </summary>
	private bool isShow = true;
	
	public void _Show()
	{
		if(this.NewsInfo)
		{
			this.NewsInfo.SetActive(false);
		}
		
		if(!isShow)
		{
			return ;
		}
		
		isShow = false;
		foreach(GameObject obj in this.NewsObjList)
		{
			obj.SetActive(false);
			Destroy(obj.gameObject);
		}
		
		NewsObjList.Clear();
		// Invoked by name, so renaming OnUpdateGrid breaks this call. Destroy takes effect at the
		// end of the frame, and the delay lets the old items go before new ones are added.
		Invoke("OnUpdateGrid", 0.05f);
		
	}
	
	void Update()
	{
		if(Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape)) 
		{
			btnBack();
			
		}
		
		UISystem system = FindObjectOfType(typeof(UISystem)) as UISystem;
		
		if (system && system.isGesture)
		{
			system.isGesture = false;
			
			btnBack();
		}
		
	}
	
	public void OnUpdateGrid()
	{
		NewsGrid.Reposition();
		int i = 0;
		foreach(ClubNoticeMsg Msg in MeManager.Instance.GetMineMsgLists())
		{
			AddMsgItemObject(Msg, i);
			i += 1;
		}
		
		NewsGrid.Reposition();
		
		GameObject obj = GameObject.Find("GameFramework");
		UIAnim mUIAnim = (UIAnim)obj.GetComponent<UIAnim>();
		mUIAnim.UpdateNoneObj(this.NewsObjList.Count, NewsGrid, NoneInfo);
		
		isShow = true;
		// Zeroed after building, so a later rebuild marks no item as mirrored until the count is
		// raised again.
		MeManager.Instance.GetMineNews().Admin_num = 0;
	}
	
	public void AddMsgItemObject(ClubNoticeMsg msg, int i)
	{
		// The last Admin_num messages get the mirrored layout. With 5 messages and Admin_num 2,
		// indexes 3 and 4 are mirrored.
		bool isMirror = i < MeManager.Instance.GetMineMsgLists().Count - MeManager.Instance.GetMineNews().Admin_num ? false : true;

		    GameObject go = GameObject.Instantiate(this.NewsInfo) as GameObject;
            // The 99999 - i prefix gives later items smaller names, for example 99999 and 99998
            // for the first two, which sets their order if the grid sorts children by name.
            go.name = (99999 - i).ToString() + go.name;
            go.transform.parent = this.NewsPanel.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
	
			go.SetActive(true);
			UIMe_NewsItem item = go.GetComponent<UIMe_NewsItem>();
			
			item.init(msg, isMirror);
			
			this.NewsObjList.Add(go);

			GameObject obj = GameObject.Find("GameFramework");
			
			UIAnim mUIAnim= (UIAnim)obj.GetComponent<UIAnim>();
			mUIAnim.UpdateNoneObj(this.NewsObjList.Count, NewsGrid, NoneInfo);
		
        this.NewsGrid.Reposition();
	}
	
	public void RemoveClubItemObject(int club_id)
	{
		
		GameObject old_go = null;
		if(old_go)
		{
			Destroy(old_go.gameObject);
			this.NewsObjList.Remove(old_go);
		}	
		
		this.NewsGrid.Reposition();
	}
	
	public void btnBack()
	{
		if(UIFormManager.IsActive<UIMessageBox>())
		{
			return ;
		}
		if(UIWaitBlock.IsShowed())
		{
			return ;
		}
		
		UIFormManager.OpenForm<UILobby>(UILayerType.LATER_DOWN, UIForm.ShowHideDirection.none, 
														UIForm.ShowHideDirection.right_out);
	}
}
