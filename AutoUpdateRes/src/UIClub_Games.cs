/*
 * Shows the running games of the selected club as a list of rows, each copied from the Room
 * template under Panel and laid out by grid. ShowClubGame reads the full list from ClubManager and
 * filters it by the saved All/HasPos choice. It then destroys every existing row and rebuilds the
 * list, while UpdateClubGame and RemoveClubGameObject change single rows in place. RoomObjList and
 * index are the shared state: each add appends to the list and increments index, which names the
 * rows in order. Update polls for a fresh list on a timer and routes the Android back key or a
 * gesture flag to btnBack, whose coroutine returns to the club chat or to the lobby.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIClub_Games : MonoBehaviour
{
    public GameObject Target;
    public GameObject Panel;
    public GameObject Room;
    public GameObject NoneInfo;
    public GameObject YNone;
    public UIGrid grid;
    public GameObject goFilter; //筛选
    public UIToggle tgCheckAll;
    public UIToggle tgCheckHasPos;
    enum Filter_State //筛选  0全部 1可加入
    {
        All = 0,
        HasPos = 1,
    }
    private Filter_State curFilterState;

    private List<GameObject> RoomObjList = new List<GameObject>();
    /// <summary>
    /// Measured in DateTime ticks of 100 ns, so 200000000 ticks is 20 seconds between automatic
    /// requests.
    /// </summary>
    private static long s_nRefeashTimeIntrval = 200000000;
    /// <summary>
    /// Public and static, so all instances share this timestamp. It is not written in this class,
    /// so once Now passes it plus the interval, every Update sends another request until it is
    /// moved forward elsewhere.
    /// </summary>
    public static long s_nLastRefeash = 0;
    /// <summary>
    /// Running counter used only to name rows; ShowClubGame resets it to 0 before rebuilding.
    /// </summary>
    private int index;
    void Update()
    {
        // Android back key closes the form
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            btnBack();
        }

        if (this.gameObject.activeInHierarchy)
        {

            if (System.DateTime.Now.Ticks > s_nLastRefeash + s_nRefeashTimeIntrval)
            {
                RequestUpdate();
            }
        }
        UISystem _UISystem = GameObject.FindObjectOfType<UISystem>();
        // FindObjectOfType runs every frame. The flag is cleared before btnBack so that one
        // gesture triggers one back action.
        if (_UISystem && _UISystem.isGesture)
        {
            _UISystem.isGesture = false;
            btnBack();
        }
    }
    public void RequestUpdate()//发请求
    {
        ClubProtocol.SendGetGameInClubRuning(ClubUtility.SelectClubID);
    }

    /// <summary>
    /// With isFristIn, the saved filter is loaded from PlayerPrefs and both toggles are synced;
    /// later calls reuse curFilterState. A stored value other than 0 or 1 leaves the toggles
    /// untouched and matches neither filter branch, so the list comes up empty.
    /// </summary>
    public void ShowClubGame(bool isFristIn = false)//显示所有牌局
    {
        Dictionary<int, CfgDef.Club_GamesInfo> Runs = ClubManager.Instance.GetDiscoverRunList(ClubUtility.SelectClubID); //全部
        Dictionary<int, CfgDef.Club_GamesInfo> newRuns = new Dictionary<int, CfgDef.Club_GamesInfo>();

        // When ClubManager returns no list, the filter bar keeps its state, existing rows are
        // still destroyed and nothing is added.
        if (Runs != null)
        {
            goFilter.SetActive(Runs.Count > 0 ? true : false);
            if (isFristIn)
            {
                curFilterState = (Filter_State)PlayerPrefs.GetInt("ClubGames_Filter", Convert.ToInt32(Filter_State.All));
                if (curFilterState == Filter_State.All)
                {
                    tgCheckAll.value = true;
                    tgCheckHasPos.value = false;
                }
                else if (curFilterState == Filter_State.HasPos)
                {
                    tgCheckAll.value = false;
                    tgCheckHasPos.value = true;
                }
            }


            // Entries are re-keyed: TD games by room_id, all others by base_info.match_id.
            // Dictionary.Add throws on a duplicate key, so a room_id equal to a match_id in the
            // same list throws here.
            if (curFilterState == Filter_State.All)
            {
                foreach (KeyValuePair<int, CfgDef.Club_GamesInfo> item in Runs)
                {
                    CfgDef.Club_GamesInfo GameInfo = item.Value; //俱乐部牌局列表数据

                    //DN牌局
                    if (GameInfo.m_Games_Type == GameProtocol.MatchType.MT_TD)
                    {
                        newRuns.Add(GameInfo.room_id, GameInfo);
                    }
                    else
                    {
                        newRuns.Add(GameInfo.base_info.match_id, GameInfo);
                    }
                }
               
            }
            else if (curFilterState == Filter_State.HasPos)
            {
                foreach (KeyValuePair<int, CfgDef.Club_GamesInfo> item in Runs)
                {
                    CfgDef.Club_GamesInfo GameInfo = item.Value;
                    //DN牌局
                    if (GameInfo.m_Games_Type == GameProtocol.MatchType.MT_TD)
                    {
                        // A TD game passes only while the seated count is below the seat count;
                        // for example 5 of 6 passes and 6 of 6 does not.
                        if (GameInfo.sitdow_num < GameInfo.pos_num)
                        {
                            newRuns.Add(GameInfo.room_id, GameInfo);
                        }

                    }
                    else
                    {
                        // Non-TD games pass only when they are SNG and already bought into, so any
                        // other match type is dropped by this filter.
                        if (GameInfo.m_Games_Type == GameProtocol.MatchType.MT_SNG && GameInfo.is_buyin) //是DN牌局&&已经报名 显示牌局
                        {
                            newRuns.Add(GameInfo.base_info.match_id, GameInfo);
                        }
                    }
                }
            }

        }

        // Each old row is deactivated before Destroy because Unity only destroys at the end of the
        // frame, and deactivation hides it at once.
        foreach (GameObject Obje in RoomObjList)//清除record预制体
        {
            Obje.SetActive(false);
            GameObject.Destroy(Obje.gameObject);
        }
        RoomObjList.Clear();

        // The list is empty at this point, so (0+1)%2 is 1, YNone shows, and tempInt is 1/2 + 1%2
        // = 1.
        YNone.SetActive((RoomObjList.Count + 1) % 2 == 0 ? false : true);
        GameObject NoneGameObject = GameObject.Find("GameFramework");
        UIAnim UIaniminfo = NoneGameObject.GetComponent<UIAnim>();
        int tempInt = (RoomObjList.Count + 1) / 2 + (RoomObjList.Count + 1) % 2;
        UIaniminfo.UpdateNoneObj(tempInt, grid, NoneInfo, 0);
        
        OnUpdateGrid();
        // Reset after the clear so the rebuilt rows are named 0001, 0002 and so on.
        index = 0;
        foreach (KeyValuePair<int, CfgDef.Club_GamesInfo> item in newRuns) //字典
        {
            CfgDef.Club_GamesInfo GameInfo = item.Value; //俱乐部牌局列表数据
            AddClubGameObject(GameInfo);
        }

        newRuns.Clear();
        newRuns = null;
    }

    /// <summary>
    /// Appends a row for one game if it belongs to the selected club. TD games carry club_id
    /// directly and others carry it through base_info.club_info. It neither looks for an existing
    /// row for the same game nor applies the current filter.
    /// </summary>
    public void UpdateClubGame(CfgDef.Club_GamesInfo run)
    {
        if (run.m_Games_Type == GameProtocol.MatchType.MT_TD)
        {
            if (run.club_id == ClubUtility.SelectClubID)
            {
                AddClubGameObject(run);
            }
        }
        else if (run.base_info != null && run.base_info.club_info != null && run.base_info.club_info.club_id == ClubUtility.SelectClubID) //DN牌局
        {
            AddClubGameObject(run);
        }
    }

    public void AddClubGameObject(CfgDef.Club_GamesInfo Runing)//增加record预制
    {
        index++;
        GameObject InfoObj = (GameObject)GameObject.Instantiate(Room);
        // Zero-padded to four digits, so index 12 gives 0012 and names up to 9999 compare in
        // insertion order as strings.
        InfoObj.name = string.Format("{0:D4}", index);
        // The local transform is reset after reparenting so the copy takes the panel's space and
        // scale; grid sets its final position afterwards.
        InfoObj.transform.parent = this.Panel.transform;
        InfoObj.transform.localPosition = Vector3.zero;
        InfoObj.transform.localRotation = Quaternion.identity;
        InfoObj.transform.localScale = Vector3.one;
        InfoObj.SetActive(true);

        UIClub_GameRoom RoomScript = InfoObj.GetComponent<UIClub_GameRoom>();
        if (RoomScript)
        {
            RoomScript.init(Runing);
        }

        RoomObjList.Add(InfoObj);
        // tempInt is the rounded-up half of Count+1: 3 rows give 4/2+0 = 2 and 2 rows give 3/2+1 =
        // 2. YNone shows only when Count is even.
        YNone.SetActive((RoomObjList.Count + 1) % 2 == 0 ? false : true);
        GameObject NoneGameObject = GameObject.Find("GameFramework");
        UIAnim UIaniminfo = NoneGameObject.GetComponent<UIAnim>();
        int tempInt = (RoomObjList.Count + 1) / 2 + (RoomObjList.Count + 1) % 2;
        UIaniminfo.UpdateNoneObj(tempInt, grid, NoneInfo, 0);

        OnUpdateGrid();
        // The filter bar shows as soon as at least one row exists.
        goFilter.SetActive(RoomObjList.Count > 0 ? true : false);
    }

    /// <summary>
    /// room_id is compared with room_id for TD rows and with base_info.match_id for SNG rows. Rows
    /// of any other type, or rows without game data, never match, and nothing changes when no row
    /// matches.
    /// </summary>
    public void RemoveClubGameObject(int room_id)//删除record预制
    {
        GameObject InfoObj = null;

        foreach (GameObject obj in RoomObjList)
        {
            UIClub_GameRoom RoomScript = obj.GetComponent<UIClub_GameRoom>();
            if (RoomScript != null && RoomScript.m_DisRoom != null)
            {
                if (RoomScript.m_DisRoom.m_Games_Type == GameProtocol.MatchType.MT_TD)
                {
                    if (RoomScript.m_DisRoom.room_id == room_id)
                    {
                        InfoObj = obj;
                        break;
                    }
                }
                else
                {
                    if (RoomScript.m_DisRoom.m_Games_Type == GameProtocol.MatchType.MT_SNG && RoomScript.m_DisRoom.base_info.match_id == room_id)//DN牌局
                    {
                        InfoObj = obj;
                        break;
                    }
                }

            }
        }

        if (InfoObj == null)
        {
            return;
        }
        GameObject.Destroy(InfoObj.gameObject);
        RoomObjList.Remove(InfoObj);
        YNone.SetActive((RoomObjList.Count + 1) % 2 == 0 ? false : true);
        GameObject NoneGameObject = GameObject.Find("GameFramework");
        UIAnim UIaniminfo = NoneGameObject.GetComponent<UIAnim>();
        int tempInt = (RoomObjList.Count + 1) / 2 + (RoomObjList.Count + 1) % 2;
        UIaniminfo.UpdateNoneObj(tempInt, grid, NoneInfo, 0);

        // The reposition is delayed because Destroy only takes effect at the end of the frame, so
        // an immediate reposition would still lay out the removed row.
        Invoke("OnUpdateGrid", 0.05f);
        goFilter.SetActive(RoomObjList.Count > 0 ? true : false);
    }

    public void OnUpdateGrid()//刷新位置
    {
        if (grid)
        {
            grid.Reposition();
        }
    }

   

    /// <summary>
    /// Each handler ignores its first call. After that it forces the toggle pair into the chosen
    /// state, saves the choice to PlayerPrefs and rebuilds the list.
    /// </summary>
    bool isToggleAllInit = true;
    bool isToggleHasPosInit = true;
    public void OnCheckAll() //筛选按钮
    {
        if (isToggleAllInit)
        {
            isToggleAllInit = false;
            return;
        }
        tgCheckAll.value = true;
        tgCheckHasPos.value = false;
        
        curFilterState = Filter_State.All;
        PlayerPrefs.SetInt("ClubGames_Filter", Convert.ToInt32(curFilterState));
        ShowClubGame();
    }

    public void OnCheckHasPos() //筛选按钮
    {
        if (isToggleHasPosInit)
        {
            isToggleHasPosInit = false;
            return;
        }
        tgCheckAll.value = false;
        tgCheckHasPos.value = true;
        
        curFilterState = Filter_State.HasPos;
        PlayerPrefs.SetInt("ClubGames_Filter", Convert.ToInt32(curFilterState));
        ShowClubGame();
    }

    public void btnBack()//返回上级按钮
    {
        // Back is refused while a message box, wait block or screenshot overlay is up. The overlay
        // shown below therefore also refuses further presses for as long as IsShowed reports it.
        if(UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed() || UICaptureScreenshot.IsShowed())
            return;
        
        UICaptureScreenshot.ShowUI();

        StartCoroutine(LogicBack());
    }

    IEnumerator LogicBack()
    {
        // The UI switch runs after the end of the current frame, once the overlay shown in btnBack
        // has been drawn.
        yield return new WaitForEndOfFrame();

        if (ClubManager.Instance.m_InClubGamesUIType == UI_InClubGames.InClub)//回到俱乐部
        {
            UIClub mClub = Target.GetComponent<UIClub>();
            mClub._ReShowClubUI(UITypeEnum.Club_chat);
            ClubProtocol.SendGetClubMember(ClubUtility.SelectClubID);
        }
        else//回大厅
        {
            // Lobby path: these flags are reset and the club list is requested before the lobby
            // form opens.
            ClubManager.Instance.isSwitchUI_GetClubList = false;
            ClubManager.Instance.isUpdateClubTop = false; //大厅qb排序用 从俱乐部出来 跳转到大厅会刷新 该变量设置为false 让排序信息和俱乐部一致
            ClubProtocol.SendGetClubList();

            UIFormManager.OpenForm<UILobby>(UILayerType.LATER_DOWN, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.right_out);
            // Set after the lobby form opens but before _ReShowLobbyUI, from the club list held at
            // this moment; an empty list gives Club_None.
            ClubManager.Instance.curLobbyClubType = ClubManager.Instance.GetClubList().Count == 0 ? ClubManager.Lobby_ClubType.Club_None : ClubManager.Lobby_ClubType.Club_Have;
            UILobby ui_lobby = GameObject.FindObjectOfType<UILobby>();
            if (ui_lobby)
            {
                ui_lobby._ReShowLobbyUI(UILobby.ChooseType.CLUB);//新出棋牌 打开牌局
            }
            ClubUtility.SelectClubID = 0;
        }
    }
}
