using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Me jobs through the player's loop against the server stand-in.</summary>
public class ProfileJobTests
{
    static int Me()
    {
        Game.EnsureLobby();
        return AvatarUtility.GetPlayerID();
    }

    // The lobby's Me tab, on one page of the Me form.
    static void MePage(UIMeTypeEnum page)
    {
        Game.Run("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickMePage " + (int)page);
    }

    static string Role(int id)
    {
        return Game.Operator("role " + id);
    }

    // a new city and introduction are saved on the server; the form then hands back to the lobby.
    [Fact]
    public void EditProfileSavesCityAndIntroduction()
    {
        int me = Me();
        MePage(UIMeTypeEnum.Info);
        Assert.Contains("lbTitle: 个人资料", Game.Show());
        Game.Run("call UIMe_Info.btnCity", "call \"UICity/=China mainland.OnClick\"", "call UICity/=Shanghai.OnClick",
            "set UIMe_Info.uiIntroduce \"likes poker\"", "call UIMe_Info.OnClickSave");
        Game.WaitFor(() => Role(me).Contains("desc likes poker"));
        Assert.Contains(" city " + ConfCity.Instance.GetCityIDByName("Shanghai") + " ", Role(me));
        MePage(UIMeTypeEnum.Info);
        Assert.Contains("uiArea: Shanghai", Game.Show());
    }

    // an introduction over 60 bytes is refused on the screen and nothing is sent.
    [Fact]
    public void TooLongIntroductionIsRefusedBeforeSending()
    {
        int me = Me();
        string before = Role(me);
        MePage(UIMeTypeEnum.Info);
        Game.Run("set UIMe_Info.uiIntroduce " + new string('x', 61), "call UIMe_Info.OnClickSave", "wait 1");
        Assert.Contains("lbContent: 名字超长", Game.Show());
        Assert.Equal(before, Role(me));
    }

    // the picked picture is uploaded, becomes the role's icon and the web side serves it; a later
    // save without a new picture keeps that icon.
    [Fact]
    public void ChangedPhotoBecomesTheServedIcon()
    {
        int me = Me();
        string file = Path.Combine(Path.GetTempPath(), "poker-face-" + Guid.NewGuid().ToString("N") + ".png");
        byte[] png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC");
        File.WriteAllBytes(file, png);
        Environment.SetEnvironmentVariable("POKER_PICTURE", file);
        try
        {
            MePage(UIMeTypeEnum.Info);
            Game.Run("call UIMe_Info.OnClickBtnChangePhoto", "call UIMe_Info.OnClickSave");
            Game.WaitFor(() => AvatarUtility.GetPlayBaseInfo().icon != 0);
        }
        finally
        {
            Environment.SetEnvironmentVariable("POKER_PICTURE", null);
        }
        int icon = AvatarUtility.GetPlayBaseInfo().icon;
        Game.WaitFor(() => Role(me).Contains(" icon " + icon + " "));
        using (HttpClient http = new HttpClient())
        {
            string url = "http://127.0.0.1:" + Environment.GetEnvironmentVariable("POKER_WEB_PORT") + "/portrait/role/role_" + icon + ".png";
            Assert.Equal(png, http.GetByteArrayAsync(url).Result);
        }
        MePage(UIMeTypeEnum.Info);
        Game.Run("set UIMe_Info.uiIntroduce again", "call UIMe_Info.OnClickSave");
        Game.WaitFor(() => Role(me).Contains("desc again"));
        Assert.Contains(" icon " + icon + " ", Role(me));
    }

