/// <summary>
/// Flags of the running game, not saved (isWorldUnlocked is read back by GeneralSettings).
/// </summary>
public static class Variables
{
	public static bool startGame;
	public static bool pauseOn;
	public static bool firstRun = true;
	public static bool isLoadingFromGame;
	public static bool settingsWorlds;
	public static bool settingsLevels;
	public static bool worldsOn;
	public static bool starsInfoInHighScoreOn;
	// World one is always open; world two opens at 35 stars in world one.
	public static int[] isWorldUnlocked = { 1, 0 };
}
