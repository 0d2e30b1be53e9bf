using Xunit;

/// <summary>
/// The lobby's game page: making a room, joining one by its code or from the discover list, the
/// nearby/rank/notice pages, and requests to enter a locked room.
/// </summary>
public class LobbyJobTests
{
    /// <summary>From the lobby: a room made with that name; its table is shown.</summary>
    static int CreateRoom(string name)
    {
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickCreateGame", "wait 0.5", "set UIFastPoker.ipRoomName " + name, "call UIFastPoker.OnClikStartGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.CurrentRoomid != -1);
        return RoomMgr.Instance.CurrentShowRoomId;
    }

    static void Leave()
    {
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.WaitFor(() => RoomMgr.Instance.CurrentRoomid == -1);
        Game.EnsureLobby();
    }

    /// <summary>The hint shown at the top of the screen (null: none).</summary>
    static string Hud()
    {
        UnityEngine.GameObject go = UnityEngine.GameObject.Find("HUDInfo");
        return go == null ? null : go.GetComponent<UILabel>().text;
    }

    static int Rooms()
    {
        string list = Game.Operator("list");
        string tail = list.Substring(list.LastIndexOf('\n') + 1);
        return int.Parse(tail.Split(',')[1].Trim().Split(' ')[0]);
    }

    [Fact]
    public void CreateRoomOpensItsTable()
    {
        int before = Rooms();
        CreateRoom("LobbyMade");
        string table = Game.Show();
        Assert.Contains("lbRoomName: LobbyMade", table);
        Assert.Contains("lbRoomNum: 房间号：" + RoomMgr.Instance.CurrentShowRoomId, table);
        Assert.Equal(before + 1, Rooms());
        Leave();
    }

    [Fact]
    public void RoomNameMustBeOneToSixteenBytes()
    {
        Game.EnsureLobby();
        int before = Rooms();
        foreach (string name in new[] { "", "ABCDEFGHIJKLMNOPQ" })
        {
            Game.Run("call UILobby.OnClickCreateGame", "wait 0.5", "set UIFastPoker.ipRoomName " + name, "call UIFastPoker.OnClikStartGame", "wait 0.5");
            Assert.Contains(StringUtility.Localize(20000030, "房间名必须为1到16个字符"), Game.Show());
            Game.EnsureLobby();
        }
        Assert.Equal(before, Rooms());
    }

    [Fact]
    public void JoinByInvitationCodeOrBeToldTheRoomIsMissing()
    {
        int code = CreateRoom("ByCode");
        Leave();
        Game.Run("set UILobby.ipInvitation " + code, "call UILobby.OnClickJoinGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.CurrentRoomid != -1);
        Assert.Contains("lbRoomName: ByCode", Game.Show());
        Leave();
        // a code no room has: the server's 202001 is shown and the lobby stays
        Game.Run("set UILobby.ipInvitation 12", "call UILobby.OnClickJoinGame");
        Game.WaitFor(() => Hud() == ConfResCode.Instance.GetDisByID(202001).m_Msg);
        Assert.Null(Game.Form<UIGame>());
    }

    [Fact]
    public void DiscoverListsMyRoomAndEntersIt()
    {
        CreateRoom("Discovered");
        Leave();
        Game.Run("call UILobby.OnClickGame", "call UILobby/uiFind.RequestFindUpdate");
        Game.WaitFor(() => Game.Show().Contains("ul_Name: Discovered"));
        // the row's length is the room's time (end_t, minutes) shown in hours
        Assert.Contains("ul_Time: " + (30 / 60.0f) + "h", Game.Show());
        Game.Run("call \"UILobby/uiFind/=Discovered.btnFindItem\"", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.CurrentRoomid != -1);
        Assert.Contains("lbRoomName: Discovered", Game.Show());
        Leave();
    }

    [Fact]
    public void NearbyRankAndNoticePagesOpenFromTheLobby()
    {
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickGame", "call UILobby/uiFind.OnClickNearGame");
        Assert.True(Game.Form<UINear>().tgGame.value);
        Game.EnsureLobby();
        Game.Run("call UILobby/uiFind.OnClickClubRank");
        Assert.Contains("lbTitle: " + StringUtility.Localize(20000239, "俱乐部排行榜"), Game.Show());
        Game.EnsureLobby();
        // the notice board's page comes from the web stand-in, with the GM notice in it
        Game.Operator("gmnotice Table|Open all night");
        Game.Run("call UILobby.OnClickGame", "call UILobby/uiFind.OnClickNote");
        UniWebView web = Game.Form<UILobby>().uiFind.mNoteItem.GetComponent<UniWebView>();
        Game.WaitFor(() => web.content != null && web.content.Contains("Open all night"));
        Game.Run("call UILobby/uiFind.OnClickCloseNote");
        Game.Operator("gmnotice");
    }

    [Fact]
    public void LockedRoomSendsEntryRequestsToTheOwner()
    {
        int code = CreateRoom("Locked");
        Game.Run("call UIGame.OnClickRoomInfo", "call RoomInfoItem.OnClickStrangerLimit", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => RoomMgr.Instance.GetCurrentRoomOptions().stranger);
        // a stranger asks to enter: told to wait, and the owner gets the request in its news list
        Assert.Contains("EnterGame_Res code=202023", Game.Operator("as 13700000077 EnterGame_Req invitation=" + code));
        Game.WaitFor(() => PlayerMain.Instance.GetDoingTaskNum > 0);
        Leave();
        Game.Run("call UILobby.OnClickGame", "call UILobby/uiFind.OnClickPokerNews");
        Assert.Contains(" Locked ", Game.Show());
        // the owner himself is never asked
        Game.EnsureLobby();
        Game.Run("set UILobby.ipInvitation " + code, "call UILobby.OnClickJoinGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.CurrentRoomid != -1);
        Leave();
    }
    [Fact]
    public void StrangerLetInFindsTheRoomNamedInItsNotes()
    {
        int code = CreateRoom("AskedFor");
        Game.Run("call UIGame.OnClickRoomInfo", "call RoomInfoItem.OnClickStrangerLimit", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => RoomMgr.Instance.GetCurrentRoomOptions().stranger);
        Leave();
        // another account on this phone asks to enter
        MELVARIO.Instance.MELVARIOLogout();
        Game.WaitFor(() => Game.Form<UILogin>() != null);
        Game.Run("set UILogin.edUserName 13900000077", "set UILogin.edPassword secret1", "set UILogin.tgArgeeTips true", "call UILogin.OnClickLogin");
        Game.WaitFor(() => Game.Form<UILobby>() != null || Game.Form<UIMe>() != null);
        if (Game.Form<UILobby>() == null)
        {
            Game.Run("call UIMe_Info.btnCity", "call \"UICity/=China mainland.OnClick\"", "call UICity/=Beijing.OnClick",
                "set UIMe_Info.uiName Stranger", "call UIMe_Info.OnClickSave");
            Game.WaitFor(() => MeManager.Instance.CurMeType == UIMeTypeEnum.FindClub);
            Game.Run("call UIMe/uiFindClub/UIMe_JoinClub.OnClickFinish");
            Game.WaitFor(() => Game.Form<UILobby>() != null);
        }
        Game.Run("set UILobby.ipInvitation " + code, "call UILobby.OnClickJoinGame");
        Game.WaitFor(() => Hud() == ConfResCode.Instance.GetDisByID(202023).m_Msg);
        // the owner's yes (the server's operator answers for it): the note names the room, looked up by its id
        Game.Operator("admit " + AvatarUtility.GetPlayerID() + " yes");
        Game.WaitFor(() => PlayerMain.Instance.GetNoteMessageNum > 0);
        Game.Run("call UILobby.OnClickGame", "call UILobby/uiFind.OnClickPokerNews");
        Assert.Contains(": AskedFor", Game.Show());
        Game.EnsureLobby();
    }
}