    // a rename costs the configured 20 diamonds; without them the screen refuses it.
    [Fact]
    public void RenameChargesDiamondsAndIsRefusedWithoutThem()
    {
        int me = Me();
        Game.Operator("diamond " + me + " 20");
        Game.WaitFor(() => AvatarUtility.GetPlayerJewel() == 20);
        MePage(UIMeTypeEnum.Info);
        Game.Run("call UIMe_Info.OpenReviseName", "set UIMe_Info.in_ReviseName Renamed", "call UIMe_Info.OnReviseName");
        Game.WaitFor(() => Game.Show().Contains("[UIMessageBox]"));
        Game.Run("call UIMessageBox.OnClickOk");
        Assert.Contains("role " + me + " Renamed city", Role(me));
        Assert.Contains(" diamond 0", Role(me));
        Assert.Contains("uiName: Renamed", Game.Show());

        Game.Run("call UIMe_Info.OpenReviseName", "set UIMe_Info.in_ReviseName Tester", "call UIMe_Info.OnReviseName");
        Assert.Contains("lbContent: 钻石不足", Game.Show());
        Assert.Contains("role " + me + " Renamed city", Role(me));

        Game.Operator("diamond " + me + " 20");
        Game.WaitFor(() => AvatarUtility.GetPlayerJewel() == 20);
        Game.Run("call UIMessageBox.OnClickOk", "call UIMe_Info.OnReviseName");
        Game.WaitFor(() => Role(me).Contains("role " + me + " Tester city") && Game.Show().Contains("[UIMessageBox]"));
        Game.Run("call UIMessageBox.OnClickOk");
        Assert.Equal("Tester", AvatarUtility.GetPlayBaseInfo().name);
        Game.Operator("diamond " + me + " 100");
    }

    // a system notice pushed by the server is listed in the message centre.
    [Fact]
    public void SystemNoticeShowsInTheMessageCentre()
    {
        Me();
        int before = MeManager.Instance.GetMineMsgLists().Count;
        Game.Operator("sys Table night at eight");
        Game.WaitFor(() => MeManager.Instance.GetMineMsgLists().Count > before);
        MePage(UIMeTypeEnum.News);
        Game.Run("wait 0.5");
        Assert.Contains("lb_NewsContent: Table night at eight", Game.Show());
    }

    // a code the server issued gives its gold once; an empty, an unknown or a used code gives nothing.
    [Fact]
    public void GiftCodeWorksOnce()
    {
        int me = Me();
        Game.Operator("giftcode GIFT500 500");
        int gold = AvatarUtility.GetPlayerGold();
        MePage(UIMeTypeEnum.Activity);
        Game.Run("call UIMe/uiActivity/UIMe_Activity.btnExchange", "call UIMe/uiExchange/UIMe_Exchange.OnClickSubExchange");
        Assert.Contains("lbContent: 请输入礼包码", Game.Show());

        Game.Run("call UIMessageBox.OnClickOk", "set UIMe/uiExchange/UIMe_Exchange.lb_SeriesNum WRONG1",
            "call UIMe/uiExchange/UIMe_Exchange.OnClickSubExchange", "wait 1");
        Assert.Equal(gold, AvatarUtility.GetPlayerGold());

        Game.Run("set UIMe/uiExchange/UIMe_Exchange.lb_SeriesNum GIFT500", "call UIMe/uiExchange/UIMe_Exchange.OnClickSubExchange");
        Game.WaitFor(() => Game.Show().Contains("+500"));
        Assert.Equal(gold + 500, AvatarUtility.GetPlayerGold());
        Assert.Contains(" gold " + (gold + 500), Role(me));

        Game.Run("call UIMessageBox.OnClickOk", "set UIMe/uiExchange/UIMe_Exchange.lb_SeriesNum GIFT500",
            "call UIMe/uiExchange/UIMe_Exchange.OnClickSubExchange", "wait 1");
        Assert.Equal(gold + 500, AvatarUtility.GetPlayerGold());
    }

    // ---------------- what another player and I played ----------------

    const string Mate = "13700000921";
    static int s_Mate, s_Code, s_Club, s_SngHands, s_SngPlace, s_SngBonus;

    static string AsMate(string request) { return Game.Operator("as " + Mate + " " + request); }

