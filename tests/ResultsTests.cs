/*
 * Each test starts level one through LevelPlay, drives it with scripted clicks, taps and waits,
 * and then reads the outcome from scene objects, UI texts and PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The results screen, the penalty pause and the wrong-answer markers, through level one.</summary>
public class ResultsTests
{
    [Fact]
    public void ContinueSavesTheStarsTheFillLitAndTheLevelCardShowsThem()
    {
        using (GameRun run = LevelPlay.Start(1))
        {
            LevelPlay.FindAll(run);
            run.Do("wait 3");
            Assert.True(GameHost.FindAny("highScoreAnimHolder").activeSelf);
            run.Do("click HighScoreMenu.ShowPointsWonCard");
            Assert.Equal("Points won: 100,000", run.Text("pointsWonText"));
            Assert.Equal("Points to next star: 100,000", run.Text("pointsToNextStarFinish"));
            // The six-second wait lets the star fill finish before the big stars are checked; here
            // two are lit and the third is not.
            run.Do("click HighScoreMenu.ShowCoinsRewardCard", "click HighScoreMenu.ShowStarsInfoCard", "click HighScoreMenu.FillStarsInStarsInfoCard", "wait 6");
            Assert.True(GameHost.FindAny("finishBigStar2").activeSelf);
            Assert.False(GameHost.FindAny("finishBigStar3").activeSelf);

            // Only the presence of both scene loads is checked, not their order.
            string output = run.Do("click HighScoreMenu.ContinueBtn", "wait 2");
            Assert.Contains("Loaded scene \"Loading\"", output);
            Assert.Contains("Loaded scene \"Menu\"", output);
            Assert.Equal(2, PlayerPrefs.GetInt("starsWonLevelOne"));
            Assert.Equal(100000, PlayerPrefs.GetInt("highScoreInLevelOne"));
            // The level card reads the saved progress: its star image fill must be 0.4, compared
            // to three decimal places.
            Assert.Equal(0.4f, GameHost.FindAny("W1Slot0").transform.Find("Stars").GetComponent<Image>().fillAmount, 3);
        }
    }

    [Fact]
    public void AnInterstitialShowsOnTheThirdGameOfTheSessionAndNotBefore()
    {
        using (GameRun run = LevelPlay.Start(1))
        {
            for (int game = 1; game <= 3; game++)
            {
                // Games after the first are started again from the main menu, so all three fall in
                // one session.
                if (game > 1) run.Do("click GameControllerMainMenu.PlayLevel 0", "wait 2");
                LevelPlay.FindAll(run);
                string output = run.Do("wait 3", "click HighScoreMenu.ContinueBtn", "wait 2");
                // The ad text must appear on the third continue only, so the first two games
                // assert it is absent.
                Assert.Equal(game == 3, output.Contains("interstitial"));
            }
            // The saved game count is one more than the three games played.
            Assert.Equal(4, PlayerPrefs.GetInt("levelOneGameNumber"));
        }
    }

    [Fact]
    public void FiveQuickMissesPausePlayUntilThePenaltyCountdownEnds()
    {
        using (GameRun run = LevelPlay.Start(1))
        {
            // Five misses in a row, with no wait between them, trigger the penalty.
            for (int i = 0; i < 5; i++) run.Do("tap BackgroundLeft");
            run.Do("wait 1.5");
            Assert.True(GameHost.FindAny("penaltyPauseMenu").activeSelf);
            Assert.False(GameHost.FindAny("game1").activeSelf);
            string pausedAt = run.Text("timeText");

            run.Do("wait 4");
            Assert.Equal("0", run.Text("penaltyTimeText"));
            Assert.False(GameHost.FindAny("penaltyPauseMenu").activeSelf);
            Assert.True(GameHost.FindAny("game1").activeSelf);
            // The clock text matches the value read during the pause, so the game time did not run
            // while the penalty counted down.
            Assert.Equal(pausedAt, run.Text("timeText"));
            run.Do("wait 2");
            // Two more seconds change the clock, showing play resumed.
            Assert.NotEqual(pausedAt, run.Text("timeText"));
        }
    }

    [Fact]
    public void EachMissPlacesAMarkerWhereItWasTappedAndAFindClearsThem()
    {
        using (GameRun run = LevelPlay.Start(1))
        {
            // A tap at x 300 lands on the left half and one at x 1500 on the right, so each canvas
            // should get one marker.
            run.Do("tapat 300 1000", "tapat 1500 1000");
            GameObject[] markers = GameObject.FindGameObjectsWithTag("WrongAnswer");
            Assert.Equal(2, markers.Length);
            Vector3 left = GameObject.Find("cameraLeft").GetComponent<Camera>().ScreenToWorldPoint(new Vector3(300, 1000, 0));
            Vector3 right = GameObject.Find("cameraRight").GetComponent<Camera>().ScreenToWorldPoint(new Vector3(1500, 1000, 0));
            // The marker sits at the camera's world point for the tap, with z forced to 20.
            Assert.Equal(new Vector3(left.x, left.y, 20), markers.Single(m => m.transform.parent.name == "canvasLeft").transform.position);
            Assert.Equal(new Vector3(right.x, right.y, 20), markers.Single(m => m.transform.parent.name == "canvasRight").transform.position);

            // Tapping one of the objects to find removes every marker on both sides.
            run.Do("tap " + LevelPlay.ToFind()[0].name);
            Assert.Empty(GameObject.FindGameObjectsWithTag("WrongAnswer"));
        }
    }
}
