/*
 * Club fund form with two views: a detail view with the member list and a name search, and a buy
 * view with fund purchase logs. SetInfoOnInit must run first. It copies the club's members and
 * fund count from ClubManager, requests fund data when ClubManager has no logs for the club, and
 * sets bInit so that Update starts polling the search box. The buy flow runs OnClickCharge, then
 * RushBuyFoundInfo, then RushBuyInfoOnBuyNumChange for the price, then OnClickBuy, then OnSureBuy.
 * When jewels are short, OnClickBuy opens the charge form instead. Server results come back
 * through OnBuyFoundSuccess and OnSendClubFundSuccess.
 */
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;

public class UIClubFoundation : UIForm
{
    public GameObject goDetail;                                             //基金明细
    public GameObject goBuyFoundation;                                      //购买基金

    public UILabel lbTotalFoundationNum;                                    //查看基金数量标签
    public UITable tbSort;

    public UIInput ipSerch;                                                 //玩家列表头

    public ClubFoundationItemList listPlayer;
    public ClubFoundationItemList listSerch;                                //玩家列表

    /// <summary>
    /// Stays false until SetInfoOnInit completes; Update does no search polling before that.
    /// </summary>
    private bool bInit = false;

    private bool bOpenBuyFoundation = false;                                //是否打开购买基金界面
    private bool bHvaeLogs = false;                                         //是否请求过日志
    private int iCurFoundNum = 0;                                           //当前拥有基金数量

    /// <summary>
    /// True when the last computed price exceeds the player's jewels; the buy button then opens the
    /// charge form instead of confirming.
    /// </summary>
    private bool bOpenChange = false;                                       //是否转到充值界面

    public GameObject goLogItem;                                            //购买记录预设

    public GameObject NoneInfo;                                             //空提示

    public UIGrid uiGrid;                                                   //购买记录

    public UILabel lbCurNum;                                                //当前基金数量
    public UILabel lbNewNum;                                                //购买后数量

    public UILabel lbPrice;                                                 //显示总价格
    public UILabel lbMyMoney;                                               //显示自己钻石

    public UILabel lbBuyNum;                                                //当前购买份数

    public UILabel lbPresentNum;                                            //赠送数量

    public UISprite spbtnSure;                                              //确定购买按钮
    public UILabel lbbtnSure;                                               //确定按钮文字

    public UIButton btnLeft;
    public UIButton btnRight;

    public UITable tbSortCharge;                                            //购买界面布局

    private int iTotalCost = 0;                                             //花费总价
    private int iTotalAddFound = 0;                                         //增加基金总量

    private List<RoleInfoInClub> lstPlayerDate = new List<RoleInfoInClub>();//玩家数据列表
    private string strCurSeach = string.Empty;                              //当前搜索框内容

    private int iCurBuyNum = 1;                                             //当前购买份数

    private int iPrentNum = 4500;                                           //赠送数量

    /// <summary>
    /// Log rows instantiated by RushFoundLogs; this form owns them and destroys them on each
    /// refresh.
    /// </summary>
    private List<GameObject> mList = new List<GameObject>();                //购买记录

    protected override void _OnShow()
    {
        // When the price was last short, showing the form again rereads the jewel count and
        // recomputes, so the buy button reflects any recharge.
        if (bOpenChange)
        {
            lbMyMoney.text = AvatarUtility.GetPlayerJewel().ToString();
            RushBuyInfoOnBuyNumChange();
        }
    }

