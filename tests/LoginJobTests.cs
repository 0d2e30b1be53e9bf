/*
 * Sign-in tests that drive the running game with Game.Run script commands, read forms and shown
 * text through Game.Show, and query or set the server through Game.Operator. Most tests start by
 * logging out and end with Game.EnsureLobby, leaving the shared session in the lobby for the next
 * one. Server or screen settings a test changes, such as a closed server, the queue, the area or
 * the language, are put back in finally blocks. Tests that need a fresh or restarted client use
 * RunPlayer to launch a separate player process with its own data folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

public class LoginJobTests
{
    // Log out: Me > System > accounts > quit, back to the login screen.
    internal static void LogOut()
    {
        // Starting from the lobby keeps the Me tab path valid. The final wait returns once the
        // login form exists.
        Game.EnsureLobby();
        // Page 4 is the system page. Both the quit button and its confirmation are called.
        Game.Run("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickMePage 4", "call UIMe/uiSystem/UIMe_System.OnClickAccountMgr",
            "call UIAccountManagement.OnClickBtnQuit", "call UIAccountManagement.OnSureQuit");
        Game.WaitFor(() => Game.Form<UILogin>() != null);
    }

    internal static void Login(string phone, string password)
    {
        // The terms toggle must be ticked, or the screen refuses with the terms warning checked in
        // the wrong-input test.
        Game.Run("set UILogin.edUserName " + phone, "set UILogin.edPassword " + password, "set UILogin.tgArgeeTips true",
            "call UILogin.OnClickLogin");
    }

    // The start as a new user sees it: a second player process (own data folder) against the same servers.
    [Fact]
    public void StartRunsTheLoadingBarToTheEndThenShowsTheLogin()
    {
        Game.EnsureLobby();
        // A new temp folder holds no saved account, so the process shows the login screen instead
        // of signing in by itself.
        string output = RunPlayer(Path.Combine(Path.GetTempPath(), "poker-start-" + Guid.NewGuid().ToString("N")), "wait 5", "show", "quit");
        Assert.Contains("[UILogin]", output);
        Assert.Contains("label lbLoading: 100%", output);
        Assert.Contains("label ul_Login: Sign in", output);
    }

    [Fact]
    public void PhoneLoginOpensTheProfileUntilACityIsSavedThenTheLobby()
    {
        LogOut();
        // This account's first sign-in lands on the Me form with no area chosen, which
        // FinishProfile completes.
        Login("13800000002", "secret2");
        Game.WaitFor(() => Game.Form<UIMe>() != null);
        Assert.Contains("uiInfo/uiArea: 请选择地区", Game.Show());
        FinishProfile("Second");

        // This quit path skips OnClickBtnQuit. The second sign-in must then reach the lobby
        // without the Me form, since the profile is saved.
        Game.Run("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickMePage 4", "call UIMe/uiSystem/UIMe_System.OnClickAccountMgr",
            "call UIAccountManagement.OnSureQuit");
        Game.WaitFor(() => Game.Form<UILogin>() != null);
        Login("13800000002", "secret2");
        Game.WaitFor(() => Game.Form<UILobby>() != null);
        Assert.Null(Game.Form<UIMe>());
        // The operator's list must show this role under the name saved in FinishProfile.
        Assert.Contains("role " + PlayerMain.Instance.MainRole.roleid + " Second", Game.Operator("list"));
        Game.EnsureLobby();
    }

    [Fact]
    public void GuestLoginSignsInANewPlayer()
    {
        LogOut();
        Game.Run("set UILogin.tgArgeeTips true", "call UILogin.OnClickGuest");
        // Either form is accepted, so the test holds whether or not the profile step appears.
        Game.WaitFor(() => Game.Form<UIMe>() != null || Game.Form<UILobby>() != null);
        // 2 is the type that Client.OnPlatformLogin handles by saving only the uid.
        Assert.Equal(2, LoginMgr.iLoginType);
        Assert.Contains("role " + PlayerMain.Instance.MainRole.roleid, Game.Operator("list"));
        Game.EnsureLobby();
    }

    [Fact]
    public void FacebookLoginSignsInAPlayer()
    {
        LogOut();
        Game.Run("set UILogin.tgArgeeTips true", "call UILogin.OnClickFacebook");
        Game.WaitFor(() => Game.Form<UIMe>() != null || Game.Form<UILobby>() != null);
        // For type 3, OnPlatformLogin saves just the type, since it keeps an account only for
        // types 1 and 2.
        Assert.Equal(3, LoginMgr.iLoginType);
        Assert.Contains("role " + PlayerMain.Instance.MainRole.roleid, Game.Operator("list"));
        Game.EnsureLobby();
    }

    [Fact]
    public void WrongInputShowsTheScreensWarningAndSendsNothing()
    {
        LogOut();
        // Each row is account, password, terms toggle and expected warning, and each leaves
        // exactly one input wrong.
        string[][] cases =
        {
            new[] { "", "secret1", "true", "Please enter the account!" },
            new[] { "13900000000", "", "true", "Please enter the password!" },
            new[] { "13900000000", "secret1", "false", "Please read and accept the terms of service first" },
        };
        foreach (string[] c in cases)
        {
            Game.Run("set UILogin.edUserName " + c[0], "set UILogin.edPassword " + c[1], "set UILogin.tgArgeeTips " + c[2],
                "call UILogin.OnClickLogin", "wait 0.6");
            Assert.Contains("lbContent: " + c[3], Game.Show());
            // The box is closed so the next case's warning is the only one shown.
            Game.Run("call UIMessageBox.OnClickOk");
        }
        // No session in the operator's list shows that no case reached the server.
        Assert.DoesNotContain("session", Game.Operator("list"));
        Game.EnsureLobby();
    }

    [Fact]
    public void LoginWithTheServerDownShowsConnectFailAndTheLoginButton()
    {
        LogOut();
        // The finally reopens the server even when an assert fails, so later tests can connect.
        Game.Operator("close");
        try
        {
            Login("13900000000", "secret1");
            Game.WaitFor(() => GameObject.Find("HUDInfo") != null);
            Assert.Equal("Cannot connect, please check the network", GameObject.Find("HUDInfo").GetComponent<UILabel>().text);
            // After the failed connect the login button must be usable again.
            Assert.True(Game.Form<UILogin>().goLogin.activeSelf);
        }
        finally
        {
            Game.Operator("open");
        }
        Game.EnsureLobby();
    }

    // with people ahead ("queue 3") the login waits in the queue; "move 1" moves it up; cancel goes back to the login screen.
    [Fact]
    public void LoginQueueShowsThePlaceAndCancelReturnsToLogin()
    {
        LogOut();
        // Three players are queued ahead, and the finally resets the queue to 0 so later logins
        // don't wait.
        Game.Operator("queue 3");
        try
        {
            Login("13900000000", "secret1");
            Game.WaitFor(() => Game.Form<UIWaitLogin>() != null);
            // The bracket tags are the label's colour markup around the place number.
            Assert.Contains("[6b8bb2]3[-] players ahead", Game.Show());
            Game.Operator("move 1");
            Game.WaitFor(() => Game.Show().Contains("[6b8bb2]2[-] players ahead"));
            Game.Run("call UIWaitLogin.OnBtnCancel");
            Game.WaitFor(() => Game.Form<UIWaitLogin>() == null && Game.Form<UILogin>() != null);
            // Cancelling must also remove the queued login on the server, not only close the form.
            Assert.DoesNotContain("queued", Game.Operator("list"));
        }
        finally
        {
            Game.Operator("queue 0");
        }
        Game.EnsureLobby();
    }

    // A new phone account: log in, then the first-login profile (city, name) and the finish step to the lobby.
    static void LoginNew(string phone, string name)
    {
        LogOut();
        // The password is built from the phone number, so callers pass only the number.
        Login(phone, "pw" + phone);
        FinishProfile(name);
    }

    static void FinishProfile(string name)
    {
        Game.WaitFor(() => Game.Form<UIMe>() != null || Game.Form<UILobby>() != null);
        // An account with its profile already done lands in the lobby and needs nothing more.
        if (Game.Form<UILobby>() != null) return;
        Game.Run("call UIMe_Info.btnCity", "call \"UICity/=China mainland.OnClick\"", "call UICity/=Beijing.OnClick",
            "set UIMe_Info.uiName " + name, "call UIMe_Info.OnClickSave");
        // After the save the Me form moves to the find-club step, whose finish button leads to the
        // lobby.
        Game.WaitFor(() => MeManager.Instance.CurMeType == UIMeTypeEnum.FindClub);
        Game.Run("call UIMe/uiFindClub/UIMe_JoinClub.OnClickFinish");
        Game.WaitFor(() => Game.Form<UILobby>() != null);
    }

    static void OpenAccounts()
    {
        Game.Run("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickMePage 4", "call UIMe/uiSystem/UIMe_System.OnClickAccountMgr");
        Game.WaitFor(() => Game.Form<UIAccountManagement>() != null);
    }

    // a dropped link asks; OK reconnects with the same account and stays on the screen.
    [Fact]
    public void DroppedLinkAsksAndOkReconnects()
    {
        Game.EnsureLobby();
        // The role id is kept to find the same account's session after the reconnect.
        int role = PlayerMain.Instance.MainRole.roleid;
        // Closing the server drops the link without a logout, so Client.OnEvent raises the prompt.
        // The server is reopened before OK so the reconnect with the old token can succeed.
        Game.Operator("close");
        Game.WaitFor(() => Game.Form<UIMessageBox>() != null);
        Assert.Contains("lbContent: Cannot connect, please check the network", Game.Show());
        Game.Operator("open");
        Game.Run("call UIMessageBox.OnClickOk");
        // The role appearing again shows the reconnect signed in as the same account. The lobby
        // must stay up and the login form must never open.
        Game.WaitFor(() => Game.Operator("list").Contains("role " + role + " "));
        Assert.NotNull(Game.Form<UILobby>());
        Assert.Null(Game.Form<UILogin>());
    }

    // the saved account signs in by itself at the next start (a second player process, own data folder); the
    // settings keep its password coded, and one that an earlier build saved plain still signs in.
    [Fact]
    public void SavedAccountSignsInByItselfAtTheNextStart()
    {
        Game.EnsureLobby();
        string dir = Path.Combine(Path.GetTempPath(), "poker-auto-" + Guid.NewGuid().ToString("N"));
        string prefs = Path.Combine(dir, "PlayerPrefs.json");
        // The first process signs in by hand, and the type 1 path writes the account and coded
        // password into PlayerPrefs.json.
        string first = RunPlayer(dir, "wait 4", "set UILogin.edUserName 13800000009", "set UILogin.edPassword pw9",
            "set UILogin.tgArgeeTips true", "call UILogin.OnClickLogin", "wait 3", "show", "quit");
        Assert.Contains("[UIMe]", first);
        Assert.DoesNotContain("pw9", File.ReadAllText(prefs));
        string second = RunPlayer(dir, "wait 6", "show", "quit");
        Assert.Contains("platform: sLogin", second);
        Assert.Contains("[UIMe]", second);
        // signed in with the password read back, so the same coded password is saved again
        Assert.Contains("\"s:" + StringUtility.Encrypt("pw9") + "\"", File.ReadAllText(prefs));
        // "pw9" has three characters, not a multiple of four, so Convert.FromBase64String throws.
        // Decrypt then returns it unchanged, and the third start still signs in.
        File.WriteAllText(prefs, File.ReadAllText(prefs).Replace(StringUtility.Encrypt("pw9"), "pw9"));
        string third = RunPlayer(dir, "wait 6", "show", "quit");
        Assert.Contains("[UIMe]", third);
    }

    static string RunPlayer(string dir, params string[] lines)
    {
        Directory.CreateDirectory(dir);
        string script = Path.Combine(dir, "script.txt");
        File.WriteAllLines(script, lines);
        // The player assembly runs under dotnet in its own process. POKER_DATA_DIR points its data
        // at the given folder, and the script file supplies its commands.
        ProcessStartInfo psi = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
        psi.ArgumentList.Add(typeof(UnityPlayer.Player).Assembly.Location);
        foreach (string a in new[] { "--script", script, "--no-stdin" }) psi.ArgumentList.Add(a);
        psi.Environment["POKER_DATA_DIR"] = dir;
        using (Process p = Process.Start(psi))
        {
            // Output is read to the end before waiting, so a full pipe can't stall the child. The
            // process must then exit within 60 seconds.
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(60000));
            return output;
        }
    }

    // register through the SMS-code and password pages; the password page checks for an empty password.
    [Fact]
    public void RegisterWithAnSmsCodeLeadsBackToLogin()
    {
        LogOut();
        Game.Run("call UILogin.OnClickRegister", "set UIRegister/mVailNum.inputPhone 13700000005", "call UIRegister/mVailNum.OnClickGetVailNum");
        Game.WaitFor(() => Game.Show().Contains("label mVailNum/lbGetVailNum: 5"));
        Game.Run("set UIRegister/mVailNum.inputVailNum 1234", "call UIRegister/mVailNum.OnClickNext");
        Game.WaitFor(() => Game.Show().Contains("input mInputPass/inputPassword"));
        // Confirming with an empty password must warn before the filled-in one is accepted.
        Game.Run("call UIRegister/mInputPass.OnClickSure");
        Assert.Contains("lbContent: Please enter the password!", Game.Show());
        Game.Run("call UIMessageBox.OnClickOk", "set UIRegister/mInputPass.inputPassword pw5", "call UIRegister/mInputPass.OnClickSure");
        Game.WaitFor(() => Game.Show().Contains("lbContent: Registered"));
        Game.Run("call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Form<UIRegister>() == null && Game.Form<UILogin>() != null);
        Game.EnsureLobby();
    }

    // a forgotten password is reset through the same pages, then the player signs in again.
    [Fact]
    public void ForgottenPasswordIsResetThenSignInAgain()
    {
        LogOut();
        // The shared account's password is reset to the value other tests sign in with, so their
        // logins keep working.
        Game.Run("call UILogin.OnClickForgetPass", "set UIRegister/mVailNum.inputPhone 13900000000",
            "set UIRegister/mVailNum.inputVailNum 4321", "call UIRegister/mVailNum.OnClickNext");
        Game.WaitFor(() => Game.Show().Contains("input mInputPass/inputPassword"));
        Game.Run("set UIRegister/mInputPass.inputPassword secret1", "call UIRegister/mInputPass.OnClickSure");
        Game.WaitFor(() => Game.Show().Contains("lbContent: Password changed, please sign in again"));
        Game.Run("call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Form<UIRegister>() == null && Game.Form<UILogin>() != null);
        Game.EnsureLobby();
    }

    // the terms page shows the agreement; the area and the (debug) server picked show on the login screen.
    [Fact]
    public void TermsAreaAndServerChoicesShowOnTheLoginScreen()
    {
        LogOut();
        // Update is called directly so the agreement page fills in its text.
        Game.Run("call UILogin.OnClickCheckTips", "call UIRegister/goAgreement/UIRegisterAgreement.Update");
        Game.WaitFor(() => Game.Show().Contains("label goAgreement/lbContent: Terms of use"));
        Game.Run("call UIRegister/goAgreement/UIRegisterAgreement.btnBack");
        Game.WaitFor(() => Game.Form<UIRegister>() == null);
        try
        {
            Game.Run("call UILogin.OnClickChooseArea");
            Assert.Contains("label gridItem/2: Hong Kong +852", Game.Show());
            // The finally picks item 1 again, so later tests see the first area.
            Game.Run("call UIPopupListUnity.OnChooseItem 2", "set UILogin.ltServer 测试服务器(6005)", "call UILogin.OnSelectionChange");
            string shown = Game.Show();
            Assert.Contains("label lbArea: HK +852", shown);
            Assert.Contains("label lbCurChoose: 测试服务器(6005)", shown);
            // The chosen area's code reaches LoginMgr as digits only.
            Assert.Equal("852", GameSystem.Instance.mClient.mLoginMgr.strAreaCode);
        }
        finally
        {
            Game.Run("call UILogin.OnClickChooseArea", "call UIPopupListUnity.OnChooseItem 1");
        }
        Game.EnsureLobby();
    }

    // the language picked on the login screen relabels it.
    [Fact]
    public void LanguageChoiceRelabelsTheLoginScreen()
    {
        LogOut();
        try
        {
            // Item 1 gives Chinese labels. The finally picks item 2, and the English label is
            // checked after it.
            Game.Run("call UILogin.OnClickChooseLanguage", "call UILanguageList.OnChooseItem 1");
            Game.WaitFor(() => Game.Form<UILogin>() != null);
            Assert.Contains("label lbForGetPassWorld: 忘记密码", Game.Show());
        }
        finally
        {
            Game.Run("call UILogin.OnClickChooseLanguage", "call UILanguageList.OnChooseItem 2");
        }
        Game.WaitFor(() => Game.Form<UILogin>() != null);
        Assert.Contains("label lbForGetPassWorld: Forgot password", Game.Show());
        Game.EnsureLobby();
    }

    // a saved account is switched to from the accounts page, and a saved account removed.
    [Fact]
    public void SavedAccountsSwitchAndRemove()
    {
        Game.EnsureLobby();
        // The shared account's role is kept to check that the switch lands on it.
        int shared = PlayerMain.Instance.MainRole.roleid;
        LoginNew("13800000007", "Seventh");
        OpenAccounts();
        Assert.Contains("lbDis: 13800000007", Game.Show());
        Game.Run("call UIAccountManagement/lstAccountInfo/=13900000000.OnClickItem");
        Game.WaitFor(() => Game.Form<UITipsSuccess>() != null);
        Assert.Equal(shared, PlayerMain.Instance.MainRole.roleid);
        // Edit mode is turned on before the delete call, with a short wait between them.
        Game.Run("call UIAccountManagement.OnClickBtnEditer", "wait 0.5", "call UIAccountManagement/lstAccountInfo/=13800000007.OnClickDelete");
        Game.WaitFor(() => Game.Form<UIMessageBox>() != null);
        Game.Run("call UIMessageBox.OnClickOk");
        Game.WaitFor(() => !Game.Show().Contains("lbDis: 13800000007"));
        Assert.Contains("lbDis: 13900000000", Game.Show());
        Game.EnsureLobby();
    }

    // a guest binds a phone (the system page's change-password button opens the bind pages for a guest), whose password
    // the settings keep coded; the phone then signs in to the guest's account.
    [Fact]
    public void GuestBindsAPhoneAndThePhoneSignsInToTheSameAccount()
    {
        LogOut();
        Game.Run("set UILogin.tgArgeeTips true", "call UILogin.OnClickGuest");
        FinishProfile("Guest");
        int guest = PlayerMain.Instance.MainRole.roleid;
        Game.Run("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickMePage 4");
        // A guest's system page offers binding. After binding, the same label must read change
        // password, which shows the bind took.
        Assert.Contains("label uiSystem/lbChangeMimaOrBangding: 账号绑定", Game.Show());
        Game.Run("call UIMe/uiSystem/UIMe_System.OnClickChangePassword", "set UIRegister/mVailNum.inputPhone 13600000006",
            "set UIRegister/mVailNum.inputVailNum 2222", "call UIRegister/mVailNum.OnClickNext");
        Game.WaitFor(() => Game.Show().Contains("input mInputPass/inputPassword"));
        Game.Run("set UIRegister/mInputPass.inputPassword bound1", "call UIRegister/mInputPass.OnClickSure");
        Game.WaitFor(() => Game.Show().Contains("lbContent: Account bound"));
        Assert.Contains("label uiSystem/lbChangeMimaOrBangding: 修改密码", Game.Show());
        // The bound password must not appear in plain in the main process's settings file.
        Assert.DoesNotContain("bound1", File.ReadAllText(Path.Combine(Application.persistentDataPath, "PlayerPrefs.json")));
        Game.Run("call UIMessageBox.OnClickOk");

        LogOut();
        Login("13600000006", "bound1");
        Game.WaitFor(() => Game.Form<UIMe>() != null || Game.Form<UILobby>() != null);
        // The same role id shows the phone signs in to the guest's account rather than a new one.
        Assert.Equal(guest, PlayerMain.Instance.MainRole.roleid);
        Game.EnsureLobby();
    }
}
