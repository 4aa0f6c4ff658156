/*
 * Plays the tutorial from the logo screen to the results, checking text typing, scoring order,
 * hints, points and stars, then restarts to confirm the start button skips the tutorial.
 */
using UnityEngine;
using Xunit;

public class TutorialTests
{
    [Fact]
    public void TutorialPlaysToTheResultsAndIsMarkedDone()
    {
        GameRun run = new GameRun();
        string loading = run.Do("click GameControllerMenu.LogoHolderStartBtn", "wait 0.3");
        // Loading must come before Tutorial in the output; after 0.3 seconds the first sentence is
        // still being typed.
        Assert.True(loading.IndexOf("Loaded scene \"Loading\"") < loading.IndexOf("Loaded scene \"Tutorial\""));

        // The first step's sentence is typed out, then shown whole.
        string typed = run.Text("frameText");
        Assert.StartsWith(typed, LanguageManager.tutorialSentenceFTDGarden);
        // The typed text is a strict, non-empty prefix, so typing has begun but not finished.
        Assert.InRange(typed.Length, 1, LanguageManager.tutorialSentenceFTDGarden.Length - 1);
        run.Do("click TutorialMenu.SkipText");
        Assert.Equal(LanguageManager.tutorialSentenceFTDGarden, run.Text("frameText"));

        // The focus plays and the step hides; the object counts only once the focus has reached it.
        run.Do("click TutorialMenu.PlayFocusBtn", "tap Object_1_Left");
        Assert.False(GameHost.FindAny("TutorialMenu").activeSelf);
        Assert.True(GameHost.FindAny("tapHandLeft").activeSelf);
        // The early tap did not score, because the focus had not yet reached the object.
        Assert.Equal("0 / 5", run.Text("scoreText"));
        run.Do("wait 3", "tap Object_1_Left", "wait 1.5", "click TutorialMenu.SkipText");
        Assert.Equal("1 / 5", run.Text("scoreText"));

        // The hint steps: the hint button, then the hinted object is checked.
        Assert.Equal(LanguageManager.tutorialSentenceHintFTD, run.Text("frameText"));
        // Using the hint marks the hinted object as found, raising the score from 1 to 2.
        run.Do("click TutorialMenu.PlayFocusBtn", "click GameControllerTutorial.Hint", "click TutorialMenu.SkipText", "click TutorialMenu.PlayFocusBtn");
        Assert.Equal("2 / 5", run.Text("scoreText"));
        run.Do("wait 1.5", "click TutorialMenu.SkipText");
        Assert.Equal(LanguageManager.tutorialSentenceDefaultFTD, run.Text("frameText"));
        run.Do("click TutorialMenu.PlayFocusBtn");

        LevelPlay.FindAll(run);
        // FindAll finds the three objects left, giving 5 of 5.
        Assert.Equal("5 / 5", run.Text("scoreText"));
        run.Do("wait 2.5", "click HighScoreMenu.ShowPointsWonCard", "click HighScoreMenu.FillStarsInStarsInfoCard", "wait 6");
        Assert.Equal(40000, GeneralSettings.pointsTutorial);
        // The 40,000 points are shown with a thousands separator after the localized label.
        Assert.Equal(LanguageManager.pointsWon + "40,000", run.Text("pointsWonText"));
        Assert.Equal(LanguageManager.pointsToNextStar + "20,000", run.Text("pointsToNextStarFinish"));
        Assert.True(GameHost.FindAny("finishBigStar2").activeSelf);
        Assert.False(GameHost.FindAny("finishBigStar3").activeSelf);

        Assert.Contains("Loaded scene \"Menu\"", run.Do("click HighScoreMenu.ContinueBtn", "wait 1"));
        // The finished tutorial is saved as 1 before the restart reads it.
        Assert.Equal(1, PlayerPrefs.GetInt("isTutorial"));
        using (GameRun again = run.Restart())
        {
            // After the restart the same start button opens the world menu instead of loading the
            // tutorial.
            Assert.Contains("Menu shown: worldMenu", again.Do("click GameControllerMenu.LogoHolderStartBtn"));
        }
    }
}
