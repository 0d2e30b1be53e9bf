/*
 * Shows the in-game ranking list. RushInfo does a full rebuild of the scroll cells, while
 * RushPlayerList swaps in new rows and keeps the existing cells. Both look up the big blind for
 * the current level and work out iRewardNum, the number of paid places. These are passed to each
 * SNGPlayerRankListItem. Update sends a list refresh request on a 30-second interval of server
 * time and advances the scroll view.
 */
using GameProtocol;
using UnityEngine;
using System;
using System.Collections.Generic;
public class SNGPlayerLisyInGame : NGUIDynamicScrollBase
{
    public GameObject goNoneInfo;
    
    private List<CfgDef.SNG_PlayerInfo> SNG_PlayerInfo_Data;

    private bool isRush;

    private int iCurBB;
    /// <summary>
    /// The number of paid places from RushRewardPepoleNum. It starts at -1 and keeps its last value
    /// when no count can be worked out.
    /// </summary>
    private int iRewardNum = -1;

    public void RefreshData(int _count)
    {
        this.DataListCount = _count;
    }

    protected override void ResetItemData(GameObject go, int index)
    {

        if (go != null)
        {
            SNGPlayerRankListItem itemScript = go.GetComponent<SNGPlayerRankListItem>();
            if (itemScript != null)
            {
                // Each row gets the paid-place count so it can color ranks inside and outside the
                // prize positions.
                itemScript.SetRankItemInfo(SNG_PlayerInfo_Data[index],iRewardNum, iCurBB);
            }

            go.name = string.Format("{0:D4}", index);
        }
    }


    public void RushInfo(List<CfgDef.SNG_PlayerInfo> lst)
    {
        // The paid places are worked out before the rows are built, so the first draw already uses
        // the right count.
        RushRewardPepoleNum();

        CfgDef.CFG_SNGBlind cfgsngBlind = ConfSNGBlind.Instance.GetBetSetByIDX((int)Singleton<GameMgr>.Instance.GetCurGameOptions.blind_change_id, Singleton<GameMgr>.Instance.GetCurLevel);
        iCurBB = 0;
        if (cfgsngBlind != null)
        {
            iCurBB = cfgsngBlind.m_BB;
        }

        SNG_PlayerInfo_Data = lst;

        ClearList();

        if (prefab)
        {
            prefab.SetActive(false);
        }

        if (m_cellList == null)
        {
            BaseOnEnable();
        }

        if (panel)
        {
            UICustomScrollView uiCustomTmp = panel.GetComponent<UICustomScrollView>();
            if (uiCustomTmp)
            {
                uiCustomTmp.verticalScrollBar.value = 0;
            }
        }

        //无数据
        ListNoneNoneHeight = 0;
        // With fewer rows than m_maxLine, UIAnim sizes the empty-info object. Otherwise that
        // object is hidden.
        if (SNG_PlayerInfo_Data.Count < m_maxLine)
        {
            GameObject fake = GameObject.Find("GameFramework");
            UIAnim anim = fake.GetComponent<UIAnim>();
            if (anim)
            {
                ListNoneNoneHeight = anim.UpdateNoneObj(SNG_PlayerInfo_Data.Count, this.grid, goNoneInfo, 0);
            }
        }
        else
        {
            goNoneInfo.SetActive(false);
        }

        this.RefreshData(SNG_PlayerInfo_Data.Count);
    }

    public void ClearList()
    {
        if (m_cellList != null)
        {
            foreach (GameObject obj in m_cellList)
            {
                Destroy(obj.gameObject);
            }
            m_cellList = null;
        }
    }

    void Update()
    {
        // 每间隔30秒，拉取一次所有玩家的信息
        if (Singleton<GameMgr>.Instance.GetCurGameIDX != -1 && isRush && (Singleton<ServerTime>.Instance.CurServerTime - Singleton<GameMgr>.Instance.GetCurLastPlayerListChangeTime) >= 30)
        {
            int iLastTime = 0;
            // A time of 0 or below is sent as 0.
            if (Singleton<GameMgr>.Instance.GetCurLastPlayerListChangeTime > 0)
            {
                iLastTime = Singleton<GameMgr>.Instance.GetCurLastPlayerListChangeTime;
            }
            NetUtility.Send<RefreshPlayerList_Req>(new RefreshPlayerList_Req { local_t = iLastTime }, Singleton<GameMgr>.Instance.GetCurGameIDX, (int)GameReqCmd.GAME_SNG_CMD, string.Empty);
            // The timestamp is set right after sending, so the next request waits another 30
            // seconds even before any reply comes back.
            Singleton<GameMgr>.Instance.GetCurLastPlayerListChangeTime = Singleton<ServerTime>.Instance.CurServerTime;
        }

        BaseUpdate();
    }

