/*
 * Start builds the goods rows once from the store config. The gold and diamond labels are
 * refreshed each time the form shows and again on each purchase answer. ConfirmSave handles a
 * StoreBuyGoods_Res: it updates the balance first, then reports success with the goods name, or a
 * failure.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Store opened over the table: gold and diamonds, the goods list, and the result of a purchase.
/// </summary>
public class UIShopInGame : UIForm
{
    public GameObject uiShopItemList;
    public UIGrid uiGrid;
    public GameObject uiShopItem;

    public UILabel lb_Money;
    public UILabel lb_Jewel;

    void Start()
    {
        uiShopItem.SetActive(false);
        foreach (KeyValuePair<int, CfgDef.CFG_Shop> data in Singleton<ConfStore>.Instance.GetShopConf())
        {
            // Goods whose status is 50 are left out of the list.
            if (data.Value.m_status == 50)
                continue;
            GameObject go = Instantiate(uiShopItem) as GameObject;
            go.transform.parent = uiShopItemList.transform;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            UIShop_Member sc = go.GetComponent<UIShop_Member>();
            sc.m_ID = data.Value.m_ID;
            // m_ID must be set before init, because init looks up the goods by it and leaves the
            // row blank if it is not found.
            sc.init(true);
        }
        uiGrid.Reposition();
    }

    protected override void _OnShow()
    {
        base._OnShow();
        UpdateMoney();
    }

    void UpdateMoney()
    {
        lb_Money.text = AvatarUtility.GetPlayerGold().ToString();
        lb_Jewel.text = AvatarUtility.GetPlayerJewel().ToString();
    }

    public void ConfirmSave(GameProtocol.StoreBuyGoods_Res res, int type)
    {
        // The balance is refreshed whatever the result code is.
        UpdateMoney();
        // Code 0 is success; any other code gets the same failure message.
        if (res.code == 0)
        {
            // If the goods id is not in the store table, the name stays empty and the message is
            // the success text alone.
            string strGoodsName = string.Empty;
            CfgDef.CFG_Shop tabGoodsShop = Singleton<ConfStore>.Instance.GetShopItem(res.goods_id);
            if (tabGoodsShop != null)
            {
                strGoodsName = tabGoodsShop.m_Name;
            }
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strGoodsName + StringUtility.Localize(30000006, "购买成功！"));
        }
        else
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30000001, "购买失败"));
        }
    }

    public void OnClickClose()
    {
        OnClose();
    }

    public override void OnClose()
    {
        isDestroy = true;
        base.OnClose();
    }
}
