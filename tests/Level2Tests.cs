/*
 * Plays level two's fifth game, a game in Thai and the time attack, and checks the word list, the
 * score count, the ending and the saved prefs. In time attack, timeText is read as a countdown
 * that must fall by one each second, the reverse of level one's clock.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Level2Tests
{
    /// <summary>Game five sets its words before it lists them (a slip mended), so the list shows them.</summary>
    [Fact]
    public void GameFiveListsItsWordsAndEndsWithTheNextGameSaved()
    {
        // gameNumber 5 saves levelTwoGameNumber as 5 so the fifth game loads. Finishing it saves 6
        // and 210000 points for six finds.
        using (GameRun run = LevelPlay.Start(2, gameNumber: 5))
        {
            Assert.Equal("Beach Ball", run.Text("item1text"));
            Assert.Equal("0 / 6", run.Text("scoreText"));
            LevelPlay.FindAll(run);
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(6, PlayerPrefs.GetInt("levelTwoGameNumber"));
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.Equal(210000, PlayerPrefs.GetInt("pointsInLevelTwo"));
        }
    }

    /// <summary>Outside English the objects on the list still get their colliders back, and Thai fonts load in Awake.</summary>
    [Fact]
    public void GameIsWonInThaiByTappingTheListedObjects()
    {
        using (GameRun run = LevelPlay.Start(2, language: "_th"))
        {
            // Only the first four letters of the font name are compared, so any font whose name
            // begins with Thai passes.
            Assert.Equal("Thai", GameHost.FindAny("item1text").GetComponent<Text>().font.name.Substring(0, 4));
            Assert.Equal(4, LevelPlay.ToFind().Length);
            LevelPlay.FindAll(run);
            run.Do("wait 3");
            Assert.Equal("4 / 4", run.Text("scoreText"));
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
        }
    }

    [Fact]
    public void TimeAttackClockRunsOnceASecondAfterTheVideoOffer()
    {
        using (GameRun run = LevelPlay.Start(2, timeAttack: true, coins: 10))
        {
            // 10 coins cannot pay for a hint, so the offer opens. After No, the countdown must
            // drop by exactly 10 over 10 s; a second timer left running would drop it faster.
            run.Do("wait 3", "click GameControllerLevelTwo.Hint", "click GameControllerLevelTwo.VideoForCoinsNo");
            string resumedAt = run.Text("timeText");
            run.Do("wait 10");
            Assert.Equal(int.Parse(resumedAt.Substring(3)) - 10, int.Parse(run.Text("timeText").Substring(3)));
        }
    }

    [Fact]
    public void TimeAttackEndsWhenItsClockRunsOut()
    {
        using (GameRun run = LevelPlay.Start(2, timeAttack: true))
        {
            Assert.Equal("0 / 7", run.Text("scoreText"));
            // After one find and 25 s the round is still running. Eight more seconds bring it to
            // 00:00 and the results, with 10000 points for the single find.
            run.Do("tap " + LevelPlay.ToFind()[0].name, "wait 25");
            Assert.False(GameHost.FindAny("highScoreMenu").activeSelf);
            run.Do("wait 8");
            Assert.Equal("00:00", run.Text("timeText"));
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(10000, PlayerPrefs.GetInt("pointsInLevelTwoTA"));
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
        }
    }
}
