/*
 * Shows up to three watchers of a table in one row, activating one slot per entry and hiding the
 * unused slots.
 */
using UnityEngine;
using CfgDef;
using System.Collections.Generic;

public class SNGTableLookerGroup : MonoBehaviour
{
    public SNGTableLookerItem looker1;
    public SNGTableLookerItem looker2;
    public SNGTableLookerItem looker3;

    public void SetLookerInfo(List<GameProtocol.PlayerInfo_Simp> lst, List<SNG_PlayerInfo> lstShowDate)
    {
        // Null or empty input returns without touching the slots, so their previous visibility
        // stays.
        if(lst == null || lst.Count == 0)
        {
            return;
        }

        // Only counts of one to three are handled; a longer list also leaves the slots as they
        // were, and each filled slot gets the same lstShowDate for its click lookup.
        if(lst.Count == 1)
        {
            looker1.gameObject.SetActive(true);
            looker1.SetPlayerIndo(lst[0], lstShowDate);

            looker2.gameObject.SetActive(false);
            looker3.gameObject.SetActive(false);
        }
        else if (lst.Count == 2)
        {
            looker1.gameObject.SetActive(true);
            looker1.SetPlayerIndo(lst[0], lstShowDate);

            looker2.gameObject.SetActive(true);
            looker2.SetPlayerIndo(lst[1], lstShowDate);

            looker3.gameObject.SetActive(false);
        }
        else if (lst.Count == 3)
        {
            looker1.gameObject.SetActive(true);
            looker1.SetPlayerIndo(lst[0], lstShowDate);

            looker2.gameObject.SetActive(true);
            looker2.SetPlayerIndo(lst[1], lstShowDate);

            looker3.gameObject.SetActive(true);
            looker3.SetPlayerIndo(lst[2], lstShowDate);
        }
    }
}
