/*
 * Saved progress is checked by playing level one, switching the language and entering world one,
 * then restarting and comparing the saved values with copies taken before. A second test loads a
 * hand-written prefs file to pin which key fills which array slot.
 */
using UnityEngine;
using Xunit;

public class ProgressTests
{
    [Fact]
    public void ProgressSavedByTheScriptsIsReadBackAtTheNextStart()
    {
        GameRun run = LevelPlay.Start(1);
        LevelPlay.FindAll(run);
        run.Do("wait 3", "click HighScoreMenu.FillStarsInStarsInfoCard", "wait 4", "click HighScoreMenu.ContinueBtn", "wait 1",
               "click GameControllerMenu.SetLanguageInMenu _ger", "click GameControllerMenu.LoadWorldOne 1");
        // Clone copies each array, so the checks after Restart still see the pre-restart values
        // even if the same arrays are reloaded in place.
        int[] points = (int[])GeneralSettings.points.Clone(), stars = (int[])GeneralSettings.starsWonInLevel.Clone();
        int[] games = (int[])GeneralSettings.gameNumberInLevel.Clone(), highScores = (int[])GeneralSettings.highScoreInLevel.Clone();
        float[] fill = (float[])GeneralSettings.fillAmountForStarsByLevel.Clone();
        int coins = GeneralSettings.coins, menuStarts = GeneralSettings.numberOfStarts;
        // At least one star must be won, so the snapshot differs from untouched defaults.
        Assert.True(stars[0] >= 1);

        using (GameRun again = run.Restart())
        {
            // Two app starts are expected, while coins and menu starts must match the values read
            // before the restart.
            Assert.Contains("Progress read back: coins " + coins + ", app starts 2, menu starts " + menuStarts, again.All);
            Assert.Equal(points, GeneralSettings.points);
            Assert.Equal(stars, GeneralSettings.starsWonInLevel);
            Assert.Equal(games, GeneralSettings.gameNumberInLevel);
            Assert.Equal(highScores, GeneralSettings.highScoreInLevel);
            Assert.Equal(fill, GeneralSettings.fillAmountForStarsByLevel);
            Assert.Equal(1, GeneralSettings.isTutorial);
            Assert.Equal("_ger", LanguageManager.choosenLanguage);
            Assert.Equal("Englisch", again.Text("lngEnglish"));
        }
    }

    [Fact]
    public void SlotKeysFollowTheScriptsSpelling()
    {
        string prefs = System.IO.Path.GetTempFileName();
        // Each line is type, key and value split by tabs; the keys with Two fill index 2 of the
        // world one arrays, while the Ten and Six keys fill indexes 9 and 1 of the world two
        // arrays.
        System.IO.File.WriteAllLines(prefs, new[] { "int\tlevelTwoTAGameNumber\t3", "int\tpointsInLevelTwoTA\t7", "int\tstarsWonLevelTenTA\t4",
            "float\tfillAmountForStarsInLevelSixTA\t0.5", "int\tworldTwoUnlocked\t1", "int\tworld2Level\t9" });
        using (new GameRun(prefs))
        {
            Assert.Equal(3, GeneralSettings.gameNumberInLevel[2]);
            // Slot 1 has no key in the file and keeps 1, so a key changes only its own slot.
            Assert.Equal(1, GeneralSettings.gameNumberInLevel[1]);
            Assert.Equal(7, GeneralSettings.points[2]);
            Assert.Equal(4, GeneralSettings.world2StarsWonInLevel[9]);
            Assert.Equal(0.5f, GeneralSettings.world2FillAmountForStarsByLevel[1]);
            Assert.Equal(new[] { 1, 1 }, Variables.isWorldUnlocked);
            Assert.Equal(9, GeneralSettings.world2CurrentLevel);
        }
    }
}
