using System.Collections.Generic;
using GameProtocol;
using UnityEngine;

/// <summary>
/// The five board cards. Cards are placed by deal stage (flop 1-3, turn 4, river 5); a card not yet
/// dealt is hidden.
/// </summary>
public class CommunityPockers : MonoBehaviour
{
    public UISprite spPocker1;
    public UISprite spPocker2;
    public UISprite spPocker3;
    public UISprite spPocker4;
    public UISprite spPocker5;

    UISprite[] GetPokers()
    {
        return new UISprite[] { spPocker1, spPocker2, spPocker3, spPocker4, spPocker5 };
    }

    public void ChanrePokerStyle(CfgDef.eumPokerStyle eunStyle, UIAtlas atls)
    {
        foreach (UISprite sp in GetPokers())
        {
            sp.atlas = atls;
        }
    }

    public void HideAllPokers()
    {
        foreach (UISprite sp in GetPokers())
        {
            sp.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the given cards from the first place on and hides the rest.
    /// </summary>
    public void InitInfo(List<int> lstCards, bool bShowRubItem = false)
    {
        UISprite[] arrPoker = GetPokers();
        for (int i = 0; i < arrPoker.Length; i++)
        {
            SetPoker(arrPoker[i], lstCards != null && i < lstCards.Count ? lstCards[i] : -1);
        }
    }

    public void InitInfoReview(List<int> lstCards)
    {
        InitInfo(lstCards);
        SetAllPokersEnable();
    }

    void SetPoker(UISprite sp, int iCard)
    {
        if (iCard < 0)
        {
            sp.gameObject.SetActive(false);
            return;
        }
        sp.gameObject.SetActive(true);
        sp.color = Color.white;
        sp.spriteName = CardUtility.GetImageById(iCard);
    }

    /// <summary>
    /// Greys every card; the winning ones are then set back to white.
    /// </summary>
    public void SetAllPokersColoer()
    {
        foreach (UISprite sp in GetPokers())
        {
            sp.color = Color.gray;
        }
    }

    public void SetAllPokersEnable()
    {
        foreach (UISprite sp in GetPokers())
        {
            sp.color = Color.white;
        }
    }

    public void ShowFlop(List<int> lstCards, float fAniTime, bool isShowAnimtion, bool isCheckNext)
    {
        UISprite[] arrPoker = GetPokers();
        for (int i = 0; i < 3; i++)
        {
            SetPoker(arrPoker[i], lstCards != null && i < lstCards.Count ? lstCards[i] : -1);
        }
    }

    public void UpdateInfo(int iValue, DealEnum mType, bool isShowAnimtion, bool isCheckNext)
    {
        if (mType == DealEnum.TURN)
        {
            SetPoker(spPocker4, iValue);
        }
        else if (mType == DealEnum.RIVER)
        {
            SetPoker(spPocker5, iValue);
        }
    }
}
