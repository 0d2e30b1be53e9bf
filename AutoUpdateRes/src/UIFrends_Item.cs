/*
 * One row of the friend list: Init fills the name label from FriendMgr's entry for the given id,
 * leaving it unchanged when the id is unknown, and the row's button opens the chat form.
 */
using UnityEngine;

public class UIFrends_Item : MonoBehaviour
{
    public UILabel FrendName;
    public UILabel LastTalk;
    public UILabel LastTime;
	void Start () 
	{
	
	}
    public void Init(int frend_id)
    {
        OnUpdateClubItemObject(frend_id);
    }
	public void OnUpdateClubItemObject(int frend_id)
    {
        // Only the name label is set; LastTalk and LastTime are left as they are.
        FrendBaseInfo Frend_info = Singleton<FriendMgr>.Instance.GetCurFrendInfo(frend_id);
        if (Frend_info != null)
        {
            if (FrendName)
            {
                FrendName.text = Frend_info.name;
            }
        }
    }
	// Update is called once per frame
	void Update () 
	{
	
	}

    public void btnGoFrend()
    {
        UIFormManager.OpenForm<UIFrends_Chat>(
                                                         UILayerType.LATER_UP,
                                                         UIForm.ShowHideDirection.right_in,
                                                         UIForm.ShowHideDirection.none,
                                                         UIAnchorType.CENTER);
    }
}
