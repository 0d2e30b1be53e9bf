/*
 * Friend list panel: on each enable it adds a fixed friend entry to FriendMgr, destroys the item
 * objects it built last time and builds one item per entry of FriendMgr's friend map from the
 * hidden goFrend template. Each item shows its friend by id through UIFrends_Item. After each
 * addition the empty-list placeholder is updated from the item count and the grid is repositioned.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIFrends : MonoBehaviour
{
    public GameObject goFrendsList;
    public GameObject goFrend;
    public GameObject NoneInfo;
	//对象列表对象父控件Update
	private UIGrid grid;
	//对象列表对象Placed
    private List<GameObject> FrendObjList = new List<GameObject>();
	// Use this for initialization
	void Start () 
	{
        goFrend.SetActive(false);
	}
    public void OnEnable()
    {
        // Cached here because OnUpdateGrid uses it.
        grid = goFrendsList.GetComponent<UIGrid>();

        // addFrend ignores an existing id, so repeated enables keep a single entry with id 123456.
        FrendBaseInfo invitation1 = new FrendBaseInfo();
        invitation1.id = 123456;
        invitation1.name = "哈哈";
        invitation1.icon = 201;
        Singleton<FriendMgr>.Instance.addFrend(invitation1);

        CleanFrend_List();
        OnUpdateGrid();
    }
    public void CleanFrend_List()
    {
        foreach (GameObject go in FrendObjList)
        {
            go.SetActive(false);
            // Items are destroyed and the list is cleared so the rebuild does not stack on the
            // previous one.
            GameObject.Destroy(go);
        }
        FrendObjList.Clear();
    }
    public void OnUpdateGrid()
    {
        // Runs before any item exists; each AddFrendItemObject repositions again after its
        // addition.
        grid.Reposition();

        Dictionary<int, FrendBaseInfo> Frends_List = Singleton<FriendMgr>.Instance.GetFrendsList();

        foreach (KeyValuePair<int, FrendBaseInfo> frendinfo in Frends_List)
		{
            AddFrendItemObject(frendinfo.Value.id);
		}
    }

    public void AddFrendItemObject(int frend_id)
    {
        // The clone is parented under the list and its local transform reset, so the grid places
        // it from the origin.
        GameObject m_myileagelist = GameObject.Instantiate(goFrend) as GameObject;
        m_myileagelist.transform.parent = goFrendsList.transform;
        m_myileagelist.transform.localPosition = Vector3.zero;
        m_myileagelist.transform.localRotation = Quaternion.identity;
        m_myileagelist.transform.localScale = Vector3.one;

        UIFrends_Item myitem = m_myileagelist.GetComponent<UIFrends_Item>();
        myitem.Init(frend_id);
        FrendObjList.Add(m_myileagelist);
        m_myileagelist.SetActive(true);
        GameObject AniObj = GameObject.Find("GameFramework");
        UIAnim UIAni = AniObj.GetComponent<UIAnim>();
        UIGrid myGrid = goFrendsList.GetComponent<UIGrid>();
        // The count after the addition decides whether the NoneInfo placeholder shows.
        UIAni.UpdateNoneObj(FrendObjList.Count, myGrid, NoneInfo, 0);
        myGrid.Reposition();
    }
	// Update is called once per frame
	void Update () 
	{
	
	}

    public void btnFrendsList()
    {
        UIFormManager.OpenForm<UIFrends_List>(
                                                         UILayerType.LATER_UP,
                                                         UIForm.ShowHideDirection.right_in,
                                                         UIForm.ShowHideDirection.none,
                                                         UIAnchorType.CENTER);
    }
}
