/*
 * Checks the world one and world two level menus against saved progress written through
 * MenuTests.Run. It covers which slots are locked, the star fill, the points to the next star, and
 * which scene a play button loads. The text returned by run.Do is searched for the Loaded scene
 * lines in their order.
 */
using UnityEngine;
using Xunit;
using static MenuTests;

public class LevelMenuTests
{
    /// <summary>
    /// A slot counts as locked only when its Lock child is active and its PlayButton child is not.
    /// </summary>
    static bool Locked(string card) { return GameHost.FindAny(card + "/Lock").activeSelf && !GameHost.FindAny(card + "/PlayButton").activeSelf; }

    [Fact]
    public void LevelMenuShowsLocksStarsAndPointsToTheNextStar()
    {
        using (GameRun run = Run("isTutorial=1"))
        {
            run.Do("click GameControllerMenu.LoadWorldOne 1");
            Assert.True(Shown("levelMenu_1"));
            Assert.False(Locked("W1Slot0"));
            for (int i = 1; i < 9; i++) Assert.True(Locked("W1Slot" + i));
            Assert.Equal("Points to next star: 30,000", run.Text("W1Slot0/PointsToNextStar"));
            Assert.Equal("Win a star in the previous level to unlock this level", run.Text("W1Slot1/Lock/LockText"));
            // Pressing play on locked slot 1 must load no scene within 0.1 s.
            Assert.DoesNotContain("Loaded scene", run.Do("click GameControllerMainMenu.PlayLevel 1", "wait 0.1"));
        }
        // A star in the first slot opens the second; a star behind a locked slot opens nothing.
        using (GameRun run = Run("isTutorial=1", "worldTwoUnlocked=1", "starsWonLevelOne=2", "pointsInLevelOne=120000", "pointsInLevelTwo=500000",
            "starsWonLevelThree=1", "starsWonLevelSix=1"))
        {
            run.Do("click GameControllerMenu.LoadWorldOne 1");
            Assert.False(Locked("W1Slot1"));
            Assert.True(Locked("W1Slot2"));
            Assert.True(Locked("W1Slot4"));
            // Two of five stars give a 0.4 fill, and 120000 points leave 80,000 to the third star.
            Assert.Equal(0.4f, GameHost.FindAny("W1Slot0/Stars").GetComponent<UnityEngine.UI.Image>().fillAmount);
            Assert.Equal("Points to next star: 80,000", run.Text("W1Slot0/PointsToNextStar"));
            Assert.Equal("You won all stars!", run.Text("W1Slot1/PointsToNextStar"));

            // Escape leaves world one's level menu, so opening world two must leave levelMenu_1
            // hidden.
            run.Do("key Escape", "click GameControllerMenu.LoadWorldTwo 2");
            Assert.True(Shown("levelMenu_2"));
            Assert.False(Shown("levelMenu_1"));
            Assert.False(Locked("W2Slot1"));
            Assert.True(Locked("W2Slot2"));
        }
    }

    [Fact]
    public void LoadingOpensTheTutorialTheMenuAfterAGameOrTheChosenLevelsScene()
    {
        using (GameRun run = new GameRun())
        {
            // Without isTutorial saved, PlayLevel 0 goes through Loading to the Tutorial scene.
            Assert.Contains("Loaded scene \"Loading\"\nLoaded scene \"Tutorial\"", run.Do("click GameControllerMainMenu.PlayLevel 0", "wait 0.1"));
        }
        using (GameRun run = Run("isTutorial=1", "worldTwoUnlocked=1", "starsWonLevelOne=1", "starsWonLevelTwo=1", "starsWonLevelSix=1",
            "starsWonLevelSixTA=1", "starsWonLevelSeven=1", "starsWonLevelSevenTA=1", "starsWonLevelEight=1", "starsWonLevelEightTA=1",
            "starsWonLevelNine=1", "starsWonLevelNineTA=1", "starsWonLevelTen=1"))
        {
            // World one's slot 2 is level two's time attack.
            Assert.Contains("Loaded scene \"Loading\"\nLoaded scene \"2\"", run.Do("click GameControllerMenu.LoadWorldOne 1", "click GameControllerMainMenu.PlayLevel 2", "wait 0.1"));
            Assert.Equal(2, PlayerPrefs.GetInt("level"));
            // Continue on the results returns through Loading to Menu, and isLoadingFromGame is
            // already cleared afterwards.
            Assert.Contains("Loaded scene \"Loading\"\nLoaded scene \"Menu\"", run.Do("click HighScoreMenu.ContinueBtn", "wait 0.1"));
            Assert.False(Variables.isLoadingFromGame);

            // World two's slot 9 is level ten's time attack.
            Assert.Contains("Loaded scene \"Loading\"\nLoaded scene \"10\"", run.Do("click GameControllerMenu.LoadWorldTwo 2", "click GameControllerMainMenu2.PlayLevel 9", "wait 0.1"));
            // World two's slot is saved under world2Level, apart from world one's level.
            Assert.Equal(9, PlayerPrefs.GetInt("world2Level"));
        }
    }
}
