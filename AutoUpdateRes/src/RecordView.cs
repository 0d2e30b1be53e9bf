/*
 * Rebuilds the record panel from RoomMgr's current seats on each refresh. The old rows are
 * destroyed first. Then one copy of the template row is made for each seat whose current player
 * has a role entry. The grid is laid out again, and the clock label is set from the server time as
 * hours and minutes. OnEnable only raises the open flag, and OnHide destroys the rows. When there
 * is no current room the seat list is null, so the grid stays empty.
 */
using System.Collections.Generic;
using GameProtocol;
using UnityEngine;

/// <summary>
/// Live record panel of a cash table: one row per seated player with buy-in and result, and the
/// time. The local player's name is drawn in colorMe, others in colorOther.
/// </summary>
public class RecordView : MonoBehaviour
{
    public static Color colorMe = new Color(1f, 0.8f, 0f);
    public static Color colorOther = Color.white;

    public bool isOpen = false;
    public UITexture spBg;
    public UIPanel plInfo;
    public UIGrid gridPlayer;
    public GameObject goPlayerItem;
    public UILabel lbTime;

    List<GameObject> lstItem = new List<GameObject>();

    void OnEnable()
    {
        isOpen = true;
    }

    public void UpdateRecordViewInfo()
    {
        foreach (GameObject go in lstItem)
        {
            Destroy(go);
        }
        lstItem.Clear();
        // The template is hidden so that only its copies show in the grid; each copy is switched
        // on by itself below.
        goPlayerItem.SetActive(false);

        List<PosInfo> lstPos = RoomMgr.Instance.GetCurrentPosInfo();
        if (lstPos != null)
        {
            foreach (PosInfo pos in lstPos)
            {
                RoleInfoInRoom role = RoomMgr.Instance.GetRoleInfoByRoleID(pos.roleid_cur);
                // Empty seats and seats whose player has no role entry get no row.
                if (role == null)
                    continue;
                GameObject go = GameObject.Instantiate(goPlayerItem) as GameObject;
                go.transform.parent = gridPlayer.transform;
                go.transform.localScale = Vector3.one;
                go.SetActive(true);
                // The last argument is true only for the local player's own row, compared by
                // player id.
                go.GetComponent<TotalPlayerItem>().SetInfo(role, RoomMgr.Instance.GetCurrentGameStatus(), role.id == AvatarUtility.GetPlayerID());
                lstItem.Add(go);
            }
        }
        // Reposition runs once after all rows are parented, so the grid lays them out together.
        gridPlayer.Reposition();
        RushTime();
    }

    public void RushTime()
    {
        // The server time is converted to a date and time and shown as 24-hour "HH:mm".
        lbTime.text = Singleton<ServerTime>.Instance.GetDateTimeByTime32(Singleton<ServerTime>.Instance.CurServerTime).ToString("HH:mm");
    }

    public void OnHide()
    {
        foreach (GameObject go in lstItem)
        {
            Destroy(go);
        }
        lstItem.Clear();
    }
}
