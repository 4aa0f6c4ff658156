/*
 * Plays level seven's second game and its time attack to the end. Because the first-game test is
 * the time attack, it is the one expected to ask for scene 8, while game two asks for none.
 */
using UnityEngine;
using Xunit;

public class Level7Tests
{
    [Fact]
    public void GameTwoEndsWithCoinsPointsAndTheNextGameSaved()
    {
        // The positional arguments mean normal mode and game number 2; finishing it saves 3 and
        // 150000 points for five finds.
        using (GameRun run = LevelPlay.Start(7, false, 2))
        {
            Assert.Empty(GameObject.FindGameObjectWithTag("AssetBundleManager").GetComponent<AssetBundleManager>().requestedScenes); // only the first game asks
            Assert.Equal("0 / 5", run.Text("scoreText"));
            LevelPlay.FindAll(run);
            Assert.Equal("5 / 5", run.Text("scoreText"));
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(3, PlayerPrefs.GetInt("levelSevenGameNumber"));
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.Equal(150000, PlayerPrefs.GetInt("pointsInLevelSeven"));
        }
    }

    [Fact]
    public void TimeAttackEndsWhenAllSevenAreFoundAndAsksForScene8()
    {
        using (GameRun run = LevelPlay.Start(7, true))
        {
            // The time attack's first game asks only for scene 8.
            Assert.Equal(new[] { "8" }, GameObject.FindGameObjectWithTag("AssetBundleManager").GetComponent<AssetBundleManager>().requestedScenes);
            LevelPlay.FindAll(run);
            Assert.Equal("7 / 7", run.Text("scoreText"));
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.Equal(270000, PlayerPrefs.GetInt("pointsInLevelSevenTA"));
            Assert.Equal(1, PlayerPrefs.GetInt("levelSevenTAGameNumber"));
        }
    }
}