    public void SetInfoOnInit()
    {
        bInit = false;
        bHvaeLogs = false;

        // Fund data is requested only when ClubManager holds no logs for the selected club.
        if (!ClubManager.Instance.IsHvaeClubLogs(ClubUtility.SelectClubID))
        {
            GetClubFund_Req get = new GetClubFund_Req();
            get.club_id = ClubUtility.SelectClubID;
            NetUtility.Send<GetClubFund_Req>(get, -1, 2, string.Empty);
        }

        Dictionary<int, RoleInfoInClub> dicPlayer = ClubManager.Instance.GetClubMemberList(ClubUtility.SelectClubID);
        ClubBaseInfo cbi = ClubManager.Instance.GetCurClubInfo(ClubUtility.SelectClubID);

        // Without the member list or the club info nothing can be shown, so the form closes and
        // bInit stays false.
        if (dicPlayer == null || cbi == null)
        {
            OnClose();
            return;
        }

        iCurFoundNum = cbi.fund_num;
        RushTotalFoundtaionNum(cbi.fund_num);

        if (lstPlayerDate == null)
        {
            lstPlayerDate = new List<RoleInfoInClub>();
        }
        lstPlayerDate.Clear();

        foreach (KeyValuePair<int, RoleInfoInClub> kvp in dicPlayer)
        {
            lstPlayerDate.Add(kvp.Value);
        }

        // Every init resets to the detail view with an empty search and the full member list.
        bOpenBuyFoundation = false;

        goDetail.SetActive(true);
        goBuyFoundation.SetActive(false);

        ipSerch.value = string.Empty;
        strCurSeach = string.Empty;
        listPlayer.gameObject.SetActive(true);
        listSerch.gameObject.SetActive(false);

        listPlayer.SetListInfo(lstPlayerDate);

        bInit = true;
    }

    void Update()
    {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            OnClickBack();
        }

        // The gesture flag is cleared before acting, so one gesture triggers exactly one back
        // step.
        UISystem uisystem = GameObject.FindObjectOfType<UISystem>();
        if (uisystem && uisystem.isGesture)
        {
            uisystem.isGesture = false;
            OnClickBack();
        }

        if (!bInit)
            return;

