using UnityEngine;
using Xunit;

/// <summary>The jobs only the server (or a deal) starts: operator lines on the server stand-in, seen on the client's screen.</summary>
public class BackgroundJobTests
{
    static int MyRole { get { return PlayerMain.Instance.MainRole.roleid; } }

    // "notice" sends Notice_BoardCast; the top bar scrolls its text.
    [Fact]
    public void ScrollingNoticeShowsInTheTopBar()
    {
        Game.EnsureLobby();
        Game.Operator("notice Tables reopen at noon");
        Game.WaitFor(() => Game.Show().Contains("label lbTxt: Tables reopen at noon"));
    }

    // "gold" sends PropsChange; the lobby's me page shows the new balance.
    [Fact]
    public void BalanceChangeShowsOnTheMePage()
    {
        Game.EnsureLobby();
        int gold = AvatarUtility.GetPlayerGold();
        Game.Operator("gold " + MyRole + " 4321");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 4321);
        Game.Run("call UILobby.OnClickGame", "call UILobby.OnClickMe");
        Assert.Contains("label uiSubMe/lb_Money: 4,321", Game.Show());
        Game.Operator("gold " + MyRole + " " + gold);
    }

    // "sys" sends PushNotification; the lobby counts it unread and the news page lists it.
    [Fact]
    public void SystemMessageReachesTheMessageCentre()
    {
        Game.EnsureLobby();
        int unread = MeManager.Instance.GetMineNews().Admin_num;
        Game.Operator("sys Maintenance at midnight");
        Game.WaitFor(() => MeManager.Instance.GetMineNews().Admin_num == unread + 1);
        Game.Run("call UILobby.OnClickGame", "call UILobby.OnClickMe");
        Assert.Contains("label uiSubMe/ulAdminNewsNum: " + (unread + 1), Game.Show());
        Game.Run("call UILobby/uiSubMe.OnClickMePage 0");
        Game.WaitFor(() => Game.Show().Contains("lb_NewsContent: Maintenance at midnight"));
        Game.EnsureLobby();
    }

    // "switch" sends Push_ClientSwitch; with EMAIL (8) off the profile page hides the e-mail field.
    [Fact]
    public void FeatureSwitchHidesTheEmailField()
    {
        Game.EnsureLobby();
        try
        {
            Game.Operator("switch 1,2,3,4,5,6,7,9,10,11,12,13,14,15");
            Game.WaitFor(() => !ClientSwitchUtility.GetSwitch(GameProtocol.ClientSwitchType.EMAIL));
            Game.Run("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickMePage 1");
            Assert.DoesNotContain("input uiInfo/uiEmail", Game.Show());
            Game.EnsureLobby();
            Game.Operator("switch 1,2,3,4,5,6,7,8,9,10,11,12,13,14,15");
            Game.WaitFor(() => ClientSwitchUtility.GetSwitch(GameProtocol.ClientSwitchType.EMAIL));
            Game.Run("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickMePage 1");
            Assert.Contains("input uiInfo/uiEmail", Game.Show());
        }
        finally
        {
            Game.Operator("switch 1,2,3,4,5,6,7,8,9,10,11,12,13,14,15");
        }
        Game.EnsureLobby();
    }

    // "kick" sends Logout_Res; the client drops the link and says the account signed in elsewhere.
    [Fact]
    public void KickOutShowsSignedInElsewhereAndDropsTheLink()
    {
        Game.EnsureLobby();
        int me = MyRole;
        Game.Operator("kick " + me);
        Game.WaitFor(() => Game.Form<UIMessageBox>() != null);
        Assert.Contains("lbContent: The account has signed in elsewhere", Game.Show());
        Game.WaitFor(() => !NetworkManager.Instance.IsConnected());
        Assert.DoesNotContain("role " + me, Game.Operator("list"));
        Game.EnsureLobby();
    }

    // after login the client pings every 5 s and answers the server's heartbeat ("beat"); "list" counts both.
    [Fact]
    public void PingAndHeartbeatReachTheServer()
    {
        Game.EnsureLobby();
        int pings = Count("pings"), beats = Count("beats");
        Game.Operator("beat");
        Game.WaitFor(() => Count("beats") == beats + 1 && Count("pings") > pings, 7f);
    }

    static int Count(string what)
    {
        string[] w = System.Array.Find(Game.Operator("list").Split('\n'), l => l.Contains("role " + MyRole + " ")).Split(' ');
        return int.Parse(w[System.Array.IndexOf(w, what) + 1]);
    }

    // the server offers a newer client ("version 2"): the sign-in is refused (401006) and the login screen asks for the update.
    [Fact]
    public void NewerClientOnTheServerAsksForTheUpdate()
    {
        LoginJobTests.LogOut();
        Game.Operator("version 2");
        try
        {
            LoginJobTests.Login("13900000000", "secret1");
            Game.WaitFor(() => Game.Show().Contains("lbContent: The game must be updated before you can go on playing!"));
            Assert.DoesNotContain("role ", Game.Operator("list"));
        }
        finally
        {
            Game.Operator("version 1");
        }
        Game.EnsureLobby();
    }
}
