using System;
using System.Diagnostics;
using System.IO;
using GameServer;
using UnityPlayer;
using Xunit;

/// <summary>
/// The program as a person runs it, in this process: the server stand-in on free loopback ports (POKER_SERVER_PORT,
/// POKER_WEB_PORT) and
/// the player booted once; tests type the player's commands (call, set, wait, show) and the server's
/// operator lines.
/// </summary>
static class Game
{
    static UnityPlayer.Player s_Player;
    static World s_World;
    static StringWriter s_Out = new StringWriter();

    public static UnityPlayer.Player Player
    {
        get
        {
            if (s_Player == null)
            {
                s_World = GameServer.Program.Start(TagDef.iServerPort, int.Parse(Environment.GetEnvironmentVariable("POKER_WEB_PORT")));
                s_Player = new UnityPlayer.Player();
                s_Player.Out = s_Out;
                s_Player.Boot();
                WaitFor(() => UIFormManager.GetForm<UILogin>() != null && UIFormManager.GetForm<UILogin>().IsShowed());
            }
            return s_Player;
        }
    }

    /// <summary>Runs the lines as typed commands; returns what they printed.</summary>
    public static string Run(params string[] lines)
    {
        UnityPlayer.Player p = Player;
        s_Out.GetStringBuilder().Clear();
        foreach (string line in lines)
        {
            p.RunCommand(line);
        }
        return s_Out.ToString();
    }

    public static string Show()
    {
        return Run("show");
    }

    /// <summary>An operator line typed on the server stand-in's stdin.</summary>
    public static string Operator(string line)
    {
        Player.Step();
        lock (s_World.Lock)
        {
            return s_World.Operator(line);
        }
    }

    static int s_LobbyRole;

    /// <summary>
    /// Brings the client to UILobby, logged in as the shared test account (the first time with its profile:
    /// a city and a name, then the new player's finish step), closing whatever stands on top.
    /// </summary>
    public static void EnsureLobby()
    {
        UnityPlayer.Player p = Player;
        WaitFor(() => GameSystem.Instance.isGameIng);
        UIFormManager.Instance.CloseAllModalForm();
        if (Form<UILogin>() == null && (PlayerMain.Instance.MainRole == null || PlayerMain.Instance.MainRole.roleid != s_LobbyRole ||
            !NetworkManager.Instance.IsConnected()))
        {
            MELVARIO.Instance.MELVARIOLogout();   // signed in as another account, or cut off
            WaitFor(() => Form<UILogin>() != null);
        }
        if (Form<UILogin>() != null)
        {
            Run("set UILogin.edUserName 13900000000", "set UILogin.edPassword secret1", "set UILogin.tgArgeeTips true",
                "call UILogin.OnClickLogin");
            WaitFor(() => Form<UILobby>() != null || Form<UIMe>() != null);
            if (Form<UILobby>() == null)
            {
                Run("call UIMe_Info.btnCity", "call \"UICity/=China mainland.OnClick\"", "call UICity/=Beijing.OnClick",
                    "set UIMe_Info.uiName Tester", "call UIMe_Info.OnClickSave");
                WaitFor(() => MeManager.Instance.CurMeType == UIMeTypeEnum.FindClub);
                Run("call UIMe/uiFindClub/UIMe_JoinClub.OnClickFinish");
            }
            s_LobbyRole = PlayerMain.Instance.MainRole.roleid;
        }
        foreach (UnityEngine.Component f in p.OpenForms())
        {
            // closed as its back button would: the form drops the listeners it added
            if (f is UILobby || f is UITopNotice) continue;
            ((UIForm)f).OnClose();
            if (((UIForm)f).IsShowed()) UIFormManager.CloseForm((UIForm)f);
        }
        if (Form<UILobby>() == null) UIFormManager.OpenForm<UILobby>(UILayerType.LATER_UP);
        WaitFor(() => Form<UILobby>() != null);
    }

    public static T Form<T>() where T : UIForm
    {
        T form = UIFormManager.GetForm<T>();
        return form != null && form.IsShowed() ? form : null;
    }

    /// <summary>Runs frames until the condition holds (at most the given seconds), then asserts it.</summary>
    public static void WaitFor(Func<bool> done, float seconds = 10f)
    {
        UnityPlayer.Player p = s_Player;
        Stopwatch sw = Stopwatch.StartNew();
        while (!done() && sw.Elapsed.TotalSeconds < seconds)
        {
            p.Step();
        }
        Assert.True(done());
    }
}
