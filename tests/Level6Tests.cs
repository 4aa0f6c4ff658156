using UnityEngine;
using Xunit;

public class Level6Tests
{
    [Fact]
    public void GameOneEndsWithCoinsPointsAndTheNextGameSavedAndAsksForSceneSeven()
    {
        using (GameRun run = LevelPlay.Start(6))
        {
            Assert.Equal(new[] { "7" }, GameObject.FindGameObjectWithTag("AssetBundleManager").GetComponent<AssetBundleManager>().requestedScenes);
            Assert.Equal("Bird Cage", run.Text("item1text"));
            Assert.Equal("0 / 4", run.Text("scoreText"));
            LevelPlay.FindAll(run);
            Assert.Equal("4 / 4", run.Text("scoreText"));
            Assert.Equal("X4", run.Text("bingoMultiplierText"));
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(2, PlayerPrefs.GetInt("levelSixGameNumber"));
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.Equal(100000, PlayerPrefs.GetInt("pointsInLevelSix"));
        }
    }

    [Fact]
    public void TimeAttackEndsWhenItsTimerRunsOut()
    {
        using (GameRun run = LevelPlay.Start(6, true))
        {
            Assert.Equal("00:30", run.Text("timeText"));
            run.Do("tap " + LevelPlay.ToFind()[0].name);
            Assert.Equal("1 / 7", run.Text("scoreText"));
            run.Do("wait 30");
            Assert.Equal("00:00", run.Text("timeText"));
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.Equal(10000, PlayerPrefs.GetInt("pointsInLevelSixTA"));
            Assert.Equal(1, PlayerPrefs.GetInt("levelSixTAGameNumber"));
        }
    }

    /// <summary>From level five on the 2-second window clears only the mark, not the count (SLIPS 4.5): slow misses add up too.</summary>
    [Fact]
    public void FiveMissesFarApartStillOpenThePenaltyPause()
    {
        using (GameRun run = LevelPlay.Start(6))
        {
            for (int i = 0; i < 4; i++) run.Do("tap BackgroundLeft", "wait 3");
            Assert.False(GameHost.FindAny("penaltyPauseMenu").activeSelf);
            run.Do("tap BackgroundLeft");
            Assert.True(GameHost.FindAny("penaltyPauseMenu").activeSelf);
        }
    }
}
