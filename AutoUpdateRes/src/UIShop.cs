/*
 * Builds the store list from the shop configuration when the form starts, fills in gold, jewels
 * and membership on show, and turns each purchase response into label updates and a message box.
 * The SHOP client switch controls both whether type 2 goods are listed and whether the membership
 * tag and icon appear. Back is reached from the Android Escape key, a pending UISystem gesture or
 * a button, and all of them go through btnBack, which does nothing while a message box or wait
 * block is showing. A jewel shortage leads through OnBuyJewel to btnRecharge, which checks the
 * CHARGE switch before opening UICharge.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Store screen: lists goods, shows gold, jewel and membership status, and reports the result of a
/// purchase.
/// </summary>
public class UIShop : UIForm
{
    /// <summary>
    /// Cloned item rows are parented under this object, and uiGrid.Reposition at the end of Start
    /// lays them out.
    /// </summary>
    public GameObject uiShopItemList;
    public UIGrid uiGrid;
    /// <summary>
    /// Template row: Start hides it and clones it once for each listed goods entry.
    /// </summary>
    public GameObject uiShopItem;
    public GameObject NoneInfo;

    public UILabel lb_Money;
    public UILabel lb_Jewel;

    public UILabel lb_VIPTag;
    public UISprite ls_VIPIcon;

    void Update()
    {
        // The Escape check runs only on Android.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                btnBack();
            }
        }

        // Searches the scene for UISystem every frame; a pending gesture is consumed here and
        // treated like pressing back.
        UISystem s = FindObjectOfType<UISystem>();
        if (s && s.isGesture)
        {
            s.isGesture = false;
            btnBack();
        }
    }

    public void Start()
    {
        // Without a template no rows are built, the grid is not repositioned and NoneInfo is not
        // updated.
        if (uiShopItem == null)
        {
            return;
        }

        // The template is hidden so only the clones, each activated on its own, appear in the
        // list.
        uiShopItem.SetActive(false);

        int iSaveBuyCount = 0;
        foreach (KeyValuePair<int, CfgDef.CFG_Shop> data in Singleton<ConfStore>.Instance.GetShopConf())
        {
            // Type 2 goods are listed only when the SHOP client switch is on, and status 50
            // goods are never listed.
            if (data.Value.m_Type == 2)
            {
                // The switch is read again for every type 2 entry.
                bool isTStore = ClientSwitchUtility.GetSwitch(GameProtocol.ClientSwitchType.SHOP);
                if (!isTStore)
                {
                    continue;
                }
            }

            if (data.Value.m_status != 50)
            {
                GameObject umGameObject = Instantiate(uiShopItem) as GameObject;
                // A four-digit counter prefix, e.g. "0003", gives names that sort in the order the
                // items were added, so the grid keeps configuration order.
                umGameObject.name = string.Format("{0:D4}", iSaveBuyCount) + umGameObject.name;
                umGameObject.transform.parent = uiShopItemList.transform;
                umGameObject.transform.localPosition = Vector3.zero;
                umGameObject.transform.localRotation = Quaternion.identity;
                umGameObject.transform.localScale = Vector3.one;
                umGameObject.SetActive(true);

                // m_ID is assigned before init(false), so init runs with the goods id already set.
                UIShop_Member sc = umGameObject.GetComponent<UIShop_Member>();
                sc.m_ID = data.Value.m_ID;
                sc.init(false);
                iSaveBuyCount++;
            }
        }
        // Expects a GameFramework object carrying UIAnim to be in the scene.
        GameObject root = GameObject.Find("GameFramework");
        UIAnim anim = root.GetComponent<UIAnim>();
        // The count of listed items lets UIAnim decide whether to show the NoneInfo placeholder
        // when the store is empty.
        anim.UpdateNoneObj(iSaveBuyCount, uiGrid, NoneInfo, 0);
        uiGrid.Reposition();
    }

    protected override void _OnShow()
    {
        base._OnShow();
        lb_Money.text = AvatarUtility.GetPlayerGold().ToString();
        lb_Jewel.text = AvatarUtility.GetPlayerJewel().ToString();

        bool isTStore = ClientSwitchUtility.GetSwitch(GameProtocol.ClientSwitchType.SHOP);
        if (isTStore)
        {
            // The membership expiry is a 32-bit server time converted through ServerTime and shown
            // as year/month/day.
            DateTime timeDate = Singleton<ServerTime>.Instance.GetDateTimeByTime32(AvatarUtility.GetPlayerVip_Data());
            string strPlayerVipDate = " " + string.Format(StringUtility.Localize(20000278, "有效期至：{0:yyyy/MM/dd}"), timeDate);
            string vipTypeTag = string.Empty;
            CfgDef.CFG_Shop tabShopItem = Singleton<ConfStore>.Instance.GetShopItem(AvatarUtility.GetPlayerVip());
            if (tabShopItem != null)
            {
                vipTypeTag = tabShopItem.m_Name;
            }
            // The expiry date is added only when PlayerVipChange() is above 1; otherwise only the
            // membership name is shown.
            lb_VIPTag.text = vipTypeTag + (AvatarUtility.PlayerVipChange() > 1 ? strPlayerVipDate : string.Empty);
            // The card picture is looked up by the player's membership level.
            ls_VIPIcon.spriteName = Singleton<ConfVipCardPic>.Instance.GetVipCardPic(AvatarUtility.GetPlayerVip());

            lb_VIPTag.gameObject.SetActive(true);
            ls_VIPIcon.gameObject.SetActive(true);
        }
        else
        {
            lb_VIPTag.gameObject.SetActive(false);
            ls_VIPIcon.gameObject.SetActive(false);
        }

    }

    protected override void _OnHide()
    {
        base._OnHide();
    }

    public override void OnClose()
    {
        // Set before base.OnClose so that call closes with a right-out slide and the destroy flag
        // on.
        mDirection = ShowHideDirection.right_out;
        isDestroy = true;
        base.OnClose();
    }

    public void btnRecharge()
    {
        // With the CHARGE switch off, a maintenance notice is shown instead of the recharge
        // screen.
        bool isOpen = ClientSwitchUtility.GetSwitch(GameProtocol.ClientSwitchType.CHARGE);
        if (isOpen == false)
        {
            UIMessageBox.ShowMessageOk(string.Empty, StringUtility.Localize(20000279, "充值正在维护中，请稍后..."), null, null, null, null);
            return;
        }

        // The recharge form opens on the LATER_UP layer, sliding in from the right.
        UIFormManager.OpenForm<UICharge>(UILayerType.LATER_UP, ShowHideDirection.right_in);
    }

    public void btnBack()
    {
        //如果对话框是打开状态则什么也不做
        if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed())
        {
            return;
        }
        OnClose();
    }

    /// <summary>
    /// Refreshes gold only; the jewel label is left as it is.
    /// </summary>
    public void UpdateMoney()
    {
        lb_Money.text = AvatarUtility.GetPlayerGold().ToString();
    }

    /// <summary>
    /// type is supplied by the caller, and only type 2 touches membership data; each response code
    /// maps to exactly one message box.
    /// </summary>
    public void ConfirmSave(GameProtocol.StoreBuyGoods_Res res, int type)
    {
        switch ((GameProtocol.Response_Code)res.code)
        {
            case GameProtocol.Response_Code.NO_ERROR:
                // 扣钱
                GameProtocol.RoleTreasure role = Singleton<PlayerMain>.Instance.MainRole.roletreasure;
                // No amount is subtracted here; both labels re-read the balances through
                // AvatarUtility.
                lb_Money.text = AvatarUtility.GetPlayerGold().ToString();
                lb_Jewel.text = AvatarUtility.GetPlayerJewel().ToString();

                if (type == 2)
                {
                    // 记录购买的会员等级和过期时间
                    role.vip = res.vip;
                    role.vip_date = res.vip_date;

                    DateTime timeDate = Singleton<ServerTime>.Instance.GetDateTimeByTime32(AvatarUtility.GetPlayerVip_Data());
                    string strPlayerVipDate = " " + string.Format(StringUtility.Localize(20000278, "有效期至：{0:yyyy/MM/dd}"), timeDate);
                    string vipTypeTag = string.Empty;
                    CfgDef.CFG_Shop tabShopItem = Singleton<ConfStore>.Instance.GetShopItem(role.vip);
                    if (tabShopItem != null)
                    {
                        vipTypeTag = tabShopItem.m_Name;
                    }
                    lb_VIPTag.text = vipTypeTag + (AvatarUtility.PlayerVipChange() > 1 ? strPlayerVipDate : string.Empty);
                    ls_VIPIcon.spriteName = Singleton<ConfVipCardPic>.Instance.GetVipCardPic(role.vip);

                    // Called after the membership fields change, so the expiry push sign follows
                    // the new date.
                    Singleton<PlayerMain>.Instance.UpdateVIPExpirePushSign();
                }
                string strGoodsName = string.Empty;
                CfgDef.CFG_Shop tabGoodsShop = Singleton<ConfStore>.Instance.GetShopItem(res.goods_id);
                if (tabGoodsShop != null)
                {
                    strGoodsName = tabGoodsShop.m_Name;
                }
                // If the goods id has no configuration row the name is empty and only the success
                // text is shown.
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strGoodsName + StringUtility.Localize(30000006, "购买成功！"), null, null, null, null);
                break;

            case GameProtocol.Response_Code.ERROR_STORE_BUY_JEWEL_NOT_ENOUGH:
                // Choosing OK in this box calls OnBuyJewel on this object, which opens the
                // recharge screen.
                UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30000003, "购买失败\n钻石不够，是否前往购买钻石？"), gameObject, "OnBuyJewel");
                break;

            case GameProtocol.Response_Code.ERROR_STORE_GOODS_NOT_EXIST:
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30000004, "购买失败\n没有找到指定商品。"), null, null, null, null);
                break;

            case GameProtocol.Response_Code.ERROR_STORE_BUY_VIP_STATE_HIGHER:
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30000005, "购买失败\n目前会员等级高于欲购买的会员等级，无法购买。"), null, null, null, null);
                break;

            default:
                // Any code not listed above, including unknown values, gets the generic failure
                // message.
                UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30000001, "购买失败"), null, null, null, null);
                break;
        }
    }

    /// <summary>
    /// Goes to recharge only when the player confirms; btnRecharge still checks the recharge
    /// switch.
    /// </summary>
    public void OnBuyJewel(UIMessageBox.Message msg)
    {
        if (msg.result == UIMessageBox.eResult.ok)
        {
            btnRecharge();
        }
    }
}
