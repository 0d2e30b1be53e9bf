using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Friends and remarks jobs through the player's loop against the server stand-in.</summary>
public class FriendsJobTests
{
    // A cash table of our own, started, with the stand-in players seated.
    internal static void OwnTable()
    {
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickCreateGame", "set UIFastPoker.ipRoomName Friends", "call UIFastPoker.OnClikStartGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null);
        Game.Run("call UIGame.OnClickStartGame");
        Game.WaitFor(() => Game.Show().Contains("PlayerInfo03/lbPlayerName"));
    }

    // Taps a seated player's head; returns the id its info shows.
    internal static int Tap(int seat)
    {
        Game.Run("call UIGame/PlayerInfo0" + seat + ".OnClickPlayer");
        Game.WaitFor(() => Game.Form<OtherRoleInfo>() != null && Game.Show().Contains("lbPlayerID"));
        return int.Parse(Regex.Match(Game.Show(), @"lbPlayerID: ID:(\d+)").Groups[1].Value);
    }

    // The remark editor on the tapped player: remark and notes, then OK.
    internal static void Remark(string remark, string notes, string tag = null)
    {
        Game.Run("call OtherRoleInfo.OnClickChangeName", "set UIMessageInput.inputRemark " + remark, "set UIMessageInput.inputNote \"" + notes + "\"");
        if (tag != null) Game.Run("call UIMessageInput.OnClickTag", "call UIMessageInput/=" + tag + ".SelectTag");
        Game.Run("call UIMessageInput.OnClickOk");
        Game.WaitFor(() => Game.Show().Contains("lbPlayerName2: 备注：" + remark));
    }

    internal static void LeaveTable()
    {
        Game.Run("call OtherRoleInfo.OnClose", "call UIGame.MeuaItemOpertion EXITGAME");
        Game.WaitFor(() => Game.Form<UIGame>() == null);
        Game.EnsureLobby();
    }

    static string Role()
    {
        return Game.Operator("role " + AvatarUtility.GetPlayerID());
    }

    // the lobby's friend tab lists the first commit's friend; the full list opens with its index.
    [Fact]
    public void FriendTabListsTheFriendAndTheFullListItsIndex()
    {
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickFriend", "call UILobby/uiFrends/UIFrends.OnEnable");
        Assert.Contains("FrendName: 哈哈", Game.Show());
        Game.Run("call UILobby/uiFrends/UIFrends.btnFrendsList");
        Game.WaitFor(() => Game.Show().Contains("SeachList/Z/Letter: Z"));
        Game.Run("call UIFrends_List.btnBack");
    }

    // typing in a friend's chat builds the input line (a delete takes one character); a picked
    // picture is kept in the picture folder.
    [Fact]
    public void ChatWithAFriendTypesIntoTheInputLine()
    {
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickFriend", "call UILobby/uiFrends/UIFrends.OnEnable", "call \"UILobby/uiFrends/=哈哈.btnGoFrend\"");
        Game.WaitFor(() => Game.Form<UIFrends_Chat>() != null);
        Game.Run("call UIFrends_Chat.IMEInput hello", "call UIFrends_Chat.IMEInput \" there\"", "call UIFrends_Chat.IMEDel");
        Assert.Contains("ul_Test: hello ther", Game.Show());

        string file = Path.Combine(Path.GetTempPath(), "poker-pic-" + Guid.NewGuid().ToString("N") + ".png");
        File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
        Environment.SetEnvironmentVariable("POKER_PICTURE", file);
        try { Game.Run("call UIFrends_Chat.SendPicture"); }
        finally { Environment.SetEnvironmentVariable("POKER_PICTURE", null); }
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(PortraitManager.Instance.GetPictureFullPath(1)));
    }

    // adding friends opens the search page from the full list.
    [Fact]
    public void AddFriendOpensTheSearchPage()
    {
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickFriend", "call UILobby/uiFrends/UIFrends.btnFrendsList", "call UIFrends_List.btnFrendAdd");
        Game.WaitFor(() => Game.Form<UIFrends_Add>() != null);
        Game.Run("call UIFrends_Add.btnFrendSeach");
        Game.WaitFor(() => Game.Form<UIFrends_Seach>() != null);
    }

    // a remark with notes and a colour tag on a table player shows on its seat and is kept by the server.
    [Fact]
    public void RemarkOnATablePlayerShowsOnItsSeat()
    {
        OwnTable();
        int bot = Tap(2);
        Remark("Fish", "calls everything", "No.1");
        Assert.Contains("PlayerInfo02/lbPlayerName: Fish", Game.Show());
        Assert.Contains("lbNoteH: calls everything", Game.Show());
        Assert.Contains("remark " + bot + " Bot" + (bot - 900000) + " Fish tag 1 notes calls everything", Role());
        LeaveTable();
    }

    // the remark list shows the remarks; one is revised and one deleted, on the list and on the server.
    [Fact]
    public void RemarkListRevisesAndDeletes()
    {
        OwnTable();
        int first = Tap(2);
        Remark("Loose", "");
        Game.Run("call OtherRoleInfo.OnClose");
        int second = Tap(3);
        Remark("Tight", "");
        LeaveTable();
        Game.Run("call UILobby.OnClickFriend", "call UILobby/uiFrends/UIRemarks.UpdateRemarksNum", "wait 0.2");
        Assert.Contains("备注：Loose", Game.Show());
        Assert.Contains("备注：Tight", Game.Show());

        Game.Run("call \"UILobby/uiFrends/=备注：Loose.btnReviseRemark\"", "set UIMessageInput.inputRemark Looser", "call UIMessageInput.OnClickOk");
        Game.WaitFor(() => Role().Contains("remark " + first + " Bot" + (first - 900000) + " Looser"));
        Game.Run("call \"UILobby/uiFrends/=备注：Tight.btnDeletRemark\"", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => !Role().Contains("remark " + second + " "));
        Assert.DoesNotContain("备注：Tight", Game.Show());
    }

    // renaming a colour tag is kept by the server and shown; a name over 16 bytes is refused.
    [Fact]
    public void RenamingATagColourIsKept()
    {
        OwnTable();
        Tap(2);
        Game.Run("call OtherRoleInfo.OnClickChangeName", "call UIMessageInput.OnClickTag",
            "set UIMessageInput/=No.5.Input_TagName Whales", "call UIMessageInput/=Whales.InputEnd");
        Game.WaitFor(() => Role().Contains("tag 5 Whales"));
        Game.Run("call UIMessageInput/=Whales.SelectTag");
        Assert.Contains("lbTagName: Whales", Game.Show());

        Game.Run("call UIMessageInput.OnClickTag", "set UIMessageInput/=Whales.Input_TagName " + new string('w', 17),
            "call UIMessageInput/=" + new string('w', 17) + ".InputEnd");
        Assert.Contains("lbContent: 标签内容不能超过8个汉字，或16个英文字母", Game.Show());
        Assert.Contains("tag 5 Whales", Role());
        Game.Run("call UIMessageBox.OnClickOk", "call UIMessageInput.OnClickCancel");
        LeaveTable();
    }

    // hiding a player's avatar is remembered until it is shown again.
    [Fact]
    public void HidingAPlayersAvatarIsRemembered()
    {
        OwnTable();
        int bot = Tap(3);
        Game.Run("set OtherRoleInfo.tgShowPlayerHead true", "call OtherRoleInfo.ChangeHidePlayerInfo", "call OtherRoleInfo.OnClose");
        Assert.True(PlayerMain.Instance.isHideRolePortrait(bot));
        Tap(3);
        Game.Run("set OtherRoleInfo.tgShowPlayerHead false", "call OtherRoleInfo.ChangeHidePlayerInfo", "call OtherRoleInfo.OnClose");
        Assert.False(PlayerMain.Instance.isHideRolePortrait(bot));
        LeaveTable();
    }
}
