using UnityEngine;

/// <summary>
/// New friend requests page.
/// </summary>
public class UIFrends_New : UIForm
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
