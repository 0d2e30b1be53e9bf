/*
 * Friend list form with an alphabetical index and buttons that open the add, new-friend and lobby
 * forms. On start it hides its templates and creates one index entry from the SeachInfo template
 * for each element of FriendMgr.A_Z, in that order. Each frame it closes on the Android back key
 * or when the UISystem gesture flag is set.
 */
using UnityEngine;

public class UIFrends_List : UIForm
{
    public GameObject Drag;
    private float DragY;
    private float DragPanelY;

    public GameObject ObjectList;
    public GameObject Info;
    public GameObject LetterInfo;
    public UITable Table;


    public GameObject SeachList;
    public GameObject SeachInfo;
	void Start () 
	{
        Info.SetActive(false);
        LetterInfo.SetActive(false);
        SeachInfo.SetActive(false);
        // 28 entries: the two symbol headers, then A to Z.
        for (int i = 0; i < FriendMgr.A_Z.Length; i++)
        {
            AddSeachItem(FriendMgr.A_Z[i]);
        }
	}
	protected override void _OnShow() 
	{
		base._OnShow();
	}
	protected override void _OnHide() 
	{
		base._OnHide();
	}

    public override void OnClose()
    {
        // The exit direction and destroy flag are set before base.OnClose, so they are in place
        // when the base close runs.
        mDirection = ShowHideDirection.right_out;
        isDestroy = true;
        base.OnClose();
    }
	void Update () 
	{
        //返回键
        if (Application.platform == RuntimePlatform.Android
            && Input.GetKeyDown(KeyCode.Escape))
        {
            OnClose();
        }
        // The gesture flag is cleared before closing, so one gesture closes the form once.
        UISystem uisys = GameObject.FindObjectOfType<UISystem>();
        if (uisys != null)
        {
            if (uisys.isGesture)
            {
                uisys.isGesture = false;
                OnClose();
            }
        }
	}
    public void AddSeachItem(string name)
    {
        GameObject m_myileagelist = GameObject.Instantiate(SeachInfo) as GameObject;
        // Each entry is named after its letter, so it can be found by name under SeachList.
        m_myileagelist.name = name;
        m_myileagelist.transform.parent = SeachList.transform;
        m_myileagelist.transform.localPosition = Vector3.zero;
        m_myileagelist.transform.localRotation = Quaternion.identity;
        m_myileagelist.transform.localScale = Vector3.one;
        m_myileagelist.SetActive(true);

        // The label is set only when the template has a child named Letter.
        Transform letters = m_myileagelist.transform.FindChild("Letter");
        if (letters != null)
        {
            letters.GetComponent<UILabel>().text = name;
        }
    }

    public void btnFrendAdd()
    {
        UIFormManager.OpenForm<UIFrends_Add>(
                                                         UILayerType.LATER_UP,
                                                         UIForm.ShowHideDirection.right_in,
                                                         UIForm.ShowHideDirection.none,
                                                         UIAnchorType.CENTER);
    }
    public void btnNewFrend()
    {
        UIFormManager.OpenForm<UIFrends_New>(
                                                         UILayerType.LATER_UP,
                                                         UIForm.ShowHideDirection.right_in,
                                                         UIForm.ShowHideDirection.none,
                                                         UIAnchorType.CENTER);
    }
    public void btnBack()
    {
        // The lobby opens on the lower layer with right_out as its hide direction; this form
        // itself is not closed here.
        UIFormManager.OpenForm<UILobby>(
                                                         UILayerType.LATER_DOWN,
                                                         UIForm.ShowHideDirection.none,
                                                         UIForm.ShowHideDirection.right_out,
                                                         UIAnchorType.CENTER);
    }
}
