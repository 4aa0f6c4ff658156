/*
 * Runs one spot-the-difference round in world 2, where each hidden object exists as a Left and a
 * Right copy shown through two cameras and two canvases. Awake resets state, turns on the game
 * object picked by the current level and game number, and schedules StartGame, which starts a
 * count-up timer for level 6 or a 30-second countdown for level 7. Update drives the hint-button
 * and hint-display timers while Variables.startGame is true. Public handlers called from outside
 * score finds, build the combo multiplier, count misses, sell hints for coins and pause or resume
 * play. Pause, penalty and buy-coins paths all hide the active game and stop the timer coroutines,
 * and the resume paths turn them back on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


public class GameControllerLevelNine : MonoBehaviour {

	/// <summary>
	/// Groups of scene references set in the Inspector; the combo flags, hint timers, menus and
	/// game roots are all read and written through these.
	/// </summary>
	public ScriptsL9 scripts;
	public ItemsL9 items;
	public CombosL9 combos;
	public GamesL9 games;
	public MenusL9 menus;
	public HintL9 hints;
	public BingoL9 bingos;

	public MenuManager menuManager;

	//time
	int playTime = 0;
	/// <summary>
	/// Split form of the elapsed or remaining seconds, rebuilt on every timer tick for the "mm:ss"
	/// label.
	/// </summary>
	int minutes = 0, seconds = 0;
	public Text timeText;
	public Text scoreText;
	
	//GameObjects
	GameObject item1;
	GameObject item2;
	GameObject item3;
	GameObject item4;
	Text item1text;
	Text item2text;
	Text item3text;
	Text item4text;
	
	//score
	[HideInInspector]public int pointsSum;
	
	//hiddenObjects
	[HideInInspector]public int numberOfHiddenObjects;
	/// <summary>
	/// Values are the names shown in the four item slots; SetAndRemoveText shows the first entry
	/// and EnableCollider then removes the first entry, so items are used up in the dictionary's
	/// enumeration order.
	/// </summary>
	[HideInInspector]public Dictionary<string, string> hiddenObjectsDictionary;
	
	//timers
	[HideInInspector]public float startGameTime;
	/// <summary>
	/// Seconds left in the 2-second wrong-answer window that WrongAnswer opens and Update counts
	/// down.
	/// </summary>
	[HideInInspector]public float timerForWrongAnswers;
	bool isWrongAnswer = false;
	
	//coundown timer
	[HideInInspector]public int numberOfWrongAnswers;
	/// <summary>
	/// Seconds left on the level-7 countdown; Awake sets it to 30 and CountdownTimer lowers it by
	/// one per second.
	/// </summary>
	int timeInt;
	
	//prefabs
	public Camera cameraLeft;
	public Camera cameraRight;
	public GameObject canvasLeft;
	public GameObject canvasRight;
	public GameObject checker;
	/// <summary>
	/// Total objects in the active game, shown after the slash in scoreText (for example "3 / 5").
	/// </summary>
	public int numberOfObjects;
	/// <summary>
	/// Used in pairs by index with thaiFonts, so both arrays need at least six entries for
	/// ChangeFontForThai.
	/// </summary>
	public Font[] normalFonts;
	public Font[] thaiFonts;
	public bool usingThaiFont = false;
	
	//public gameObjects
	public GameObject[] hiddenObjectsInThisGame;

	/// <summary>
	/// Gives outside code read and write access to the countdown value, so seconds can be added or
	/// taken away while the countdown runs.
	/// </summary>
	public int TimeInt {
		get {
			return timeInt;
		}
		set {
			timeInt = value;
		}
	}
	
	void Awake ()
	{
		//save the game we played in
		PlayerPrefs.SetInt ("world2Level", GeneralSettings.world2CurrentLevel);
		// Save is called right away so the level played is kept on disk even if the app closes
		// during the round.
		PlayerPrefs.Save ();
			
		print ("game in level " + GeneralSettings.world2CurrentLevel + ": " + GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
		
		ChangeFontForThai ();
		
		// Only the first game of a level asks the AssetBundleManager to start downloading a scene,
		// and only when an object with that tag exists.
		if (GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel] == 1 && GameObject.FindGameObjectWithTag ("AssetBundleManager") != null) {
			//this will load scene: "10"
			GameObject.FindGameObjectWithTag ("AssetBundleManager").GetComponent<AssetBundleManager> ().StartDownloadScene ("10");
		}
		
		// Delay in seconds before StartGame runs, used by the Invoke call at the end of Awake.
		startGameTime = 1.25f;
		numberOfHiddenObjects = pointsSum = 0;
		items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;
		timerForWrongAnswers = 0;
		numberOfWrongAnswers = 0;
		// Animator states are compared by hash, so the full "Base Layer.Name" paths are hashed
		// once here.
		bingos.bingoStateHash = Animator.StringToHash ("Base Layer.Bingo2Animation");

		timeInt = 30;
		
		// Hint defaults: a hint stays visible for 1.5 s, and the hint button is animated after 10
		// s of no action.
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10f;
		hints.lostCoinsState = Animator.StringToHash ("Base Layer.LoseCoins");
		hints.buyCoinsState = Animator.StringToHash ("Base Layer.BuyHints");
			
		// All four menus are listed with the menu manager and then turned off, so none of them is
		// showing until StartGame shows the gameplay menu.
		menuManager.disabledObjects = new GameObject[4];
		menuManager.disabledObjects [0] = menus.pauseMenu;
		menuManager.disabledObjects [1] = menus.highScoreMenu;
		menuManager.disabledObjects [2] = menus.penaltyPauseMenu;
		menuManager.disabledObjects [3] = menus.gamePlayMenu;
		menuManager.DisableObject(menus.pauseMenu);
		menuManager.DisableObject(menus.highScoreMenu);
		menuManager.DisableObject(menus.penaltyPauseMenu);
		menuManager.DisableObject(menus.gamePlayMenu);

		//items on canvas
		if (GeneralSettings.world2CurrentLevel == 6) {
			// The game number selects which of game1 to game6 to activate and how many objects it
			// holds, from 4 in game 1 up to 7 in game 6; numbers outside 1 to 6 activate nothing.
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
		} else if (GeneralSettings.world2CurrentLevel == 7) {
			//timed game used in level 8
			if (GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel] == 1) {
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}
				numberOfObjects = 7;
			}
		}
		
		// Starting by Invoke lets the scene settle for startGameTime (1.25 s) before the gameplay
		// menu appears and the timer begins.
		Invoke ("StartGame", startGameTime);

		// Enables the hint button from the start if the player already has enough coins.
		CheckCoinsForHint ();
		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
	}

	/// <summary>
	/// Switches every UI Text to Thai fonts when the saved language is "_th", or back to normal
	/// fonts when it is not. usingThaiFont makes each direction run only once until the language
	/// changes. Resources.FindObjectsOfTypeAll also returns inactive Text objects, so hidden menus
	/// are switched too. A font that is not in the source array falls back to index 4.
	/// </summary>
	public void ChangeFontForThai(){
		if (PlayerPrefs.GetString ("choosenLanguage") == "_th" && usingThaiFont == false) {
			usingThaiFont = true;
			Text[] allText = Resources.FindObjectsOfTypeAll<Text>();
			for(int i = 0; i < allText.Length; i++)
			{
				if(allText[i].font == normalFonts[0]){
					allText[i].font = thaiFonts[0];
				}else if(allText[i].font == normalFonts[1]){
					allText[i].font = thaiFonts[1];
				}else if(allText[i].font == normalFonts[2]){
					allText[i].font = thaiFonts[2];
				}else if(allText[i].font == normalFonts[3]){
					allText[i].font = thaiFonts[3];
				}else if(allText[i].font == normalFonts[4]){
					allText[i].font = thaiFonts[4];
				}else if(allText[i].font == normalFonts[5]){
					allText[i].font = thaiFonts[5];
				}else{
					allText[i].font = thaiFonts[4];
				}
				// The text content is passed through ThaiFontAdjuster only when switching to Thai;
				// switching back changes the fonts but leaves the text as it is.
				allText[i].text = ThaiFontAdjuster.Adjust(allText[i].text);
			}
		}

		if (PlayerPrefs.GetString ("choosenLanguage") != "_th" && usingThaiFont == true) {
			usingThaiFont = false;
			Text[] allText = Resources.FindObjectsOfTypeAll<Text>();
			for(int i = 0; i < allText.Length; i++)
			{
				if(allText[i].font == thaiFonts[0]){
					allText[i].font = normalFonts[0];
				}else if(allText[i].font == thaiFonts[1]){
					allText[i].font = normalFonts[1];
				}else if(allText[i].font == thaiFonts[2]){
					allText[i].font = normalFonts[2];
				}else if(allText[i].font == thaiFonts[3]){
					allText[i].font = normalFonts[3];
				}else if(allText[i].font == thaiFonts[4]){
					allText[i].font = normalFonts[4];
				}else if(allText[i].font == thaiFonts[5]){
					allText[i].font = normalFonts[5];
				}else{
					allText[i].font = normalFonts[4];
				}
			}
		}
	}
	
	
	/// <summary>
	/// Called by Invoke from Awake. It shows the gameplay menu, raises the global startGame flag
	/// that Update and the timers loop on, clears the combo and starts the timer for the current
	/// level.
	/// </summary>
	void StartGame ()
	{
		menuManager.ShowMenu (menus.gamePlayMenu);
		Variables.startGame = true;
		
		combos.comboFull.fillAmount = 0;
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		
		//start the timer
		playTime = 0;
		seconds = 0;
		minutes = 0;
		if (GeneralSettings.world2CurrentLevel == 6) {
			StartCoroutine (Playtimer ());
		} else if (GeneralSettings.world2CurrentLevel == 7) {
			//timed game used in level 8
			timeText.text = string.Format ("{0:00}:{1:00}", (minutes), (30));
			StartCoroutine (CountdownTimer ());
		}
	}
	
	/// <summary>
	/// All per-frame work is skipped while startGame is false, so the hint timers and the
	/// wrong-answer window freeze while paused.
	/// </summary>
	void Update ()
	{
		if (Variables.startGame) {
			HintBtnInactivity ();
			DisableHintAfterSeconds ();

			if (isWrongAnswer) {
				timerForWrongAnswers -= Time.deltaTime;
				// Once the 2-second window set by WrongAnswer has run out, the wrong-answer state
				// is cleared.
				if (timerForWrongAnswers <= 0) {
					isWrongAnswer = false;
				}
			}

		}
	}
	
	/// <summary>
	/// Counts up once per second for as long as startGame stays true. Example: playTime 75 gives
	/// seconds 15 and minutes 1, shown as "01:15"; minutes go back to 0 at 60. Resume paths restart
	/// this coroutine without resetting playTime, so elapsed time carries on across pauses.
	/// </summary>
	IEnumerator Playtimer ()
	{
		while (Variables.startGame) {
			yield return new WaitForSeconds (1);
			playTime++;
			seconds = playTime % 60;
			minutes = (playTime / 60) % 60;
			timeText.text = string.Format ("{0:00}:{1:00}", (minutes), (seconds));
		}
	}

	/// <summary>
	/// Counts timeInt down once per second. From 5 through 1 the clock sound plays before each
	/// decrement. Example: timeInt 30 becomes 29 and is shown as "00:29". Once timeInt is 0, every
	/// later tick shows 00:00 and plays the clock-stop and clock-end sounds, until startGame turns
	/// false or the coroutine is stopped.
	/// </summary>
	IEnumerator CountdownTimer ()
	{
		while (Variables.startGame == true) {
			yield return new WaitForSeconds (1);
			if (timeInt > 0) {
				//play 5 last seconds sound
				if (timeInt <= 5 && timeInt > 0) {
					SoundManager.Instance.ClockPlay();
				}

				timeInt -= 1;
				seconds = timeInt % 60;
				minutes = (timeInt / 60) % 60;
				timeText.text = string.Format ("{0:00}:{1:00}", (minutes), (seconds));
			} else {
				timeText.text = string.Format ("{0:00}:{1:00}", (minutes), (timeInt));
				//play time out sound
				SoundManager.Instance.ClockPlayStop ();
				SoundManager.Instance.ClockEndPlay ();
			}
		}
	}

	/// <summary>
	/// Nags about the hint button while a hint is affordable and not in use. Example:
	/// hintInactivityTime starts at 10 and drops by deltaTime each frame; after it goes below 0 the
	/// next frame plays the button animation and the sound and sets it back to 10. While a hint is
	/// on or coins are short, the timer is held at 10.
	/// </summary>
	void HintBtnInactivity ()
	{
		if (hints.hintInactivityTime >= 0 && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			hints.hintInactivityTime -= Time.deltaTime;
		} else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			hints.buttonHintAnimHolder.animation.Play ();
			SoundManager.Instance.SoundHintInactivity ();
			hints.hintInactivityTime = 10f;
		} else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint) {
			hints.hintInactivityTime = 10f;
		}
	}

	/// <summary>
	/// Keeps a bought hint visible for hintDisableTime (1.5 s), then hides every active object
	/// tagged "Hint" and resets both hint timers. The button is re-enabled only if coins still
	/// cover another hint.
	/// </summary>
	void DisableHintAfterSeconds ()
	{
		if (hints.hintOn) {
			hints.hintDisableTime -= Time.deltaTime;
			if (hints.hintDisableTime <= 0) {
				hints.hintOn = !hints.hintOn;
				GameObject[] hintsArray = GameObject.FindGameObjectsWithTag ("Hint");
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
	/// Waits at least one frame, then waits until layer 0 of the given animator has played its
	/// current state once (normalizedTime 1). After that it hides the active game, stops this
	/// behaviour's coroutines (including the running timer) and clears the combo and hint.
	/// </summary>
	public IEnumerator WaitForAnimation (Animator animator)
	{
		do {
			yield return null;
		} while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f);

		if (GeneralSettings.world2CurrentLevel == 6) {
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
		} else if (GeneralSettings.world2CurrentLevel == 7) {
			//timed game used in level 8
			if (GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel] == 1) {
				if (games.gameTA.activeSelf) {
					games.gameTA.SetActive (false);
				}
			}
		}
		
		// The timers check startGame only between one-second waits, so they are stopped here
		// outright; ResumeGame starts them again.
		StopAllCoroutines ();
		
		ResetCombo ();
		DisableHint ();
		
		SoundManager.Instance.BackgroundMusicStop ();
		SoundManager.Instance.BackgroundMenuMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
	}

	/// <summary>
	/// Shows the pause menu and clears startGame at once. Hiding the game and stopping the timers
	/// are delayed by WaitForAnimation until the pause menu's animation has finished.
	/// </summary>
	public void PauseGame ()
	{
		menuManager.ShowMenu (menus.pauseMenu);
		Variables.startGame = false;
		Variables.pauseOn = true;
		
		StartCoroutine(WaitForAnimation (menus.pauseMenu.GetComponent<Animator>()));
	}

	/// <summary>
	/// Reverses PauseGame: raises the flags, turns the current game back on, starts a new timer
	/// coroutine for the level, switches back to game music and shows the gameplay menu.
	/// </summary>
	public void ResumeGame ()
	{
		Variables.startGame = true;
		Variables.pauseOn = false;
		if (GeneralSettings.world2CurrentLevel == 6) {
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
		} else if (GeneralSettings.world2CurrentLevel == 7) {
			//timed game used in level 8
			if (GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel] == 1) {
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}
			}
			StartCoroutine (CountdownTimer ());
		}

		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		
		menuManager.ShowMenu (menus.gamePlayMenu);
	}
	
	/// <summary>
	/// Finds the first of the four slots whose text equals value and refills or clears that slot;
	/// if no slot matches, nothing changes.
	/// </summary>
	public void ChangeObjectInList (string key, string value)
	{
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
	/// Puts the first remaining dictionary value into the slot and plays the appear animation, or
	/// clears the slot and plays the disappear animation when the dictionary is empty. The
	/// EnableCollider call with an empty string matches no case, so its only effect is removing the
	/// first entry, which is the same one just displayed.
	/// </summary>
	void SetAndRemoveText (Text itemText, GameObject itemAnimationHolder)
	{		
		if (hiddenObjectsDictionary.Count > 0) {
			itemText.text = hiddenObjectsDictionary.First().Value;
			itemAnimationHolder.animation.Play ("ItemsAnimation");
		} else {
			itemText.text = string.Empty;
			itemAnimationHolder.animation.Play ("ItemsDisapearAnimation");
		}
		
		EnableCollider (string.Empty);
	}
	
	/// <summary>
	/// Enables the 2D colliders on both copies of the named object, for example "Key" turns on
	/// Object_5_Left and Object_5_Right, then removes the first dictionary entry whatever the name
	/// was. Nothing happens when the dictionary is empty, and a name with no case only removes the
	/// entry. GameObject.Find only returns active objects, so both copies must be active.
	/// </summary>
	public void EnableCollider (string item)
	{
		if (hiddenObjectsDictionary.Count > 0) {
			switch (item) {
				case "Pillow":
					GameObject.Find ("Object_1_Left").collider2D.enabled = true;
					GameObject.Find ("Object_1_Right").collider2D.enabled = true;
					break;
				case "Dog":
					GameObject.Find ("Object_2_Left").collider2D.enabled = true;
					GameObject.Find ("Object_2_Right").collider2D.enabled = true;
					break;
				case "Tennis Ball":
					GameObject.Find ("Object_3_Left").collider2D.enabled = true;
					GameObject.Find ("Object_3_Right").collider2D.enabled = true;
					break;
				case "Wine":
					GameObject.Find ("Object_4_Left").collider2D.enabled = true;
					GameObject.Find ("Object_4_Right").collider2D.enabled = true;
					break;
				case "Key":
					GameObject.Find ("Object_5_Left").collider2D.enabled = true;
					GameObject.Find ("Object_5_Right").collider2D.enabled = true;
					break;
				case "Red Umbrella":
					GameObject.Find ("Object_6_Left").collider2D.enabled = true;
					GameObject.Find ("Object_6_Right").collider2D.enabled = true;
					break;
				case "Speaker":
					GameObject.Find ("Object_7_Left").collider2D.enabled = true;
					GameObject.Find ("Object_7_Right").collider2D.enabled = true;
					break;
				case "Telescope":
					GameObject.Find ("Object_8_Left").collider2D.enabled = true;
					GameObject.Find ("Object_8_Right").collider2D.enabled = true;
					break;
				case "Sewing Machine":
					GameObject.Find ("Object_9_Left").collider2D.enabled = true;
					GameObject.Find ("Object_9_Right").collider2D.enabled = true;
					break;
				case "Beer":
					GameObject.Find ("Object_10_Left").collider2D.enabled = true;
					GameObject.Find ("Object_10_Right").collider2D.enabled = true;
					break;
				case "Cat":
					GameObject.Find ("Object_11_Left").collider2D.enabled = true;
					GameObject.Find ("Object_11_Right").collider2D.enabled = true;
					break;
				case "Lemon Squeezer":
					GameObject.Find ("Object_12_Left").collider2D.enabled = true;
					GameObject.Find ("Object_12_Right").collider2D.enabled = true;
					break;
				case "Cabbage":
					GameObject.Find ("Object_13_Left").collider2D.enabled = true;
					GameObject.Find ("Object_13_Right").collider2D.enabled = true;
					break;
				case "Extension Cord":
					GameObject.Find ("Object_14_Left").collider2D.enabled = true;
					GameObject.Find ("Object_14_Right").collider2D.enabled = true;
					break;
				case "Ginger":
					GameObject.Find ("Object_15_Left").collider2D.enabled = true;
					GameObject.Find ("Object_15_Right").collider2D.enabled = true;
					break;
				case "Skateboard":
					GameObject.Find ("Object_16_Left").collider2D.enabled = true;
					GameObject.Find ("Object_16_Right").collider2D.enabled = true;
					break;
				case "Snorkel":
					GameObject.Find ("Object_17_Left").collider2D.enabled = true;
					GameObject.Find ("Object_17_Right").collider2D.enabled = true;
					break;
				case "Bell":
					GameObject.Find ("Object_18_Left").collider2D.enabled = true;
					GameObject.Find ("Object_18_Right").collider2D.enabled = true;
					break;
				case "Lantern":
					GameObject.Find ("Object_19_Left").collider2D.enabled = true;
					GameObject.Find ("Object_19_Right").collider2D.enabled = true;
					break;
				case "Garbage Can":
					GameObject.Find ("Object_20_Left").collider2D.enabled = true;
					GameObject.Find ("Object_20_Right").collider2D.enabled = true;
					break;
				case "Didgeridoo":
					GameObject.Find ("Object_21_Left").collider2D.enabled = true;
					GameObject.Find ("Object_21_Right").collider2D.enabled = true;
					break;
				case "Radishes":
					GameObject.Find ("Object_22_Left").collider2D.enabled = true;
					GameObject.Find ("Object_22_Right").collider2D.enabled = true;
					break;
				case "Billiard Balls":
					GameObject.Find ("Object_23_Left").collider2D.enabled = true;
					GameObject.Find ("Object_23_Right").collider2D.enabled = true;
					break;
				case "Chinese Lute":
					GameObject.Find ("Object_24_Left").collider2D.enabled = true;
					GameObject.Find ("Object_24_Right").collider2D.enabled = true;
					break;
				case "Volleyball Ball":
					GameObject.Find ("Object_25_Left").collider2D.enabled = true;
					GameObject.Find ("Object_25_Right").collider2D.enabled = true;
					break;
				case "Clock":
					GameObject.Find ("Object_26_Left").collider2D.enabled = true;
					GameObject.Find ("Object_26_Right").collider2D.enabled = true;
					break;
				case "Toy Plane":
					GameObject.Find ("Object_27_Left").collider2D.enabled = true;
					GameObject.Find ("Object_27_Right").collider2D.enabled = true;
					break;
				case "Goggles":
					GameObject.Find ("Object_28_Left").collider2D.enabled = true;
					GameObject.Find ("Object_28_Right").collider2D.enabled = true;
					break;
				case "Radio":
					GameObject.Find ("Object_29_Left").collider2D.enabled = true;
					GameObject.Find ("Object_29_Right").collider2D.enabled = true;
					break;
				case "Turtle Toy":
					GameObject.Find ("Object_30_Left").collider2D.enabled = true;
					GameObject.Find ("Object_30_Right").collider2D.enabled = true;
					break;
				case "Bananas":
					GameObject.Find ("Object_31_Left").collider2D.enabled = true;
					GameObject.Find ("Object_31_Right").collider2D.enabled = true;
					break;
				case "Wooden Giraffe":
					GameObject.Find ("Object_32_Left").collider2D.enabled = true;
					GameObject.Find ("Object_32_Right").collider2D.enabled = true;
					break;
				case "Wooden Zebra":
					GameObject.Find ("Object_33_Left").collider2D.enabled = true;
					GameObject.Find ("Object_33_Right").collider2D.enabled = true;
					break;
				case "Duck":
					GameObject.Find ("Object_34_Left").collider2D.enabled = true;
					GameObject.Find ("Object_34_Right").collider2D.enabled = true;
					break;
				case "Orange":
					GameObject.Find ("Object_35_Left").collider2D.enabled = true;
					GameObject.Find ("Object_35_Right").collider2D.enabled = true;
					break;
				case "Toaster":
					GameObject.Find ("Object_36_Left").collider2D.enabled = true;
					GameObject.Find ("Object_36_Right").collider2D.enabled = true;
					break;
				case "Kettle":
					GameObject.Find ("Object_37_Left").collider2D.enabled = true;
					GameObject.Find ("Object_37_Right").collider2D.enabled = true;
					break;
				case "Snail Statue":
					GameObject.Find ("Object_38_Left").collider2D.enabled = true;
					GameObject.Find ("Object_38_Right").collider2D.enabled = true;
					break;
				case "Under Construction Sign":
					GameObject.Find ("Object_39_Left").collider2D.enabled = true;
					GameObject.Find ("Object_39_Right").collider2D.enabled = true;
					break;
				case "Dreamcatcher":
					GameObject.Find ("Object_40_Left").collider2D.enabled = true;
					GameObject.Find ("Object_40_Right").collider2D.enabled = true;
					break;
				case "Glasses":
					GameObject.Find ("Object_41_Left").collider2D.enabled = true;
					GameObject.Find ("Object_41_Right").collider2D.enabled = true;
					break;
				case "Heart":
					GameObject.Find ("Object_42_Left").collider2D.enabled = true;
					GameObject.Find ("Object_42_Right").collider2D.enabled = true;
					break;
				case "Air Conditioner":
					GameObject.Find ("Object_43_Left").collider2D.enabled = true;
					GameObject.Find ("Object_43_Right").collider2D.enabled = true;
					break;
				case "Calculator":
					GameObject.Find ("Object_44_Left").collider2D.enabled = true;
					GameObject.Find ("Object_44_Right").collider2D.enabled = true;
					break;
				case "Pigeon":
					GameObject.Find ("Object_45_Left").collider2D.enabled = true;
					GameObject.Find ("Object_45_Right").collider2D.enabled = true;
					break;
					
			}
		
			hiddenObjectsDictionary.Remove (hiddenObjectsDictionary.First().Key);
		}
	}
	
	/// <summary>
	/// Adds pointsPerObject times the current multiplier, using the first combo flag that is set,
	/// or 1 when none is. Example: with combo3x set and 10 points, pointsSum grows by 30. The total
	/// is copied into GeneralSettings for use outside this scene.
	/// </summary>
	public void AddScore (int pointsPerObject)
	{
		if (combos.combo2x) {
			pointsSum += 2 * pointsPerObject;
		} else if (combos.combo3x) {
			pointsSum += 3 * pointsPerObject;
		} else if (combos.combo4x) {
			pointsSum += 4 * pointsPerObject;
		} else if (combos.combo5x) {
			pointsSum += 5 * pointsPerObject;
		} else if (combos.combo6x) {
			pointsSum += 6 * pointsPerObject;
		} else {
			pointsSum += 1 * pointsPerObject;		
		}
		GeneralSettings.world2PointsSum = pointsSum;
	}

	/// <summary>
	/// Moves the combo one step per correct find and refills the bar to 1. An empty bar starts 2x;
	/// a partly drained bar moves 2x to 3x and so on up to 6x, which then stays at 6x. If the bar
	/// is still exactly full, no branch matches and the multiplier stays the same. Nothing changes
	/// before the first object is found (numberOfHiddenObjects 0), but the sound and the inactivity
	/// reset still happen.
	/// </summary>
	public void FillCombo ()
	{
		if (numberOfHiddenObjects > 0) {
			//000-2x
			if (combos.comboFull.fillAmount == 0) {
				combos.comboFull.fillAmount = 1;
				combos.combo2x = true;
			
			//2x-3x
			} else if (combos.comboFull.fillAmount < 1 && combos.combo2x == true) {
				combos.comboFull.fillAmount = 1;
				combos.combo2x = false;
				combos.combo3x = true;
			//3x-4x
			} else if (combos.comboFull.fillAmount < 1 && combos.combo3x == true) {
				combos.comboFull.fillAmount = 1;
				combos.combo2x = combos.combo3x = false;
				combos.combo4x = true;
			//4x-5x
			} else if (combos.comboFull.fillAmount < 1 && combos.combo4x == true) {
				combos.comboFull.fillAmount = 1;
				combos.combo2x = combos.combo3x = combos.combo4x = false;
				combos.combo5x = true;
			//5x-6x
			} else if (combos.comboFull.fillAmount < 1 && combos.combo5x == true) {
				combos.comboFull.fillAmount = 1;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			//6x itd
			} else if (combos.comboFull.fillAmount < 1 && combos.combo6x == true) {			
				combos.comboFull.fillAmount = 1;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			}
		}

		SoundManager.Instance.SoundCorrectPlay ();
		hints.hintInactivityTime = 10f;
	}
	
	/// <summary>
	/// Drains the combo bar by 2/6 per second, so a full bar empties in 3 s (about 0.0056 per frame
	/// at 60 fps). When it reaches 0 every multiplier flag is cleared and the next FillCombo starts
	/// over at 2x. It does nothing by itself and has to be called every frame to drain.
	/// </summary>
	public void ComboByTime ()
	{
		if (combos.combo2x == true) {
			combos.comboFull.fillAmount -= 2 * 1f / 6f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else if (combos.combo3x == true) {
			combos.combo2x = false;
			combos.comboFull.fillAmount -= 2 * 1f / 6f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else if (combos.combo4x == true) {
			combos.combo2x = combos.combo3x = false;
			combos.comboFull.fillAmount -= 2 * 1f / 6f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else if (combos.combo5x == true) {
			combos.combo2x = combos.combo3x = combos.combo4x = false;
			combos.comboFull.fillAmount -= 2 * 1f / 6f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else if (combos.combo6x == true) {
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
			combos.comboFull.fillAmount -= 2 * 1f / 6f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else {
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
		}
	}
	
	/// <summary>
	/// Records a miss: opens the 2-second wrong-answer window, counts the miss and shows a pooled
	/// miss effect where the click landed. The ray comes from the camera for the side that was
	/// clicked, and only its x and y are used, with z fixed at 20.
	/// </summary>
	public void WrongAnswer (bool onLeftCanvas)
	{
		isWrongAnswer = true;
		timerForWrongAnswers = 2f;

		if (timerForWrongAnswers >= 0) {
			numberOfWrongAnswers++;
		}

		Ray ray;
		if (onLeftCanvas)
			ray = cameraLeft.ScreenPointToRay (Input.mousePosition);
		else
			ray = cameraRight.ScreenPointToRay (Input.mousePosition);
		Vector3 rayPosition = ray.origin;
		
		GameObject missEffect = WrongAnswerObjectPooler.instance.GetPooledObject ();
		// With no pooled object free, the method returns here, so the sound, combo reset and hint
		// reset below are skipped.
		if (missEffect == null)
			return;
		
		missEffect.transform.position = new Vector3 (rayPosition.x, rayPosition.y, 20);
		missEffect.transform.rotation = transform.rotation;
		missEffect.SetActive (true);
		if (onLeftCanvas)
			missEffect.transform.SetParent (canvasLeft.transform);
		else
			missEffect.transform.SetParent (canvasRight.transform);
		// Sibling index 0 makes the effect the first child of the canvas, so later siblings draw
		// over it.
		missEffect.transform.SetSiblingIndex (0);

		SoundManager.Instance.SoundWrongPlay ();
		
		ResetCombo ();
		DisableHint ();
	}
	
	/// <summary>
	/// Clears the miss count and timer and hides every active object tagged "WrongAnswer"; it does
	/// nothing when there are no misses.
	/// </summary>
	public void ResetWrongAnswers ()
	{
		if (numberOfWrongAnswers > 0) {
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;

			GameObject[] wrongAnswersArray = GameObject.FindGameObjectsWithTag ("WrongAnswer");
			
			for (int i = 0; i < wrongAnswersArray.Length; i++) {
				wrongAnswersArray [i].SetActive (false);
			}
		}
	}

	public void NumberOfWrongAnswersReset(){
		numberOfWrongAnswers = 0;
	}
	
	/// <summary>
	/// At five or more misses the count is cleared and the penalty menu replaces the pause menu.
	/// PauseGame runs first so the flags are cleared and WaitForAnimation is started, and the pause
	/// menu is then hidden before the penalty menu is shown.
	/// </summary>
	public void PauseGameOnFiveWrongAnswers ()
	{
		if (numberOfWrongAnswers >= 5) {
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
			isWrongAnswer = false;
			
			PauseGame ();
			
			if (menus.pauseMenu.activeSelf) {
				menus.pauseMenu.SetActive (false);
			}
			menuManager.ShowMenu (menus.penaltyPauseMenu);
			
			// SendMessage runs the penalty menu script's Start method again, so its setup repeats
			// each time the penalty is applied.
			scripts.penaltyPauseMenuScript.SendMessage("Start");
		}
	}
	
	public void ResetCombo ()
	{
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		combos.comboFull.fillAmount = 0;	
	}
	
	/// <summary>
	/// Buys a hint when none is showing: takes coinsForHint, saves the new balance, plays the
	/// lost-coins animation from its start and reveals one object. With too few coins it opens the
	/// buy-coins menu instead. The combo is reset on every press, even when a hint is already on.
	/// </summary>
	public void Hint ()
	{
		if (hints.hintOn == false) {
			if (GeneralSettings.coins >= GeneralSettings.coinsForHint) {
				GeneralSettings.coins -= GeneralSettings.coinsForHint;
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				PlayerPrefs.Save ();
				// Layer -1 plays the first state found with this hash, and a normalized time of 0
				// restarts it even if it was already playing.
				hints.lostCoinsAnimator.Play (hints.lostCoinsState, -1, 0f);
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
	/// Reveals the first child under Game_Left/HiddenObjects that still has its collider enabled.
	/// The number in its name finds the Right copy, for example "Object_12_Left" splits into
	/// "Object", "12", "Left" and gives "Object_12_Right". A checker marks both copies, both
	/// colliders are turned off so the object can no longer be clicked, and it counts as found.
	/// When every collider is already off, nothing is revealed.
	/// </summary>
	void HintTheObject ()
	{
		GameObject hiddenObjects = GameObject.Find ("Game_Left/HiddenObjects");
		if (hiddenObjects != null) {
			int children = hiddenObjects.transform.childCount;
			for (int i = 0; i < children; i++) {
				if (hiddenObjects.transform.GetChild (i).collider2D.enabled == true) {
					GameObject obj = hiddenObjects.transform.GetChild (i).gameObject;
					string[] pieces = obj.name.Split ('_');
					GameObject correspondingObject = GameObject.Find ("Object_" + pieces [1] + "_Right");
					
					GameObject checkerC;
					//right canvas
					checkerC = Instantiate (checker) as GameObject;
					checkerC.transform.SetParent (canvasRight.transform, false);
					checkerC.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
					// The checker is parented to the canvas, so the object's world position is
					// converted into that canvas's local space before being used as its anchored
					// position.
					checkerC.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (correspondingObject.transform.position);
					checkerC.SetActive (true);
					checkerC.transform.SetSiblingIndex (0);

					//on right canvas
					correspondingObject.collider2D.enabled = false;
					//left canvas
					checkerC = Instantiate (checker) as GameObject;
					checkerC.transform.SetParent (canvasLeft.transform, false);
					checkerC.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
					checkerC.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (obj.transform.position);
					checkerC.SetActive (true);
					checkerC.transform.SetSiblingIndex (0);

					obj.collider2D.enabled = false;
					
					// hintOn is set true so DisableHintAfterSeconds counts down for this hint and
					// no further hint can be bought until it ends.
					hints.hintOn = true;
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
	/// Ends any hint at once: resets both hint timers, hides active "Hint" objects and makes the
	/// button pressable again even if coins are short.
	/// </summary>
	public void DisableHint ()
	{
		hints.hintOn = false;
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10f;

		GameObject[] hintsArray = GameObject.FindGameObjectsWithTag ("Hint");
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
	/// Only ever enables the button; nothing in this method disables it when coins fall below the
	/// hint price.
	/// </summary>
	void CheckCoinsForHint ()
	{
		if (GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			EnableBtnHint ();
		}
	}
	
	void EnableBtnHint ()
	{
		hints.btnHint.interactable = true;
	}
	
	void DisableBtnHint ()
	{
		hints.btnHint.interactable = false;
	}
	
	/// <summary>
	/// Opens the video-for-coins menu and pauses the way PauseGame ends up doing, but at once:
	/// flags cleared, timer coroutines stopped, the active game hidden, and the combo and hint
	/// reset.
	/// </summary>
	void BuyCoins ()
	{
		try {
			
			menuManager.ShowMenu (menus.videoForCoinsMenu);
			Variables.startGame = false;
			Variables.pauseOn = true;
			StopAllCoroutines ();
			if (GeneralSettings.world2CurrentLevel == 6) {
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
			} else if (GeneralSettings.world2CurrentLevel == 7) {
				//timed game used in level 8
				if (GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel] == 1) {
					if (games.gameTA.activeSelf) {
						games.gameTA.SetActive (false);
					}
				}
			}
			
			ResetCombo ();
			DisableHint ();
			SoundManager.Instance.BackgroundMusicStop ();
			SoundManager.Instance.BackgroundMenuMusicPlay ();
			SoundManager.Instance.SoundClickPlay ();
		} catch (UnityException ex) {
			Debug.LogError ("ex.Message: " + ex.Message);
		}
	}
	
	#region VideoForCoinsMenu
	/// <summary>
	/// Starts the ad video for coins, then resumes play the same way ResumeGame does, restarting
	/// the timer for the level without resetting its count.
	/// </summary>
	public void VideoForCoinsYes ()
	{
		BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins ();
		Variables.startGame = true;
		Variables.pauseOn = false;
		if (GeneralSettings.world2CurrentLevel == 6) {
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
		} else if (GeneralSettings.world2CurrentLevel == 7) {
			//timed game used in level 8
			if (GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel] == 1) {
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}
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
	/// Closes the buy-coins menu without an ad and resumes play in the same way as
	/// VideoForCoinsYes.
	/// </summary>
	public void VideoForCoinsNo ()
	{
		Variables.startGame = true;
		Variables.pauseOn = false;
		if (GeneralSettings.world2CurrentLevel == 6) {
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
		} else if (GeneralSettings.world2CurrentLevel == 7) {
			//timed game used in level 8
			if (GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel] == 1) {
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}
			}
			StartCoroutine (CountdownTimer ());
		}
		
		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		
		SoundManager.Instance.SoundClickPlay ();
		menuManager.ShowMenu (menus.gamePlayMenu);
	}
	#endregion
	
	/// <summary>
	/// Returns the name of the 2D collider under a screen point, or an empty string if there is
	/// none. Points left of the middle use the left camera, the rest the right one; with integer
	/// division, a width of 1920 puts x 959 on the left and x 960 on the right. A Physics2D raycast
	/// with a zero direction finds a collider that contains the start point.
	/// </summary>
	public string RaycastFunct2D (Vector3 v)
	{
		Vector2 vector;
		
		if (v.x < Screen.width / 2)
			vector = cameraLeft.ScreenToWorldPoint (v);
		else
			vector = cameraRight.ScreenToWorldPoint (v);
		
		RaycastHit2D hit = Physics2D.Raycast (vector, Vector2.zero);
		
		if (hit.collider != null) {
			return hit.transform.name;
		}
		
		return string.Empty;
	}
}
