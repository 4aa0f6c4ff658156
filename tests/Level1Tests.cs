/*
 * Plays level one from its world menu and checks the score count, the combo multiplier, when
 * misses add up to a penalty pause, buying hints, the video-for-coins offer and pause. Each test
 * reads UI text and saved prefs after scripted taps, clicks and waits. Each test holds its GameRun
 * in a using block, so the run is disposed when the test ends. ToFind is called again before each
 * tap rather than kept, because the hint test shows the list shrinking as objects are counted
 * found.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Level1Tests
{
    /// <summary>
    /// Counts the active direct children of the named canvas that are checker clones, the check
    /// marks on that side. Inactive clones are skipped, so only marks that are shown count.
    /// GameObject.Find only returns active objects, so the canvas must be active for this to work.
    /// </summary>
    static int Checks(string canvas)
    {
        return GameObject.Find(canvas).transform.Cast<Transform>().Count(t => t.name == "checker(Clone)" && t.gameObject.activeSelf);
    }

    [Fact]
    public void GameOneEndsWithCoinsPointsAndTheNextGameSaved()
    {
        using (GameRun run = LevelPlay.Start(1))
        {
            Assert.Equal("0 / 4", run.Text("scoreText"));
            Assert.Equal(4, LevelPlay.ToFind().Length);
            Assert.Equal("Apple", run.Text("item1text"));
            // One find must put a mark on both canvases, so each side then counts exactly one
            // checker.
            run.Do("tap " + LevelPlay.ToFind()[0].name);
            Assert.Equal("1 / 4", run.Text("scoreText"));
            Assert.Equal("X1", run.Text("bingoMultiplierText"));
            Assert.Equal(1, Checks("canvasLeft"));
            Assert.Equal(1, Checks("canvasRight"));
            LevelPlay.FindAll(run);
            Assert.Equal("4 / 4", run.Text("scoreText"));
            // The three-second wait gives the game time to open highScoreMenu after the last find.
            // The prefs then name game two as next, and coins have gone from LevelPlay's default
            // of 100 to 120.
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreMenu").activeSelf);
            Assert.Equal(2, PlayerPrefs.GetInt("levelOneGameNumber"));
            Assert.Equal(120, PlayerPrefs.GetInt("coins"));
            Assert.Equal(100000, PlayerPrefs.GetInt("pointsInLevelOne"));
        }
    }

    [Fact]
    public void AMissResetsTheCombo()
    {
        using (GameRun run = LevelPlay.Start(1))
        {
            run.Do("tap " + LevelPlay.ToFind()[0].name);
            // Two finds in a row make X2. The background tap is a miss, so the next find starts
            // again at X1.
            run.Do("tap " + LevelPlay.ToFind()[0].name);
            Assert.Equal("X2", run.Text("bingoMultiplierText"));
            run.Do("tap BackgroundRight");
            run.Do("tap " + LevelPlay.ToFind()[0].name);
            Assert.Equal("X1", run.Text("bingoMultiplierText"));
        }
    }

    /// <summary>Levels 1-4: the count of misses goes back to 0 when 2 s pass without one.</summary>
    [Fact]
    public void MissesMoreThanTwoSecondsApartDoNotAddUpToAPenalty()
    {
        using (GameRun run = LevelPlay.Start(1))
        {
            // Four quick misses come first, then a fifth after 2.5 s. That gap is longer than the
            // 2 s window, so the count has restarted and no penalty pause opens, even after the
            // further 1.5 s.
            for (int i = 0; i < 4; i++) run.Do("tap BackgroundLeft");
            run.Do("wait 2.5", "tap BackgroundLeft", "wait 1.5");
            Assert.False(GameHost.FindAny("penaltyPauseMenu").activeSelf);
            Assert.True(GameHost.FindAny("game1").activeSelf);
        }
    }

    [Fact]
    public void HintSpendsCoinsAndCountsOneObjectFound()
    {
        // 110 coins pay for two hints of 50 each: 110 goes to 60, then to 10.
        using (GameRun run = LevelPlay.Start(1, coins: 110))
        {
            run.Do("click GameControllerLevelOne.Hint");
            Assert.Equal(60, PlayerPrefs.GetInt("coins"));
            Assert.Equal("1 / 4", run.Text("scoreText"));
            Assert.Equal(3, LevelPlay.ToFind().Length);
            Assert.Equal(1, Checks("canvasLeft"));

            // No second hint is bought while the first is shown.
            run.Do("click GameControllerLevelOne.Hint");
            Assert.Equal(60, PlayerPrefs.GetInt("coins"));
            // Once 1.6 s have passed the first hint is over, so the next click buys a second one
            // and counts another object found.
            run.Do("wait 1.6", "click GameControllerLevelOne.Hint");
            Assert.Equal(10, PlayerPrefs.GetInt("coins"));
            Assert.Equal("2 / 4", run.Text("scoreText"));
        }
    }

    [Fact]
    public void HintWithTooFewCoinsOffersTheVideoAndEitherAnswerResumesPlay()
    {
        using (GameRun run = LevelPlay.Start(1, coins: 10))
        {
            // 10 coins is less than a hint's 50, so the click opens the offer instead and hides
            // game1.
            run.Do("wait 3", "click GameControllerLevelOne.Hint");
            Assert.True(GameHost.FindAny("videoForCoinsMenu").activeSelf);
            Assert.False(GameHost.FindAny("game1").activeSelf);
            run.Do("click GameControllerLevelOne.VideoForCoinsNo");
            Assert.True(GameHost.FindAny("game1").activeSelf);
            Assert.Equal(10, PlayerPrefs.GetInt("coins"));
            // The clock that ran before the offer is stopped, so time runs once per second.
            string resumedAt = run.Text("timeText");
            run.Do("wait 10");
            // timeText is read from its fourth character on as the seconds. After 10 s it must
            // have grown by exactly 10; a second clock left running would add more.
            Assert.Equal(int.Parse(resumedAt.Substring(3)) + 10, int.Parse(run.Text("timeText").Substring(3)));

            // Yes adds 50 coins (10 to 60) and returns to gamePlayMenu without spending them, so
            // the score stays 0 / 4.
            run.Do("click GameControllerLevelOne.Hint", "click GameControllerLevelOne.VideoForCoinsYes");
            Assert.True(GameHost.FindAny("gamePlayMenu").activeSelf);
            Assert.False(GameHost.FindAny("videoForCoinsMenu").activeSelf);
            Assert.Equal(60, PlayerPrefs.GetInt("coins"));
            Assert.Equal("0 / 4", run.Text("scoreText"));
        }
    }

    [Fact]
    public void PauseHidesTheGameAndStopsTheClockUntilResume()
    {
        using (GameRun run = LevelPlay.Start(1))
        {
            // The 1.5 s wait lets the pause take hold before timeText is sampled. Two more seconds
            // must leave it unchanged, and after resume it must move again.
            run.Do("click GameControllerLevelOne.PauseGame", "wait 1.5");
            Assert.True(GameHost.FindAny("pauseMenu").activeSelf);
            Assert.False(GameHost.FindAny("game1").activeSelf);
            string pausedAt = run.Text("timeText");
            run.Do("wait 2");
            Assert.Equal(pausedAt, run.Text("timeText"));

            run.Do("click GameControllerLevelOne.ResumeGame", "wait 2");
            Assert.True(GameHost.FindAny("game1").activeSelf);
            Assert.NotEqual(pausedAt, run.Text("timeText"));
        }
    }
}
