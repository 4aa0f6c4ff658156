using UnityEngine;
using Xunit;

public class Level5Tests
{
    /// <summary>Game two logs its own slot's game number (a slip mended).</summary>
    [Fact]
    public void GameTwoEndsWithCoinsPointsAndTheNextGameSaved()
    {
        using (GameRun run = LevelPlay.Start(5, gameNumber: 2))
        {
            Assert.Contains("game number in lvl: 2", run.All);
            Assert.Equal("0 / 5", run.Text("scoreText"));
            LevelPlay.FindAll(run);
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(3, PlayerPrefs.GetInt("levelFiveGameNumber"));
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.Equal(150000, PlayerPrefs.GetInt("pointsInLevelFive"));
        }
    }

    /// <summary>A first game of the level (here its time attack) asks for scene "6" ahead.</summary>
    [Fact]
    public void TimeAttackEndsWhenItsClockRunsOut()
    {
        using (GameRun run = LevelPlay.Start(5, timeAttack: true))
        {
            Assert.Contains("AssetBundleManager: download of scene 6 requested", run.All);
            Assert.Equal("0 / 7", run.Text("scoreText"));
            run.Do("tap " + LevelPlay.ToFind()[0].name, "wait 25");
            Assert.False(GameHost.FindAny("highScoreMenu").activeSelf);
            run.Do("wait 8");
            Assert.Equal("00:00", run.Text("timeText"));
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(10000, PlayerPrefs.GetInt("pointsInLevelFiveTA"));
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
        }
    }

    /// <summary>Levels 5-10 keep the count of misses however long ago they were, until a find.</summary>
    [Fact]
    public void MissesSpreadOverTimeStillAddUpToAPenalty()
    {
        using (GameRun run = LevelPlay.Start(5))
        {
            for (int i = 0; i < 4; i++) run.Do("tap BackgroundLeft");
            run.Do("wait 2.5", "tap BackgroundLeft", "wait 1.5");
            Assert.True(GameHost.FindAny("penaltyPauseMenu").activeSelf);
            Assert.False(GameHost.FindAny("game1").activeSelf);
        }
    }
}
