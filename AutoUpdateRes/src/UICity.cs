/*
 * Builds a two-level city picker from ConfCity data inside grids that are rebuilt on each visit.
 * Showing the form sets ConfCity.CurLevel to 0 and fills the first-level grid through Init0. Init
 * fills the second-level grid from the children of ConfCity.SelectMotherID. Each pass first
 * destroys every object it tracked last time (Reset0 or Reset), then clones hidden templates. Each
 * clone's name gets a zero-padded index, so name order follows creation order. btnBack, reached by
 * button, Android Escape or the UISystem gesture flag, steps from level two back to level one or
 * closes the form.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UICity : UIForm
{
	public GameObject goDragPanel0;
	public GameObject goDragPanel;

	/// <summary>
	/// Templates for the second level: AreaTitle is a section header, AreaInfo is a row container,
	/// and CityInfo is a single city entry placed inside a row.
	/// </summary>
	public GameObject AreaObjectList;
	public GameObject AreaTitle;
	public GameObject AreaInfo;
	public GameObject CityInfo;
	public GameObject NoneInfo;
	public UIGrid AreaGrid;

	/// <summary>
	/// Same template set for the first level, where each AreaInfo0 clone is itself one clickable
	/// area.
	/// </summary>
	public GameObject AreaObjectList0;
	public GameObject AreaTitle0;
	public GameObject AreaInfo0;
	public GameObject NoneInfo0;
	public UIGrid AreaGrid0;

	public GameObject goCityPanel;

	/// <summary>
	/// Titles and rows created by Init and Init0; Reset and Reset0 destroy and empty these lists.
	/// </summary>
	public List<GameObject> listObj = new List<GameObject>();
	public List<GameObject> listObj0 = new List<GameObject>();

	protected override void _OnShow ()
	{
		// Templates are hidden here so that only their clones show.
		if (goDragPanel0)
			goDragPanel0.SetActive (false);
		if (goDragPanel)
			goDragPanel.SetActive (false);
		if (AreaTitle0)
			AreaTitle0.SetActive (false);
		if (AreaInfo0)
			AreaInfo0.SetActive (false);
		if (AreaTitle)
			AreaTitle.SetActive (false);
		if (AreaInfo)
			AreaInfo.SetActive (false);
		if (CityInfo)
			CityInfo.SetActive (false);
		// 默认显示第一级
		Singleton<ConfCity>.Instance.CurLevel = 0;
		// Init0 runs before base._OnShow, so the grid is already filled when the form appears.
		Init0();
		base._OnShow ();
	}

	// 初始化第一级
	public void Init0()
	{
		Reset0 ();
		int num = 0;
		bool bHot = true;
		bool bOther = true;
		if (goDragPanel0)
			goDragPanel0.SetActive (true);
		if (goDragPanel)
			goDragPanel.SetActive (true);
		Dictionary<int, CfgDef.CFG_City> firstList = Singleton<ConfCity>.Instance.GetFirstList ();
		if (firstList == null)
			return;

		// A header goes in just before the first Hot entry and the first Province entry, and each
		// header uses an index. For example, types Hot, Hot, Province give title 0, areas 1 and 2,
		// title 3, area 4, and num ends at 5.
		foreach (KeyValuePair<int, CfgDef.CFG_City> v1 in firstList)
		{
			if (bHot && v1.Value.m_Type == (int)City_Type.Type_Hot)
			{
				bHot = false;
				DrawHotTitle0(StringUtility.Localize(30000011, "热门区域"), num);
				num++;
			}
			else if (bOther && v1.Value.m_Type == (int)City_Type.Type_Province)
			{
				bOther = false;
				DrawHotTitle0(StringUtility.Localize(30000012, "其他区域"), num);
				num++;
			}
			DrawAreaInfo0(num, v1.Value);
			num++;
		}
		// 画空白点
		GameObject root = GameObject.Find ("GameFramework");
		UIAnim anim = root.GetComponent<UIAnim> ();
		// num is the count of objects just placed, passed so UIAnim can add filler entries for the
		// empty slots.
		anim.UpdateNoneObj (num, AreaGrid0, NoneInfo0, 0);
		AreaGrid0.Reposition ();
	}

	// 初始化第二级
	public void Init()
	{
		Reset ();
		int num = 0;
		bool bAlphabet = true;
		bool bHot = true;
		bool bProvince = true;
		int nNumLast = 0;

		if (goDragPanel0)
			goDragPanel0.SetActive (true);
		if (goDragPanel)
			goDragPanel.SetActive (true);
		// Here goDragPanel is used without a null check, unlike the guarded calls just above.
		UIScrollView scrollView = goDragPanel.GetComponent<UIScrollView> ();
		if (scrollView) {
			scrollView.verticalScrollBar.value = 0.0f;
		}
			
		GameObject goAreaInfo = null;
		// Returns early on null, after Reset has already cleared the old rows, which leaves the
		// grid empty.
		Dictionary<int, CfgDef.CFG_City> secoudList = Singleton<ConfCity>.Instance.GetSecoudSubList (Singleton<ConfCity>.Instance.SelectMotherID);
		if (secoudList == null)
			return;
		
		// goAreaInfo holds the current row. The first entry of a section starts a header and a new
		// row and sets nNumLast to Column_Num.Current_Three. Each following entry decrements it,
		// and a new row starts only when it reaches 0, so a row holds Current_Three + 1 entries.
		// nNumLast starts at 0, so an untitled first entry still gets a row.
		foreach (KeyValuePair<int, CfgDef.CFG_City> v1 in secoudList)
		{
			// 几张图片一行
			if (bAlphabet && v1.Value.m_Type == (int)City_Type.Type_Alphabet)//字母
			{
				bAlphabet = false;
				DrawHotTitle(Singleton<ConfCity>.Instance.SelectMotherName, num);
				num++;
				goAreaInfo = DrawAreaInfo(num);
				num++;
				nNumLast = (int)Column_Num.Current_Three;
			}else if (bHot && v1.Value.m_Type == (int)City_Type.Type_City)//热门的城市
			{
				bHot = false;
				DrawHotTitle(StringUtility.Localize(30000008, "热门城市"), num);
				num++;
				goAreaInfo = DrawAreaInfo(num);
				num++;
				nNumLast = (int)Column_Num.Current_Three;
			}else if(bProvince && v1.Value.m_Type == (int)City_Type.Type_Province)//热门的省份
			{
				bProvince = false;
				DrawHotTitle(StringUtility.Localize( 30000009, "热门省份"), num);
				num++;
				goAreaInfo = DrawAreaInfo(num);
				num++;
				nNumLast = (int)Column_Num.Current_Three;
			}else if(nNumLast == 0)
			{
				nNumLast = (int)Column_Num.Current_Three;
				goAreaInfo = DrawAreaInfo(num);
				num++;
			}
			else
			{
				nNumLast--;
			}

			// City entries are not added to listObj; they go away when Reset destroys their parent
			// row.
			GameObject obj = UnityEngine.Object.Instantiate(CityInfo) as GameObject;
			obj.transform.parent = goAreaInfo.transform;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localRotation = Quaternion.identity;
			obj.transform.localScale = Vector3.one;
			obj.SetActive (true);
			// 填充地域信息
			Area area = obj.GetComponent<Area>();
			if (area)
			{
				area.mName.text = v1.Value.m_Name;
				area.m_City = v1.Value;
			}
		}

		// 画空白点
		GameObject root = GameObject.Find ("GameFramework");
		UIAnim anim = root.GetComponent<UIAnim> ();
		anim.UpdateNoneObj (num, AreaGrid, NoneInfo, 0);
		AreaGrid.Reposition ();
	}

	/// <summary>
	/// Objects are deactivated before Destroy because Unity only removes them at the end of the
	/// frame, and they would otherwise stay visible until then.
	/// </summary>
	public void Reset0()
	{
		foreach(GameObject go in listObj0)
		{
			go.SetActive(false);
			GameObject.Destroy(go);
		}
		listObj0.Clear ();
	}

	public void Reset()
	{
		foreach(GameObject go in listObj)
		{
			go.SetActive(false);
			GameObject.Destroy(go);
		}
		listObj.Clear ();
	}

	public void DrawHotTitle0(string HotName, int i)
	{
		GameObject obj = UnityEngine.Object.Instantiate(AreaTitle0) as GameObject;
		// For example, index 3 gives "0003" followed by the template name, so names sort in
		// creation order.
		obj.name = string.Format("{0:D4}", i) + obj.name;
		obj.transform.parent = AreaObjectList0.transform;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localRotation = Quaternion.identity;
		obj.transform.localScale = Vector3.one;
		obj.SetActive (true);
		// The header text goes on a child named "Label"; a clone without it keeps the template
		// text.
		Transform title = obj.gameObject.transform.FindChild("Label");
		if (title)
		{
			UILabel mName = title.GetComponent<UILabel>();
			mName.text = HotName;
		}
		listObj0.Add (obj);
	}

	public void DrawHotTitle(string HotName, int i)
	{
		GameObject obj = UnityEngine.Object.Instantiate(AreaTitle) as GameObject;
		obj.name = string.Format("{0:D4}", i) + obj.name;
		obj.transform.parent = AreaObjectList.transform;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localRotation = Quaternion.identity;
		obj.transform.localScale = Vector3.one;
		obj.SetActive (true);
		Transform title = obj.gameObject.transform.FindChild("Label");
		if (title)
		{
			UILabel mName = title.GetComponent<UILabel>();
			mName.text = HotName;
		}
		listObj.Add (obj);
	}

	public GameObject DrawAreaInfo0(int i, CfgDef.CFG_City cCity)
	{
		GameObject obj = UnityEngine.Object.Instantiate(AreaInfo0) as GameObject;
		obj.name = string.Format("{0:D4}", i) + obj.name;
		obj.transform.parent = AreaObjectList0.transform;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localRotation = Quaternion.identity;
		obj.transform.localScale = Vector3.one;
		// The Area component is filled before activation, so the entry already carries its name
		// and config when it becomes active.
		Area area = obj.GetComponent<Area>();
		if (area)
		{
			area.mName.text = cCity.m_Name;
			area.m_City = cCity;
		}
		obj.SetActive (true);
		listObj0.Add (obj);
		return obj;
	}

	/// <summary>
	/// Returns the row so that Init can parent city entries under it.
	/// </summary>
	public GameObject DrawAreaInfo(int i)
	{
		GameObject obj = UnityEngine.Object.Instantiate(AreaInfo) as GameObject;
		obj.name = string.Format("{0:D4}", i) + obj.name;
		obj.transform.parent = AreaObjectList.transform;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localRotation = Quaternion.identity;
		obj.transform.localScale = Vector3.one;
		obj.SetActive (true);
		listObj.Add (obj);
		return obj;
	}

	protected override void _OnHide()
	{
		base._OnHide();
	}

	public override void OnClose()
	{
		base.OnClose();
	}
		
	public void btnBack()
	{
		// Input is ignored while a message box or wait block is up.
		if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed())
		{
			return;
		}
		// At level two the level drops to Level_One, the panel animation plays and the first-level
		// grid is rebuilt. At any other level the form closes.
		if (Singleton<ConfCity>.Instance.CurLevel == (int)Show_Level.Level_Two)//第二级回到第一级 点击返回或者esc
		{
			Singleton<ConfCity>.Instance.CurLevel = (int)Show_Level.Level_One;
			if (goCityPanel) {
				Animation anim = goCityPanel.GetComponent<Animation>();
				if (anim) {
					anim.Play("Anim_ClubJoin1");
				}
			}
			Init0();
		}
		else
		{
			OnClose();
		}
	}

	private void Update()
	{
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown(KeyCode.Escape)) {
				btnBack();
			}
		}
		// The gesture flag is cleared before btnBack, so one gesture gives exactly one back step.
		UISystem uiSystem = GameObject.FindObjectOfType<UISystem>();
		if (uiSystem && uiSystem.isGesture) {
			uiSystem.isGesture = false;
			btnBack();
		}
	}
}
