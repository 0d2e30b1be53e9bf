/*
 * One charge-shop entry: init looks up the charge config by m_ID, fills the name, description,
 * currency-prefixed price and icon, and hides the entry if no config exists; the button starts an
 * Android payment with that entry's data.
 */
using UnityEngine;
using DG.Tweening;

public class UICharge_Member : MonoBehaviour
{
    public int m_ID;
    public UILabel ul_Name;
    public UILabel ul_Desc;
    public UILabel ul_Num;
    public UISprite us_ICON;
    public bool bInGameShop;

    private CfgDef.CFG_Charge cfgCharge = new CfgDef.CFG_Charge();

    public void init()
    {
        // Replaces the default instance; a null lookup hides the item so it cannot be bought.
        cfgCharge = Singleton<ConfCharge>.Instance.GetChargeItem(m_ID);
        if (cfgCharge == null)
        { 
            gameObject.SetActive(false);
            return;
        }
        ul_Name.text = cfgCharge.m_Name;
        ul_Desc.text = cfgCharge.m_Brief;
        ul_Num.text = cfgCharge.m_Price;
        ul_Num.text = StringUtility.Localize(10000145, "￥")+ " " + ul_Num.text;
        us_ICON.spriteName = cfgCharge.m_Icon;
    }
    public void btnChargeItem()
    {
		// Uses the name and raw price from the config entry loaded by init, not the displayed
		// label text.
		MELVARIO.Instance.MELVARIOStartPayAndroid(m_ID, LoginMgr.LanguageID, cfgCharge.m_Name, StringUtility.Localize(10000145, "￥"), cfgCharge.m_Price);
    }
} 
