using UnityEngine;

/// <summary>
/// Create-club page of the club form: club name and area. Create sends the request once; a
/// failed reply clears isCreateAction so the player may try again.
/// </summary>
public class UICreate_Have : MonoBehaviour
{
    public UILabel ClubName;        //俱乐部名字
    public UILabel ClubArea;        //俱乐部地区

    public bool isCreateAction = false;

    CfgDef.CFG_City mCity = null;

    public void _Show()
    {
        isCreateAction = false;
    }

    public void SetCity(CfgDef.CFG_City city)
    {
        mCity = city;
        ClubArea.text = city.m_Name;
    }

    public void btnArea()
    {
        UIFormManager.OpenForm<UICity>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true, null);
    }

    public void btnCreate()
    {
        // Blocks a second send while a create is pending. The flag is cleared only by _Show or by
        // a failed reply.
        if (isCreateAction)
            return;
        if (ClubName.text == string.Empty)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(40010007, "请输入名字"), null);
            return;
        }
        // The limit is counted in bytes as StringUtility.LengthOfByte counts them, not in
        // characters.
        if (StringUtility.LengthOfByte(ClubName.text) > 16)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030001, "名字超长"));
            return;
        }
        if (Singleton<WordFilterMgr>.Instance.IsFilted(ClubName.text, true))
        {
            HUDInfo.ShowErrorMsg(StringUtility.Localize(20000322, "有非法字符,请检查后重新输入"));
            return;
        }
        // The area is checked last, so name problems are reported first.
        if (mCity == null)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(40010006, "请选择一个地区"));
            return;
        }
        // Set before sending, so a tap during the wait returns at once.
        isCreateAction = true;
        UIWaitBlock.ShowUI(StringUtility.Localize(20000037, "同步操作中..."), 8f, true, false, true);
        ClubProtocol.SendCreateClub(ClubName.text, 0, mCity.m_ID);
    }

    /// <summary>
    /// Leaving the page forgets the chosen area.
    /// </summary>
    public void OnBack()
    {
        mCity = null;
        // Also clears the shared selection in CityMgr, so the next visit starts without an area.
        CityMgr.SelectCity = null;
        ClubArea.text = string.Empty;
    }
}
