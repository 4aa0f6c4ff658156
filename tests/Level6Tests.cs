/*
 * Plays level six's first game and time attack. It checks which scene the AssetBundleManager
 * component was asked for, the first listed word, the multiplier after a miss-free run and the
 * saved prefs.
 */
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
            // Four finds with no miss between them take the multiplier from X1 up to X4.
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
        // The bool argument selects time attack, whose countdown starts at 00:30. One find
        // followed by 30 s reaches 00:00, and the results follow 3 s later.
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
            // The time attack's game number is still 1 after this round ends.
            Assert.Equal(1, PlayerPrefs.GetInt("levelSixTAGameNumber"));
        }
    }
}
