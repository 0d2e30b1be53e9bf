using UnityEngine;

/// <summary>
/// Friend search page (also used for players nearby).
/// </summary>
public class UIFrends_Seach : UIForm
{
    public void btnBack()
    {
        OnClose();
    }

    public override void OnClose()
    {
        mDirection = ShowHideDirection.right_out;
        isDestroy = true;
        base.OnClose();
    }
}