    /// <summary>
    /// Only the data and row count change here. Cells are not destroyed and the view is not
    /// scrolled.
    /// </summary>
    public void RushPlayerList(List<CfgDef.SNG_PlayerInfo> lst)
    {
        CfgDef.CFG_SNGBlind cfgsngBlind = ConfSNGBlind.Instance.GetBetSetByIDX((int)Singleton<GameMgr>.Instance.GetCurGameOptions.blind_change_id, Singleton<GameMgr>.Instance.GetCurLevel);
        iCurBB = 0;
        if (cfgsngBlind != null)
        {
            iCurBB = cfgsngBlind.m_BB;
        }

        SNG_PlayerInfo_Data = lst;

        RushRewardPepoleNum();

        // Reads SNG_PlayerInfo_Data.Count, so lst must not be null.
        RefreshData(SNG_PlayerInfo_Data.Count);
    }

    private void RushRewardPepoleNum()
    {
        int iAllPlayerNum = Singleton<GameMgr>.Instance.GetCurSignInNum;

        // Normal award type: the paid count is m_RankNum of the last bonus entry for this player
        // count.
        if (Singleton<GameMgr>.Instance.GetCurGameOptions.award_type == GameAwardType.GWT_NORMAL)
        {
            List<CfgDef.CFG_SNGBonus> lstResult = ConfSNGBonus.Instance.GetRewardByPlayerNum(iAllPlayerNum);
            if (lstResult != null && lstResult.Count > 0)
            {
                iRewardNum = lstResult[lstResult.Count - 1].m_RankNum;
            }
        }
        else
        {
            int iResult = -1;
            if (Singleton<GameMgr>.Instance.GetCurGameOptions.award_type == GameAwardType.GWT_FIXED_RATE)
            {
                // Fixed rate: award_param is a percentage of players, rounded up. For example, 20%
                // of 18 players is ceil(3.6) = 4. The result is then checked against the bonus
                // config.
                iResult = Mathf.CeilToInt(Singleton<GameMgr>.Instance.GetCurGameOptions.award_param * iAllPlayerNum * 1.0f / 100);
                iResult = ConfSNGBonus.Instance.GetRewardPlayerNum(iAllPlayerNum, iResult, false);
            }
            else
            {
                // Other types treat award_param as a fixed number of places. From GSM_PREPARE on,
                // if registration has closed (the level is past late registration, the table is
                // full, or there is no late registration) and fewer players entered than that
                // number, the count drops to the player count.
                iResult = Singleton<GameMgr>.Instance.GetCurGameOptions.award_param;
                bool isPrecent = false;
                if (Singleton<GameMgr>.Instance.GetCurGameStatus >= GameStatus_Match.GSM_PREPARE)
                {
                    // 有晚盲注
                    if (Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level > 0)
                    {
                         // 超过晚盲注或超过最大玩家人数
                        if (Singleton<GameMgr>.Instance.GetCurLevel > Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level ||
                            iAllPlayerNum >= (int)Singleton<GameMgr>.Instance.GetCurGameOptions.player_max)
                        {
                            // 参赛玩家小于设定的总的比赛发奖玩家数的话
                            if (iAllPlayerNum < iResult)
                            {
                                iResult = iAllPlayerNum;
                                isPrecent = true;
                            }
                        }
                    }
                    else
                    {
                        // 参赛玩家小于设定的总的比赛发奖玩家数的话
                        if (iAllPlayerNum < iResult)
                        {
                            iResult = iAllPlayerNum;
                            isPrecent = true;
                        }
                    }

                }

                if (isPrecent)
                {
                    // Only a count that was capped to the player count goes through the config
                    // lookup with true.
                    iResult = ConfSNGBonus.Instance.GetRewardPlayerNum(iAllPlayerNum, iResult, true);
                }
            }

            // A result of -1 leaves iRewardNum unchanged.
            if (iResult != -1)
            {
                iRewardNum = iResult;
            }
        }
    }
}
