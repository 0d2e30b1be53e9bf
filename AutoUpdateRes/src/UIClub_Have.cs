/*
 * Manages the lobby list of clubs the player belongs to. Each club in ClubManager's list gets a
 * copy of the ClubInfo template under ClubObjectList, which is held in ClubObjList and laid out by
 * ClubGrid. Each copy's name is a sort key built from the club's latest chat time, or from its
 * creation time when its chat list is empty, and OnRepositionNow rebuilds that key when new chat
 * arrives. _Show and OnDisable clear the items, detaching each Club_Item listener before
 * destroying it, and _Show then rebuilds them. OnGUI drives a pull-down refresh that asks the
 * server for the club list at most once every five seconds.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIClub_Have : MonoBehaviour
{
    public GameObject ClubObjectList; 
    public GameObject ClubInfo;
    public GameObject ClubNoneInfo;
    public UIGrid ClubGrid;
    public GameObject goC_J;

    public GameObject goToUpdate;
    public GameObject goDrap;

    /// <summary>
    /// Holds every live item copy. The create and join buttons detach listeners from these items
    /// without destroying them.
    /// </summary>
    List<GameObject> ClubObjList = new List<GameObject>();
    public void _Show()
    {
        if (goC_J)
        {
            goC_J.SetActive(false);
        }
        // The template itself stays inactive; only its copies are switched on.
        if (ClubInfo)
        {
            ClubInfo.SetActive(false);
        }

        // When isUpdateClubTop is set, the scroll bar snaps to the top. Otherwise the flag is only
        // set here, so the next _Show snaps.
        if (ClubManager.Instance.isUpdateClubTop)
        {
            UIScrollView scroll = goDrap.GetComponent<UIScrollView>();
            if (scroll)
            {
                scroll.verticalScrollBar.value = 0f;
            }
        }
        else
        {
            ClubManager.Instance.isUpdateClubTop = true;
        }

        CleanClub_List();
        OnUpdateGrid();
    }

    /// <summary>
    /// goToUpdate shows once goDrap is pulled more than 100 units down and hides when it comes
    /// back. A MouseUp event while it is still past that point starts the refresh.
    /// </summary>
    public void OnGUI()
    {
        if (!goToUpdate.gameObject.activeInHierarchy)
        {
            if (goDrap.transform.localPosition.y < -100)
            {
                goToUpdate.SetActive(true);
            }
        }
        else
        {
            if (goDrap.transform.localPosition.y >= -100)
            {
                goToUpdate.SetActive(false);
            }
            else
            {
                if (Event.current.type == EventType.MouseUp)//检查是否放开手指
                {
                    onDragFinished();
                }
            }
        }
    }

    public void OnDisable()
    {
        CleanClub_List();
    }

    public void CleanClub_List()
    {
        foreach (GameObject Obj in ClubObjList)
        {
            Obj.SetActive(false);
            Club_Item itemScript = Obj.GetComponent<Club_Item>();
            if (itemScript)
            {
                itemScript.RemoveListener();
            }
            GameObject.Destroy(Obj.gameObject);
        }

        ClubObjList.Clear();
    }

    /// <summary>
    /// Repositions before adding, and each AddClubItemObject repositions again, so the last add
    /// sets the final layout. This method does not clear the list, so calling it without
    /// CleanClub_List first duplicates items.
    /// </summary>
    public void OnUpdateGrid()
    {
        ClubGrid.Reposition();

        foreach (KeyValuePair<int, GameProtocol.ClubBaseInfo> de in ClubManager.Instance.GetClubList())
        {
            AddClubItemObject(de.Value.club_id);
        }
    }

    public void onDragFinished()
    {
        UIScrollView scroll = goDrap.GetComponent<UIScrollView>();
        if (scroll)
        {
            {
                // 50000000 ticks of 100 ns is 5 seconds. The shared timestamp is written only when
                // a request is actually sent.
                if (System.DateTime.Now.Ticks > ClubManager.Instance.s_nLastRefeash + 50000000)
                {
                    ClubManager.Instance.isSwitchUI_GetClubList = false;
                    ClubManager.Instance.isGotoLobbyAndRush = true;
                    ClubProtocol.SendGetClubList();
                    ClubManager.Instance.s_nLastRefeash = System.DateTime.Now.Ticks;
                }
            }
        }
    }

    public void AddClubItemObject(int club_id)
    {
        GameObject InfoObj = (GameObject)GameObject.Instantiate(ClubInfo);//创建预制体
       
        //排序使用，最新内容在前
        ChatManager.ChatMsgList chatData = ChatManager.Instance().GetClubChatData(club_id);
        if (chatData != null)
        {
            List<ChatMsg> chatMsgList = chatData.GetChatAllList();
            long sortInt = 0;
            if (chatMsgList != null)
            {
                if (chatMsgList.Count > 0)
                {
                    // Later times give smaller keys: times 8000000000 and 8000000500 give
                    // 2000000000 and 1999999500, so the newer one gets the smaller key. When
                    // chatData or the list is null, the copy keeps the name Instantiate gave it.
                    sortInt = 10000000000 - chatMsgList[chatMsgList.Count - 1].time;
                    InfoObj.name = sortInt.ToString();
                }
                else
                {
                    GameProtocol.ClubBaseInfo temp = ClubManager.Instance.GetCurClubInfo(club_id);
                    sortInt = 10000000000 - temp.create_time;
                    InfoObj.name = sortInt.ToString();
                }
            }

        }

        InfoObj.transform.parent = ClubObjectList.transform;
        InfoObj.transform.localPosition = Vector3.zero;
        InfoObj.transform.localRotation = Quaternion.identity;
        InfoObj.transform.localScale = Vector3.one;

        Club_Item C_I_S = InfoObj.GetComponent<Club_Item>();
        // Added to the list before init, so the count passed to UpdateNoneObj below includes this
        // item.
        ClubObjList.Add(InfoObj);

        InfoObj.SetActive(true);

        if (C_I_S)
        {
            C_I_S.init(club_id);
            C_I_S.UpdateNews();
        }

        GameObject NoneGameObject = GameObject.Find("GameFramework");
        UIAnim UIaniminfo = NoneGameObject.GetComponent<UIAnim>();
        UIaniminfo.UpdateNoneObj(this.ClubObjList.Count, ClubGrid, ClubNoneInfo, 0);
        ClubGrid.Reposition();
    }

    public void RemoveClubItemObject(int club_id)
    {
        GameObject InfoObj = null;

        foreach (GameObject obj in ClubObjList)
        {
            Club_Item RoomScript = obj.GetComponent<Club_Item>();
            if (RoomScript && RoomScript.ClubID == club_id)
            {
                InfoObj = obj;
                break;
            }
        }

        if (InfoObj == null)
        {
            return;
        }
        // The listener is removed before the object is destroyed, as in CleanClub_List.
        Club_Item itemScript = InfoObj.GetComponent<Club_Item>();
        if (itemScript)
        {
            itemScript.RemoveListener();
        }
        GameObject.Destroy(InfoObj.gameObject);
        ClubObjList.Remove(InfoObj);
        ClubGrid.Reposition();
        GameObject NoneGameObject = GameObject.Find("GameFramework");
        UIAnim UIaniminfo = NoneGameObject.GetComponent<UIAnim>();
        UIaniminfo.UpdateNoneObj(this.ClubObjList.Count, ClubGrid, ClubNoneInfo, 0);
    }

    /// <summary>
    /// Re-keys one club after new chat so it moves to the front; if no item exists for club_id,
    /// nothing is changed.
    /// </summary>
    public void OnRepositionNow(int club_id)
    {
        ChatManager.ChatMsgList chatData = ChatManager.Instance().GetClubChatData(club_id);
        if (chatData == null) //聊天数据为空 不重新排序
        {
            return;
        }
        List<ChatMsg> chatMsgList = chatData.GetChatAllList();
        GameObject mGameObject = null;
        foreach (GameObject Obj in this.ClubObjList)
        {
            Club_Item scriptObj = Obj.GetComponent<Club_Item>();
            if (scriptObj && scriptObj.ClubID == club_id)
            {
                mGameObject = Obj;
                break;
            }
        }

        if (mGameObject == null)
        {
            return;
        }

        //排序
        long sortInt = 0;
        // When the chat list is null, the name keeps its old key, but the grid still repositions.
        if (chatMsgList != null)
        {
            if (chatMsgList.Count > 0)
            {
                sortInt = 10000000000 - chatMsgList[chatMsgList.Count - 1].time;
                mGameObject.name = sortInt.ToString();
                
            }
            else
            {
                GameProtocol.ClubBaseInfo temp = ClubManager.Instance.GetCurClubInfo(club_id);
                sortInt = 10000000000 - temp.create_time;
                mGameObject.name = sortInt.ToString();
            }
        }
        ClubGrid.Reposition();
    }

    public void btnOther()
    {
        if (goC_J)
        {
            goC_J.SetActive(false);
        }
    }

    public void btnC_J()//创建俱乐部和加入俱乐部按钮
    {
        if (goC_J)
        {
            goC_J.SetActive(true);
        }
    }

    public void btnCreateClub()
    {
        if (goC_J)
        {
            goC_J.SetActive(false);
        }
        CityMgr.SelectCity = null;

        // Create_Have is chosen when SureCreateNum is above zero, otherwise Create_None.
        if (ClubManager.Instance.SureCreateNum() > 0)
        {
            ClubManager.Instance.CurClubType = UITypeEnum.Create_Have;
        }
        else
        {
            ClubManager.Instance.CurClubType = UITypeEnum.Create_None;
        }
        UIFormManager.OpenForm<UIClub>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none);

        // The items stay in the list and on screen with only their listeners detached; _Show or
        // OnDisable destroys them later.
        foreach (GameObject Obj in ClubObjList)
        {
            Club_Item itemScript = Obj.GetComponent<Club_Item>();
            if(itemScript)
            {
                itemScript.RemoveListener();
            }
        }

    }

    public void btnJoinClub()
    {
        goC_J.SetActive(false);
        ClubManager.Instance.CurClubType = UITypeEnum.Club_Join;
        // The city level is reset to 0 before the join form opens.
        Singleton<ConfCity>.Instance.CurLevel = 0;
        UIFormManager.OpenForm<UIClub>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none);

        foreach (GameObject Obj in ClubObjList)
        {
            Club_Item itemScript = Obj.GetComponent<Club_Item>();
            if (itemScript)
            {
                itemScript.RemoveListener();
            }
        }

    }
}
