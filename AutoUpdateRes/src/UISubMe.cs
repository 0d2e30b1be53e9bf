using UnityEngine;

/// <summary>
/// The lobby's "me" page: the player's gold and the unread admin message count, with the ways to
/// the pages of the Me form and to the shop.
/// </summary>
public class UISubMe : MonoBehaviour
{
    public UILabel lb_Money;
    public GameObject goAdminNews;
    public UILabel ulAdminNewsNum;

    void OnEnable()
    {
        UpdateMoney();
        UpdateAdminNewsNum();
    }

    public void UpdateMoney()
    {
        lb_Money.text = StringUtility.ToCurrency(AvatarUtility.GetPlayerGold());
    }

    public void UpdateAdminNewsNum()
    {
        int iNum = MeManager.Instance.GetMineNews().Admin_num;
        goAdminNews.SetActive(iNum > 0);
        ulAdminNewsNum.text = iNum.ToString();
    }

    /// <summary>
    /// Opens the Me form on the page given by its UIMeTypeEnum value.
    /// </summary>
    public void OnClickMePage(int iType)
    {
        // UIMe shows MeManager's current page when it opens.
        MeManager.Instance.CurMeType = (UIMeTypeEnum)iType;
        UIMe me = UIFormManager.OpenForm<UIMe>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none);
        // The profile page is filled from the role each time it is opened (LoginMgr does the same for a new player).
        if (me && me.uiInfo.activeSelf) me.uiInfo.GetComponent<UIMe_Info>().InitMeInfo();
    }

    public void OnClickShop()
    {
        UIFormManager.OpenForm<UIShop>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none);
    }

    /// <summary>
    /// The hand records page of the player's own hands.
    /// </summary>
    public void OnClickPokerRecord()
    {
        // Loaded without showing, then shown: the page's address is built from these when the form shows.
        UIPokerRecord form = UIFormManager.OpenForm<UIPokerRecord>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, false);
        if (form == null) return;
        form.recordItem.bComeFormClub = false;
        form.recordItem.iClubID = -1;
        Singleton<UIFormManager>.Instance.ShowUIForm(form, UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none);
    }
}
