/*
 * Plays level four's first game and time attack to the end. It checks that the video-for-coins
 * offer starts hidden and opens only when a hint costs more than the coins held. The last test
 * reads the hint timer straight off the level's controller.
 */
using UnityEngine;
using Xunit;

public class Level4Tests
{
    [Fact]
    public void GameOneEndsWithCoinsPointsAndTheNextGameSaved()
    {
        using (GameRun run = LevelPlay.Start(4))
        {
            Assert.Equal("0 / 4", run.Text("scoreText"));
            LevelPlay.FindAll(run);
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(2, PlayerPrefs.GetInt("levelFourGameNumber"));
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.Equal(100000, PlayerPrefs.GetInt("pointsInLevelFour"));
        }
    }

    [Fact]
    public void TimeAttackEndsWhenAllAreFound()
    {
        using (GameRun run = LevelPlay.Start(4, timeAttack: true))
        {
            Assert.Equal("0 / 7", run.Text("scoreText"));
            // Finding all seven in time attack ends the round early and saves 270000 points,
            // against 10000 for one find when the clock runs out.
            LevelPlay.FindAll(run);
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(270000, PlayerPrefs.GetInt("pointsInLevelFourTA"));
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
        }
    }

    /// <summary>Levels 4-10 leave the video-for-coins offer out of the menus they hide and show.</summary>
    [Fact]
    public void TheVideoOfferStaysHiddenUntilAHintWithTooFewCoins()
    {
        using (GameRun run = LevelPlay.Start(4, coins: 10))
        {
            Assert.False(GameHost.FindAny("videoForCoinsMenu").activeSelf);
            // With 10 coins the hint cannot be paid for, so this click shows the offer; No hides
            // it again and brings back game1.
            run.Do("click GameControllerLevelFour.Hint");
            Assert.True(GameHost.FindAny("videoForCoinsMenu").activeSelf);
            run.Do("click GameControllerLevelFour.VideoForCoinsNo");
            Assert.False(GameHost.FindAny("videoForCoinsMenu").activeSelf);
            Assert.True(GameHost.FindAny("game1").activeSelf);
        }
    }

    /// <summary>Level 4 starts its hint time at 5 s; a miss or find resets it to 1.5 s.</summary>
    [Fact]
    public void HintTimeIsFiveSecondsUntilAMissSetsItToOneAndAHalf()
    {
        using (GameRun run = LevelPlay.Start(4))
        {
            // FindObjectsOfTypeAll also returns inactive objects, so the controller is found even
            // while its object is hidden; the first one is used.
            GameControllerLevelFour controller = Resources.FindObjectsOfTypeAll<GameControllerLevelFour>()[0];
            Assert.Equal(5f, controller.hints.hintDisableTime);
            run.Do("tap BackgroundLeft");
            Assert.Equal(1.5f, controller.hints.hintDisableTime);
        }
    }
}
