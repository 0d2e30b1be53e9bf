using System.Collections.Generic;
using Xunit;

/// <summary>
/// Table play: a room made from the lobby, a seat taken by buying in, a hand played against the server's
/// stand-in players, and leaving the table.
/// </summary>
public class TableJobTests
{
    /// <summary>From the lobby: a 1/2 room made, then its table shown.</summary>
    static void OpenTable(string name, params string[] options)
    {
        Game.EnsureLobby();
        Game.Operator("gold " + AvatarUtility.GetPlayerID() + " 10000");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 10000);
        Game.Run("call UILobby.OnClickCreateGame", "set UIFastPoker.ipRoomName " + name, "set UIFastPoker.sdBet 0",
            "call UIFastPoker.OnBetValueChange");
        Game.Run(options);
        Game.Run("call UIFastPoker.OnClikStartGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.CurrentRoomid != -1);
    }

    /// <summary>Seat 3 (or the one given) bought at the minimum buy-in, then the host starts and the hand comes round to me.</summary>
    static void SitAndPlay(string seat = "PlayerInfo03")
    {
        Game.Run("call UIGame/" + seat + ".OnClickPlayer", "call UIGame.OnClickSureBuyBlind");
        Game.WaitFor(() => RoomMgr.Instance.PlayerMainIsSitDown() != -1);
        Game.Run("call UIGame.OnClickStartGame");
        Game.WaitFor(() => RoomMgr.Instance.isMainRoleOper(), 20f);
    }

    /// <summary>Another user comes in by the room's code and buys into a free seat; returns its role id.</summary>
    static int Guest(string user)
    {
        int room = RoomMgr.Instance.CurrentRoomid;
        int id = int.Parse(Game.Operator("as " + user + " EnterGame_Req invitation=" + RoomMgr.Instance.GetRoomInfoByRoomID().baseinfo.invitation).Split('\n')[0].Substring(5));
        Game.Operator("gold " + id + " 10000");
        int free = RoomMgr.Instance.GetRoomInfoByRoomID().pos.FindLast(p => p.roleid_cur == 0).posid;
        Game.Operator("as " + user + " BuyJettons_Req num=400 position=" + free + " room=" + room);
        Game.WaitFor(() => RoomMgr.Instance.GetPosInfoByPosID(free).roleid_cur == id);
        return id;
    }

    /// <summary>I take the seat given and another user the free one; my first hand is dealt these cards, then the host starts.</summary>
    static void HeadsUp(string seat, string user, string cards)
    {
        Game.Run("call UIGame/" + seat + ".OnClickPlayer", "call UIGame.OnClickSureBuyBlind");
        Game.WaitFor(() => RoomMgr.Instance.PlayerMainIsSitDown() != -1);
        Guest(user);
        Game.Operator("deal " + AvatarUtility.GetPlayerID() + " " + cards);
        Game.Run("call UIGame.OnClickStartGame");
    }

    /// <summary>The hint shown at the top of the screen ("" for none).</summary>
    static string Hud()
    {
        UnityEngine.GameObject go = UnityEngine.GameObject.Find("HUDInfo");
        return go == null ? "" : go.GetComponent<UILabel>().text;
    }

    static void Leave()
    {
        if (Game.Form<UIGame>() == null) return;
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.WaitFor(() => RoomMgr.Instance.CurrentRoomid == -1);
    }

    [Fact]
    public void SitDownBuyInAndPlayAHand()
    {
        OpenTable("TableJob");
        try
        {
            Assert.Contains("lbRoomSet: 盲注：1/2", Game.Show());
            // an empty seat: the buy panel opens at the room's minimum buy-in, then buying takes the seat
            Game.Run("call UIGame/PlayerInfo03.OnClickPlayer");
            Assert.Contains("lbBuyBlindNum: 400", Game.Show());
            Game.Run("call UIGame.OnClickSureBuyBlind");
            Game.WaitFor(() => Game.Show().Contains("mMainRoleItem/mPlayerInfo/lbPlayerBetNum: 400"));
            // the host starts: stand-in players sit down and a hand is dealt with the blinds in the pot
            Game.Run("call UIGame.OnClickStartGame");
            Game.WaitFor(() => Game.Show().Contains("lbPlayerName: Bot") && RoomMgr.Instance.isMainRoleOper(), 20f);
            string before = Game.Show();
            Assert.Contains("lbBasePot: 底池：", before);
            // my turn: call (or check) the big blind; the seat shows the action
            Game.Run("call UIGame/mPlayeRiseInfoV.OnClickBtnCheckOrCheck");
            Game.WaitFor(() => !RoomMgr.Instance.isMainRoleOper());
            Game.WaitFor(() => Game.Show().Contains("mMainRoleItem/mPlayerInfo/lbStatue: "));
        }
        finally
        {
            Leave();
        }
    }

