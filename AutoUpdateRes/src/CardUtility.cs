/*
 * Turns card ids into sprite names and finds the best poker hand in a set of card ids. A card id
 * holds its suit tag in the last decimal digit and its rank in the rest (id % 10 and id / 10), and
 * rank 14 is drawn with the sprite numbered 1. GetPokerType converts ids into Poker objects that
 * remember their 1-based input position and has Singleton<CardType>.PokerFilter rate them. It then
 * reports the type name, the sorted positions of the chosen cards and the hand value.
 */
using UnityEngine;
using System.Collections.Generic;

class CardUtility
{
    /// <summary>
    /// 通过牌的Id获取图片的名字
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string GetImageById(int id)
    {
        // Ids of 0 or below have no face: the green table style uses poker_none_Color and every
        // other style uses poker_none.
        if(id <= 0)
        {
            if (Singleton<TableStyleMgr>.Instance.eumCurTableStyle == CfgDef.eumTableStyle.blueStyle)
            {
                return "poker_none";
            }
            if (Singleton<TableStyleMgr>.Instance.eumCurTableStyle == CfgDef.eumTableStyle.greenStyle)
            {
                return "poker_none_Color";
            }
            return "poker_none";
        }

        string rs = string.Empty;
        // Tags 0 to 3 pick prefixes a to d. For example, id 142 gives tag 2 and rank 14, which
        // becomes 1, so ui_poker_c_001; id 93 gives ui_poker_d_009.
        int fi = id % 10;
        int low = id / 10;
        switch (fi)
        {
            case 0:
                rs = "ui_poker_a_";
                break;
            case 1:
                rs = "ui_poker_b_";
                break;
            case 2:
                rs = "ui_poker_c_";
                break;
            case 3:
                rs = "ui_poker_d_";
                break;
        }
        if (low == 14)
            low = 1;
        // {0:D3} pads the rank to three digits.
        rs += string.Format("{0:D3}", low);
        return rs;
    }

