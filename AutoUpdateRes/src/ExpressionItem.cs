/*
 * Expression panel opened from the table. Init records whether the table is an SNG table, which
 * decides how OnClickFace sends the chosen face. After sending, the face is played on the player's
 * own seat when UIGame is open, and the panel is then hidden.
 */
using UnityEngine;

/// <summary>
/// Expression panel opened from the table; remembers whether the table is an SNG table, and sends
/// the chosen face.
/// </summary>
public class ExpressionItem : MonoBehaviour
{
    bool bSNG = false;

    public void Init(bool isSNG)
    {
        bSNG = isSNG;
    }

    /// <summary>
    /// 发送表情：牌局里发给房间里的人，比赛里发给自己所在的牌桌；自己的座位上也播放
    /// </summary>
    public void OnClickFace(int iFaceID)
    {
        // Non-SNG tables send a CHAT_EXP chat message addressed to the current room. SNG tables
        // send the face to the player's current table, addressed to the current game index.
        if (!bSNG)
        {
            GameProtocol.ChatInRoom_Req tMsg = new GameProtocol.ChatInRoom_Req();
            tMsg.type = (int)GameProtocol.ChatType.CHAT_EXP;
            tMsg.id = iFaceID;
            NetUtility.Send<GameProtocol.ChatInRoom_Req>(tMsg, Singleton<RoomMgr>.Instance.CurrentRoomid, (int)NotifyType.RET_UNICAST, string.Empty);
        }
        else
        {
            GameProtocol.SendFaceInTable_Req tMsg = new GameProtocol.SendFaceInTable_Req();
            tMsg.table_id = Singleton<GameMgr>.Instance.GetCurInTableID;
            tMsg.face_id = iFaceID;
            NetUtility.Send<GameProtocol.SendFaceInTable_Req>(tMsg, Singleton<GameMgr>.Instance.GetCurGameIDX, (int)NotifyType.RET_UNICAST, string.Empty);
        }
        UIGame mform = UIFormManager.GetForm<UIGame>();
        if (mform != null)
        {
            mform.PlayerExpression(iFaceID);
        }
        OnClickClose();
    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }
}
