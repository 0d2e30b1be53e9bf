/*
 * Shows up to three room spectators as head-and-name slots and passes a tap on a filled slot to
 * the game screen. SetInfo fills the slots in list order and records each shown player's id in
 * iid1 to iid3, and the OnClick handlers read those ids, so a click does nothing until SetInfo has
 * filled that slot. A player's friend remark name replaces the name sent with the role whenever
 * one is found. The head and name of the local player, of players not in the room and of other
 * players each get their own colours.
 */
using UnityEngine;

public class LookerItem : MonoBehaviour
{
    /// <summary>
    /// Each slot is a head texture, a name label and a portrait component with the same number;
    /// SetInfo toggles the head and label GameObjects, and the portrait is optional.
    /// </summary>
    public UITexture spHead1;
    public UILabel lbName1;
    public UIPortraitComponent Portrait1;
    public UITexture spHead2;
    public UILabel lbName2;
    public UIPortraitComponent Portrait2;
    public UITexture spHead3;
    public UILabel lbName3;
    public UIPortraitComponent Portrait3;

    /// <summary>
    /// Receives OnClickLooker with the tapped player's id; while it is unassigned every click is
    /// ignored.
    /// </summary>
    public UIGame gouigame;

    /// <summary>
    /// -1 marks an empty slot, and OnClick1 to OnClick3 test for it before forwarding.
    /// </summary>
    int iid1 = -1;
    int iid2 = -1;
    int iid3 = -1;

