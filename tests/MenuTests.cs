/*
 * Drive the title menus through the test host by tapping screen points and pressing named buttons.
 * Each test then checks what is drawn, which sounds play, what the host reports, which scene loads
 * and what PlayerPrefs holds. Static quit flags are reset first because static fields outlive a
 * single test.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
    [Fact]
    public void MenuTitleScreenQuitPromptHelpMoreAppsAndSoundPrefs()
    {
        Menu.isQuit = false;
        // An unrecognised MusicOn value is expected back as "True" after the first frame, while a
        // valid "False" for SoundOn is kept.
        PlayerPrefs.SetString("MusicOn", "maybe");
        PlayerPrefs.SetString("SoundOn", "False");
        Play(0);
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        // With music on the listener volume is expected to be 3. Setting MusicOn to False at the
        // end drops it to 0 on the next frame.
        Assert.Equal(3, AudioListener.volume);
        Press("helpBtn");
        Assert.True(Shows("helpText"));
        // No click plays here because SoundOn is still False.
        Assert.Empty(Host.played);
        Tap(1000, 100);
        Assert.False(Shows("helpText"));
        PlayerPrefs.SetString("SoundOn", "True");
        Press("more_apps_btn");
        Assert.Equal(new[] { "click" }, Host.played);
        Assert.Single(Host.reports, r => r.StartsWith("opened https://play.google.com/store/"));
        // After the host becomes a Windows editor, a second press adds no further opened report.
        Host.Device(1280, 720, RuntimePlatform.WindowsEditor, 60);
        Press("more_apps_btn");
        Assert.Single(Host.reports, r => r.StartsWith("opened"));
        // Escape takes effect only on a frame, so each key press is followed by Host.Frame before
        // the exit dialog is checked.
        Host.Key(KeyCode.Escape);
        Host.Frame();
        Assert.True(Shows("bg_exit"));
        // A tap at (700, 400) dismisses the exit dialog, while one at (700, 280) confirms
        // quitting.
        Tap(700, 400);
        Assert.False(Shows("bg_exit"));
        Host.Key(KeyCode.Escape);
        Host.Frame();
        Tap(700, 280);
        Assert.Contains("quit", Host.reports);
        PlayerPrefs.SetString("MusicOn", "False");
        Host.Frame();
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void MenuMissionOneBacksToTheTitleAndPlaysLevelOne()
    {
        Menu.isQuit = false;
        Play(0);
        Press("Play_Btn");
        Assert.True(Shows("levelheader1ul"));
        Tap(650, 50);
        Assert.True(Shows("Play_Btn"));
        Press("Play_Btn");
        Tap(620, 370);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Theory]
    [InlineData(2, 8)]
    [InlineData(3, 18)]
    [InlineData(4, 30)]
    [InlineData(5, 45)]
    public void MenuMissionPageUnlocksFromThePreviousLevelAndPlaysWithItsStartingScore(int page, int score)
    {
        Menu.isQuit = false;
        Play(0);
        Press("Play_Btn");
        // Each tap at (1190, 590) advances one mission page, so page 4 needs three taps.
        for (int i = 1; i < page; i++)
            Tap(1190, 590);
        // The red marker sits at 10% of the width plus 3.5% per page. For page 3 that is 1280 *
        // 0.17 = 217.6, compared to two decimal places.
        Assert.Equal(1280 * (0.1f + 0.035f * (page - 1)), Host.drawn.Single(d => d.text == "reddot").rect.x, 2);
        Assert.True(Shows("levelheaderlock" + page) && Shows("lockedmessage"));
        // While the page is locked, tapping the play area leaves scene 0 loaded.
        Tap(620, 370);
        Assert.Equal(0, Application.loadedLevel);
        // Marking the previous level cleared unlocks the page on the next frame. The level then
        // starts with the inline score, such as 30 for page 4.
        PlayerPrefs.SetString("level" + (page - 1) + "cleared", "True");
        Host.Frame();
        Assert.True(Shows("levelheaderul" + page));
        Tap(620, 370);
        Assert.Equal(page, Application.loadedLevel);
        Assert.Equal(score, GameManager.score);
    }

    [Fact]
    public void MenuSettingsFlipAndSaveMusicAndSound()
    {
        Menu.isQuit = false;
        Play(0);
        Press("settingBtn");
        Press("Music_On_Btn");
        Press("Sound_On_Btn");
        Assert.True(Shows("Music_Off_Btn") && Shows("Sound_Off_Btn"));
        // The prefs file is read directly, with one tab-separated name, type and value line per
        // key, so the toggles must already be on disk.
        Assert.Contains("MusicOn\tstring\tFalse", File.ReadAllText(Prefs));
        Assert.Contains("SoundOn\tstring\tFalse", File.ReadAllText(Prefs));
        Tap(500, 420);
        Assert.True(Shows("Play_Btn"));
    }

    [Fact]
    public void Menu1SettingsShareQuitDialogAndPlay()
    {
        Menu1.isQuit = false;
        var menu = Add<Menu1>("Menu");
        Fill(menu, true);
        menu.mySkin = Scenes.Skin();
        Host.Frame();
        Press("Setting_Btn");
        Press("musicOnText");
        Press("texSoundOn");
        Assert.True(Shows("musicOffText") && Shows("texSoundOff"));
        Assert.Equal("False False", PlayerPrefs.GetString("MusicOn") + " " + PlayerPrefs.GetString("SoundOn"));
        Press("closeBtn");
        Assert.False(Shows("soundDialogue"));
        Tap(200, 430);
        Assert.Single(Host.reports, r => r.StartsWith("opened http://www.facebook.com/sharer.php"));
        Host.Key(KeyCode.Escape);
        Host.Frame();
        // In this dialog texNo reports quit and texYes hides the prompt.
        Press("texNo");
        Assert.Contains("quit", Host.reports);
        Press("texYes");
        Assert.False(Shows("texQuit"));
        // Reports are counted first so only those caused by the play tap are compared.
        int reports = Host.reports.Count;
        Tap(200, 170);
        Assert.Equal(new[] { "activity indicator style Large", "activity indicator started", "loaded scene 1" }, Host.reports.Skip(reports));
    }

    [Fact]
    public void MainobjectMovesBetweenMissionScreensAndPlaysByLevelsCleared()
    {
        var screens = Add<mainobject>("MainObject");
        Fill(screens, true);
        screens.mySkin = Scenes.Skin();
        Host.Frame();
        // The first frame stores 1 as LevelsCleared, and only the first mission's camera starts
        // active.
        Assert.Equal(1, PlayerPrefs.GetInt("LevelsCleared"));
        Assert.True(screens.LevelOneCamera.activeSelf);
        Assert.False(screens.LevelTwoCamera.activeSelf || screens.Name_Mission1.activeSelf || screens.CameraObject.activeSelf);
        Press("upbutton");
        Assert.True(screens.Name_Mission2.activeSelf && screens.LevelTwoCamera.activeSelf);
        Assert.False(screens.LevelOneCamera.activeSelf);
        // The latest button shows on the screen one past LevelsCleared: screen 2 while it is 1,
        // and screen 3 once it is 2.
        Assert.True(Shows("latest-button"));
        Press("upbutton");
        Assert.True(screens.Name_Mission3.activeSelf && screens.LevelThreeCamera.activeSelf);
        Assert.False(Shows("latest-button"));
        PlayerPrefs.SetInt("LevelsCleared", 2);
        Host.Frame();
        Assert.True(Shows("latest-button"));
        Press("downbutton");
        Press("downbutton");
        Assert.True(screens.LevelOneCamera.activeSelf);
        Assert.False(screens.Name_Mission2.activeSelf);
        Press("latest-button");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void LeadboltAdLoadsADisplayAdAtStartAndAgainWhenAModuleFails()
    {
        // The ad hooks log to the console. It is restored before the assertions so a failure
        // cannot leave it redirected.
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        Play(0);
        GameObject menu = GameObject.Find("Menu");
        Assert.Contains("ad: load display ad of section YOUR_LEADBOLT_SECTION_ID", output.ToString());
        menu.GetComponent<LeadboltAd>().onModuleFailedEvent();
        menu.GetComponent<Menu>().onModuleFailedEvent();
        Console.SetOut(console);
        // One load and show at start, plus one for each of the two failure events, gives three of
        // each.
        Assert.Equal(3, Regex.Matches(output.ToString(), "ad: load display ad").Count);
        Assert.Equal(3, Regex.Matches(output.ToString(), "ad: show display ad").Count);
    }
}