    [Fact]
    public void StandUpFreesTheSeatThenLeavingClosesTheTable()
    {
        OpenTable("StandJob");
        Game.Run("call UIGame/PlayerInfo02.OnClickPlayer", "call UIGame.OnClickSureBuyBlind");
        Game.WaitFor(() => RoomMgr.Instance.PlayerMainIsSitDown() != -1);
        // through the table menu: its button forwards the action to the table form
        Game.Run("call UIGame.OnClickMeua", "call UIGame/mMeuaItem.OnClickStoodUpAndLook");
        Game.WaitFor(() => RoomMgr.Instance.PlayerMainIsSitDown() == -1);
        // standing keeps the chips bought and the room; the seat is free for the next one and no longer drawn
        Assert.Equal(400, RoomMgr.Instance.mMainRoleInfoInRoom.jetton);
        Assert.DoesNotContain("mMainRoleItem/mPlayerInfo/lbPlayerName", Game.Show());
        // another user sits down and stands up: the seat is drawn, then cleared, on my screen
        Guest("13700000818");
        Game.WaitFor(() => Game.Show().Contains("lbPlayerName: Player"));
        Assert.Contains("OperOption_Res code=0", Game.Operator("as 13700000818 OperOption_Req type=STAND room=" + RoomMgr.Instance.CurrentRoomid));
        Game.WaitFor(() => !Game.Show().Contains("lbPlayerName: Player"));
        Leave();
        Game.WaitFor(() => Game.Form<UIGame>() == null);
    }