    /// <summary>
    /// Played once, from the lobby: at a two-seat 1/2 table of my club the other player (a user on the server's
    /// as line, remarked "Mate") buys 400 at the first hand's dealer seat, and two hands go:
    /// 1. he calls, I raise 4, he calls; on the flop I bet 6 and he folds (he -6);
    /// 2. I raise 3, he re-raises 10, I fold (he +4);
    /// 3. he folds his small blind (he -1); 4. I fold mine (he +1, won with no chips put in).
    /// Then an SNG of us two, he signed up first (the first hand's dealer, first to act): whoever acts first goes
    /// all in and the other calls, till it ends.
    /// </summary>
    static void Played()
    {
        if (s_Mate != 0) return;
        int me = Me();
        s_Club = ClubJobTests.CreateMyClub("StatsClub");
        Game.Operator("gold " + me + " 100000");
        Game.Run("call UILobby.OnClickClub", "call UILobby/=StatsClub.BtnGoClubGames", "call UIClub/uiGames/UIClub_GameRoom.btnCreateGame",
            "set UIFastPoker.ipRoomName StatsRoom", "set UIFastPoker.sdBet 0", "call UIFastPoker.OnBetValueChange",
            "set UIFastPoker.sdNumOfPeople 0", "call UIFastPoker.OnRoomNumChange", "call UIFastPoker.OnClikStartGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.CurrentRoomid != -1);
        int room = RoomMgr.Instance.CurrentRoomid;
        s_Code = RoomMgr.Instance.GetRoomInfoByRoomID().baseinfo.invitation;
        s_Mate = int.Parse(Regex.Match(AsMate("EnterGame_Req invitation=" + s_Code), @"role (\d+)").Groups[1].Value);
        AsMate("BuyJettons_Req num=400 position=0 room=" + room);
        Game.WaitFor(() => RoomMgr.Instance.GetRoleInfoByRoleID(s_Mate) != null && RoomMgr.Instance.GetRoleInfoByRoleID(s_Mate).position == 0);
        MateCard();
        FriendsJobTests.Remark("Mate", "");
        Game.Run("call OtherRoleInfo.OnClose", "call UIGame/PlayerInfo02.OnClickPlayer", "call UIGame.OnClickSureBuyBlind");
        Game.WaitFor(() => RoomMgr.Instance.PlayerMainIsSitDown() == 1);
        Game.Run("call UIGame.OnClickStartGame");
        MateActs("OperGame_Req type=CALL", room);
        IAct("RAISE 4");
        MateActs("OperGame_Req type=CALL", room);
        IAct("RAISE 6");
        MateActs("OperGame_Req type=FOLD", room);
        IAct("RAISE 3");
        MateActs("OperGame_Req type=RAISE num=10", room);
        IAct("FOLD 0");
        MateActs("OperGame_Req type=FOLD", room);
        IAct("FOLD 0");
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.WaitFor(() => RoomMgr.Instance.CurrentRoomid == -1);

        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickCreateGame", "call UIFastPoker.OnChooseSNGGame", "set UIFastPoker.ipRoomName StatsSng",
            "set UIFastPoker/goSNG.ipStartNumber 2", "call UIFastPoker/goSNG.OnIPTableNumberChange", "call UIFastPoker/goSNG.OnClickCreateSNGGame");
        Game.WaitFor(() => Game.Form<UISNGWait>() != null);
        int game = GameMgr.Instance.GetCurGameIDX;
        AsMate("ApplyJoinGame_Req room=" + game);
        Game.Run("call UISNGWait.OnClickEnter", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Form<UIGame>() != null);
        Func<bool> over = () => SngJobTests.ServerLine("StatsSng").Contains("GSM_FINISH");
        // whose turn it is as my table shows it
        Func<int, bool> turn = id => GameMgr.Instance.GerPosInfoByPlayerID(id) != null && GameMgr.Instance.iCurrOperPosIDX == GameMgr.Instance.GerPosInfoByPlayerID(id).pos_id;
        for (int i = 0; i < 300 && !over(); i++)
        {
            // one move of his a hand
            if (turn(s_Mate) && !AsMate("OperateMatch_Req type=ALL_IN room=" + game).Contains("OperateMatch_Res code=202005")) s_SngHands++;
            if (turn(me)) Game.Run("call UIGame.SendMessage ALL_IN 100000");
            Game.Run("wait 0.3");
        }
        Match m = Regex.Match(SngJobTests.ServerLine("StatsSng"), s_Mate + @":\w+#(\d+)\+(\d+)");
        s_SngPlace = int.Parse(m.Groups[1].Value);
        s_SngBonus = int.Parse(m.Groups[2].Value);
        Game.Run("wait 3", "call UIGame.MeuaItemOpertion EXITGAME");
        // a plain member again: the analysis hides its details until paid for
        Game.Operator("vip " + me + " 201 0");
        Game.WaitFor(() => AvatarUtility.GetPlayerVip() == 201);
    }

    static void MateCard()
    {
        Game.Run("call UIGame.ShowOtherRoleInfo " + s_Mate);
        Game.WaitFor(() => Game.Form<OtherRoleInfo>() != null && Game.Show().Contains("lbPlayerID: ID:" + s_Mate));
    }

