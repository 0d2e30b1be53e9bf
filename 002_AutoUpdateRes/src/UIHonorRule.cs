using UnityEngine;

/// <summary>
/// How the club's achievement points are counted, as the server last sent it.
/// </summary>
public class UIHonorRule : UIForm
{
    GameProtocol.GetClubAchievementCalcFormula_Res mFormula;

    public void OnGetClubAchievementCalcFormula(GameProtocol.GetClubAchievementCalcFormula_Res res)
    {
        mFormula = res;
    }

    public void OnClickClose()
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
