/*
 * Drives the menu's language buttons through GameRun host commands and checks the texts, fonts and
 * saved choice that follow. Each test starts a fresh run, switches to another language and then
 * back to English, so it shows that the switch also reverses.
 */
using System.Linq;
using UnityEngine.UI;
using Xunit;

public class LanguageTests
{
    [Fact]
    public void ChoosingALanguageSetsTheMenuTextsAndIsSaved()
    {
        using (GameRun run = new GameRun())
        {
            run.Do("click GameControllerMenu.SetLanguageInMenu _ger");
            Assert.Equal("Englisch", run.Text("lngEnglish"));
            Assert.Equal("_ger", UnityEngine.PlayerPrefs.GetString("choosenLanguage"));

            run.Do("click GameControllerMenu.SetLanguageInMenu _en");
            Assert.Equal("English", run.Text("lngEnglish"));
            Assert.Equal("Do you want to quit the game?", run.Text("quitGame"));
        }
    }

    [Fact]
    public void ThaiSwapsTheFontsAndAdjustsTheMarks()
    {
        using (GameRun run = new GameRun())
        {
            run.Do("click GameControllerMenu.SetLanguageInMenu _th");
            Text quit = GameHost.FindAny("quitGame").GetComponent<Text>();
            // Once _th is chosen, LanguageManager.quitGame holds the Thai string. The shown text
            // must therefore be its adjusted form, and the NotEqual below shows that the adjuster
            // rewrote some marks.
            Assert.Equal(ThaiFontAdjuster.Adjust(LanguageManager.quitGame), quit.text);
            Assert.NotEqual(LanguageManager.quitGame, quit.text);
            Assert.StartsWith("Thai", quit.font.name);
            Assert.Equal("Start", ThaiFontAdjuster.Adjust("Start"));

            run.Do("click GameControllerMenu.SetLanguageInMenu _en");
            Assert.StartsWith("Normal", quit.font.name);
            Assert.Equal("Start", run.Text("startButton"));
        }
    }
}
