/*
 * Shows the club-join screen's two-level area browser and a club search box. _Show hides the
 * template objects and then draws by ConfCity.CurLevel: Init0 draws the top-level area list at
 * level 0, and Init draws the cities under ConfCity.SelectMotherID at level 1. Each draw first
 * destroys the previous draw's clones, then clones templates into a grid with index-prefixed
 * names, and passes the item count to UIAnim.UpdateNoneObj. Back navigation steps from level 1 to
 * level 0; after that it either opens UIMe, when the page was entered from the new-player flow, or
 * requests the club list.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;

public class UIClub_Join : MonoBehaviour
{
    public GameObject Target;
    public GameObject goDragPanel0;
    public GameObject goDragPanel;
    public GameObject AreaObjectList;
    public GameObject AreaTitle;
    public GameObject AreaInfo;
    public GameObject CityInfo;
    public UIGrid AreaGrid;
    public UIInput ui_Input;
    public GameObject NoneInfo;

    public GameObject AreaObjectList0;
    public GameObject AreaTitle0;
    public GameObject AreaInfo0;
    public GameObject NoneInfo0;
    public UIGrid AreaGrid0;

    /// <summary>
    /// Clones made by Init and destroyed by Reset; listObj0 plays the same role for Init0 and
    /// Reset0.
    /// </summary>
    private List<GameObject> listObj = new List<GameObject>();
    public List<GameObject> listObj0 = new List<GameObject>();

    /// <summary>
    /// Static, so it stays set across instances until btnBack clears it. While it is set, Update
    /// ignores the Android back key and gestures.
    /// </summary>
    static bool m_bCallFromNewPlayer = false;
    public static void SetCallFromNewPlayer(bool b)
    {
        m_bCallFromNewPlayer = b;
    }

    public void _Show()
    {
        if (goDragPanel0)
        {
            goDragPanel0.SetActive(false);
        }
        if (goDragPanel)
        {
            goDragPanel.SetActive(false);
        }

        if (AreaTitle0)
        {
            AreaTitle0.SetActive(false);
        }
        if (AreaInfo0)
        {
            AreaInfo0.SetActive(false);
        }
        if (AreaTitle)
        {
            AreaTitle.SetActive(false);
        }
        if (AreaInfo)
        {
            AreaInfo.SetActive(false);
        }
        if (CityInfo)
        {
            CityInfo.SetActive(false);
        }

        // A level other than 0 or 1 leaves every panel hidden.
        if (Singleton<ConfCity>.Instance.CurLevel == 0)
        {
            Init0();
        }
        else if (Singleton<ConfCity>.Instance.CurLevel == 1)
        {
            // false keeps the current scroll position, since only a reset moves the scroll bar.
            Init(false);
        }

    }

    public void Init0()
    {
        Reset0();
        // A title is inserted before the first type 1 entry and before the first type 2 entry, and
        // j counts titles plus areas. Example: types 1, 1, 2 draw title 0, areas 1 and 2, title 3
        // and area 4, leaving j at 5.
        int j = 0;
        bool bHot = true;
        bool bChina = true;

        if (goDragPanel0)
        {
            goDragPanel0.SetActive(true);
        }
        if (goDragPanel)
        {
            goDragPanel.SetActive(true);
        }
        Dictionary<int, CfgDef.CFG_City> dict = Singleton<ConfCity>.Instance.GetFirstList();
        // With no list the panels stay visible and the grid is not repositioned.
        if (dict == null)
        {
            return;
        }
        foreach (KeyValuePair<int, CfgDef.CFG_City> pair in dict)
        {
            if (bHot && pair.Value.m_Type == 1)
            {
                bHot = false;
                DrawHotTitle0(StringUtility.Localize(30000011, "热门区域"), j);
                j++;
            }
            else if (bChina && pair.Value.m_Type == 2)
            {
                bChina = false;
                DrawHotTitle0(StringUtility.Localize(30000012, "其他区域"), j);
                j++;
            }
            DrawAreaInfo0(j, pair.Value);
            j++;
        }
        // UpdateNoneObj receives the total item count together with the grid and the NoneInfo0
        // placeholder; Reposition then lays out the new clones.
        GameObject mObj1 = GameObject.Find("GameFramework");
        UIAnim mUiAnim1 = mObj1.GetComponent<UIAnim>();
        mUiAnim1.UpdateNoneObj(j, AreaGrid0, NoneInfo0, 0);

        AreaGrid0.Reposition();

    }

    public void Init(bool isisReset = true)
    {
        Reset();
        int iWidth = 0;
        bool bHot = true;
        // One title is drawn for the first entry of each m_Type 0, 1 and 2. Type 0 uses the
        // selected parent area's name as its title.
        bool bHotProvin = true;
        bool bHotCity = true;
        // iPanel counts free slots in the current body. A new body sets it to 2 and takes one
        // city, the next two cities decrement it, and the fourth city finds 0 and opens a new
        // body. So each body holds at most three cities, and iWidth counts titles plus bodies.
        int iPanel = 0;
        if (goDragPanel0)
        {
            goDragPanel0.SetActive(true);
        }
        if (goDragPanel)
        {
            goDragPanel.SetActive(true);
        }
        if (isisReset)
        {
            UIScrollView ThisDragPanel = goDragPanel.GetComponent<UIScrollView>();
            if (ThisDragPanel)
            {
                ThisDragPanel.verticalScrollBar.value = 0;
            }
        }
        GameObject tAreaBody = null;

        Dictionary<int, CfgDef.CFG_City> dict = Singleton<ConfCity>.Instance.GetSecoudSubList(Singleton<ConfCity>.Instance.SelectMotherID);
        foreach (KeyValuePair<int, CfgDef.CFG_City> pair in dict)
        {
            if (bHot && pair.Value.m_Type == 0)
            {
                bHot = false;
                DrawHotTitle(Singleton<ConfCity>.Instance.SelectMotherName, iWidth);
                iWidth++;
                tAreaBody = DrawAreaInfo(iWidth);
                iWidth++;
                iPanel = 2;
            }
            else if (bHotCity && pair.Value.m_Type == 1)
            {
                bHotCity = false;
                DrawHotTitle(StringUtility.Localize(30000008, "热门城市"), iWidth);
                iWidth++;
                tAreaBody = DrawAreaInfo(iWidth);
                iWidth++;
                iPanel = 2;
            }
            else if (bHotProvin && pair.Value.m_Type == 2)
            {
                bHotProvin = false;
                DrawHotTitle(StringUtility.Localize(30000009, "热门省份"), iWidth);
                iWidth++;
                tAreaBody = DrawAreaInfo(iWidth);
                iWidth++;
                iPanel = 2;
            }
            else if (iPanel == 0)
            {
                iPanel = 2;
                tAreaBody = DrawAreaInfo(iWidth);
                iWidth++;
            }
            else
            {
                iPanel--;
            }

            // Each city is cloned into the current body. tAreaBody is never null here, because the
            // first entry either hits a title branch or finds iPanel at 0.
            GameObject CityItem = GameObject.Instantiate(CityInfo) as GameObject;
            CityItem.transform.parent = tAreaBody.transform;
            CityItem.transform.localPosition = Vector3.zero;
            CityItem.transform.localRotation = Quaternion.identity;
            CityItem.transform.localScale = Vector3.one;
            CityItem.SetActive(true);

            Area ThisAreaClub = CityItem.GetComponent<Area>();
            if (ThisAreaClub)
            {
                ThisAreaClub.mName.text = pair.Value.m_Name;
                // Area.m_City keeps the whole config row next to the shown name.
                ThisAreaClub.m_City = pair.Value;
            }
        }

        GameObject mObj = GameObject.Find("GameFramework");
        UIAnim mUiAnim = mObj.GetComponent<UIAnim>();
        mUiAnim.UpdateNoneObj(iWidth, AreaGrid, NoneInfo, 0);

        AreaGrid.Reposition();

    }

    public void Reset0()
    {
        // Destroy is deferred to the end of the frame, so deactivating first hides the old items
        // at once, before the new draw repositions the grid.
        foreach (GameObject item in listObj0)
        {
            item.SetActive(false);
            Destroy(item);
        }
        listObj0.Clear();
    }

    public void Reset()
    {
        foreach (GameObject item in listObj)
        {
            item.SetActive(false);
            Destroy(item);
        }
        listObj.Clear();
    }

    public void DrawHotTitle0(string HotName, int i)
    {
        GameObject TitleItem = GameObject.Instantiate(AreaTitle0) as GameObject;
        // The four-digit index prefix, for example 0003, makes name order match draw order, which
        // keeps titles and items in sequence if the grid sorts by name.
        TitleItem.name = string.Format("{0:D4}", i) + TitleItem.name;
        TitleItem.transform.parent = AreaObjectList0.transform;
        TitleItem.transform.localPosition = Vector3.zero;
        TitleItem.transform.localRotation = Quaternion.identity;
        TitleItem.transform.localScale = Vector3.one;
        TitleItem.SetActive(true);

        Transform tLabel = TitleItem.gameObject.transform.FindChild("Label");
        UILabel ulLabel = tLabel.GetComponent<UILabel>();
        ulLabel.text = HotName;

        listObj0.Add(TitleItem);
    }

    public void DrawHotTitle(string HotName, int i)
    {
        GameObject TitleItem = GameObject.Instantiate(AreaTitle) as GameObject;
        TitleItem.name = string.Format("{0:D4}", i) + TitleItem.name;
        TitleItem.transform.parent = AreaObjectList.transform;
        TitleItem.transform.localPosition = Vector3.zero;
        TitleItem.transform.localRotation = Quaternion.identity;
        TitleItem.transform.localScale = Vector3.one;
        TitleItem.SetActive(true);

        Transform tLabel = TitleItem.gameObject.transform.FindChild("Label");
        UILabel ulLabel = tLabel.GetComponent<UILabel>();
        ulLabel.text = HotName;

        listObj.Add(TitleItem);
    }

    public GameObject DrawAreaInfo0(int i, CfgDef.CFG_City cCity)
    {
        GameObject AreaItem = GameObject.Instantiate(AreaInfo0) as GameObject;
        AreaItem.name = string.Format("{0:D4}", i) + AreaItem.name;

        AreaItem.transform.parent = AreaObjectList0.transform;
        AreaItem.transform.localPosition = Vector3.zero;
        AreaItem.transform.localRotation = Quaternion.identity;
        AreaItem.transform.localScale = Vector3.one;

        Area tArea = AreaItem.GetComponent<Area>();
        // Without an Area component, the clone keeps the template's text.
        if (tArea)
        {
            tArea.mName.text = cCity.m_Name;
            tArea.m_City = cCity;
        }

        AreaItem.SetActive(true);

        listObj0.Add(AreaItem);
        return AreaItem;
    }

    public GameObject DrawAreaInfo(int i)
    {
        GameObject AreaItem = GameObject.Instantiate(AreaInfo) as GameObject;
        AreaItem.name = string.Format("{0:D4}", i) + AreaItem.name;

        AreaItem.transform.parent = AreaObjectList.transform;
        AreaItem.transform.localPosition = Vector3.zero;
        AreaItem.transform.localRotation = Quaternion.identity;
        AreaItem.transform.localScale = Vector3.one;

        AreaItem.SetActive(true);

        listObj.Add(AreaItem);
        return AreaItem;
    }

    void Update()
    {
        if (m_bCallFromNewPlayer)
        {
            return;
        }

        //点击ANDROID的返回键时
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))//Android BACK
            {
                btnBack();
            }
        }

        // Gestures count as Back unless the search input is being pressed.
        if (!UICamera.IsPressed(ui_Input.gameObject))
        {
            UISystem tUISys = Object.FindObjectOfType<UISystem>();
            if (tUISys && tUISys.isGesture)
            {
                tUISys.isGesture = false;
                btnBack();
            }
        }
    }

    public void btnGoSearch()
    {
        // A filtered word shows an error and sends no lookup.
        if (Singleton<WordFilterMgr>.Instance.IsFilted(ui_Input.value, true))
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000322, "有非法字符,请检查后重新输入"));
            return;
        }
        ClubProtocol.SendLookupClub(ui_Input.value, 0);
    }

    public void btnMailList()
    {
        UIFormManager.OpenForm<UIMailList>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true, null);
    }

    public void btnBack()
    {
        if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed())
        {
            return;
        }

        // At level 1, Back returns to the top-level list with the Anim_ClubJoin1 animation instead
        // of leaving the page.
        if (Singleton<ConfCity>.Instance.CurLevel == 1)
        {
            Singleton<ConfCity>.Instance.CurLevel = 0;
            Animation tAnim = gameObject.GetComponent<Animation>();
            if (tAnim)
            {
                tAnim.Play("Anim_ClubJoin1");
            }
            Init0();
            return;
        }
        if (m_bCallFromNewPlayer)
        {
            // From the new-player flow, Back clears the flag and opens UIMe on its FindClub page.
            m_bCallFromNewPlayer = false;
            UIMe mMe = UIFormManager.OpenForm<UIMe>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true, null);
            if (mMe)
            {
                mMe._ReShowMeUI(UIMeTypeEnum.FindClub);
            }
            return;
        }
        // Otherwise it sets ClubManager.isSwitchUI_GetClubList and requests the club list; this
        // method does not close the page itself.
        ClubManager.Instance.isSwitchUI_GetClubList = true;
        ClubProtocol.SendGetClubList();
    }
}
