/*
 * Plays level nine's fourth game and its time attack to the end, checking the scene asked for
 * ahead, the score count and the saved game number, coins and points.
 */
using UnityEngine;
using Xunit;

public class Level9Tests
{
    [Fact]
    public void GameFourEndsWithCoinsPointsAndTheNextGameSaved()
    {
        // The positional arguments mean normal mode and game four; six finds save game 5 and
        // 210000 points.
        using (GameRun run = LevelPlay.Start(9, false, 4))
        {
            Assert.Equal("0 / 6", run.Text("scoreText"));
            LevelPlay.FindAll(run);
            Assert.Equal("6 / 6", run.Text("scoreText"));
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(5, PlayerPrefs.GetInt("levelNineGameNumber"));
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.Equal(210000, PlayerPrefs.GetInt("pointsInLevelNine"));
        }
    }

    [Fact]
    public void TimeAttackEndsWhenAllSevenAreFoundAndAsksForScene10()
    {
        using (GameRun run = LevelPlay.Start(9, true))
        {
            // The time attack's first game asks for scene 10 alone.
            Assert.Equal(new[] { "10" }, GameObject.FindGameObjectWithTag("AssetBundleManager").GetComponent<AssetBundleManager>().requestedScenes);
            LevelPlay.FindAll(run);
            Assert.Equal("7 / 7", run.Text("scoreText"));
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.Equal(270000, PlayerPrefs.GetInt("pointsInLevelNineTA"));
            Assert.Equal(1, PlayerPrefs.GetInt("levelNineTAGameNumber"));
        }
    }
}