    /// <summary>
    /// 从7张牌中取出牌中的最大牌型
    /// </summary>
    /// <param name="lstPokers">7张牌</param>
    /// <returns></returns>
    public static CfgDef.CardTypeTips GetPokerType(List<int> lstPokers,bool isOmahaGame)
    {
        CfgDef.CardTypeTips tips = new CfgDef.CardTypeTips();
        if (lstPokers.Count == 0)
            return tips;

        // The type-name table on the CardType singleton is rebuilt with localized text on every
        // call. Its index follows the CardTypeEnum value cast to int, and slot 0 holds a
        // placeholder.
        Singleton<CardType>.Instance.CardTypeName = null;
        Singleton<CardType>.Instance.CardTypeName = new string[11];

        Singleton<CardType>.Instance.CardTypeName[0] = "null";
        Singleton<CardType>.Instance.CardTypeName[1] = StringUtility.Localize(20000068, "高牌");
        Singleton<CardType>.Instance.CardTypeName[2] = StringUtility.Localize(20000069, "对子");
        Singleton<CardType>.Instance.CardTypeName[3] = StringUtility.Localize(20000070, "两对");
        Singleton<CardType>.Instance.CardTypeName[4] = StringUtility.Localize(20000071, "三条");
        Singleton<CardType>.Instance.CardTypeName[5] = StringUtility.Localize(20000072, "顺子");
        Singleton<CardType>.Instance.CardTypeName[6] = StringUtility.Localize(20000073, "同花");
        Singleton<CardType>.Instance.CardTypeName[7] = StringUtility.Localize(20000074, "葫芦");
        Singleton<CardType>.Instance.CardTypeName[8] = StringUtility.Localize(20000075, "四条");
        Singleton<CardType>.Instance.CardTypeName[9] = StringUtility.Localize(20000076, "同花顺");
        Singleton<CardType>.Instance.CardTypeName[10] = StringUtility.Localize(20000077, "皇家同花顺");

        List<Poker> lst = new List<Poker>();
        lst.Clear();

        for (int i = 0; i < lstPokers.Count; i++)
        {
            int m_PokerVal = lstPokers[i];
            int m_tag = m_PokerVal % 10;
            int m_num = m_PokerVal / 10;
            Poker poker = new Poker(m_tag.ToString(), m_num);
            // idx is the 1-based position in lstPokers, which is what m_lstCardIdx reports back.
            poker.idx = i + 1;
            lst.Add(poker);
        }

        // In Omaha mode the first four ids are treated as hole cards and the rest as board cards.
        if (isOmahaGame)
        {
            if (lst.Count < 4)
            {
                return tips;
            }
            List<Poker> lstEx = new List<Poker>();
            lstEx.Clear();

            CardTypeEnum eRet = CardTypeEnum.ctHighCard;
            List<Poker> lstRet = null;
            long lPokerValRet = 0;

            for (int i = 0; i < 3; i++)
            {
                for (int j = i + 1; j < 4; j++)
                {
                    // Hole cards with rank 0 are skipped, so no pair is formed from them.
                    if (lst[i].getNum() == 0 || lst[j].getNum() == 0)
                    {
                        continue;
                    }
                    // With at least 7 cards, each hole pair is combined with every choice of 3
                    // board cards. For example, 4 hole cards and 5 board cards give 6 pairs × 10
                    // triples = 60 five-card hands.
                    if (lst.Count >= 7)
                    {
                        for (int m = 4; m < (lst.Count - 2); m++)
                        {
                            for (int n = m + 1; n < (lst.Count - 1); n++)
                            {
                                for (int k = n + 1; k < lst.Count; k++)
                                {
                                    lstEx.Clear();
                                    lstEx.Add(lst[i]);
                                    lstEx.Add(lst[j]);
                                    lstEx.Add(lst[m]);
                                    lstEx.Add(lst[n]);
                                    lstEx.Add(lst[k]);

                                    List<Poker> lstTemp = new List<Poker>();
                                    lstTemp.Clear();
                                    long lVal = 0;
                                    CardTypeEnum eTemp = CardTypeEnum.ctHighCard;
                                    eTemp = Singleton<CardType>.Instance.PokerFilter(lstEx, out lstTemp, out lVal, true);
                                    // The >= lets a later combination with an equal value replace
                                    // an earlier one.
                                    if (lVal >= lPokerValRet)
                                    {
                                        lPokerValRet = lVal;
                                        lstRet = lstTemp;
                                        eRet = eTemp;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With fewer than 7 cards only the two hole cards are rated, without any
                        // board cards.
                        lstEx.Clear();
                        lstEx.Add(lst[i]);
                        lstEx.Add(lst[j]);
                        List<Poker> lstTemp = new List<Poker>();
                        lstTemp.Clear();
                        long lVal = 0;
                        CardTypeEnum eTemp = CardTypeEnum.ctHighCard;
                        eTemp = Singleton<CardType>.Instance.PokerFilter(lstEx, out lstTemp, out lVal, true);
                        if (lVal >= lPokerValRet)
                        {
                            lPokerValRet = lVal;
                            lstRet = lstTemp;
                            eRet = eTemp;
                        }
                    }
                }
            }
            // Stays null when every pair was skipped, in which case an empty tips is returned.
            if (lstRet == null)
            {
                return tips;
            }

            tips.m_strTypeName = Singleton<CardType>.Instance.CardTypeName[(int)eRet];
            tips.m_lstCardIdx.Clear();
            for (int i = 0; i < lstRet.Count; i++)
            {
                tips.m_lstCardIdx.Add(lstRet[i].idx);
            }
            // The positions are sorted so the chosen cards are listed in input order.
            tips.m_lstCardIdx.Sort();

            tips.m_iPokersValue = lPokerValRet;
            tips.m_lstChooseCard = lstRet;
        }
        else
        {
            CardTypeEnum eRet = CardTypeEnum.ctHighCard;
            List<Poker> lstRet = new List<Poker>();
            lstRet.Clear();
            long lPokerValRet = 0;

            // Outside Omaha the whole list goes to PokerFilter, which returns the chosen cards and
            // the hand value through its out parameters.
            eRet = Singleton<CardType>.Instance.PokerFilter(lst, out lstRet, out lPokerValRet, true);

            tips.m_strTypeName = Singleton<CardType>.Instance.CardTypeName[(int)eRet];
            tips.m_lstCardIdx.Clear();
            for (int i = 0; i < lstRet.Count; i++)
            {
                tips.m_lstCardIdx.Add(lstRet[i].idx);
            }
            tips.m_lstCardIdx.Sort();

            tips.m_iPokersValue = lPokerValRet;
            tips.m_lstChooseCard = lstRet;
        }

        return tips;
    }

    /// <summary>
    /// 返回扑克对应的名字
    /// </summary>
    /// <param name="mpoker"></param>
    /// <returns></returns>
    public static string GetImageByPoker(Poker mpoker)
    {
        string result = string.Empty;
        // Same naming rule as GetImageById, but the tag arrives as a string and the rank from
        // getNum.
        switch (mpoker.getTag())
        {
            case "0":
                result = "ui_poker_a_";
                break;
            case "1":
                result = "ui_poker_b_";
                break;
            case "2":
                result = "ui_poker_c_";
                break;
            case "3":
                result = "ui_poker_d_";
                break;
        }
        int num = mpoker.getNum();
        if (num == 14)
            num = 1;
        result += string.Format("{0:D3}", num);
        return result;
    }

}