    [Fact]
    public void BuyInWithTooLittleGoldOpensTheShopInstead()
    {
        OpenTable("PoorJob");
        try
        {
            Game.Operator("gold " + AvatarUtility.GetPlayerID() + " 100");
            Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 100);
            Game.Run("call UIGame/PlayerInfo03.OnClickPlayer");
            Assert.Contains("lbNoteCreaterTips: 个人财富不足，不能购买", Game.Show());
            Game.Run("call UIGame.OnClickSureBuyBlind");
            Game.WaitFor(() => Game.Form<UIShopInGame>() != null);
            Assert.Equal(-1, RoomMgr.Instance.PlayerMainIsSitDown());
            Game.Run("call UIShopInGame.OnClose");
        }
        finally
        {
            Leave();
        }
    }

    [Fact]
    public void StraddleIsTakenForTheNextHand()
    {
        OpenTable("StraddleJob", "set UIFastPoker.tgStraddle true");
        try
        {
            Game.Run("call UIGame/PlayerInfo03.OnClickPlayer", "call UIGame.OnClickSureBuyBlind");
            Game.WaitFor(() => RoomMgr.Instance.PlayerMainIsSitDown() != -1);
            Game.Run("call UIGame.OnClickStraddle");
            Game.WaitFor(() => Game.Show().Contains("lbStraddle: 已参加straddle"));
        }
        finally
        {
            Leave();
        }
    }

    [Fact]
    public void ExtraTimeLengthensMyTurn()
    {
        OpenTable("TimeJob");
        try
        {
            SitAndPlay();
            Game.Run("call UIGame.OnClickAddTime");
            // the turn's 15 s clock gets 15 s more (the first extension is free)
            Game.WaitFor(() => System.Text.RegularExpressions.Regex.IsMatch(Game.Show(), "mMainRoleItem/mPlayerInfo/lbTimeDis: (1[6-9]|2[0-9]|30)s"));
        }
        finally
        {
            Leave();
        }
    }

    [Fact]
    public void HostPausesDealingAndSwitchesStraddleOn()
    {
        OpenTable("PauseJob");
        try
        {
            SitAndPlay();
            Game.Run("call UIGame.OnClickRoomInfo", "call RoomInfoItem.OnClickStopDeal");
            Game.WaitFor(() => Game.Show().Contains("lbBtnBegin: 房主已暂停发牌"));
            Assert.Equal(GameProtocol.RoomStatus.ROOM_PAUSE, RoomMgr.Instance.GetCurrentRoomStatus());
            // a room option switched on from the room's info: straddle becomes part of the room
            Assert.False(RoomMgr.Instance.GetCurrentRoomOptions().straddle);
            Game.Run("set RoomInfoItem.tgOpenStraddle true", "call RoomInfoItem.OnClickStraddele");
            Game.WaitFor(() => RoomMgr.Instance.GetCurrentRoomOptions().straddle);
            Game.Run("call RoomInfoItem.OnClose");
        }
        finally
        {
            Leave();
        }
    }

    [Fact]
    public void FoldingAsksFirstWhenICouldCheckThenMyCardCanBeShown()
    {
        OpenTable("ShowJob");
        try
        {
            SitAndPlay();
            Game.Run("call UIGame/mPlayeRiseInfoV.OnClickFold");
            if (Game.Form<UIMessageBox>() != null)
            {
                Assert.Contains("当前可以看牌，您确定要弃牌？", Game.Show());
                Game.Run("call UIMessageBox.OnClickOk");
            }
            Game.WaitFor(() => Game.Show().Contains("mMainRoleItem/mPlayerInfo/lbStatue: 弃牌"));
            PlayerItem me = Game.Form<UIGame>().mMainRoleItem;
            Assert.False(me.mPlayerPocker.spEye1.gameObject.activeSelf);
            Game.Run("call UIGame/mMainRoleItem.OnClickSelfPoker1");
            Game.WaitFor(() => me.mPlayerPocker.spEye1.gameObject.activeSelf);
        }
        finally
        {
            Leave();
        }
    }

    [Fact]
    public void SittingOutKeepsTheSeatUntilIComeBack()
    {
        OpenTable("KeepJob");
        try
        {
            // with no seat there is nothing to keep: the server refuses and the table says so
            Game.Run("call UIGame.MeuaItemOpertion BWLZ");
            Game.WaitFor(() => Hud().EndsWith("202004"));
            Game.Run("call UIGame/PlayerInfo03.OnClickPlayer", "call UIGame.OnClickSureBuyBlind");
            Game.WaitFor(() => RoomMgr.Instance.PlayerMainIsSitDown() != -1);
            int seat = RoomMgr.Instance.PlayerMainIsSitDown();
            Game.Run("call UIGame.MeuaItemOpertion BWLZ");
            Game.WaitFor(() => RoomMgr.Instance.GetPosInfoByPosID(seat).status == GameProtocol.PosStatus.POS_KEEP);
            Assert.Equal(seat, RoomMgr.Instance.PlayerMainIsSitDown());
            Assert.Contains("mMainRoleItem/mPlayerInfo/lbStatue: 留座", Game.Show());
            Game.Run("call UIGame/mMainRoleItem.OnClickBackToSitDown");
            Game.WaitFor(() => RoomMgr.Instance.GetPosInfoByPosID(seat).status != GameProtocol.PosStatus.POS_KEEP);
            Assert.DoesNotContain("留座", Game.Show());
            // another user sits out and comes back: its seat shows it on my screen
            Guest("13700000819");
            string oper = "as 13700000819 OperOption_Req room=" + RoomMgr.Instance.CurrentRoomid + " type=";
            Game.Operator(oper + "KEEP_PLACE");
            Game.WaitFor(() => Game.Show().Contains("lbStatue: 留座"));
            Game.Operator(oper + "BACK_PLACE");
            Game.WaitFor(() => !Game.Show().Contains("留座"));
        }
        finally
        {
            Leave();
        }
    }

    [Fact]
    public void AfterAFoldTheWinnerPaysToSeeTheFlop()
    {
        OpenTable("PeekJob", "set UIFastPoker.sdNumOfPeople 0", "call UIFastPoker.OnRoomNumChange");
        try
        {
            int room = RoomMgr.Instance.CurrentRoomid;
            Game.Run("call UIGame/PlayerInfo01.OnClickPlayer", "call UIGame.OnClickSureBuyBlind");
            Game.WaitFor(() => RoomMgr.Instance.PlayerMainIsSitDown() != -1);
            // a second user comes in by the room's code and buys into the free seat, so no stand-in player sits
            Guest("13700000808");
            Game.Run("call UIGame.OnClickStartGame");
            // the other folds on its turn; heads-up I may have to call first
            string fold = "as 13700000808 OperGame_Req type=FOLD room=" + room;
            for (int i = 0; i < 40 && Game.Operator(fold).Contains("code=202005"); i++)
            {
                if (RoomMgr.Instance.isMainRoleOper()) Game.Run("call UIGame/mPlayeRiseInfoV.OnClickBtnCheckOrCheck");
                Game.Run("wait 0.5");
            }
            // the hand is won with no board dealt: the winner pays for the flop and everyone sees it
            Game.WaitFor(() => RoomMgr.Instance.GetRoomInfoByRoomID().game.position == -1);
            long gold = AvatarUtility.GetPlayerGold();
            Game.Run("call UIGame.OnClickCheckNextPokers");
            Game.WaitFor(() => Game.Show().Contains("想看[00ccff]flop[-]会发什么牌"));
            Assert.True(AvatarUtility.GetPlayerGold() < gold);
            // the next peek offered is the turn
            Assert.Contains("lbDis: 看看turn会发什么牌", Game.Show());
        }
        finally
        {
            Leave();
        }
    }

    [Fact]
    public void HostDissolvesTheRoom()
    {
        OpenTable("DissolveJob");
        Game.Run("call UIGame.MeuaItemOpertion JIESAN");
        Game.WaitFor(() => Game.Form<UIGame>() == null && Game.Form<UILobby>() != null);
        Assert.Equal(-1, RoomMgr.Instance.CurrentRoomid);
    }

    // a new room talks; the host lengthens it by the cfg_delaygame row of its small blind (1/2: 30 minutes for 10 gold)
    [Fact]
    public void HostLengthensTheRoomForTheGoldOfItsBlind()
    {
        OpenTable("LongJob", "wait 0.5");
        try
        {
            Assert.True(RoomMgr.Instance.GetCurrentRoomOptions().voice);
            Assert.True(Game.Form<UIGame>().btnSpeak.isEnabled);
            Game.Run("call UIGame.OnClickRoomInfo");
            Assert.Contains("lbAllTime: 30", Game.Show());
            Game.Run("call RoomInfoItem.OnClickSetup", "call RoomInfoItem/mRoomSetupWnd.OnClickDelayGame");
            Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 9990 && RoomMgr.Instance.GetCurrentRoomOptions().time == 60);
            Game.Run("call RoomInfoItem.OnClose", "call UIGame.OnClickRoomInfo");
            Assert.Contains("lbAllTime: 60", Game.Show());
            // only the host may: another user in the room is refused
            Game.Operator("as 13700000813 EnterGame_Req invitation=" + RoomMgr.Instance.GetRoomInfoByRoomID().baseinfo.invitation);
            Assert.Contains("HODelayGame_Res code=202003", Game.Operator("as 13700000813 HODelayGame_Req minute=30 room=" + RoomMgr.Instance.CurrentRoomid));
            // gold short of the price: nothing is sent
            Game.Operator("gold " + AvatarUtility.GetPlayerID() + " 5");
            Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 5);
            Game.Run("call RoomInfoItem.OnClickSetup", "call RoomInfoItem/mRoomSetupWnd.OnClickDelayGame", "wait 1");
            Assert.Equal(StringUtility.Localize(20000118, "金币") + StringUtility.Localize(20000120, "不足"), Hud());
            Assert.Equal(60, RoomMgr.Instance.GetCurrentRoomOptions().time);
            Game.Run("call RoomInfoItem.OnClose");
        }
        finally
        {
            Leave();
        }
    }

    // the extra-time price follows the count the label shows, from hand to hand (the 2nd use costs 100 gold)
    [Fact]
    public void ExtraTimeIsChargedByTheCountItsLabelShows()
    {
        OpenTable("CountJob", "set UIFastPoker.sdNumOfPeople 0", "call UIFastPoker.OnRoomNumChange");
        try
        {
            SitAndPlay("PlayerInfo01");
            Game.Run("call UIGame.OnClickAddTime");
            Game.WaitFor(() => Game.Show().Contains("lbAddTimeCost: -100"));
            long gold = AvatarUtility.GetPlayerGold();
            // fold once the buttons are up
            Game.WaitFor(() => Game.Show().Contains("mPlayeRiseInfoV/lbCheckOrCall"));
            Game.Run("call UIGame/mPlayeRiseInfoV.OnClickFold");
            if (Game.Form<UIMessageBox>() != null) Game.Run("call UIMessageBox.OnClickOk");
            // the next hand: the label still asks 100, and 100 is what the server takes
            Game.WaitFor(() => !RoomMgr.Instance.isMainRoleOper());
            Game.WaitFor(() => RoomMgr.Instance.isMainRoleOper(), 20f);
            Assert.Contains("lbAddTimeCost: -100", Game.Show());
            Game.Run("call UIGame.OnClickAddTime");
            Game.WaitFor(() => AvatarUtility.GetPlayerGold() == gold - 100);
        }
        finally
        {
            Leave();
        }
    }

    // in a room with 2-7 on, a hand won with a seven and a deuce takes a big blind from the other player
    [Fact]
    public void ADeuceSevenWinIsPaidByTheOtherPlayer()
    {
        OpenTable("DeuceJob", "set UIFastPoker.sdNumOfPeople 0", "call UIFastPoker.OnRoomNumChange", "set UIFastPoker.tgDeuceSeven true");
        try
        {
            int room = RoomMgr.Instance.CurrentRoomid;
            HeadsUp("PlayerInfo01", "13700000810", "70 21");
            string fold = "as 13700000810 OperGame_Req type=FOLD room=" + room;
            for (int i = 0; i < 40 && Game.Operator(fold).Contains("code=202005"); i++)
            {
                if (RoomMgr.Instance.isMainRoleOper()) Game.Run("call UIGame/mPlayeRiseInfoV.OnClickBtnCheckOrCheck");
                Game.Run("wait 0.5");
            }
            // both stacks move by the big blind, and both seats show it
            Game.WaitFor(() => RoomMgr.Instance.GetCurDeuceSevenInfo() != null);
            Assert.Equal(AvatarUtility.GetPlayerID(), RoomMgr.Instance.GetCurDeuceSevenInfo().winer_id);
            Assert.Equal(2, RoomMgr.Instance.GetCurDeuceSevenInfo().player_pay);
            Game.WaitFor(() => Game.Show().Contains("mMainRoleItem/mPlayerInfo/lbPlayerName: +2") && Game.Show().Contains("lbPlayerName: -2"));
        }
        finally
        {
            Leave();
        }
    }

    // a room its host has not started when its time is up is closed as such
    [Fact]
    public void ARoomNeverStartedClosesWhenItsTimeIsUp()
    {
        OpenTable("IdleJob");
        try
        {
            Assert.Contains("time up", Game.Operator("timeup " + RoomMgr.Instance.CurrentShowRoomId));
            Game.WaitFor(() => RoomMgr.Instance.GetCurrentRoomStatus() == GameProtocol.RoomStatus.ROOM_CLOSING);
            Game.WaitFor(() => Game.Form<UIMessageBox>() != null);
            Game.Run("call UIMessageBox.OnClickOk");
        }
        finally
        {
            Leave();
        }
    }

    // signed in elsewhere while at a table: back to the login screen, which fills in the saved password, and where
    // signing in again works
    [Fact]
    public void KickedOutAtATableGoesBackToTheLoginScreen()
    {
        OpenTable("KickedJob");
        Game.Operator("kick " + AvatarUtility.GetPlayerID());
        Game.WaitFor(() => Game.Form<UILogin>() != null && Game.Form<UIGame>() == null);
        Assert.Contains("lbContent: The account has signed in elsewhere", Game.Show());
        Assert.Contains("edPassword: secret1", Game.Show());
        Game.Run("call UIMessageBox.OnClickOk");
        Game.EnsureLobby();
        Assert.True(NetworkManager.Instance.IsConnected());
    }

    // the hand-type label at my seat: in Omaha only two of my four aces play, with three of the flop; insurance,
    // unticked in the personal settings, stays off for the room
    [Fact]
    public void OmahaLabelPlaysTwoOfMyFourAces()
    {
        OpenTable("OmahaJob", "set UIFastPoker.sdNumOfPeople 0", "call UIFastPoker.OnRoomNumChange", "set UIFastPoker.sdTexasOrOmha 1",
            "call UIFastPoker.OnClickIndiviSetting", "set UIFastPoker.tgInsurance false", "call UIFastPoker.OnClickSureIndiviSetting");
        try
        {
            Assert.False(RoomMgr.Instance.GetCurrentRoomOptions().insurance);
            int room = RoomMgr.Instance.CurrentRoomid;
            // the second seat, so that the other player deals (the label is for a seat not dealing)
            HeadsUp("PlayerInfo02", "13700000811", "140 141 142 143");
            for (int i = 0; i < 40 && (RoomMgr.Instance.GetCurrentPotInfo() == null || RoomMgr.Instance.GetCurrentPotInfo().card.Count < 3); i++)
            {
                if (RoomMgr.Instance.isMainRoleOper()) Game.Run("call UIGame/mPlayeRiseInfoV.OnClickBtnCheckOrCheck");
                else Game.Operator("as 13700000811 OperGame_Req type=CALL room=" + room);
                Game.Run("wait 0.5");
            }
            // aces and the flop: a flop pair makes two pair, flop trips a full house, never four aces
            int ranks = new HashSet<int>(RoomMgr.Instance.GetCurrentPotInfo().card.GetRange(0, 3).ConvertAll(c => c / 10)).Count;
            string want = ranks == 1 ? "葫芦" : ranks == 2 ? "两对" : "对子";
            Game.WaitFor(() => Game.Show().Contains("mMainRoleItem/lbTipsPoker: " + want));
        }
        finally
        {
            Leave();
        }
    }
}
