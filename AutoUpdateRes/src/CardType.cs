/*
 * Ranks poker hands: PokerFilter drops unrevealed cards, scores every combination of up to five of
 * the rest through GetHandType, and keeps the strongest. GetHandType packs the hand type and the
 * ordered ranks into one long, so any two hands can be compared as plain numbers.
 */
using System.Collections.Generic;

/// <summary>
/// 牌型判断：从若干张牌中选出最大的五张(不足五张时全用)，给出牌型和可比较的大小
/// </summary>
public class CardType : Singleton<CardType>
{
    public string[] CardTypeName = null;    //牌型名字，下标为 CardTypeEnum

    /// <summary>
    /// lstPokers 中点数为 0 的(未翻开的)牌不参与。lValue 越大牌越大。
    /// bAceLow 为 true 时 A-2-3-4-5 也算顺子。
    /// </summary>
    public CardTypeEnum PokerFilter(List<Poker> lstPokers, out List<Poker> lstBest, out long lValue, bool bAceLow)
    {
        List<Poker> lst = new List<Poker>();
        foreach (Poker p in lstPokers)
        {
            if (p.getNum() > 0)
            {
                lst.Add(p);
            }
        }
        lstBest = new List<Poker>();
        lValue = 0;
        CardTypeEnum eBest = CardTypeEnum.ctHighCard;
        // With seven cards, five are taken each time, which gives 21 combinations; with three
        // cards, the single three-card hand is scored.
        int iTake = lst.Count < 5 ? lst.Count : 5;
        if (iTake == 0)
        {
            // With no visible cards, the result is high card with an empty best list and a value
            // of 0.
            return eBest;
        }
        int[] idx = new int[iTake];
        for (int i = 0; i < iTake; i++)
        {
            idx[i] = i;
        }
        while (true)
        {
            List<Poker> lstHand = new List<Poker>();
            for (int i = 0; i < iTake; i++)
            {
                lstHand.Add(lst[idx[i]]);
            }
            long lVal = 0;
            CardTypeEnum eType = GetHandType(lstHand, bAceLow, out lVal);
            // Every scored hand is worth more than 0, so the first combination is always kept; a
            // tie keeps the earlier one.
            if (lVal > lValue)
            {
                lValue = lVal;
                eBest = eType;
                lstBest = lstHand;
            }
            //下一个组合
            int k = iTake - 1;
            // Finds the rightmost index that can still move; its maximum is lst.Count - iTake + k.
            // With 7 cards, {0,1,2,3,6} stops at k = 3 and becomes {0,1,2,4,5}. When no index can
            // move, all combinations are done.
            while (k >= 0 && idx[k] == lst.Count - iTake + k)
            {
                k--;
            }
            if (k < 0)
            {
                break;
            }
            idx[k]++;
            for (int j = k + 1; j < iTake; j++)
            {
                idx[j] = idx[j - 1] + 1;
            }
        }
        return eBest;
    }

    /// <summary>
    /// 一手牌(最多五张)的牌型。大小 = 牌型 * 16^5 + 依次排好的五个点数(每个占 4 位)
    /// </summary>
    private CardTypeEnum GetHandType(List<Poker> lstHand, bool bAceLow, out long lValue)
    {
        //按张数多少、再按点数大小排序的点数
        Dictionary<int, int> dicCount = new Dictionary<int, int>();
        // A flush needs exactly five cards, all with the same tag as lstHand[0].
        bool bFlush = lstHand.Count == 5;
        foreach (Poker p in lstHand)
        {
            int n = p.getNum();
            dicCount[n] = dicCount.ContainsKey(n) ? dicCount[n] + 1 : 1;
            if (p.getTag() != lstHand[0].getTag())
            {
                bFlush = false;
            }
        }
        List<int> lstRank = new List<int>(dicCount.Keys);
        // Ranks are sorted by count and then by rank, both descending, so lstOrder puts the set
        // before the kickers: 3,3,3,13,13 for threes over kings.
        lstRank.Sort((a, b) => dicCount[a] != dicCount[b] ? dicCount[b].CompareTo(dicCount[a]) : b.CompareTo(a));
        List<int> lstOrder = new List<int>();
        foreach (int n in lstRank)
        {
            for (int i = 0; i < dicCount[n]; i++)
            {
                lstOrder.Add(n);
            }
        }

        //顺子
        int iStraightTop = 0;
        // Five distinct ranks, sorted high to low, form a straight when the top minus the bottom
        // is 4; the wheel 14,5,4,3,2 counts only with bAceLow and is scored with 5 as its top.
        if (lstHand.Count == 5 && lstRank.Count == 5)
        {
            if (lstRank[0] - lstRank[4] == 4)
            {
                iStraightTop = lstRank[0];
            }
            else if (bAceLow && lstRank[0] == 14 && lstRank[1] == 5 && lstRank[4] == 2)
            {
                iStraightTop = 5;
            }
        }

        CardTypeEnum eType = CardTypeEnum.ctHighCard;
        int iFirst = dicCount[lstRank[0]];
        int iSecond = lstRank.Count > 1 ? dicCount[lstRank[1]] : 0;
        if (iStraightTop > 0 && bFlush)
        {
            eType = iStraightTop == 14 ? CardTypeEnum.ctRoyalFlush : CardTypeEnum.ctStraightFlush;
        }
        else if (iFirst == 4)
        {
            eType = CardTypeEnum.ctFourOfAKind;
        }
        else if (iFirst == 3 && iSecond == 2)
        {
            eType = CardTypeEnum.ctFullHouse;
        }
        else if (bFlush)
        {
            eType = CardTypeEnum.ctFlush;
        }
        else if (iStraightTop > 0)
        {
            eType = CardTypeEnum.ctStraight;
        }
        else if (iFirst == 3)
        {
            eType = CardTypeEnum.ctThreeOfAKind;
        }
        else if (iFirst == 2 && iSecond == 2)
        {
            eType = CardTypeEnum.ctTwoPair;
        }
        else if (iFirst == 2)
        {
            eType = CardTypeEnum.ctOnePair;
        }

        if (iStraightTop > 0)
        {
            // Straights are scored from their top down, so the wheel becomes 5,4,3,2,1 and ranks
            // below a six-high straight.
            lstOrder.Clear();
            for (int i = 0; i < 5; i++)
            {
                lstOrder.Add(iStraightTop - i);
            }
        }
        lValue = (long)eType;
        for (int i = 0; i < 5; i++)
        {
            // Each rank takes 4 bits and missing cards count as 0. Threes over kings give 7*16^5
            // followed by 3,3,3,13,13 in base 16, which is 7549917.
            lValue = lValue * 16 + (i < lstOrder.Count ? lstOrder[i] : 0);
        }
        return eType;
    }
}