    /// <summary>The other player's move, sent till the server takes it (his turn; else it answers 202005).</summary>
    static void MateActs(string request, int room)
    {
        bool taken = false;
        Game.WaitFor(() => taken || (taken = !AsMate(request + " room=" + room).Contains("OperGame_Res code=202005")), 20);
    }

    static void IAct(string move)
    {
        Game.WaitFor(() => RoomMgr.Instance.isMainRoleOper(), 20);
        Game.Run("call UIGame.SendMessage " + move, "wait 0.3");
    }

    /// <summary>The other player's data analysis, from my remark on him.</summary>
    static void MateAnalysis()
    {
        Played();
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickFriend", "call UILobby/uiFrends/UIRemarks.UpdateRemarksNum", "call \"UILobby/uiFrends/=备注：Mate.btnSee\"");
        Game.WaitFor(() => Game.Show().Contains("ul_MemberID"));
        // (the card slides in; nothing opens over a form on the move)
        Game.Run("wait 0.5", "call UIMember_info.btnAnalysis");
        Game.WaitFor(() => Game.Show().Contains("lbTH: 4\n") && Game.Show().Contains("lbVPIP: 50%"));
    }

    /// <summary>Closes the analysis and then the card with its back button (the card stops listening then).</summary>
    static void CloseAnalysis()
    {
        Game.Run("call UIAnalysis.OnClose", "wait 0.5", "call UIMember_info.btnBack", "wait 0.5");
        Game.EnsureLobby();
    }

    // his analysis counts what he played: one cash game of four hands, chips put in two and one of those won
    // (the win rate is over those two); the SNG of its hands, all of them played.
    [Fact]
    public void AnalysisCountsThePlayersGamesAndHands()
    {
        MateAnalysis();
        string show = Game.Show();
        Assert.Contains("lbTG: 1\n", show);
        Assert.Contains("lbWR: 50%", show);
        Assert.Contains("lbTG_sng: 1\n", show);
        Assert.Contains("lbTH_sng: " + s_SngHands + "\n", show);
        Assert.Contains("lbVPIP_sng: 100%", show);
        Assert.Contains("lbWR_sng: " + (s_SngPlace == 1 ? 100 / s_SngHands : 0) + "%", show);
        Assert.Contains("lbTB: -", show);
        CloseAnalysis();
    }

    // a peep charges the 100 gold of cfg_fee row 2 and shows the hidden figures: buy-in 400, -6, +4, -1, +1,
    // one raise in four hands, a re-raise of one raise met, two calls; without the gold it is refused.
    [Fact]
    public void PeepingChargesGoldAndShowsTheHiddenFigures()
    {
        int me = Me();
        MateAnalysis();
        Game.Operator("gold " + me + " 150");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 150);
        Game.Run("call UIAnalysis.OnClickPeepHdGame");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 50 && Game.Show().Contains("lbTB: 400\n"));
        string show = Game.Show();
        foreach (string figure in new[] { "lbWG: 0", "lbAB: 400", "lbTR: -2", "lbAR: -2", "lbPFR: 25%", "lbAF: 0.5", "lb3Bet: 50%", "lbCBet: -" })
            Assert.Contains(figure + "\n", show);

        Game.Run("call UIAnalysis.OnClickPeepSngGame", "wait 1");
        Assert.Contains("lbWG_sng: -", Game.Show());
        Assert.Equal(50, AvatarUtility.GetPlayerGold());
        Game.Operator("gold " + me + " 10000");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 10000);
        Game.Run("call UIAnalysis.OnClickPeepSngGame");
        Game.WaitFor(() => Game.Show().Contains("lbWG_sng: 1000\n"));
        show = Game.Show();
        Assert.Contains("lbR100_sng: " + (s_SngPlace == 1 ? "1/0/0" : "0/1/0") + "\n", show);
        Assert.Contains("lbAB_sng: " + (s_SngBonus > 1000 ? "+" : "") + (s_SngBonus - 1000) + "\n", show);
        Assert.Contains("lbAR_sng: 1\n", show);
        Assert.Contains("lbPFR_sng: " + (s_SngHands + 1) / 2 * 100 / s_SngHands + "%\n", show);
        CloseAnalysis();
    }

    /// <summary>From the lobby, into the cash room where he still sits, by its code.</summary>
    static void AtMateTable()
    {
        Played();
        Game.EnsureLobby();
        Game.Run("set UILobby.ipInvitation " + s_Code, "call UILobby.OnClickJoinGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.GetRoleInfoByRoleID(s_Mate) != null);
    }

    static void LeaveTable()
    {
        Game.Run("call OtherRoleInfo.OnClose", "call UIGame.MeuaItemOpertion EXITGAME");
        Game.WaitFor(() => RoomMgr.Instance.CurrentRoomid == -1);
        Game.EnsureLobby();
    }

    // at his table his card hides the details from a plain member; a peep charges 100 gold and shows his.
    [Fact]
    public void PeepAtTheTableShowsThePlayersFigures()
    {
        Me();
        AtMateTable();
        MateCard();
        Assert.Contains("lbTB: -", Game.Show());
        int gold = AvatarUtility.GetPlayerGold();
        Game.Run("call OtherRoleInfo.OnClickPeepBtn");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == gold - 100 && Game.Show().Contains("lbTB: 400\n"));
        string show = Game.Show();
        foreach (string figure in new[] { "lbTH: 4", "lbVPIP: 50%", "lbWR: 50%", "lbWG: 0", "lbTR: -2", "lbPFR: 25", "lbAF: 0.5", "lb3Bet: 50", "lbCBet: -" })
            Assert.Contains(figure + "\n", show);
        LeaveTable();
    }

    /// <summary>What my records page (opened from my own page, or my club's admin page) loaded.</summary>
    static string RecordsPage(params string[] open)
    {
        Game.Run(open);
        Func<string> page = () => Game.Form<UIPokerRecord>() == null ? null : Game.Form<UIPokerRecord>().recordItem.GetComponent<UniWebView>().content;
        Game.WaitFor(() => page() != null);
        string loaded = page();
        Game.Run("call UIPokerRecord.OnClickBackBtn");
        return loaded;
    }

    // my records page lists the hands I played with their results; my club's page only those of its games.
    [Fact]
    public void RecordsPagesListTheHandsPlayed()
    {
        Played();
        Game.EnsureLobby();
        string mine = RecordsPage("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickPokerRecord");
        Assert.Matches(@"StatsRoom #1 [-\d: ]+ \+6<", mine);
        Assert.Matches(@"StatsRoom #2 [-\d: ]+ -4<", mine);
        Assert.Contains("StatsSng #1 ", mine);
        ClubJobTests.OpenAdmin("StatsClub");
        string club = RecordsPage("call UIClub/uiClub_Admin/UIClub_Admin.btnPokerRecord");
        Assert.Matches(@"StatsRoom #2 [-\d: ]+ -4<", club);
        Assert.DoesNotContain("StatsSng", club);
        ClubJobTests.Leave(s_Club);
    }

    // a hand of the finished SNG, bookmarked from its replay, is marked so on my records page.
    [Fact]
    public void SngHandBookmarkedFromTheReplayIsListed()
    {
        Played();
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickMePage 2", "set UIMe_History.sdGameType 0.5", "call UIMe_History.OnEndGameTypeChoose");
        Game.WaitFor(() => Game.Show().Contains("lbRoomName: StatsSng"));
        Game.Run("call UIMe_History/=StatsSng.OnBtnReqDetail");
        Game.WaitFor(() => Game.Show().Contains("lbGameName: 赛事名: StatsSng"));
        Game.Run("call UISNGStatistics.OnClickHandDetail");
        Game.WaitFor(() => Game.Show().Contains("lbCurrOrTotal: 1/"));
        Game.Run("call UIReviewDetail.OnClickTgCollect");
        Game.WaitFor(() => UnityEngine.GameObject.Find("HUDInfo") != null && UnityEngine.GameObject.Find("HUDInfo").GetComponent<UILabel>().text == "收藏成功");
        Game.Run("call UIReviewDetail.OnClose");
        Game.EnsureLobby();
        Assert.Matches(@"StatsSng #1 [-\d: ]+ [-+]\d+ bookmarked<", RecordsPage("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickPokerRecord"));
    }

    // he uploads a picture and sets it; opening his card at his table downloads it into the portrait cache, which
    // tells its listeners on the thread that runs the frames (the engine's own), not on the download's.
    [Fact]
    public void PlayersCardDownloadsTheirUploadedPicture()
    {
        Played();
        string res = AsMate("UploadingIcon_Req key=1 icon=" + Convert.ToBase64String(new byte[] { 4, 5, 6 }));
        int icon = int.Parse(Regex.Match(res, @"icon_id=(\d+)").Groups[1].Value);
        AsMate("SetRoleInfo_Req name=Mate icon=" + icon);
        string path = PortraitManager.Instance.GetPortraitFullPath(PortraitType.Player, icon);
        Assert.False(File.Exists(path));
        PortraitNotice notice = new PortraitNotice();
        PortraitManager.Instance.AddListener(notice);
        AtMateTable();
        MateCard();
        Game.WaitFor(() => File.Exists(path) && File.ReadAllBytes(path).Length == 3 && notice.iThread != 0);
        PortraitManager.Instance.RemoveListener(notice);
        Assert.Equal(new byte[] { 4, 5, 6 }, File.ReadAllBytes(path));
        Assert.Equal(Environment.CurrentManagedThreadId, notice.iThread);
        LeaveTable();
    }

    class PortraitNotice : PortraitManager.Listener
    {
        public int iThread;

        public void OnChangedPortrait(PortraitType Type, int ResourceId)
        {
            iThread = Environment.CurrentManagedThreadId;
        }
    }
}

