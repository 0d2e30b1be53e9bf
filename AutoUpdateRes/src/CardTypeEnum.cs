/// <summary>
/// 牌型，数值即 CardType.CardTypeName 的下标
/// </summary>
public enum CardTypeEnum
{
    /// <summary>
    /// The numeric order is the ranking, and starting at 1 keeps every hand value above 0.
    /// </summary>
    ctHighCard = 1,         //高牌
    ctOnePair = 2,          //对子
    ctTwoPair = 3,          //两对
    ctThreeOfAKind = 4,     //三条
    ctStraight = 5,         //顺子
    ctFlush = 6,            //同花
    ctFullHouse = 7,        //葫芦
    ctFourOfAKind = 8,      //四条
    ctStraightFlush = 9,    //同花顺
    ctRoyalFlush = 10,      //皇家同花顺
}