    public void SetInfo(System.Collections.Generic.List<GameProtocol.RoleInfoInRoom> lstrole)
    {
        // A null list returns early, leaving the ids and the visible slots from the previous call
        // unchanged. An empty one (the last watcher left) hides the slots and clears the ids.
        if ((null == lstrole))
        {
            return;
        }

        if (lstrole.Count == 0)
        {
            iid1 = -1;
            iid2 = -1;
            iid3 = -1;
            spHead1.gameObject.SetActive(false);
            lbName1.gameObject.SetActive(false);
            spHead2.gameObject.SetActive(false);
            lbName2.gameObject.SetActive(false);
            spHead3.gameObject.SetActive(false);
            lbName3.gameObject.SetActive(false);
            return;
        }

        // The ids are reset before filling, so a slot this call leaves unfilled cannot keep a
        // previous player's id and pass on a click for someone no longer shown.
        iid1 = -1;
        iid2 = -1;
        iid3 = -1;
        // Each branch shows the first N slots and hides the rest; for example two roles show slots
        // 1 and 2 with ids lstrole[0].id and lstrole[1].id, hide slot 3 and leave iid3 at -1.
        if (lstrole.Count == 1)
        {
            iid1 = lstrole[0].id;

            spHead1.gameObject.SetActive(true);
            lbName1.gameObject.SetActive(true);
            spHead2.gameObject.SetActive(false);
            lbName2.gameObject.SetActive(false);
            spHead3.gameObject.SetActive(false);
            lbName3.gameObject.SetActive(false);

            // Unity's bool conversion skips the portrait when the field is unassigned or its
            // object was destroyed; the label and colours are still set.
            if (Portrait1)
            {
                Portrait1.SetPortrait(lstrole[0].icon, lstrole[0].id);
            }
            // The role's own name is written first and then overwritten when the friend lookup
            // returns a non-null remark.
            lbName1.text = lstrole[0].name;

            string name = FriendMgr.Instance.GetRemarkNameByPlayerID(iid1);
            if (name != null)
            {
                lbName1.text = name;
            }

            // The local player always gets the "me" colour even when not online; other players are
            // greyed unless their role_where is ROLE_IN_ROOM.
            if (lstrole[0].id == AvatarUtility.GetPlayerID())
            {
                spHead1.color = Color.white;
                lbName1.color = RecordView.colorMe;
            }
            else if (lstrole[0].role_where != GameProtocol.RoleWhere.ROLE_IN_ROOM)
            {
                spHead1.color = Color.gray;
                lbName1.color = Color.gray;
            }
            else
            {
                spHead1.color = Color.white;
                lbName1.color = RecordView.colorOther;
            }

        }
        else if (lstrole.Count == 2)
        {
            iid1 = lstrole[0].id;
            iid2 = lstrole[1].id;

            spHead1.gameObject.SetActive(true);
            lbName1.gameObject.SetActive(true);
            spHead2.gameObject.SetActive(true);
            lbName2.gameObject.SetActive(true);
            spHead3.gameObject.SetActive(false);
            lbName3.gameObject.SetActive(false);

            if (Portrait1)
            {
                Portrait1.SetPortrait(lstrole[0].icon, lstrole[0].id);
            }
            lbName1.text = lstrole[0].name;

            string name = FriendMgr.Instance.GetRemarkNameByPlayerID(iid1);
            if (name != null)
            {
                lbName1.text = name;
            }

            if (Portrait2)
            {
                Portrait2.SetPortrait(lstrole[1].icon, lstrole[1].id);
            }
            lbName2.text = lstrole[1].name;

            name = FriendMgr.Instance.GetRemarkNameByPlayerID(iid2);
            if (name != null)
            {
                lbName2.text = name;
            }

            // Same colour rule as the single-slot case, applied to each slot on its own.
            if (lstrole[0].id == AvatarUtility.GetPlayerID())
            {
                spHead1.color = Color.white;
                lbName1.color = RecordView.colorMe;
            }
            else if (lstrole[0].role_where != GameProtocol.RoleWhere.ROLE_IN_ROOM)
            {
                spHead1.color = Color.gray;
                lbName1.color = Color.gray;
            }
            else
            {
                spHead1.color = Color.white;
                lbName1.color = RecordView.colorOther;
            }

            if (lstrole[1].id == AvatarUtility.GetPlayerID())
            {
                spHead2.color = Color.white;
                lbName2.color = RecordView.colorMe;
            }
            else if (lstrole[1].role_where != GameProtocol.RoleWhere.ROLE_IN_ROOM)
            {
                spHead2.color = Color.gray;
                lbName2.color = Color.gray;
            }
            else
            {
                spHead2.color = Color.white;
                lbName2.color = RecordView.colorOther;
            }

        }
        else if (lstrole.Count == 3)
        {
            iid1 = lstrole[0].id;
            iid2 = lstrole[1].id;
            iid3 = lstrole[2].id;

            spHead1.gameObject.SetActive(true);
            lbName1.gameObject.SetActive(true);
            spHead2.gameObject.SetActive(true);
            lbName2.gameObject.SetActive(true);
            spHead3.gameObject.SetActive(true);
            lbName3.gameObject.SetActive(true);

            if (Portrait1)
            {
                Portrait1.SetPortrait(lstrole[0].icon, lstrole[0].id);
            }
            lbName1.text = lstrole[0].name;

            string name = FriendMgr.Instance.GetRemarkNameByPlayerID(iid1);
            if (name != null)
            {
                lbName1.text = name;
            }

            if (Portrait2)
            {
                Portrait2.SetPortrait(lstrole[1].icon, lstrole[1].id);
            }
            lbName2.text = lstrole[1].name;

            name = FriendMgr.Instance.GetRemarkNameByPlayerID(iid2);
            if (name != null)
            {
                lbName2.text = name;
            }

            if (Portrait3)
            {
                Portrait3.SetPortrait(lstrole[2].icon, lstrole[2].id);
            }
            lbName3.text = lstrole[2].name;

            name = FriendMgr.Instance.GetRemarkNameByPlayerID(iid3);
            if (name != null)
            {
                lbName3.text = name;
            }

            if (lstrole[0].id == AvatarUtility.GetPlayerID())
            {
                spHead1.color = Color.white;
                lbName1.color = RecordView.colorMe;
            }
            else if (lstrole[0].role_where != GameProtocol.RoleWhere.ROLE_IN_ROOM)
            {
                spHead1.color = Color.gray;
                lbName1.color = Color.gray;
            }
            else
            {
                spHead1.color = Color.white;
                lbName1.color = RecordView.colorOther;
            }

            if (lstrole[1].id == AvatarUtility.GetPlayerID())
            {
                spHead2.color = Color.white;
                lbName2.color = RecordView.colorMe;
            }
            else if (lstrole[1].role_where != GameProtocol.RoleWhere.ROLE_IN_ROOM)
            {
                spHead2.color = Color.gray;
                lbName2.color = Color.gray;
            }
            else
            {
                spHead2.color = Color.white;
                lbName2.color = RecordView.colorOther;
            }

            if (lstrole[2].id == AvatarUtility.GetPlayerID())
            {
                spHead3.color = Color.white;
                lbName3.color = RecordView.colorMe;
            }
            else if (lstrole[2].role_where != GameProtocol.RoleWhere.ROLE_IN_ROOM)
            {
                spHead3.color = Color.gray;
                lbName3.color = Color.gray;
            }
            else
            {
                spHead3.color = Color.white;
                lbName3.color = RecordView.colorOther;
            }
        }
    }

    /// <summary>
    /// Slot 1's tap handler; it returns without effect when the slot is empty or no game screen is
    /// assigned.
    /// </summary>
    public void OnClick1()
    {
        if (-1 == iid1)
        {
            return;
        }
        if (null == gouigame)
        {
            return;
        }
        gouigame.OnClickLooker(iid1);
    }
    /// <summary>
    /// Same checks as OnClick1, for slot 2.
    /// </summary>
    public void OnClick2()
    {
        if (-1 == iid2)
        {
            return;
        }
        if (null == gouigame)
        {
            return;
        }
        gouigame.OnClickLooker(iid2);
    }
    /// <summary>
    /// Same checks as OnClick1, for slot 3.
    /// </summary>
    public void OnClick3()
    {
        if (-1 == iid3)
        {
            return;
        }
        if (null == gouigame)
        {
            return;
        }
        gouigame.OnClickLooker(iid3);
    }
}
