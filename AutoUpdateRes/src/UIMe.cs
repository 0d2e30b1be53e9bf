/*
 * Hosts the sub-panels of the "me" screen and keeps exactly one of them active, chosen by the type
 * stored in MeManager. While the form is shown it is registered with CityMgr, so city changes
 * reach the info panel. Sibling panels such as UIMe_About and UIMe_Activity switch panels by
 * calling _ReShowMeUI on this form through their Target object. Back presses go first to an active
 * UIMe_Info, if the scene has one, and then to the base form.
 */
using UnityEngine;
 

/// <summary>
/// Acts as a CityMgr listener only between _OnShow and _OnHide or OnClose, and OnUpdateCity is the
/// callback it receives.
/// </summary>
public class UIMe : UIForm, CityMgr.Listener
{
    /// <summary>
    /// Each panel object must be assigned, because _ReShowMeUI deactivates every one of them
    /// without null checks.
    /// </summary>
    public GameObject uiNews;
    public GameObject uiInfo;
    public GameObject uiHistory;
    public GameObject uiDetailed;
    public GameObject uiSystem;
    public GameObject uiFeedback;
    public GameObject uiAbout;
    public GameObject uiExchange;
    public GameObject uiFindClub;
    public GameObject uiActivity;
    public GameObject goReport;

    private void Start()
    {
    }

    protected override void _OnShow()
    {
        base._OnShow();
        // The listener is added before the panel is rebuilt, so a city update reaches the info
        // panel as soon as the form is visible.
        CityMgr.Instance().AddListener(this);//增加监听
        // Reopens whatever panel MeManager last recorded. Because _ReShowMeUI copies CurMeType
        // into OldMeType first, both hold the same type after this call.
        _ReShowMeUI(MeManager.Instance.CurMeType);
    }

    protected override void _OnHide()
    {
        CityMgr.Instance().RemoveListener(this);
        base._OnHide();
    }

    public override void OnClose()
    {
        // The listener is also removed on close, so it is dropped whether the form is hidden or
        // closed.
        CityMgr.Instance().RemoveListener(this);
        base.OnClose();
    }

    public override void _OnBack()
    {
        // FindObjectOfType only returns active objects, so the info panel's own back handling runs
        // only while that panel is showing. The base back handling runs in every case.
        UIMe_Info meInfo = MonoBehaviour.FindObjectOfType<UIMe_Info>();
        if (meInfo)
        {
            meInfo.OnBack();
        }
        base._OnBack();        
    }

    public void OnUpdateCity(CfgDef.CFG_City city)
    {
        // The update reaches the info component even while its panel is hidden, so the city is
        // already current when the panel is shown.
        uiInfo.GetComponent<UIMe_Info>().SetCity(city);
    }

    public void _ReShowMeUI(UIMeTypeEnum MeUI_Type)
    {
        // The previous type is kept before the new one is stored. For example, switching from Info
        // to System leaves OldMeType = Info and CurMeType = System.
        MeManager.Instance.OldMeType = MeManager.Instance.CurMeType;
        MeManager.Instance.CurMeType = MeUI_Type;
        //clear
        uiNews.SetActive(false);
        uiInfo.SetActive(false);
        uiHistory.SetActive(false);
        uiDetailed.SetActive(false);
        uiSystem.SetActive(false);
        uiFeedback.SetActive(false);
        uiAbout.SetActive(false);
        uiExchange.SetActive(false);
        uiFindClub.SetActive(false);
		uiActivity.SetActive(false);
        goReport.SetActive(false);
        // Some panels only need activating. Others also get their _Show or init call after
        // SetActive, so they refresh with the object already active.
        switch (MeUI_Type)
        {
            case UIMeTypeEnum.News:
                uiNews.SetActive(true);
                UIMe_News news = uiNews.GetComponent<UIMe_News>();
                news._Show();
                break;
            case UIMeTypeEnum.Info:
                uiInfo.SetActive(true);
                break;
            case UIMeTypeEnum.History:
                uiHistory.SetActive(true);
                UIMe_History history= uiHistory.GetComponent<UIMe_History>();
                if(history != null)
                {
                    history.InitHistoryUi(true);
                }             
                break;
            case UIMeTypeEnum.Detailed:
                uiDetailed.SetActive(true);
                break;
            case UIMeTypeEnum.System:
                uiSystem.SetActive(true);
                UIMe_System system = uiSystem.GetComponent<UIMe_System>();
                if (system != null)
                {
                    system._Show();
                }
                break;
            case UIMeTypeEnum.Feedback:
                uiFeedback.SetActive(true);
                UIMe_Feedback feedback = uiFeedback.GetComponent<UIMe_Feedback>();
                if (feedback != null)
                {
                    feedback._Show();
                }                
                break;
            case UIMeTypeEnum.About:
                uiAbout.SetActive(true);
                break;
            case UIMeTypeEnum.Exchange:
                uiExchange.SetActive(true);
                break;
            case UIMeTypeEnum.FindClub:
                uiFindClub.SetActive(true);
                break;
            case UIMeTypeEnum.Activity:
                uiActivity.SetActive(true);
                break;
            case UIMeTypeEnum.Report:
                goReport.SetActive(true);
                UIMe_Report uiReport = goReport.GetComponent<UIMe_Report>();
                if (uiReport != null)
                {
                    uiReport._Show();
                }  
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Refreshes the labels of the system panel without switching panels. It does nothing if that
    /// component is missing.
    /// </summary>
    public void ReSetSystemUI()
    {
        UIMe_System systemUI = uiSystem.GetComponent<UIMe_System>();
        if (systemUI != null)
        {
            systemUI.ReSetLableDis();
        }
    }
}
