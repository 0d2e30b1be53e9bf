using UnityEngine;
using Xunit;

/// <summary>
/// What the table offers beside the hand: the host's kick and bans, room info, a player's card with
/// its paid peek and props, faces, voice, the hand review and scoreboard, settings, sharing, the club
/// push notice, help and the sheet when the game is over; the owner's answers to requests, all-in
/// insurance and the squeeze.
/// </summary>
public class TableExtrasJobTests
{
    /// <summary>From the lobby: a 1/2 room with the fewest seats made and started; the stand-in players sit.</summary>
    static void OpenStartedTable(string name)
    {
        Game.EnsureLobby();
        Game.Operator("gold " + AvatarUtility.GetPlayerID() + " 100000");
        Game.Operator("diamond " + AvatarUtility.GetPlayerID() + " 1000");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 100000 && AvatarUtility.GetPlayerJewel() == 1000);
        Game.Run("call UILobby.OnClickCreateGame", "wait 0.5", "set UIFastPoker.ipRoomName " + name, "set UIFastPoker.sdBet 0",
            "call UIFastPoker.OnBetValueChange", "set UIFastPoker.sdNumOfPeople 0", "call UIFastPoker.OnRoomNumChange",
            "call UIFastPoker.OnClikStartGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.CurrentRoomid != -1);
        Game.Run("call UIGame.OnClickStartGame");
        Game.WaitFor(() => Game.Show().Contains("lbPlayerName: Bot"));
    }

    static void Leave()
    {
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.WaitFor(() => RoomMgr.Instance.CurrentRoomid == -1);
        Game.EnsureLobby();
    }

    /// <summary>The role id of the n-th seated stand-in player (from 1).</summary>
    static int Bot(int n)
    {
        foreach (GameProtocol.PosInfo p in RoomMgr.Instance.GetRoomInfoByRoomID().pos)
        {
            GameProtocol.RoleInfoInRoom r = RoomMgr.Instance.GetRoleInfoByRoleID(p.roleid_cur);
            if (r != null && r.name.StartsWith("Bot") && --n == 0) return r.id;
        }
        return 0;
    }

    static void Card(int roleId)
    {
        Game.Run("call UIGame.ShowOtherRoleInfo " + roleId);
        Game.WaitFor(() => Game.Form<OtherRoleInfo>() != null);
    }

    /// <summary>The hint shown at the top of the screen (null: none).</summary>
    static string Hud()
    {
        UnityEngine.GameObject go = UnityEngine.GameObject.Find("HUDInfo");
        return go == null ? null : go.GetComponent<UILabel>().text;
    }

    /// <summary>Answers ok to a confirmation box, if one is up.</summary>
    static void Ok()
    {
        Game.Run("wait 0.2");
        if (Game.Form<UIMessageBox>() != null) Game.Run("call UIMessageBox.OnClickOk");
    }

    [Fact]
    public void HostKicksAndBarsPlayersThenLiftsTheBan()
    {
        OpenStartedTable("KickJob");
        string enter = "as 13700000088 EnterGame_Req invitation=" + RoomMgr.Instance.CurrentShowRoomId;
        // a guest comes in, is kicked, and is kept out
        string came = Game.Operator(enter);
        Assert.Contains("EnterGame_Res code=0", came);
        int guest = int.Parse(System.Text.RegularExpressions.Regex.Match(came, @"role (\d+)").Groups[1].Value);
        Game.WaitFor(() => RoomMgr.Instance.GetRoleInfoByRoleID(guest) != null);
        Card(guest);
        Game.Run("call OtherRoleInfo.OnClickKickOut");
        Ok();
        Game.WaitFor(() => (RoomMgr.Instance.GetRoleInfoByRoleID(guest).ban & (int)eRoomPeer.BAN_KICK) != 0);
        Assert.Contains("EnterGame_Res code=202025", Game.Operator(enter));
        // a seated stand-in barred from seats loses its seat but stays in the room
        int bot = Bot(1);
        Card(bot);
        Game.Run("call OtherRoleInfo.OnClickLimitSitDown");
        Ok();
        Game.WaitFor(() => RoomMgr.Instance.GetRoleInfoByRoleID(bot).position == -1);
        // the room's ban lists show both; lifting the kick lets the guest back in
        Game.Run("call UIGame.OnClickRoomInfo", "call RoomInfoItem.OnClickBlackList");
        string bans = Game.Show();
        Assert.Contains(StringUtility.Localize(20000084, "禁止进入") + "(1)", bans);
        Assert.Contains(StringUtility.Localize(20000085, "禁止入座") + "(1)", bans);
        Game.Run("call RoomInfoItem.SendMessageToServer 1 " + guest + " " + RoomMgr.Instance.GetRoleInfoByRoleID(guest).ban);
        Game.WaitFor(() => RoomMgr.Instance.GetRoleInfoByRoleID(guest).ban == 0);
        Assert.Contains("EnterGame_Res code=0", Game.Operator(enter));
        Leave();
    }