/// <summary>History jobs: records built by the server from the games played in this run.</summary>
public class HistoryJobTests
{
    static void History()
    {
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickMePage 2");
    }

    // a hand played at a two-seat table of my own is listed in the 7-day list
    // (kept by the "I created" filter), summed in the month, and its row opens the result sheet.
    [Fact]
    public void PlayedCashHandIsListedSummedAndOpensItsSheet()
    {
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickCreateGame", "set UIFastPoker.ipRoomName HistCash", "set UIFastPoker.sdBet 0",
            "call UIFastPoker.OnBetValueChange", "set UIFastPoker.sdNumOfPeople 0", "call UIFastPoker.OnRoomNumChange",
            "call UIFastPoker.OnClikStartGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.CurrentRoomid != -1);
        Game.Run("call UIGame/PlayerInfo01.OnClickPlayer", "call UIGame.OnClickSureBuyBlind");
        Game.WaitFor(() => RoomMgr.Instance.PlayerMainIsSitDown() != -1);
        // sitting out checks or folds at once, so the hand ends without more of my moves
        Game.Run("call UIGame.OnClickStartGame");
        Game.WaitFor(() => RoomMgr.Instance.isMainRoleOper(), 20f);
        Game.Run("call UIGame.MeuaItemOpertion BWLZ", "wait 8", "call UIGame.MeuaItemOpertion EXITGAME");
        Game.WaitFor(() => RoomMgr.Instance.CurrentRoomid == -1);

        History();
        Game.Run("set UIMe_History.sdGameType 0", "call UIMe_History.OnEndGameTypeChoose");
        Game.WaitFor(() => Game.Show().Contains("lbRoomName: HistCash"));
        Assert.Contains("lbHandsNum: 1手", Game.Show());
        Game.Run("call UIMe_History.LookMeCreateGames");
        Assert.Contains("lbRoomName: HistCash", Game.Show());
        Game.Run("call UIMe_History.LookAllGames", "call UIMe_History/=HistCash.OnBtnReqDetail");
        Game.WaitFor(() => Game.Form<UIStatistics>() != null);

        History();
        Game.Run("call UIMe_History.btnOldMonthHistory");
        Game.WaitFor(() => Game.Show().Contains("ul_TexasOrOmh: Texas"));
        Assert.Contains("ul_Month: " + System.DateTime.UtcNow.Month, Game.Show());
    }
    // a finished two-player SNG is listed and summed; its sheet shows the places,
    // opens the winner's analysis, the hand replay saved while playing, the share window, and its
    // settings that reopen the create screen filled in.
    [Fact]
    public void FinishedSngIsListedAndItsSheetOpensReplayAnalysisAndSettings()
    {
        Game.EnsureLobby();
        int me = AvatarUtility.GetPlayerID();
        Game.Operator("gold " + me + " 100000");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 100000);
        Game.Run("call UILobby.OnClickCreateGame", "call UIFastPoker.OnChooseSNGGame", "set UIFastPoker.ipRoomName SngHist",
            "set UIFastPoker/goSNG.ipStartNumber 2", "call UIFastPoker/goSNG.OnIPTableNumberChange", "call UIFastPoker/goSNG.OnClickCreateSNGGame");
        Game.WaitFor(() => Game.Form<UISNGWait>() != null);
        Game.Run("call UISNGWait.OnClickEnter", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Show().Contains("lbbtnEnter: 取消报名"));
        Game.Run("call UIMessageBox.OnClickOk");
        Game.Operator("join " + GameMgr.Instance.GetCurGameIDX);
        Game.WaitFor(() => Game.Form<UIGame>() != null);
        // the first hand checked or called to its settle: the stacks still add up to the 8,000 in play, and the
        // winner's label shows what it took from the other
        Func<bool> settled = () => GameMgr.Instance.GetCurTableInfo != null && GameMgr.Instance.GetCurTableInfo.run_value.cur_step == GameProtocol.MatchStep.MSP_SETTLE;
        for (int i = 0; i < 100 && !settled(); i++)
        {
            if (GameMgr.Instance.iCurrOperPosIDX == GameMgr.Instance.GetMainRolePosInfo.pos_id) Game.Run("call UIGame/mPlayeRiseInfoV.OnClickBtnCheckOrCheck");
            Game.Run("wait 0.3");
        }
        Assert.Equal(8000, GameMgr.Instance.GetCurTableInfo.pos_info.Sum(p => p.remaining));
        int won = GameMgr.Instance.GetMainRolePosInfo.remaining - 4000;
        if (won != 0) Game.WaitFor(() => Game.Show().Contains("lbPlayerName: +" + Math.Abs(won) + "\n"));
        Func<bool> over = () => SngJobTests.ServerLine("SngHist").Contains("GSM_FINISH");
        for (int i = 0; i < 40 && !over(); i++) Game.Run("call UIGame.SendMessage ALL_IN 100000", "wait 2");
        Game.WaitFor(over, 30);
        Game.Run("wait 3", "call UIGame.MeuaItemOpertion EXITGAME");

