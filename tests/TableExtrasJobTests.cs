using UnityEngine;
using Xunit;

/// <summary>
/// What the table offers beside the hand: the host's kick and bans, room info, a player's card with
/// its paid peek and props, faces, voice, the hand review and scoreboard, settings, sharing, the club
/// push notice, help and the sheet when the game is over.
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
}
