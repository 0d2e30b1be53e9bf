/*
 * Rebuilds a scrolling table of the current table's players and watchers. RushInfo destroys
 * earlier clones, clones the player template once per player and the watcher-group template once
 * per three watchers, sums their heights for the empty-state placement, then repositions the
 * table. Rank items receive the paid-place count from RushRewardPepoleNum and the current big
 * blind; RushAvagerBB later updates only that blind on the existing rank items.
 */
using UnityEngine;
using CfgDef;
using System.Collections.Generic;

public class SngCurTablePlayerList : MonoBehaviour
{
    public SNGPlayerRankListItem player;
    public SNGTableLookerGroup lookerPlayerGroup;
    public GameObject NoneInfo;
    public UITable tbItem;
    /// <summary>
    /// Paid-place count; not reset between calls, so paths that compute nothing keep the earlier
    /// value.
    /// </summary>
    int iRewardNum;
    int iCurBB;

    List<GameObject> lstGo = new List<GameObject>();

    public void RushInfo(List<SNG_PlayerInfo> lstpalyer, List<SNG_PlayerInfo> lstShowDate)
    {
        // Big blind of the current level in the game's blind schedule, or 0 when no entry is
        // found.
        CFG_SNGBlind info = ConfSNGBlind.Instance.GetBetSetByIDX(Singleton<GameMgr>.Instance.GetCurGameOptions.blind_change_id, Singleton<GameMgr>.Instance.GetCurLevel);
        iCurBB = 0;
        if (info != null)
        {
            iCurBB = info.m_BB;
        }

        // Clones from the previous call are hidden and destroyed before new ones are made.
        foreach (GameObject g1 in lstGo)
        {
            if (g1 != null)
            {
                g1.SetActive(false);
                Destroy(g1);
            }
        }
        lstGo.Clear();

        // The templates stay hidden; only their clones are shown.
        player.gameObject.SetActive(false);
        lookerPlayerGroup.gameObject.SetActive(false);

        // Height starts at 124, adds 52 per player and 130 per watcher row: 5 players and 7
        // watchers (3 rows) give 124 + 260 + 390 = 774.
        float fHeight = 124;

        if (lstpalyer != null && lstpalyer.Count > 0)
        {
            // Only worked out when there are players to show.
            RushRewardPepoleNum();

            for (int m = 0; m < lstpalyer.Count; ++m)
            {
                GameObject item = (GameObject)Instantiate(player.gameObject);
                // Clones are parented under the table and given an identity local transform so the
                // layout starts from zero.
                item.transform.parent = tbItem.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localRotation = Quaternion.identity;
                item.transform.localScale = Vector3.one;
                item.SetActive(true);

                // Names carry a prefix and the index padded to six digits, e.g. 1rank000003.
                item.name = string.Format("1rank{0:D6}", m);
                SNGPlayerRankListItem signItemInfo = item.GetComponent<SNGPlayerRankListItem>();
                if (signItemInfo != null)
                {
                    signItemInfo.SetRankItemInfo(lstpalyer[m], iRewardNum, iCurBB);
                }
                fHeight += 52;
                lstGo.Add(item);
            }
        }

        if (Singleton<GameMgr>.Instance.GetCurTableLookerList != null && Singleton<GameMgr>.Instance.GetCurTableLookerList.Count > 0)
        {
            int iMaxLooker = Singleton<GameMgr>.Instance.GetCurTableLookerList.Count;
            // At most 99 watchers, i.e. 33 rows, are built.
            if (iMaxLooker > 99)
            {
                iMaxLooker = 99;
            }

            // Each row takes up to three consecutive watchers; the bound checks drop indices past
            // the end and null entries, so the last row may hold one or two.
            for (int m = 0; m < iMaxLooker; m = m + 3)
            {
                GameObject item = (GameObject)Instantiate(lookerPlayerGroup.gameObject);
                item.transform.parent = tbItem.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localRotation = Quaternion.identity;
                item.transform.localScale = Vector3.one;
                item.SetActive(true);

                item.name = string.Format("3LookerItem{0:D6}", m);
                SNGTableLookerGroup signItemInfo = item.GetComponent<SNGTableLookerGroup>();
                if (signItemInfo != null)
                {
                    List<GameProtocol.PlayerInfo_Simp> lstLooker = new List<GameProtocol.PlayerInfo_Simp>();
                    if (m < Singleton<GameMgr>.Instance.GetCurTableLookerList.Count && Singleton<GameMgr>.Instance.GetCurTableLookerList[m] != null)
                    {
                        lstLooker.Add(Singleton<GameMgr>.Instance.GetCurTableLookerList[m]);
                    }
                    if (m + 1 < Singleton<GameMgr>.Instance.GetCurTableLookerList.Count && Singleton<GameMgr>.Instance.GetCurTableLookerList[m + 1] != null)
                    {
                        lstLooker.Add(Singleton<GameMgr>.Instance.GetCurTableLookerList[m + 1]);
                    }
                    if (m + 2 < Singleton<GameMgr>.Instance.GetCurTableLookerList.Count && Singleton<GameMgr>.Instance.GetCurTableLookerList[m + 2] != null)
                    {
                        lstLooker.Add(Singleton<GameMgr>.Instance.GetCurTableLookerList[m + 2]);
                    }

                    signItemInfo.SetLookerInfo(lstLooker, lstShowDate);
                }

                fHeight += 130;
                lstGo.Add(item);
            }
        }

        GameObject go = GameObject.Find("GameFramework");
        UIAnim UAnim = go.GetComponent<UIAnim>();

        // NoneInfo is handed to UIAnim with the summed height and the parent panel's clip region.
        UAnim.UpdateNoneObj1(fHeight, tbItem.transform.parent.gameObject.GetComponent<UIPanel>().baseClipRegion, NoneInfo, 0);

        // Repositioned after all clones are parented so the table lays them out together.
        tbItem.Reposition();
    }

