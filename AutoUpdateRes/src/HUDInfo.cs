using UnityEngine;

/// <summary>
/// Short hint at the top of the screen for two seconds; a new hint replaces the one shown.
/// </summary>
public static class HUDInfo
{
    const float fShowTime = 2f;

    public static void ShowErrorMsg(string strMsg)
    {
        ShowErrorMsg(strMsg, Color.white);
    }

    public static void ShowErrorMsg(string strMsg, Color color)
    {
        Debug.Log("HUDInfo: " + strMsg);

        GameObject goOld = GameObject.Find("HUDInfo");
        if (goOld != null)
        {
            goOld.name = string.Empty;
            Object.Destroy(goOld);
        }

        GameObject go = UIFormRes.GetUIForm("HUDInfo", "Prefab/HUDInfo", "Anchor_Center_Up");
        if (go == null)
        {
            return;
        }
        UILabel label = go.GetComponent<UILabel>();
        if (label != null)
        {
            label.text = strMsg;
            label.color = color;
        }
        Object.Destroy(go, fShowTime);
    }
}
