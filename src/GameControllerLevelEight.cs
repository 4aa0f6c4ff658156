/*
 * Runs one hidden-object round, drawn twice through a left and a right camera and canvas, for
 * GeneralSettings.world2CurrentLevel 4 or 5. Awake activates the game object for the current game
 * number and schedules StartGame 1.25 seconds later, which shows the gameplay menu and starts a
 * count-up timer (level 4) or a 30-second countdown (level 5). Public entry points handle the
 * round: ChangeObjectInList and EnableCollider use up hiddenObjectsDictionary, AddScore and
 * FillCombo drive the combo multiplier, and WrongAnswer and PauseGameOnFiveWrongAnswers handle
 * misses. The static flags Variables.startGame and Variables.pauseOn gate Update and both timer
 * loops, so every pause or resume path sets them and stops or restarts the timer coroutine
 * together.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

public class GameControllerLevelEight : MonoBehaviour {

public ScriptsL8 scripts;
public ItemsL8 items;
public CombosL8 combos;
public GamesL8 games;
public MenusL8 menus;
public HintL8 hints;
public BingoL8 bingos;
public MenuManager menuManager;

/// <summary>
/// Seconds counted up by Playtimer; reset to zero only in StartGame.
/// </summary>
private int playTime = 0;
/// <summary>
/// minutes and seconds are shared by both timers and hold whatever was last shown on timeText.
/// </summary>
private int minutes = 0;
private int seconds = 0;
public Text timeText;
public Text scoreText;

private GameObject item1, item2, item3, item4;
private Text item1text, item2text, item3text, item4text;

/// <summary>
/// Running score; AddScore adds the combo-multiplied points and mirrors the total into
/// GeneralSettings.world2PointsSum.
/// </summary>
[HideInInspector]
public int pointsSum;
/// <summary>
/// Objects found so far. HintTheObject increments it, and FillCombo only builds a combo once it is
/// above zero.
/// </summary>
[HideInInspector]
public int numberOfHiddenObjects;
/// <summary>
/// Items still to show in the item slots. It is never created here, so it must be filled before
/// ChangeObjectInList or EnableCollider run; both read and remove its First() entry.
/// </summary>
[HideInInspector]
public Dictionary<string, string> hiddenObjectsDictionary;

[HideInInspector]
public float startGameTime;

/// <summary>
/// Seconds left before isWrongAnswer clears. WrongAnswer sets it to 2 and Update counts it down.
/// </summary>
[HideInInspector]
public float timerForWrongAnswers;
private bool isWrongAnswer;
/// <summary>
/// Misses counted by WrongAnswer; PauseGameOnFiveWrongAnswers acts once it reaches 5.
/// </summary>
[HideInInspector]
public int numberOfWrongAnswers;

/// <summary>
/// Seconds left in the level 5 countdown. Awake sets it to 30, and CountdownTimer decrements it to
/// 0 and never below.
/// </summary>
private int timeInt;

public  Camera cameraLeft;
public  Camera cameraRight;
public  GameObject canvasLeft;
public  GameObject canvasRight;
public  GameObject checker;
public int numberOfObjects;

/// <summary>
/// Exposes the countdown value so other code can read or change the time left.
/// </summary>
public int TimeInt {
	get {
		return timeInt;
	}
	set {
		timeInt = value;
	}
}

/// <summary>
/// normalFonts and thaiFonts are paired by index and must each hold at least six entries, because
/// ChangeFontForThai reads indices 0 to 5 of both.
/// </summary>
public Font[] normalFonts;
public Font[] thaiFonts;

/// <summary>
/// Records which font set is on the Text components, so each swap in ChangeFontForThai runs only
/// once per language change.
/// </summary>
public bool usingThaiFont = false;

public GameObject[] hiddenObjectsInThisGame;

	/// <summary>
	/// Awake sets up the round and activates the game; StartGame runs later through Invoke so the
	/// game appears after a 1.25-second delay.
	/// </summary>
	void Awake () {
		//------ automatic game number in level --------
		PlayerPrefs.SetInt ("world2Level", GeneralSettings.world2CurrentLevel);
		PlayerPrefs.SetInt ("world", GeneralSettings.currentWorld);
		PlayerPrefs.Save ();
		// Logs which game number of the level is being played.
		print ("game in level " + GeneralSettings.world2CurrentLevel + ": " + GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);

		//---------- THAI FONT ----------------
		ChangeFontForThai ();
		//---------- start download scene 9
		if (GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel] == 1) {
			// Only the first game of a level asks the AssetBundleManager, if one is tagged in the
			// scene, to start fetching scene "9" in the background.
			if (GameObject.FindGameObjectWithTag ("AssetBundleManager") != null) {
				GameObject.FindGameObjectWithTag ("AssetBundleManager").GetComponent<AssetBundleManager> ().StartDownloadScene ("9"); 
			}
		}
		// Delay in seconds passed to Invoke for StartGame.
		startGameTime = 1.25f;

		numberOfHiddenObjects = pointsSum = 0;
		// Clears the four visible item labels before any item is assigned.
		items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;

		timerForWrongAnswers = 0;
		numberOfWrongAnswers = 0;

		// Stores the Animator hash for the bingo state by its full "Base Layer" path so it can be
		// compared with state info later.
		bingos.bingoStateHash = Animator.StringToHash ("Base Layer.Bingo2Animation");

		// The level 5 countdown starts from 30 seconds, matching the "00:30" StartGame first
		// shows.
		timeInt = 30;

		// Starting values for the hint timers: a hint stays visible 1.5 seconds, and the hint
		// button nudges the player after 10 idle seconds.
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10f;
		hints.lostCoinsState = Animator.StringToHash ("Base Layer.LoseCoins");
		hints.buyCoinsState = Animator.StringToHash ("Base Layer.BuyHints");

		// Hands the four menus to menuManager as its disabled set, then hides each one so only the
		// game shows until StartGame.
		menuManager.disabledObjects = new GameObject[4];
		menuManager.disabledObjects [0] = menus.pauseMenu;
		menuManager.disabledObjects [1] = menus.highScoreMenu;
		menuManager.disabledObjects [2] = menus.penaltyPauseMenu;
		menuManager.disabledObjects [3] = menus.gamePlayMenu;

		menuManager.DisableObject (menus.pauseMenu);
		menuManager.DisableObject (menus.highScoreMenu);
		menuManager.DisableObject (menus.penaltyPauseMenu);
		menuManager.DisableObject (menus.gamePlayMenu);

		//---- automatic game number in level (avto) ----
		if (GeneralSettings.world2CurrentLevel == 4) {
			// Level 4 has six games. The object count grows with the game number: 4, 5, 5, 6, 6
			// and 7 for games 1 to 6.
			switch (GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]) {
			case 1:
				games.game1.SetActive (true);
				numberOfObjects = 4;
				break;
			case 2:
				games.game2.SetActive (true);
				numberOfObjects = 5;
				break;
			case 3:
				games.game3.SetActive (true);
				numberOfObjects = 5;
				break;
			case 4:
				games.game4.SetActive (true);
				numberOfObjects = 6;
				break;
			case 5:
				games.game5.SetActive (true);
				numberOfObjects = 6;
				break;
			case 6:
				games.game6.SetActive (true);
				numberOfObjects = 7;
				break;
			}	
		} else if (GeneralSettings.world2CurrentLevel == 5) {
			// Level 5 has one game, gameTA, with 7 objects. For any other level or game number no
			// game is activated and numberOfObjects keeps its Inspector value.
			switch (GeneralSettings.world2GameNumberInLevel [5]) {
			case 1:
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}
				numberOfObjects = 7;
				break;
			}		
		} else {

		}
		//---- ^^^^ automatic game number in level (avto) ----

		Invoke ("StartGame", startGameTime);
		// Enables the hint button now if the player already has enough coins.
		CheckCoinsForHint ();

		// Swaps menu music for in-game music.
		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
	}

	/// <summary>
	/// Swaps every Text component's font between the normal and Thai sets by matching indices when
	/// the "choosenLanguage" PlayerPrefs value moves to or away from "_th".
	/// Resources.FindObjectsOfTypeAll also returns inactive Text objects, so hidden menus are
	/// converted too.
	/// </summary>
	public void ChangeFontForThai () {
		// Runs only when the language is "_th" and the normal fonts are still on.
		if (PlayerPrefs.GetString ("choosenLanguage") == "_th" && !usingThaiFont) {
			usingThaiFont = true;
			Text[] texts = Resources.FindObjectsOfTypeAll<Text>();
			for (int i = 0; i < texts.Length; i++) {
				if (texts [i].font == normalFonts [0]) {
					texts [i].font = thaiFonts [0];
				} else if (texts [i].font == normalFonts [1]) {
					texts [i].font = thaiFonts [1];
				} else if (texts [i].font == normalFonts [2]) {
					texts [i].font = thaiFonts [2];
				} else if (texts [i].font == normalFonts [3]) {
					texts [i].font = thaiFonts [3];
				} else if (texts [i].font == normalFonts [4]) {
					texts [i].font = thaiFonts [4];
				} else if (texts [i].font == normalFonts [5]) {
					texts [i].font = thaiFonts [5];
				} else {
					texts [i].font = thaiFonts [4];
				}
				// Text is passed through ThaiFontAdjuster only in the Thai direction. The reverse
				// pass below swaps fonts and leaves the text as it is.
				texts [i].text = ThaiFontAdjuster.Adjust (texts [i].text);
			}
		}

		// Runs only when the language is no longer "_th" but Thai fonts are still on.
		if (PlayerPrefs.GetString ("choosenLanguage") != "_th" && usingThaiFont) {
			usingThaiFont = false;
			Text[] texts = Resources.FindObjectsOfTypeAll<Text>();
			for (int i = 0; i < texts.Length; i++) {
				if (texts [i].font == thaiFonts [0]) {
					texts [i].font = normalFonts [0];
				} else if (texts [i].font == thaiFonts [1]) {
					texts [i].font = normalFonts [1];
				} else if (texts [i].font == thaiFonts [2]) {
					texts [i].font = normalFonts [2];
				} else if (texts [i].font == thaiFonts [3]) {
					texts [i].font = normalFonts [3];
				} else if (texts [i].font == thaiFonts [4]) {
					texts [i].font = normalFonts [4];
				} else if (texts [i].font == thaiFonts [5]) {
					texts [i].font = normalFonts [5];
				} else {
					texts [i].font = normalFonts [4];
				}
			}
		}
	}

	/// <summary>
	/// Called by Invoke from Awake. It shows the gameplay menu, sets the shared start flag, and
	/// clears combo state and the count-up clock before the timer starts.
	/// </summary>
	void StartGame () {
		menuManager.ShowMenu (menus.gamePlayMenu);
		Variables.startGame = true;

		combos.comboFull.fillAmount = 0f;
		// Every multiplier flag is cleared, so AddScore starts at 1x.
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		playTime = 0;
		seconds = 0;
		minutes = 0;

		//playtimer
		if (GeneralSettings.world2CurrentLevel == 4) {
			StartCoroutine (Playtimer ());
		} else if (GeneralSettings.world2CurrentLevel == 5) {
			// Level 5 shows the starting time straight away, because CountdownTimer first updates
			// timeText after waiting one second.
			timeText.text = string.Format ("{0:00}:{1:00}", minutes, 30);
			StartCoroutine (CountdownTimer ());
		}

	}

	/// <summary>
	/// Each frame while the game runs, it advances the hint timers and lets the wrong-answer flag
	/// expire once its 2-second timer runs out.
	/// </summary>
	void Update () {
		if (Variables.startGame) {
			HintBtnInactivity ();
			DisableHintAfterSeconds ();

			if (isWrongAnswer) {
				timerForWrongAnswers -= Time.deltaTime;
				if (timerForWrongAnswers <= 0) {
					isWrongAnswer = false;
				}
			}
		}
	}

	/// <summary>
	/// Counts up one second per loop while Variables.startGame is true; clearing the flag ends the
	/// loop at its next check. For example, playTime 75 gives 75 % 60 = 15 and 75 / 60 = 1, so the
	/// text reads "01:15". Minutes wrap at 60, so 3600 seconds shows "00:00".
	/// </summary>
	IEnumerator Playtimer () {
		while (Variables.startGame) {
			yield return new WaitForSeconds (1f);
			playTime++;

			seconds = playTime % 60;
			minutes = (playTime / 60) % 60;

			timeText.text = string.Format ("{0:00}:{1:00}", minutes, seconds);
		}
	}

	/// <summary>
	/// Counts timeInt down one step per second while Variables.startGame is true. The clock sound
	/// plays on the ticks where timeInt is 5 to 1 before the decrement, so the last five seconds
	/// tick. Example: timeInt 5 plays the sound, becomes 4 and shows "00:04".
	/// </summary>
	IEnumerator CountdownTimer () {
		while (Variables.startGame) {
			yield return new WaitForSeconds (1f);
			if (timeInt > 0) {
				if (timeInt <= 5 && timeInt > 0) {
					SoundManager.Instance.ClockPlay ();
				}
				timeInt--;
				seconds = timeInt % 60;
				minutes = (timeInt / 60) % 60;

				timeText.text = string.Format ("{0:00}:{1:00}", minutes, seconds);
			} else {//when the time has run out, play countdown end sound
				timeText.text = string.Format ("{0:00}:{1:00}", minutes, timeInt);
				SoundManager.Instance.ClockPlayStop ();
				SoundManager.Instance.ClockEndPlay ();
			}
		}
	}

	//hint
	void HintBtnInactivity () {
		// While no hint is showing and the player can afford one, it counts the 10-second idle
		// timer down. After the timer goes below zero, the next frame plays the button animation
		// and sound and restarts the timer at 10.
		if (hints.hintInactivityTime >= 0 && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			hints.hintInactivityTime -= Time.deltaTime;
			//.... animation for hint button if inactive for few seconds
		} else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			hints.buttonHintAnimHolder.animation.Play ();
			SoundManager.Instance.SoundHintInactivity ();
			hints.hintInactivityTime = 10f;
		} else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint) {
			hints.hintInactivityTime = 10f;
		}
	}

	/// <summary>
	/// Once a hint has been visible for hintDisableTime (1.5 seconds), it turns hintOn off, hides
	/// every object tagged "Hint", restores both hint timers and re-checks the coins for the
	/// button.
	/// </summary>
	void DisableHintAfterSeconds () {
		if (hints.hintOn) {
			hints.hintDisableTime -= Time.deltaTime;
			if (hints.hintDisableTime <= 0) {
				hints.hintOn = !hints.hintOn;
				GameObject[] hintsArray;
				hintsArray = GameObject.FindGameObjectsWithTag ("Hint");
				for (int i = 0; i < hintsArray.Length; i++) {
					hintsArray [i].SetActive (false);
				}
				hints.hintInactivityTime = 10f;
				hints.hintDisableTime = 1.5f;

				CheckCoinsForHint ();
			}
		}
	}

	/// <summary>
	/// Waits at least one frame, then polls layer 0 of the animator until the current state's
	/// normalizedTime reaches 1, meaning the state has played once through. After that it hides the
	/// active game, stops the timer coroutines, clears combo and hint, and switches to menu music.
	/// PauseGame uses it so the game disappears only after the pause menu animation ends.
	/// </summary>
	public IEnumerator WaitForAnimation(Animator animator) {
		AnimatorStateInfo stateInfo;
		do {
			yield return null;
			stateInfo = animator.GetCurrentAnimatorStateInfo (0);
		} while (stateInfo.normalizedTime < 1);

		//---- automatic game number in level (avto) ----
		if (GeneralSettings.world2CurrentLevel == 4) {
			switch (GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]) {
			case 1:
				if (games.game1.activeSelf) {
					games.game1.SetActive (false);
				}
				break;
			case 2:
				if (games.game2.activeSelf) {
					games.game2.SetActive (false);
				}
				break;
			case 3:
				if (games.game3.activeSelf) {
					games.game3.SetActive (false);
				}
				break;
			case 4:
				if (games.game4.activeSelf) {
					games.game4.SetActive (false);
				}
				break;
			case 5:
				if (games.game5.activeSelf) {
					games.game5.SetActive (false);
				}
				break;
			case 6:
				if (games.game6.activeSelf) {
					games.game6.SetActive (false);
				}
				break;
			}	
		} else if (GeneralSettings.world2CurrentLevel == 5) {
			switch (GeneralSettings.world2GameNumberInLevel [5]) {
			case 1:
				if (games.gameTA.activeSelf) {
					games.gameTA.SetActive (false);
				}
				break;
			}		
		}
		//---- ^^^^ automatic game number in level (avto) ----

		StopAllCoroutines ();

		ResetCombo ();
		DisableHint ();
		SoundManager.Instance.BackgroundMusicStop ();
		SoundManager.Instance.BackgroundMenuMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
	}

	/// <summary>
	/// Shows the pause menu and clears Variables.startGame, which stops Update's work and ends the
	/// timer loop at its next tick. The game object is hidden later by WaitForAnimation.
	/// </summary>
	public void PauseGame () {
		menuManager.ShowMenu (menus.pauseMenu);
		Variables.startGame = false;
		Variables.pauseOn = true;

		StartCoroutine (WaitForAnimation (menus.pauseMenu.GetComponent<Animator>()));
	}

	/// <summary>
	/// Undoes a pause: sets the flags back, reactivates the game for the current level and game
	/// number, and restarts that level's timer. playTime and timeInt are not reset, so the clock
	/// carries on from where it stopped.
	/// </summary>
	public void ResumeGame () {
		Variables.startGame = true;
		Variables.pauseOn = false;

		//---- automatic game number in level (avto) ----
		if (GeneralSettings.world2CurrentLevel == 4) {
			switch (GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]) {
			case 1:
				if (!games.game1.activeSelf) {
					games.game1.SetActive (true);
				}
				break;
			case 2:
				if (!games.game2.activeSelf) {
					games.game2.SetActive (true);
				}
				break;
			case 3:
				if (!games.game3.activeSelf) {
					games.game3.SetActive (true);
				}
				break;
			case 4:
				if (!games.game4.activeSelf) {
					games.game4.SetActive (true);
				}
				break;
			case 5:
				if (!games.game5.activeSelf) {
					games.game5.SetActive (true);
				}
				break;
			case 6:
				if (!games.game6.activeSelf) {
					games.game6.SetActive (true);
				}
				break;
			}	
			StartCoroutine (Playtimer ());
		} else if (GeneralSettings.world2CurrentLevel == 5) {
			switch (GeneralSettings.world2GameNumberInLevel [5]) {
			case 1:
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}
				break;
			}		
			StartCoroutine (CountdownTimer ());
		}
		//---- ^^^^ automatic game number in level (avto) ----

		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();

		menuManager.ShowMenu (menus.gamePlayMenu);
	}

	/// <summary>
	/// Finds the first of the four item slots whose text equals value, and refills it from
	/// hiddenObjectsDictionary. If no slot matches, nothing changes.
	/// </summary>
	public void ChangeObjectInList (string key, string value) {
		if (items.item1text.text.Equals (value)) {
			SetAndRemoveText (items.item1text, items.item1AnimHolder);
		} else if (items.item2text.text.Equals (value)) {
			SetAndRemoveText (items.item2text, items.item2AnimHolder);
		} else if (items.item3text.text.Equals (value)) {
			SetAndRemoveText (items.item3text, items.item3AnimHolder);
		} else if (items.item4text.text.Equals (value)) {
			SetAndRemoveText (items.item4text, items.item4AnimHolder);
		} else {
			
		}
	}

	/// <summary>
	/// Shows the next dictionary value in the given slot with the "ItemsAnimation" clip, or, when
	/// the dictionary is empty, clears the slot and plays "ItemsDisapearAnimation". The value is
	/// read before EnableCollider removes the first entry, so the entry just shown is the one taken
	/// out. Example: with three entries, the slot shows the first one's value and two entries
	/// remain.
	/// </summary>
	void SetAndRemoveText (Text itemText, GameObject itemAnimationHolder) {
		if (hiddenObjectsDictionary.Count > 0) {
			itemText.text = hiddenObjectsDictionary.First ().Value;
			itemAnimationHolder.animation.Play ("ItemsAnimation");
		} else {
			itemText.text = string.Empty;
			itemAnimationHolder.animation.Play ("ItemsDisapearAnimation");
		}
		//find figure in game and enable it's collider
		EnableCollider (string.Empty);
	}

	/// <summary>
	/// Maps an item name to its numbered scene objects and enables the 2D collider on both the
	/// "_Right" and "_Left" copies so they can be tapped. Example: "Guitar" enables Object_2_Right
	/// and Object_2_Left. It does nothing at all when the dictionary is empty.
	/// </summary>
	public void EnableCollider (string item) {
		if (hiddenObjectsDictionary.Count > 0) {
			switch (item) {
			case "Umbrella":
				GameObject.Find ("Object_1_Right").collider2D.enabled = true;
				GameObject.Find ("Object_1_Left").collider2D.enabled = true;
				break;
			case "Guitar":
				GameObject.Find ("Object_2_Right").collider2D.enabled = true;
				GameObject.Find ("Object_2_Left").collider2D.enabled = true;
				break;
			case "Gym Bag":
				GameObject.Find ("Object_3_Right").collider2D.enabled = true;
				GameObject.Find ("Object_3_Left").collider2D.enabled = true;
				break;
			case "Pineapple":
				GameObject.Find ("Object_4_Right").collider2D.enabled = true;
				GameObject.Find ("Object_4_Left").collider2D.enabled = true;
				break;
			case "Bowling Ball":
				GameObject.Find ("Object_5_Right").collider2D.enabled = true;
				GameObject.Find ("Object_5_Left").collider2D.enabled = true;
				break;
			case "Teddy Bear":
				GameObject.Find ("Object_6_Right").collider2D.enabled = true;
				GameObject.Find ("Object_6_Left").collider2D.enabled = true;
				break;
			case "Electric Kettle":
				GameObject.Find ("Object_7_Right").collider2D.enabled = true;
				GameObject.Find ("Object_7_Left").collider2D.enabled = true;
				break;
			case "T-Shirt":
				GameObject.Find ("Object_8_Right").collider2D.enabled = true;
				GameObject.Find ("Object_8_Left").collider2D.enabled = true;
				break;
			case "Grapes":
				GameObject.Find ("Object_9_Right").collider2D.enabled = true;
				GameObject.Find ("Object_9_Left").collider2D.enabled = true;
				break;
			case "Cooking Pot":
				GameObject.Find ("Object_10_Right").collider2D.enabled = true;
				GameObject.Find ("Object_10_Left").collider2D.enabled = true;
				break;
			case "Jam Jar":
				GameObject.Find ("Object_11_Right").collider2D.enabled = true;
				GameObject.Find ("Object_11_Left").collider2D.enabled = true;
				break;
			case "Balloon":
				GameObject.Find ("Object_12_Right").collider2D.enabled = true;
				GameObject.Find ("Object_12_Left").collider2D.enabled = true;
				break;
			case "Bread":
				GameObject.Find ("Object_13_Right").collider2D.enabled = true;
				GameObject.Find ("Object_13_Left").collider2D.enabled = true;
				break;
			case "Yellow Pepper":
				GameObject.Find ("Object_14_Right").collider2D.enabled = true;
				GameObject.Find ("Object_14_Left").collider2D.enabled = true;
				break;
			case "Comb":
				GameObject.Find ("Object_15_Right").collider2D.enabled = true;
				GameObject.Find ("Object_15_Left").collider2D.enabled = true;
				break;
			case "Candle":
				GameObject.Find ("Object_16_Right").collider2D.enabled = true;
				GameObject.Find ("Object_16_Left").collider2D.enabled = true;
				break;
			case "Alarm Clock":
				GameObject.Find ("Object_17_Right").collider2D.enabled = true;
				GameObject.Find ("Object_17_Left").collider2D.enabled = true;
				break;
			case "Rubber Duck":
				GameObject.Find ("Object_18_Right").collider2D.enabled = true;
				GameObject.Find ("Object_18_Left").collider2D.enabled = true;
				break;
			case "Seashell":
				GameObject.Find ("Object_19_Right").collider2D.enabled = true;
				GameObject.Find ("Object_19_Left").collider2D.enabled = true;
				break;
			case "Ceramic Piggy":
				GameObject.Find ("Object_20_Right").collider2D.enabled = true;
				GameObject.Find ("Object_20_Left").collider2D.enabled = true;
				break;
			case "Yellow Oldtimer":
				GameObject.Find ("Object_21_Right").collider2D.enabled = true;
				GameObject.Find ("Object_21_Left").collider2D.enabled = true;
				break;
			case "TV":
				GameObject.Find ("Object_22_Right").collider2D.enabled = true;
				GameObject.Find ("Object_22_Left").collider2D.enabled = true;
				break;
			case "Anvil":
				GameObject.Find ("Object_23_Right").collider2D.enabled = true;
				GameObject.Find ("Object_23_Left").collider2D.enabled = true;
				break;
			case "Toy Ambulance":
				GameObject.Find ("Object_24_Right").collider2D.enabled = true;
				GameObject.Find ("Object_24_Left").collider2D.enabled = true;
				break;
			case "Dice":
				GameObject.Find ("Object_25_Right").collider2D.enabled = true;
				GameObject.Find ("Object_25_Left").collider2D.enabled = true;
				break;
			case "Plate":
				GameObject.Find ("Object_26_Right").collider2D.enabled = true;
				GameObject.Find ("Object_26_Left").collider2D.enabled = true;
				break;
			case "Old Camera":
				GameObject.Find ("Object_27_Right").collider2D.enabled = true;
				GameObject.Find ("Object_27_Left").collider2D.enabled = true;
				break;
			case "Toy Firetruck":
				GameObject.Find ("Object_28_Right").collider2D.enabled = true;
				GameObject.Find ("Object_28_Left").collider2D.enabled = true;
				break;
			case "Cap":
				GameObject.Find ("Object_29_Right").collider2D.enabled = true;
				GameObject.Find ("Object_29_Left").collider2D.enabled = true;
				break;
			case "Faucet":
				GameObject.Find ("Object_30_Right").collider2D.enabled = true;
				GameObject.Find ("Object_30_Left").collider2D.enabled = true;
				break;
			case "Wrench":
				GameObject.Find ("Object_31_Right").collider2D.enabled = true;
				GameObject.Find ("Object_31_Left").collider2D.enabled = true;
				break;
			case "Ratcheting Wrench":
				GameObject.Find ("Object_32_Right").collider2D.enabled = true;
				GameObject.Find ("Object_32_Left").collider2D.enabled = true;
				break;
			case "Clock":
				GameObject.Find ("Object_33_Right").collider2D.enabled = true;
				GameObject.Find ("Object_33_Left").collider2D.enabled = true;
				break;
			case "Woman's Shoe":
				GameObject.Find ("Object_34_Right").collider2D.enabled = true;
				GameObject.Find ("Object_34_Left").collider2D.enabled = true;
				break;
			case "Handball":
				GameObject.Find ("Object_35_Right").collider2D.enabled = true;
				GameObject.Find ("Object_35_Left").collider2D.enabled = true;
				break;
			case "Hand Fan":
				GameObject.Find ("Object_36_Right").collider2D.enabled = true;
				GameObject.Find ("Object_36_Left").collider2D.enabled = true;
				break;
			case "Scissors":
				GameObject.Find ("Object_37_Right").collider2D.enabled = true;
				GameObject.Find ("Object_37_Left").collider2D.enabled = true;
				break;
			case "Parrot":
				GameObject.Find ("Object_38_Right").collider2D.enabled = true;
				GameObject.Find ("Object_38_Left").collider2D.enabled = true;
				break;
			case "Bottle of Wine":
				GameObject.Find ("Object_39_Right").collider2D.enabled = true;
				GameObject.Find ("Object_39_Left").collider2D.enabled = true;
				break;
			case "Oranges":
				GameObject.Find ("Object_40_Right").collider2D.enabled = true;
				GameObject.Find ("Object_40_Left").collider2D.enabled = true;
				break;
			case "Fan":
				GameObject.Find ("Object_41_Right").collider2D.enabled = true;
				GameObject.Find ("Object_41_Left").collider2D.enabled = true;
				break;
			case "Hair Brush":
				GameObject.Find ("Object_42_Right").collider2D.enabled = true;
				GameObject.Find ("Object_42_Left").collider2D.enabled = true;
				break;
			case "Hair Dryer":
				GameObject.Find ("Object_43_Right").collider2D.enabled = true;
				GameObject.Find ("Object_43_Left").collider2D.enabled = true;
				break;
			case "Chestnuts":
				GameObject.Find ("Object_44_Right").collider2D.enabled = true;
				GameObject.Find ("Object_44_Left").collider2D.enabled = true;
				break;
			case "Sunglasses":
				GameObject.Find ("Object_45_Right").collider2D.enabled = true;
				GameObject.Find ("Object_45_Left").collider2D.enabled = true;
				break;
			default:
				break;
			}

			// Whatever the item, including a name with no case, the entry that First() returns is
			// removed, so each call uses up one entry.
			hiddenObjectsDictionary.Remove (hiddenObjectsDictionary.First ().Key);
		}
	}

	/// <summary>
	/// Adds pointsPerObject times the multiplier of the first true combo flag, checked from 2x up
	/// to 6x, or 1x when none is set. Example: with combo3x set and 10 points, pointsSum grows by
	/// 30.
	/// </summary>
	public void AddScore (int pointsPerObject) {
		if (combos.combo2x) {
			pointsSum = pointsSum + 2 * pointsPerObject;
		} else if (combos.combo3x) {
			pointsSum = pointsSum + 3 * pointsPerObject;
		} else if (combos.combo4x) {
			pointsSum = pointsSum + 4 * pointsPerObject;
		} else if (combos.combo5x) {
			pointsSum = pointsSum + 5 * pointsPerObject;
		} else if (combos.combo6x) {
			pointsSum = pointsSum + 6 * pointsPerObject;
		} else {
			pointsSum = pointsSum + 1 * pointsPerObject;
		}

		GeneralSettings.world2PointsSum = pointsSum;
	}

	/// <summary>
	/// Advances the combo on a correct find, but only after at least one object has been found. An
	/// empty bar starts 2x. A partly drained bar steps up one level and refills, and 6x stays at
	/// 6x. A bar still exactly full changes nothing. Example: 2x with fillAmount 0.6 becomes 3x
	/// with fillAmount 1.
	/// </summary>
	public void FillCombo () {
		if (numberOfHiddenObjects > 0) {
			if (combos.comboFull.fillAmount == 0) {
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = true;
			} else {
				if (combos.comboFull.fillAmount < 1f && combos.combo2x) {
					combos.comboFull.fillAmount = 1f;
					combos.combo2x = false;
					combos.combo3x = true;

				} else if (combos.comboFull.fillAmount < 1f && combos.combo3x) {
					combos.comboFull.fillAmount = 1f;
					combos.combo2x = combos.combo3x = false;
					combos.combo4x = true;

				} else if (combos.comboFull.fillAmount < 1f && combos.combo4x) {
					combos.comboFull.fillAmount = 1f;
					combos.combo2x = combos.combo3x = combos.combo4x = false;
					combos.combo5x = true;

				} else if (combos.comboFull.fillAmount < 1f && combos.combo5x) {
					combos.comboFull.fillAmount = 1f;
					combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
					combos.combo6x = true;
				} else if (combos.comboFull.fillAmount < 1f && combos.combo6x) {
					combos.comboFull.fillAmount = 1f;
					combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
					combos.combo6x = true;
				}
			}	
		}
		// The correct sound and the hint idle timer reset happen on every call, whether or not the
		// combo changed.
		SoundManager.Instance.SoundCorrectPlay ();
		hints.hintInactivityTime = 10;
	}

	/// <summary>
	/// Drains the combo bar by a third of its length per second of frame time, so a full bar
	/// empties in 3 seconds, and clears every multiplier flag once it reaches zero. Each branch
	/// also clears the lower flags, so only one multiplier stays set.
	/// </summary>
	public void ComboByTime () {
		if (combos.combo2x) {
			combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else if (combos.combo3x) {
			combos.combo2x = false;
			combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else if (combos.combo4x) {
			combos.combo2x = combos.combo3x = false;
			combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else if (combos.combo5x) {
			combos.combo2x = combos.combo3x = combos.combo4x = false;
			combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else if (combos.combo6x) {
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
			combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else {
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
		}
	}

	/// <summary>
	/// Records a miss: starts the 2-second wrong-answer timer and places a pooled marker where the
	/// pointer is, on the canvas of the side that was tapped.
	/// </summary>
	public void WrongAnswer (bool onLeftCanvas) {
		isWrongAnswer = true;
		timerForWrongAnswers = 2f;

		// The timer was just set to 2, so numberOfWrongAnswers goes up by one on every call.
		if (timerForWrongAnswers >= 0) {
			numberOfWrongAnswers++;
		}
		Ray ray;
		if (onLeftCanvas) {
			// The ray's origin is the pointer position turned into world space by that side's
			// camera; only its x and y are used.
			ray = cameraLeft.ScreenPointToRay (Input.mousePosition);
		} else {
			ray = cameraRight.ScreenPointToRay (Input.mousePosition);
		}

		Vector3 origin = ray.origin;
		GameObject pooled = WrongAnswerObjectPooler.instance.GetPooledObject (); 

		// When the pooler has no free object, the method returns here, so the wrong sound, combo
		// reset and hint reset are skipped for that miss.
		if (pooled == null) {
			return;
		}

		// The marker is placed at z = 20 with this object's rotation.
		pooled.transform.position = new Vector3 (origin.x, origin.y, 20f);
		pooled.transform.rotation = transform.rotation;
		pooled.SetActive (true);
		if (onLeftCanvas) {
			pooled.transform.SetParent (canvasLeft.transform);
		} else {
			pooled.transform.SetParent (canvasRight.transform);
		}
		// As the first sibling, the marker is drawn before, and so behind, the other children of
		// the canvas.
		pooled.transform.SetSiblingIndex (0);

		SoundManager.Instance.SoundWrongPlay ();
		ResetCombo ();
		DisableHint ();
	}

	/// <summary>
	/// Clears the miss count and timer and deactivates every object tagged "WrongAnswer". It does
	/// nothing while the count is zero.
	/// </summary>
	public void ResetWrongAnswers () {
		if (numberOfWrongAnswers > 0) {
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;

			GameObject[] wrongAnswerArray;
			wrongAnswerArray = GameObject.FindGameObjectsWithTag ("WrongAnswer");
			for (int i = 0; i < wrongAnswerArray.Length; i++) {
				wrongAnswerArray [i].SetActive (false);
			}	
		}
	}

	public void NumberOfWrongAnswersReset () {
		numberOfWrongAnswers = 0;
	}

	/// <summary>
	/// After five or more misses, it clears the miss state and pauses. It then swaps the normal
	/// pause menu for the penalty menu and sends "Start" to its script so that script's setup runs
	/// again for this pause.
	/// </summary>
	public void PauseGameOnFiveWrongAnswers () {
		if (numberOfWrongAnswers >= 5) {
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
			isWrongAnswer = false;
			PauseGame ();

			//disable paused menu after 5 wrong answers and show penalty pause window
			if (menus.pauseMenu.activeSelf) {
				menus.pauseMenu.SetActive (false);
			}

			menuManager.ShowMenu (menus.penaltyPauseMenu);
			scripts.penaltyPauseMenuScript.SendMessage ("Start");
		}
	}

	/// <summary>
	/// Drops every multiplier and empties the bar, so the next FillCombo starts again at 2x.
	/// </summary>
	public void ResetCombo () {
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		combos.comboFull.fillAmount = 0;
	}

	/// <summary>
	/// Buys a hint when none is showing: it deducts coinsForHint, saves the balance and plays the
	/// lost-coins animation from its start on any layer. Example: 50 coins with a price of 20
	/// leaves 30 in PlayerPrefs. Without enough coins it opens the coin offer through BuyCoins. The
	/// combo is reset on every call, even when a hint is already showing.
	/// </summary>
	public void Hint () {
		if (!hints.hintOn) {
			if (GeneralSettings.coins >= GeneralSettings.coinsForHint) { //coins >= coinsForHint
				GeneralSettings.coins -= GeneralSettings.coinsForHint;
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				PlayerPrefs.Save ();

				hints.lostCoinsAnimator.Play (hints.lostCoinsState, -1, 0);

				HintTheObject ();
			} else {
				Debug.LogWarning ("coins<: ");
				BuyCoins ();
			}
		}
		ResetCombo ();
		SoundManager.Instance.SoundClickPlay ();

	}

	/// <summary>
	/// Looks through the children of "Game_Left/HiddenObjects" in order and hints the first one
	/// whose collider is still enabled.
	/// </summary>
	void HintTheObject () {
		GameObject hiddenObjects = GameObject.Find ("Game_Left/HiddenObjects");
		if (hiddenObjects != null) {
			int numberOfChilds = hiddenObjects.transform.childCount;
			for (int i = 0; i < numberOfChilds; i++) {
				if (hiddenObjects.transform.GetChild (i).collider2D.enabled) {
					GameObject objectLeft = hiddenObjects.transform.GetChild (i).gameObject;
					// The part after the first underscore pairs the two copies. For example,
					// "Object_7_Left" gives "7", which finds "Object_7_Right".
					string[] splitName = objectLeft.name.Split ('_');
					GameObject objectRight = GameObject.Find ("Object_" + splitName [1] + "_Right");

					//on right
					GameObject checkerRight = Instantiate (checker) as GameObject;
					checkerRight.transform.SetParent (canvasRight.transform, false);
					checkerRight.transform.localScale = new Vector3 (.8f, .8f, .8f);
					// Turns the object's world position into the canvas's local space so the
					// checker sits over the object on that canvas.
					checkerRight.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint (objectRight.transform.position);
					checkerRight.SetActive (true);
					checkerRight.transform.SetSiblingIndex (0);

					// Turning off the collider stops the hinted object from being tapped and also
					// keeps this loop from picking it again.
					objectRight.collider2D.enabled = false;

					//on left
					GameObject checkerLeft = Instantiate (checker) as GameObject;
					checkerLeft.transform.SetParent (canvasLeft.transform, false);
					checkerLeft.transform.localScale = new Vector3 (.8f, .8f, .8f);
					checkerLeft.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint (objectLeft.transform.position);
					checkerLeft.SetActive (true);
					checkerLeft.transform.SetSiblingIndex (0);

					objectLeft.collider2D.enabled = false;
					// hintOn is set true so DisableHintAfterSeconds counts down for this hint and
					// no further hint can be bought until it ends.
					hints.hintOn = true;

					// A hinted object counts as found, so the counter and the "found / total" text
					// (for example "3 / 5") move on.
					numberOfHiddenObjects++;
					scoreText.text = numberOfHiddenObjects + " / " + numberOfObjects;
					break;
				}
			}
		} else {
			Debug.LogWarning ("hiddenObjects is null: " + hiddenObjects);
		}
	}

	/// <summary>
	/// Ends any hint right away: it resets both timers, deactivates every "Hint"-tagged object and
	/// makes the hint button clickable again.
	/// </summary>
	public void DisableHint () {
		hints.hintOn = false;
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10f;
		GameObject[] hintsArray;
		hintsArray = GameObject.FindGameObjectsWithTag ("Hint");
		if (hintsArray != null) {
			for (int i = 0; i < hintsArray.Length; i++) {
				hintsArray [i].SetActive (false);
			}
			EnableBtnHint ();
		} else {
			Debug.LogWarning ("hintsArray is null: " + hintsArray);
		}
	}

	/// <summary>
	/// Only turns the hint button on. Nothing here turns it off when coins run short.
	/// </summary>
	void CheckCoinsForHint () {
		if (GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			//enable button hint if coins enough
			EnableBtnHint ();
		} else {
		}
	}

	void EnableBtnHint () {
		hints.btnHint.interactable = true;
	}

	void DisableBtnHint () {
		hints.btnHint.interactable = false;
	}

	/// <summary>
	/// Opens the video-for-coins menu and pauses the round the same way WaitForAnimation does,
	/// without waiting for an animation. A UnityException from any step is logged and the remaining
	/// steps are skipped.
	/// </summary>
	void BuyCoins () {
		try {
			menuManager.ShowMenu (menus.videoForCoinsMenu);
			//stop game
			Variables.startGame = false;
			Variables.pauseOn = true;

			//---- automatic game number in level (avto) ----
			if (GeneralSettings.world2CurrentLevel == 4) {
				switch (GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]) {
				case 1:
					if (games.game1.activeSelf) {
						games.game1.SetActive (false);
					}
					break;
				case 2:
					if (games.game2.activeSelf) {
						games.game2.SetActive (false);
					}
					break;
				case 3:
					if (games.game3.activeSelf) {
						games.game3.SetActive (false);
					}
					break;
				case 4:
					if (games.game4.activeSelf) {
						games.game4.SetActive (false);
					}
					break;
				case 5:
					if (games.game5.activeSelf) {
						games.game5.SetActive (false);
					}
					break;
				case 6:
					if (games.game6.activeSelf) {
						games.game6.SetActive (false);
					}
					break;
				}	
			} else if (GeneralSettings.world2CurrentLevel == 5) {
				switch (GeneralSettings.world2GameNumberInLevel [5]) {
				case 1:
					if (games.gameTA.activeSelf) {
						games.gameTA.SetActive (false);
					}
					break;
				}		
			} else {

			}
			//---- ^^^^ automatic game number in level (avto) ----

			StopAllCoroutines ();

			ResetCombo ();
			DisableHint ();
			SoundManager.Instance.BackgroundMusicStop ();
			SoundManager.Instance.BackgroundMenuMusicPlay ();
			SoundManager.Instance.SoundClickPlay ();
			
		} catch (UnityException ex) {
			Debug.LogError ("ex.Message: " + ex.Message);
		}
	}

	/// <summary>
	/// Asks BannerAndInterstital to play its video for coins, then resumes the round at once, as
	/// ResumeGame does, without waiting for the video to end.
	/// </summary>
	public void VideoForCoinsYes () {
		BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins (); // watch unity ads video

		//continue game 
		Variables.startGame = true;
		Variables.pauseOn = false;

		//---- automatic game number in level (avto) ----
		if (GeneralSettings.world2CurrentLevel == 4) {
			switch (GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]) {
			case 1:
				if (!games.game1.activeSelf) {
					games.game1.SetActive (true);
				}
				break;
			case 2:
				if (!games.game2.activeSelf) {
					games.game2.SetActive (true);
				}
				break;
			case 3:
				if (!games.game3.activeSelf) {
					games.game3.SetActive (true);
				}
				break;
			case 4:
				if (!games.game4.activeSelf) {
					games.game4.SetActive (true);
				}
				break;
			case 5:
				if (!games.game5.activeSelf) {
					games.game5.SetActive (true);
				}
				break;
			case 6:
				if (!games.game6.activeSelf) {
					games.game6.SetActive (true);
				}
				break;
			}	
			StartCoroutine (Playtimer ());
		} else if (GeneralSettings.world2CurrentLevel == 5) {
			switch (GeneralSettings.world2GameNumberInLevel [5]) {
			case 1:
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}
				break;
			}		
			StartCoroutine (CountdownTimer ());
		}
		//---- ^^^^ automatic game number in level (avto) ----

		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		SoundManager.Instance.SoundClickPlay ();

		menuManager.ShowMenu (menus.gamePlayMenu);
	}

	/// <summary>
	/// Closes the coin offer without a video and resumes the round the same way.
	/// </summary>
	public void VideoForCoinsNo () {
		//continue game 
		Variables.startGame = true;
		Variables.pauseOn = false;

		//---- automatic game number in level (avto) ----
		if (GeneralSettings.world2CurrentLevel == 4) {
			switch (GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]) {
			case 1:
				if (!games.game1.activeSelf) {
					games.game1.SetActive (true);
				}
				break;
			case 2:
				if (!games.game2.activeSelf) {
					games.game2.SetActive (true);
				}
				break;
			case 3:
				if (!games.game3.activeSelf) {
					games.game3.SetActive (true);
				}
				break;
			case 4:
				if (!games.game4.activeSelf) {
					games.game4.SetActive (true);
				}
				break;
			case 5:
				if (!games.game5.activeSelf) {
					games.game5.SetActive (true);
				}
				break;
			case 6:
				if (!games.game6.activeSelf) {
					games.game6.SetActive (true);
				}
				break;
			}	
			StartCoroutine (Playtimer ());
		} else if (GeneralSettings.world2CurrentLevel == 5) {
			switch (GeneralSettings.world2GameNumberInLevel [5]) {
			case 1:
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}
				break;
			}		
			StartCoroutine (CountdownTimer ());
		}
		//---- ^^^^ automatic game number in level (avto) ----

		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		SoundManager.Instance.SoundClickPlay ();

		menuManager.ShowMenu (menus.gamePlayMenu);
	}

	/// <summary>
	/// Returns the name of the object whose 2D collider lies under a screen point, or an empty
	/// string when none does. Points left of half the screen width (integer division, so 640 for a
	/// width of 1280) use the left camera and the rest use the right one. A zero-direction
	/// Physics2D.Raycast only tests the point itself.
	/// </summary>
	public string RaycastFunct2D (Vector3 v) {
		Vector2 v2;
		if (v.x < Screen.width / 2) {
			v2 = cameraLeft.ScreenToWorldPoint (v);
		} else {
			v2 = cameraRight.ScreenToWorldPoint (v);
		}
		RaycastHit2D hit = Physics2D.Raycast (v2, Vector2.zero);
		if (hit.collider != null) {
			return (hit.transform.name);
		}
		return string.Empty;
	}

}
