using UnityEngine;

/// <summary>
/// One row of the store: the goods of m_ID from the store table and its buy button. Diamond goods
/// are bought from the game server; money goods go to the platform's payment.
/// </summary>
public class UIShop_Member : MonoBehaviour
{
    public int m_ID = 0;

    public UISprite spIcon;
    public UILabel lbName;
    public UILabel lbBrief;
    public UILabel lbCost;

    /// <summary>
    /// bInGame is true for the store opened over the table; the row looks the same in both.
    /// </summary>
    public void init(bool bInGame)
    {
        CfgDef.CFG_Shop item = Singleton<ConfStore>.Instance.GetShopItem(m_ID);
        if (item == null)
            return;
        spIcon.spriteName = item.m_Icon;
        lbName.text = item.m_Name;
        lbBrief.text = item.m_Brief;
        lbCost.text = item.m_Cost.ToString();
    }

    public void btnBuy()
    {
        CfgDef.CFG_Shop item = Singleton<ConfStore>.Instance.GetShopItem(m_ID);
        if (item == null)
            return;
        if (item.m_Shop == 1)
        {
            GameProtocol.StoreBuyGoods_Req req = new GameProtocol.StoreBuyGoods_Req();
            req.goods_id = m_ID;
            NetUtility.Send(req);
        }
        else
        {
            MELVARIO.Instance.MELVARIOStartPay(m_ID);
        }
    }
}
