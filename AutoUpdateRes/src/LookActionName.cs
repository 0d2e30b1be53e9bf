using UnityEngine;

/// <summary>
/// Tip naming a spectator who sent an action animation to the table; it hides after the animation.
/// </summary>
public class LookActionName : MonoBehaviour
{
    public UILabel lbName;

    /// <summary>
    /// Shows the name and action for fShowTime seconds and returns where the animation starts,
    /// relative to this object.
    /// </summary>
    public Vector3 GetAniPosAndSetName(string strRoleName, string strAction, float fShowTime)
    {
        lbName.gameObject.SetActive(true);
        lbName.text = strRoleName + " " + strAction;
        CancelInvoke("HideAllTips");
        Invoke("HideAllTips", fShowTime);
        return lbName.transform.localPosition;
    }

    public void HideAllTips()
    {
        CancelInvoke("HideAllTips");
        lbName.gameObject.SetActive(false);
    }
}