        if (!bOpenBuyFoundation)
        {
            // The search box is polled each frame and the search reruns only when its text
            // changed, and never while the buy view is open.
            if (strCurSeach != ipSerch.value)
            {
                strCurSeach = ipSerch.value;
                NameSeanch();
            }
        }
    }

    public void NameSeanch()
    {
        string strVal = strCurSeach;
        // Matching is case-insensitive substring: "ab" matches the role name "Abc" or a remark
        // name "Tab".
        strVal = strVal.ToLower();

        if (string.IsNullOrEmpty(strVal))
        {
            listPlayer.gameObject.SetActive(true);
            listSerch.gameObject.SetActive(false);
        }
        else
        {
            List<RoleInfoInClub> lstResultDate = new List<RoleInfoInClub>();
            lstResultDate.Clear();

            foreach (RoleInfoInClub rici in lstPlayerDate)
            {
                string strPlayerNickName = string.Empty;
                // A member with no remark name is matched on the role name alone.
                string strNickname = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(rici.role_id);
                if (!string.IsNullOrEmpty(strNickname))
                {
                    strPlayerNickName = strNickname;
                }

                if (rici.role_name.ToLower().Contains(strVal) || strPlayerNickName.ToLower().Contains(strVal))
                {
                    lstResultDate.Add(rici);
                }
            }

            listPlayer.gameObject.SetActive(false);
            listSerch.gameObject.SetActive(true);

            listSerch.SetListInfo(lstResultDate);
        }
    }

    public void RushTotalFoundtaionNum(int num)
    {
        lbTotalFoundationNum.text = num.ToString();
        tbSort.Reposition();
    }

    public void OnClickCharge()
    {
        goDetail.SetActive(false);
        goBuyFoundation.SetActive(true);

        bOpenBuyFoundation = true;

        // Logs are built only on the first opening of the buy view; later openings just relayout
        // the existing rows.
        if (!bHvaeLogs)
        {
            RushFoundLogs();
            bHvaeLogs = true;
        }
        else
        {
            uiGrid.Reposition();
        }

        RushBuyFoundInfo();
    }

    public void OnClickBack()
    {
        if (bOpenBuyFoundation)
        {
            bOpenBuyFoundation = false;
            goDetail.SetActive(true);
            goBuyFoundation.SetActive(false);

            tbSort.Reposition();
        }
        else
        {
            // Closing is refused while a message box or wait block is up, so back cannot close the
            // form under a pending purchase.
            if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed())
                return;

            // Leaving the detail view slides the form out to the right and destroys it.
            mDirection = UIForm.ShowHideDirection.right_out;
            isDestroy = true;
            base.OnClose();
        }
    }

    public void RushFoundLogs()
    {
        // Old rows are deactivated and destroyed before rebuilding, so refreshes never duplicate
        // log entries.
        foreach (GameObject go in mList)
        {
            go.SetActive(false);
            Object.Destroy(go);
        }
        mList.Clear();

        NoneInfo.SetActive(false);
        goLogItem.SetActive(false);

        List<FundEventLog> FEL = ClubManager.Instance.GetLogsBuClubID(ClubUtility.SelectClubID);
        // With no logs the method returns here, after clearing the old rows.
        if (FEL == null || FEL.Count == 0)
            return;

        int i = 0;
        foreach (FundEventLog fel in FEL)
        {
            ++i;
            GameObject logItem = Object.Instantiate(goLogItem) as GameObject;
            logItem.transform.parent = uiGrid.transform;
            logItem.transform.localPosition = Vector3.zero;
            logItem.transform.localRotation = Quaternion.identity;
            logItem.transform.localScale = Vector3.one;
            // Zero-padded names keep string order equal to log order, e.g. the ninth and tenth
            // rows become A09 and A10.
            logItem.name = string.Format("A{0:D2}", i);
            logItem.SetActive(true);

            ClubFoundLogItem clfl = logItem.GetComponent<ClubFoundLogItem>();
            if(clfl)
            {
                clfl.SetItemInfo(fel);
            }
            mList.Add(logItem);
        }

        GameObject GameFramworkInstanceObj = GameObject.Find("GameFramework");
        UIAnim GameFramewokAnim = GameFramworkInstanceObj.GetComponent<UIAnim>();
        if (GameFramewokAnim)
        {
            // UpdateNoneObj receives the log count together with the grid and the empty-notice
            // object.
            GameFramewokAnim.UpdateNoneObj(FEL.Count, uiGrid, NoneInfo);
        }

        uiGrid.Reposition();
    }

    private void RushBuyFoundInfo()
    {
        lbCurNum.text = iCurFoundNum.ToString();
        lbMyMoney.text = AvatarUtility.GetPlayerJewel().ToString();

        // Each opening of the buy view starts at one part, with the decrease button disabled.
        iCurBuyNum = 1;
        btnLeft.isEnabled = false;

        RushBuyInfoOnBuyNumChange();
    }

    private void RushBuyInfoOnBuyNumChange()
    {
        // The price per part comes from fee config entry 3; without that entry none of the buy
        // labels update.
        CfgDef.CFG_Fee cfgF = Singleton<ConfFee>.Instance.GetCfgByID(3);
        if (cfgF != null)
        {
            lbPresentNum.text = StringUtility.Localize(30030194, "每份基金含3.28万金币，额外4500");

            lbBuyNum.text = iCurBuyNum.ToString();

            // Price is the per-part cost times the part count: 10 per part and 3 parts give 30;
            // with 25 jewels the price turns red.
            int iTotal = cfgF.iNum * iCurBuyNum;
            lbPrice.text = iTotal.ToString();

            iTotalCost = iTotal;

            if (iTotal > AvatarUtility.GetPlayerJewel())
            {
                lbPrice.color = Color.red;
                spbtnSure.color = new Color(75.0f / 255.0f, 185.0f / 255.0f, 205.0f / 255.0f);
                lbbtnSure.text = StringUtility.Localize(10000308, "购买钻石");
                bOpenChange = true;
            }
            else
            {
                lbPrice.color = new Color(150.0f / 255.0f, 150.0f / 255.0f, 150.0f / 255.0f);
                spbtnSure.color = new Color(266.0f / 255.0f, 194.0f / 255.0f, 85.0f / 255.0f);
                lbbtnSure.text = StringUtility.Localize(10000306, "确  定");
                bOpenChange = false;
            }

            // Fund gained is the config's iCount per part times the part count; lbNewNum shows the
            // current fund plus that gain.
            iTotalAddFound = iCurBuyNum * cfgF.iCount;

            lbNewNum.text = (iCurFoundNum + iTotalAddFound).ToString();

            tbSortCharge.Reposition();
        }
    }

    public void OnClickLeft()
    {
        // One part is the minimum; stepping down from 2 to 1 disables the decrease button.
        if (iCurBuyNum <= 1)
            return;

        btnLeft.isEnabled = (iCurBuyNum == 2) ? false : true;

        --iCurBuyNum;
        RushBuyInfoOnBuyNumChange();
    }

    public void OnClickRight()
    {
        ++iCurBuyNum;

        RushBuyInfoOnBuyNumChange();

        // After an increase the count is at least 2, so the decrease button is enabled.
        btnLeft.isEnabled = (iCurBuyNum == 1) ? false : true;
    }

    public void OnClickBuy()
    {
        // When jewels are short, the charge form opens only if the CHARGE client switch is on;
        // otherwise a maintenance notice is shown.
        if (bOpenChange)
        {
            // 检查充值界面可用
            bool inSwicth = ClientSwitchUtility.GetSwitch((ClientSwitchType)ClientSwitchType.CHARGE);
            if (!inSwicth)
            {
                UIMessageBox.ShowMessageOk("", StringUtility.Localize(20000279, "充值正在维护中，请稍后..."));
                return;
            }

            UIFormManager.OpenForm<UICharge>(UILayerType.LATER_UP);
            return;
        }

        // The confirmation shows the cost and fund gain from the last price computation; OnSureBuy
        // is named as its callback.
        string strValue = string.Format(StringUtility.Localize(30030195, "是否花费{0}钻石购买{1}基金？"), iTotalCost, iTotalAddFound);
        UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), strValue, gameObject, "OnSureBuy");
    }

    public void OnSureBuy(UIMessageBox.Message msg)
    {
        if (msg.result == UIMessageBox.eResult.ok)
        {
            ClubBuyFund_Req get = new ClubBuyFund_Req();
            get.club_id = ClubUtility.SelectClubID;
            // The request carries the part count; the wait block stays up until a result arrives.
            get.part_num = iCurBuyNum;

            NetUtility.Send<ClubBuyFund_Req>(get, -1, 2, string.Empty);

            UIWaitBlock.ShowUI(StringUtility.Localize(20000205, "购买中..."), 15);
        }
    }

    public void OnBuyFoundSuccess(int iNewFoundNum)
    {
        // A successful purchase updates the total and rebuilds the logs; the buy labels and
        // success tip only update while the buy view is open.
        iCurFoundNum = iNewFoundNum;
        RushTotalFoundtaionNum(iNewFoundNum);
        RushFoundLogs();

        if (bOpenBuyFoundation)
        {
            lbCurNum.text = iCurFoundNum.ToString();
            lbMyMoney.text = AvatarUtility.GetPlayerJewel().ToString();
            RushBuyInfoOnBuyNumChange();

            UITipsSuccess.OpenTipsSuccessWnd(StringUtility.Localize(30030202, "基金购买成功"), "ui_opening_check", "UIClubFoundation");
        }
    }

    public void OnSendClubFundSuccess(int iNewFoundNum, int iPlayerID, int iNewGoldNum)
    {
        iCurFoundNum = iNewFoundNum;
        RushTotalFoundtaionNum(iNewFoundNum);

        if (lstPlayerDate != null && lstPlayerDate.Count != 0)
        {
            bool bCheck = false;

            // The member's gold is patched in the cached list only while bOpenChange is false; the
            // lists are redrawn only when a member was patched.
            if (!bOpenChange)
            {
                foreach (RoleInfoInClub mRici in lstPlayerDate)
                {
                    if (iPlayerID == mRici.role_id)
                    {
                        mRici.gold = iNewGoldNum;
                        bCheck = true;
                        break;
                    }
                }
            }

            if (bCheck)
            {
                listPlayer.RushDate(lstPlayerDate);

                if (listSerch.gameObject.activeInHierarchy)
                {
                    listSerch.RusnSomeOneGoldNum(iPlayerID, iNewGoldNum);
                }
            }
        }

        // Logs are rebuilt only if they were already built once; otherwise the first OnClickCharge
        // builds them.
        if (bHvaeLogs)
        {
            RushFoundLogs();
        }
    }
}
