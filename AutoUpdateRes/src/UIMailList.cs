using UnityEngine;

/// <summary>
/// Phone contacts page, for inviting contacts to a club or as friends.
/// </summary>
public class UIMailList : UIForm
{
    GameProtocol.LoadMobileInfos_Res mMobileInfos;

    public void OnLoadMobileInfos(GameProtocol.LoadMobileInfos_Res res)
    {
        mMobileInfos = res;
    }

    public void OnShareClub()
    {
        UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030151, "分享成功！"), null);
    }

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
