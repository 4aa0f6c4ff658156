/*
 * Covers the main menu: the logo and its start button, the worlds menu's star total and world
 * two's unlock, Escape and settings navigation with the quit dialog, video for coins, the rate-us
 * prompts over several app starts, the WiFi icon and its menu, the clock sound and the banner
 * layout. Run turns each "key=value" into a tab-separated int line of a prefs file that the new
 * GameRun starts from. Restart begins a fresh run that still sees the prefs saved so far, which
 * several tests use to check what lasts across starts.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>Starts the game on saved progress given as int prefs "key=value".</summary>
    public static GameRun Run(params string[] prefs)
    {
        // A fresh temp file is made for each run, so prefs from one test never feed into another's
        // start.
        string path = Path.GetTempFileName();
        // Replacing the '=' with a tab turns "coins=5" into "int", "coins", "5" separated by tabs.
        File.WriteAllLines(path, prefs.Select(p => "int\t" + p.Replace('=', '\t')));
        return new GameRun(path);
    }

    /// <summary>
    /// activeInHierarchy is false whenever a parent is inactive, so a menu under a hidden holder
    /// does not count as shown.
    /// </summary>
    public static bool Shown(string name) { return GameHost.FindAny(name).activeInHierarchy; }

    /// <summary>Plays world one's first level and leaves it by its results' Continue, back to the menu.</summary>
    static string FromGame(GameRun run)
    {
        // Returns what run.Do reports for all four steps, so callers can search it or ignore it.
        return run.Do("click GameControllerMainMenu.PlayLevel 0", "wait 1", "click HighScoreMenu.ContinueBtn", "wait 1");
    }

    [Fact]
    public void FirstStartShowsTheLogoWhoseStartOpensTheTutorialOrTheWorlds()
    {
        using (GameRun run = new GameRun())
        {
            Assert.True(Shown("logo"));
            // Without isTutorial the start button goes through Loading to the Tutorial scene.
            Assert.Contains("Loaded scene \"Loading\"\nLoaded scene \"Tutorial\"", run.Do("click GameControllerMenu.LogoHolderStartBtn", "wait 0.1"));
        }
        using (GameRun run = Run("isTutorial=1"))
        {
            // The first start after the tutorial requests no interstitial ad; after Restart the
            // same button does request one.
            Assert.DoesNotContain("interstitial", run.Do("click GameControllerMenu.LogoHolderStartBtn", "wait 0.5"));
            Assert.True(Shown("worldMenu"));
            Assert.False(Shown("logo"));
            using (GameRun again = run.Restart())
            {
                Assert.True(Shown("logo"));
                Assert.Contains("Ad: interstitial Chartboost", again.Do("click GameControllerMenu.LogoHolderStartBtn"));
            }
        }
    }

    [Fact]
    public void WorldsMenuSumsTheOpenSlotsAndUnlocksWorldTwoAt35Stars()
    {
        // 34 stars in the open slots; level five's time attack is locked, so its stars do not count.
        GameRun run = Run("isTutorial=1", "starsWonLevelOne=5", "starsWonLevelTwo=5", "starsWonLevelTwoTA=5", "starsWonLevelThree=5",
            "starsWonLevelThreeTA=5", "starsWonLevelFour=5", "starsWonLevelFourTA=4", "starsWonLevelFiveTA=5");
        // The open slots hold 5+5+5+5+5+5+4 = 34 stars, one short of 35, so world two stays locked
        // and worldTwoUnlocked stays 0.
        run.Do("click GameControllerMenu.LogoHolderStartBtn", "wait 3");
        Assert.Equal("34/45", run.Text("WorldOneStars"));
        Assert.Equal("0/50", run.Text("WorldTwoStars"));
        Assert.True(Shown("World2Lock"));
        Assert.Equal(0, PlayerPrefs.GetInt("worldTwoUnlocked"));

        // Raising level four's time attack to 5 stars makes 35. The unlock pref is saved at the
        // next start, but World2Lock stays up for about two more seconds before the play button
        // replaces it.
        PlayerPrefs.SetInt("starsWonLevelFourTA", 5);
        using (GameRun again = run.Restart())
        {
            again.Do("click GameControllerMenu.LogoHolderStartBtn", "wait 0.5");
            Assert.Equal("35/45", again.Text("WorldOneStars"));
            Assert.Equal(1, PlayerPrefs.GetInt("worldTwoUnlocked"));
            Assert.True(Shown("World2Lock"));
            again.Do("wait 2");
            Assert.False(Shown("World2Lock"));
            Assert.True(Shown("World2PlayButton"));
        }
    }

    [Fact]
    public void SettingsAndEscapeGoBackAndTheQuitDialogEndsTheGameAfterTheExitAd()
    {
        using (GameRun run = Run("isTutorial=1"))
        {
            // Settings opened from the worlds menu or a level menu return to that same menu on
            // Escape.
            run.Do("click GameControllerMenu.LogoHolderStartBtn", "click GameControllerMenu.SettingsFromWorldsOrLevels");
            Assert.True(Shown("settings"));
            run.Do("key Escape");
            Assert.True(Shown("worldMenu"));
            run.Do("click GameControllerMenu.LoadWorldOne 1", "click GameControllerMenu.SettingsFromWorldsOrLevels", "key Escape");
            Assert.True(Shown("levelMenu_1"));
            // The first Escape goes from the level menu back to the worlds menu, and the second
            // opens the quit dialog.
            run.Do("key Escape", "key Escape");
            Assert.True(Shown("quitMenu"));
            run.Do("click GameControllerMenu.QuitGameNoButton");
            Assert.True(Shown("worldMenu"));
            // No keeps the game running. Yes first shows the exit interstitial and only then sets
            // quitRequested.
            Assert.False(Player.quitRequested);
            Assert.Contains("Ad: interstitial Exit", run.Do("key Escape", "click GameControllerMenu.QuitGameYesButton"));
            Assert.True(Player.quitRequested);
        }
    }

    [Fact]
    public void VideoForCoinsAddsSavedCoinsAndNoReturnsWithout()
    {
        GameRun run = Run("isTutorial=1");
        run.Do("click GameControllerMenu.LogoHolderStartBtn", "click GameControllerMenu.VideoForCoinsBtn");
        Assert.True(Shown("videoForCoinsMenu"));
        // Yes adds coins, shown as 150 and still 150 after Restart. No, asked from the level menu,
        // adds nothing and returns there.
        run.Do("click GameControllerMenu.VideoForCoinsYes");
        Assert.Equal("150", run.Text("coins"));
        Assert.True(Shown("worldMenu"));

        run.Do("click GameControllerMenu.LoadWorldOne 1", "click GameControllerMenu.VideoForCoinsBtn", "click GameControllerMenu.VideoForCoinsNo");
        Assert.True(Shown("levelMenu_1"));
        using (GameRun again = run.Restart())
        {
            Assert.Equal("150", again.Text("coins"));
        }
    }

    [Fact]
    public void RateUsShowsOnTheStartsTheRulesNameOnceEach()
    {
        // Starts 2-3 and 4-5 on the first game of the start, then once world two is open; never on the logo.
        GameRun run = Run("isTutorial=1", "numberOfAppStarts=1");
        // try/finally is used because each Restart replaces run, so a using block would dispose
        // only the first run.
        try
        {
            Assert.False(Shown("rateUsMenu"));
            FromGame(run);
            Assert.True(Shown("rateUsMenu"));
            run.Do("click GameControllerMenu.ShowMainMenu");
            FromGame(run);
            Assert.False(Shown("rateUsMenu"));
            foreach (bool expected in new[] { false, true, true, false })
            {
                // World two is unlocked just before the restart that follows start 4, so the last
                // prompts are reached only with it open.
                if (GeneralSettings.numberOfAppStarts == 4) PlayerPrefs.SetInt("worldTwoUnlocked", 1);
                run = run.Restart();
                FromGame(run);
                Assert.Equal(expected, Shown("rateUsMenu"));
            }
            // Each of the three prompts was shown exactly once and remindMeLater was never set.
            Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { "rateUsOneShown", "rateUsTwoShown", "rateUsThreeShown", "remindMeLater" }.Select(k => PlayerPrefs.GetInt(k)));
        }
        finally { run.Dispose(); }
    }

    [Fact]
    public void WiFiIconFollowsThePingAndItsMenuOpensAndCloses()
    {
        using (GameRun run = Run("isTutorial=1"))
        {
            run.Do("click GameControllerMenu.LogoHolderStartBtn");
            GameObject icon = GameHost.FindAny("wifiIcon");
            // The icon is forced on by hand; after 1.2 s the ping check must have hidden it again.
            icon.SetActive(true);
            run.Do("wait 1.2");
            Assert.False(icon.activeSelf);

            run.Do("click GameControllerMenu.ClickOnTurnWiFiOnIcon");
            Assert.True(Shown("turnWiFiOnMenu"));
            run.Do("click GameControllerMenu.CloseWiFiMenu");
            Assert.True(Shown("worldMenu"));
            run.Do("click GameControllerMenu.ClickOnTurnWiFiOnIcon");
            // The turn-on button logs the error line searched for here and returns to the worlds
            // menu.
            Assert.Contains("Error Contacting Android u TurnOnWiFi!", run.Do("click GameControllerMenu.TurnWiFiOnMenuButton"));
            Assert.True(Shown("worldMenu"));
        }
    }

    [Fact]
    public void ClockSoundRestartsWhenClickedWhilePlaying()
    {
        using (GameRun run = new GameRun())
        {
            AudioSource clock = SoundManager.Instance.soundClickOnClockInMenu;
            // Two clicks in a row: the second restarts the clip while it is still playing, so it
            // ends up playing with playCount 2.
            run.Do("click GameControllerMenu.ClickOnClockInMenuSound", "click GameControllerMenu.ClickOnClockInMenuSound");
            Assert.True(clock.isPlaying);
            Assert.Equal(2, clock.playCount);
        }
    }

    [Fact]
    public void BannerMessageShrinksAndMovesTheMenusAgainOnEachMenuLoad()
    {
        using (GameRun run = Run("isTutorial=1"))
        {
            // send delivers the banner message to AdManager. true scales worldMenu to 0.8, moves
            // rectLevel_1 to y -65 and sets bannerShown.
            run.Do("send AdManager BannerLoadedMessageFromAndroid true");
            Assert.Equal(0.8f, GameHost.FindAny("worldMenu").transform.localScale.x);
            Assert.Equal(new Vector2(0, -65), ((RectTransform)GameHost.FindAny("rectLevel_1").transform).anchoredPosition);
            Assert.True(GeneralSettings.bannerShown);

            // Each return from a game reloads the menu and applies the banner layout again, so
            // levelMenu_1 is scaled too. After the false message the next load leaves the scale at
            // 1.
            FromGame(run);
            Assert.Equal(0.8f, GameHost.FindAny("levelMenu_1").transform.localScale.x);
            run.Do("send AdManager BannerLoadedMessageFromAndroid false");
            Assert.False(GeneralSettings.bannerShown);
            FromGame(run);
            Assert.Equal(1f, GameHost.FindAny("levelMenu_1").transform.localScale.x);
        }
    }
}
