/*
 * Drives the Me > System settings page through scripted commands to Game.Run and checks the
 * results on screen, in game state, in PlayerPrefs and in the server's operator replies. Each test
 * starts with OpenSettings, which goes from the lobby to the Me form and waits until its current
 * page is System. Box and Hud wait for a message box or the HUD label and return its text without
 * closing anything. The language, sound and push switch tests put their settings back in a finally
 * block, and every test ends with Game.EnsureLobby so the next one starts from the lobby.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Settings jobs (Me > System) through the player's loop against the stand-ins.</summary>
public class SettingsJobTests
{
    /// <summary>
    /// Path of the settings page component, placed before a handler name in "call" commands so they
    /// reach its methods.
    /// </summary>
    const string Page = "UIMe/uiSystem/UIMe_System";

    // The lobby's "me" page, then the settings page of the Me form.
    static UIMe_System OpenSettings()
    {
        Game.EnsureLobby();
        // The sub page is passed as the enum's int value because the command takes a plain number.
        Game.Run("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickMePage " + (int)UIMeTypeEnum.System);
        // Both conditions are checked because the Me form can exist before its current page has
        // become System.
        Game.WaitFor(() => Game.Form<UIMe>() != null && MeManager.Instance.CurMeType == UIMeTypeEnum.System);
        // The page component is returned so a test can read its fields directly, as the store row
        // test does.
        return Game.Form<UIMe>().uiSystem.GetComponent<UIMe_System>();
    }

    /// <summary>
    /// Blocks until a message box is open and returns its content; the box stays open, so the
    /// caller answers it with OnClickOk or OnClickCancel.
    /// </summary>
    static string Box()
    {
        Game.WaitFor(() => Game.Form<UIMessageBox>() != null);
        return Game.Form<UIMessageBox>().lbContent.text;
    }

    /// <summary>
    /// Finds the HUD notice by the object name HUDInfo, used here for the short result of clearing
    /// the cache.
    /// </summary>
    static string Hud()
    {
        Game.WaitFor(() => GameObject.Find("HUDInfo") != null);
        return GameObject.Find("HUDInfo").GetComponent<UILabel>().text;
    }

    [Fact]
    public void ChoosingChineseRebuildsTheSettingsAndTheTablesInChinese()
    {
        OpenSettings();
        try
        {
            // Item 1 of the language list is the one the checks below tie to LanguageID 1.
            Game.Run("call " + Page + ".OnClickChooseLanguage", "call UILanguageList.OnChooseItem 1");
            Game.WaitFor(() => Game.Form<UIMe>() != null && LoginMgr.LanguageID == 1);
            Assert.Contains("uiSystem/lb_Language: 中文", Game.Show());
            // The shop item name shows that the config tables were reloaded in the chosen
            // language, not only the page labels.
            Assert.Equal("金币x10000", ConfStore.Instance.GetShopItem(1001).m_Name);
            // The default of 0 keeps a missing PlayerPrefs key from passing as language 1.
            Assert.Equal(1, PlayerPrefs.GetInt("SY_LastChooseLanguage", 0));
        }
        finally
        {
            // Item 2 is chosen again even when a check failed, so later tests see English; the
            // checks after the finally confirm that the labels and tables went back too.
            Game.Run("call " + Page + ".OnClickChooseLanguage", "call UILanguageList.OnChooseItem 2");
        }
        Game.WaitFor(() => LoginMgr.LanguageID == 2);
        Assert.Contains("uiSystem/lb_Language: English", Game.Show());
        Assert.Equal("Gold x10000", ConfStore.Instance.GetShopItem(1001).m_Name);
        Game.EnsureLobby();
    }

    [Fact]
    public void ASwitchLeftHalfwaySnapsToTheNearerEndAndIsKept()
    {
        OpenSettings();
        try
        {
            // Releasing a slider runs its handler, which snaps the value to an end: 0.3 is nearer
            // 0, so game sound turns off, while shake is set straight to 0. The short wait lets
            // the snapped values reach the display.
            Game.Run("set UIMe/uiSystem.sdGameSound 0.3", "call " + Page + ".OnGameSoundReleaseFg",
                "set UIMe/uiSystem.sdShake 0", "call " + Page + ".OnShakeReleaseFg", "wait 0.2");
            string show = Game.Show();
            Assert.Contains("uiSystem/sdGameSound: 0", show);
            Assert.Contains("uiSystem/sdShake: 0", show);
            Assert.False(GameAudio.Instance.bSoundEffOn);
            Assert.False(GameAudio.Instance.bShakeOn);
            // The default of 1 keeps a missing key from passing; the stored 0 shows that the off
            // state was saved.
            Assert.Equal(0, PlayerPrefs.GetInt("NorleVio_Audio", 1));

            // 0.6 is past the middle, so releasing it snaps the slider to 1 and turns sound
            // effects back on.
            Game.Run("set UIMe/uiSystem.sdGameSound 0.6", "call " + Page + ".OnGameSoundReleaseFg", "wait 0.2");
            Assert.Contains("uiSystem/sdGameSound: 1", Game.Show());
            Assert.True(GameAudio.Instance.bSoundEffOn);
            // shown again from the kept values
            OpenSettings();
            // Shake was never turned back on, so the rebuilt page must still show it at 0.
            Assert.Contains("uiSystem/sdShake: 0", Game.Show());
        }
        finally
        {
            // The switches are restored through GameAudio directly, which also works when a check
            // failed before the sliders were set back.
            GameAudio.Instance.SetSoundOn(true);
            GameAudio.Instance.SetShakeOn(true);
        }
        Game.EnsureLobby();
    }

    [Fact]
    public void PushSwitchesAreSavedOnTheServerWhenLeavingAndShownAgain()
    {
        OpenSettings();
        try
        {
            Game.Run("call " + Page + ".btnPushSet");
            // The sliders are used only after the push form is open and the wait block is gone.
            Game.WaitFor(() => Game.Form<UIPushSet>() != null && !UIWaitBlock.IsShowed());
            // The fast-over switch goes off first, then the total switch.
            Game.Run("set UIPushSet.sd_FastOverSwitch 0", "call UIPushSet.OnFastOverSwitchReleaseFg",
                "set UIPushSet.sdTotleSwitch 0", "call UIPushSet.OnTotleSwitchReleaseFg");
            // One of the two fast switches is still on, hence 1/2, and with the total switch off
            // the fast group is hidden.
            Assert.Equal("1/2", Game.Form<UIPushSet>().ul_FastSwitchOpenNum.text);
            Assert.False(Game.Form<UIPushSet>().goFast.activeSelf);
            // Leaving through btnBack saves the switches; waiting for the form to close and the
            // wait block to clear lets that finish before the page is reopened.
            Game.Run("call UIPushSet.btnBack");
            Game.WaitFor(() => Game.Form<UIPushSet>() == null && !UIWaitBlock.IsShowed());

            Game.Run("call " + Page + ".btnPushSet");
            Game.WaitFor(() => Game.Form<UIPushSet>() != null && !UIWaitBlock.IsShowed());
            UIPushSet set = Game.Form<UIPushSet>();
            // The reopened form reads the saved values: total and fast-over off, fast-big still at
            // 1.
            Assert.Equal(0f, set.sdTotleSwitch.value);
            Assert.Equal(0f, set.sd_FastOverSwitch.value);
            Assert.Equal(1f, set.sd_FastBigSwitch.value);
            Assert.False(set.goFast.activeSelf);
        }
        finally
        {
            // All switches are turned back on and the form is left again so the restored values
            // are saved too.
            Game.Run("set UIPushSet.sdTotleSwitch 1", "call UIPushSet.OnTotleSwitchReleaseFg",
                "set UIPushSet.sd_FastOverSwitch 1", "call UIPushSet.OnFastOverSwitchReleaseFg", "call UIPushSet.btnBack");
        }
        // The save must finish before the test returns to the lobby.
        Game.WaitFor(() => !UIWaitBlock.IsShowed());
        Game.EnsureLobby();
    }

    [Fact]
    public void ClearCacheAsksFirstAndDeletesTheCachedPortraitsOnlyOnOk()
    {
        OpenSettings();
        // A file is written into the portrait root so its deletion can be observed; the directory
        // is created in case it does not exist yet.
        string dir = PortraitManager.Instance.GetRootPath();
        Directory.CreateDirectory(dir);
        string file = Path.Combine(dir, "role_99.png");
        File.WriteAllBytes(file, new byte[] { 1, 2, 3 });

        // The first round answers Cancel, which must leave the file in place.
        Game.Run("call " + Page + ".OnClickClearBuffer");
        Assert.Equal("Clear the cached portraits?", Box());
        Game.Run("call UIMessageBox.OnClickCancel");
        Assert.True(File.Exists(file));

        Game.Run("call " + Page + ".OnClickClearBuffer");
        // Called only to wait until the dialog is open before Ok is pressed.
        Box();
        Game.Run("call UIMessageBox.OnClickOk");
        Assert.Equal("Cleared.", Hud());
        Assert.False(File.Exists(file));
        Game.EnsureLobby();
    }

    [Fact]
    public void FeedbackNeedsAnEmailAndTwentyLettersThenIsPostedToTheWeb()
    {
        OpenSettings();
        Game.Run("call " + Page + ".btnFeedback");
        // The feedback page opens as another Me page, so the wait is on CurMeType.
        Game.WaitFor(() => MeManager.Instance.CurMeType == UIMeTypeEnum.Feedback);
        // The server's feedback record is read before any attempt, so the refusals below can be
        // shown to have posted nothing.
        string before = Game.Operator("feedback");

        // The address is refused before the content is checked, even though this content is long
        // enough.
        Game.Run("set UIMe/uiFeedback.uIn_Email nobody", "set UIMe/uiFeedback.uIn_FeedbackContent \"The lobby list is slow today.\"",
            "call UIMe/uiFeedback/UIMe_Feedback.btnSendFeedback");
        Assert.Equal("Please enter a correct e-mail address", Box());
        // With a valid address, "Too short" has only 9 characters, under the 20-letter minimum.
        Game.Run("call UIMessageBox.OnClickOk", "set UIMe/uiFeedback.uIn_Email tester@example.com",
            "set UIMe/uiFeedback.uIn_FeedbackContent \"Too short\"", "call UIMe/uiFeedback/UIMe_Feedback.btnSendFeedback");
        Assert.Equal("Please write at least 10 Chinese characters or 20 English letters", Box());
        Assert.Equal(before, Game.Operator("feedback"));

        Game.Run("call UIMessageBox.OnClickOk", "set UIMe/uiFeedback.uIn_FeedbackContent \"The lobby list is slow today.\"",
            "call UIMe/uiFeedback/UIMe_Feedback.btnSendFeedback");
        Assert.Equal("Thank you", Box());
        // The post carries Type=1 for feedback, the player's id and name, the address and the
        // content, and the address is also stored in the player's base info.
        Assert.Contains("Type=1&UserId=" + AvatarUtility.GetPlayerID() + "&NickName=" + AvatarUtility.GetPlayerName() +
            "&Email=tester@example.com&Content=The lobby list is slow today.", Game.Operator("feedback"));
        Assert.Equal("tester@example.com", AvatarUtility.GetPlayBaseInfo().email);
        // Ok is answered only once the screen capture overlay is hidden; afterwards the Me form
        // returns to the System page.
        Game.WaitFor(() => !UICaptureScreenshot.IsShowed());
        Game.Run("call UIMessageBox.OnClickOk", "wait 0.2");
        Game.WaitFor(() => MeManager.Instance.CurMeType == UIMeTypeEnum.System);
        Game.EnsureLobby();
    }

    [Fact]
    public void AReportOfTwentyLettersOrMoreIsPostedAsTypeTwo()
    {
        OpenSettings();
        Game.Run("call " + Page + ".OnClickReport", "set UIMe/goReport.uIn_FeedbackContent \"Rude player\"", "wait 0.1");
        UIMe_Report report = Game.Form<UIMe>().goReport.GetComponent<UIMe_Report>();
        Assert.Equal("(11/200)", report.lbNumTips.text);
        Assert.False(report.btnSure.isEnabled);

        Game.Run("set UIMe/goReport.uIn_FeedbackContent \"Player 100002 insults the table.\"", "wait 0.1");
        Assert.True(report.btnSure.isEnabled);
        Game.Run("call UIMe/goReport/UIMe_Report.btnSendFeedback");
        Assert.Equal("Sent. Thank you for your support", Box());
        Assert.Contains("Type=2&UserId=" + AvatarUtility.GetPlayerID(), Game.Operator("feedback"));
        Assert.Contains("Content=Player 100002 insults the table.", Game.Operator("feedback"));
        Game.WaitFor(() => !UICaptureScreenshot.IsShowed());
        Game.Run("call UIMessageBox.OnClickOk", "wait 0.2");
        Game.WaitFor(() => MeManager.Instance.CurMeType == UIMeTypeEnum.System);
        Game.EnsureLobby();
    }

    [Fact]
    public void AboutShowsTheAboutText()
    {
        OpenSettings();
        Game.Run("call " + Page + ".btnAbout", "wait 0.1");
        Assert.Contains("uiAbout/lbContent: About us\\nThis is a Texas hold'em game for fun", Game.Show());
        // back waits while the screen capture of an earlier page change still shows (a second)
        Game.WaitFor(() => !UICaptureScreenshot.IsShowed());
        Game.Run("call UIMe/uiAbout/UIMe_About.btnBack", "wait 0.2");
        Game.WaitFor(() => MeManager.Instance.CurMeType == UIMeTypeEnum.System);
        Game.EnsureLobby();
    }

    [Fact]
    public void RateTheAppOpensTheStorePageWhileItsRowStaysHidden()
    {
        UIMe_System page = OpenSettings();
        // The store row is hidden on this page, yet its handler still runs when called directly.
        Assert.False(page.goGoToAppStore.activeSelf);
        // Console output is redirected to catch what the handler logs, and the finally restores it
        // so later output is not lost.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            Game.Run("call " + Page + ".OnClickGoToAppStore");
        }
        finally
        {
            Console.SetOut(console);
        }
        // Opening the store page is seen only through this logged line.
        Assert.Contains("Application.OpenURL: http://itunes.apple.com/app/idYOUR_APP_ID", log.ToString());
        Game.EnsureLobby();
    }
}
