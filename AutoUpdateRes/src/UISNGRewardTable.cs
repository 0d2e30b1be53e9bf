/*
 * Backs a form for editing the reward setup of an SNG table. The form covers the entry count, the
 * late sign-in level, the maximum number of waiting players, and the award type with its reward
 * circle. InitUI copies the caller's values into the m_ fields and positions the sliders, popup
 * and inputs to match. After that, each slider or input handler clamps its own value and updates
 * the dependent controls; when the reward circle can change, it rebuilds the SNGRewardItem rows
 * through SetLstInfo. Sliders set from code raise a per-slider flag first, so the change callback
 * this triggers is ignored. On back, the edited values go to UIFastPoker.OnSetRewardSuccess and
 * the form closes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class UISNGRewardTable : UIForm
{
    public UILabel lbRewardDisTitle;
    public UILabel lbRemkTitle;
    public GameObject goRewardDis;
    public GameObject goRemak;
    public UILabel lbTotalReward;
    public GameObject goSetItem;
    public UIPopupList polst;
    public UILabel lbRwaetTypeTips;
    public UILabel lbRewardNum;
    public UISlider sdChangeRewardNum;
    public UISprite spUpOrDownTips;
    public UIInput ipStartNumber;
    public UISlider sdStartNumber;
    public UISlider sdDelaySignIn;
    public UILabel lbTips;
    public UIInput ipMaxNumber;
    public UISlider sdMaxNumber;
    public BoxCollider bcIpMaxNumber;
    public BoxCollider bcSliderMaxNumber;
    public UISprite spSdMaxNumberBefore;
    public UIPanel plList;
    public UIScrollBar sbList;
    public UILabel lbIpMaxNumber;

    /// <summary>
    /// Reward row objects created by SetLstInfo; they are destroyed and rebuilt on each call.
    /// </summary>
    List<GameObject> lstGo     = new List<GameObject>();
    float fWidth               = 10f;
    float fXpos1               = -90f;
    float fXpos2;
    float fXpos3               = 240f;
    /// <summary>
    /// Prize pool, equal to entry fee times entry count; it is -1 until InitUI computes it.
    /// </summary>
    long iTotolCost            = -1;
    int iEnterFee              = -1;

    /// <summary>
    /// Reward rows for the standard award type, looked up by entry count.
    /// </summary>
    List<CfgDef.CFG_SNGBonus> lstCfg = new List<CfgDef.CFG_SNGBonus>();
    /// <summary>
    /// Per-row custom text, indexed like the reward rows; SetLstInfo pads it with empty strings and
    /// never shortens it.
    /// </summary>
    List<string> lstCustomDis   = new List<string>();

    int iMaxDelayLevel;
    /// <summary>
    /// Each Init* field keeps the value InitUI received, while the paired m_ field holds the value
    /// being edited.
    /// </summary>
    int InitStartNum       = -1;
    int m_iStartNum        = -1;
    int InitDelayLevel     = -1;
    int m_iDelayLevel      = -1;
    int InitMaxPlayerNum   = -1;
    int m_iMaxPlayerNum    = -1;
    GameProtocol.GameAwardType InitAwardType = GameProtocol.GameAwardType.GWT_NORMAL;
    GameProtocol.GameAwardType m_eumAwardType = GameProtocol.GameAwardType.GWT_NORMAL;
    int InitAwardParam     = -1;
    int m_iAwardNum        = -1;
    /// <summary>
    /// Actual rewarded player count for the fixed-rate type, derived from m_iAwardPoint and the
    /// entry count.
    /// </summary>
    int m_iAwardNumOnPoint = -1;
    int m_iAwardPoint      = -1;
    int iMaxStartNumber    = 999;

    /// <summary>
    /// Allowed entry counts, which the slider steps map onto; the position lookups below assume
    /// ascending order.
    /// </summary>
    List<int> lstAllStartNum;
    /// <summary>
    /// When false, the next OnStartNumberChange call returns early and sets it back to true; code
    /// sets it false just before writing sdStartNumber.value itself.
    /// </summary>
    bool bChangeSDTableNumber = true;
    /// <summary>
    /// Pairs a popup caption with its award type, so OnSelectionChange can turn the selected
    /// caption back into a type.
    /// </summary>
    struct SAwardType {
        public string              Caption;   // 显示信息
		public GameProtocol.GameAwardType eumType;
		public SAwardType (string caption, GameProtocol.GameAwardType type) {
			Caption        = caption;
			eumType        = type;
		}
    };
    List<SAwardType> ltSData = new List<SAwardType> ();
    List<int> lstChooseRewardNum = new List<int>();
    List<int> lstChooseRewardPoint = new List<int>();
    /// <summary>
    /// Steps of the max-waiting slider, rebuilt by ReCounterMaxSliderNum from the current entry
    /// count.
    /// </summary>
    List<int> lstAllMaxNum;
    bool bChangeSDMaxNumber = true;
    bool bChangeSDRewardNum = true;

    public GameObject NoneInfo;
    public UITable tbItem;
    public GameObject goRewardItem;

    /// <summary>
    /// Chooses between the two layouts of the settings block in OnChangeSetItemPosAndPanelSize.
    /// </summary>
    bool bShowDow              = false;
    public void InitUI(int iTotlaNum, int iDelayLevel, int iEntryfee, List<string> lstDis, bool bGold, int iMaxPlayerNum,
         List<int> lstStartNum, GameProtocol.GameAwardType eumAwardType, int iAwardNum, int iAwardPoint)
    {
        // Each value is stored twice, once as the initial value and once as the working value that
        // the handlers edit.
        InitStartNum   = m_iStartNum = iTotlaNum;
        InitDelayLevel = m_iDelayLevel = iDelayLevel;
        InitMaxPlayerNum = m_iMaxPlayerNum = iMaxPlayerNum;
        InitAwardType                      = m_eumAwardType = eumAwardType;
        m_iAwardNum                        = iAwardNum;
        m_iAwardPoint                      = iAwardPoint;
        iMaxStartNumber                    = Singleton<ConfGameCounter>.Instance.GetCounterValueByID(10003);
        iMaxDelayLevel                     = Singleton<ConfGameCounter>.Instance.GetCounterValueByID(10001);

        lstAllStartNum     = lstStartNum;
        iEnterFee          = iEntryfee;
        lstCustomDis       = lstDis;
        // Cast to long before multiplying so the product of two ints cannot overflow; e.g. fee 100
        // and 9 entrants give a pool of 900.
        iTotolCost         = (long)iEnterFee * m_iStartNum;
        lbTotalReward.text = string.Format(StringUtility.Localize(21000184, "(总奖池:{0})"), StringUtility.ToCurrency(iTotolCost));
        lstChooseRewardNum   = Singleton<ConfSNGBonus>.Instance.AllAwardPlayerNumbyTotalPlayerNum(m_iStartNum);
        lstChooseRewardPoint = Singleton<ConfSNGBonusSet>.Instance.GetSetByID(1);

        // One slider step per allowed entry count, so step index i maps to lstAllStartNum[i].
        sdStartNumber.numberOfSteps = lstAllStartNum.Count;
        // Must run before GetsdMaxNumberPosByValue below, which reads lstAllMaxNum.
        ReCounterMaxSliderNum();
        ltSData.Clear();
        ltSData.Add(new SAwardType(StringUtility.Localize(21000163, "标准"), GameProtocol.GameAwardType.GWT_NORMAL));
        ltSData.Add(new SAwardType(StringUtility.Localize(21000164, "固定人数"), GameProtocol.GameAwardType.GWT_FIXED_PAID));
        ltSData.Add(new SAwardType(StringUtility.Localize(21000165, "固定比例"), GameProtocol.GameAwardType.GWT_FIXED_RATE));
        polst.items.Clear();
        var selectionDisplay = string.Empty;
        foreach (SAwardType sd in ltSData) {
            polst.items.Add(sd.Caption);

            // Remembers the caption of the current type; if no entry matches, the popup value is
            // left as it was.
            if (sd.eumType == m_eumAwardType) {
                selectionDisplay = sd.Caption;
            }
        }
        
        if (selectionDisplay != string.Empty) {
            polst.value = selectionDisplay;
        }

        // Sets the tip and the reward circle label, and builds the reward rows through SetLstInfo,
        // before any slider is positioned.
        RushRewartTips();
        RushRewardNumberDis();

        bShowDow = false;
        OnChangeSetItemPosAndPanelSize();
        
        ipStartNumber.value       = iTotlaNum.ToString();
        ipStartNumber.defaultText = iTotlaNum.ToString();

        // Raise the guard so the slider write below does not run OnStartNumberChange as if the
        // user had moved it.
        bChangeSDTableNumber = false;
        sdStartNumber.value = GetPosByValue(iTotlaNum);

        sdDelaySignIn.numberOfSteps = iMaxDelayLevel + 1;
        // Level as a fraction of the maximum; e.g. max 5 and level 2 give 0.4 on a 6-step slider.
        sdDelaySignIn.value         = iDelayLevel * 1f / iMaxDelayLevel;
        // Runs before ContorlSliderAndIpCanUse, because that method only re-enables the
        // max-waiting controls when the delay level is non-zero.
        RushDelayLableAndMaxSliderStatus();

        ipMaxNumber.value       = iMaxPlayerNum.ToString();
        ipMaxNumber.defaultText = iMaxPlayerNum.ToString();
        bChangeSDMaxNumber      = false;
        sdMaxNumber.value       = GetsdMaxNumberPosByValue(m_iMaxPlayerNum);
        ContorlSliderAndIpCanUse();

        SetUIFormat(true);
    }

    public void OnClickBackBtn()
    {
        // Hands the edited values to the fast-poker form, and only while that form is showing; the
        // form closes either way.
        UIFastPoker pFastForm = UIFormManager.GetForm<UIFastPoker>();
        if (pFastForm != null && pFastForm.IsShowed()) {
            pFastForm.OnSetRewardSuccess(m_iStartNum, m_iDelayLevel, m_iMaxPlayerNum, m_eumAwardType, m_iAwardNum, m_iAwardPoint);
        }
        OnClose();
    }

    public override void OnClose()
    {
        // Slides the form out to the right and marks it for destruction before the base close
        // runs.
        mDirection = UIForm.ShowHideDirection.right_out;
        isDestroy  = true;
        base.OnClose();
    }

    private void Update()
    {
        // On Android the hardware back key acts as the back button.
        if (Application.platform == RuntimePlatform.Android &&
            Input.GetKeyDown(KeyCode.Escape))
        {
            OnClickBackBtn();
        }

        // A back gesture is only taken when isHasInputAndSlider returns false; clearing isGesture
        // first makes it fire once.
        if (!isHasInputAndSlider()) {
            UISystem _uiSystem    = FindObjectOfType<UISystem>();
            if (_uiSystem && _uiSystem.isGesture) {
                _uiSystem.isGesture    = false;
                OnClickBackBtn();
            }
        }
    }

    #region 奖励设置界面   
    void SetLBPos()
    {
    }

    void SetUIFormat(bool bShow = false)
    {
        // True shows the remark title and column beside the reward column; false hides them and
        // moves the reward title and column to the other positions.
        if (bShow) {
            lbRemkTitle.gameObject.SetActive(true);
            lbRewardDisTitle.transform.localPosition = new Vector3(fXpos1, lbRewardDisTitle.transform.localPosition.y, lbRewardDisTitle.transform.localPosition.z);
            lbRemkTitle.transform.localPosition      = new Vector3(fXpos3, lbRemkTitle.transform.localPosition.y, lbRemkTitle.transform.localPosition.z);
            goRewardDis.transform.localPosition      = new Vector3(fXpos2, goRewardDis.transform.localPosition.y, goRewardDis.transform.localPosition.z);
            goRemak.gameObject.SetActive(true);
            goRemak.transform.localPosition = new Vector3(fXpos3, goRemak.transform.localPosition.y, goRemak.transform.localPosition.z);
        } else {
            lbRewardDisTitle.transform.localPosition = new Vector3(fXpos2, lbRewardDisTitle.transform.localPosition.y, lbRewardDisTitle.transform.localPosition.z);
            lbRemkTitle.gameObject.SetActive(false);
            goRewardDis.transform.localPosition = new Vector3(-fXpos1, goRewardDis.transform.localPosition.y, goRewardDis.transform.localPosition.z);
            goRemak.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Rebuilds the reward rows for the current award type and the current pool; lstInfo must hold
    /// at least one row, since element 0 is read directly.
    /// </summary>
    void SetLstInfo(bool bGold)
    {
        // Old rows are deactivated before Destroy so they vanish from the table layout right away.
        foreach (GameObject obj in lstGo) {
            if (obj != null) {
                obj.SetActive(false);
                Destroy(obj);
            }
        }
        lstGo.Clear();
        // goRewardItem is only a template: it stays hidden and each row is a copy of it.
        goRewardItem.SetActive(false);

        List<CfgDef.CFG_SNGBonus> lstInfo = lstCfg;
        // Fixed-count uses the chosen award count, fixed-rate uses the count derived from the
        // percentage, and the standard type keeps lstCfg.
        if (m_eumAwardType == GameProtocol.GameAwardType.GWT_FIXED_PAID) {
            lstInfo = Singleton<ConfSNGBonus>.Instance.GetRewardByRewardNum(m_iAwardNum);
        } else if (m_eumAwardType == GameProtocol.GameAwardType.GWT_FIXED_RATE) {
            lstInfo = Singleton<ConfSNGBonus>.Instance.GetRewardByRewardNum(m_iAwardNumOnPoint);
        }

        // Rank where the first row begins; each later row begins one past the previous row's
        // m_RankNum, e.g. ranks 1, 3, 6 give ranges starting at 1, 2 and 4.
        int iStartIndex  = lstInfo[0].m_RankNum;
        long iUsedReward = 0;

        // Pads the custom texts so lstCustomDis[i] exists for every row; existing entries keep
        // their text.
        int iCurCount    = lstCustomDis.Count;
        if (iCurCount < lstInfo.Count) {
            iCurCount    = lstInfo.Count - iCurCount;
            for (int i = 0; i < iCurCount; i++) {
                lstCustomDis.Add(string.Empty);
            }
        }

        for (int i = 0; i < lstInfo.Count; i++) {
            var obj    = Instantiate(goRewardItem);
            obj.transform.parent        = tbItem.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale    = Vector3.one;
            obj.SetActive(true);
            obj.name   = string.Format("ReItem{0:D4}", i);

            SNGRewardItem pItem = obj.GetComponent<SNGRewardItem>();
            if (pItem != null) {
                // SetInfo returns the amount that row takes from the pool, and these amounts are
                // summed to find what remains.
                iUsedReward    += pItem.SetInfo(lstInfo[i], lstCustomDis[i], iStartIndex, i, iTotolCost, bGold, true);
                iStartIndex     = lstInfo[i].m_RankNum + 1;
            }
            lstGo.Add(obj);
        }
        // 处理前一名玩家少于剩余奖励
        if(lstGo.Count > 1 && iTotolCost - iUsedReward > 0) {
            SNGRewardItem pItem = lstGo[0].GetComponent<SNGRewardItem>();
            if(pItem != null) {
                pItem.ResetReward(lstInfo[0], iTotolCost, iTotolCost - iUsedReward, true);
            }
        }
        // Reposition runs after every row exists, and ReSetFilling then measures their combined
        // height.
        tbItem.Reposition();
        ReSetFilling();
    }

    public void ChangeCustomDisByIDX(int iDX, string strNewDID)
    {
        // Indices outside the list are ignored; the text is kept and reused the next time
        // SetLstInfo runs.
        if (iDX >= 0 && iDX < lstCustomDis.Count) {
            lstCustomDis[iDX]   = strNewDID;
        }
    }

    /// <summary>
    /// Adds up the heights of all rows and gives the total, with the list panel's clip region, to
    /// UIAnim on the GameFramework object together with NoneInfo, then scrolls the list back to the
    /// top.
    /// </summary>
    public void ReSetFilling()
    {
        float fHeight    = 0;
        foreach(GameObject go in lstGo) {
            SNGRewardItem pItem    = go.GetComponent<SNGRewardItem>();
            if (pItem != null) {
                fHeight    += pItem.GetItemHeight();
            }
        }
        GameObject GM = GameObject.Find("GameFramework");
		UIAnim ss = GM.GetComponent<UIAnim> ();
		ss.UpdateNoneObj1 (fHeight, tbItem.transform.parent.gameObject.GetComponent<UIPanel>().baseClipRegion, NoneInfo,0);
        sbList.value = 0;
    }

    /// <summary>
    /// Handles typed entry counts. A parse failure leaves 0, which is clamped to 2; values above
    /// iMaxStartNumber are cut to it, e.g. 1000 becomes 999 with the default limit.
    /// </summary>
    public void OnIPTableNumberChange()
    {
        int iCurNumber;
        int.TryParse(ipStartNumber.value, out iCurNumber);
        bool bIsChange = false;
        if(iCurNumber < 2) {
            ipStartNumber.value = "2";
            if (m_iStartNum != 2) {
                bIsChange  = true;
            }
            m_iStartNum    = 2;
        } else if (iCurNumber > iMaxStartNumber) {
            ipStartNumber.value = iMaxStartNumber.ToString();
            if (m_iStartNum != iMaxStartNumber) {
                bIsChange  = true;
            }
            m_iStartNum    = iMaxStartNumber;
        } else {
            if (m_iStartNum != iCurNumber) {
                bIsChange  = true;
            }
            m_iStartNum    = iCurNumber;
        }

        // Everything that depends on the entry count is refreshed only when the clamped value
        // actually changed.
        if(bIsChange) {
            ipStartNumber.defaultText = m_iStartNum.ToString();
            iTotolCost         = (long)iEnterFee * m_iStartNum;
            lbTotalReward.text = string.Format(StringUtility.Localize(21000184, "(总奖池:{0})"), StringUtility.ToCurrency(iTotolCost));
            ChangeRewardNumDis();

            // The slider is moved to match the typed value without running OnStartNumberChange
            // again.
            bChangeSDTableNumber = false;
            sdStartNumber.value = GetPosByValue(m_iStartNum);

            // The max-waiting range starts at the entry count, so it is rebuilt after the count
            // changes.
            SetMaxNumberInfo();
            ContorlSliderAndIpCanUse();
        }
    }

    /// <summary>
    /// Recomputes the reward circle after the entry count changes, keeping the current award type.
    /// </summary>
    void ChangeRewardNumDis()
    {
        lstChooseRewardNum = Singleton<ConfSNGBonus>.Instance.AllAwardPlayerNumbyTotalPlayerNum(m_iStartNum);
        if(m_eumAwardType == GameProtocol.GameAwardType.GWT_FIXED_PAID ) {
             // -1 means no count has been chosen yet, and it is left as is; a chosen count outside
             // the new range is clamped to its nearest end and the label is updated.
             if(m_iAwardNum != -1) {
                if(m_iAwardNum < lstChooseRewardNum[0] || m_iAwardNum > lstChooseRewardNum[lstChooseRewardNum.Count - 1]) {
                    if (m_iAwardNum < lstChooseRewardNum[0]) {
                        m_iAwardNum    = lstChooseRewardNum[0];
                    } else {
                        m_iAwardNum 	= lstChooseRewardNum[lstChooseRewardNum.Count - 1];
                    }
                    lbRewardNum.text = string.Format(StringUtility.Localize(21000170, "奖励圈: 固定{0}人"), m_iAwardNum);
                }
             }
             // 计算坐标 
             sdChangeRewardNum.numberOfSteps = lstChooseRewardNum.Count;
             bChangeSDRewardNum     = false;
             sdChangeRewardNum.value = GetsdRewardNumByAwardNum(m_iAwardNum);

            SetLstInfo(true);
        } else if (m_eumAwardType == GameProtocol.GameAwardType.GWT_FIXED_RATE) {
            // Percentage of entrants rounded up; e.g. 10% of 25 is 2.5, which becomes 3 and is
            // then passed to GetRewardPlayerNum for the shown count.
            int iAwardNum      = Mathf.CeilToInt(m_iAwardPoint * m_iStartNum * 1.0f / 100);
            m_iAwardNumOnPoint = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(m_iStartNum, iAwardNum, false);
            lbRewardNum.text   = string.Format(StringUtility.Localize(21000171, "奖励圈: 前{0}%({1}人)"), m_iAwardPoint, m_iAwardNumOnPoint);
            SetLstInfo(true);
        } else {
            lstCfg    = Singleton<ConfSNGBonus>.Instance.GetRewardByPlayerNum(m_iStartNum);
            // Without a standard reward table for this count, or with a non-positive pool, the
            // form closes instead of building rows.
            if (lstCfg == null || lstCfg.Count == 0 || iTotolCost <= 0) {
                OnClose();
                return;
            }
            int iPlayerNumber  = lstCfg[lstCfg.Count - 1].m_RankNum;
            // Label shows the last rewarded rank and its share of entrants; e.g. 3 of 9 gives
            // 33.33, rounded to 33%.
            lbRewardNum.text = string.Format(StringUtility.Localize(21000169, "奖励圈: {0}人({1})%"), iPlayerNumber, Mathf.RoundToInt(iPlayerNumber * 100.0f / m_iStartNum));
            SetLstInfo(true);
        }
    }

    /// <summary>
    /// Converts an entry count into a slider position from 0 to 1. Values below the first entry
    /// give 0 and values at or above the last entry give 1; an exact match at index i gives i /
    /// (Count - 1), e.g. 6 in [2, 6, 9] gives 0.5.
    /// </summary>
    float GetPosByValue(int iValue)
    {
        float fPos     = 0;
        int iDx        = -1;
        if (lstAllStartNum == null|| lstAllStartNum.Count == 0 || iValue < lstAllStartNum[0]) {
            return fPos;
        }
        if (iValue >= lstAllStartNum[lstAllStartNum.Count - 1]) {
            return 1;
        }

        for (int i = 0; i < lstAllStartNum.Count - 1; i++) {
            if (lstAllStartNum[i] == iValue) {
                iDx = i;
                break;
            } else if (lstAllStartNum[i] < iValue && iValue < lstAllStartNum[i + 1]) {
                if (iValue - lstAllStartNum[i] >= lstAllStartNum[i + 1] - iValue) {
                    iDx   = i;
                } else {
                    iDx   = i + 1;
                }
                break;
            }
        }
        fPos    = iDx * 1.0f / (lstAllStartNum.Count - 1);
        return fPos;
    }

    /// <summary>
    /// Rebuilds the max-waiting steps, and raises the max-waiting count to the entry count when it
    /// has fallen below it, which puts the slider at position 0.
    /// </summary>
    void SetMaxNumberInfo()
    {
        ReCounterMaxSliderNum();
        if (m_iMaxPlayerNum < m_iStartNum) {
            m_iMaxPlayerNum         = m_iStartNum;
            ipMaxNumber.value       = m_iMaxPlayerNum.ToString();
            ipMaxNumber.defaultText = m_iMaxPlayerNum.ToString();
            bChangeSDMaxNumber      = false;
            sdMaxNumber.value       = 0;
        } else {
            bChangeSDMaxNumber      = false;
            sdMaxNumber.value       = GetsdMaxNumberPosByValue(m_iMaxPlayerNum);
        }
    }

    /// <summary>
    /// When the entry count is at its limit, the max-waiting input and slider are disabled, greyed
    /// and pinned to 1. Otherwise they are re-enabled only if late sign-in is on.
    /// </summary>
    void ContorlSliderAndIpCanUse()
    {
        if (m_iStartNum == iMaxStartNumber) {
            bcIpMaxNumber.enabled          = false;
            bcSliderMaxNumber.enabled      = false;
            spSdMaxNumberBefore.color      = Color.gray;
            lbIpMaxNumber.color            = new Color(120 / 255f, 120 / 255f, 120 / 255f);
            bChangeSDMaxNumber             = false;
            sdMaxNumber.value              = 1;
            return;
        } else {
            if (m_iDelayLevel != 0) {
                bcIpMaxNumber.enabled      = true;
                bcSliderMaxNumber.enabled  = true;
                lbIpMaxNumber.color        = new Color(255 / 255f, 220 / 255f, 104 / 255f);
                spSdMaxNumberBefore.color  = new Color(75 / 255f, 185 / 255f, 204 / 255f);
            }
        }
    }

    /// <summary>
    /// Builds the max-waiting steps: the entry count, then each allowed count strictly between it
    /// and the limit, then the limit unless it equals the entry count. E.g. counts [6, 9, 18, 27],
    /// entry 9 and limit 30 give [9, 18, 27, 30], which is 4 steps.
    /// </summary>
    void ReCounterMaxSliderNum()
    {
        if (lstAllStartNum == null || lstAllStartNum.Count == 0) {
            return;
        }

        if(lstAllMaxNum == null) {
            lstAllMaxNum = new List<int>();
        }
        lstAllMaxNum.Clear();
        lstAllMaxNum.Add(m_iStartNum);
        for (int i = 0; i < lstAllStartNum.Count; i++) {
            if(lstAllStartNum[i] > m_iStartNum && lstAllStartNum[i] < iMaxStartNumber) {
                lstAllMaxNum.Add(lstAllStartNum[i]);
            }
        }
		if(m_iStartNum != iMaxStartNumber) {
			lstAllMaxNum.Add(iMaxStartNumber);
		}
        sdMaxNumber.numberOfSteps = lstAllMaxNum.Count;
    }

    /// <summary>
    /// Same mapping as GetPosByValue, but over lstAllMaxNum; ReCounterMaxSliderNum must have filled
    /// that list first.
    /// </summary>
    float GetsdMaxNumberPosByValue(int iValue)
    {
        float fPos = 0;
        int iDx = -1;
        if (lstAllMaxNum == null || lstAllMaxNum.Count == 0 || iValue < lstAllMaxNum[0]) {
            return fPos;
        }
        if (iValue >= lstAllMaxNum[lstAllMaxNum.Count - 1]) {
            return 1;
        }

        for (int i = 0; i < lstAllMaxNum.Count - 1; i++) {
            if (lstAllMaxNum[i] == iValue) {
                iDx = i;
                break;
            } else if (lstAllMaxNum[i] < iValue && iValue < lstAllMaxNum[i + 1]) {
                if (iValue - lstAllMaxNum[i] >= lstAllMaxNum[i + 1] - iValue) {
                    iDx   = i;
                } else {
                    iDx   = i + 1;
                }
                break;
            }
        }
        fPos    = iDx * 1.0f / (lstAllMaxNum.Count - 1);
        return fPos;
    }

    /// <summary>
    /// Handles a typed max-waiting count and clamps it between the entry count and iMaxStartNumber;
    /// a parse failure gives 0, which is raised to the entry count.
    /// </summary>
    public void OnIPMaxNumberChange()
    {
        int iTemp;
        int.TryParse(ipMaxNumber.value, out iTemp);

        bool bIsChange = false;
        if (iTemp < m_iStartNum) {
            ipMaxNumber.value       = m_iStartNum.ToString();
            if (m_iMaxPlayerNum != m_iStartNum) {
                bIsChange = true;
            }
            m_iMaxPlayerNum         = m_iStartNum;
        } else if(iTemp > iMaxStartNumber) {
            ipMaxNumber.value = iMaxStartNumber.ToString();
            if(m_iMaxPlayerNum != iMaxStartNumber) {
                bIsChange = true;
            }
            m_iMaxPlayerNum   = iMaxStartNumber;         
        } else {
            if(m_iMaxPlayerNum != iTemp) {
                bIsChange = true;
            }
            m_iMaxPlayerNum         = iTemp;
        }

        // The slider is moved only when the clamped value changed, with its change callback
        // suppressed.
        if(bIsChange) {
            ipMaxNumber.defaultText = m_iMaxPlayerNum.ToString();
            bChangeSDMaxNumber      = false;
            sdMaxNumber.value       = GetsdMaxNumberPosByValue(m_iMaxPlayerNum);
        }
    }

    /// <summary>
    /// The two layouts differ by 304 units: the clip height goes 488 to 792, the settings block
    /// goes -568 to -872, and the clip centre moves by half of that, -152. The arrow sprite turns
    /// 180 degrees between them.
    /// </summary>
    void OnChangeSetItemPosAndPanelSize()
    {
        if (bShowDow) {
            plList.baseClipRegion            = new Vector4(0, 0, 640, 488);
            goSetItem.transform.localPosition= new Vector3(0, -568, 0);
            spUpOrDownTips.transform.localRotation = Quaternion.Euler(0, 0, 0);
        } else {
            plList.baseClipRegion            = new Vector4(0, -152, 640, 792);
            goSetItem.transform.localPosition= new Vector3(0, -872, 0);
            spUpOrDownTips.transform.localRotation = Quaternion.Euler(0, 0, 180);
        }
    }

    /// <summary>
    /// Toggles the layout, then updates the list filling for the new clip region and scrolls to the
    /// top.
    /// </summary>
    public void OnClickSetItem()
    {
        bShowDow = !bShowDow;
        OnChangeSetItemPosAndPanelSize();
        ReSetFilling();
        sbList.value = 0;
    }

    public void OnSelectionChange()
    {
		// A caption that matches no entry falls back to the standard type.
		GameProtocol.GameAwardType type = GameProtocol.GameAwardType.GWT_NORMAL;
		foreach (SAwardType st in ltSData) {
			if(st.Caption == polst.value) {
				type = st.eumType;
				break;
			}
		}
        // Selecting the type that is already current does not rebuild anything.
        if (m_eumAwardType != type) {
            m_eumAwardType = type;
            RushRewartTips();
            RushRewardNumberDis();
        }
    }

    void RushRewartTips()
    {
        if (m_eumAwardType == GameProtocol.GameAwardType.GWT_NORMAL) {
            lbRwaetTypeTips.text = StringUtility.Localize(21000166, "采用通用SNG奖励设置");
        } else if (m_eumAwardType == GameProtocol.GameAwardType.GWT_FIXED_PAID) {
            lbRwaetTypeTips.text = StringUtility.Localize(21000167, "奖励固定人数");
        } else if (m_eumAwardType == GameProtocol.GameAwardType.GWT_FIXED_RATE) {
            lbRwaetTypeTips.text = StringUtility.Localize(21000168, "奖励固定比例");
        }
    }

    /// <summary>
    /// Sets up the reward circle slider and label for the current type, then rebuilds the rows. The
    /// standard type hides the slider, and the other two types show it.
    /// </summary>
    void RushRewardNumberDis()
    {
        if (m_eumAwardType == GameProtocol.GameAwardType.GWT_NORMAL) {
            sdChangeRewardNum.gameObject.SetActive(false);
            lstCfg    = Singleton<ConfSNGBonus>.Instance.GetRewardByPlayerNum(m_iStartNum);
            if (lstCfg == null || lstCfg.Count == 0 || iTotolCost <= 0) {
                OnClose();
                return;
            }
            int iPlayerNumber  = lstCfg[lstCfg.Count - 1].m_RankNum;
            lbRewardNum.text   = string.Format(StringUtility.Localize(21000169, "奖励圈: {0}人({1})%"), iPlayerNumber, Mathf.RoundToInt(iPlayerNumber * 100.0f / m_iStartNum));
        } else if (m_eumAwardType == GameProtocol.GameAwardType.GWT_FIXED_PAID) {
            sdChangeRewardNum.gameObject.SetActive(true);
            // Without any allowed fixed counts there is nothing to choose from, so the form
            // closes.
            if (lstChooseRewardNum == null|| lstChooseRewardNum.Count == 0) {
                OnClose();
                return;
            }
            sdChangeRewardNum.numberOfSteps = lstChooseRewardNum.Count;
            // A chosen count inside the allowed range is kept; otherwise it resets to the smallest
            // allowed count at slider position 0.
            if (m_iAwardNum != -1 && m_iAwardNum >= lstChooseRewardNum[0] && m_iAwardNum <= lstChooseRewardNum[lstChooseRewardNum.Count - 1]) {
                bChangeSDRewardNum = false;
                sdChangeRewardNum.value = GetsdRewardNumByAwardNum(m_iAwardNum);
            } else {
                m_iAwardNum           = lstChooseRewardNum[0];
                bChangeSDRewardNum    = false;
                sdChangeRewardNum.value = 0;
            }
            lbRewardNum.text       = string.Format(StringUtility.Localize(21000170, "奖励圈: 固定{0}人"), m_iAwardNum);
        } else if (m_eumAwardType == GameProtocol.GameAwardType.GWT_FIXED_RATE) {
            sdChangeRewardNum.gameObject.SetActive(true);

            // A fixed-rate setup with no percentage yet starts at 10%.
            if (m_iAwardPoint == -1) {
                m_iAwardPoint = 10;
            }
            int iAwardNum      = Mathf.CeilToInt(m_iAwardPoint * m_iStartNum * 1.0f / 100);
            m_iAwardNumOnPoint = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(m_iStartNum, iAwardNum, false);
            lbRewardNum.text   = string.Format(StringUtility.Localize(21000171, "奖励圈: 前{0}%({1}人)"), m_iAwardPoint, m_iAwardNumOnPoint);
            // For fixed-rate, the slider steps over the percentage set instead of the player
            // counts.
            sdChangeRewardNum.numberOfSteps = lstChooseRewardPoint.Count;

            bChangeSDRewardNum      = false;
            sdChangeRewardNum.value = GetsdRewardPosValueByAwardPoint(m_iAwardPoint);
        }
        SetLstInfo(true);
    }
    #endregion

    #region 报名人数: 滑块值修改
    /// <summary>
    /// Handles user moves of the entry-count slider; a call that follows a write from code only
    /// clears the guard.
    /// </summary>
    public void OnStartNumberChange()
    {
        if (!bChangeSDTableNumber) {
            bChangeSDTableNumber      = true;
            return;
        }

        float fCurValue = sdStartNumber.value;
        int iOldValue   = m_iStartNum;

        if(fCurValue == 0) {
            // The two ends map straight to the first and last allowed counts, kept within 2 and
            // iMaxStartNumber.
            m_iStartNum = Mathf.Max(lstAllStartNum[0], 2);
        } else if (fCurValue == 1) {
            m_iStartNum = Mathf.Min(lstAllStartNum[lstAllStartNum.Count - 1], iMaxStartNumber);
        } else {
            // Inner positions are rounded to the nearest step; e.g. 0.5 on a 5-step slider gives
            // index 2.
            int i = Mathf.RoundToInt(fCurValue * (sdStartNumber.numberOfSteps - 1));
            if (i >= 0 && i < lstAllStartNum.Count) {
                m_iStartNum   = lstAllStartNum[i];
            }
        }

        if (m_iStartNum < 2) {
            m_iStartNum = 2;
        } else if(m_iStartNum > iMaxStartNumber) {
            m_iStartNum = iMaxStartNumber;
        }

        // The input, pool, reward circle and max-waiting controls are only refreshed when the
        // count really changed.
        if (iOldValue != m_iStartNum) {
            ipStartNumber.value       = m_iStartNum.ToString();
            ipStartNumber.defaultText = m_iStartNum.ToString();
            iTotolCost = (long)iEnterFee * m_iStartNum;
            lbTotalReward.text = string.Format(StringUtility.Localize(21000184, "(总奖池:{0})"), StringUtility.ToCurrency(iTotolCost));
            ChangeRewardNumDis();

            SetMaxNumberInfo();
            ContorlSliderAndIpCanUse();
        }
    }

    /// <summary>
    /// Same mapping as GetPosByValue, but over the allowed fixed reward counts.
    /// </summary>
    float GetsdRewardNumByAwardNum(int iValue)
    {
        float fPos = 0;
        int iDx = -1;
        if (lstChooseRewardNum == null || lstChooseRewardNum.Count == 0 || iValue < lstChooseRewardNum[0]) {
            return fPos;
        }
        if (iValue >= lstChooseRewardNum[lstChooseRewardNum.Count - 1]) {
            return 1;
        }

        for (int i = 0; i < lstChooseRewardNum.Count - 1; i++) {
            if (lstChooseRewardNum[i] == iValue) {
                iDx = i;
                break;
            } else if (lstChooseRewardNum[i] < iValue && iValue < lstChooseRewardNum[i + 1]) {
                if (iValue - lstChooseRewardNum[i] >= lstChooseRewardNum[i + 1] - iValue) {
                    iDx = i;
                } else {
                    iDx = i + 1;
                }
                break;
            }
        }
        fPos = iDx * 1.0f / (lstChooseRewardNum.Count - 1);
        return fPos;
    }

    #endregion 报名人数

    #region 最大等待玩家数 
    /// <summary>
    /// Handles user moves of the max-waiting slider: the ends map to the entry count and to
    /// iMaxStartNumber, inner positions to a lstAllMaxNum step, and the result is written back to
    /// the input.
    /// </summary>
    public void OnMaxNumberChange()
    {
        if (!bChangeSDMaxNumber) {
            bChangeSDMaxNumber = true;
            return;
        }
        float fCurValue = sdMaxNumber.value;
        int iOldValue = m_iMaxPlayerNum;

        if (fCurValue == 0) {
            m_iMaxPlayerNum = m_iStartNum;
        } else if (fCurValue == 1) {
            m_iMaxPlayerNum = iMaxStartNumber;
        } else {
            int i = Mathf.RoundToInt(fCurValue * (sdMaxNumber.numberOfSteps - 1));
            if (i >= 0 && i < lstAllMaxNum.Count) {
                m_iMaxPlayerNum = lstAllMaxNum[i];
            }
        }
        if (m_iMaxPlayerNum < m_iStartNum) {
            m_iMaxPlayerNum = m_iStartNum;
        } else if (m_iMaxPlayerNum > iMaxStartNumber) {
            m_iMaxPlayerNum = iMaxStartNumber;
        }
		ipMaxNumber.value         = m_iMaxPlayerNum.ToString();
		ipMaxNumber.defaultText   = m_iMaxPlayerNum.ToString();
    }
    #endregion 最大等待玩家数

    #region 延时报名
    /// <summary>
    /// Maps the slider to a level from 0 to iMaxDelayLevel; e.g. 0.4 with a maximum of 5 gives
    /// level 2.
    /// </summary>
    public void OnSliderDelaySignInChage()
    {
        float fCurValue = sdDelaySignIn.value;
        int iOldValue = m_iDelayLevel;

        if (fCurValue == 0) {
            m_iDelayLevel = 0;
        } else if (fCurValue == 1) {
            m_iDelayLevel = iMaxDelayLevel;
        } else {
            m_iDelayLevel = Mathf.RoundToInt(fCurValue * iMaxDelayLevel);
        }

        if (iOldValue != m_iDelayLevel) {
            RushDelayLableAndMaxSliderStatus();
        }
    }

    /// <summary>
    /// Level 0 means no late sign-in: the max-waiting controls are disabled and greyed, and the tip
    /// shows the "none" text. Any other level re-enables them unless the entry count is at its
    /// limit.
    /// </summary>
    void RushDelayLableAndMaxSliderStatus()
    {
        if (m_iDelayLevel == 0) {
            bcIpMaxNumber.enabled     = false;
            bcSliderMaxNumber.enabled = false;
            spSdMaxNumberBefore.color = Color.gray;
            lbIpMaxNumber.color       = new Color(120 / 255f, 120 / 255f, 120 / 255f);
            lbTips.text               = StringUtility.Localize(20000290, "无");
        } else {
            if (m_iStartNum != iMaxStartNumber) {
                bcIpMaxNumber.enabled     = true;
                bcSliderMaxNumber.enabled = true;
                spSdMaxNumberBefore.color = new Color(75 / 255f, 185 / 255f, 204 / 255f);
                lbIpMaxNumber.color       = new Color(255 / 255f, 220 / 255f, 104 / 255f);
            }
            lbTips.text               = string.Format(StringUtility.Localize(21000148, "前{0}个级别"), m_iDelayLevel);
        }
    }
    #endregion 延时报名

    #region 奖励圈
    /// <summary>
    /// Handles user moves of the reward circle slider, which sets a count for fixed-count or a
    /// percentage for fixed-rate. The rows are rebuilt only when the value changed.
    /// </summary>
    public void OnChangeRewardPlayerNum()
    {
        if (!bChangeSDRewardNum) {
            bChangeSDRewardNum      = true;
            return;
        }

        float fCurValue = sdChangeRewardNum.value;
        int iOldValue   = -1;

        if (m_eumAwardType == GameProtocol.GameAwardType.GWT_FIXED_PAID) {
            iOldValue     = m_iAwardNum;
            if (fCurValue == 0) {
                m_iAwardNum = lstChooseRewardNum[0];
            } else if (fCurValue == 1) {
                m_iAwardNum = lstChooseRewardNum[lstChooseRewardNum.Count - 1];
            } else {
                int i   = Mathf.RoundToInt(fCurValue * (sdChangeRewardNum.numberOfSteps - 1));
                if (i >= 0 && i < lstChooseRewardNum.Count) {
                    m_iAwardNum = lstChooseRewardNum[i];
                }
            }

            if (iOldValue != m_iAwardNum) {
                lbRewardNum.text = string.Format(StringUtility.Localize(21000170, "奖励圈: 固定{0}人"), m_iAwardNum);
                SetLstInfo(true);
            }
        } else if (m_eumAwardType == GameProtocol.GameAwardType.GWT_FIXED_RATE) {
            iOldValue = m_iAwardPoint;
            if (fCurValue == 0) {
                m_iAwardPoint = lstChooseRewardPoint[0];
            } else if (fCurValue == 1) {
                m_iAwardPoint = lstChooseRewardPoint[lstChooseRewardPoint.Count - 1];
            } else {
                // This slider has one step per percentage option, so the option count stands in
                // for numberOfSteps here.
                int i     = Mathf.RoundToInt(fCurValue * (lstChooseRewardPoint.Count - 1));
                if (i >= 0 && i < lstChooseRewardPoint.Count) {
                    m_iAwardPoint = lstChooseRewardPoint[i];
                }
            }
      
            if (iOldValue != m_iAwardPoint) {
                // Turns the percentage into a player count in the same way as ChangeRewardNumDis.
                int iAwardNum      = Mathf.CeilToInt(m_iAwardPoint * m_iStartNum * 1.0f / 100);
                m_iAwardNumOnPoint = Singleton<ConfSNGBonus>.Instance.GetRewardPlayerNum(m_iStartNum, iAwardNum, false);
                lbRewardNum.text   = string.Format(StringUtility.Localize(21000171, "奖励圈: 前{0}%({1}人)"), m_iAwardPoint, m_iAwardNumOnPoint);
                SetLstInfo(true);
            }
        }
    }

    /// <summary>
    /// Same mapping as GetPosByValue, but over the percentage options; e.g. 10 in [5, 10, 20, 30]
    /// gives 1/3.
    /// </summary>
    float GetsdRewardPosValueByAwardPoint(int iValue)
    {
        float fPos = 0;
        int iDx = -1;
        if (lstChooseRewardPoint == null || lstChooseRewardPoint.Count == 0 || iValue < lstChooseRewardPoint[0]) {
            return fPos;
        }
        if (iValue >= lstChooseRewardPoint[lstChooseRewardPoint.Count - 1]) {
            return 1;
        }

        for (int i = 0; i < lstChooseRewardPoint.Count - 1; i++) {
            if (lstChooseRewardPoint[i] == iValue) {
                iDx = i;
                break;
            } else if (lstChooseRewardPoint[i] < iValue && iValue < lstChooseRewardPoint[i + 1]) {
                if (iValue - lstChooseRewardPoint[i] >= lstChooseRewardPoint[i + 1] - iValue) {
                    iDx = i;
                } else {
                    iDx = i + 1;
                }
                break;
            }
        }
        fPos = iDx * 1.0f / (lstChooseRewardPoint.Count - 1);
        return fPos;
    }
    #endregion 奖励圈
}
