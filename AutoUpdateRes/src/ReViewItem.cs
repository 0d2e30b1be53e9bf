using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One player's row in a hand review: name, hand cards (two, or four at Omaha), hand type and
/// chips won. Folded hands that were not shown stay face down.
/// </summary>
public class ReViewItem : MonoBehaviour
{
    public UIPortraitComponent Portrait;
    public UILabel lbName;
    public UILabel lbCardType;
    public UILabel lbWinNum;
    public UISprite spCard1;
    public UISprite spCard2;
    public UISprite spCard3;
    public UISprite spCard4;

    public void SetReviewInfo(CfgDef.CFG_ReRoleInfo roleInfo, bool isOmaha, List<int> lstCommunity, UIAtlas atlas = null)
    {
        Portrait.SetPortrait(roleInfo.m_Head, roleInfo.m_RoleId);
        lbName.text = roleInfo.m_RoleName;
        lbCardType.text = roleInfo.m_CardType;
        lbWinNum.text = StringUtility.ToCurrency(roleInfo.m_WinNum);

        UISprite[] arrCard = new UISprite[] { spCard1, spCard2, spCard3, spCard4 };
        bool bShow = roleInfo.m_isFold == 0 || roleInfo.m_isShowPoker == 1;
        for (int i = 0; i < arrCard.Length; i++)
        {
            bool bUsed = i < 2 || isOmaha;
            arrCard[i].gameObject.SetActive(bUsed);
            if (!bUsed)
                continue;
            if (atlas != null)
                arrCard[i].atlas = atlas;
            if (bShow && roleInfo.m_lstCard != null && i < roleInfo.m_lstCard.Count)
                arrCard[i].spriteName = CardUtility.GetImageById(roleInfo.m_lstCard[i]);
            else
                arrCard[i].spriteName = "poker_none";
        }
    }
}
