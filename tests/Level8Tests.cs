/*
 * Plays level eight's third game to the end and its time attack until the clock runs out. It
 * checks the scene requested ahead, the score and the saved prefs.
 */
using UnityEngine;
using Xunit;

public class Level8Tests
{
    [Fact]
    public void GameThreeEndsWithCoinsPointsAndTheNextGameSaved()
    {
        // The positional arguments mean normal mode and game three; five finds save game 4 and
        // 150000 points.
        using (GameRun run = LevelPlay.Start(8, false, 3))
        {
            Assert.Equal("0 / 5", run.Text("scoreText"));
            LevelPlay.FindAll(run);
            Assert.Equal("5 / 5", run.Text("scoreText"));
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(4, PlayerPrefs.GetInt("levelEightGameNumber"));
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.Equal(150000, PlayerPrefs.GetInt("pointsInLevelEight"));
        }
    }

    [Fact]
    public void TimeAttackEndsWhenItsTimerRunsOutAndAsksForScene9()
    {
        using (GameRun run = LevelPlay.Start(8, true))
        {
            Assert.Equal(new[] { "9" }, GameObject.FindGameObjectWithTag("AssetBundleManager").GetComponent<AssetBundleManager>().requestedScenes);
            Assert.Equal("00:30", run.Text("timeText"));
            // Two finds and then 30 s: the countdown ends at 00:00 with 2 / 7, and 30000 points
            // are saved, against 10000 for one find.
            run.Do("tap " + LevelPlay.ToFind()[0].name, "tap " + LevelPlay.ToFind()[1].name, "wait 30");
            Assert.Equal("2 / 7", run.Text("scoreText"));
            Assert.Equal("00:00", run.Text("timeText"));
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.Equal(30000, PlayerPrefs.GetInt("pointsInLevelEightTA"));
        }
    }
}
