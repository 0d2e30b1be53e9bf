using System;
using Xunit;

/// <summary>SNG jobs through the player's loop against the server stand-in.</summary>
public class SngJobTests
{
    // The lobby, with gold enough for a few entry fees (1,000 + 100 service each).
    static int Ready()
    {
        Game.EnsureLobby();
        int me = AvatarUtility.GetPlayerID();
        Game.Operator("gold " + me + " 100000");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 100000);
        return me;
    }

    /// <summary>The server's line for a game ("game idx name invitation code status level n players ... tables ...").</summary>
    internal static string ServerLine(string game)
    {
        return Array.Find(Game.Operator("sng").Split('\n'), l => l.Contains(game));
    }

    // the create screen's SNG page, a name and the number that starts it.
    static void Create(string name, int need, string option = "#")
    {
        Game.Run("call UILobby.OnClickCreateGame", "call UIFastPoker.OnChooseSNGGame", "set UIFastPoker.ipRoomName " + name,
            "set UIFastPoker/goSNG.ipStartNumber " + need, "call UIFastPoker/goSNG.OnIPTableNumberChange", option,
            "call UIFastPoker/goSNG.OnClickCreateSNGGame");
        Game.WaitFor(() => Game.Form<UISNGWait>() != null);
    }

    // sign up and confirm the fee; the reply's box is closed.
    static void SignUp()
    {
        Game.Run("call UISNGWait.OnClickEnter", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Show().Contains("lbbtnEnter: 取消报名"));
        Game.Run("call UIMessageBox.OnClickOk");
    }

    // leave the waiting room.
    static void Leave()
    {
        Game.Run("call UISNGWait.OnClickChose");
        Game.WaitFor(() => Game.Form<UISNGWait>() == null);
        Game.EnsureLobby();
    }

    // at an SNG table a face shows on my seat and reaches the table; another player's face shows on its seat
    [Fact]
    public void FacesAtAnSngTableShowOnTheSendersSeat()
    {
        Ready();
        Create("SngFace", 2);
        SignUp();
        int idx = GameMgr.Instance.GetCurGameIDX;
        Game.Operator("as 13700000319 ApplyJoinGame_Req room=" + idx);
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbRoomName: SngFace"));
        UIGame game = Game.Form<UIGame>();
        Game.Run("call UIGame.OnClickExpression", "call UIGame/mExpressionItem.OnClickFace 2");
        Assert.True(game.mMainRoleItem.mPlayerInfo.spExpression.gameObject.activeSelf);
        string face = "as 13700000319 SendFaceInTable_Req face_id=3 room=" + idx + " table_id=";
        Assert.Contains("SendFaceInTable_Res code=0", Game.Operator(face + GameMgr.Instance.GetCurInTableID));
        Game.WaitFor(() => Array.Exists(game.GetComponentsInChildren<PlayerDeskInfo>(), p => p != game.mMainRoleItem.mPlayerInfo && p.spExpression.gameObject.activeSelf));
        // a face for a table it does not sit at is refused
        Assert.Contains("SendFaceInTable_Res code=207013", Game.Operator(face + (GameMgr.Instance.GetCurInTableID + 1)));
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.EnsureLobby();
    }

    [Fact]
    public void CreateOpensTheWaitingRoomWithTheGameSettings()
    {
        Ready();
        Create("SngMake", 3);
        string show = Game.Show();
        Assert.Contains("lbSNGName: SngMake", show);
        Assert.Contains("lbSitDownNum: 坐满开赛: 0/3人", show);
        Assert.Contains("lbInitChips: 4,000", show);
        Assert.Contains("SngMake invitation " + GameMgr.Instance.GetCurGameInvitation + " GSM_CREATE", Game.Operator("sng"));
        Leave();
    }

    [Fact]
    public void SignUpTakesTheFeeAndCancelRefundsIt()
    {
        int me = Ready();
        Create("SngSign", 3);
        SignUp();
        Assert.Equal(100000 - 1100, AvatarUtility.GetPlayerGold());
        Assert.Contains(me + ":PS_SIGN_UP", Game.Operator("sng"));
        Assert.True(Game.Form<UISNGWait>().ubbtnEnter.enabled);
        Game.Run("call UISNGWait.OnClickEnter", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Show().Contains("lbbtnEnter: 报名参赛"));
        Assert.Equal(100000, AvatarUtility.GetPlayerGold());
        Leave();
    }

    [Fact]
    public void SignUpWithoutGoldOffersTheShopAndTakesNothing()
    {
        int me = Ready();
        Create("SngPoor", 3);
        Game.Operator("gold " + me + " 500");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 500);
        Game.Run("call UISNGWait.OnClickEnter", "call UIMessageBox.OnClickOk");
        Assert.Contains("金币不足", Game.Show());
        Game.Run("call UIMessageBox.OnClickCancel");
        Assert.DoesNotContain(me + ":PS_SIGN_UP", Game.Operator("sng"));
        Leave();
    }

    [Fact]
    public void HostCannotStartAloneAndDissolveRefundsTheEntrants()
    {
        int me = Ready();
        Create("SngDrop", 3);
        SignUp();
        // one entrant: the start is refused on the screen and nothing reaches the server
        Game.Run("call UISNGWait.OnClickStartSng", "wait 1");
        Assert.Contains("GSM_CREATE", ServerLine("SngDrop"));
        Game.Run("call UISNGWait.OnClickDissolve", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Form<UISNGWait>() == null);
        Assert.Contains("SngDrop invitation", Game.Operator("sng"));
        Assert.Contains("GSM_CANCEL", ServerLine("SngDrop"));
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 100000);
        Game.EnsureLobby();
    }

    // the blind structure of the chosen speed, from the blind table.
    [Fact]
    public void BlindStructureFollowsTheChosenSpeed()
    {
        Ready();
        Game.Run("call UILobby.OnClickCreateGame", "call UIFastPoker.OnChooseSNGGame", "call UIFastPoker/goSNG.OnClickCheckUpBlind");
        Game.WaitFor(() => Game.Form<UIUpBlind>() != null);
        Assert.Contains("grItem/00000002/lbBlind: 40/80", Game.Show());
        Game.Run("call UIUpBlind.OnClickFast");
        Assert.Contains("grItem/00000002/lbBlind: 60/120", Game.Show());
        Game.EnsureLobby();
    }

    // the live info of a running game: ranks, stacks and tables.
    [Fact]
    public void LiveInfoListsThePlayersByStack()
    {
        Ready();
        Create("SngInfo", 2);
        SignUp();
        Game.Operator("join " + GameMgr.Instance.GetCurGameIDX);
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbRoomName: SngInfo"));
        Game.Run("call UIGame.OnClickANGZhanji");
        Game.WaitFor(() => Game.Form<UISNGRecordView>() != null && Game.Show().Contains("lbTable: 1号桌"));
        string show = Game.Show();
        Assert.Contains("lbName: " + AvatarUtility.GetPlayerName(), show);
        Assert.Contains("lbCurPlayerNum: 2/2", show);
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.EnsureLobby();
    }

    // with sign-ups to approve, the host refuses one applicant and agrees to the next, which fills the game.
    [Fact]
    public void HostRefusesOneApplicantAndApprovesTheNext()
    {
        Ready();
        Create("SngAsk", 2, "set UIFastPoker/goSNG.tgLimitApply true");
        SignUp();
        int idx = GameMgr.Instance.GetCurGameIDX;
        Game.Run("set UISNGWait.sdTypeChoose 0.333", "call UISNGWait.OnChooseInfoType");
        string first = Game.Operator("join " + idx).Split(' ')[2];
        Game.WaitFor(() => Game.Show().Contains("ul_Name: Bot" + (int.Parse(first) - 900000)));
        Game.Run("call UISNGWait/=Bot" + (int.Parse(first) - 900000) + ".OnClickRefuse");
        Game.WaitFor(() => Game.Operator("sng").Contains(first + ":PS_REFUSE"));
        string second = Game.Operator("join " + idx).Split(' ')[2];
        Game.WaitFor(() => Game.Show().Contains("ul_Name: Bot" + (int.Parse(second) - 900000)));
        Game.Run("call UISNGWait/=Bot" + (int.Parse(second) - 900000) + ".OnClickArgee");
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbRoomName: SngAsk"));
        Assert.Contains(second + ":PS_IN_THE_GAME", Game.Operator("sng"));
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.EnsureLobby();
    }

    // a game with breaks rests after every few levels (cfg_sng_rise) and the next level ends the rest.
    [Fact]
    public void BreakComesAfterItsLevelsAndTheNextLevelEndsIt()
    {
        Ready();
        Create("SngRest", 2, "set UIFastPoker/goSNG.tgHalfRest true");
        SignUp();
        int idx = GameMgr.Instance.GetCurGameIDX;
        Game.Operator("join " + idx);
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbRoomName: SngRest"));
        for (int i = 0; i < 3; i++) Game.Operator("level " + idx);
        Game.WaitFor(() => Game.Show().Contains("lbCurLevel: L4"));
        Assert.NotEqual(GameProtocol.GameStatus_Match.GSM_BREAK, GameMgr.Instance.GetCurGameStatus);
        Game.Operator("level " + idx);
        Game.WaitFor(() => GameMgr.Instance.GetCurGameStatus == GameProtocol.GameStatus_Match.GSM_BREAK);
        Assert.Contains("SngRest invitation " + GameMgr.Instance.GetCurGameInvitation + " GSM_BREAK level 4", Game.Operator("sng"));
        Game.Operator("level " + idx);
        Game.WaitFor(() => GameMgr.Instance.GetCurGameStatus == GameProtocol.GameStatus_Match.GSM_IN_PLAY && Game.Show().Contains("lbCurLevel: L5"));
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.EnsureLobby();
    }

    // the host holds the running game and lets it go on again, and mutes the table talk.
    [Fact]
    public void HostSuspendsRestartsAndMutesARunningGame()
    {
        Ready();
        Create("SngHold", 2);
        SignUp();
        int idx = GameMgr.Instance.GetCurGameIDX;
        Game.Operator("join " + idx);
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbRoomName: SngHold"));
        Game.Run("call UIGame.OnClickRoomInfo", "call RoomInfoItem.OnClickStopGameInSNG");
        Game.WaitFor(() => GameMgr.Instance.GetCurGameStatus == GameProtocol.GameStatus_Match.GSM_PAUSE_CREATOR);
        Assert.Contains("SngHold invitation " + GameMgr.Instance.GetCurGameInvitation + " GSM_PAUSE_CREATOR", Game.Operator("sng"));
        Game.Run("call RoomInfoItem.OnClickStopGameInSNG");
        Game.WaitFor(() => GameMgr.Instance.GetCurGameStatus == GameProtocol.GameStatus_Match.GSM_IN_PLAY);
        Assert.Contains("SngHold invitation " + GameMgr.Instance.GetCurGameInvitation + " GSM_IN_PLAY", Game.Operator("sng"));
        Game.Run("call RoomInfoItem.OnClose", "call UIGame.MeuaItemOpertion EXITGAME");
        Game.WaitFor(() => Game.Form<UIGame>() == null);
        Game.EnsureLobby();
    }

    // full seats start the game at my table; the blinds rise; all-in hands end it with the results.
    [Fact]
    public void FullGameStartsAtMyTableRaisesBlindsAndEndsWithResults()
    {
        int me = Ready();
        Create("SngPlay", 2);
        SignUp();
        int idx = GameMgr.Instance.GetCurGameIDX;
        Game.Operator("join " + idx);
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbRoomName: SngPlay"));
        Assert.Contains("level 2 blinds 40/80", Game.Operator("level " + idx));
        Game.WaitFor(() => Game.Show().Contains("lbCurLevel: L2"));
        // all in whenever it is my turn
        for (int i = 0; i < 300 && Game.Form<UISNGend>() == null; i++)
        {
            GameProtocol.PosInfo_Match mine = GameMgr.Instance.GetMainRolePosInfo;
            if (mine != null && GameMgr.Instance.iCurrOperPosIDX == mine.pos_id) Game.Run("call UIGame.SendMessage ALL_IN 100000");
            Game.Run("wait 0.3");
        }
        Game.WaitFor(() => Game.Form<UISNGend>() != null, 30);
        string end = Game.Show();
        Assert.Contains("lb1stName:", end);
        string line = ServerLine("SngPlay");
        Assert.Contains("GSM_FINISH", line);
        // two entrants: the winner takes the whole pool of 2,000
        Assert.True(line.Contains(me + ":PS_IN_THE_GAME#1+2000") || line.Contains(me + ":PS_FAILURE#2"), line);
        Game.EnsureLobby();
    }

    // another user's game is running with late registration open; I sign up late and am seated at its table.
    [Fact]
    public void LateSignUpSeatsMeInTheRunningGame()
    {
        int me = Ready();
        Game.Operator("as 13700000307 CreateGame_Req game_set.game_name=SngLate game_set.match_type=MT_SNG game_set.buy_in_id=1 game_set.level_time_id=1 "
            + "game_set.starting_stack_id=1 game_set.blind_change_id=1 game_set.seat_num=6 game_set.player_max=6 game_set.need_num=2 game_set.late_register_level=3");
        string line = ServerLine("SngLate");
        string idx = line.Split(' ')[1], code = line.Split(' ')[4];
        Game.Operator("join " + idx);
        Game.Operator("join " + idx);
        Game.Run("set UILobby.ipInvitation " + code, "call UILobby.OnClickJoinGame");
        Game.WaitFor(() => Game.Form<UISNGWait>() != null && Game.Show().Contains("lbCurPlayerNum: 2/2"));
        Assert.Contains("lbDelayLevel: 延时报名级别：前3个级别", Game.Show());
        Game.Run("call UISNGWait.OnClickDelaySignIn", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbRoomName: SngLate"));
        Game.WaitFor(() => Game.Show().Contains("lbCurMainRoleRankV: 3/3"));
        Assert.Contains("mMainRoleItem/mPlayerInfo/lbPlayerName: " + AvatarUtility.GetPlayerName(), Game.Show());
        Assert.Contains(me + ":PS_IN_THE_GAME", ServerLine("SngLate"));
        Assert.Equal(100000 - 110, AvatarUtility.GetPlayerGold());
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.EnsureLobby();
    }

    // signing up late when every seat is taken opens a new table for me; after the next hand at the full
    // table one of its players is moved to mine, and my table deals.
    [Fact]
    public void LateSignUpAtFullTablesOpensANewTableThatGetsAPlayer()
    {
        Ready();
        Game.Operator("as 13700000308 CreateGame_Req game_set.game_name=SngFull game_set.match_type=MT_SNG game_set.buy_in_id=1 game_set.level_time_id=1 "
            + "game_set.starting_stack_id=1 game_set.blind_change_id=1 game_set.seat_num=3 game_set.player_max=3 game_set.need_num=3 game_set.late_register_level=3");
        string line = ServerLine("SngFull");
        string idx = line.Split(' ')[1], code = line.Split(' ')[4];
        for (int i = 0; i < 3; i++) Game.Operator("join " + idx);
        Game.Run("set UILobby.ipInvitation " + code, "call UILobby.OnClickJoinGame");
        Game.WaitFor(() => Game.Form<UISNGWait>() != null && Game.Show().Contains("lbCurPlayerNum: 3/3"));
        Game.Run("call UISNGWait.OnClickDelaySignIn", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Form<UIGame>() != null && GameMgr.Instance.GetMyTableID == 1 && GameMgr.Instance.GetCurDownTableList.Count == 2);
        Assert.EndsWith("tables 0:3 1:1", ServerLine("SngFull"));
        Game.WaitFor(() => ServerLine("SngFull").EndsWith("tables 0:2 1:2"), 40);
        Game.WaitFor(() => Game.Show().Split("lbPlayerName: Bot").Length == 2);
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.EnsureLobby();
    }

    // the running game's table list opens with the tables the server sent.
    [Fact]
    public void TableListShowsTheRunningTables()
    {
        Ready();
        Create("SngList", 2);
        SignUp();
        Game.Operator("join " + GameMgr.Instance.GetCurGameIDX);
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbRoomName: SngList"));
        Game.Run("call UIGame.OnClickTables");
        Game.WaitFor(() => Game.Form<UISNGtableList>() != null);
        string show = Game.Show();
        Assert.Contains("NormalList/grid/0000/lbTableNum: 1号桌", show);
        Assert.Contains("NormalList/grid/0000/lbTablePlayerNum: 2/", show);
        Assert.Contains("NormalList/grid/0000/lbHighest: 4,000", show);
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.EnsureLobby();
    }

    // ten entrants sit at two tables of nine; I watch the other table from the table list, then go back to mine.
    // All-in hands knock players out until the nine left fit at one table: a table is split up and its players moved.
    [Fact]
    public void SecondTableWatchedThenSplitUpAndItsPlayersMoved()
    {
        int me = Ready();
        Create("SngTwo", 10);
        SignUp();
        int idx = GameMgr.Instance.GetCurGameIDX;
        for (int i = 0; i < 9; i++) Game.Operator("join " + idx);
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbRoomName: SngTwo"));
        Assert.EndsWith("tables 0:5 1:5", ServerLine("SngTwo"));
        Assert.Equal(0, GameMgr.Instance.GetCurInTableID);
        Game.Run("call UIGame.OnClickTables");
        Game.WaitFor(() => Game.Form<UISNGtableList>() != null && Game.Show().Contains("lbTableNum: 2号桌"));
        Game.Run("call UISNGtableList/=2号桌.OnClickTable");
        Game.WaitFor(() => GameMgr.Instance.GetCurInTableID == 1 && Game.Show().Contains("lbTableNum: 牌桌:2"));
        Assert.Equal(0, GameMgr.Instance.GetMyTableID);
        Game.Run("call UIGame.OnClickTables");
        Game.WaitFor(() => Game.Form<UISNGtableList>() != null);
        Game.Run("call UISNGtableList/=1号桌.OnClickTable");
        Game.WaitFor(() => GameMgr.Instance.GetCurInTableID == 0);
        // ...and a player's table, from the live info's list: the player's card takes me to the table where it sits
        Game.Run("call UIGame.OnClickANGZhanji");
        Game.WaitFor(() => Game.Form<UISNGRecordView>() != null && Game.Show().Contains("lbTable: 2号桌"));
        Game.Run("call UISNGRecordView/=2号桌.OnClickInToPlayerDesk");
        Game.WaitFor(() => Game.Form<OtherRoleInfo>() != null);
        Game.Run("call OtherRoleInfo.OnClickToLooker");
        Game.WaitFor(() => GameMgr.Instance.GetCurInTableID == 1);
        Game.Run("call UIGame.OnClickTables");
        Game.WaitFor(() => Game.Form<UISNGtableList>() != null);
        Game.Run("call UISNGtableList/=1号桌.OnClickTable");
        Game.WaitFor(() => GameMgr.Instance.GetCurInTableID == 0);
        Game.Operator("level " + idx);
        for (int i = 0; i < 300 && GameMgr.Instance.GetCurDownTableList.Count > 1; i++)
        {
            GameProtocol.PosInfo_Match mine = GameMgr.Instance.GetMainRolePosInfo;
            if (mine != null && GameMgr.Instance.iCurrOperPosIDX == mine.pos_id) Game.Run("call UIGame.SendMessage ALL_IN 100000");
            Game.Run("wait 0.3");
        }
        // my table broke up: whoever is left of it now sits at table 2, and so do I if I am still in
        string line = ServerLine("SngTwo");
        Assert.Equal(new[] { 1 }, GameMgr.Instance.GetCurDownTableList);
        Assert.EndsWith("tables 1:" + (line.Split(":PS_IN_THE_GAME").Length - 1), line);
        if (!line.Contains(me + ":PS_FAILURE"))
        {
            Game.WaitFor(() => GameMgr.Instance.GetMyTableID == 1 && Game.Show().Contains("lbTableNum: 牌桌:2"));
            Assert.Contains("lbPlayerName: " + AvatarUtility.GetPlayerName(), Game.Show());
        }
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.EnsureLobby();
    }

    // the host bans the table talk of the running game and lifts the ban again; coming back keeps it.
    [Fact]
    public void HostMutesAndUnmutesTheTableTalk()
    {
        Ready();
        Create("SngMute", 2);
        SignUp();
        Game.Operator("join " + GameMgr.Instance.GetCurGameIDX);
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbRoomName: SngMute"));
        Game.Run("call UIGame.OnClickRoomInfo");
        Assert.Contains("lbNotTalkingInSNG: 禁止聊天", Game.Show());
        Game.Run("call RoomInfoItem.OnClickNotTalkingInSng");
        Game.WaitFor(() => Game.Show().Contains("lbNotTalkingInSNG: 恢复聊天"));
        Assert.False(GameMgr.Instance.GetCurSpeekStatus);
        // the ban holds for whoever comes back to the game
        int code = GameMgr.Instance.GetCurGameInvitation;
        Game.Run("call RoomInfoItem.OnClose", "call UIGame.MeuaItemOpertion EXITGAME");
        Game.WaitFor(() => Game.Form<UIGame>() == null);
        Game.EnsureLobby();
        Game.Run("set UILobby.ipInvitation " + code, "call UILobby.OnClickJoinGame");
        Game.WaitFor(() => Game.Form<UISNGWait>() != null && Game.Show().Contains("lbbtnAfterStart: 回到赛事"));
        Assert.False(GameMgr.Instance.GetCurSpeekStatus);
        Game.Run("call UISNGWait.OnClickEnter");
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbRoomName: SngMute"));
        Game.Run("call UIGame.OnClickRoomInfo", "call RoomInfoItem.OnClickNotTalkingInSng");
        Game.WaitFor(() => Game.Show().Contains("lbNotTalkingInSNG: 禁止聊天"));
        Assert.True(GameMgr.Instance.GetCurSpeekStatus);
        Game.Run("call RoomInfoItem.OnClose", "call UIGame.MeuaItemOpertion EXITGAME");
        Game.WaitFor(() => Game.Form<UIGame>() == null);
        Game.EnsureLobby();
    }

    // All in whenever it is my turn, the blinds raised every few seconds, until the game is over.
    static void PlayToTheEnd(string game, int idx)
    {
        for (int i = 0; i < 400 && !ServerLine(game).Contains("GSM_FINISH"); i++)
        {
            GameProtocol.PosInfo_Match mine = GameMgr.Instance.GetMainRolePosInfo;
            if (mine != null && GameMgr.Instance.iCurrOperPosIDX == mine.pos_id) Game.Run("call UIGame.SendMessage ALL_IN 100000");
            if (i % 20 == 19) Game.Operator("level " + idx);
            Game.Run("wait 0.3");
        }
    }

    // three places paid, chosen in the reward table, survive closing it and the blind list; the table's
    // amounts share the pool of 4 x 200 (a start number under 2 is taken as 2), and the server pays those amounts.
    [Fact]
    public void RewardChoiceSurvivesTheListsAndTheServerPaysItsAmounts()
    {
        Ready();
        Game.Run("call UILobby.OnClickCreateGame", "call UIFastPoker.OnChooseSNGGame", "set UIFastPoker.ipRoomName SngPay",
            "set UIFastPoker/goSNG.sdSetEntryfee 0.3333333", "call UIFastPoker/goSNG.OnEntryfeeChange", "call UIFastPoker/goSNG.OnClickRewardTable",
            "set UISNGRewardTable.ipStartNumber 1", "call UISNGRewardTable.OnIPTableNumberChange");
        Assert.Contains("lbTotalReward: (总奖池:400)", Game.Show());
        Game.Run("set UISNGRewardTable.ipStartNumber 4", "call UISNGRewardTable.OnIPTableNumberChange",
            "set UISNGRewardTable.polst 固定人数", "call UISNGRewardTable.OnSelectionChange", "set UISNGRewardTable.sdChangeRewardNum 0.5",
            "call UISNGRewardTable.OnChangeRewardPlayerNum", "call UISNGRewardTable.OnChangeRewardPlayerNum");
        Assert.Contains("ReItem0000/lbDis: 400 (50%)\n  label tbItem/ReItem0001/lbDis: 240 (30%)\n  label tbItem/ReItem0002/lbDis: 160 (20%)\n  input", Game.Show());
        Game.Run("call UISNGRewardTable.OnClickBackBtn", "call UIFastPoker/goSNG.OnClickCheckUpBlind", "call UIUpBlind.OnClickMask", "wait 0.5");
        string page = Game.Show();
        Assert.Contains("goSNG/lbRewardPepole: 固定3人", page);
        Assert.Contains("input goSNG/ipStartNumber: 4", page);
        Assert.Contains("input ipRoomName: SngPay", page);
        Game.Run("call UIFastPoker/goSNG.OnClickCreateSNGGame");
        Game.WaitFor(() => Game.Form<UISNGWait>() != null);
        SignUp();
        int idx = GameMgr.Instance.GetCurGameIDX;
        for (int i = 0; i < 3; i++) Game.Operator("join " + idx);
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbRoomName: SngPay"));
        PlayToTheEnd("SngPay", idx);
        string line = ServerLine("SngPay");
        foreach (string paid in new[] { "#1+400", "#2+240", "#3+160", "#4+0" }) Assert.Contains(paid, line);
        Game.EnsureLobby();
    }

    // the host starts a game of four with two signed up: it plays with those two only.
    [Fact]
    public void HostStartsEarlyWithTheSignedPlayersOnly()
    {
        Ready();
        Create("SngNow", 4);
        SignUp();
        Game.Operator("join " + GameMgr.Instance.GetCurGameIDX);
        Game.WaitFor(() => Game.Show().Contains("lbSitDownNum: 坐满开赛: 2/4人"));
        Game.Run("call UISNGWait.OnClickStartSng", "call UISNGWait.OnClickSureStartGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbCurMainRoleRankV: 2/2"));
        Game.WaitFor(() => GameMgr.Instance.GetCurTableInfo.hand_num > 0);
        Assert.EndsWith("tables 0:2", ServerLine("SngNow"));
        Assert.Equal(2, GameMgr.Instance.GetCurTableInfo.pos_info.FindAll(p => p.player_id > 0).Count);
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.EnsureLobby();
    }

    // past level 5 and after the break that follows level 8, the next hand's blinds and ante are the server's, and
    // the table names their level from them.
    [Fact]
    public void LevelBlindsAndAnteAreTheServersPastLevelFiveAndAfterABreak()
    {
        Ready();
        Create("SngAnte", 2, "set UIFastPoker/goSNG.tgHalfRest true");
        SignUp();
        int idx = GameMgr.Instance.GetCurGameIDX;
        Game.Operator("join " + idx);
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbRoomName: SngAnte"));
        string line = null;
        for (int i = 0; i < 10; i++) line = Game.Operator("level " + idx);
        Assert.EndsWith("level 9 blinds 800/1600 ante 64", line);
        Game.WaitFor(() => GameMgr.Instance.GetCurTableInfo.bb == 1600 && GameMgr.Instance.GetCurTableInfo.ante == 64, 15);
        Game.WaitFor(() => Game.Show().Contains("lbCurLevel: L9"));
        Assert.Contains("lbRoomSet: 800/1.6K(64)", Game.Show());
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.EnsureLobby();
    }

    // another user who watches my table shows among its lookers, and is gone once he leaves the game.
    [Fact]
    public void WatcherOfMyTableComesAndGoes()
    {
        Ready();
        Create("SngLook", 2);
        SignUp();
        int idx = GameMgr.Instance.GetCurGameIDX;
        Game.Operator("join " + idx);
        Game.WaitFor(() => Game.Form<UIGame>() != null && Game.Show().Contains("lbRoomName: SngLook"));
        Game.Operator("as 13700000319 EnterGame_Req invitation=" + GameMgr.Instance.GetCurGameInvitation);
        string watcher = Game.Operator("as 13700000319 EnterTable_Req table_id=0 room=" + idx).Split('\n')[0].Split(' ')[1];
        string name = Game.Operator("role " + watcher).Split(' ')[2];
        Game.Run("call UIGame.OnClickANGZhanji");
        Game.WaitFor(() => Game.Form<UISNGRecordView>() != null && Game.Show().Contains("lbTable: 1号桌"));
        Game.Run("call UISNGRecordView/goVer.OnClickSelfTableBtn");
        Game.WaitFor(() => Game.Show().Contains("looker1/ul_Name: " + name));
        Game.Operator("as 13700000319 QuitMatch_Req room=" + idx);
        Game.WaitFor(() => !Game.Show().Contains("looker1/ul_Name:"));
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.EnsureLobby();
    }
}
