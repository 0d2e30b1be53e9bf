/*
 * Stores a player's name, seat, bets, two card IDs and dealer flag as public fields, with no
 * methods or checks.
 */
using UnityEngine;

public class Player {
    public string PlayerName;
    public int PlayerBetNum;
    public string PlayerHead;
    public int PlayerSeadID;
    public int PlayerBetInDesk;
    public int PlayerId;		//玩家ID
    public int PlayerCard1;	    //玩家手中第一张牌ID
    public int PlayerCard2;	    //玩家手中第二张牌ID
    public bool isDealer;	    //是否为庄家
    public int Entrynum;
    public int WinRate;
    public int GoldNum;
}
