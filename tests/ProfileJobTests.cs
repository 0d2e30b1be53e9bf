using System;
using System.IO;
using System.Net.Http;
using Xunit;

/// <summary>Me jobs (M02-M05, M15, M16, M18) through the player's loop against the server stand-in.</summary>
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

    // M02: a new city and introduction are saved on the server; the form then hands back to the lobby.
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

    // M02's checks: an introduction over 60 bytes is refused on the screen and nothing is sent.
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

    // M03: the picked picture is uploaded, becomes the role's icon and the web side serves it; a later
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

    // M04: a rename costs the configured 20 diamonds; without them the screen refuses it.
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

    // M05: a system notice pushed by the server is listed in the message centre.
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

    // M18: a code the server issued gives its gold once; an empty, an unknown or a used code gives nothing.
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

    // M15, M16: a remarked player's analysis opens from the remark list; peeping at a hidden section
    // charges its 100 gold and shows it, and is refused without the gold (a member card above 201 shows
    // them free, so the test starts with the plain 201).
    [Fact]
    public void AnalysisOfAPlayerOpensAndPeepingChargesGold()
    {
        int me = Me();
        Game.Operator("vip " + me + " 201 0");
        Game.WaitFor(() => AvatarUtility.GetPlayerVip() == 201);
        FriendsJobTests.OwnTable();
        FriendsJobTests.Tap(2);
        FriendsJobTests.Remark("Analysed", "");
        FriendsJobTests.LeaveTable();
        Game.Run("call UILobby.OnClickFriend", "call UILobby/uiFrends/UIRemarks.UpdateRemarksNum", "call \"UILobby/uiFrends/=备注：Analysed.btnSee\"");
        Game.WaitFor(() => Game.Show().Contains("ul_MemberID"));
        Game.Run("call UIMember_info.btnAnalysis");
        Game.WaitFor(() => Game.Show().Contains("lbCareer"));
        Assert.DoesNotContain("lb3Bet", Game.Show());
        Game.Operator("gold " + me + " 150");
        Game.Run("call UIAnalysis.OnClickPeepHdGame");
        Game.WaitFor(() => Game.Show().Contains("lb3Bet"));
        Assert.Contains(" gold 50 ", Role(me));

        Game.Run("call UIAnalysis.OnClickPeepSngGame", "wait 1");
        Assert.Contains("lbWG_sng: -", Game.Show());
        Assert.Contains(" gold 50 ", Role(me));
        Game.Operator("gold " + me + " 10000");
    }
}

/// <summary>History jobs (M06-M14): records built by the server from the games played in this run.</summary>
public class HistoryJobTests
{
    static void History()
    {
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickMePage 2");
    }

    // M06, M08, M10, M11: a hand played at a two-seat table of my own is listed in the 7-day list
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
    // M07, M09, M11-M14: a finished two-player SNG is listed and summed; its sheet shows the places,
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
        Game.WaitFor(() => Game.Show().Contains("lbCurrOrTotal: 1/"));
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
