/*
 * Runs one round of a hidden-object level that is shown as a left and a right view, each with its
 * own camera and canvas. Awake saves progress, switches fonts, activates the one game object
 * chosen by the current level and game number, and schedules StartGame; StartGame sets the shared
 * static flag Variables.startGame and starts a count-up timer for level 8 or a 30-second countdown
 * for level 9. While that flag is set, Update runs the hint timers and the wrong-answer timer.
 * Pause, penalty and coin-purchase paths hide the game and stop every coroutine; resume paths
 * reactivate the game and start a fresh timer coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine.UI;

/// <summary>
/// The component holds no game logic of its own in the grouped helper objects below; it reads and
/// writes their fields directly.
/// </summary>
public class GameControllerLevelTen : MonoBehaviour {
	/// <summary>
	/// Groups of scene references set in the Inspector; every method below reaches menus, combo
	/// flags, hint timers and game roots through them.
	/// </summary>
	public ScriptsL10 scripts;
	public ItemsL10 items;
	public CombosL10 combos;
	public GamesL10 games;
	public MenusL10 menus;
	public HintL10 hints;
	public BingoL10 bingos;
	public MenuManager menuManager;

	#region VARIABLES
	// game
	private int playTime = 0;
	private int minutes = 0;
	private int seconds = 0;
	
	[HideInInspector]
	public int pointsSum = 0;
	public Text timeText;
	public Text scoreText;
	
	private GameObject item1;
	private GameObject item2;
	private GameObject item3;
	private GameObject item4;
	
	private Text item1text;
	private Text item2text;
	private Text item3text;
	private Text item4text;
	
	[HideInInspector]
	public int numberOfHiddenObjects = 0;
	[HideInInspector]
	public Dictionary<string, string> hiddenObjectsDictionary;
	// Wait for game menu to animate
	[HideInInspector]
	public float startGameTime = 1.25f;
	
	[HideInInspector]
	public float timerForWrongAnswers = 0f;
	[HideInInspector]
	public bool isWrongAnswer = false;
	/// <summary>
	/// PauseGameOnFiveWrongAnswers compares this against 5 to trigger the penalty pause.
	/// </summary>
	[HideInInspector]
	public int numberOfWrongAnswers = 0;
	
	/// <summary>
	/// Remaining seconds of the level 9 countdown; CountdownTimer decrements it once per second.
	/// </summary>
	public int TimeInt {
		get {
			return timeInt;
		}
		set {
			timeInt = value;
		}
	}
	private int timeInt;

	/// <summary>
	/// Left and right views: WrongAnswer and RaycastFunct2D pick one camera and the matching canvas
	/// for each click.
	/// </summary>
	public Camera cameraLeft;
	public Camera cameraRight;
	public GameObject canvasLeft;
	public GameObject canvasRight;
	/// <summary>
	/// Prefab copied twice per hint, once onto each canvas, to mark the hinted object.
	/// </summary>
	public GameObject checker;
	/// <summary>
	/// Overwritten in Awake for each known game; used as the denominator of the score text.
	/// </summary>
	public int numberOfObjects;
	/// <summary>
	/// The two arrays are index-matched: normalFonts[k] swaps with thaiFonts[k], so both need at
	/// least six entries.
	/// </summary>
	public Font[] normalFonts;
	public Font[] thaiFonts;
	/// <summary>
	/// Records which font set is applied so each direction of the swap in ChangeFontForThai runs
	/// only once per change.
	/// </summary>
	public bool usingThaiFont;

	public GameObject[] hiddenObjectsInThisGame;
	#endregion VARIABLES

	#region GAME_FUNCTIONS
	
	/// <summary>
	/// Sets up the round in a fixed order: saves progress, switches fonts, clears state and UI,
	/// hides every menu and game, activates the chosen game, and schedules StartGame. Example:
	/// level 8 with game number 4 activates game4 and sets numberOfObjects to 6.
	/// </summary>
	void Awake() {
		// Persists the current level and world so the next launch can restore them; Save writes
		// them to disk immediately.
		PlayerPrefs.SetInt("world2Level", GeneralSettings.world2CurrentLevel);
		
		PlayerPrefs.SetInt("world", GeneralSettings.currentWorld);
		
		PlayerPrefs.Save();
		
		// Indexes world2GameNumberInLevel by the current level, so that array must be longer than
		// the level number or this line throws.
		print("game in level " + GeneralSettings.world2CurrentLevel + ": "  + GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel]);
		
		// Runs before any text is written below so labels set later already use the right font
		// set.
		ChangeFontForThai();
		
		startGameTime = 1.25f;
		numberOfHiddenObjects = pointsSum = 0;
		
		// Empties the four item slots; SetAndRemoveText later refills them from
		// hiddenObjectsDictionary.
		items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;
		
		timerForWrongAnswers = 0;
		numberOfWrongAnswers = 0;

		// Precomputes Animator state hashes so later Play calls avoid hashing the path strings
		// each time.
		bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");

		timeInt = 30; // for level 9
		
		// Starting values for the hint timers; DisableHint and DisableHintAfterSeconds restore
		// these same values.
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10f;
		hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
		hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");
		
		// If game menu is not opened, Disable game canvas elements
		menuManager.disabledObjects = new GameObject[4];
		menuManager.disabledObjects[0] = menus.pauseMenu;
		menuManager.disabledObjects[1] = menus.highScoreMenu;
		menuManager.disabledObjects[2] = menus.penaltyPauseMenu;
		menuManager.disabledObjects[3] = menus.gamePlayMenu;
		menuManager.DisableObject(menus.pauseMenu);
		menuManager.DisableObject(menus.highScoreMenu);
		menuManager.DisableObject(menus.penaltyPauseMenu);
		menuManager.DisableObject(menus.gamePlayMenu);

		// Every game root is hidden first so that only the one chosen below ends up active.
		games.game1.SetActive(false);
		games.game2.SetActive(false);
		games.game3.SetActive(false);
		games.game4.SetActive(false);
		games.game5.SetActive(false);
		games.game6.SetActive(false);
		games.gameTA.SetActive(false);
		
		// A game number outside 1 to 6 activates nothing and leaves numberOfObjects at its
		// Inspector value.
		if (GeneralSettings.world2CurrentLevel == 8) {
			int i = GeneralSettings.world2GameNumberInLevel[8];
			
			switch (i) {
			case 1:
				games.game1.SetActive(true);
				numberOfObjects = 4;
				break;
			case 2:
				games.game2.SetActive(true);
				numberOfObjects = 5;
				break;
			case 3:
				games.game3.SetActive(true);
				numberOfObjects = 5;
				break;
			case 4:
				games.game4.SetActive(true);
				numberOfObjects = 6;
				break;
			case 5:
				games.game5.SetActive(true);
				numberOfObjects = 6;
				break;
			case 6:
				games.game6.SetActive(true);
				numberOfObjects = 7;
				break;
			}
		} else if (GeneralSettings.world2CurrentLevel == 9) {
			int i = GeneralSettings.world2GameNumberInLevel[9];
			
			if (i == 1) {
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive(true);
				}
				numberOfObjects = 7;
			}
		}

		// Invoke finds StartGame by its name string, so renaming the method breaks the call
		// without a compile error.
		Invoke("StartGame", startGameTime);
		
		// Only ever enables the hint button; when coins are short its current state is left
		// unchanged.
		CheckCoinsForHint();
		
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
	}
	
	/// <summary>
	/// Swaps every UI Text between the two font sets when the saved language and usingThaiFont
	/// disagree. When switching to Thai, each text's font is mapped by index and its string is
	/// passed through ThaiFontAdjuster; when switching back, only the fonts are swapped back. A
	/// font found in neither array falls back to index 4 of the target set.
	/// </summary>
	public void ChangeFontForThai() {
		if (PlayerPrefs.GetString("choosenLanguage") == "_th" && !usingThaiFont) {
			usingThaiFont = true;
			
			// Resources.FindObjectsOfTypeAll also returns inactive objects, so texts in hidden
			// menus are converted too.
			Text[] allText = Resources.FindObjectsOfTypeAll<Text>();
			
			for(int i = 0; i < allText.Length; i++) {
				if(allText[i].font == normalFonts[0]) {
					allText[i].font = thaiFonts[0];
				} else if (allText[i].font == normalFonts[1]) {
					allText[i].font = thaiFonts[1];
				} else if (allText[i].font == normalFonts[2]) {
					allText[i].font = thaiFonts[2];
				} else if (allText[i].font == normalFonts[3]) {
					allText[i].font = thaiFonts[3];
				} else if (allText[i].font == normalFonts[4]) {
					allText[i].font = thaiFonts[4];
				} else if (allText[i].font == normalFonts[5]) {
					allText[i].font = thaiFonts[5];
				} else {
					allText[i].font = thaiFonts[4];
				}
				
				// Thai text is adjusted only on this pass, after its font has been set.
				allText[i].text = ThaiFontAdjuster.Adjust(allText[i].text);
			}
		}
		
		// Reverse pass: runs when the language is no longer Thai but the Thai fonts are still
		// applied.
		if (PlayerPrefs.GetString("choosenLanguage") != "_th" && usingThaiFont) {
			usingThaiFont = false;
			
			Text[] allText = Resources.FindObjectsOfTypeAll<Text>();
			
			for(int i = 0; i < allText.Length; i++) {
				if(allText[i].font == thaiFonts[0]) {
					allText[i].font = normalFonts[0];
				} else if (allText[i].font == thaiFonts[1]) {
					allText[i].font = normalFonts[1];
				} else if (allText[i].font == thaiFonts[2]) {
					allText[i].font = normalFonts[2];
				} else if (allText[i].font == thaiFonts[3]) {
					allText[i].font = normalFonts[3];
				} else if (allText[i].font == thaiFonts[4]) {
					allText[i].font = normalFonts[4];
				} else if (allText[i].font == thaiFonts[5]) {
					allText[i].font = normalFonts[5];
				} else {
					allText[i].font = normalFonts[4];
				}
			}
		}
	}

	/// <summary>
	/// Called by Invoke from Awake. It shows the gameplay menu and sets the flag that Update and
	/// both timer loops check, then clears the combo and clock fields so the round starts at zero.
	/// </summary>
	private void StartGame() {
		menuManager.ShowMenu(menus.gamePlayMenu);
		Variables.startGame = true;
		combos.comboFull.fillAmount = 0;
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		playTime = 0;
		seconds = 0;
		minutes = 0;
		
		// count time that passes
		if (GeneralSettings.world2CurrentLevel == 8) {
			StartCoroutine(Playtimer());
		} else if (GeneralSettings.world2CurrentLevel == 9) {
			// Shows 00:30 at once so the clock is correct before the first one-second tick; the
			// literal 30 matches the timeInt value set in Awake.
			timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
			StartCoroutine(CountdownTimer());
		}
	}
	
	/// <summary>
	/// Everything here is gated on startGame, so menus and pauses freeze the hint and wrong-answer
	/// timers.
	/// </summary>
	void Update() {
		if (Variables.startGame) {
			HintBtnInactivity();
			DisableHintAfterSeconds();
            
            // Example: WrongAnswer sets the timer to 2, so at 60 frames per second the flag clears
            // after about 120 frames.
            if (isWrongAnswer) {
                timerForWrongAnswers -= Time.deltaTime;
                
                if (timerForWrongAnswers <= 0)
                    isWrongAnswer = false;
            }
		}
	}
	
	/// <summary>
	/// Adds one each second while startGame stays true; the loop checks the flag only after each
	/// wait, so it ends up to one tick after the flag clears. Example: playTime 125 gives seconds 5
	/// and minutes 2, shown as "02:05"; minutes wrap back to 0 after 59.
	/// </summary>
	IEnumerator Playtimer() {
		while (Variables.startGame) {
			yield return new WaitForSeconds(1);
			playTime += 1;
			seconds = playTime % 60;
			minutes = playTime / 60 % 60;
			timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
		}
	}

	/// <summary>
	/// Counts timeInt down once per second and plays the clock sound on the ticks that start at 5
	/// down to 1. Example: timeInt 5 plays the clock, becomes 4 and shows "00:04". At zero, each
	/// further second shows the minutes and 0, stops the clock and plays the end sound, and this
	/// repeats until startGame is cleared.
	/// </summary>
	IEnumerator CountdownTimer() {
		while (Variables.startGame) {
			yield return new WaitForSeconds(1);
			if (timeInt > 0) {
				if (timeInt <= 5 && timeInt > 0) {
					SoundManager.Instance.ClockPlay();
				}
				timeInt -= 1;
				seconds = timeInt % 60;
				minutes = timeInt / 60 % 60;
				timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
			} else {
				timeText.text = string.Format("{0:00}:{1:00}", minutes, timeInt);
				SoundManager.Instance.ClockPlayStop();
				SoundManager.Instance.ClockEndPlay();
			}
		}
	}

	#endregion GAME_FUNCTIONS

	#region HINT

	/// <summary>
	/// Nudges the player when a hint is affordable but unused. With no hint showing and enough
	/// coins, the timer runs down from 10; once it drops below zero the button animation and sound
	/// play and it restarts at 10. While a hint is showing or coins are short it is held at 10.
	/// FillCombo also resets it on each correct find.
	/// </summary>
	private void HintBtnInactivity() {
		if (hints.hintInactivityTime >= 0f && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			hints.hintInactivityTime -= Time.deltaTime;
		} else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			hints.buttonHintAnimHolder.animation.Play();
			SoundManager.Instance.SoundHintInactivity();
			hints.hintInactivityTime = 10f;
		} else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint) {
			hints.hintInactivityTime = 10f;
		}
	}

	/// <summary>
	/// A hint stays visible for hintDisableTime seconds, 1.5 after a reset, then every active
	/// object tagged Hint is hidden and both hint timers go back to their starting values.
	/// </summary>
	private void DisableHintAfterSeconds() {
		if (hints.hintOn) {
			hints.hintDisableTime -= Time.deltaTime;
			
			if (hints.hintDisableTime <= 0f) {
				// hintOn is known to be true here, so the toggle sets it to false.
				hints.hintOn = !hints.hintOn;
				
				// FindGameObjectsWithTag returns only active objects, so markers that are already
				// hidden are skipped.
				GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
				for (int i = 0; i < hintsArray.Length; i++) {
					hintsArray[i].SetActive(false);
				}
				
				hints.hintInactivityTime = 10f;
				hints.hintDisableTime = 1.5f;
				CheckCoinsForHint();
			}
		}
	}

	/// <summary>
	/// Yields at least one frame, then waits until layer 0 of the animator reaches normalizedTime
	/// 1, meaning the current state has played through once. Only then does it hide the active game
	/// and tear down the round state, so the game stays visible while the menu animates in.
	/// </summary>
	public IEnumerator WaitForAnimation(Animator animator) {
		do {
			yield return null;
		} while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f);
		
		if (GeneralSettings.world2CurrentLevel == 8) {
			int i = GeneralSettings.world2GameNumberInLevel[8];
			
			switch (i) {
			case 1:
				if (games.game1.activeSelf) {
					games.game1.SetActive(false);
				}
				break;
			case 2:
				if (games.game2.activeSelf) {
					games.game2.SetActive(false);
				}
				break;
			case 3:
				if (games.game3.activeSelf) {
					games.game3.SetActive(false);
				}
				break;
			case 4:
				if (games.game4.activeSelf) {
					games.game4.SetActive(false);
				}
				break;
			case 5:
				if (games.game5.activeSelf) {
					games.game5.SetActive(false);
				}
				break;
			case 6:
				if (games.game6.activeSelf) {
					games.game6.SetActive(false);
				}
				break;
			}
		} else if (GeneralSettings.world2CurrentLevel == 9) {
			int i = GeneralSettings.world2GameNumberInLevel[9];
			
			if (i == 1) {
				if (games.gameTA.activeSelf) {
					games.gameTA.SetActive(false);
				}
			}
		}
		
		// Ends the running timer coroutine so that ResumeGame can start a new one without two
		// timers ticking at once.
		StopAllCoroutines();
		ResetCombo();
		DisableHint();
		
		SoundManager.Instance.BackgroundMusicStop();
		SoundManager.Instance.BackgroundMenuMusicPlay();
		SoundManager.Instance.SoundClickPlay();
	}
	
	/// <summary>
	/// Clears startGame at once so Update and the timer loops stop, and leaves hiding the game to
	/// WaitForAnimation once the pause menu finishes animating.
	/// </summary>
	public void PauseGame() {
		menuManager.ShowMenu(menus.pauseMenu);
		Variables.startGame = false;
		Variables.pauseOn = true;
		StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
	}
	
	/// <summary>
	/// Reverses PauseGame by reactivating the game for the current level and starting the matching
	/// timer. playTime and timeInt are not reset here, so the clock continues from where it
	/// stopped.
	/// </summary>
	public void ResumeGame() {
		Variables.startGame = true;
		Variables.pauseOn = false;
		
		if (GeneralSettings.world2CurrentLevel == 8) {
			int i = GeneralSettings.world2GameNumberInLevel[8];
			
			switch (i) {
			case 1:
				if (!games.game1.activeSelf) {
					games.game1.SetActive(true);
				}
				break;
			case 2:
				if (!games.game2.activeSelf) {
					games.game2.SetActive(true);
				}
				break;
			case 3:
				if (!games.game3.activeSelf) {
					games.game3.SetActive(true);
				}
				break;
			case 4:
				if (!games.game4.activeSelf) {
					games.game4.SetActive(true);
				}
				break;
			case 5:
				if (!games.game5.activeSelf) {
					games.game5.SetActive(true);
				}
				break;
			case 6:
				if (!games.game6.activeSelf) {
					games.game6.SetActive(true);
				}
				break;
			}
			
			StartCoroutine(Playtimer());
		} else if (GeneralSettings.world2CurrentLevel == 9) {
			int i = GeneralSettings.world2GameNumberInLevel[9];
			
			if (i == 1) {
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive(true);
				}
			}
			
			StartCoroutine(CountdownTimer());
		}
		
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		SoundManager.Instance.SoundClickPlay();
		menuManager.ShowMenu(menus.gamePlayMenu);
	}

	/// <summary>
	/// Finds the first of the four slots, checked in order 1 to 4, whose label equals value, and
	/// refills or clears it; if no slot matches, nothing changes.
	/// </summary>
	public void ChangeObjectInList(string key, string value) {
		if (items.item1text.text.Equals(value)) {
			SetAndRemoveText(items.item1text, items.item1AnimHolder);
		} else if (items.item2text.text.Equals(value)) {
			SetAndRemoveText(items.item2text, items.item2AnimHolder);
		} else if (items.item3text.text.Equals(value)) {
			SetAndRemoveText(items.item3text, items.item3AnimHolder);
		} else if (items.item4text.text.Equals(value)) {
			SetAndRemoveText(items.item4text, items.item4AnimHolder);
		}
	}
	
	/// <summary>
	/// Puts the first remaining dictionary value into the slot and plays the appear animation, or
	/// clears the slot with the disappear animation once the dictionary is empty. The
	/// EnableCollider call with an empty string matches no case, so its only effect is to remove
	/// the entry just shown. Example: with entries for Apple and Bread, the slot shows the value of
	/// whichever the enumerator yields first, and only the other one remains.
	/// </summary>
	private void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder) {
		if (hiddenObjectsDictionary.Count > 0) {
			// .NET does not specify the enumeration order of a Dictionary, so "first" means
			// whatever the enumerator yields first.
			itemText.text = hiddenObjectsDictionary.First().Value;
			itemAnimationHolder.animation.Play("ItemsAnimation");
		} else {
			itemText.text = string.Empty;
			itemAnimationHolder.animation.Play("ItemsDisapearAnimation");
		}
		
		EnableCollider(string.Empty);
	}
	
	/// <summary>
	/// For a known display name, re-enables the Collider2D on both the left and right copies of
	/// that object. GameObject.Find returns null for inactive or missing objects, so each named
	/// pair must be active or the access throws. Unknown names, including the empty string, enable
	/// nothing. Nothing happens at all once the dictionary is empty.
	/// </summary>
	public void EnableCollider(string item) {
		if (hiddenObjectsDictionary.Count > 0) {
			switch (item) {
			case "Head Statue":
				GameObject.Find("Object_1_Left").collider2D.enabled = true;
				GameObject.Find("Object_1_Right").collider2D.enabled = true;
				break;
			case "White Vase":
				GameObject.Find("Object_2_Left").collider2D.enabled = true;
				GameObject.Find("Object_2_Right").collider2D.enabled = true;
				break;
			case "Espresso Machine":
				GameObject.Find("Object_3_Left").collider2D.enabled = true;
				GameObject.Find("Object_3_Right").collider2D.enabled = true;
				break;
			case "Green Truck":
				GameObject.Find("Object_4_Left").collider2D.enabled = true;
				GameObject.Find("Object_4_Right").collider2D.enabled = true;
				break;
			case "Trombone":
				GameObject.Find("Object_5_Left").collider2D.enabled = true;
				GameObject.Find("Object_5_Right").collider2D.enabled = true;
				break;
			case "Toy Frog":
				GameObject.Find("Object_6_Left").collider2D.enabled = true;
				GameObject.Find("Object_6_Right").collider2D.enabled = true;
				break;
			case "Frying Pan":
				GameObject.Find("Object_7_Left").collider2D.enabled = true;
				GameObject.Find("Object_7_Right").collider2D.enabled = true;
				break;
			case "Cooking Pot":
				GameObject.Find("Object_8_Left").collider2D.enabled = true;
				GameObject.Find("Object_8_Right").collider2D.enabled = true;
				break;
			case "Stuffed Mouse Toy":
				GameObject.Find("Object_9_Left").collider2D.enabled = true;
				GameObject.Find("Object_9_Right").collider2D.enabled = true;
				break;
			case "Scale":
				GameObject.Find("Object_10_Left").collider2D.enabled = true;
				GameObject.Find("Object_10_Right").collider2D.enabled = true;
				break;
			case "Laptop":
				GameObject.Find("Object_11_Left").collider2D.enabled = true;
				GameObject.Find("Object_11_Right").collider2D.enabled = true;
				break;
			case "Binoculars":
				GameObject.Find("Object_12_Left").collider2D.enabled = true;
				GameObject.Find("Object_12_Right").collider2D.enabled = true;
				break;
			case "Olive Oil":
				GameObject.Find("Object_13_Left").collider2D.enabled = true;
				GameObject.Find("Object_13_Right").collider2D.enabled = true;
				break;
			case "Apple":
				GameObject.Find("Object_14_Left").collider2D.enabled = true;
				GameObject.Find("Object_14_Right").collider2D.enabled = true;
				break;
			case "Bread":
				GameObject.Find("Object_15_Left").collider2D.enabled = true;
				GameObject.Find("Object_15_Right").collider2D.enabled = true;
				break;
			case "Watering Can":
				GameObject.Find("Object_16_Left").collider2D.enabled = true;
				GameObject.Find("Object_16_Right").collider2D.enabled = true;
				break;
			case "Seagull":
				GameObject.Find("Object_17_Left").collider2D.enabled = true;
				GameObject.Find("Object_17_Right").collider2D.enabled = true;
				break;
			case "Copier":
				GameObject.Find("Object_18_Left").collider2D.enabled = true;
				GameObject.Find("Object_18_Right").collider2D.enabled = true;
				break;
			case "Basketball":
				GameObject.Find("Object_19_Left").collider2D.enabled = true;
				GameObject.Find("Object_19_Right").collider2D.enabled = true;
				break;
			case "Trophy":
				GameObject.Find("Object_20_Left").collider2D.enabled = true;
				GameObject.Find("Object_20_Right").collider2D.enabled = true;
				break;
			case "Hourglass":
				GameObject.Find("Object_21_Left").collider2D.enabled = true;
				GameObject.Find("Object_21_Right").collider2D.enabled = true;
				break;
			case "Bonnet":
				GameObject.Find("Object_22_Left").collider2D.enabled = true;
				GameObject.Find("Object_22_Right").collider2D.enabled = true;
				break;
			case "Dog":
				GameObject.Find("Object_23_Left").collider2D.enabled = true;
				GameObject.Find("Object_23_Right").collider2D.enabled = true;
				break;
			case "Red Toy Car":
				GameObject.Find("Object_24_Left").collider2D.enabled = true;
				GameObject.Find("Object_24_Right").collider2D.enabled = true;
				break;
			case "Radio":
				GameObject.Find("Object_25_Left").collider2D.enabled = true;
				GameObject.Find("Object_25_Right").collider2D.enabled = true;
				break;
			case "Woman's Shoe":
				GameObject.Find("Object_26_Left").collider2D.enabled = true;
				GameObject.Find("Object_26_Right").collider2D.enabled = true;
				break;
			case "Calculator":
				GameObject.Find("Object_27_Left").collider2D.enabled = true;
				GameObject.Find("Object_27_Right").collider2D.enabled = true;
				break;
			case "Iron":
				GameObject.Find("Object_28_Left").collider2D.enabled = true;
				GameObject.Find("Object_28_Right").collider2D.enabled = true;
				break;
			case "Birdie":
				GameObject.Find("Object_29_Left").collider2D.enabled = true;
				GameObject.Find("Object_29_Right").collider2D.enabled = true;
				break;
			case "Camera":
				GameObject.Find("Object_30_Left").collider2D.enabled = true;
				GameObject.Find("Object_30_Right").collider2D.enabled = true;
				break;
			case "American Pie":
				GameObject.Find("Object_31_Left").collider2D.enabled = true;
				GameObject.Find("Object_31_Right").collider2D.enabled = true;
				break;
			case "Grater":
				GameObject.Find("Object_32_Left").collider2D.enabled = true;
				GameObject.Find("Object_32_Right").collider2D.enabled = true;
				break;
			case "Pinecone":
				GameObject.Find("Object_33_Left").collider2D.enabled = true;
				GameObject.Find("Object_33_Right").collider2D.enabled = true;
				break;
			case "Boxing Glove":
				GameObject.Find("Object_34_Left").collider2D.enabled = true;
				GameObject.Find("Object_34_Right").collider2D.enabled = true;
				break;
			case "Baseball":
				GameObject.Find("Object_35_Left").collider2D.enabled = true;
				GameObject.Find("Object_35_Right").collider2D.enabled = true;
				break;
			case "Seashell":
				GameObject.Find("Object_36_Left").collider2D.enabled = true;
				GameObject.Find("Object_36_Right").collider2D.enabled = true;
				break;
			case "Lemons":
				GameObject.Find("Object_37_Left").collider2D.enabled = true;
				GameObject.Find("Object_37_Right").collider2D.enabled = true;
				break;
			case "Honey":
				GameObject.Find("Object_38_Left").collider2D.enabled = true;
				GameObject.Find("Object_38_Right").collider2D.enabled = true;
				break;
			case "Pitcher":
				GameObject.Find("Object_39_Left").collider2D.enabled = true;
				GameObject.Find("Object_39_Right").collider2D.enabled = true;
				break;
			case "Teapot":
				GameObject.Find("Object_40_Left").collider2D.enabled = true;
				GameObject.Find("Object_40_Right").collider2D.enabled = true;
				break;
			case "Peppermill":
				GameObject.Find("Object_41_Left").collider2D.enabled = true;
				GameObject.Find("Object_41_Right").collider2D.enabled = true;
				break;
			case "Saltshaker":
				GameObject.Find("Object_42_Left").collider2D.enabled = true;
				GameObject.Find("Object_42_Right").collider2D.enabled = true;
				break;
			case "Twine":
				GameObject.Find("Object_43_Left").collider2D.enabled = true;
				GameObject.Find("Object_43_Right").collider2D.enabled = true;
				break;
			case "Olives":
				GameObject.Find("Object_44_Left").collider2D.enabled = true;
				GameObject.Find("Object_44_Right").collider2D.enabled = true;
				break;
			case "Tea Caddy":
				GameObject.Find("Object_45_Left").collider2D.enabled = true;
				GameObject.Find("Object_45_Right").collider2D.enabled = true;
				break;
			}
			
			// Removes the dictionary's first entry whatever item was passed, not necessarily the
			// entry for that item.
			hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
		}
	}
	
	/// <summary>
	/// Multiplies the points by the first combo flag that is set, checked from 2x up to 6x, or by 1
	/// when none is set. Example: combo3x with 10 points adds 30.
	/// </summary>
	public void AddScore(int pointsPerObject) {
		if (combos.combo2x) {
			pointsSum = pointsSum + (2 * pointsPerObject);
		} else if (combos.combo3x) {
			pointsSum = pointsSum + (3 * pointsPerObject);
		} else if (combos.combo4x) {
			pointsSum = pointsSum + (4 * pointsPerObject);
		} else if (combos.combo5x) {
			pointsSum = pointsSum + (5 * pointsPerObject);
		} else if (combos.combo6x) {
			pointsSum = pointsSum + (6 * pointsPerObject);
		} else {
			pointsSum = pointsSum + (1 * pointsPerObject);
		}
		
		GeneralSettings.world2PointsSum = pointsSum;
	}

	/// <summary>
	/// Moves the combo one step per correct find. An empty bar becomes full at 2x, and a find while
	/// the bar is draining (below 1) refills it and steps 2x→3x→4x→5x→6x, where 6x stays at 6x. A
	/// bar still exactly at 1 with a flag set matches no branch. Example: the bar drains in 3
	/// seconds, so finding the next object within that time raises the multiplier.
	/// </summary>
	public void FillCombo() {
		if (numberOfHiddenObjects > 0) {
			if (combos.comboFull.fillAmount == 0f) {
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = true;
			} else if (combos.comboFull.fillAmount < 1 && combos.combo2x) {
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = false;
				combos.combo3x = true;
			} else if (combos.comboFull.fillAmount < 1 && combos.combo3x) {
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = false;
				combos.combo4x = true;
			} else if (combos.comboFull.fillAmount < 1 && combos.combo4x) {
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = false;
				combos.combo5x = true;
			} else if (combos.comboFull.fillAmount < 1 && combos.combo5x) {
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			} else if (combos.comboFull.fillAmount < 1 && combos.combo6x) {
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			}
		}
		
		// Plays on every call, even when no combo step was taken, and resets the hint nudge timer.
		SoundManager.Instance.SoundCorrectPlay();
		hints.hintInactivityTime = 10f;
	}
	
	/// <summary>
	/// Drains the bar by one third per second, so a full bar empties in 3 seconds. When it reaches
	/// zero every flag clears and AddScore falls back to 1x. The drain uses Time.deltaTime, so the
	/// 3-second figure holds only when this runs once per frame.
	/// </summary>
	public void ComboByTime() {
		if (combos.combo2x) {
			combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0f) {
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
	/// Records a miss: starts the 2-second wrong-answer timer, counts the miss, and shows a pooled
	/// marker where the click landed on the clicked side.
	/// </summary>
	public void WrongAnswer(bool onLeftCanvas) {
        isWrongAnswer = true;
        timerForWrongAnswers = 2;
        
        if (timerForWrongAnswers >= 0) {
            numberOfWrongAnswers++;
        }
        
		Ray ray;
		if (onLeftCanvas) {
			// The ray origin from ScreenPointToRay lies at the click's screen point, and its x and
			// y are reused below with z fixed at 20.
			ray = cameraLeft.ScreenPointToRay(Input.mousePosition);
		} else {
			ray = cameraRight.ScreenPointToRay(Input.mousePosition);
		}
		
		Vector3 position = ray.origin;
		GameObject go = WrongAnswerObjectPooler.instance.GetPooledObject();
		
		// When the pool has no free object the method returns here, so the sound, combo reset and
		// hint reset are skipped for that miss.
		if (go == null) return;
		
		go.transform.position = new Vector3(position.x, position.y, 20);
		go.transform.rotation = transform.rotation;
		go.SetActive(true);
		
		if (onLeftCanvas) {
			// SetParent without a second argument keeps the world position set above.
			go.transform.SetParent(canvasLeft.transform);
		} else {
			go.transform.SetParent(canvasRight.transform);
		}
		
		// Sibling index 0 makes the canvas draw the marker before its other children, so it
		// appears behind them.
		go.transform.SetSiblingIndex(0);
		
		SoundManager.Instance.SoundWrongPlay();
		
		ResetCombo();
		DisableHint();
	}
	
	/// <summary>
	/// Does nothing unless a miss has been counted; otherwise it clears the counters and hides
	/// every active WrongAnswer-tagged marker.
	/// </summary>
	public void ResetWrongAnswers() {
		if (numberOfWrongAnswers > 0) {
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
			
			GameObject[] wrongAnswerArray;
			wrongAnswerArray = GameObject.FindGameObjectsWithTag("WrongAnswer");

			for (int i = 0; i < wrongAnswerArray.Length; i++) {
				wrongAnswerArray[i].SetActive(false);
			}
		}
	}
	
	public void NumberOfWrongAnswersReset() {
		numberOfWrongAnswers = 0;
	}
	
	/// <summary>
	/// Five misses or more trigger a penalty: the counters clear, PauseGame stops play, and the
	/// plain pause menu is swapped for the penalty menu. SendMessage reruns the Start method of the
	/// penalty menu script.
	/// </summary>
	public void PauseGameOnFiveWrongAnswers() {
		if (numberOfWrongAnswers >= 5) {
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
			isWrongAnswer = false;
			
			PauseGame();
			if (menus.pauseMenu.activeSelf) {
				menus.pauseMenu.SetActive(false);
			}
			menuManager.ShowMenu(menus.penaltyPauseMenu);
			scripts.penaltyPauseMenuScript.SendMessage("Start");
		}
	}
	
	/// <summary>
	/// Clears all multipliers and empties the bar, so the next find starts again from 2x.
	/// </summary>
	public void ResetCombo() {
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		combos.comboFull.fillAmount = 0;
	}
	
	/// <summary>
	/// With no hint showing, either pays coinsForHint and marks an object, or opens the
	/// coin-purchase flow when coins are short. Example: 50 coins and a cost of 20 leave 30, saved
	/// at once to PlayerPrefs. The combo resets even when a hint is already showing.
	/// </summary>
	public void Hint() {
		if (!hints.hintOn) {
			if (GeneralSettings.coins >= GeneralSettings.coinsForHint) {
				GeneralSettings.coins -= GeneralSettings.coinsForHint;
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.Save();
				// Layer -1 and time 0 restart the lost-coins animation from its beginning on each
				// purchase.
				hints.lostCoinsAnimator.Play(hints.lostCoinsState, -1, 0f);
				HintTheObject();
			} else {
				Debug.LogWarning("coins<: ");
				BuyCoins();
			}
		}
		
		ResetCombo();
		
		SoundManager.Instance.SoundClickPlay();
	}
	
	/// <summary>
	/// Marks the first child under Game_Left/HiddenObjects whose collider is still enabled. The
	/// number is taken from the name: "Object_7_Left" splits to give "7", which finds
	/// "Object_7_Right". Both colliders are disabled and a checker is placed on each canvas, so the
	/// object counts as found and the text shows for example "3 / 6". If no child has an enabled
	/// collider, nothing is marked.
	/// </summary>
	private void HintTheObject() {
		GameObject hiddenObjects = GameObject.Find("Game_Left/HiddenObjects");
		if (hiddenObjects != null) {
			int numberOfChildren = hiddenObjects.transform.childCount;
			for (int i = 0; i < numberOfChildren; i++) {
				if (hiddenObjects.transform.GetChild(i).collider2D.enabled) {
					GameObject go;
					
					GameObject hiddenObject = hiddenObjects.transform.GetChild(i).gameObject;
					string[] objectName = hiddenObject.name.Split('_');
					
					GameObject objectRight = GameObject.Find("Object_" + objectName[1] + "_Right");
					
					go = Instantiate(checker) as GameObject;
					go.transform.SetParent(canvasRight.transform, false);
					go.transform.localScale = new Vector3(.8f, .8f, .8f);
					// Converts the object's world position into the canvas's local space so the
					// checker sits over the object on that view.
					go.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(objectRight.transform.position);
					go.SetActive(true);
					go.transform.SetSiblingIndex(0);
					
					objectRight.collider2D.enabled = false;
					
					go = Instantiate(checker) as GameObject;
					go.transform.SetParent(canvasLeft.transform, false);
					go.transform.localScale = new Vector3(.8f, .8f, .8f);
					go.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(hiddenObject.transform.position);
					go.SetActive(true);
					go.transform.SetSiblingIndex(0);
					
					hiddenObject.collider2D.enabled = false;
					
					hints.hintOn = true;
					numberOfHiddenObjects++;
					scoreText.text = numberOfHiddenObjects + " / " + numberOfObjects;
					// Only one object is hinted per call.
					break;
				}
			}
		} else {
			Debug.LogWarning("hiddenObjects is null: " + hiddenObjects);
		}
	}
	
	/// <summary>
	/// Returns the hint state to its starting values, hides every active Hint marker and re-enables
	/// the hint button; called after misses, pauses and coin menus.
	/// </summary>
	public void DisableHint() {
		hints.hintOn = false;
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10f;

		var hintsArray = GameObject.FindGameObjectsWithTag("Hint");
        
		if (hintsArray != null) {
			for (int i = 0; i < hintsArray.Length; i++) {
				hintsArray[i].SetActive(false);
			}
			
			EnableBtnHint();
		} else {
			Debug.LogWarning("hintsArray is null: " + hintsArray);
		}
	}
	
	/// <summary>
	/// Only enables the button; a shortage of coins leaves it as it is.
	/// </summary>
	private void CheckCoinsForHint() {
		if (GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			EnableBtnHint();
		}
	}
	
	private void EnableBtnHint() {
		hints.btnHint.interactable = true;
	}
	
	private void DisableBtnHint() {
		hints.btnHint.interactable = false;
	}
    
    /// <summary>
    /// Opens the coin video menu and performs the same teardown that WaitForAnimation does, but
    /// right away: it clears the flags, stops the timers, hides the active game, and resets the
    /// combo and hint. Any UnityException thrown along the way is logged and the remaining steps
    /// are skipped.
    /// </summary>
    void BuyCoins() {
        try {
            menuManager.ShowMenu(menus.videoForCoinsMenu);
            Variables.startGame = false;
            Variables.pauseOn = true;
            StopAllCoroutines();

            if (GeneralSettings.world2CurrentLevel == 8) {
                int i = GeneralSettings.world2GameNumberInLevel[8];
                
                switch (i) {
                case 1:
                    if (games.game1.activeSelf) {
                        games.game1.SetActive(false);
                    }
                    break;
                case 2:
                    if (games.game2.activeSelf) {
                        games.game2.SetActive(false);
                    }
                    break;
                case 3:
                    if (games.game3.activeSelf) {
                        games.game3.SetActive(false);
                    }
                    break;
                case 4:
                    if (games.game4.activeSelf) {
                        games.game4.SetActive(false);
                    }
                    break;
                case 5:
                    if (games.game5.activeSelf) {
                        games.game5.SetActive(false);
                    }
                    break;
                case 6:
                    if (games.game6.activeSelf) {
                        games.game6.SetActive(false);
                    }
                    break;
                }
            } else if (GeneralSettings.world2CurrentLevel == 9) {
                int i = GeneralSettings.world2GameNumberInLevel[9];
                
                if (i == 1) {
                    if (games.gameTA.activeSelf) {
                        games.gameTA.SetActive(false);
                    }
                }
            }

            ResetCombo();
            DisableHint();

            SoundManager.Instance.BackgroundMusicStop();
            SoundManager.Instance.BackgroundMenuMusicPlay();
            SoundManager.Instance.SoundClickPlay();
        } catch (UnityException ex) {
            Debug.LogError("ex.Message: " + ex.Message);
        }
    }

    /// <summary>
    /// Requests the rewarded video, then resumes play the same way ResumeGame does, continuing the
    /// clock from its stored value.
    /// </summary>
    public void VideoForCoinsYes() {
        BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();
        Variables.startGame = true;
        Variables.pauseOn = false;
        
        if (GeneralSettings.world2CurrentLevel == 8) {
            int i = GeneralSettings.world2GameNumberInLevel[8];
            
            switch (i) {
            case 1:
                if (!games.game1.activeSelf) {
                    games.game1.SetActive(true);
                }
                break;
            case 2:
                if (!games.game2.activeSelf) {
                    games.game2.SetActive(true);
                }
                break;
            case 3:
                if (!games.game3.activeSelf) {
                    games.game3.SetActive(true);
                }
                break;
            case 4:
                if (!games.game4.activeSelf) {
                    games.game4.SetActive(true);
                }
                break;
            case 5:
                if (!games.game5.activeSelf) {
                    games.game5.SetActive(true);
                }
                break;
            case 6:
                if (!games.game6.activeSelf) {
                    games.game6.SetActive(true);
                }
                break;
            }
            
            StartCoroutine(Playtimer());
        } else if (GeneralSettings.world2CurrentLevel == 9) {
            int i = GeneralSettings.world2GameNumberInLevel[9];
            
            if (i == 1) {
                if (!games.gameTA.activeSelf) {
                    games.gameTA.SetActive(true);
                }
            }
            
            StartCoroutine(CountdownTimer());
        }
        
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();
        SoundManager.Instance.SoundClickPlay();
        menuManager.ShowMenu(menus.gamePlayMenu);
    }

    /// <summary>
    /// Resumes play like VideoForCoinsYes but without requesting a video.
    /// </summary>
    public void VideoForCoinsNo() {
        Variables.startGame = true;
        Variables.pauseOn = false;
        
        if (GeneralSettings.world2CurrentLevel == 8) {
            int i = GeneralSettings.world2GameNumberInLevel[8];
            
            switch (i) {
            case 1:
                if (!games.game1.activeSelf) {
                    games.game1.SetActive(true);
                }
                break;
            case 2:
                if (!games.game2.activeSelf) {
                    games.game2.SetActive(true);
                }
                break;
            case 3:
                if (!games.game3.activeSelf) {
                    games.game3.SetActive(true);
                }
                break;
            case 4:
                if (!games.game4.activeSelf) {
                    games.game4.SetActive(true);
                }
                break;
            case 5:
                if (!games.game5.activeSelf) {
                    games.game5.SetActive(true);
                }
                break;
            case 6:
                if (!games.game6.activeSelf) {
                    games.game6.SetActive(true);
                }
                break;
            }
            
            StartCoroutine(Playtimer());
        } else if (GeneralSettings.world2CurrentLevel == 9) {
            int i = GeneralSettings.world2GameNumberInLevel[9];
            
            if (i == 1) {
                if (!games.gameTA.activeSelf) {
                    games.gameTA.SetActive(true);
                }
            }
            
            StartCoroutine(CountdownTimer());
        }
        
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();
        SoundManager.Instance.SoundClickPlay();
        menuManager.ShowMenu(menus.gamePlayMenu);
    }

	/// <summary>
	/// Returns the name of the object under a screen point, or an empty string. Points left of the
	/// middle use the left camera, the rest the right. Example: on a 1920-pixel-wide screen, x 700
	/// uses cameraLeft and x 1200 uses cameraRight. A zero-direction 2D raycast hits only enabled
	/// colliders at that point, so objects already found or hinted return an empty string.
	/// </summary>
	public string RaycastFunct2D(Vector3 v) {
		Vector2 worldMousePosition;

		if (v.x < Screen.width / 2) {
			// Assigning to a Vector2 drops the z coordinate, which the 2D raycast does not use.
			worldMousePosition = cameraLeft.ScreenToWorldPoint(v);
		} else {
			worldMousePosition = cameraRight.ScreenToWorldPoint(v);
		}
		RaycastHit2D hit = Physics2D.Raycast(worldMousePosition, Vector2.zero);
		if (hit.collider != null) {
			return hit.transform.name;
		}
		
		return string.Empty;
	}
	#endregion HINT
}