    void RushRewardPepoleNum()
    {
        int num = Singleton<GameMgr>.Instance.GetCurSignInNum;

        // Normal payout: the rank number of the last bonus entry for the signed-in count is the
        // paid-place count.
        if (Singleton<GameMgr>.Instance.GetCurGameOptions.award_type == GameProtocol.GameAwardType.GWT_NORMAL)
        {
            List<CFG_SNGBonus> lstAward = ConfSNGBonus.Instance.GetRewardByPlayerNum(num);
            if (lstAward != null && lstAward.Count != 0)
            {
                iRewardNum = lstAward[lstAward.Count - 1].m_RankNum;
            }
        }
        else
        {
            int Count = -1;
            if (Singleton<GameMgr>.Instance.GetCurGameOptions.award_type == GameProtocol.GameAwardType.GWT_FIXED_RATE)
            {
                // Rate payout: award_param percent of entrants, rounded up, then adjusted by the
                // bonus config; 15 with 18 entrants gives 2.7, so 3.
                Count = Mathf.CeilToInt((float)((float)(Singleton<GameMgr>.Instance.GetCurGameOptions.award_param * num) / 100f));
                Count = ConfSNGBonus.Instance.GetRewardPlayerNum(num, Count, false);
            }
            else
            {
                // Fixed-count payout: award_param places, possibly capped below.
                Count = Singleton<GameMgr>.Instance.GetCurGameOptions.award_param;

                bool bFailReach = false;
                // Fixed rank payout. Once status reaches GSM_IN_PLAY or later and entry is closed, by
                // passing the late-register level or filling up, the paid places are capped at the
                // entrants.
                if (Singleton<GameMgr>.Instance.GetCurGameStatus >= GameProtocol.GameStatus_Match.GSM_IN_PLAY)
                {
                    if (Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level > 0)
                    {
                        if (Singleton<GameMgr>.Instance.GetCurLevel > Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level || num >= Singleton<GameMgr>.Instance.GetCurGameOptions.player_max)
                        {
                            if (num < Count)
                            {
                                Count = num;
                                bFailReach = true;
                            }
                        }
                    }
                    else
                    {
                        if (num < Count)
                        {
                            Count = num;
                            bFailReach = true;
                        }
                    }
                }

                // The config adjustment runs only when the count was capped.
                if (bFailReach)
                {
                    Count = ConfSNGBonus.Instance.GetRewardPlayerNum(num, Count, true);
                }
            }

            // A -1 count leaves iRewardNum unchanged.
            if (Count != -1)
            {
                iRewardNum = Count;
            }
        }
    }

    /// <summary>
    /// Re-reads the big blind for the current level and pushes it to existing rank items without
    /// rebuilding the list.
    /// </summary>
    public void RushAvagerBB()
    {
        CFG_SNGBlind info = ConfSNGBlind.Instance.GetBetSetByIDX(Singleton<GameMgr>.Instance.GetCurGameOptions.blind_change_id, Singleton<GameMgr>.Instance.GetCurLevel);
        iCurBB = 0;
        if (info != null)
        {
            iCurBB = info.m_BB;
        }

        // Watcher rows have no SNGPlayerRankListItem, so only rank items are updated.
        if (lstGo != null && lstGo.Count > 0)
        {
            foreach (GameObject g in lstGo)
            {
                if(g != null)
                {
                    SNGPlayerRankListItem sng = g.GetComponent<SNGPlayerRankListItem>();
                    if (sng != null)
                    {
                        sng.RushAvagerBB(iCurBB);
                    }
                }
            }
        }
    }
}
