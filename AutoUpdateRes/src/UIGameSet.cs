/*
 * Settings form with two tabs: game options (sound, game voice, vibration, screen rotation and
 * five fast bet buttons) and table settings, which are handed to tbSet. Each fast button stores a
 * type in TableStyleMgr: -1 for unset, 1 to 8 for a preset pot size, and 9 for a custom percentage
 * kept as a separate value. Clicking a fast button sets iCurOpenCustomSet and shows the nine-entry
 * quick list. Clicking an entry saves its index plus 1 as the type and refreshes the button text
 * through GetLableDis. The ninth entry opens a custom panel where the input field and the slider
 * edit the same percentage between iMinValue and iMaxValue.
 */
using UnityEngine;

public class UIGameSet : UIForm
{
    public Tableset tbSet;
    public GameObject goGameSet;
    public GameObject goTab1;
    public UILabel lbTab1;
    public GameObject goTab2;
    public UILabel lbTab2;

    public UIToggle tgOpenVoice;
    public UIToggle tgScreenRotate;
    public UIToggle tgGameVoice;
    public UIToggle tgShake;
    //快捷键设置界面.
    public GameObject goNotSelect;
    public GameObject goQuickSet;
    public GameObject goCustomSet;
    public UILabel lbFastBtn1;
    public UILabel lbFastBtn2;
    public UILabel lbFastBtn3;
    public UILabel lbFastBtn4;
    public GameObject goFastBtn4Get;
    public GameObject goFastBtn4Not;
    public UILabel lbFastBtn5;
    public GameObject goFastBtn5Get;
    public GameObject goFastBtn5Not;
    /// <summary>
    /// Must hold exactly as many labels as arStrQuickSet, which is nine, or _OnShow closes the
    /// form. Label i stands for stored type i+1.
    /// </summary>
    public UILabel[] arLables;
    public UIInput ipSetPots;
    public UISlider sdSetPots;
    public UILabel lbMin;
    public UILabel lbMax;

    string[] arStrQuickSet = null;                  //快捷设置button中的文本.
    string[] arStrFastBtn = null;                   //快捷按钮上的文本.

    /// <summary>
    /// 1 is the game tab, 2 is the table tab, and 0 is neither. _OnShow resets it to 0 so that
    /// OnClickGameSet is not skipped.
    /// </summary>
    private int iCurOpen = 0;                       //当前打开的页面.
    /// <summary>
    /// Which fast button, 1 to 5, is being edited. 0 means none; the list handlers then hide the
    /// list or do nothing.
    /// </summary>
    private int iCurOpenCustomSet = 0;              //当前选项的弹框.
    private Color mNotChoose = new Color(0.36078432f, 0.46666667f, 0.60784316f);
    private Color mChoose = new Color(0.29411766f, 0.7254902f, 0.8f);
    /// <summary>
    /// Zero-based index into arLables of the selected entry for the edited button, or -1 when
    /// nothing is selected. The stored type is this plus 1, so index 8 is type 9 (custom).
    /// </summary>
    private int iCurChoose = -1;
    private int iCustomSetValue = -1;               //自定选项的输入值.
    private int iMinValue = 10;                     //最小百分比.
    private int iMaxValue = 200;                    //最大百分比.
    /// <summary>
    /// Set to false just before the code moves the slider itself. The next OnSliderValueChange call
    /// then only sets it back to true, so the input text is not rewritten through the truncating
    /// slider-to-int conversion.
    /// </summary>
    private bool bChangeSDValue = true;

    //默认按钮选项.
    private int iBtn1DefultIDX = 0;
    /// <summary>
    /// Together with iBtn1DefultIDX, these are quick-list indices: 0 is 1/2 pot, 4 is 2/3 pot and 6
    /// is one pot, matching the texts GetLableDis shows for an unset type on buttons 1 to 3.
    /// Buttons 4 and 5 reuse index 0, which for them reads as none.
    /// </summary>
    private int iBtn2DefultIDX = 4;
    private int iBtn3DefultIDX = 6;