        History();
        Game.Run("set UIMe_History.sdGameType 0.5", "call UIMe_History.OnEndGameTypeChoose");
        Game.WaitFor(() => Game.Show().Contains("lbRoomName: SngHist"));
        Assert.Contains("lbBuyIn: 1000", Game.Show());
        Game.Run("call UIMe_History.btnOldMonthHistory");
        Game.WaitFor(() => Game.Show().Contains("ul_bonusTimes_Games: "));
        Assert.Matches(@"ul_bug_in: [1-9]\d*000\n", Game.Show());

        Game.Run("call UIMe_History.btn7DayHistory", "wait 0.5", "call UIMe_History/=SngHist.OnBtnReqDetail");
        Game.WaitFor(() => Game.Show().Contains("lbGameName: 赛事名: SngHist"));
        Assert.Contains("lbPlayerNum: 2人", Game.Show());
        Game.Run("call UISNGStatistics.OnClickHandDetail");
        Game.WaitFor(() => Game.Show().Contains("lbCurrOrTotal: "));
        // the first hand's replay: my win as the table settled it, the other's loss
        Game.Run("call UIReviewDetail.OnClickBtnBegin", "call UIReviewDetail.OnStepValueChange");
        Game.WaitFor(() => Game.Show().Contains("lbCurrOrTotal: 1/"));
        Assert.Contains("lbWinNum: " + won + "\n", Game.Show());
        Assert.Contains("lbWinNum: " + -won + "\n", Game.Show());
        Game.Run("call UIReviewDetail.OnClose", "call UISNGStatistics.OnClickRank1");
        Game.WaitFor(() => Game.Show().Contains("lbName1st") == false && Game.Show().Contains("lbCreater: "));
        Game.Run("call UIAnalysis.OnClose", "call UISNGStatistics.OnClickShare");
        Game.WaitFor(() => Game.Form<UIShare>() != null);
        Game.Run("call UIShare.OnClickClose", "call UISNGStatistics.OnClickCheckGameDetailSet", "call UISNGStatistics_set.OpenChooseSet",
            "call UISNGStatistics_set/fastItem.BtnClub");
        Game.WaitFor(() => Game.Form<UIFastPoker>() != null);
        Assert.Contains("ipRoomName: SngHist", Game.Show());
        Assert.Contains("ipStartNumber: 2", Game.Show());
        Game.Operator("gold " + me + " 10000");
    }
}
