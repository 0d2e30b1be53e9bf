using UnityEngine;

/// <summary>
/// Busy overlay shown while a request is on its way. It blocks the screen until HideUI, or until
/// its time runs out; with bTimeOutTips a timeout also shows the "cannot connect" hint.
/// </summary>
public class UIWaitBlock : MonoBehaviour
{
    public UILabel lbMsg;           //提示文字

    static UIWaitBlock mInstance = null;

    float fLeftTime = 0f;
    bool bTimeOutTips = false;
    bool bShowed = false;

    public static void ShowUI(string strMsg, float fTime = 15f, bool timeOutTips = false, bool showBg = false, bool block = true)
    {
        if (mInstance == null)
        {
            GameObject go = UIFormRes.GetUIForm("UIWaitBlock", "Prefab/UIWaitBlock", "Anchor_Center_Up");
            if (go == null)
            {
                return;
            }
            mInstance = go.GetComponent<UIWaitBlock>();
            if (mInstance == null)
            {
                mInstance = go.AddComponent<UIWaitBlock>();
            }
        }

        if (mInstance.lbMsg != null)
        {
            mInstance.lbMsg.text = strMsg;
        }
        mInstance.fLeftTime = fTime;
        mInstance.bTimeOutTips = timeOutTips;
        mInstance.bShowed = true;
        mInstance.gameObject.SetActive(true);
    }

    public static void HideUI()
    {
        if (mInstance == null)
        {
            return;
        }
        mInstance.bShowed = false;
        mInstance.gameObject.SetActive(false);
    }

    public static bool IsShowed()
    {
        return mInstance != null && mInstance.bShowed;
    }

    void Update()
    {
        if (!bShowed)
        {
            return;
        }
        fLeftTime -= Time.deltaTime;
        if (fLeftTime <= 0f)
        {
            HideUI();
            if (bTimeOutTips)
            {
                HUDInfo.ShowErrorMsg(StringUtility.Localize(20000099, "无法连接，请检查网络状况"));
            }
        }
    }
}
