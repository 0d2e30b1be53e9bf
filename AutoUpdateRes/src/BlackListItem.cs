/*
 * A row in the room's black list: SetInfo or SetInfoInSngGame stores the player, the ban group and
 * the ban value, and the remove button passes them to the scene's RoomInfoItem to send.
 */
using UnityEngine;

/// <summary>
/// One banned player in the room's black list; the remove button lifts this kind of ban.
/// </summary>
public class BlackListItem : MonoBehaviour
{
    public UIPortraitComponent Portrait;
    public UILabel lbName;

    int iPlayerID = 0;
    int iType = 0;
    int iBan = 0;

    public void SetInfo(int iHead, int iRoleID, int iIcon, string strName, int type, int ban)
    {
        iPlayerID = iRoleID;
        iType = type;
        iBan = ban;
        lbName.text = strName;
        Portrait.SetPortrait(iIcon, iRoleID);
    }

    public void SetInfoInSngGame(int iRoleID, int iIcon, string strName, int type)
    {
        iPlayerID = iRoleID;
        iType = type;
        // Tournament rows carry no ban value, so a removal from them sends 0.
        iBan = 0;
        lbName.text = strName;
        Portrait.SetPortrait(iIcon, iRoleID);
    }

    public void OnClickRemove()
    {
        // Nothing is sent when the scene has no RoomInfoItem.
        RoomInfoItem roomInfo = GameObject.FindObjectOfType<RoomInfoItem>();
        if (roomInfo != null)
        {
            roomInfo.SendMessageToServer(iType, iPlayerID, iBan);
        }
    }
}
