/*
 * Plays level ten through LevelPlay and GameRun and checks the score and time texts, the
 * high-score menu, and the PlayerPrefs totals written when the level ends. One test finds all
 * seven items in game six, and the other finds two in time attack and lets the timer expire.
 */
using UnityEngine;
using Xunit;

public class Level10Tests
{
    [Fact]
    public void GameSixEndsWithCoinsAndPointsSavedAndStaysTheSixth()
    {
        using (GameRun run = LevelPlay.Start(10, false, 6))
        {
            Assert.Equal("0 / 7", run.Text("scoreText"));
            LevelPlay.FindAll(run);
            Assert.Equal("7 / 7", run.Text("scoreText"));
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(6, PlayerPrefs.GetInt("levelTenGameNumber")); // game six never advances (documented)
            // Each GameRun starts with its prefs file deleted, so these totals come from this one
            // level alone.
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.Equal(270000, PlayerPrefs.GetInt("pointsInLevelTen"));
        }
    }

    [Fact]
    public void TimeAttackEndsWhenItsTimerRunsOutAndAsksForNoScene()
    {
        using (GameRun run = LevelPlay.Start(10, true))
        {
            Assert.Empty(GameObject.FindGameObjectWithTag("AssetBundleManager").GetComponent<AssetBundleManager>().requestedScenes); // the last level asks for no next scene
            Assert.Equal("00:30", run.Text("timeText"));
            // Taps the first two items and then waits out the full 30 seconds shown at start, so
            // the score stays at 2 of 7 and the clock reads 00:00.
            run.Do("tap " + LevelPlay.ToFind()[0].name, "tap " + LevelPlay.ToFind()[1].name, "wait 30");
            Assert.Equal("2 / 7", run.Text("scoreText"));
            Assert.Equal("00:00", run.Text("timeText"));
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.Equal(30000, PlayerPrefs.GetInt("pointsInLevelTenTA"));
        }
    }
}
