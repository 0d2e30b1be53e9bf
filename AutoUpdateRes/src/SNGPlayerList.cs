/*
 * Shows the list of players in the current match, plus a name search over that list. RushInfo
 * takes the player list and decides whether the match has started. Once the match has started, it
 * builds a list in its own order, looks up the current big blind, and then either rebuilds the
 * scroll cells or refreshes the ones it has. Each cell is filled by ResetItemData through
 * SNGPlayerListItem. Update watches the search input every frame and passes matches to the
 * SNGPlayerListSearch panel, swapping which of the two list objects is visible.
 */
using GameProtocol;
using UnityEngine;
using System;
using System.Collections.Generic;

public class SNGPlayerList : NGUIDynamicScrollBase
{
    public GameObject goNoneInfo;

    /// <summary>
    /// The rows the scroll view draws. ResetItemData and NameSeanch read from it, and only RushInfo
    /// assigns it.
    /// </summary>
    private List<CfgDef.SNG_PlayerInfo> SNG_PlayerInfo_Data;

    public GameObject goNotStart;

    public GameObject goStart;

    /// <summary>
    /// The search text seen on the last frame. Update compares against it so that NameSeanch runs
    /// only when the input changes.
    /// </summary>
    private string sOldInputContent = string.Empty;
    public UIInput in_SearchPlayer;

    public GameObject goPlayerLst;
    public GameObject goSearchPlayerLst;
    public SNGPlayerListSearch mPlayerSearch;

    /// <summary>
    /// Big blind for the current blind level, or 0 if no blind config was found. It is passed to
    /// every item so each can show its stack in big blinds.
    /// </summary>
    private int iCurBB;
    /// <summary>
    /// Set by RushInfo when the list is not empty. Update calls BaseUpdate only while this is true.
    /// </summary>
    private bool isRush;

	void Start () 
	{
        // The search results start hidden. NameSeanch swaps the two objects once text is typed.
        goSearchPlayerLst.SetActive(false);
        goPlayerLst.SetActive(true);
	}

    public void OnEnable()
    {
        // Only updates from data already held. Until RushInfo has run, SNG_PlayerInfo_Data is null
        // and nothing happens.
        RefreshPlayerInfoList();
    }

    public void RefreshData(int _count)
    {
        // Setting DataListCount is what makes the scroll base know how many rows there are.
        this.DataListCount = _count;
    }

    protected override void ResetItemData(GameObject go, int index)
    {

        if (go != null)
        {
            SNGPlayerListItem itemScript = go.GetComponent<SNGPlayerListItem>();
            if (itemScript != null)
            {
                // The index comes from the scroll base and must be within SNG_PlayerInfo_Data, so
                // DataListCount has to match that list's Count.
                itemScript.InitInfo(SNG_PlayerInfo_Data[index], iCurBB);
            }

            // Zero-padded so the names sort in row order. For example, index 7 becomes "0007".
            go.name = string.Format("{0:D4}", index);
        }
    }


