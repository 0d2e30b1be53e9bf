/*
 * Form for adding friends. It holds a grid of recommended friend items built from the goRecomFrend
 * template, and buttons that open the search and mail-list forms. Each frame it closes itself on
 * the Android back key or when the UISystem gesture flag is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIFrends_Add : UIForm
{
    public GameObject goRecomFrendList;
    public GameObject goRecomFrend;
    public GameObject NoneInfo;
    private List<GameObject> RecomFrendObjList = new List<GameObject>();
	// Use this for initialization
	void Start () 
	{
	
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

	// Update is called once per frame
	void Update () 
	{
        //返回键
        if (Application.platform == RuntimePlatform.Android
            && Input.GetKeyDown(KeyCode.Escape))
        {
            OnClose();
        }
        // The gesture flag is cleared before closing, so one gesture closes the form once; with no
        // UISystem in the scene the form stays open.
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

    public void AddFrendObject()
    {
        // The clone is parented under the list with an identity local transform, so the grid
        // positions it from the origin.
        GameObject m_myileagelist = GameObject.Instantiate(goRecomFrend) as GameObject;
        m_myileagelist.transform.parent = goRecomFrendList.transform;
        m_myileagelist.transform.localPosition = Vector3.zero;
        m_myileagelist.transform.localRotation = Quaternion.identity;
        m_myileagelist.transform.localScale = Vector3.one;

        RecomFrendObjList.Add(m_myileagelist);
        m_myileagelist.SetActive(true);
        GameObject AniObj = GameObject.Find("GameFramework");
        UIAnim UIAni = AniObj.GetComponent<UIAnim>();
        UIGrid myGrid = goRecomFrendList.GetComponent<UIGrid>();
        // The placeholder is updated from the count after the addition, then the grid is laid out
        // again.
        UIAni.UpdateNoneObj(RecomFrendObjList.Count, myGrid, NoneInfo, 0);
        myGrid.Reposition();
    }
    public void btnFrendSeach()
    {
        UIFormManager.OpenForm<UIFrends_Seach>(
                                                         UILayerType.LATER_UP,
                                                         UIForm.ShowHideDirection.right_in,
                                                         UIForm.ShowHideDirection.none,
                                                         UIAnchorType.CENTER);
    }
    public void btnMailList()
    {
        UIFormManager.OpenForm<UIMailList>(
                                                         UILayerType.LATER_UP,
                                                         UIForm.ShowHideDirection.right_in,
                                                         UIForm.ShowHideDirection.none,
                                                         UIAnchorType.CENTER);
    }



    public void btnFrendNearby()
    {
        // Opens the same search form as btnFrendSeach.
        UIFormManager.OpenForm<UIFrends_Seach>(
                                                         UILayerType.LATER_UP,
                                                         UIForm.ShowHideDirection.right_in,
                                                         UIForm.ShowHideDirection.none,
                                                         UIAnchorType.CENTER);
    }
}