    [Fact]
    public void RoomInfoShowsTheRoomsRules()
    {
        OpenStartedTable("InfoJob");
        Game.Run("call UIGame.OnClickRoomInfo");
        string info = Game.Show();
        Assert.Contains("lbRoomName: InfoJob", info);
        Assert.Contains("lbSBBlind: 1/2", info);
        Assert.Contains("lbCreateName_Content: " + PlayerMain.Instance.MainRole.rolebaseinfo.name, info);
        Leave();
    }

    [Fact]
    public void PlayerCardThenAPaidPeekAtItsStats()
    {
        OpenStartedTable("PeekJob");
        // a plain member (201), not a VIP: the numbers are hidden until paid for
        Game.Operator("vip " + AvatarUtility.GetPlayerID() + " 201 0");
        Game.WaitFor(() => AvatarUtility.GetPlayerVip() == 201);
        int bot = Bot(1);
        Card(bot);
        string card = Game.Show();
        Assert.Contains("lbPlayerID: ID:" + bot, card);
        Assert.Contains("lbWG: -", card);
        int gold = AvatarUtility.GetPlayerGold();
        Game.Run("call OtherRoleInfo.OnClickPeepBtn");
        // cfg_fee row 2: a look costs 100 gold, and the hidden numbers are shown
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == gold - 100);
        Game.WaitFor(() => Game.Show().Contains("lbWG: 0"));
        Leave();
    }

    [Fact]
    public void PropThrownAtAPlayerCostsGoldAndFlies()
    {
        OpenStartedTable("PropJob");
        Card(Bot(1));
        int gold = AvatarUtility.GetPlayerGold();
        Game.Run("call OtherRoleInfo/goPreabGroup/Action_1.OnClick");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == gold - 100);
        Assert.Contains("Action_flower", Game.Show());
        // short of gold: the card says so and closes, nothing is bought
        Game.Operator("gold " + AvatarUtility.GetPlayerID() + " 50");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 50);
        Game.Run("call OtherRoleInfo/goPreabGroup/Action_1.OnClick");
        Game.WaitFor(() => Hud() == StringUtility.Localize(20000118, "金币") + StringUtility.Localize(20000120, "不足"));
        Assert.Null(Game.Form<OtherRoleInfo>());
        Game.Operator("gold " + AvatarUtility.GetPlayerID() + " " + gold);
        Leave();
    }

    [Fact]
    public void FaceShownOnMySeat()
    {
        OpenStartedTable("FaceJob");
        UIGame game = Game.Form<UIGame>();
        Game.Run("call UIGame.OnClickExpression", "call UIGame/mExpressionItem.OnClickFace 2");
        Assert.False(game.mExpressionItem.gameObject.activeSelf);
        Assert.True(game.mMainRoleItem.mPlayerInfo.spExpression.gameObject.activeSelf);
        Leave();
    }

    [Fact]
    public void VoiceRecordedIsSentAndPlayedBack()
    {
        OpenStartedTable("VoiceJob");
        // too short: dropped without a word
        Game.Run("call UIGame.OnChatRecordOn", "call UIGame.OnChatRecordOff");
        Assert.DoesNotContain("lbLookerTalkName", Game.Show());
        Game.Run("wait 2.1", "call UIGame.OnChatRecordOn", "wait 1", "call UIGame.OnChatRecordOff");
        // a watcher's own voice plays back in the watchers' banner
        Game.WaitFor(() => Game.Show().Contains("lbLookerTalkName: "));
        Leave();
    }

    [Fact]
    public void HandPlayedIsInTheReviewAndTheScoreboard()
    {
        OpenStartedTable("ReviewJob");
        // the stand-in players play a hand through: deal, streets, settle
        Game.WaitFor(() => RoomMgr.Instance.GetRoomInfoByRoomID().baseinfo != null && Game.Show().Contains("mPotItem/lbMainPot"), 20f);
        Game.Run("call UIGame.OnClickReView");
        Game.WaitFor(() => { Game.Run("call UIGame.OnClickReView"); return Game.Show().Contains("mReview/lbCurrOrTotal: 1/1"); }, 40f);
        Game.Run("call UIGame.OnCloseReView", "call UIGame.OnClickZhanji");
        string board = Game.Show();
        Assert.Contains("mRecordView/gridPlayer/goPlayerItem(Clone)/lbName: Bot", board);
        Assert.Contains("mRecordView/gridPlayer/goPlayerItem(Clone)/lbTotal: ", board);
        Game.Run("call UIGame.OnCloseZhanji");
        Leave();
    }

    [Fact]
    public void SettingsHelpAndSharingOpenFromTheTable()
    {
        OpenStartedTable("ExtrasJob");
        Game.Run("call UIGame.OpenmTableSetUI");
        Assert.NotNull(Game.Form<UIGameSet>());
        // the green table picked in the table tab redraws the table; then the blue one again
        Game.Run("call UIGameSet.OnClickTableSet", "call UIGameSet/tbSet.OnClickTableStyle 2");
        Assert.Equal("table_side_v_green", Game.Form<UIGame>().spBottomPanV.spriteName);
        Game.Run("call UIGameSet/tbSet.OnClickTableStyle 1");
        Game.Run("call UIGameSet.OnClickClose");
        Game.Run("call UIGame/mMeuaItem.OnClickHelp");
        Assert.NotNull(Game.Form<UIHelp>());
        Game.Run("call UIHelp.OnClickClose");
        // the room's invitation card is drawn, then offered to share
        Game.Run("call UIGame.OnClickRoomInfo", "call RoomInfoItem.OnClickShare");
        Game.WaitFor(() => Game.Form<UIShare>() != null);
        Game.Run("call UIShare.OnClickClose");
        // a screenshot of the table, offered to share
        Game.Run("call UIGame.Pic_Share");
        Game.WaitFor(() => Game.Form<UIShare>() != null);
        Game.Run("call UIShare.OnClickClose");
        Leave();
    }

    [Fact]
    public void ClubPushNoticeFromAClubTable()
    {
        // a club of mine (made from the club page as a VIP when I have none), and a room opened in it
        Game.EnsureLobby();
        Game.Operator("diamond " + AvatarUtility.GetPlayerID() + " 1000");
        int clubId = 0;
        foreach (GameProtocol.ClubBaseInfo c in ClubManager.Instance.GetClubList().Values) if (c.founder_id == AvatarUtility.GetPlayerID()) clubId = c.club_id;
        if (clubId == 0)
        {
            string club = "Push" + (System.DateTime.Now.Ticks / 10000 % 100000);
            Game.Operator("vip " + AvatarUtility.GetPlayerID() + " 202 30");
            Game.WaitFor(() => AvatarUtility.GetPlayerVip() == 202);
            Game.Run("call UILobby.OnClickClub", "call UILobby/uiClubHave.btnCreateClub",
                "set UIClub/uiCreate_Have/UICreate_Have.ClubName " + club, "call UIClub/uiCreate_Have/UICreate_Have.btnArea",
                "call \"UICity/=China mainland.OnClick\"", "call UICity/=Beijing.OnClick", "call UIClub/uiCreate_Have/UICreate_Have.btnCreate");
            Game.WaitFor(() => { foreach (GameProtocol.ClubBaseInfo c in ClubManager.Instance.GetClubList().Values) if (c.club_name == club) clubId = c.club_id; return clubId != 0; });
            Game.Operator("vip " + AvatarUtility.GetPlayerID() + " 201 0");
            Game.WaitFor(() => AvatarUtility.GetPlayerVip() == 201);
            Game.EnsureLobby();
        }
        Game.Run("call UILobby.OnClickCreateGame", "call UIFastPoker.SetClubID " + clubId, "set UIFastPoker.ipRoomName PushJob",
            "call UIFastPoker.OnClikStartGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.GetClubIDInRoom() == clubId);
        Game.Run("call UIGame.OnClickRoomInfo", "call RoomInfoItem.OnClickOpenPushNote");
        Assert.NotNull(Game.Form<UIClubNote>());
        // nothing typed: told to type; then a notice sent, paid by cfg_fee row 1 (10 diamonds)
        Game.Run("set UIClubNote.ipNoteContent ", "call UIClubNote.OnClickSendMessage");
        Game.WaitFor(() => Hud() == StringUtility.Localize(20000356, "请输入推送内容"));
        int diamonds = AvatarUtility.GetPlayerJewel();
        Game.Run("set UIClubNote.ipNoteContent \"Seats free, come\"", "call UIClubNote.OnClickSendMessage");
        Game.WaitFor(() => AvatarUtility.GetPlayerJewel() == diamonds - 10);
        Game.WaitFor(() => Game.Show().Contains("lbTime: "));
        Leave();
    }

    [Fact]
    public void GameWhoseTimeIsUpShowsTheResultSheet()
    {
        OpenStartedTable("OverJob");
        // the server ends the room's time (after the hand being played)
        Game.Operator("timeup " + RoomMgr.Instance.CurrentShowRoomId);
        Game.WaitFor(() => Game.Form<UIMessageBox>() != null, 40f);
        Assert.Contains(StringUtility.Localize(20000134, "时间到，牌局结束."), Game.Show());
        Game.Run("call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Form<UIStatistics>() != null);
        Assert.Null(Game.Form<UIGame>());
        Game.EnsureLobby();
    }

    /// <summary>The news row (ItemN) whose label holds the text.</summary>
    static string NewsRow(string text)
    {
        return System.Text.RegularExpressions.Regex.Match(Game.Show(), @"gridTask/(Item\d+): [^\n]*" + System.Text.RegularExpressions.Regex.Escape(text)).Groups[1].Value;
    }

    /// <summary>A user with no client: its request, and what reached it since its last line.</summary>
    static string As(string user, string request = "")
    {
        return Game.Operator("as " + user + " " + request);
    }

    [Fact]
    public void OwnerLetsOneStrangerIntoTheLockedRoomAndTurnsAnotherAway()
    {
        OpenStartedTable("LockJob");
        int code = RoomMgr.Instance.CurrentShowRoomId;
        Game.Run("call UIGame.OnClickRoomInfo", "call RoomInfoItem.OnClickStrangerLimit", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => RoomMgr.Instance.GetCurrentRoomOptions().stranger);
        string a = "13700001701", b = "13700001702", enter = "EnterGame_Req invitation=" + code;
        string ida = System.Text.RegularExpressions.Regex.Match(As(a, enter), @"role (\d+)").Groups[1].Value;
        // asking twice (a harmless slip) leaves one row in the owner's news
        string idb = System.Text.RegularExpressions.Regex.Match(As(b, enter), @"role (\d+)").Groups[1].Value;
        Assert.Contains("EnterGame_Res code=202023", As(b, enter));
        Game.Run("call UIGame.OnClickPokerNews");
        Game.WaitFor(() => NewsRow("Player" + idb + " LockJob") != "");
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Game.Show(), "Player" + idb + " LockJob"));
        Game.Run("call UIPokerNews.OnClickAgree " + NewsRow("Player" + ida + " LockJob"), "wait 0.2");
        Game.Run("call UIPokerNews.OnClickRefuse " + NewsRow("Player" + idb + " LockJob"), "wait 0.2");
        // the rows turn into notes of the answers; each asker is told, and the one let in enters
        string news = Game.Show();
        Assert.Matches("Player" + ida + @"\[-\][^\n]*" + StringUtility.Localize(20000194, "已同意"), news);
        Assert.Matches("Player" + idb + @"\[-\][^\n]*" + StringUtility.Localize(20000091, "已拒绝"), news);
        Assert.Contains("ApplyEnterRoom code=0 room_id=" + RoomMgr.Instance.CurrentRoomid + "\nEnterGame_Res code=0", As(a, enter));
        Assert.Contains("ApplyEnterRoom code=202024", As(b));
        Game.WaitFor(() => RoomMgr.Instance.GetRoleInfoByRoleID(int.Parse(ida)) != null);
        Game.Run("call UIPokerNews.OnClickClose");
        Leave();
    }

    [Fact]
    public void OwnerGivesOneSeatedPlayerAHigherCapAndRefusesAnother()
    {
        // a room whose total buy-in cap is one minimum buy-in (200)
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickCreateGame", "wait 0.5", "set UIFastPoker.ipRoomName CapJob", "set UIFastPoker.sdBet 0", "call UIFastPoker.OnBetValueChange",
            "set UIFastPoker.sdMaxBuy 0", "call UIFastPoker.OnMaxBuyChange", "call UIFastPoker.OnClikStartGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.CurrentRoomid != -1);
        int room = RoomMgr.Instance.CurrentRoomid;
        string a = "13700001703", b = "13700001704", enter = "EnterGame_Req invitation=" + RoomMgr.Instance.CurrentShowRoomId;
        string ida = System.Text.RegularExpressions.Regex.Match(As(a, enter), @"role (\d+)").Groups[1].Value;
        string idb = System.Text.RegularExpressions.Regex.Match(As(b, enter), @"role (\d+)").Groups[1].Value;
        Assert.Contains("ApplyMaxBuy_Res code=202022 newMax=600", As(a, "ApplyMaxBuy_Req newMax=600 room=" + room));
        Assert.Contains("ApplyMaxBuy_Res code=202022 newMax=1000", As(b, "ApplyMaxBuy_Req newMax=1000 room=" + room));
        // one who is not in the room is told so
        Assert.Contains("ApplyMaxBuy_Res code=202001", As("13700001705", "ApplyMaxBuy_Req newMax=600 room=" + room));
        Game.Run("call UIGame.OnClickPokerNews");
        Game.WaitFor(() => NewsRow("Player" + idb + " CapJob 1,000") != "");
        // another cap for the first: three steps of the minimum buy-in (100) above the 200 it has
        Game.Run("call UIPokerNews.OnClickNewMax " + NewsRow("Player" + ida + " CapJob 600"), "set UIMessageSlider.sdValue 0.3",
            "call UIMessageSlider.OnSliderChange", "call UIMessageSlider.OnClickOk", "wait 0.2");
        Game.Run("call UIPokerNews.OnClickRefuse " + NewsRow("Player" + idb + " CapJob 1,000"), "wait 0.2");
        Assert.Contains(StringUtility.Localize(20000090, "已修改") + " 500", Game.Show());
        Assert.Contains("ApplyMaxBuy_Res code=0 newMax=500 room_name=CapJob", As(a));
        Assert.Contains("ApplyMaxBuy_Res code=202026 newMax=200", As(b));
        Game.Run("call UIPokerNews.OnClickClose");
        Leave();
    }

    /// <summary>
    /// From the lobby: a two-seat 1/2 room with insurance; I buy in 2,000 at the first seat, the user 400 at the other, and
    /// I start with a pair of aces against his deuce and trey. Returns the room id.
    /// </summary>
    static int HeadsUp(string name, string user)
    {
        Game.EnsureLobby();
        Game.Operator("gold " + AvatarUtility.GetPlayerID() + " 100000");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 100000);
        Game.Run("call UILobby.OnClickCreateGame", "wait 0.5", "set UIFastPoker.ipRoomName " + name, "set UIFastPoker.sdBet 0",
            "call UIFastPoker.OnBetValueChange", "set UIFastPoker.sdNumOfPeople 0", "call UIFastPoker.OnRoomNumChange",
            "set UIFastPoker.tgInsurance true", "call UIFastPoker.OnClikStartGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.CurrentRoomid != -1);
        int room = RoomMgr.Instance.CurrentRoomid;
        Game.Run("call UIGame/PlayerInfo01.OnClickPlayer", "set UIGame.sdBuyBlind 1", "call UIGame.OnBuyBetChange", "call UIGame.OnClickSureBuyBlind");
        Game.WaitFor(() => RoomMgr.Instance.PlayerMainIsSitDown() != -1);
        string other = As(user, "EnterGame_Req invitation=" + RoomMgr.Instance.CurrentShowRoomId).Split('\n')[0].Substring(5);
        int free = RoomMgr.Instance.GetRoomInfoByRoomID().pos.Find(p => p.roleid_cur == 0).posid;
        As(user, "BuyJettons_Req num=400 position=" + free + " room=" + room);
        // the first hand: my aces against his deuce and trey, so that I am most likely ahead when he is all in
        Game.Operator("deal " + AvatarUtility.GetPlayerID() + " 140 141");
        Game.Operator("deal " + other + " 20 31");
        Game.Run("call UIGame.OnClickStartGame");
        return room;
    }

    /// <summary>
    /// Hands played (the user all in, I call; each buys in again when short) until insurance on two outs or more is offered
    /// to me as the player ahead; the user gives up the offers made to it.
    /// </summary>
    static void UntilIAmAhead(string user, int room)
    {
        UIGame game = Game.Form<UIGame>();
        Game.WaitFor(() =>
        {
            UIInsurance ins = Game.Form<UIInsurance>();
            if (ins != null && !game.mInsuranceStatus.gameObject.activeSelf && int.Parse(ins.lbOuts.text) > 1) return true;
            if (ins != null && game.mInsuranceStatus.gameObject.activeSelf) As(user, "InsuranceConfirm_Req buy_num=0 room=" + room);
            else if (RoomMgr.Instance.mMainRoleInfoInRoom.jetton < 1000)
            {
                // short after a hand lost: 2,000 more from the table menu
                Game.Run("call UIGame.MeuaItemOpertion BUYBET", "set UIGame.sdBuyBlind 1", "call UIGame.OnBuyBetChange", "call UIGame.OnClickSureBuyBlind");
                Game.WaitFor(() => RoomMgr.Instance.mMainRoleInfoInRoom.jetton >= 1000);
            }
            else if (RoomMgr.Instance.isMainRoleOper()) Game.Run("call UIGame/mPlayeRiseInfoV.OnClickBtnCheckOrCheck");
            else if (As(user, "OperGame_Req type=ALL_IN room=" + room).Contains("OperGame_Res code=202005"))
            {
                GameProtocol.PosInfo seat = RoomMgr.Instance.GetRoomInfoByRoomID().pos.Find(p => p.roleid_cur != 0 && p.roleid_cur != AvatarUtility.GetPlayerID());
                if (seat != null && RoomMgr.Instance.GetRoleInfoByRoleID(seat.roleid_cur).jetton == 0) As(user, "BuyJettons_Req num=400 position=" + seat.posid + " room=" + room);
            }
            Game.Run("wait 0.3");
            return false;
        }, 300f);
        As(user);
    }

    [Fact]
    public void InsuranceBoughtOnTheOutsChosenIsPricedByTheOddsAndSettledByTheNextCard()
    {
        string user = "13700001706";
        int room = HeadsUp("InsureJob", user);
        UntilIAmAhead(user, room);
        UIInsurance ins = Game.Form<UIInsurance>();
        UIGame game = Game.Form<UIGame>();
        int outs = int.Parse(ins.lbOuts.text) - 1;
        int board = RoomMgr.Instance.GetRoomInfoByRoomID().potinfo.card.Count;
        // one out taken off: every window shows one fewer, and the other player is told which are left
        Game.Run("call UIInsurance.OnClickOut 0");
        Game.WaitFor(() => ins.lbOuts.text == outs.ToString());
        string left = System.Text.RegularExpressions.Regex.Match(As(user), @"InsuranceChangeOuts lst_outs=\[([\d,]+)\]").Groups[1].Value;
        Assert.Equal(outs, left.Split(',').Length);
        // more than pays the pot on them is refused; 10 is taken
        Game.Run("set UIInsurance.ipBuyValue 100000", "call UIInsurance.OnBuyValueChange");
        Game.WaitFor(() => Hud() == ConfResCode.Instance.GetDisByID(202031).m_Msg);
        Game.Run("set UIInsurance.ipBuyValue 10", "call UIInsurance.OnBuyValueChange");
        Game.WaitFor(() => ins.lbBuyValue.text == "10");
        // bought: it pays 10 times cfg_odds for that many outs, shown to me and told to the other player
        int pay = (int)(10 * ConfOdds.Instance.GetOddsByNum(outs, false));
        Game.Run("call UIInsurance.OnClickBuy");
        Game.WaitFor(() => game.mInsuranceStatus.lbInfo.text == outs + " / 10 / " + StringUtility.ToCurrency(pay));
        Assert.Equal(RoomMgr.Instance.GetRoleInfoByRoleID(AvatarUtility.GetPlayerID()).name, game.mInsuranceStatus.lbName.text);
        string told = As(user);
        Assert.Contains("InsuranceConfirm code=0 buy_outs=" + outs + " buy_num=10 payment_num=" + pay, told);
        // the next card settles it: the payment if it is one of the outs insured, else nothing
        Game.WaitFor(() => RoomMgr.Instance.GetRoomInfoByRoomID().potinfo.card.Count > board);
        int card = RoomMgr.Instance.GetRoomInfoByRoomID().potinfo.card[board];
        int result = System.Array.IndexOf(left.Split(','), card.ToString()) >= 0 ? pay : 0;
        Game.WaitFor(() => game.mInsuranceStatus.lbInfo.text == StringUtility.ToCurrency(result));
        Assert.Matches("InsuranceSettle code=0 player_id=" + AvatarUtility.GetPlayerID() + (result > 0 ? " result=" + result : " time="), told + As(user));
        Leave();
    }

    [Fact]
    public void TheCardISqueezeMovesUnderMyFingerForTheOtherPlayerAndIsDealtWhenShown()
    {
        string user = "13700001707";
        int room = HeadsUp("RubJob", user);
        UntilIAmAhead(user, room);
        UIInsurance ins = Game.Form<UIInsurance>();
        Assert.True(ins.goRubPoker.activeSelf);
        int board = RoomMgr.Instance.GetRoomInfoByRoomID().potinfo.card.Count;
        // I choose to squeeze the next card, then give the insurance up: the card comes under its cover
        Game.Run("call UIInsurance.OnClickRubPoker");
        Assert.False(ins.goRubPoker.activeSelf);
        Game.Run("wait 0.3", "call UIInsurance.OnClickGiveUp");
        Game.WaitFor(() => Game.Form<RubPokerItem>() != null);
        Assert.Contains("lbName: " + StringUtility.Localize(20000144, "我~~~"), Game.Show());
        string begin = System.Text.RegularExpressions.Regex.Match(As(user), @"RubBegin code=0 rub_card=(\d+) rub_role_id=" + AvatarUtility.GetPlayerID()).Groups[1].Value;
        // dragged: the other player's cover follows; it cannot show my card for me
        Game.Run("call RubPokerItem.OnDragBG 0 40");
        Assert.Contains("RubChangeCardPos y=40", As(user));
        Assert.Contains("RubShowCard_Res code=202005", As(user, "RubShowCard_Req room=" + room));
        // shown: the squeeze closes and that card is dealt to the board
        Game.Run("call RubPokerItem.OnClickShowCard");
        Game.WaitFor(() => Game.Form<RubPokerItem>() == null && RoomMgr.Instance.GetRoomInfoByRoomID().potinfo.card.Count > board);
        Assert.Equal(begin, RoomMgr.Instance.GetRoomInfoByRoomID().potinfo.card[board].ToString());
        Assert.Matches("Deal type=(TURN|RIVER) card=\\[" + begin + "\\]", As(user));
        Leave();
    }
}
