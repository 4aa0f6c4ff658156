using UnityEngine;
using UnityEngine.UI;

#region UI

//======================= UI Elements Setup ========================

//////////////////////////////////////////////
// Used to ref the scripts
//////////////////////////////////////////////
[System.Serializable]
public class ScriptsL8
{
	/// <summary>
	/// Script references are assigned in the inspector; nothing in these classes finds or creates
	/// them.
	/// </summary>
	public HighScoreMenu highScoreScript;
	public PenaltyPauseMenu penaltyPauseMenuScript;
}

//////////////////////////////////////////////
// Items - 4 static Items
//////////////////////////////////////////////
[System.Serializable]
public class ItemsL8
{
	public Image item1;
	public Image item2;
	public Image item3;
	public Image item4;

	/// <summary>
	/// Each label pairs by number with the image and anim holder of the same item.
	/// </summary>
	public Text item1text;
	public Text item2text;
	public Text item3text;
	public Text item4text;

	public GameObject item1AnimHolder;
	public GameObject item2AnimHolder;
	public GameObject item3AnimHolder;
	public GameObject item4AnimHolder;

}

/// <summary>
/// One image shows the full combo; the flags below track which multiplier steps, from 2x to 6x, are
/// active.
/// </summary>
[System.Serializable]
public class CombosL8
{
	public Image comboFull;
	/// <summary>
	/// These flags are runtime state only; hiding them keeps inspector edits from presetting a
	/// combo level.
	/// </summary>
	[HideInInspector]
	public bool			combo2x;
	[HideInInspector]
	public bool			combo3x;
	[HideInInspector]
	public bool			combo4x;
	[HideInInspector]
	public bool			combo5x;
	[HideInInspector]
	public bool			combo6x;
}

//////////////////////////////////////////////
// Games - 6 static levels (not actual number of levels in game, but actual number of games)
//////////////////////////////////////////////
[System.Serializable]
public class GamesL8
{
	public GameObject game1;
	public GameObject game2;
	public GameObject game3;
	public GameObject game4;
	public GameObject game5;
	public GameObject game6;

	/// <summary>
	/// Kept apart from game1 to game6, so it is not one of the six numbered games.
	/// </summary>
	public GameObject gameTA;
}

//////////////////////////////////////////////
// Menus
//////////////////////////////////////////////
[System.Serializable]
public class MenusL8
{
	public GameObject gamePlayMenu;
	public GameObject highScoreMenu;
	public GameObject pauseMenu;
	public GameObject penaltyPauseMenu;
	public GameObject startMenu;
	public GameObject videoForCoinsMenu;
}

//////////////////////////////////////////////
// Hint (+ child hint button) - tutorial animation
//////////////////////////////////////////////
[System.Serializable]
public class HintL8
{
	public GameObject hint;
	public Button btnHint;
	[HideInInspector]
	public bool hintOn;
	public GameObject buttonHintAnimHolder;
	/// <summary>
	/// Given in the inspector, so each level prefab can tune its own hint timing.
	/// </summary>
	public float hintInactivityTime;		// How long should a player wait before the hint appears
	public float hintDisableTime;			// How long should hint remain in the game after taping the first letter (including each next tap until bingo)
	[HideInInspector]
	public int lostCoinsState;				// need this because of a weird bug in animator where it repeats animation randomly (for some reason)
	[HideInInspector]
	public int buyCoinsState;
	public Animator lostCoinsAnimator;
	public Animator buyCoinsAnimator;
}

//////////////////////////////////////////////
// Bingo (flying animation when player solves puzzle)
//////////////////////////////////////////////
[System.Serializable]
public class BingoL8
{
	public GameObject bingo;
	public Text bingoMultiplierText;
	public Animator bingoAnimator;
	[HideInInspector]
	public int bingoStateHash;
}
#endregion
