/*
 * Diamond charge shop form. Start clones the hidden item template once per charge config entry
 * into the list, initialises each clone by ID, lets UIAnim show the empty placeholder based on the
 * count, and repositions the grid. While the form is shown it is registered as a PlayerMain
 * listener, so OnMoneyChange refreshes the diamond balance. The back key or gesture closes it
 * unless a message box or wait block is up.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UICharge : UIForm,PlayerMain.Listener
{
    public GameObject uiChargeItemList;
    public GameObject uiChargeItem;
    public GameObject  NoneItem;
    public UIGrid ChargeGrid;
    public UILabel lbDiamondMine;

    void Update()
    {
        //android返回键
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                btnBack();
            }
        }
        UISystem ui = (UISystem)GameObject.FindObjectOfType(typeof(UISystem));
        if (ui)
        {
            if (ui.isGesture)
            {
                ui.isGesture = false;
                btnBack();
            }
        }

    }
    public void Start()
    {
        if (uiChargeItem == null || uiChargeItemList==null)
        {
            return;
        }
        int tmp = 0;
        // The template is hidden so only its clones appear in the list.
        uiChargeItem.SetActive(false);

        foreach (KeyValuePair<int, CfgDef.CFG_Charge> cfg in Singleton<ConfCharge>.Instance.GetChargeConf())
        {
            GameObject item = UnityEngine.Object.Instantiate(uiChargeItem) as GameObject;
            // A zero-padded index prefix such as "0003" makes the clones' name order follow the
            // config iteration order.
            item.name = string.Format("{0:D4}", tmp) + item.name;
            item.transform.parent = uiChargeItemList.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localRotation = Quaternion.identity;
            item.transform.localScale = Vector3.one;
            item.SetActive(true);
            UICharge_Member member = item.GetComponent<UICharge_Member>();
            if (member != null)
            {
                member.m_ID = cfg.Value.m_ID;
                member.init();
                // Set after init, which is where the config fields are applied.
                member.bInGameShop = false;
            }
            tmp++;
        }
        GameObject go = GameObject.Find("GameFramework");
        UIAnim Tmp = go.GetComponent<UIAnim>();
        Tmp.UpdateNoneObj(Singleton<ConfCharge>.Instance.GetChargeConf().Count, ChargeGrid, NoneItem, 0);
        ChargeGrid.Reposition();
    }

    protected override void _OnShow()
    {
        base._OnShow();
        // Registration here is paired with RemoveListener in _OnHide, so balance updates arrive
        // only while the form is visible.
        Singleton<PlayerMain>.Instance.AddListener(this);
        lbDiamondMine.text = StringUtility.ToCurrency(AvatarUtility.GetPlayerJewel());
       
    }
    protected override void _OnHide()
    {
        Singleton<PlayerMain>.Instance.RemoveListener(this);
        base._OnHide();
    }
    public override void OnClose()
    {
        mDirection = ShowHideDirection.right_out;
        isDestroy = true;
        base.OnClose();
    }

    public void btnBack()
    {
        // Back is ignored while a message box or wait block is showing, so it cannot close the
        // shop underneath them.
        if ((UIFormManager.IsActive<UIMessageBox>()) || (UIWaitBlock.IsShowed()))
        {
            return;
        }
        OnClose();
    }

	public void OnGetRoomOption(int iSmallBuy) { }
	public void OnTaskChange(CfgDef.enumPokerNewType type){}

    public void OnMoneyChange()
    {
        lbDiamondMine.text = StringUtility.ToCurrency(AvatarUtility.GetPlayerJewel());
    }
}
