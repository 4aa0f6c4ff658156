/*
 * Runs one round of a two-panel spot-the-object game for levels 5 and 6. Awake resets score, hint
 * and wrong-answer state, switches on the game root picked by GeneralSettings.gameNumberInLevel
 * and schedules StartGame, which shows the play menu, sets Variables.startGame and starts a
 * count-up clock (level 5) or a 30-second countdown (level 6). While Variables.startGame is true,
 * Update drives the hint-button pulse, hint expiry and the wrong-answer window. The pause, penalty
 * and coin menus clear that flag and stop coroutines. The resume paths switch the game root back
 * on and restart the matching clock from its saved value.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class GameControllerLevelFour : MonoBehaviour {

	/// <summary>
	/// Running score for this round; AddScore copies it into GeneralSettings.pointsSum after every
	/// change.
	/// </summary>
	[HideInInspector] public int pointsSum;
	/// <summary>
	/// Found count shown as "found / numberOfObjects" in scoreText; HintTheObject increments it,
	/// and FillCombo only advances the combo once it is above zero.
	/// </summary>
	[HideInInspector] public int numberOfHiddenObjects;
	/// <summary>
	/// Used as a queue of item names not yet shown in the four list slots: SetAndRemoveText
	/// displays the first entry's Value, and EnableCollider then removes the first entry.
	/// </summary>
	[HideInInspector] public Dictionary<string,string> hiddenObjectsDictionary;
	/// <summary>
	/// Delay in seconds between Awake and the Invoke of StartGame, set to 1.25 in Awake.
	/// </summary>
	[HideInInspector] public float startGameTime;
	/// <summary>
	/// Seconds left in the current wrong-answer window; Update counts it down only while
	/// isWrongAnswer is set, and at zero the miss count is cleared.
	/// </summary>
	[HideInInspector] public float timerForWrongAnswers;
	/// <summary>
	/// Misses inside the current window; PauseGameOnFiveWrongAnswers pauses the game once this
	/// reaches 5.
	/// </summary>
	[HideInInspector] public int numberOfWrongAnswers;
    private bool isWrongAnswer;
    /// <summary>
    /// Remaining seconds of the level 6 countdown, set to 30 in Awake and decremented once per
    /// second by CountdownTimer.
    /// </summary>
    private int timeInt;
    public Camera cameraLeft;
	public Camera cameraRight;
	public GameObject canvasLeft;
	public GameObject canvasRight;
	public GameObject checker;
	/// <summary>
	/// Denominator of the score text; Awake overwrites it with the object count of the chosen game,
	/// and an unmatched game number keeps the inspector value.
	/// </summary>
	public int numberOfObjects;
	/// <summary>
	/// normalFonts and thaiFonts are parallel arrays: index i in one is swapped for index i in the
	/// other, so both need at least six entries.
	/// </summary>
	public Font[] normalFonts;
	public Font[] thaiFonts;
	/// <summary>
	/// Records which font set is applied, so ChangeFontForThai swaps in each direction only once.
	/// </summary>
	public bool usingThaiFont;
	public GameObject[] hiddenObjectsInThisGame;
	public  ScriptsL4 scripts;
	public  ItemsL4 items;
	public CombosL4 combos;
	public GamesL4 games; 
	public  MenusL4 menus; 
	public HintL4 hints;
	public BingoL4 bingos;
	public  MenuManager menuManager;
	/// <summary>
	/// Elapsed seconds for the level 5 clock; it survives pauses because only StartGame zeroes it.
	/// </summary>
	private int playTime;
	private int minutes;
	private int seconds;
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

    /// <summary>
    /// Exposes the level 6 countdown value so other components can read or change the remaining
    /// seconds.
    /// </summary>
    public int TimeInt
    {
        get { return timeInt; }
        set { timeInt = value; }
    }

	/// <summary>
	/// Initialisation order matters: fonts and state are reset and menus hidden before the game
	/// root is activated, and StartGame is only invoked after the delay.
	/// </summary>
	void Awake () {
		// Stores the current level in PlayerPrefs and saves at once, so the value persists even if
		// the round is left early.
		PlayerPrefs.SetInt ("level", GeneralSettings.currentLevel);
		PlayerPrefs.Save ();
		print ("game in level " + GeneralSettings.currentLevel + ": " + GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);

		ChangeFontForThai ();
		startGameTime = 1.25f;
		numberOfHiddenObjects = pointsSum = 0;
		// Clears all four item slot texts; SetAndRemoveText later fills them from
		// hiddenObjectsDictionary.
		items.item1text.text = items.item4text.text = items.item3text.text = items.item2text.text = items.item1text.text = string.Empty;
		numberOfWrongAnswers = 0;
		// State names are hashed once here so later Animator calls can use the int hashes instead
		// of strings.
		bingos.bingoStateHash = Animator.StringToHash ("Base Layer.Bingo2Animation");
        timeInt = 30;
        hints.hintDisableTime = 5f;
		hints.hintInactivityTime = 10f;
		hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
		hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");
		// Registers the four menus with menuManager and then disables each one; the play menu
		// stays hidden until StartGame shows it.
		menuManager.disabledObjects = new GameObject[4];
		menuManager.disabledObjects [0] = menus.pauseMenu;
		menuManager.disabledObjects [1] = menus.highScoreMenu;
		menuManager.disabledObjects [2] = menus.penaltyPauseMenu;
		menuManager.disabledObjects [3] = menus.gamePlayMenu;
		menuManager.DisableObject (menus.pauseMenu);
		menuManager.DisableObject (menus.highScoreMenu);
		menuManager.DisableObject (menus.penaltyPauseMenu);
		menuManager.DisableObject (menus.gamePlayMenu);

		// The game number chooses which game root is activated and how many objects it holds, e.g.
		// game 4 in level 5 activates game4 with 6 objects. A number with no case activates
		// nothing.
		if (GeneralSettings.currentLevel == 5) {
			switch (GeneralSettings.gameNumberInLevel [5]) {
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
		} else if (GeneralSettings.currentLevel == 6) {

			// Level 6 has a single case, so only game number 1 activates a root (gameTA, 7
			// objects).
			switch(GeneralSettings.gameNumberInLevel[6])
			{
			case 1:
				games.gameTA.SetActive (true);
				numberOfObjects = 7;
				break;
			}
			 
		}

		// StartGame runs 1.25 s later, which gives the activated game root that time before the
		// clock and Variables.startGame turn on.
		Invoke ("StartGame", startGameTime);
		// Only turns the hint button on when the coins cover a hint; it never turns it off.
		CheckCoinsForHint ();

		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
	}

	/// <summary>
	/// Swaps the fonts of every Text to match the "choosenLanguage" preference.
	/// Resources.FindObjectsOfTypeAll also returns inactive objects, so hidden menus are converted
	/// too. A font that matches none of the six entries falls back to index 4 of the target set.
	/// </summary>
	public void ChangeFontForThai()
	{
		// Runs only on a change to Thai: the usingThaiFont guard stops a second call from
		// converting again.
		if (PlayerPrefs.GetString ("choosenLanguage") == "_th" && !usingThaiFont) {
			usingThaiFont = true;
			Text[] texts = Resources.FindObjectsOfTypeAll<Text> ();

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
				// Only the switch to Thai passes the text through ThaiFontAdjuster.Adjust; the
				// reverse branch below changes fonts only.
				texts [i].text = ThaiFontAdjuster.Adjust (texts [i].text);
			}
		}
		// Reverse direction: it runs only when the language is no longer "_th" and the Thai fonts
		// are still applied.
		if (PlayerPrefs.GetString ("choosenLanguage") != "_th" && usingThaiFont) {
			usingThaiFont = false;
			Text[] texts = Resources.FindObjectsOfTypeAll<Text> ();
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
	/// Resets the combo bar, multipliers and both clocks, then starts the clock that fits the
	/// level. Setting Variables.startGame first is required, because both timer coroutines loop
	/// only while it is true.
	/// </summary>
	void StartGame() {
		menuManager.ShowMenu (menus.gamePlayMenu);
		Variables.startGame = true;
		combos.comboFull.fillAmount = 0f;
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		playTime = 0;
		seconds = 0;
		minutes = 0;

		if (GeneralSettings.currentLevel == 5) {
			StartCoroutine(Playtimer());
		} else if (GeneralSettings.currentLevel == 6) {
			// Shows 00:30 at once so the display is right before the first one-second tick of
			// CountdownTimer.
			timeText.text = String.Format ("{0:00}:{1:00}", minutes, 30);
			StartCoroutine (CountdownTimer ());
		}
	}

	/// <summary>
	/// Does nothing while the game is paused or not started, so hint timers and the wrong-answer
	/// window freeze during menus.
	/// </summary>
	void Update () {
		if (Variables.startGame) {
			HintBtnInactivity ();
			DisableHintAfterSeconds ();

			// Example: a miss sets the window to 2 s; a second miss 1 s later sets it back to 2 s
			// and raises the count to 2; after 2 s with no miss the count drops to 0.
			if (isWrongAnswer) {
				timerForWrongAnswers -= Time.deltaTime;
			}

			if (timerForWrongAnswers <= 0) {
				timerForWrongAnswers = 0f;
				numberOfWrongAnswers = 0;
				isWrongAnswer = false;
			}
		}
	}

	/// <summary>
	/// Counts up once per second. A cleared Variables.startGame ends the loop at the next check, so
	/// resuming needs a fresh StartCoroutine. Example: playTime 125 gives seconds 5, minutes 2,
	/// shown as "02:05"; minutes wrap after 59.
	/// </summary>
	IEnumerator Playtimer() {
		while (Variables.startGame) {
			yield return new WaitForSeconds (1f);
			playTime += 1;
			seconds = playTime % 60;
			minutes = (playTime / 60) % 60;
			timeText.text = String.Format ("{0:00}:{1:00}", minutes, seconds);
		}
	}

	/// <summary>
	/// Ticks once per second while Variables.startGame holds. The clock sound plays when timeInt is
	/// between 5 and 1 before the decrement, so it plays on the ticks that show 00:04 down to
	/// 00:00.
	/// </summary>
	IEnumerator CountdownTimer() {
        while (Variables.startGame)
        {
			yield return new WaitForSeconds (1f);
            if (timeInt > 0)
            {
				if (timeInt <= 5 && timeInt > 0) {
					SoundManager.Instance.ClockPlay ();
				}
                // Example: timeInt 5 plays the clock, drops to 4 and shows "00:04".
                timeInt -= 1;
                seconds = timeInt % 60;
                minutes = (timeInt / 60) % 60;
                timeText.text = String.Format("{0:00}:{1:00}", minutes, seconds);
            }
            else
            {
                // At zero the loop keeps running, so this branch redraws "00:00" and plays the
                // stop and end sounds on every further second until Variables.startGame is
                // cleared.
                timeText.text = String.Format("{0:00}:{1:00}", minutes, timeInt);
				SoundManager.Instance.ClockPlayStop ();
				SoundManager.Instance.ClockEndPlay ();
            }
        }
	}

	/// <summary>
	/// Pulses the hint button after 10 s with no hint while a hint is affordable. The countdown
	/// restarts at 10 after each pulse, and it is held at 10 while a hint is active or coins are
	/// short.
	/// </summary>
	void HintBtnInactivity() {
		if (hints.hintInactivityTime >= 0 && hints.hintOn == false && (GeneralSettings.coins >= GeneralSettings.coinsForHint)) {
			hints.hintInactivityTime -= Time.deltaTime;
		} else if (hints.hintOn == false && (GeneralSettings.coins >= GeneralSettings.coinsForHint)) {
			// Plays the legacy Animation component on the hint button holder together with the
			// inactivity sound.
			hints.buttonHintAnimHolder.animation.Play ();
			SoundManager.Instance.SoundHintInactivity ();
			hints.hintInactivityTime = 10f;
		} else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint) {
			hints.hintInactivityTime = 10f;
		}
	}

	/// <summary>
	/// Ends an active hint once hintDisableTime runs out. It flips hintOn back to false, hides
	/// every active object tagged "Hint", restores the 10 s inactivity and 5 s hint timers, and
	/// re-enables the button if coins allow.
	/// </summary>
	void DisableHintAfterSeconds() {
		if (hints.hintOn) {
			hints.hintDisableTime -= Time.deltaTime;

			if (hints.hintDisableTime <= 0) {
				hints.hintOn = !hints.hintOn;
				GameObject[] hintGameObjects = GameObject.FindGameObjectsWithTag ("Hint");

				for (int i = 0; i < hintGameObjects.Length; i++) {
					hintGameObjects [i].SetActive (false);
				}

				hints.hintInactivityTime = 10f;
				hints.hintDisableTime = 5f;
				CheckCoinsForHint ();
			}
		}
	}

	/// <summary>
	/// Waits frame by frame until the current state on layer 0 of the given Animator has played
	/// through once (normalizedTime 1), then hides the running game root. Only after that wait does
	/// it stop the coroutines, reset combo and hint and swap to menu music. StopAllCoroutines also
	/// stops the timers; no yield follows it, so the steps after it still run.
	/// </summary>
	public IEnumerator WaitForAnimation ( Animator animator ){
		do{
			yield return null;
		} while (animator.GetCurrentAnimatorStateInfo (0).normalizedTime < 1);

		if (GeneralSettings.currentLevel == 5) {

			switch (GeneralSettings.gameNumberInLevel [5]) {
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
		} else if (GeneralSettings.currentLevel == 6) {
			switch(GeneralSettings.gameNumberInLevel[6])
			{
			case 1:
				if (games.gameTA.activeSelf) {
					games.gameTA.SetActive (false);
				}
				break;
			} 

		}

		// Stops the play clock, so the saved playTime or timeInt stays put until a resume path
		// restarts the coroutine.
		StopAllCoroutines ();
		ResetCombo ();
		DisableHint ();
		SoundManager.Instance.BackgroundMusicStop ();
		SoundManager.Instance.BackgroundMenuMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
	}

	/// <summary>
	/// Clears Variables.startGame before the wait, so Update and the timer loops halt at once while
	/// the pause menu animates in. The game root is hidden only after that animation ends.
	/// </summary>
	public void PauseGame() {
		menuManager.ShowMenu (menus.pauseMenu);
		Variables.startGame = false;
		Variables.pauseOn = true;
		StartCoroutine (WaitForAnimation (menus.pauseMenu.GetComponent <Animator> ()));
	}


	/// <summary>
	/// Sets Variables.startGame before restarting the clock, because both timer loops exit when it
	/// is false. The clock continues from the saved playTime or timeInt, since StartGame is not
	/// called again.
	/// </summary>
	public void ResumeGame() {
		Variables.startGame = true;
		Variables.pauseOn = false;

		if (GeneralSettings.currentLevel == 5) {
			switch (GeneralSettings.gameNumberInLevel [5]) {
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
		} else if (GeneralSettings.currentLevel == 6) {
			switch(GeneralSettings.gameNumberInLevel[6])
			{
			case 1:
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}
				break;
			} 

			StartCoroutine (CountdownTimer ());
		}
		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		menuManager.ShowMenu (menus.gamePlayMenu);
	}

	/// <summary>
	/// Finds the first of the four slots whose text equals value and refills it. key is not read,
	/// and a value shown in no slot changes nothing.
	/// </summary>
	public void ChangeObjectInList(string key, string value) {
		if (items.item1text.text.Equals (value)) {
			SetAndRemoveText (items.item1text, items.item1AnimHolder);
		} else if (items.item2text.text.Equals (value)) {
			SetAndRemoveText (items.item2text, items.item2AnimHolder);
		} else if (items.item3text.text.Equals (value)) {
			SetAndRemoveText (items.item3text, items.item3AnimHolder);
		} else if (items.item4text.text.Equals (value)) {
			SetAndRemoveText (items.item4text, items.item4AnimHolder);
		}
	}

	/// <summary>
	/// Moves the next queued name into a slot, or clears the slot when the queue is empty. Example:
	/// with remaining entries Lamp and Book, the slot shows the first entry's text, that entry is
	/// removed by EnableCollider, and Book stays queued.
	/// </summary>
	private void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder) {
		//set new item from hiddenObjectsDictionary in the text component of this items
		if (hiddenObjectsDictionary.Count > 0) {
			itemText.text = hiddenObjectsDictionary.First ().Value;
			itemAnimationHolder.animation.Play ("ItemsAnimation");
		} else {
			itemText.text = String.Empty;
			itemAnimationHolder.animation.Play ("ItemsDisapearAnimation");
		}
		// Passing an empty string matches no case in EnableCollider, so the only effect is
		// removing the first dictionary entry, the one just displayed.
		EnableCollider (string.Empty);
	}

    /// <summary>
    /// Re-enables both colliders of the named object pair (Object_N_Left and Object_N_Right), then
    /// removes the first dictionary entry whatever item was passed. When the dictionary is empty it
    /// does nothing at all.
    /// </summary>
    public void EnableCollider(string item) {
		if (hiddenObjectsDictionary.Count > 0) {
			switch (item) {
			case "Radio":
				GameObject.Find ("Object_1_Left").collider2D.enabled = true;
				GameObject.Find ("Object_1_Right").collider2D.enabled = true;
				break;
			case "Lamp":
				GameObject.Find ("Object_2_Left").collider2D.enabled = true;
				GameObject.Find ("Object_2_Right").collider2D.enabled = true;
				break;
			case "Book":
				GameObject.Find ("Object_3_Left").collider2D.enabled = true;
				GameObject.Find ("Object_3_Right").collider2D.enabled = true;
				break;
			case "Limes":
				GameObject.Find ("Object_4_Left").collider2D.enabled = true;
				GameObject.Find ("Object_4_Right").collider2D.enabled = true;
				break;
			case "Number 4":
				GameObject.Find ("Object_5_Left").collider2D.enabled = true;
				GameObject.Find ("Object_5_Right").collider2D.enabled = true;
				break;
			case "Seashell":
				GameObject.Find ("Object_6_Left").collider2D.enabled = true;
				GameObject.Find ("Object_6_Right").collider2D.enabled = true;
				break;
			case "Loupe":
				GameObject.Find ("Object_7_Left").collider2D.enabled = true;
				GameObject.Find ("Object_7_Right").collider2D.enabled = true;
				break;
			case "Hammer":
				GameObject.Find ("Object_8_Left").collider2D.enabled = true;
				GameObject.Find ("Object_8_Right").collider2D.enabled = true;
				break;
			case "Alarm Clock":
				GameObject.Find ("Object_9_Left").collider2D.enabled = true;
				GameObject.Find ("Object_9_Right").collider2D.enabled = true;
				break;
			case "Tire":
				GameObject.Find ("Object_10_Left").collider2D.enabled = true;
				GameObject.Find ("Object_10_Right").collider2D.enabled = true;
				break;
			case "Golden Gear":
				GameObject.Find ("Object_11_Left").collider2D.enabled = true;
				GameObject.Find ("Object_11_Right").collider2D.enabled = true;
				break;
			case "Doorbell":
				GameObject.Find ("Object_12_Left").collider2D.enabled = true;
				GameObject.Find ("Object_12_Right").collider2D.enabled = true;
				break;
			case "Red Lips":
				GameObject.Find ("Object_13_Left").collider2D.enabled = true;
				GameObject.Find ("Object_13_Right").collider2D.enabled = true;
				break;
			case "Clothespin":
				GameObject.Find ("Object_14_Left").collider2D.enabled = true;
				GameObject.Find ("Object_14_Right").collider2D.enabled = true;
				break;
			case "Lantern":
				GameObject.Find ("Object_15_Left").collider2D.enabled = true;
				GameObject.Find ("Object_15_Right").collider2D.enabled = true;
				break;
			case "Clef":
				GameObject.Find ("Object_16_Left").collider2D.enabled = true;
				GameObject.Find ("Object_16_Right").collider2D.enabled = true;
				break;
			case "Fish":
				GameObject.Find ("Object_17_Left").collider2D.enabled = true;
				GameObject.Find ("Object_17_Right").collider2D.enabled = true;
				break;
			case "Butterfly":
				GameObject.Find ("Object_18_Left").collider2D.enabled = true;
				GameObject.Find ("Object_18_Right").collider2D.enabled = true;
				break;
			case "Golden Frame":
				GameObject.Find ("Object_19_Left").collider2D.enabled = true;
				GameObject.Find ("Object_19_Right").collider2D.enabled = true;
				break;
			case "Painting":
				GameObject.Find ("Object_20_Left").collider2D.enabled = true;
				GameObject.Find ("Object_20_Right").collider2D.enabled = true;
				break;
			case "Padlock":
				GameObject.Find ("Object_21_Left").collider2D.enabled = true;
				GameObject.Find ("Object_21_Right").collider2D.enabled = true;
				break;
			case "Horseshoe":
				GameObject.Find ("Object_22_Left").collider2D.enabled = true;
				GameObject.Find ("Object_22_Right").collider2D.enabled = true;
				break;
			case "Cockroach":
				GameObject.Find ("Object_23_Left").collider2D.enabled = true;
				GameObject.Find ("Object_23_Right").collider2D.enabled = true;
				break;
			case "Measuring Tape":
				GameObject.Find ("Object_24_Left").collider2D.enabled = true;
				GameObject.Find ("Object_24_Right").collider2D.enabled = true;
				break;
			case "Scissors":
				GameObject.Find ("Object_25_Left").collider2D.enabled = true;
				GameObject.Find ("Object_25_Right").collider2D.enabled = true;
				break;
			case "Ladybug":
				GameObject.Find ("Object_26_Left").collider2D.enabled = true;
				GameObject.Find ("Object_26_Right").collider2D.enabled = true;
				break;
			case "Candlestick":
				GameObject.Find ("Object_27_Left").collider2D.enabled = true;
				GameObject.Find ("Object_27_Right").collider2D.enabled = true;
				break;
			case "Fried Egg":
				GameObject.Find ("Object_28_Left").collider2D.enabled = true;
				GameObject.Find ("Object_28_Right").collider2D.enabled = true;
				break;
			case "Pencil":
				GameObject.Find ("Object_29_Left").collider2D.enabled = true;
				GameObject.Find ("Object_29_Right").collider2D.enabled = true;
				break;
			case "Monkey Wrench":
				GameObject.Find ("Object_30_Left").collider2D.enabled = true;
				GameObject.Find ("Object_30_Right").collider2D.enabled = true;
				break;
			case "Key":
				GameObject.Find ("Object_31_Left").collider2D.enabled = true;
				GameObject.Find ("Object_31_Right").collider2D.enabled = true;
				break;
			case "Mouse Trap":
				GameObject.Find ("Object_32_Left").collider2D.enabled = true;
				GameObject.Find ("Object_32_Right").collider2D.enabled = true;
				break;
			case "Power Socket":
				GameObject.Find ("Object_33_Left").collider2D.enabled = true;
				GameObject.Find ("Object_33_Right").collider2D.enabled = true;
				break;
			case "Letter A":
				GameObject.Find ("Object_34_Left").collider2D.enabled = true;
				GameObject.Find ("Object_34_Right").collider2D.enabled = true;
				break;
			case "Mailbox":
				GameObject.Find ("Object_35_Left").collider2D.enabled = true;
				GameObject.Find ("Object_35_Right").collider2D.enabled = true;
				break;
			case "Ice Skate":
				GameObject.Find ("Object_36_Left").collider2D.enabled = true;
				GameObject.Find ("Object_36_Right").collider2D.enabled = true;
				break;
			case "Tennis Racket":
				GameObject.Find ("Object_37_Left").collider2D.enabled = true;
				GameObject.Find ("Object_37_Right").collider2D.enabled = true;
				break;
			case "Pinecone":
				GameObject.Find ("Object_38_Left").collider2D.enabled = true;
				GameObject.Find ("Object_38_Right").collider2D.enabled = true;
				break;
			case "Corn":
				GameObject.Find ("Object_39_Left").collider2D.enabled = true;
				GameObject.Find ("Object_39_Right").collider2D.enabled = true;
				break;
			case "Bowling Ball":
				GameObject.Find ("Object_40_Left").collider2D.enabled = true;
				GameObject.Find ("Object_40_Right").collider2D.enabled = true;
				break;
			case "Fife":
				GameObject.Find ("Object_41_Left").collider2D.enabled = true;
				GameObject.Find ("Object_41_Right").collider2D.enabled = true;
				break;
			case "Baseball":
				GameObject.Find ("Object_42_Left").collider2D.enabled = true;
				GameObject.Find ("Object_42_Right").collider2D.enabled = true;
				break;
			case "Golf Ball":
				GameObject.Find ("Object_43_Left").collider2D.enabled = true;
				GameObject.Find ("Object_43_Right").collider2D.enabled = true;
				break;
			case "Juice":
				GameObject.Find ("Object_44_Left").collider2D.enabled = true;
				GameObject.Find ("Object_44_Right").collider2D.enabled = true;
				break;
			case "Stuffed Dice":
				GameObject.Find ("Object_45_Left").collider2D.enabled = true;
				GameObject.Find ("Object_45_Right").collider2D.enabled = true;
				break;
			default:
				break;
			}
			// The removed entry is always the first one, not the one named by item; this is what
			// makes SetAndRemoveText consume the name it just displayed.
			hiddenObjectsDictionary.Remove (hiddenObjectsDictionary.First ().Key);
		}
	}

    /// <summary>
    /// Multiplies the points by the first combo flag that is set, checked from 2x upward. Example:
    /// combo3x with 10 points adds 30; with no flag set it adds 10.
    /// </summary>
    public void AddScore(int pointsPerObject) {
        if (combos.combo2x)
        {
            pointsSum += 2 * pointsPerObject;
        }
        else if (combos.combo3x)
        {
            pointsSum += 3 * pointsPerObject;
        }
        else if (combos.combo4x)
        {
            pointsSum += 4 * pointsPerObject;
        }
        else if (combos.combo5x)
        {
            pointsSum += 5 * pointsPerObject;
        }
        else if (combos.combo6x)
        {
            pointsSum += 6 * pointsPerObject;
        }
        else
        {
            pointsSum += 1 * pointsPerObject;
        }

		// Keeps the shared score in step with this round's total after every addition.
		GeneralSettings.pointsSum = pointsSum;
    }

	/// <summary>
	/// Steps the multiplier up once per call and refills the bar. An empty bar starts at 2x; a
	/// partly drained bar at n× moves to (n+1)×; at 6x it stays 6x with a full bar. A bar still
	/// exactly full, as right after a refill, changes nothing.
	/// </summary>
	public void FillCombo() {
		if (numberOfHiddenObjects > 0) {
			// fillAmount 0 means no combo is running, which ResetCombo and a fully drained bar
			// both produce.
			if (combos.comboFull.fillAmount == 0f) {
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = true;
			} else if (combos.comboFull.fillAmount < 1f && combos.combo2x) {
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
                combos.combo2x = combos.combo3x  =  combos.combo4x= combos.combo5x = false;
                combos.combo6x = true;
			} else if (combos.comboFull.fillAmount < 1f && combos.combo6x) {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
			}
        }

		SoundManager.Instance.SoundCorrectPlay ();
		// A correct find counts as activity, so the hint-button pulse timer restarts at 10 s.
		hints.hintInactivityTime = 10f;
	}

    /// <summary>
    /// Drains the bar at 0.33333334 per second while a multiplier is active, so a full bar empties
    /// in about 3 s. At 0 all flags clear, and FillCombo then restarts at 2x. Each branch also
    /// clears the lower flags, so only one multiplier stays set.
    /// </summary>
    public void ComboByTime() {
        if (combos.combo2x == true)
        {
			combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo3x == true)
        {
            combos.combo2x = false;
			combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo4x == true)
        {
            combos.combo2x = combos.combo3x = false;
            combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo5x == true)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = false;
            combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        } 
		else if (combos.combo6x == true)
		{
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
			combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
        else
        {
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
        }
    }

    /// <summary>
    /// Opens a fresh 2 s window and counts the miss, then places a pooled marker at the mouse on
    /// the side that was clicked. It resets the combo and ends any hint.
    /// </summary>
    public void WrongAnswer(bool onLeftCanvas) {
        isWrongAnswer = true;
        timerForWrongAnswers = 2;

        if (timerForWrongAnswers >= 0)
        {
            numberOfWrongAnswers += 1;
        }

		Ray ray;
        if (onLeftCanvas)
        {
			// Picks the camera of the clicked panel so the ray origin lands in that panel's world
			// space.
			ray = cameraLeft.ScreenPointToRay (Input.mousePosition);
        }
        else
        {
			ray = cameraRight.ScreenPointToRay (Input.mousePosition);
        }
		
		Vector3 origin = ray.origin;
		GameObject wrongAnswer = WrongAnswerObjectPooler.instance.GetPooledObject();
		// When the pool returns null the method exits here, so the sound, combo reset and hint
		// reset are skipped for that miss.
		if (wrongAnswer == null) return;
		// Keeps the ray's x and y and fixes z at 20.
		wrongAnswer.transform.position = new Vector3 (origin.x, origin.y, 20);
		wrongAnswer.transform.rotation = transform.rotation;
		wrongAnswer.SetActive (true);
		if (onLeftCanvas) {
			wrongAnswer.transform.SetParent (canvasLeft.transform);
		} else {
			wrongAnswer.transform.SetParent (canvasRight.transform);
		}
		// Sibling index 0 places the marker first among the canvas children, so later siblings
		// draw over it.
		wrongAnswer.transform.SetSiblingIndex (0);
		SoundManager.Instance.SoundWrongPlay ();

		ResetCombo ();
		DisableHint ();
    }

    /// <summary>
    /// Clears the window and count only when there is at least one miss, and deactivates every
    /// active object tagged "WrongAnswer".
    /// </summary>
    public void ResetWrongAnswers() {
        if (numberOfWrongAnswers > 0) {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0;
            isWrongAnswer = false;
            GameObject[] wrongArray = GameObject.FindGameObjectsWithTag("WrongAnswer");
            if (wrongArray != null) {
                for (int i = 0; i < wrongArray.Length; i++) {
                    wrongArray[i].SetActive(false);
                }
            } else {
                Debug.LogWarning("wrongArray is null: " + wrongArray);
            }
        }
    }

    public void NumberOfWrongAnswersReset() {
        numberOfWrongAnswers = 0;
    }

    /// <summary>
    /// At 5 or more misses it clears the window, runs the normal pause, then swaps the pause menu
    /// for the penalty menu. SendMessage("Start") runs that menu script's Start again each time.
    /// </summary>
    public void PauseGameOnFiveWrongAnswers() {
        if (numberOfWrongAnswers >= 5)
        {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0;
            isWrongAnswer = false;
            PauseGame();
			// PauseGame has just shown the pause menu, so it is hidden here to leave only the
			// penalty menu visible.
			if (menus.pauseMenu.activeSelf){
				menus.pauseMenu.SetActive (false);
			}
			menuManager.ShowMenu (menus.penaltyPauseMenu);
			scripts.penaltyPauseMenuScript.SendMessage ("Start");
        }
    }

    public void ResetCombo() {
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        combos.comboFull.fillAmount = 0;
    }

    // HINTS METHODS 
    public void Hint() {
        // A hint can be bought only while no hint is active. The cost is taken from the coins and
        // saved to PlayerPrefs at once; when coins are short the coin menu opens instead.
        if (hints.hintOn == false) {
            if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
            {
				GeneralSettings.coins -= GeneralSettings.coinsForHint;

                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.Save();
				// Layer -1 and normalizedTime 0 restart the lost-coins state from its beginning on
				// each purchase.
				hints.lostCoinsAnimator.Play (hints.lostCoinsState, -1, 0f);
                // ShowHint
                HintTheObject();
            }
            else
            {
                Debug.LogWarning("coins<: ");
                BuyCoins();
            }
        }

        // The combo resets on every press, including presses ignored because a hint is already
        // active.
        ResetCombo();
		SoundManager.Instance.SoundClickPlay ();
    }

    /// <summary>
    /// Reveals the first left-panel object whose collider is still enabled, together with its
    /// right-panel twin found by number. It places a checker copy over each, disables both
    /// colliders, and counts the pair as found. Example: "Object_7_Left" splits on '_' to "7", so
    /// its twin is "Object_7_Right". If no collider is enabled nothing happens.
    /// </summary>
    private void HintTheObject() {
        GameObject hiddenObjects = GameObject.Find("Game_Left/HiddenObjects");
		if (hiddenObjects != null) {
			int howManyobjects = hiddenObjects.transform.childCount;

			for (int i = 0; i < howManyobjects; i++) {
				if (hiddenObjects.transform.GetChild (i).collider2D.enabled) {
					GameObject hintChecker;
					GameObject hintObjectLeft = hiddenObjects.transform.GetChild (i).gameObject;
					string hintObjectLeftName = hintObjectLeft.name;
					string[] objectNumberText = hintObjectLeftName.Split ('_');

					GameObject otherHiddenObject = GameObject.Find ("Object_" + objectNumberText [1] + "_Right");
					hintChecker = Instantiate (checker) as GameObject;
					hintChecker.transform.SetParent (canvasRight.transform, false);
					hintChecker.transform.localScale = new Vector3 (.8f, .8f, .8f);
					// Converts the twin's world position into the canvas's local space so the
					// checker sits over the object on that canvas.
					hintChecker.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (otherHiddenObject.transform.position);
					hintChecker.SetActive (true);
					hintChecker.transform.SetSiblingIndex (0);
					// With its collider disabled, the object can no longer be hinted again, and
					// RaycastFunct2D no longer hits it.
					otherHiddenObject.collider2D.enabled = false;

					hintChecker = Instantiate (checker) as GameObject;
					hintChecker.transform.SetParent (canvasLeft.transform, false);
					hintChecker.transform.localScale = new Vector3 (.8f, .8f, .8f);
					hintChecker.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (hintObjectLeft.transform.position);
					hintChecker.SetActive (true);
					hintChecker.transform.SetSiblingIndex (0);
					hintObjectLeft.collider2D.enabled = false;

					// hintOn is set true so DisableHintAfterSeconds counts down for this hint and
					// no further hint can be bought until it ends.
					hints.hintOn = true;
					numberOfHiddenObjects += 1;
					scoreText.text = numberOfHiddenObjects.ToString () + " / " + numberOfObjects.ToString ();
					break;
				}
			}
		} else {
			Debug.LogWarning ("hiddenObjects is null: " + hiddenObjects);
		}
    }

    /// <summary>
    /// Ends any active hint: it hides the hint markers and turns the button back on. The next hint
    /// then lasts 1.5 s instead of 5 s, because DisableHintAfterSeconds restores 5 s only after a
    /// hint expires.
    /// </summary>
    public void DisableHint() {
        hints.hintOn = false;
        hints.hintDisableTime = 1.5f;
        hints.hintInactivityTime = 10;

        GameObject[] hintGameObjects = GameObject.FindGameObjectsWithTag("Hint");

        for (int i = 0; i < hintGameObjects.Length; i++)
        {
            hintGameObjects[i].SetActive(false);
        }

        hints.hintInactivityTime = 10f;
        EnableBtnHint();
    }

    /// <summary>
    /// Only turns the button on when the coins cover a hint; an unaffordable hint leaves the
    /// button's current state unchanged.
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
    /// Opens the coin menu and freezes play in the same way as a pause: it clears the flags, stops
    /// the clock coroutines, hides the game root, resets combo and hint and switches to menu music.
    /// A UnityException thrown by any step is logged, and the steps after it are skipped.
    /// </summary>
    private void BuyCoins() {
    	try
    	{
			menuManager.ShowMenu (menus.videoForCoinsMenu);
	    	Variables.startGame = false;
	        Variables.pauseOn = true;
			StopAllCoroutines ();

			if (GeneralSettings.currentLevel == 5) {

				switch (GeneralSettings.gameNumberInLevel [5]) {
				case 1:
					// In level 5 the root is switched off without the activeSelf check used
					// elsewhere; SetActive(false) on an inactive object leaves it inactive.
					games.game1.SetActive (false);
					break;
				case 2:
					games.game2.SetActive (false);
					break;
				case 3:
					games.game3.SetActive (false);
					break;
				case 4:
					games.game4.SetActive (false);
					break;
				case 5:
					games.game5.SetActive (false);
					break;
				case 6:
					games.game6.SetActive (false);
					break;
				}
			} else if (GeneralSettings.currentLevel == 6) {

				switch(GeneralSettings.gameNumberInLevel[6])
				{
				case 1:
					if (games.gameTA.activeSelf) {
						games.gameTA.SetActive (false);
					}
					break;
				} 

			}

			ResetCombo ();
			DisableHint ();
			SoundManager.Instance.BackgroundMusicStop ();
			SoundManager.Instance.BackgroundMenuMusicPlay ();
			SoundManager.Instance.SoundClickPlay ();
			
		}
		catch(UnityException ex)
		{
			Debug.LogError ("ex.Message: " + ex.Message);
		}
    }

	/// <summary>
	/// Calls the rewarded-video routine, then resumes exactly as VideoForCoinsNo does: flags set,
	/// game root on, matching clock restarted from its saved value and play menu shown.
	/// </summary>
	public void VideoForCoinsYes() {
		BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins ();
		Variables.startGame = true;
		Variables.pauseOn = false;

		if (GeneralSettings.currentLevel == 5) {
			switch (GeneralSettings.gameNumberInLevel [5]) {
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
		} else if (GeneralSettings.currentLevel == 6) {
			switch(GeneralSettings.gameNumberInLevel[6])
			{
			case 1:
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}
				break;
			} 

			StartCoroutine (CountdownTimer ());
		}

		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		SoundManager.Instance.SoundClickPlay ();
		menuManager.ShowMenu (menus.gamePlayMenu);
	}

	/// <summary>
	/// Resumes after the coin menu is declined: Variables.startGame is set first so the restarted
	/// clock loop keeps running, and the saved playTime or timeInt carries on.
	/// </summary>
	public void VideoForCoinsNo() {
		Variables.startGame = true;
		Variables.pauseOn = false;

		if (GeneralSettings.currentLevel == 5) {
			switch (GeneralSettings.gameNumberInLevel [5]) {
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
		} else if (GeneralSettings.currentLevel == 6) {
			switch(GeneralSettings.gameNumberInLevel[6])
			{
			case 1:
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}
				break;
			} 

			StartCoroutine (CountdownTimer ());
		}

		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		SoundManager.Instance.SoundClickPlay ();
		menuManager.ShowMenu (menus.gamePlayMenu);
	}

    /// <summary>
    /// Returns the name of the object under a screen point, or an empty string when there is none.
    /// The screen is split at the middle: a point with x 700 on a 1280-wide screen is above 640, so
    /// it uses the right camera. The zero-direction ray tests only colliders at that point, and
    /// disabled colliders are not hit.
    /// </summary>
    public string RaycastFunct2D(Vector3 v) {

		Vector2 v1;
		if(v.x < Screen.width/2){
			v1 = cameraLeft.ScreenToWorldPoint(v);
		}
		else{
			v1 = cameraRight.ScreenToWorldPoint(v);
		}

        RaycastHit2D hit = Physics2D.Raycast(v1, Vector2.zero);
        if (hit.collider != null)
        {
            return hit.transform.name;
        }
        return string.Empty;
    }
}