    /// <summary>
    /// When bRush is true, cells are kept where possible. When false, they are all destroyed and
    /// rebuilt, and the view scrolls back to the top.
    /// </summary>
    public void RushInfo(List<CfgDef.SNG_PlayerInfo> lst,bool bRush)
    {
        // An empty list shows the not-started object and stops scroll updates. It returns before
        // SNG_PlayerInfo_Data is replaced, so the old rows stay.
        if(lst.Count == 0)
        {
            goNotStart.SetActive(true);
            goStart.gameObject.SetActive(false);
            isRush = false;
            return;
        }
        else
        {
            goNotStart.SetActive(false);
            goStart.gameObject.SetActive(true);
            isRush = true;
        }

        // Before the match is prepared, the big blind is taken from blind level 1. The lst passed
        // in is used as given.
        CfgDef.CFG_SNGBlind cfgsngBlind = ConfSNGBlind.Instance.GetBetSetByIDX((int)Singleton<GameMgr>.Instance.GetCurGameOptions.blind_change_id,1);
        if (Singleton<GameMgr>.Instance.GetCurGameStatus >= GameStatus_Match.GSM_PREPARE)
        {
            // From GSM_PREPARE on, the blind follows the current level, and the passed list is
            // replaced by the one built below from GameMgr data.
            cfgsngBlind = ConfSNGBlind.Instance.GetBetSetByIDX((int)Singleton<GameMgr>.Instance.GetCurGameOptions.blind_change_id, Singleton<GameMgr>.Instance.GetCurLevel);
            List<CfgDef.SNG_PlayerInfo> lstResult = new List<CfgDef.SNG_PlayerInfo>();
            lstResult.Clear();

            #region 排序
            List<CfgDef.SNG_PlayerInfo> lstUseBag = new List<CfgDef.SNG_PlayerInfo>();
            lstUseBag.Clear();
            List<CfgDef.SNG_PlayerInfo> lstBag = new List<CfgDef.SNG_PlayerInfo>();
            lstBag.Clear();

            // For the creator, while late registration is on and the level has not passed it, the
            // GetAllPlayerInfo(true) entries go at the top, before the ranked players.
            if (AvatarUtility.MainRoleIsSngCreater())
            {
                if (Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level > 0 && Singleton<GameMgr>.Instance.GetCurLevel <= Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level)
                {
                    List<CfgDef.SNG_PlayerInfo> lstAplayer = Singleton<GameMgr>.Instance.GetAllPlayerInfo(true);
                    if (lstAplayer != null && lstAplayer.Count > 0)
                    {
                        foreach(CfgDef.SNG_PlayerInfo info in lstAplayer)
                        {
                            lstResult.Add(info);
                        }
                    }
                }
            }

            // Players with chips go to lstUseBag. Players with no chips but a rank go to lstBag.
            // Players with neither are dropped.
            foreach (CfgDef.SNG_PlayerInfo info in Singleton<GameMgr>.Instance.GetSignInPlayerIist)
            {
                if(info.m_iCurBet > 0)
                {
                    lstUseBag.Add(info);
                }
                else if (info.m_iCurRank > 0)
                {
                    lstBag.Add(info);
                }
            }

            if (lstUseBag.Count > 0)
            {
                // Most chips first. Ties go to the higher m_id. For example, bets 500/id 3, 500/id
                // 9 and 800/id 1 sort as id 1, id 9, id 3.
                lstUseBag.Sort(delegate(CfgDef.SNG_PlayerInfo t1, CfgDef.SNG_PlayerInfo t2)
                {
                    if (t1.m_iCurBet != t2.m_iCurBet)
                    {
                        return t2.m_iCurBet - t1.m_iCurBet;
                    }
                    else
                    {
                        return t2.m_id - t1.m_id;
                    }
                });

                for(int i = 0; i < lstUseBag.Count; i++)
                {
                    // Copies each entry and sets its rank from its sorted position (i + 1), so the
                    // shared sign-in entries keep their own m_iCurRank.
                    CfgDef.SNG_PlayerInfo newInfo = new CfgDef.SNG_PlayerInfo();
                    newInfo.m_id = lstUseBag[i].m_id;
                    newInfo.m_icon = lstUseBag[i].m_icon;
                    newInfo.m_strName = lstUseBag[i].m_strName;
                    newInfo.m_eunStatus = lstUseBag[i].m_eunStatus;
                    newInfo.m_iCurBet = lstUseBag[i].m_iCurBet;
                    newInfo.m_iCurRank = i + 1;
                    newInfo.m_iCurTableID = lstUseBag[i].m_iCurTableID;
                    lstResult.Add(newInfo);
                }
            }

            if (lstBag.Count > 0)
            {
                // Players with no chips keep their rank and are listed in ascending rank, after
                // every player who still has chips.
                lstBag.Sort(delegate(CfgDef.SNG_PlayerInfo t1, CfgDef.SNG_PlayerInfo t2)
                {
                    return t1.m_iCurRank.CompareTo(t2.m_iCurRank);
                });

                for(int i = 0; i < lstBag.Count; i++)
                {
                    lstResult.Add(lstBag[i]);
                }
            }
            #endregion

            lst = lstResult;
        }

        iCurBB = 0;
        if(cfgsngBlind != null)
        {
            iCurBB = cfgsngBlind.m_BB;
        }

        SNG_PlayerInfo_Data = lst;

        // The full rebuild below also hides the prefab and re-creates the cells through
        // BaseOnEnable.
        if (bRush)
        {
            RefreshPlayerInfoList();
        }
        else
        {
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
                    // Puts the scroll bar back at the top so the new list starts at its first row.
                    uiCustomTmp.verticalScrollBar.value = 0;
                }
            }

            //无数据
            ListNoneNoneHeight = 0;
            // When the rows don't fill m_maxLine, UIAnim sizes the empty-info object and the
            // returned height goes into ListNoneNoneHeight. Otherwise that object is hidden.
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
    }
    /// <summary>
    /// Cells are rebuilt only when there are fewer rows than m_maxLine. Otherwise the existing
    /// cells are kept and only the row count is updated.
    /// </summary>
    public void RefreshPlayerInfoList()
    {
            if (SNG_PlayerInfo_Data != null)
            {
                //无数据
                ListNoneNoneHeight = 0;
                if (SNG_PlayerInfo_Data.Count < m_maxLine)
                {
                    ClearList();

                    if (m_cellList == null)
                    {
                        BaseOnEnable();
                    }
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
    }

    /// <summary>
    /// Destroys every cell and sets m_cellList to null, which is the condition the callers check
    /// before calling BaseOnEnable.
    /// </summary>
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
        if(isRush)
        {
            BaseUpdate();
        }

        // Polls the input each frame instead of reacting to an input event.
        if(sOldInputContent != in_SearchPlayer.value)
        {
            sOldInputContent = in_SearchPlayer.value;

            NameSeanch();
        }
    }

    /// <summary>
    /// Matching ignores case and checks a substring of either the player name or the friend remark
    /// name. For example, "ann" matches "Joanna".
    /// </summary>
    public void NameSeanch()
    {
        string strName = in_SearchPlayer.value;
        strName = strName.ToLower();
        if(string.IsNullOrEmpty(strName))
        {
            goSearchPlayerLst.SetActive(false);
            goPlayerLst.SetActive(true);
        }
        else
        {
            List<CfgDef.SNG_PlayerInfo> lstResult = new List<CfgDef.SNG_PlayerInfo>();

            foreach (CfgDef.SNG_PlayerInfo info in SNG_PlayerInfo_Data)
            {
                // Stays empty when there is no remark, so the Contains check on it matches only
                // when the search text is empty, which this branch never reaches.
                string sRemarkName = string.Empty;
                string sRmarkPlayerName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(info.m_id);
                if(!string.IsNullOrEmpty(sRmarkPlayerName))
                {
                    sRemarkName = sRmarkPlayerName;
                }

                if (info.m_strName.ToLower().Contains(strName) || sRemarkName.ToLower().Contains(strName))
                {
                    lstResult.Add(info);
                }
            }

            goPlayerLst.SetActive(false);
            goSearchPlayerLst.SetActive(true);

            // The search panel gets the current big blind so its rows show the same
            // stack-in-blinds values as the main list.
            mPlayerSearch.RushInfo(lstResult, iCurBB);
        }
    }
}
