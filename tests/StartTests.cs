/*
 * A run started with no arguments must load the Menu scene, show the logo and label its button
 * Start.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstSceneLoadsTheMenuWithTheLogo()
    {
        using (GameRun run = new GameRun())
        {
            Assert.Contains("Loaded scene \"Menu\"", run.All);
            Assert.True(GameHost.FindAny("logo").activeSelf);
            Assert.Equal("Start", run.Text("startButton"));
        }
    }
}
