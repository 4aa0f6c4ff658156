using UnityEngine;
using Xunit;

public class Level1Tests
{
    [Fact]
    public void GameOneEndsWithCoinsPointsAndTheNextGameSaved()
    {
        using (GameRun run = LevelPlay.Start(1))
        {
            Assert.Equal("0 / 4", run.Text("scoreText"));
            Assert.Equal(4, LevelPlay.ToFind().Length);
            LevelPlay.FindAll(run);
            Assert.Equal("4 / 4", run.Text("scoreText"));
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(2, PlayerPrefs.GetInt("levelOneGameNumber"));
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.True(PlayerPrefs.GetInt("pointsInLevelOne") >= 40000);
        }
    }
}
