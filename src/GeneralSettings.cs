/*
 * Holds the game's progress and options as static fields, so every scene reads and writes the same
 * values without passing them along. Per-level data lives in parallel arrays indexed by slot: nine
 * for world one and ten for world two. The level menus, the Loading scene and LoadSettings all use
 * the same slot numbering. LoadSettings fills the fields from PlayerPrefs and falls back to a
 * default for any key never saved; until it runs, the fields hold their initializers.
 */
using UnityEngine;

/// <summary>
/// The game's progress and settings, kept for the whole run. LoadSettings reads back, at the
/// program's start, every value the scripts save, under the keys they save it with.
/// </summary>
public static class GeneralSettings
{
	public static int coins;
	public static int coinsForHint = 50;
	public static int coinsAddedOnEndOfLevel = 20;
	/// <summary>
	/// This is only the default for coins when no "coins" key has been saved yet.
	/// </summary>
	public static int startingCoins = 100;

	public static int currentWorld;
	public static int currentLevel;
	public static int world2CurrentLevel;
	/// <summary>
	/// While this is 0, the Loading scene sends every start to the tutorial.
	/// </summary>
	public static int isTutorial;
	public static bool bannerShown;

	public static int numberOfStarts;
	public static int numberOfAppStarts;
	public static int gamesInSession;
	public static int rateUsOneShown, rateUsTwoShown, rateUsThreeShown;
	public static int remindMeLater = 1;

	/// <summary>
	/// Each level menu's Awake resets this to 1 and recounts it; 1 means only slot 0 is open.
	/// </summary>
	public static int numberOfUnlockedLevelInWorldOne = 1;
	public static int numberOfUnlockedLevelInWorldTwo = 1;
	public static int[] starsInWorld = new int[2];

	// World one: slot 0 = level 1, 1/2 = level 2 and its time attack, ... 7/8 = level 5.
	public static int[] gameNumberInLevel = new int[9];
	public static int[] points = new int[9];
	public static int[] starsWonInLevel = new int[9];
	public static int[] highScoreInLevel = new int[9];
	public static float[] fillAmountForStarsByLevel = new float[9];
	/// <summary>
	/// There are five threshold arrays, one for each star, with the same value in every slot. The
	/// level menu picks the first one that a slot's points have not reached. At 120000 points the
	/// first (30000) and second (100000) are passed, so the third gives 80,000 to go.
	/// </summary>
	public static int[] pointsForFirstStarInLevel = Thresholds(9, 30000);
	public static int[] pointsForSecondStarInLevel = Thresholds(9, 100000);
	public static int[] pointsForThirdStarInLevel = Thresholds(9, 200000);
	public static int[] pointsForFourthStarInLevel = Thresholds(9, 350000);
	public static int[] pointsForFifthStarInLevel = Thresholds(9, 500000);
	public static int pointsSum;

	// World two: slot 0/1 = level 6 and its time attack, ... 8/9 = level 10.
	public static int[] world2GameNumberInLevel = new int[10];
	public static int[] world2Points = new int[10];
	public static int[] world2StarsWonInLevel = new int[10];
	public static int[] world2HighScoreInLevel = new int[10];
	public static float[] world2FillAmountForStarsByLevel = new float[10];
	public static int[] world2PointsForFirstStarInLevel = Thresholds(10, 30000);
	public static int[] world2PointsForSecondStarInLevel = Thresholds(10, 100000);
	public static int[] world2PointsForThirdStarInLevel = Thresholds(10, 200000);
	public static int[] world2PointsForFourthStarInLevel = Thresholds(10, 350000);
	public static int[] world2PointsForFifthStarInLevel = Thresholds(10, 500000);
	public static int world2PointsSum;

	// The tutorial round.
	public static int pointsTutorial;
	public static int highScoreInTutorial;
	public static int starsWonInTutorial;
	public static float fillAmountForStarsInTutorial;
	public static int pointsForFirstStarTutorial = 20000;
	public static int pointsForSecondStarInTutorial = 40000;
	public static int pointsForThirdStarInTutorial = 60000;

