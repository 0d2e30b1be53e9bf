/*
 * Displays the blind-increase table of an SNG game, built from the ConfSNGBlind and ConfSNGRise
 * configs. InitInfo chooses one of two modes. In create mode it shows the speed buttons, the
 * initial-blind slider and the half-time toggle, and checks the given values against config. In
 * view mode it hides those controls and enlarges the list's clip region. Every change of speed,
 * start blind or toggle ends in RushList, which destroys and rebuilds all the rows. OnClickMask
 * sends any changed settings to UIFastPoker before closing.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;

public class UIUpBlind : UIForm
{
    public UILabel lbLow;
    public UILabel lbNormal;
    public UILabel lbFast;

    public UISlider sdInitBlind;
    public UILabel lbInitBlind;
    public UIToggle tgHalf;
    public UILabel lbDealySignInLevel;

    public UIPanel panel;
    public UIUpBlindItem goItem;
    public UIUpBlindItem goRest;
    public UIGrid grItem;
    public UIScrollBar sb;
    public GameObject goSet;
    public UISprite spSetBg;
    /// <summary>
    /// bInitHalf keeps the toggle value InitInfo received, and bHalfTime tracks the current value.
    /// OnClickMask compares the two.
    /// </summary>
    bool bInitHalf = false;
    bool bHalfTime = false;

    /// <summary>
    /// These are static, so they are captured from the first InitInfo call and shared by every
    /// later instance. Create mode restores them, and view mode grows the clip from them.
    /// </summary>
    static Vector4 s_vPanelClip;
    static Vector2 s_vSliderOffset;

    List<GameObject> mList = new List<GameObject>();
    /// <summary>
    /// lstAllUpBlindSet holds the blind type ids, and its first three entries back the buttons 1 to
    /// 3. lstAllInitBlind holds the start ids of the current type, with slider step i mapped to
    /// entry i.
    /// </summary>
    List<int> lstAllUpBlindSet = new List<int>();
    List<int> lstAllInitBlind = new List<int>();

    /// <summary>
    /// The values InitInfo received. They are kept unchanged so OnClickMask can tell whether the
    /// user changed anything.
    /// </summary>
    int iCurType = -1;
    int iCurInitBBType = -1;
    int iUpBlindTimeIDX = -1;
    bool bCreateGame = false;

    /// <summary>
    /// iChooseSetNum is the selected button, 1 to 3, or -1. iInitBlindType and iInitBlindIDX are
    /// the current type and start id, and iInitBlindListIDX is the slider index of that start id.
    /// </summary>
    int iChooseSetNum = -1;
    int iInitBlindType = -1;
    int iInitBlindListIDX = -1;
    int iInitBlindIDX = -1;
    int iDealySignInLevel = -1;
    
    /// <summary>
    /// The label colours for the selected and unselected speed, with each channel given as a 0–255
    /// value divided by 255.
    /// </summary>
    Color cUpBlindChoose = new Color(83.0f/255.0f,191.0f/255.0f,226.0f/255.0f);
    Color cUpBlindNotChoose = new Color(96.0f/255.0f,97.0f/255.0f,100.0f/255.0f);

    public GameObject goStartThumb;
    public GameObject goEndThumb;
    /// <summary>
    /// Holds the intermediate slider tick marks cloned by ReSetTlubSprite, so they can be destroyed
    /// when the number of steps changes.
    /// </summary>
    List<GameObject> lstCreateThumb = new List<GameObject>();

    static bool s_bFirstReview = true;

    public void InitInfo(int iUpType, int InitType, int iBlindRiseTimeIDX, bool bHalf, bool bCreate,int iDelayLevel)
    {
        bCreateGame = bCreate;
        // 报名截至级别
        iDealySignInLevel = iDelayLevel; 


        // The clip is captured only on the first call, before either mode modifies it.
        if (s_bFirstReview)
        {
            s_bFirstReview = false;
            s_vPanelClip = panel.baseClipRegion;
            s_vSliderOffset = panel.clipOffset;
        }

        iCurType = iUpType;
        iCurInitBBType = InitType;
        iUpBlindTimeIDX = iBlindRiseTimeIDX;
        this.bInitHalf = bHalf;
        bHalfTime = bHalf;

        // Resetting the type to -1 makes the following OnUpBlindTypeChange see a change, so it
        // reloads the start list and rebuilds the rows.
        iChooseSetNum = -1;
        iInitBlindType = -1;

        iInitBlindListIDX = iUpType;
        iInitBlindIDX = InitType;

        tgHalf.value = bHalf;

        if (bCreate)
        {
            goSet.SetActive(true);
            panel.baseClipRegion = s_vPanelClip;
            panel.clipOffset = s_vSliderOffset;

            lbDealySignInLevel.gameObject.SetActive(false);
            
            lstAllUpBlindSet = Singleton<ConfSNGBlind>.Instance.GetAllBlindType();
            // At least three types are required, because the three buttons index entries 0, 1 and
            // 2.
            if (lstAllUpBlindSet == null || lstAllUpBlindSet.Count < 3)
            {
                OnClose();
                return;
            }

            // Converts the type into a 1-based button number. For example, a type found at index 1
            // gives item 2, the Normal button. A type that is not found, or one beyond index 2,
            // closes the form.
            int item = -1;
            for (int idx = 0; idx < lstAllUpBlindSet.Count; idx++ )
            {
                if (iUpType == lstAllUpBlindSet[idx])
                {
                    item = idx;
                    break;
                }
            }

            if (item != -1)
            {
                item++;
            }

            if (item <= 0 || item > 3)
            {
                OnClose();
                return;
            }

            // This sets iInitBlindType from the button, reloads the start list and rebuilds the
            // rows. The lines below then reload the list and place the slider on InitType.
            OnUpBlindTypeChange(item);
            lstAllInitBlind = Singleton<ConfSNGBlind>.Instance.GetAllInitBlindType(iInitBlindType);
            if (lstAllInitBlind == null || lstAllInitBlind.Count == 0)
            {
                OnClose();
                return;
            }

            sdInitBlind.numberOfSteps = lstAllInitBlind.Count;
            item = -1;
            for (int idx = 0; idx < lstAllInitBlind.Count; idx++)
            {
                if (InitType == lstAllInitBlind[idx])
                {
                    item = idx;
                    break;
                }
            }

            if (item == -1)
            {
                OnClose();
                return;
            }

            // Places the slider on the step of InitType. For example, with 4 start ids and
            // InitType at index 2, the value is 2/3 ≈ 0.667.
            sdInitBlind.value = (item * 1.0f) / (sdInitBlind.numberOfSteps - 1);
            // Maps the slider value back to iInitBlindIDX and iInitBlindListIDX, and refreshes the
            // label and list if the start id changed.
            OnOnUpBlindStartChange();
        }
        else
        {
            if (iDelayLevel > 0)
            {
                lbDealySignInLevel.gameObject.SetActive(true);
                // The level is shown one higher than the stored value, so iDelayLevel 5 displays
                // as level 6. This matches the row RushList marks.
                lbDealySignInLevel.text = string.Format(StringUtility.Localize(21000154, "终止报名级别：第{0}级别"), iDelayLevel + 1);
            }
            else
            {
                lbDealySignInLevel.gameObject.SetActive(false);
            }

            goSet.SetActive(false);
            // NGUI clip regions are (centre x, centre y, width, height). The height grows by the
            // height of the settings background and the centre moves down by half of it, so the
            // top edge stays put. For example, height 400 at centre 0 with a background of 100
            // becomes height 500 at centre -50, and the bottom moves from -200 to -300.
            var w = s_vPanelClip.w + spSetBg.height;
            panel.baseClipRegion = new Vector4(s_vPanelClip.x, s_vPanelClip.y - spSetBg.height / 2, s_vPanelClip.z, w);
            panel.clipOffset = s_vSliderOffset;
            

            lstAllUpBlindSet.Clear();
            lstAllInitBlind.Clear();

            // View mode uses the given type directly, with no button or config check.
            iInitBlindType = iUpType;
        }

        // The templates stay hidden. Only the clones made in RushList are activated.
        goItem.gameObject.SetActive(false);
        goRest.gameObject.SetActive(false);

        RushList();
    }

    void RushList()
    {
        // All previous rows, rest rows included, are destroyed before rebuilding.
        foreach (GameObject go in mList)
        {
            go.SetActive(false);
            Destroy(go); 
        }
        mList.Clear();
         
        // Rows come from the current type and start id. If there are none, the form closes.
        List<CfgDef.CFG_SNGBlind> lstitem = Singleton<ConfSNGBlind>.Instance.GetUpBlingListByTypeAndStart(iInitBlindType, iInitBlindIDX);
        if(lstitem == null || lstitem.Count ==0)
        {
            OnClose();
            return;
        } 

        // Gives the minutes per level, the rest minutes, the interval and size of the extra-time
        // steps, and the initial delay count.
        CfgDef.CFG_SNGRise cfgRise = Singleton<ConfSNGRise>.Instance.GetRiseDisByID(iUpBlindTimeIDX);
        if (cfgRise == null)
        {
            OnClose();
            return;
        }
        int iInitTime = cfgRise.m_Time;
        int iRestTime = cfgRise.m_halfTime;

        int iRestCount = -1;
        int iAddLevel = cfgRise.m_AddLevel;
        int iAddNum = cfgRise.m_AddNum;
        int iDelayTime = cfgRise.m_InitDelayTime;

        // Rest rows appear only while the half-time toggle is on. m_Total is the number of levels
        // between rests.
        if (bHalfTime)
        {
            iRestCount = cfgRise.m_Total;  
        }
   
        int idx = 0; 
        foreach (CfgDef.CFG_SNGBlind  item in lstitem)
        {
            idx++;
            GameObject go = (GameObject)Instantiate(goItem.gameObject);
            go.transform.parent = grItem.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
            // The name is zero-padded to 8 digits, for example level 12 becomes "00000012", so the
            // names sort in level order as strings.
            go.name = string.Format("{0:D8}", item.m_Level);
            go.SetActive(true);

            UIUpBlindItem upitem = go.GetComponent<UIUpBlindItem>();
            if (upitem)
            { 
                upitem.lbLevel.text = item.m_Level.ToString();
                // The small blind is half the big blind by integer division. For example, a BB of
                // 25 shows as the currency forms of 12 and 25.
                upitem.lbBlind.text = StringUtility.ToCurrency(item.m_BB / 2) + "/" + StringUtility.ToCurrency(item.m_BB);
                upitem.lbAnte.text = item.m_ANTE > 0 ? StringUtility.ToCurrency(item.m_ANTE) : "-";
                upitem.lbTime.text = iInitTime + StringUtility.Localize(20000059, "分钟");

                // The first row shows the initial delay count, or nothing when that count is 0.
                // After that, each row where idx - 1 is a multiple of m_AddLevel shows
                // "+m_AddNum", and every other row shows a dot. With m_AddLevel 4, rows 5, 9 and
                // 13 show the "+" value.
                if (idx == 1)
                {
                    if (iDelayTime > 0)
                    {
                        upitem.goAddTime.SetActive(true);
                        upitem.lbAddTime.text = string.Format(StringUtility.Localize(21000147, "{0}次"), iDelayTime);
                    }
                    else
                    {
                        upitem.goAddTime.SetActive(false);
                    }
                }
                else if (((idx - 1) % iAddLevel) == 0)
                {
                    upitem.goAddTime.SetActive(true);
                    upitem.lbAddTime.text = "+" + iAddNum;
                }
                else
                {
                    upitem.goAddTime.SetActive(true);
                    upitem.lbAddTime.text = "·";
                }

                // 延时报名功能
                //不是创建界面：如果截至报名小于0，则不不需要显示：
                //反之，前一级别等于截止级别时，需要显示，其余清空状态
                if (bCreateGame)
                {
                    if (upitem.goDelaySignIn)
                    {
                        upitem.goDelaySignIn.SetActive(false);
                    }
                }
                else
                { 
                    if (upitem.goDelaySignIn)
                    {
                        if (iDealySignInLevel <= 0)
                        {
                            upitem.goDelaySignIn.SetActive(false);
                        }
                        else if (iDealySignInLevel + 1 == item.m_Level)
                        {
                            upitem.goDelaySignIn.SetActive(true);
                        }
                        else
                        {
                            upitem.goDelaySignIn.SetActive(false);
                        }
                    }
                }
            }

            mList.Add(go);

            // A rest row follows every m_Total-th level, except after the last one. With m_Total 6
            // and 15 levels, rests come after levels 6 and 12 and are named rest1 and rest2.
            if (iRestCount > 0 && idx != lstitem.Count && ((idx % iRestCount) ==0))
            {
                GameObject goRestItem = (GameObject)Instantiate(goRest.gameObject);
                goRestItem.transform.parent = grItem.transform;
                goRestItem.transform.localPosition = Vector3.zero;
                goRestItem.transform.localRotation = Quaternion.identity;
                goRestItem.transform.localScale = Vector3.one;
                goRestItem.name = "rest" + (idx / iRestCount);
                goRestItem.SetActive(true);

                UIUpBlindItem upRestitem = goRestItem.GetComponent<UIUpBlindItem>();
                if (upRestitem)
                {
                    upRestitem.lbTime.text = iRestTime + StringUtility.Localize(20000059, "分钟");
                }

                mList.Add(goRestItem);
            }
        }

        // Lays out the new children and scrolls back to the start of the list.
        grItem.Reposition();
        if (sb)
        {
            sb.value = 0;
        }
    }

    public void OnClickMask()
    {
        // UIFastPoker is told only when the type, start id or half-time setting differs from the
        // InitInfo values, and only if it is showing. The form closes in every case.
        if (iCurType != iInitBlindType || iCurInitBBType != iInitBlindIDX || this.bInitHalf!= bHalfTime)
        {
            UIFastPoker form = UIFormManager.GetForm<UIFastPoker>();
            if (form != null && form.IsShowed())
            {
                form.RusnSngUpBlidSet(iInitBlindType, iInitBlindIDX,bHalfTime);
            }
        }

        OnClose();
    }

    public override void OnClose()
    {
        // The direction and destroy flag are set before the base close, so the base close uses
        // them.
        mDirection = UIForm.ShowHideDirection.right_out;
        isDestroy = true;
        base.OnClose();
    }

    /// <summary>
    /// Clicking the speed that is already selected does nothing.
    /// </summary>
    public void OnClickLow()
    {
        if (iChooseSetNum == 1)
        {
            return;
        }

        OnUpBlindTypeChange(1);
    }

    public void OnClickNormal()
    {
        if (iChooseSetNum == 2)
        {
            return;
        }

        OnUpBlindTypeChange(2);
    }

    public void OnClickFast()
    {
        if (iChooseSetNum == 3)
        {
            return;
        }

        OnUpBlindTypeChange(3);
    }

    /// <summary>
    /// Maps button 1, 2 or 3 to entry 0, 1 or 2 of lstAllUpBlindSet. Any other number leaves every
    /// label grey and the type unchanged. The start list, label and rows are rebuilt only when the
    /// type actually changes.
    /// </summary>
    public void OnUpBlindTypeChange(int iNum)
    {
        iChooseSetNum = iNum;
        bool bNeedChange = false;
        
        lbLow.color = cUpBlindNotChoose;
        lbNormal.color = cUpBlindNotChoose;
        lbFast.color = cUpBlindNotChoose;
        
        if (iNum == 1)
        {
            if (iInitBlindType != lstAllUpBlindSet[0])
            {
                bNeedChange = true;
            }
            iInitBlindType = lstAllUpBlindSet[0]; 
            lbLow.color = cUpBlindChoose;
        }
        else if (iNum == 2)
        {
            if (iInitBlindType != lstAllUpBlindSet[1])
            {
                bNeedChange = true;
            }
            
            iInitBlindType = lstAllUpBlindSet[1];
            lbNormal.color = cUpBlindChoose;
        }
        else if (iNum == 3)
        {
            if (iInitBlindType != lstAllUpBlindSet[2])
            {
                bNeedChange = true;
            }
            iInitBlindType = lstAllUpBlindSet[2];
            lbFast.color = cUpBlindChoose;
        }
        
        if (bNeedChange)
        {
            ChangeBlindSetInfo();

            // The start label comes from the level-1 row of the new type and start id. The ante is
            // appended in parentheses only when it is positive.
            CfgDef.CFG_SNGBlind cfgBlind = Singleton<ConfSNGBlind>.Instance.GetBetSetByTypeAndSatrt(iInitBlindType, iInitBlindIDX, 1);
            if (cfgBlind != null)
            {
                lbInitBlind.text = StringUtility.ToCurrency(cfgBlind.m_BB / 2) + "/" + StringUtility.ToCurrency(cfgBlind.m_BB);
                if (cfgBlind.m_ANTE > 0)
                {
                    lbInitBlind.text = lbInitBlind.text + "(" + StringUtility.ToCurrency(cfgBlind.m_ANTE) + ")";
                }
            }
            else
            {
                lbInitBlind.text = string.Empty;
            }
			
            RushList();
        }        
    }

    /// <summary>
    /// Reloads the start ids of the new type. If that list is empty, nothing else changes.
    /// </summary>
    void ChangeBlindSetInfo()
    {
        lstAllInitBlind = Singleton<ConfSNGBlind>.Instance.GetAllInitBlindType(iInitBlindType);
        if (lstAllInitBlind == null || lstAllInitBlind.Count == 0)
        {
            return;
        }

        int listNum = sdInitBlind.numberOfSteps;
        sdInitBlind.numberOfSteps = lstAllInitBlind.Count;
        // The tick marks are rebuilt only when the number of steps changes.
        if (listNum != sdInitBlind.numberOfSteps)
        {
            ReSetTlubSprite();
        }

        // If the previous slider index does not exist in the new list, the slider moves to the
        // second step, or to 0 when there are fewer than two steps. For example, with 5 steps the
        // value becomes 1/4 = 0.25.
        if (iInitBlindListIDX < 0 || iInitBlindListIDX >= lstAllInitBlind.Count)
        {
            if (sdInitBlind.numberOfSteps >= 2)
            {
                sdInitBlind.value = 1.0f / (sdInitBlind.numberOfSteps - 1);
            }
            else
            {
                sdInitBlind.value = 0;
            }
        }

        OnOnUpBlindStartChange();
    }

    /// <summary>
    /// Places count - 2 tick marks, cloned from the end thumb, evenly between the start and end
    /// thumbs. For example, with ends at x = -200 and 200 and 5 steps, the spacing is 100 and the
    /// clones sit at -100, 0 and 100.
    /// </summary>
    void ReSetTlubSprite()
    {
        if (lstCreateThumb != null && lstCreateThumb.Count != 0)
        {
            foreach (GameObject go in lstCreateThumb)
            {
                go.SetActive(false);
                Destroy(go);
            }
            lstCreateThumb.Clear();
        }


        int count = sdInitBlind.numberOfSteps;
        int createTlubsprite = count - 2;
        if (createTlubsprite <= 0)
        {
            return;
        }

        float fDis = goEndThumb.transform.localPosition.x - goStartThumb.transform.localPosition.x;
        fDis = fDis / (count - 1);

        float fY = goStartThumb.transform.localPosition.y;
        float fZ = goStartThumb.transform.localPosition.z;
        float fX = goStartThumb.transform.localPosition.x;

        for (int idx = 0; idx < createTlubsprite; idx++)
        {
            GameObject go = (GameObject)Instantiate(goEndThumb);
            go.transform.parent = goEndThumb.transform.parent;
            go.transform.localPosition = new Vector3(fX + (idx + 1) * fDis, fY, fZ);
            go.transform.localRotation = goEndThumb.transform.localRotation;
            go.transform.localScale = goEndThumb.transform.localScale;
            go.SetActive(true);

            lstCreateThumb.Add(go);
        }
    }

    /// <summary>
    /// Values of exactly 0 and 1 pick the first and last start ids. Any other value picks the index
    /// i whose i/(n-1) lies within 0.001 of it. For example, with n = 4 a value of 0.6667 gives i =
    /// 2. If nothing matches, the list index stays -1 and the start id is unchanged.
    /// </summary>
    public void OnOnUpBlindStartChange()
    {
        if (lstAllInitBlind == null || lstAllInitBlind.Count == 0)
        {
            return;
        }

        var fvalue = sdInitBlind.value;
        int iListCount = lstAllInitBlind.Count;
        int iOldType = iInitBlindIDX;
        iInitBlindListIDX = -1;
        if (fvalue == 0)
        {
            iInitBlindIDX = lstAllInitBlind[0];
            iInitBlindListIDX = 0;
        }
        else if (fvalue == 1)
        {
            iInitBlindIDX = lstAllInitBlind[lstAllInitBlind.Count - 1];
            iInitBlindListIDX = iListCount - 1;
        }
        else
        {
            for (int idx = 0; idx < iListCount; idx++)
            {
                float fItemGet = (idx * 1.0f) / ((iListCount - 1) * 1.0f);
                if (Mathf.Abs(fvalue - fItemGet) <= 0.001)
                {
                    iInitBlindIDX = lstAllInitBlind[idx];
                    iInitBlindListIDX = idx;
                    break;
                }
            }
        }

        // The label and list are rebuilt only when the start id actually changed.
        if (iInitBlindIDX != iOldType)
        {
            CfgDef.CFG_SNGBlind cfgBlind= Singleton<ConfSNGBlind>.Instance.GetBetSetByTypeAndSatrt(iInitBlindType, iInitBlindIDX,1);
            if (cfgBlind != null)
            {
                lbInitBlind.text = StringUtility.ToCurrency(cfgBlind.m_BB / 2) + "/" + StringUtility.ToCurrency(cfgBlind.m_BB);
                if (cfgBlind.m_ANTE > 0)
                {
                    lbInitBlind.text = lbInitBlind.text + "(" + StringUtility.ToCurrency(cfgBlind.m_ANTE) + ")";
                }
            }
            else
            {
                lbInitBlind.text = string.Empty;
            }
			
            RushList();
        }
    }

    public void OnClickHalf()
    {
        // The list is rebuilt only when the toggle value really differs from the stored state.
        if (tgHalf.value == bHalfTime)
        {
            return;
        }

        bHalfTime = tgHalf.value;
        RushList();
    }
}

/// <summary>
/// Holds the widget references of one table row. The same component serves level rows and rest
/// rows, and rest rows set only lbTime.
/// </summary>
public class UIUpBlindItem : MonoBehaviour
{
    public UILabel lbLevel;
    public UILabel lbBlind;
    public UILabel lbAnte;
    public UILabel lbTime;
    public GameObject goCurLevel;
    public GameObject goAddTime;
    public UILabel lbAddTime;
    public GameObject goDelaySignIn;
}