    /// <summary>
    /// Each tab is filled only the first time it is opened. These flags are not reset in _OnShow,
    /// so later shows keep the widgets as they were.
    /// </summary>
    private bool bInitGameSet = false;
    private bool bInitTableSet = false;
    public static void OpenGameSetUI()
    {
        UIFormManager.OpenForm<UIGameSet>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, "UIGameSet", false, "UIGame");
    }
    public static void CloseGameSetUI()
    {
        UIFormManager.CloseForm<UIGameSet>();
    }

    protected override void _OnShow()
    {
        //获取本地信息.
        arStrQuickSet = new string[9] { "1/2", StringUtility.Localize(10000247,"最小加注"), "All In", "1/3", "2/3", "3/4", StringUtility.Localize(10000248,"一倍底池"), 
            StringUtility.Localize(10000249,"1.5倍底池"), StringUtility.Localize(10000210,"自定义")};
        arStrFastBtn = new string[8] { "1/2\n" + StringUtility.Localize(20000040,"底池"), StringUtility.Localize(10000250,"最小\n加注"), "All In",
            "1/3\n" + StringUtility.Localize(20000040,"底池"), "2/3\n" + StringUtility.Localize(20000040,"底池"), "3/4\n" + StringUtility.Localize(20000040,"底池"),
            StringUtility.Localize(20000332,"一倍")+"\n" + StringUtility.Localize(20000040,"底池"), StringUtility.Localize(10000251,"1.5倍\n底池")};
        // The labels and the nine quick-set texts are indexed together, so a count mismatch closes
        // the form rather than continuing.
        if (arLables.Length != arStrQuickSet.Length)
        {
            Debug.Log("arr date is wrong");
            OnClose();
            return;
        }
        // The limits come from localized strings whose defaults are 10 and 200. If a string does
        // not parse, int.TryParse leaves that limit at 0.
        int.TryParse(StringUtility.Localize(10000254,"10"), out iMinValue);
        int.TryParse(StringUtility.Localize(10000255,"200"), out iMaxValue);
        lbMin.text = iMinValue.ToString()+"%";
        lbMax.text = iMaxValue.ToString() + "%";
        // Resetting both selections and showing only the empty panel means each show starts with
        // no fast button being edited.
        iCurOpen = 0;
        iCurOpenCustomSet = 0;
        goNotSelect.SetActive(true);
        goQuickSet.SetActive(false);
        goCustomSet.SetActive(false);
        OnClickGameSet();
    }
    /// <summary>
    /// 点击游戏设置.
    /// </summary>
    public void OnClickGameSet()
    {
        if (iCurOpen == 1)
            return;
        iCurOpen = 1;
        goTab1.SetActive(true);
        goTab2.SetActive(false);
        lbTab1.color = mChoose;
        lbTab2.color = mNotChoose;
        goGameSet.SetActive(true);
        tbSet.gameObject.SetActive(false);
        if (!bInitGameSet)
        {
            bInitGameSet = true;
            SetGameSetInfo();
        }
    }
    /// <summary>
    /// 点击牌桌设置.
    /// </summary>
    public void OnClickTableSet()
    {
        if (iCurOpen == 2)
            return;
        iCurOpen = 2;
        goTab1.SetActive(false);
        goTab2.SetActive(true);
        lbTab1.color = mNotChoose;
        lbTab2.color = mChoose;
        goGameSet.SetActive(false);
        tbSet.gameObject.SetActive(true);
        if(!bInitTableSet)
        {
            bInitTableSet = true;
            tbSet.SetUIInfo();
        }
    }
    /// <summary>
    /// 设置游戏页面信息.
    /// </summary>
    private void SetGameSetInfo()
    {
        tgOpenVoice.value = Singleton<GameAudio>.Instance.bSoundEffOn;
        tgGameVoice.value = Singleton<GameAudio>.Instance.bGameVoiceOn;
        tgShake.value = Singleton<GameAudio>.Instance.bShakeOn;
        UIGame gameuui = UIFormManager.GetForm<UIGame>();
        if (gameuui != null)
        {
            // The toggle is on when the screen is not locked. It is read only if the game form
            // exists.
            tgScreenRotate.value = !gameuui.GetScreenLocked();
        }

        if (lbFastBtn1)
        {
            lbFastBtn1.text = GetLableDis(1, true);
        }
        if (lbFastBtn2)
        {
            lbFastBtn2.text = GetLableDis(2, true);
        }
        if (lbFastBtn3)
        {
            lbFastBtn3.text = GetLableDis(3, true);
        }
        if (lbFastBtn4)
        {
            lbFastBtn4.text = GetLableDis(4, true);
            // GetLableDis with bInit returns empty for buttons 4 and 5 when they are unset or hold
            // type 1. That means the button has no action, so the Not object is shown instead of
            // the Get one.
            if (lbFastBtn4.text != string.Empty)
            {
                goFastBtn4Get.SetActive(true);
                goFastBtn4Not.SetActive(false);
            }
            else
            {
                goFastBtn4Get.SetActive(false);
                goFastBtn4Not.SetActive(true);
            }
        }
        if (lbFastBtn5)
        {
            lbFastBtn5.text = GetLableDis(5, true);
            if (lbFastBtn5.text != string.Empty)
            {
                goFastBtn5Get.SetActive(true);
                goFastBtn5Not.SetActive(false);
            }
            else
            {
                goFastBtn5Get.SetActive(false);
                goFastBtn5Not.SetActive(true);
            }
        }
        // The quick-set panels are reset only when no fast button is being edited.
        if (iCurOpenCustomSet == 0)
        {
            goNotSelect.SetActive(true);
            goQuickSet.SetActive(false);
            goCustomSet.SetActive(false);
        }
    }
    //CheckVoice;
    public void OnVoiceChange()
    {
        Singleton<GameAudio>.Instance.SetSoundOn(tgOpenVoice.value);
    }

    /// <summary>
    /// 游戏音效.
    /// </summary>
    public void OnGameVoice()
    {
        Singleton<GameAudio>.Instance.SetGameVoiceOn(tgGameVoice.value);
        UIGame gameuui = UIFormManager.GetForm<UIGame>();
        // The audio setting is saved either way; the game form's sound button is refreshed only
        // while that form is showing.
        if(gameuui != null && gameuui.IsShowed())
        {
            gameuui.RushBtnSoundStatus();
        }
    }

    public void OnScreenRotateChange()
    {
        bool on = tgScreenRotate.value;
        UIGame gameuui = UIFormManager.GetForm<UIGame>();
        if (gameuui != null && gameuui.IsShowed())
        {
            // Rotation on means the screen is unlocked. Unlike the other toggles, this change is
            // dropped when the game form is not showing.
            gameuui.SetScreenLocked(!on);
        }
    }

    //CheckVibration;
    public void OnCheckShake()
    {
        Singleton<GameAudio>.Instance.SetShakeOn(tgShake.value);
    }
    /// <summary>
    /// 点击快捷按钮1.
    /// </summary>
    public void OnClickFastBtn1()
    {
        if (iCurOpenCustomSet == 1)
            return;
        iCurOpenCustomSet = 1;
        // RushQuickSet may have written none on button 4 or 5 while that button was being edited.
        // Switching to another button clears that text again for buttons still in the Not state.
        RushQuickSet();
        //按钮4或按钮5没有数据时，清空其文本.
        if (goFastBtn4Not.activeInHierarchy)
        {
            lbFastBtn4.text = string.Empty;
        }
        if (goFastBtn5Not.activeInHierarchy)
        {
            lbFastBtn5.text = string.Empty;
        }
    }
    /// <summary>
    /// 点击快捷按钮2.
    /// </summary>
    public void OnClickFastBtn2()
    {
        if (iCurOpenCustomSet == 2)
            return;
        iCurOpenCustomSet = 2;
        RushQuickSet();
        //按钮4或按钮5没有数据时，清空其文本.
        if (goFastBtn4Not.activeInHierarchy)
        {
            lbFastBtn4.text = string.Empty;
        }
        if (goFastBtn5Not.activeInHierarchy)
        {
            lbFastBtn5.text = string.Empty;
        }
    }
    /// <summary>
    /// 点击快捷按钮3.
    /// </summary>
    public void OnClickFastBtn3()
    {
        if (iCurOpenCustomSet == 3)
            return;
        iCurOpenCustomSet = 3;
        RushQuickSet();
        //按钮4或按钮5没有数据时，清空其文本.
        if (goFastBtn4Not.activeInHierarchy)
        {
            lbFastBtn4.text = string.Empty;
        }
        if (goFastBtn5Not.activeInHierarchy)
        {
            lbFastBtn5.text = string.Empty;
        }
    }
    /// <summary>
    /// 点击快捷按钮4.
    /// </summary>
    public void OnClickFastBtn4()
    {
        if (iCurOpenCustomSet == 4)
            return;
        iCurOpenCustomSet = 4;
        // Only button 5 is cleared here, because button 4 is now being edited and RushQuickSet may
        // label it none.
        RushQuickSet();

        if (goFastBtn5Not.activeInHierarchy)
        {
            lbFastBtn5.text = string.Empty;
        }

    }
    /// <summary>
    /// 点击快捷按钮5.
    /// </summary>
    public void OnClickFastBtn5()
    {
        if (iCurOpenCustomSet == 5)
            return;
        iCurOpenCustomSet = 5;
        // Only button 4 is cleared here, for the same reason as in OnClickFastBtn4.
        RushQuickSet();

        //按钮4没有数据时，清空其文本.
        if (goFastBtn4Not.activeInHierarchy)
        {
            lbFastBtn4.text = string.Empty;
        }
    }
    /// <summary>
    /// 刷新快捷选项信息.
    /// </summary>
    private void RushQuickSet()
    {
        goNotSelect.SetActive(false);
        goQuickSet.SetActive(true);
        goCustomSet.SetActive(false);
        int iDefultChoose = -1;
        iCurChoose = -1;
        // Stored types are 1-based. An unset type (-1) falls back to the button's default index;
        // otherwise the type minus 1 gives the list index. For example, a stored 7 selects index
        // 6, the one-pot entry.
        if (iCurOpenCustomSet == 1)
        {
            iDefultChoose = iBtn1DefultIDX;
            iCurChoose = Singleton<TableStyleMgr>.Instance.iFastBtn1Type;
            if (iCurChoose == -1)
            {
                iCurChoose = iDefultChoose;
            }
            else
            {
                iCurChoose = iCurChoose - 1;
            }
        }
        else if (iCurOpenCustomSet == 2)
        {
            iDefultChoose = iBtn2DefultIDX;
            iCurChoose = Singleton<TableStyleMgr>.Instance.iFastBtn2Type;
            if (iCurChoose == -1)
            {
                iCurChoose = iDefultChoose;
            }
            else
            {
                iCurChoose = iCurChoose - 1;
            }
        }
        else if (iCurOpenCustomSet == 3)
        {
            iDefultChoose = iBtn3DefultIDX;
            iCurChoose = Singleton<TableStyleMgr>.Instance.iFastBtn3Type;
            if (iCurChoose == -1)
            {
                iCurChoose = iDefultChoose;
            }
            else
            {
                iCurChoose = iCurChoose - 1;
            }
        }
        else if (iCurOpenCustomSet == 4)
        {
            iDefultChoose = iBtn1DefultIDX;
            iCurChoose = Singleton<TableStyleMgr>.Instance.iFastBtn4Type;
            if (iCurChoose == -1)
            {
                iCurChoose = iDefultChoose;
            }
            else
            {
                iCurChoose = iCurChoose - 1;
            }
        }
        else if (iCurOpenCustomSet == 5)
        {
            iDefultChoose = iBtn1DefultIDX;
            iCurChoose = Singleton<TableStyleMgr>.Instance.iFastBtn5Type;
            if (iCurChoose == -1)
            {
                iCurChoose = iDefultChoose;
            }
            else
            {
                iCurChoose = iCurChoose - 1;
            }
        }
        else
        {
            // With no button being edited, the list is hidden again.
            goQuickSet.SetActive(false);
            return;
        }

        for (int i = 0; i < arLables.Length; i++)
        {
            arLables[i].text = arStrQuickSet[i];
            arLables[i].color = mNotChoose;
            if (i == 0)
            {
                // For buttons 4 and 5 the first entry becomes none. When that entry is the current
                // choice, none is also written on the button itself.
                if (iCurOpenCustomSet == 4 || iCurOpenCustomSet == 5)
                {
                    arLables[i].text = StringUtility.Localize(20000290,"无");
                    if (iCurChoose == 0)
                    {
                        if (iCurOpenCustomSet == 4)
                        {
                            lbFastBtn4.text = StringUtility.Localize(20000290,"无");
                        }
                        else
                        {
                            lbFastBtn5.text = StringUtility.Localize(20000290,"无");
                        }

                    }
                }
            }
            // The default entry gets a suffix. The current choice is drawn white and the rest use
            // mNotChoose.
            if (iDefultChoose == i)
            {
                arLables[i].text = arLables[i].text + StringUtility.Localize(10000252,"(默认)");
            }
            if (iCurChoose == i)
            {
                arLables[i].color = Color.white;
            }
        }
    }
    /// <summary>
    /// 获取当前标签文本.
    /// </summary>
    /// <param name="iNum">标签编号.</param>
    /// <returns>文本.</returns>
    private string GetLableDis(int iNum, bool bInit = false)
    {
        string strTem = string.Empty;
        int iType = -1;
        int iValue = -1;
        if (iNum == 1)
        {
            iType = Singleton<TableStyleMgr>.Instance.iFastBtn1Type;
            iValue = Singleton<TableStyleMgr>.Instance.iFastBtn1Value;
        }
        else if (iNum == 2)
        {
            iType = Singleton<TableStyleMgr>.Instance.iFastBtn2Type;
            iValue = Singleton<TableStyleMgr>.Instance.iFastBtn2Value;
        }
        else if (iNum == 3)
        {
            iType = Singleton<TableStyleMgr>.Instance.iFastBtn3Type;
            iValue = Singleton<TableStyleMgr>.Instance.iFastBtn3Value;
        }
        else if (iNum == 4)
        {
            iType = Singleton<TableStyleMgr>.Instance.iFastBtn4Type;
            iValue = Singleton<TableStyleMgr>.Instance.iFastBtn4Value;
        }
        else if (iNum == 5)
        {
            iType = Singleton<TableStyleMgr>.Instance.iFastBtn5Type;
            iValue = Singleton<TableStyleMgr>.Instance.iFastBtn5Value;
        }
        else
        {
            return strTem;
        }
        // An unset type shows the button's default text. For buttons 4 and 5 that is none, or
        // empty when bInit is true, so SetGameSetInfo treats those buttons as having no action.
        if (iType == -1)
        {
            if (iNum == 1)
            {
                strTem = "1/2\n" + StringUtility.Localize(20000040,"底池");
            }
            else if (iNum == 2)
            {
                strTem = "2/3\n" + StringUtility.Localize(20000040,"底池");
            }
            else if (iNum == 3)
            {
                strTem = StringUtility.Localize(20000041,"一倍\n") + StringUtility.Localize(20000040,"底池");
            }
            else if (!bInit)
            {
                strTem = StringUtility.Localize(20000290,"无");
            }
        }
        else if (iType == 9)
        {
            if (iValue != -1)
            {
                strTem = iValue + "%\n" + StringUtility.Localize(20000040,"底池");
            }
        }
        else if (iType >= 1 && iType <= 8)
        {
            if (iNum == 4 || iNum == 5)
            {
                if (iType == 1)
                {
                    if (!bInit)
                    {
                        strTem = StringUtility.Localize(20000290,"无");
                    }
                    else
                    {
                        strTem = string.Empty;
                    }
                }
                else
                {
                    strTem = arStrFastBtn[iType - 1];
                }
            }
            else
            {
                strTem = arStrFastBtn[iType - 1];
            }
        }
        return strTem;
    }
    /// <summary>
    /// 点击标签1.
    /// </summary>
    public void OnClickQucikSetBtn1()
    {
        if (iCurChoose == 0)
            return;
        iCurChoose = 0;
        // The type is saved as index plus 1, and the button text and list colours are then
        // refreshed from the new value. The other preset entry handlers below follow the same
        // steps.
        Singleton<TableStyleMgr>.Instance.ChangeFastBtnValue(iCurOpenCustomSet, iCurChoose + 1);
        ChangeCurFastBtnDis();
        ChangeCurQuickChoose();
    }
    /// <summary>
    /// 点击标签2.
    /// </summary>
    public void OnClickQucikSetBtn2()
    {
        if (iCurChoose == 1)
            return;
        iCurChoose = 1;
        Singleton<TableStyleMgr>.Instance.ChangeFastBtnValue(iCurOpenCustomSet, iCurChoose + 1);
        ChangeCurFastBtnDis();
        ChangeCurQuickChoose();
    }
    /// <summary>
    /// 点击标签3.
    /// </summary>
    public void OnClickQucikSetBtn3()
    {
        if (iCurChoose == 2)
            return;
        iCurChoose = 2;
        Singleton<TableStyleMgr>.Instance.ChangeFastBtnValue(iCurOpenCustomSet, iCurChoose + 1);
        ChangeCurFastBtnDis();
        ChangeCurQuickChoose();
    }
    /// <summary>
    /// 点击标签4.
    /// </summary>
    public void OnClickQucikSetBtn4()
    {
        if (iCurChoose == 3)
            return;
        iCurChoose = 3;
        Singleton<TableStyleMgr>.Instance.ChangeFastBtnValue(iCurOpenCustomSet, iCurChoose + 1);
        ChangeCurFastBtnDis();
        ChangeCurQuickChoose();
    }
    /// <summary>
    /// 点击标签5.
    /// </summary>
    public void OnClickQucikSetBtn5()
    {
        if (iCurChoose == 4)
            return;
        iCurChoose = 4;
        Singleton<TableStyleMgr>.Instance.ChangeFastBtnValue(iCurOpenCustomSet, iCurChoose + 1);
        ChangeCurFastBtnDis();
        ChangeCurQuickChoose();
    }
    /// <summary>
    /// 点击标签6.
    /// </summary>
    public void OnClickQucikSetBtn6()
    {
        if (iCurChoose == 5)
            return;
        iCurChoose = 5;
        Singleton<TableStyleMgr>.Instance.ChangeFastBtnValue(iCurOpenCustomSet, iCurChoose + 1);
        ChangeCurFastBtnDis();
        ChangeCurQuickChoose();
    }
    /// <summary>
    /// 点击标签7.
    /// </summary>
    public void OnClickQucikSetBtn7()
    {
        if (iCurChoose == 6)
            return;
        iCurChoose = 6;
        Singleton<TableStyleMgr>.Instance.ChangeFastBtnValue(iCurOpenCustomSet, iCurChoose + 1);
        ChangeCurFastBtnDis();
        ChangeCurQuickChoose();
    }
    /// <summary>
    /// 点击标签8.
    /// </summary>
    public void OnClickQucikSetBtn8()
    {
        if (iCurChoose == 7)
            return;
        iCurChoose = 7;
        Singleton<TableStyleMgr>.Instance.ChangeFastBtnValue(iCurOpenCustomSet, iCurChoose + 1);
        ChangeCurFastBtnDis();
        ChangeCurQuickChoose();
    }
    /// <summary>
    /// 点击标签9.
    /// </summary>
    public void OnClickQucikSetBtn9()
    {
        // The custom entry saves nothing by itself. It only opens the panel, and saving happens in
        // OnClickSureCustomSet.
        if (iCurOpenCustomSet == 0)
            return;
        goNotSelect.SetActive(false);
        goQuickSet.SetActive(false);
        goCustomSet.SetActive(true);
        InitCustomSetInfo();
    }
    /// <summary>
    /// 切换当前快捷选择.
    /// </summary>
    private void ChangeCurQuickChoose()
    {
        for (int i = 0; i < arLables.Length; i++)
        {
            arLables[i].color = mNotChoose;
            if (iCurChoose == i)
            {
                arLables[i].color = Color.white;
            }
        }
    }
    /// <summary>
    /// 修改快捷按钮显示文本.
    /// </summary>
    private void ChangeCurFastBtnDis()
    {
        if (iCurOpenCustomSet == 1)
        {
            lbFastBtn1.text = GetLableDis(1);
        }
        else if (iCurOpenCustomSet == 2)
        {
            lbFastBtn2.text = GetLableDis(2);
        }
        else if (iCurOpenCustomSet == 3)
        {
            lbFastBtn3.text = GetLableDis(3);
        }
        else if (iCurOpenCustomSet == 4)
        {
            lbFastBtn4.text = GetLableDis(4);
            // For buttons 4 and 5, index 0 (none) switches the button to its Not object.
            if (iCurChoose == 0)
            {
                goFastBtn4Get.SetActive(false);
                goFastBtn4Not.SetActive(true);
            }
            else
            {
                goFastBtn4Get.SetActive(true);
                goFastBtn4Not.SetActive(false);
            }
        }
        else if (iCurOpenCustomSet == 5)
        {
            lbFastBtn5.text = GetLableDis(5);
            if (iCurChoose == 0)
            {
                goFastBtn5Get.SetActive(false);
                goFastBtn5Not.SetActive(true);
            }
            else
            {
                goFastBtn5Get.SetActive(true);
                goFastBtn5Not.SetActive(false);
            }
        }

    }
    /// <summary>
    /// 点击取消选择.
    /// </summary>
    public void OnClickCancelCustomSet()
    {
        // Goes back from the custom panel to the quick list without saving.
        goNotSelect.SetActive(false);
        goQuickSet.SetActive(true);
        goCustomSet.SetActive(false);
    }
    /// <summary>
    /// 点击确定选择.
    /// </summary>
    public void OnClickSureCustomSet()
    {
        if (iCurOpenCustomSet == 0)
            return;
        OnClickCancelCustomSet();
        // Confirming selects index 8 and saves type 9 before the percentage, so that GetLableDis
        // shows the button as a custom pot percentage.
        if (iCurChoose != 8)
        {
            iCurChoose = 8;
            ChangeCurQuickChoose();
        }
        Singleton<TableStyleMgr>.Instance.ChangeFastBtnValue(iCurOpenCustomSet, iCurChoose + 1);
        Singleton<TableStyleMgr>.Instance.ChangeCustomValue(iCurOpenCustomSet ,iCustomSetValue);
        ChangeCurFastBtnDis();
    }
    /// <summary>
    /// 初始化自定义选择框.
    /// </summary>
    private void InitCustomSetInfo()
    {
        // Starts from the edited button's stored percentage, or 50 when none is stored.
        iCustomSetValue = -1;
        if (iCurOpenCustomSet == 1)
        {
            iCustomSetValue = Singleton<TableStyleMgr>.Instance.iFastBtn1Value;
            
        }
        else if (iCurOpenCustomSet == 2)
        {
            iCustomSetValue = Singleton<TableStyleMgr>.Instance.iFastBtn2Value;
        }
        else if (iCurOpenCustomSet == 3)
        {
            iCustomSetValue = Singleton<TableStyleMgr>.Instance.iFastBtn3Value;
        }
        else if (iCurOpenCustomSet == 4)
        {
            iCustomSetValue = Singleton<TableStyleMgr>.Instance.iFastBtn4Value;
        }
        else if (iCurOpenCustomSet == 5)
        {
            iCustomSetValue = Singleton<TableStyleMgr>.Instance.iFastBtn5Value;
        }
        if (iCustomSetValue == -1 )
        {
            iCustomSetValue = 50;
        }
        // The slider gets the matching 0 to 1 position, (value - min) / (max - min). With limits
        // 10 and 200, a value of 105 gives 0.5.
        bChangeSDValue = false;
        ipSetPots.value = iCustomSetValue.ToString();
        float fValue = ((iCustomSetValue - iMinValue) * 1.0f) / (iMaxValue - iMinValue) * 1.0f;
        sdSetPots.value = fValue;
    }
    /// <summary>
    /// 输入框修改后.
    /// </summary>
    public void OnIpValueChange()
    {
        int iValue = -1;
        // Text that does not parse, or reads -1, is ignored. Other values are clamped to the range
        // and the clamped text is written back, so 5 becomes 10 with the default limits.
        if(!int.TryParse(ipSetPots.value, out iValue) || iValue == -1)
        {
            return;
        }
        if(iValue < iMinValue)
        {
            iValue = iMinValue;
            ipSetPots.value = iMinValue.ToString();
        }
        else if(iValue > iMaxValue)
        {
            iValue = iMaxValue;
            ipSetPots.value = iMaxValue.ToString();
        }
        // An unchanged value stops here, before the slider is touched.
        if(iCustomSetValue == iValue)
        {
            return;
        }
        iCustomSetValue = iValue;
        bChangeSDValue = false;
        float fValue = ((iValue - iMinValue) * 1.0f) / (iMaxValue - iMinValue) * 1.0f;
        sdSetPots.value = fValue;
    }
    /// <summary>
    /// 滑块修改后.
    /// </summary>
    public void OnSliderValueChange()
    {
        if(!bChangeSDValue)
        {
            bChangeSDValue = true;
            return;
        }
        // Maps the slider back to a whole percentage, dropping the fraction. Position 0.5 with
        // limits 10 and 200 gives 10 + 95 = 105.
        int iNum = iMinValue + (int)(sdSetPots.value * (iMaxValue - iMinValue));
        if (iCustomSetValue == iNum)
        {
            return;
        }
        iCustomSetValue = iNum;
        ipSetPots.value = iCustomSetValue.ToString();
    }
    public override void OnClose()
    {
        base.OnClose();
    }
}