	/// <summary>
	/// Key suffixes in slot order. Index i names the slot stored at index i of the world's arrays,
	/// so the order must not change.
	/// </summary>
	static readonly string[] worldOneSlots = { "One", "Two", "TwoTA", "Three", "ThreeTA", "Four", "FourTA", "Five", "FiveTA" };
	static readonly string[] worldTwoSlots = { "Six", "SixTA", "Seven", "SevenTA", "Eight", "EightTA", "Nine", "NineTA", "Ten", "TenTA" };

	static int[] Thresholds(int slots, int points)
	{
		int[] t = new int[slots];
		for (int i = 0; i < slots; i++) t[i] = points;
		return t;
	}

	/// <summary>
	/// Reads back the saved progress and counts this start of the program.
	/// </summary>
	public static void LoadSettings()
	{
		coins = PlayerPrefs.GetInt("coins", startingCoins);
		currentWorld = PlayerPrefs.GetInt("world", 0);
		currentLevel = PlayerPrefs.GetInt("level", 0);
		world2CurrentLevel = PlayerPrefs.GetInt("world2Level", 0);
		isTutorial = PlayerPrefs.GetInt("isTutorial", 0);
		numberOfStarts = PlayerPrefs.GetInt("numberOfStarts", 0);
		rateUsOneShown = PlayerPrefs.GetInt("rateUsOneShown", 0);
		rateUsTwoShown = PlayerPrefs.GetInt("rateUsTwoShown", 0);
		rateUsThreeShown = PlayerPrefs.GetInt("rateUsThreeShown", 0);
		remindMeLater = PlayerPrefs.GetInt("remindMeLater", 1);
		starsInWorld[0] = PlayerPrefs.GetInt("starsInWorldOne", 0);
		starsInWorld[1] = PlayerPrefs.GetInt("starsInWorldTwo", 0);
		// Index 0 is always 1, so world one is open. World two opens when its saved key is
		// nonzero.
		Variables.isWorldUnlocked = new int[] { 1, PlayerPrefs.GetInt("worldTwoUnlocked", 0) };
		Variables.firstRun = true;
		gamesInSession = 0;
		bannerShown = false;
		// Session totals start at zero and are not read from storage.
		pointsSum = world2PointsSum = pointsTutorial = 0;

		LoadSlots(worldOneSlots, gameNumberInLevel, points, starsWonInLevel, highScoreInLevel, fillAmountForStarsByLevel);
		LoadSlots(worldTwoSlots, world2GameNumberInLevel, world2Points, world2StarsWonInLevel, world2HighScoreInLevel, world2FillAmountForStarsByLevel);

		// Program starts are counted here, once a start; numberOfStarts grows at every menu load.
		numberOfAppStarts = PlayerPrefs.GetInt("numberOfAppStarts", 0) + 1;
		PlayerPrefs.SetInt("numberOfAppStarts", numberOfAppStarts);
		PlayerPrefs.Save();
		Debug.Log("Progress read back: coins " + coins + ", app starts " + numberOfAppStarts + ", menu starts " + numberOfStarts);

		// This must be set before RefreshJSON, which loads the file named by this code. An unset
		// key gives "_en".
		LanguageManager.choosenLanguage = PlayerPrefs.GetString("choosenLanguage", "_en");
		LanguageManager.RefreshJSON();
	}

	static void LoadSlots(string[] slots, int[] gameNumber, int[] slotPoints, int[] stars, int[] highScore, float[] fill)
	{
		for (int i = 0; i < slots.Length; i++)
		{
			// For "TwoTA", level is "Two" and ta is "TA", so the game number key is
			// "levelTwoTAGameNumber". For "One" it is "levelOneGameNumber".
			string level = slots[i].Replace("TA", ""), ta = slots[i].EndsWith("TA") ? "TA" : "";
			// A slot never played reads game number 1 and zero for everything else.
			gameNumber[i] = PlayerPrefs.GetInt("level" + level + ta + "GameNumber", 1);
			slotPoints[i] = PlayerPrefs.GetInt("pointsInLevel" + slots[i], 0);
			stars[i] = PlayerPrefs.GetInt("starsWonLevel" + slots[i], 0);
			highScore[i] = PlayerPrefs.GetInt("highScoreInLevel" + slots[i], 0);
			fill[i] = PlayerPrefs.GetFloat("fillAmountForStarsInLevel" + slots[i], 0f);
		}
	}
}
