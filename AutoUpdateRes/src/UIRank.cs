/*
 * Ranking screen with a set of personal boards and a set of club boards, each chosen by toggles,
 * plus city, level and month/week filters. On show it resets the filters to the localized "all"
 * entries, takes the board kind from the static iRank, builds the city and blind-level option
 * lists, and sets the title and visible panel to match. OnServerDateGet rebuilds the row objects
 * from a hidden template, one per entry received.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIRank : UIForm
{

    /// <summary>
    /// The first four values are set by the personal toggles and the last three by the club
    /// toggles.
    /// </summary>
    public enum RankType
    {
        SHARK = 0,      //鲨鱼榜
        BIGFISH,        //大鱼榜
        TYRANT,         //暴君榜
        WORKER,         //工人榜
        HANDS,          //大手榜
        TAKEIN,         //带入榜
        ACTIVES,        //活跃榜

    };

    public UILabel lbTitle;
    public UILabel lbArea;
    public UILabel lbLevel;


    public GameObject goRankItem;
    public UITable tbRank;

    /// <summary>
    /// Row objects created by OnServerDateGet and destroyed on its next call.
    /// </summary>
    public List<GameObject> lstGo = new List<GameObject>();

    public GameObject goPeople;
    public GameObject goClub;

    public UIToggle tgShark;
    public UIToggle tgBigFish;
    public UIToggle tgTyrant;
    public UIToggle tgWorker;

    public UIToggle tgHands;
    public UIToggle tgTakeIn;
    public UIToggle tgActiver;

    public UIToggle tgMonth;
    public UIToggle tgWeek;

    //　当前排行榜类型
    private RankType eumCurrRankType;

    private string strAllCity    = string.Empty;   // 所有城市
    private List<string> lstAllCityName = new List<string>();

    private List<string>   lstAllLevel = new List<string>();
    private string strAllLevel   = string.Empty;

    private string strCurrChooseCity = string.Empty;  // 当前选择的城市
    private string strCurrChooseLevel = string.Empty; // 当前选择的级别

	/// <summary>
	/// 1 selects the personal boards and 2 the club boards; OnClickbtnSwitch flips between them.
	/// </summary>
	private int iRankType = 1;
	private bool isMonthRank = true;

    /// <summary>
    /// Set by the caller before the form is shown; _OnShow copies it into iRankType.
    /// </summary>
    public static int iRank = 1;
    #region 封装函数

    protected override void _OnShow()
    {
        strAllCity = StringUtility.Localize(10000117,"所有城市");
        strAllLevel = StringUtility.Localize(10000118, "所有等级");
        lbArea.text = strAllCity;
        lbLevel.text = strAllLevel;

        // The current choices start as the all-cities and all-levels entries.
        strCurrChooseCity = strAllCity;
        strCurrChooseLevel = strAllLevel;

		// The personal or club panel follows the board chosen by the caller.
		iRankType = iRank;
		isMonthRank = true;
        SetTwoListInfo();

        RushTitle();
        RushRankTypeGo();

        base._OnShow();
    }

    void SetTwoListInfo()
    {
        lstAllCityName.Clear();

        Dictionary<int, CfgDef.CFG_City> lstThirdLevel = Singleton<ConfCity>.Instance.GetSecoudSubList(100);

        // With no city config the method returns before the level list is rebuilt, so lstAllLevel
        // keeps its earlier contents.
        if (lstThirdLevel == null || lstThirdLevel.Count == 0)
        {
            return;
        }

        // The all-cities entry comes first, ahead of the configured city names.
        lstAllCityName.Add(strAllCity);

        foreach (KeyValuePair<int, CfgDef.CFG_City> item in lstThirdLevel)
        {
            lstAllCityName.Add(item.Value.m_Name);
        }



        lstAllLevel.Clear();
        lstAllLevel.Add(strAllLevel);

        List<CfgDef.CFG_BetSet> lstLevelInfo = Singleton<ConfBlindSet>.Instance.GetConfigs();
        if (lstLevelInfo != null)
        {
            foreach (CfgDef.CFG_BetSet item in lstLevelInfo)
            {
                // Each level reads small blind then big blind, so 1 and 2 give "1/2".
                string strtemp = item.m_SmallBlind + "/" + item.m_BigBlind;
                lstAllLevel.Add(strtemp);
            }
        }
    }


    #endregion

    #region 按钮

    public void OnClickbtnBack()
    {
        OnClose();
    }

    public void OnClickbtnSwitch()
    {
        // A value other than 1 or 2 is only logged and left as it is.
        if (iRankType == 1)
        {
            iRankType = 2;
        }
        else if (iRankType == 2)
        {
            iRankType = 1;
        }
        else
        {
            Debug.Log("iRankType error");
        }

        RushTitle();
        RushRankTypeGo();
    }

    #region 个人榜
    public void OnClickPerCheckBoxGroup()
    {
		// The first toggle that is on wins; if none is on, the previous board stays selected.
		if (tgShark.value == true)
		{
			eumCurrRankType = RankType.SHARK;
		}
		else if (tgBigFish.value == true)
		{
			eumCurrRankType = RankType.BIGFISH;
		}
		else if (tgTyrant.value == true)
		{
			eumCurrRankType = RankType.TYRANT;
		}
		else if (tgWorker.value == true)
		{
			eumCurrRankType = RankType.WORKER;
		}

        Debug.Log(eumCurrRankType);
    }

	public void OnClickClubCheckBoxGroup()
	{
		// Same rule as the personal group: the first active toggle wins, otherwise the board is
		// unchanged.
		if (tgHands.value == true)
		{
			eumCurrRankType = RankType.HANDS;
		}
		else if (tgTakeIn.value == true)
		{
			eumCurrRankType = RankType.TAKEIN;
		}
		else if (tgActiver.value == true)
		{
			eumCurrRankType = RankType.ACTIVES;
		}

		Debug.Log(eumCurrRankType);
	}

	public void OnClickTimes()
	{
		// With neither toggle on, isMonthRank keeps its value.
		if (tgMonth.value == true)
		{
			isMonthRank = true;
		}
		else if (tgWeek.value == true)
		{
			isMonthRank = false;
		}
	}

    #endregion

    public void OnClickChooseArea()
    {
    }

    /// <summary>
    /// 城市排名
    /// </summary>
    /// <param name="strname"></param>
    public void SendCityChooseMsg(string strname)
    {
        // Stores and displays the chosen city; no request is sent here.
        strCurrChooseCity = strname;
        lbArea.text = strname;
    }

    public void SendLevelChooseMsg(string strname)
    {
        strCurrChooseLevel = strname;
        lbLevel.text = strname;
    }

    public void OnClickChooseLevel()
    {
    }
    #endregion

    /// <summary>
    /// 修改名称
    /// </summary>
    public void RushTitle()
    {
        // Any value other than 1 shows the club title.
        if (iRankType == 1)
        {

            lbTitle.text = StringUtility.Localize(20000238, "个人排行榜");
        }
        else
        {
            lbTitle.text = StringUtility.Localize(20000239, "俱乐部排行榜");
        }
    }
    public void RushRankTypeGo()
    {
        // Switching groups also resets the selection to the group's first board, Shark or Hands.
        if (iRankType == 1)
        {
            goPeople.SetActive(true);
            goClub.SetActive(false);
            tgShark.value = true;
            eumCurrRankType = RankType.SHARK;
        }
        else
        {
            goPeople.SetActive(false);
            goClub.SetActive(true);
            tgHands.value = true;
            eumCurrRankType = RankType.HANDS;
        }
    }

    #region 刷新服务器

    /// <summary>
    /// 服务器返回数据 List<CfgDef.RankRoleDate>
    /// </summary>
    /// <param name="lstdate"></param>
    public void OnServerDateGet(List<CfgDef.RankRoleDate> lstdate)
    {
        if (tbRank == null || goRankItem == null)
            return;

        // The template stays hidden so only its clones appear as rows.
        goRankItem.SetActive(false);

        // Earlier rows are hidden and destroyed before new ones are built, so rows do not pile up
        // across calls.
        foreach (GameObject itemgo in lstGo)
        {
            if (itemgo != null)
            {
                itemgo.SetActive(false);
                GameObject.Destroy(itemgo);
            }
        }

        lstGo.Clear();

        for (int i = 0; i < lstdate.Count; ++i)
        {
            // Each clone is parented to the table with its transform reset; names are zero-padded,
            // so index 3 gives "4RoleItem03".
            GameObject go = GameObject.Instantiate(goRankItem) as GameObject;
            go.transform.parent = tbRank.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            go.name = string.Format("4RoleItem{0:D2}", i);
            lstGo.Add(go);
        }
    }
    #endregion

}
