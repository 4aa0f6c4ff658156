/*
 * Runs one hidden-object round for levels 3 and 4. Awake picks the active game from
 * GeneralSettings, resets counters and menus, and after a short delay StartGame sets the shared
 * Variables.startGame flag, which gates Update and the timer coroutines. Level 3 counts elapsed
 * time upward, while level 4 counts down from a 30-second limit. The pause, buy-coins and penalty
 * paths clear that flag and hide the game; ResumeGame and the video-for-coins answers set it
 * again, show the game and restart the matching timer. Found objects go through ChangeObjectInList
 * and EnableCollider, which refill four list slots from hiddenObjectsDictionary, while AddScore,
 * FillCombo and ComboByTime share the combo flags that set the score multiplier.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System;

public class GameControllerLevelThree : MonoBehaviour
{
	/// <summary>
	/// Scene references grouped by role and assigned in the inspector; Awake dereferences most of
	/// them straight away, so they must be set in the scene before play starts.
	/// </summary>
	public ScriptsL3 scripts;
	public ItemsL3 items;
	public CombosL3 combos;
	public GamesL3 games;
	public MenusL3 menus;
	public HintL3 hints;
	public BingoL3 bingos;
	
	public MenuManager menuManager;

	/// <summary>
	/// Elapsed whole seconds for the level 3 count-up timer; minutes and seconds hold the last
	/// split of whichever timer is running and are redrawn every frame by TimeStart.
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

	[HideInInspector]
	public int pointsSum = 0;

	[HideInInspector]
	public int numberOfHiddenObjects = 0;

	[HideInInspector]
	public Dictionary<string, string> hiddenObjectsDictionary;
	
	[HideInInspector]
	public float startGameTime = 0;

	[HideInInspector]
	public float timerForWrongAnswers = 0;
	private bool isWrongAnswer;

	[HideInInspector]
	public int numberOfWrongAnswers = 0;

	/// <summary>
	/// Seconds left on the level 4 countdown. Awake sets it to 30 and the timer only decrements it,
	/// so pausing and resuming continues from the remaining value.
	/// </summary>
	private int timeInt;

	/// <summary>
	/// Lets other scripts read or change the remaining countdown seconds; a new value is picked up
	/// at the next one-second tick.
	/// </summary>
	public int TimeInt 
	{
		get 
		{
			return timeInt;
		}
		set 
		{
			timeInt = value;
		}
	}

	/// <summary>
	/// Each screen half has its own camera and canvas; clicks, explosions and hint markers are
	/// mapped through the pair for the half they belong to.
	/// </summary>
	public Camera cameraLeft;
	public Camera cameraRight;
	
	public GameObject canvasLeft;
	public GameObject canvasRight;
	
	/// <summary>
	/// Template that is cloned twice per hint, once for each canvas, to mark the hinted object.
	/// </summary>
	public GameObject checker;

	/// <summary>
	/// Total objects in the active game, set per game number in Awake and shown as the denominator
	/// of the score text.
	/// </summary>
	public int numberOfObjects;

	/// <summary>
	/// Index-aligned with thaiFonts: the font at index i on one side is swapped for index i on the
	/// other, so both arrays need at least six entries.
	/// </summary>
	public Font[] normalFonts;
	public Font[] thaiFonts;

	/// <summary>
	/// Records which font set is applied, so ChangeFontForThai swaps only when the saved language
	/// and the current set disagree.
	/// </summary>
	public bool usingThaiFont;

	public GameObject[] hiddenObjectsInThisGame;

	private void Awake() //inicialization
	{
		// Stores the current level in PlayerPrefs; Save writes it out at once instead of waiting
		// for the application to quit.
		PlayerPrefs.SetInt("level", GeneralSettings.currentLevel);
		PlayerPrefs.Save();
		
		print("game in level " + GeneralSettings.currentLevel + ": " + GeneralSettings.gameNumberInLevel[GeneralSettings.currentLevel]);

		// Runs before the rest of the setup, so every Text in loaded scenes already uses the font
		// set for the saved language.
		ChangeFontForThai();

		startGameTime = 1.25f;

		numberOfHiddenObjects = pointsSum = 0;

		// Clears the four list slots; ChangeObjectInList later matches found objects against these
		// texts.
		items.item4text.text = items.item3text.text = items.item2text.text = items.item1text.text = string.Empty;

		numberOfWrongAnswers = 0;

		// Animator state names are stored as integer hashes for Animator calls that take state
		// ids, as Hint does with lostCoinsState.
		bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");

		timeInt = 30;
	
		// A shown hint lasts 1.5 seconds, and the hint button pulses after 10 seconds without a
		// hint; these same two values are restored each time a hint ends.
		hints.hintDisableTime = 1.5f; 
		hints.hintInactivityTime = 10f;

		hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
		hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");

		// The five menus are recorded in the manager's disabledObjects array and then each is
		// hidden, so no menu is visible until StartGame shows the gameplay menu.
		menuManager.disabledObjects = new GameObject[5];
		
		menuManager.disabledObjects[0] = menus.pauseMenu;
		menuManager.disabledObjects[1] = menus.highScoreMenu;
		menuManager.disabledObjects[2] = menus.penaltyPauseMenu;
		menuManager.disabledObjects[3] = menus.gamePlayMenu;
		menuManager.disabledObjects[4] = menus.videoForCoinsMenu;
		
		menuManager.DisableObject(menus.pauseMenu);
		menuManager.DisableObject(menus.highScoreMenu);
		menuManager.DisableObject(menus.penaltyPauseMenu);
		menuManager.DisableObject(menus.gamePlayMenu);
		menuManager.DisableObject(menus.videoForCoinsMenu);

		// Only the game root matching the level and game number is activated, and numberOfObjects
		// is set to its object count. A game number with no case activates nothing and leaves
		// numberOfObjects at its inspector value.
		if (GeneralSettings.currentLevel == 3)
		{
			switch (GeneralSettings.gameNumberInLevel[3])
			{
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
		}	
		else if (GeneralSettings.currentLevel == 4)
		{
			switch (GeneralSettings.gameNumberInLevel[4])
			{
				case 1:
					games.gameTA.SetActive(true);
					numberOfObjects = 7;
					break;
			}
		}

		// Invoke finds StartGame by its name string, so renaming the method stops the round from
		// starting.
		Invoke("StartGame", startGameTime);

		// Enables the hint button when the player can afford a hint; this check never disables the
		// button.
		CheckCoinsForHint();
		
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
	}

	/// <summary>
	/// Swaps every Text between the two font sets according to the saved language. Each direction
	/// runs only when usingThaiFont disagrees with the language, and the flag is flipped first, so
	/// repeated calls do not swap twice.
	/// </summary>
	public void ChangeFontForThai()
	{
	 	// Switching to Thai maps each normal font to the Thai font at the same index, uses
	 	// thaiFonts[4] for any other font, and passes the text through ThaiFontAdjuster.
	 	if (PlayerPrefs.GetString("choosenLanguage") == "_th" && usingThaiFont == false)
		{
			usingThaiFont = true;
			
			// Resources.FindObjectsOfTypeAll also returns inactive objects, so hidden menus are
			// converted as well.
			Text[] texts = Resources.FindObjectsOfTypeAll<Text>();
			for (int i = 0; i < texts.Length; i++)
			{
				if (texts[i].font == normalFonts[0])
				{
					texts[i].font = thaiFonts[0];
				}
				else if (texts[i].font == normalFonts[1])
				{
					texts[i].font = thaiFonts[1];
				}
				else if (texts[i].font == normalFonts[2])
				{
					texts[i].font = thaiFonts[2];
				}
				else if (texts[i].font == normalFonts[3])
				{
					texts[i].font = thaiFonts[3];
				}
				else if (texts[i].font == normalFonts[4])
				{
					texts[i].font = thaiFonts[4];
				} 
				else if (texts[i].font == normalFonts[5])
				{
					texts[i].font = thaiFonts[5];
				} 
				else 
				{
					texts[i].font = thaiFonts[4];
				} 

				texts[i].text = ThaiFontAdjuster.Adjust(texts[i].text);
			}
		}

		// Switching back applies the same mapping in reverse, with normalFonts[4] as the fallback;
		// on this path only fonts change and the texts are left as they are.
		if (PlayerPrefs.GetString("choosenLanguage") != "_th" && usingThaiFont == true)
		{	
			usingThaiFont = false;

			Text[] texts = Resources.FindObjectsOfTypeAll<Text>();

			for (int i = 0; i < texts.Length; i++)
			{
				if (texts[i].font == thaiFonts[0])
				{
					texts[i].font = normalFonts[0];
				}
				else if (texts[i].font == thaiFonts[1])
				{
					texts[i].font = normalFonts[1];
				}
				else if (texts[i].font == thaiFonts[2])
				{
					texts[i].font = normalFonts[2];
				}
				else if (texts[i].font == thaiFonts[3])
				{
					texts[i].font = normalFonts[3];
				}
				else if (texts[i].font == thaiFonts[4])
				{
					texts[i].font = normalFonts[4];
				} 
				else if (texts[i].font == thaiFonts[5])
				{
					texts[i].font = normalFonts[5];
				} 
				else 
				{
					texts[i].font = normalFonts[4];
				} 
			}
		}
	}
	
	/// <summary>
	/// Called through Invoke from Awake. It shows the gameplay menu, sets the shared startGame
	/// flag, clears the combo and zeroes the clock fields, then starts the timer for the level.
	/// </summary>
	private void StartGame()
	{
		menuManager.ShowMenu(menus.gamePlayMenu);

		Variables.startGame = true;

		combos.comboFull.fillAmount = 0;
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		
		playTime = 0;
		seconds = 0;
		minutes = 0;

		if (GeneralSettings.currentLevel == 3)
		{
			StartCoroutine(Playtimer());
		}
		else if (GeneralSettings.currentLevel == 4)
		{
			// Draws the starting limit as 00:30 before the countdown's first tick.
			timeText.text = String.Format("{0:00}:{1:00}", minutes, 30);
			StartCoroutine(CountdownTimer());
		}
	}

	/// <summary>
	/// Counts elapsed seconds while startGame is true. The flag is checked only after each
	/// one-second wait, so one tick can still land after a pause; ResumeGame starts a fresh loop
	/// that continues from the kept playTime.
	/// </summary>
	IEnumerator Playtimer()
	{
		while (Variables.startGame)
		{	
			yield return new WaitForSeconds(1f);

			// For example, playTime 75 gives seconds 15 and minutes 1, drawn as 01:15.
			playTime += 1;

			seconds = playTime % 60;//divide seconds with 60 and get the rest
			minutes = (playTime / 60) % 60;//divide seconds with 60 so we can get minutes, then divide minutes with 60 and get the rest
			timeText.text = String.Format("{0:00}:{1:00}", minutes, seconds); 
		}
	}

	/// <summary>
	/// Counts timeInt down once per second while startGame is true and plays the clock sound on the
	/// last five ticks.
	/// </summary>
	IEnumerator CountdownTimer()
	{
		Debug.Log("countdown timer started");

		while (Variables.startGame)
		{	
			yield return new WaitForSeconds(1f);
			
			if (timeInt > 0)
			{
				// The clock plays when timeInt is 1 to 5 before the decrement, which covers the
				// ticks that show 00:04 down to 00:00.
				if (timeInt <= 5 && timeInt > 0)
				{
					SoundManager.Instance.ClockPlay();
				}

				timeInt -= 1;

				seconds = timeInt % 60;//divide seconds with 60 and get the rest
				minutes = (timeInt / 60) % 60;//divide seconds with 60 so we can get minutes, then divide minutes with 60 and get the rest

				timeText.text = String.Format("{0:00}:{1:00}", minutes, seconds); 
			}
			else 
			{
				// Once timeInt reaches zero, the loop keeps waking each second and repeats the
				// clock stop and end sound on each pass. This continues until startGame turns
				// false or the coroutine is stopped.
				timeText.text = String.Format("{0:00}:{1:00}", minutes, timeInt);

				SoundManager.Instance.ClockPlayStop();
				SoundManager.Instance.ClockEndPlay();
			}
		}
	}

	/// <summary>
	/// Per-frame work runs only while startGame is true, so pausing also freezes the hint timers
	/// and the wrong-answer window.
	/// </summary>
	private void Update()
	{
		if (Variables.startGame)
		{
			TimeStart();
			
			HintBtnInactivity();
			DisableHintAfterSeconds();

			if(isWrongAnswer)
			{
				timerForWrongAnswers -= Time.deltaTime;
			}
			// This runs every frame, so whenever the window is closed the miss counter is held at
			// zero.
			if(timerForWrongAnswers <= 0)
			{
				timerForWrongAnswers = 0;
				numberOfWrongAnswers = 0;
				isWrongAnswer = false;
			}
		}
	}
	
	/// <summary>
	/// Escape pauses the game during play and quits the application otherwise.
	/// </summary>
	private void QuitGame()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{	
			if (Variables.startGame)
			{
				PauseGame();
			}
			else
			{
				Application.Quit();
			}
		}
	}
	
	/// <summary>
	/// Redraws the timer label from the last stored minutes and seconds on every frame.
	/// </summary>
	private void TimeStart()
	{
		string time = String.Format("{0:00}:{1:00}", minutes, seconds);
		
		timeText.text = time;
	}

	/// <summary>
	/// While a hint is affordable and not showing, this counts hintInactivityTime down. Once it
	/// drops below zero, the hint button animation and sound play and the counter restarts at 10,
	/// so the button pulses about every 10 seconds. While a hint is showing or coins are short, the
	/// counter is held at 10.
	/// </summary>
	private void HintBtnInactivity()
	{
		if (hints.hintInactivityTime >= 0 && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			hints.hintInactivityTime -= Time.deltaTime;
		}
		else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint) 
		{
			hints.buttonHintAnimHolder.animation.Play();

			SoundManager.Instance.SoundHintInactivity();
			
			hints.hintInactivityTime = 10;
		}
		else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint) 
		{
			hints.hintInactivityTime = 10;
		}
	}

	/// <summary>
	/// Ends a shown hint after hintDisableTime. It clears hintOn, deactivates every active object
	/// tagged Hint, restores both timers and re-enables the hint button if coins allow.
	/// </summary>
	private void DisableHintAfterSeconds()
	{
		if (hints.hintOn)
		{
			hints.hintDisableTime -= Time.deltaTime;
			
			if (hints.hintDisableTime <= 0)
			{
				hints.hintOn = !hints.hintOn;
				
				GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
				for (int i = 0; i < hintsArray.Length; i++)
				{
					hintsArray[i].SetActive(false);
				}
				
				hints.hintInactivityTime = 10;
				hints.hintDisableTime = 1.5f;
				
				CheckCoinsForHint();
			}
		}
	}

	/// <summary>
	/// Started by PauseGame with the pause menu's Animator. The do-while yields at least one frame
	/// before reading layer 0, then waits until normalizedTime reaches 1, meaning the current state
	/// has played through once. Only then is the active game hidden, every coroutine on this
	/// component stopped, and the combo, hint and music reset.
	/// </summary>
	public IEnumerator WaitForAnimation(Animator animator)
	{
		do
		{
			yield return null;
		} 
		while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1);

		if (GeneralSettings.currentLevel == 3)
		{
			switch (GeneralSettings.gameNumberInLevel[3])
			{
				case 1:
					if (games.game1.activeSelf)
					{
						games.game1.SetActive(false);
					}
					break;
				case 2:
					if (games.game2.activeSelf)
					{
						games.game2.SetActive(false);
					}
					break;
				case 3:
					if (games.game3.activeSelf)
					{
						games.game3.SetActive(false);
					}
					break;
				case 4:
					if (games.game4.activeSelf)
					{
						games.game4.SetActive(false);
					}
					break;
				case 5:
					if (games.game5.activeSelf)
					{
						games.game5.SetActive(false);
					}
					break;
				case 6:
					if (games.game6.activeSelf)
					{
						games.game6.SetActive(false);
					}
					break;
			}
		}
		else if (GeneralSettings.currentLevel == 4)
		{
			switch (GeneralSettings.gameNumberInLevel[4])
			{
				case 1:
					if (games.gameTA.activeSelf)
					{
						games.gameTA.SetActive(false);
					}
					break;
				case 2:
					
					break;
			}
		}
		
		// This also stops the timer coroutine started by StartGame or by a resume; ResumeGame
		// starts a new one.
		StopAllCoroutines();

		ResetCombo();
		DisableHint();

		SoundManager.Instance.BackgroundMusicStop();
		SoundManager.Instance.BackgroundMenuMusicPlay();
		
		SoundManager.Instance.SoundClickPlay();
	}
	
	/// <summary>
	/// startGame is cleared at once, so Update and the timer loop stop. The game itself stays
	/// visible until the pause menu animation completes in WaitForAnimation.
	/// </summary>
	public void PauseGame()
	{
		menuManager.ShowMenu(menus.pauseMenu);
		
		Variables.startGame = false;
		Variables.pauseOn = true;
		
		StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
	}
	
	/// <summary>
	/// Reverses PauseGame: it sets the flags, reactivates the game root for the current level and
	/// game number, and starts a new timer coroutine. playTime and timeInt are not reset, so the
	/// clock continues from where it stopped.
	/// </summary>
	public void ResumeGame()
	{	
		Variables.startGame = true;
		Variables.pauseOn = false;
		
		if (GeneralSettings.currentLevel == 3)
		{
			switch (GeneralSettings.gameNumberInLevel[3])
			{
				case 1:
					games.game1.SetActive(true);
					break;
				case 2:
					games.game2.SetActive(true);
					break;
				case 3:
					games.game3.SetActive(true);
					break;
				case 4:
					games.game4.SetActive(true);
					break;
				case 5:
					games.game5.SetActive(true);
					break;
				case 6:
					games.game6.SetActive(true);
					break;
			}

			StartCoroutine(Playtimer());
		}
		else if (GeneralSettings.currentLevel == 4)
		{
			switch (GeneralSettings.gameNumberInLevel[4])
			{
				case 1:
					if (!games.gameTA.activeSelf)
					{
						games.gameTA.SetActive(true);
					}
					break;
				case 2:
					
					break;
			}

			StartCoroutine(CountdownTimer());
		}

		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		
		SoundManager.Instance.SoundClickPlay();
		
		menuManager.ShowMenu(menus.gamePlayMenu);
	}

	/// <summary>
	/// Finds the first of the four slots whose text equals value and refills it. Only value is
	/// compared; if no slot matches, nothing changes and no dictionary entry is consumed.
	/// </summary>
	public void ChangeObjectInList(string key, string value)
	{
		if (items.item1text.text.Equals(value) == true)
		{
			SetAndRemoveText(items.item1text, items.item1AnimHolder);
		}
		else if (items.item2text.text.Equals(value) == true)
		{
			SetAndRemoveText(items.item2text, items.item2AnimHolder);
		}
		else if (items.item3text.text.Equals(value) == true)
		{
			SetAndRemoveText(items.item3text, items.item3AnimHolder);
		}
		else if (items.item4text.text.Equals(value) == true)
		{
			SetAndRemoveText(items.item4text, items.item4AnimHolder);
		}
	}
	
	/// <summary>
	/// Shows the next waiting name with the item animation, or empties the slot with the disappear
	/// animation when none are left. The EnableCollider call with an empty string matches no case,
	/// so its only effect is to remove the first dictionary entry, the one just shown. For example,
	/// with entries A and B the slot gets A's value and A is removed, leaving B for the next find.
	/// </summary>
	private void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder)
	{
		if (hiddenObjectsDictionary.Count > 0)
		{
			itemText.text = hiddenObjectsDictionary.First().Value;
			
			itemAnimationHolder.animation.Play("ItemsAnimation");
		}
		else
		{	
			itemText.text = string.Empty;
			
			itemAnimationHolder.animation.Play("ItemsDisapearAnimation");
		}
		
		EnableCollider(string.Empty);
	}

	/// <summary>
	/// For a known item name, enables the 2D colliders on both Object_N_Left and Object_N_Right,
	/// found by name among active objects. Whatever the name, it then removes the first dictionary
	/// entry. Nothing happens when the dictionary is empty.
	/// </summary>
	public void EnableCollider(string item)
	{
		if (hiddenObjectsDictionary.Count > 0)
		{
			switch (item)
			{
				// Each item name maps to a fixed object index; a name that differs in any
				// character falls through without enabling anything.
				case "Window Blind":
					GameObject.Find("Object_1_Left").collider2D.enabled = true;
					GameObject.Find("Object_1_Right").collider2D.enabled = true;
					break;
				case "Binoculars":
					GameObject.Find("Object_2_Left").collider2D.enabled = true;
					GameObject.Find("Object_2_Right").collider2D.enabled = true;
					break;
				case "Washing Machine":
					GameObject.Find("Object_3_Left").collider2D.enabled = true;
					GameObject.Find("Object_3_Right").collider2D.enabled = true;
					break;
				case "Pumpkin":
					GameObject.Find("Object_4_Left").collider2D.enabled = true;
					GameObject.Find("Object_4_Right").collider2D.enabled = true;
					break;
				case "Beer Keg":
					GameObject.Find("Object_5_Left").collider2D.enabled = true;
					GameObject.Find("Object_5_Right").collider2D.enabled = true;
					break;
				case "Amplifier":
					GameObject.Find("Object_6_Left").collider2D.enabled = true;
					GameObject.Find("Object_6_Right").collider2D.enabled = true;
					break;
				case "Stool":
					GameObject.Find("Object_7_Left").collider2D.enabled = true;
					GameObject.Find("Object_7_Right").collider2D.enabled = true;
					break;
				case "Wooden Giraffe":
					GameObject.Find("Object_8_Left").collider2D.enabled = true;
					GameObject.Find("Object_8_Right").collider2D.enabled = true;
					break;
				case "Guitar":
					GameObject.Find("Object_9_Left").collider2D.enabled = true;
					GameObject.Find("Object_9_Right").collider2D.enabled = true;
					break;
				case "Surfboard":
					GameObject.Find("Object_10_Left").collider2D.enabled = true;
					GameObject.Find("Object_10_Right").collider2D.enabled = true;
					break;
				case "Present":
					GameObject.Find("Object_11_Left").collider2D.enabled = true;
					GameObject.Find("Object_11_Right").collider2D.enabled = true;
					break;
				case "Trumpet":
					GameObject.Find("Object_12_Left").collider2D.enabled = true;
					GameObject.Find("Object_12_Right").collider2D.enabled = true;
					break;
				case "Hydrant":
					GameObject.Find("Object_13_Left").collider2D.enabled = true;
					GameObject.Find("Object_13_Right").collider2D.enabled = true;
					break;
				case "Security Camera":
					GameObject.Find("Object_14_Left").collider2D.enabled = true;
					GameObject.Find("Object_14_Right").collider2D.enabled = true;
					break;
				case "Tire Swing":
					GameObject.Find("Object_15_Left").collider2D.enabled = true;
					GameObject.Find("Object_15_Right").collider2D.enabled = true;
					break;
				case "Radio":
					GameObject.Find("Object_16_Left").collider2D.enabled = true;
					GameObject.Find("Object_16_Right").collider2D.enabled = true;
					break;
				case "Wooden Plane":
					GameObject.Find("Object_17_Left").collider2D.enabled = true;
					GameObject.Find("Object_17_Right").collider2D.enabled = true;
					break;
				case "Hanger":
					GameObject.Find("Object_18_Left").collider2D.enabled = true;
					GameObject.Find("Object_18_Right").collider2D.enabled = true;
					break;
				case "Speed Limit Sign":
					GameObject.Find("Object_19_Left").collider2D.enabled = true;
					GameObject.Find("Object_19_Right").collider2D.enabled = true;
					break;
				case "Satellite Dish":
					GameObject.Find("Object_20_Left").collider2D.enabled = true;
					GameObject.Find("Object_20_Right").collider2D.enabled = true;
					break;
				case "Number 3":
					GameObject.Find("Object_21_Left").collider2D.enabled = true;
					GameObject.Find("Object_21_Right").collider2D.enabled = true;
					break;
				case "Blue Flower":
					GameObject.Find("Object_22_Left").collider2D.enabled = true;
					GameObject.Find("Object_22_Right").collider2D.enabled = true;
					break;
				case "Boomerang":
					GameObject.Find("Object_23_Left").collider2D.enabled = true;
					GameObject.Find("Object_23_Right").collider2D.enabled = true;
					break;
				case "Speaker":
					GameObject.Find("Object_24_Left").collider2D.enabled = true;
					GameObject.Find("Object_24_Right").collider2D.enabled = true;
					break;
				case "Disco Ball":
					GameObject.Find("Object_25_Left").collider2D.enabled = true;
					GameObject.Find("Object_25_Right").collider2D.enabled = true;
					break;
				case "Spotlight":
					GameObject.Find("Object_26_Left").collider2D.enabled = true;
					GameObject.Find("Object_26_Right").collider2D.enabled = true;
					break;
				case "Globe":
					GameObject.Find("Object_27_Left").collider2D.enabled = true;
					GameObject.Find("Object_27_Right").collider2D.enabled = true;
					break;
				case "Bird Cage":
					GameObject.Find("Object_28_Left").collider2D.enabled = true;
					GameObject.Find("Object_28_Right").collider2D.enabled = true;
					break;
				case "Fan":
					GameObject.Find("Object_29_Left").collider2D.enabled = true;
					GameObject.Find("Object_29_Right").collider2D.enabled = true;
					break;
				case "Red Car":
					GameObject.Find("Object_30_Left").collider2D.enabled = true;
					GameObject.Find("Object_30_Right").collider2D.enabled = true;
					break;
				case "Stop Sign":
					GameObject.Find("Object_31_Left").collider2D.enabled = true;
					GameObject.Find("Object_31_Right").collider2D.enabled = true;
					break;
				case "Pig Pin":
					GameObject.Find("Object_32_Left").collider2D.enabled = true;
					GameObject.Find("Object_32_Right").collider2D.enabled = true;
					break;
				case "Carneval Mask":
					GameObject.Find("Object_33_Left").collider2D.enabled = true;
					GameObject.Find("Object_33_Right").collider2D.enabled = true;
					break;
				case "Volleyball Ball":
					GameObject.Find("Object_34_Left").collider2D.enabled = true;
					GameObject.Find("Object_34_Right").collider2D.enabled = true;
					break;
				case "Frog Pin":
					GameObject.Find("Object_35_Left").collider2D.enabled = true;
					GameObject.Find("Object_35_Right").collider2D.enabled = true;
					break;
				case "Red Vase":
					GameObject.Find("Object_36_Left").collider2D.enabled = true;
					GameObject.Find("Object_36_Right").collider2D.enabled = true;
					break;
				case "Garbage Can":
					GameObject.Find("Object_37_Left").collider2D.enabled = true;
					GameObject.Find("Object_37_Right").collider2D.enabled = true;
					break;
				case "Lizard":
					GameObject.Find("Object_38_Left").collider2D.enabled = true;
					GameObject.Find("Object_38_Right").collider2D.enabled = true;
					break;
				case "Air Conditioner":
					GameObject.Find("Object_39_Left").collider2D.enabled = true;
					GameObject.Find("Object_39_Right").collider2D.enabled = true;
					break;
				case "Ship's Wheel":
					GameObject.Find("Object_40_Left").collider2D.enabled = true;
					GameObject.Find("Object_40_Right").collider2D.enabled = true;
					break;
				case "Megaphone":
					GameObject.Find("Object_41_Left").collider2D.enabled = true;
					GameObject.Find("Object_41_Right").collider2D.enabled = true;
					break;
				case "Bear Pin":
					GameObject.Find("Object_42_Left").collider2D.enabled = true;
					GameObject.Find("Object_42_Right").collider2D.enabled = true;
					break;
				case "Bird Pin":
					GameObject.Find("Object_43_Left").collider2D.enabled = true;
					GameObject.Find("Object_43_Right").collider2D.enabled = true;
					break;
				case "Plush Bunny":
					GameObject.Find("Object_44_Left").collider2D.enabled = true;
					GameObject.Find("Object_44_Right").collider2D.enabled = true;
					break;
			}

			// First() reads the dictionary's enumeration order, the same order SetAndRemoveText
			// reads from, so the entry removed is the one just shown.
			hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
		}
	}

	/// <summary>
	/// The first combo flag that is set picks the multiplier, from 2 to 6, otherwise 1. For
	/// example, with combo3x and 10 points per object the sum grows by 30. The total is mirrored to
	/// GeneralSettings.pointsSum.
	/// </summary>
	public void AddScore(int pointsPerObject)
	{
		if (combos.combo2x)
		{
			pointsSum += 2*pointsPerObject;			
		}
		else if (combos.combo3x)
		{
			pointsSum += 3*pointsPerObject;
		}		
		else if (combos.combo4x)
		{
			pointsSum += 4*pointsPerObject;
		}		
		else if (combos.combo5x)
		{
			pointsSum += 5*pointsPerObject;
		}
		else if (combos.combo6x)
		{
			pointsSum += 6*pointsPerObject;
		}	
		else
		{
			pointsSum += 1*pointsPerObject;
		}

		GeneralSettings.pointsSum = pointsSum;
	}

	/// <summary>
	/// Advances the combo one step per call. An empty bar starts 2x; a bar that has partly drained
	/// while a multiplier is active is refilled and raised by one, up to 6x, where later finds only
	/// refill it. A bar that is still exactly full matches no branch, so nothing changes until it
	/// has drained a little. Nothing changes before the first object is found, but the correct
	/// sound always plays.
	/// </summary>
	public void FillCombo()
	{
		if (numberOfHiddenObjects > 0)
		{	
			if (combos.comboFull.fillAmount == 0)
			{		
				combos.comboFull.fillAmount = 1;
				
				combos.combo2x = true;
			}
			else if (combos.comboFull.fillAmount < 1 && combos.combo2x == true)
			{			
				combos.comboFull.fillAmount = 1;
				
				combos.combo2x = false;
				
				combos.combo3x = true;
			}
			else if (combos.comboFull.fillAmount < 1 && combos.combo3x == true)
			{			
				combos.comboFull.fillAmount = 1;
				
				combos.combo2x = false;
				
				combos.combo3x = false;
				
				combos.combo4x = true;
			}
			else if (combos.comboFull.fillAmount < 1 && combos.combo4x == true)
			{			
				combos.comboFull.fillAmount = 1;

				combos.combo2x = false;
				
				combos.combo3x = false;
				
				combos.combo4x = false;
				
				combos.combo5x = true;
			}
			else if (combos.comboFull.fillAmount < 1 && combos.combo5x == true)
			{			
				combos.comboFull.fillAmount = 1;

				combos.combo2x = false;

				combos.combo3x = false;

				combos.combo4x = false;

				combos.combo5x = false;

				combos.combo6x = true;
			}
			else if (combos.comboFull.fillAmount < 1 && combos.combo6x == true)
			{			
				combos.comboFull.fillAmount = 1;
				
				combos.combo2x = false;

				combos.combo3x = false;

				combos.combo4x = false;

				combos.combo5x = false;

				combos.combo6x = true;
			}
		}
		
		SoundManager.Instance.SoundCorrectPlay();
	}
	
	/// <summary>
	/// Drains the bar by a third per second of Time.deltaTime, so a full bar empties in 3 seconds,
	/// and the rate holds only if this is called every frame. Image.fillAmount is clamped to 0..1,
	/// so the bar stops at zero. At zero all multipliers clear and the next find restarts at 2x.
	/// Each branch also clears the lower flags, so only the active multiplier stays set.
	/// </summary>
	public void ComboByTime()
	{
		if (combos.combo2x)
		{
			combos.comboFull.fillAmount -= 1f/3 * Time.deltaTime;

			if(combos.comboFull.fillAmount <= 0)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}			
		else if (combos.combo3x)
		{
			combos.combo2x = false;
			
			combos.comboFull.fillAmount -= 1f/3 * Time.deltaTime;
			
			if(combos.comboFull.fillAmount <= 0)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}			
		else if (combos.combo4x)
		{
			combos.combo2x = combos.combo3x = false;
			
			combos.comboFull.fillAmount -= 1f/3 * Time.deltaTime;
			
			if(combos.comboFull.fillAmount <= 0)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else if (combos.combo5x)
		{
			combos.combo2x = combos.combo3x = combos.combo4x = false;
			
			combos.comboFull.fillAmount -= 1f/3 * Time.deltaTime;
			
			if(combos.comboFull.fillAmount <= 0)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}	
		else if (combos.combo6x)
		{
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
			
			combos.comboFull.fillAmount -= 1f/3 * Time.deltaTime;
			
			if(combos.comboFull.fillAmount <= 0)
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
	/// Records a miss, opens a 2-second window, and shows a pooled explosion where the player
	/// clicked on the given side.
	/// </summary>
	public void WrongAnswer(bool onLeftCanvas)
	{		
		isWrongAnswer = true;
		
		timerForWrongAnswers = 2.0f;
		
		if(timerForWrongAnswers >= 0)
		{
			numberOfWrongAnswers++;
		}

		// The click is converted through the camera for the clicked side; ray.origin is the world
		// point under the cursor, and the explosion is placed there at z 20.
		Ray ray;
		if (onLeftCanvas == true)
		{
			ray = cameraLeft.ScreenPointToRay(Input.mousePosition);
		}
		else 
		{
			ray = cameraRight.ScreenPointToRay(Input.mousePosition);
		}
		
		Vector3 origin = ray.origin;

		GameObject wrongAnswerExplosionObject = WrongAnswerObjectPooler.instance.GetPooledObject();
		
		// When the pool returns no object, the method returns here, so the sound and the combo and
		// hint resets below are skipped.
		if (wrongAnswerExplosionObject == null) return;
		
		wrongAnswerExplosionObject.transform.position = new Vector3(origin.x, origin.y, 20);
		wrongAnswerExplosionObject.transform.rotation = transform.rotation;
		wrongAnswerExplosionObject.SetActive(true);
		if (onLeftCanvas == true)
		{
			wrongAnswerExplosionObject.transform.SetParent(canvasLeft.transform);
		}
		else
		{
			wrongAnswerExplosionObject.transform.SetParent(canvasRight.transform);
		}
		// Sibling index 0 draws the explosion behind the canvas's other children.
		wrongAnswerExplosionObject.transform.SetSiblingIndex(0);
		
		SoundManager.Instance.SoundWrongPlay();
		
		// A miss ends any combo and any shown hint.
		ResetCombo();
		DisableHint();
	}
	
	/// <summary>
	/// Clears the miss counter and its window and deactivates every active object tagged
	/// WrongAnswer. It does nothing when no miss is counted.
	/// </summary>
	public void ResetWrongAnswers()
	{
		if (numberOfWrongAnswers > 0)
		{
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
			isWrongAnswer = false;
			
			GameObject[] wrongArray = GameObject.FindGameObjectsWithTag("WrongAnswer");
			
			if (wrongArray != null)
			{
				for (int i = 0; i < wrongArray.Length; i++)
				{
					wrongArray[i].SetActive(false);
				}
			}
			else
			{
				Debug.LogWarning("wrongArray is null: " + wrongArray);
			}
		}
	}
	
	/// <summary>
	/// At five or more counted misses, clears the counter and pauses, then swaps the pause menu for
	/// the penalty menu. PauseGame has already started WaitForAnimation on the pause menu's
	/// Animator. SendMessage("Start") runs the penalty script's Start again each time the penalty
	/// is shown.
	/// </summary>
	public void PauseGameOnFiveWrongAnswers()
	{
		if (numberOfWrongAnswers >= 5)
		{	
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
			isWrongAnswer = false;
			
			PauseGame();

			if (menus.pauseMenu.activeSelf == true)
			{
				menus.pauseMenu.SetActive(false);
			}
			
			menuManager.ShowMenu(menus.penaltyPauseMenu);

			scripts.penaltyPauseMenuScript.SendMessage("Start");
		}
	}

	public void ResetCombo()
	{
		//reset combos
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		
		//combo filterbar reset
		combos.comboFull.fillAmount = 0;
	}

	/// <summary>
	/// Hint button handler. A hint is bought only when none is showing and coins suffice; with too
	/// few coins the buy-coins menu opens instead. The combo is reset on every press, even when a
	/// hint is already showing.
	/// </summary>
	public void Hint()
	{			
		//check if hint is already working
		if (hints.hintOn == false)
		{			
			//check if you have enough coins
			if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
			{				
				//calculate coins
				GeneralSettings.coins -= GeneralSettings.coinsForHint;
				
				//save coins
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.Save();

				//play losing coins animation
				hints.lostCoinsAnimator.Play(hints.lostCoinsState, -1, 0f);

				//invoke the object that you're supposed to find
				HintTheObject();				
			}
			else
			{
				Debug.LogWarning("coins<: ");

				//you don't have enough coins. Buy coins?
				BuyCoins();
			}
		}
		
		ResetCombo();
		
		SoundManager.Instance.SoundClickPlay();
	}

	private void HintTheObject()
	{
		// Marks the first child of Game_Left/HiddenObjects whose collider is still enabled,
		// meaning it has not been found yet, on both canvases; the loop stops after that one
		// object.
		GameObject hiddenObjects = GameObject.Find("Game_Left/HiddenObjects");
		
		if (hiddenObjects != null)
		{			
			int childCount = hiddenObjects.transform.childCount;
			
			for (int i = 0; i < childCount; i++) //searching for one of the hidden objects
			{
				if (hiddenObjects.transform.GetChild(i).collider2D.enabled == true) //if we find it (Collider = Enabled == True)
				{
					GameObject go;

					GameObject objLeft = hiddenObjects.transform.GetChild(i).gameObject;
					// The pair index comes from the left object's name, so children must be named
					// Object_N_Left. For example, Object_12_Left splits into Object, 12 and Left,
					// which gives Object_12_Right.
					var nameString = objLeft.name.Split('_');
					GameObject objRight = GameObject.Find("Object_" + nameString[1] + "_Right");

					//for right canvas
					go = Instantiate(checker) as GameObject;
					// SetParent with false keeps the clone's local values, so the scale and
					// anchored position set next are relative to the canvas.
					go.transform.SetParent(canvasRight.transform, false);
					go.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
					// The right object's world position is converted into the canvas's local space
					// and used as the marker's anchored position.
					go.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(objRight.transform.position);
					go.SetActive(true);
					go.transform.SetSiblingIndex(0);
					
					// Disabling both colliders stops the hinted pair from being clicked as a find.
					objRight.collider2D.enabled = false;
					
					//for left canvas
					go = Instantiate(checker) as GameObject;
					go.transform.SetParent(canvasLeft.transform, false);
					go.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
					go.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(objLeft.transform.position);
					go.SetActive(true);
					go.transform.SetSiblingIndex(0);

					objLeft.collider2D.enabled = false;

					// hintOn is set true so DisableHintAfterSeconds counts down for this hint and
					// no further hint can be bought until it ends.
					hints.hintOn = true;
					// The hinted object counts toward the found total, which then shows, for
					// example, 3 / 5 in a five-object game.
					numberOfHiddenObjects++;

					scoreText.text = numberOfHiddenObjects + " / " + numberOfObjects;

					break;
				}
			}
		}
		else
		{
			Debug.LogWarning("hiddenObjects is null: " + hiddenObjects);
		}
	}

	/// <summary>
	/// Clears the hint state and restores both hint timers. FindGameObjectsWithTag returns an
	/// array, empty when nothing matches, so the hint button is re-enabled here; Hint still checks
	/// coins on the next press.
	/// </summary>
	public void DisableHint()
	{
		hints.hintOn = false;
		
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10;
		
		GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
		
		if (hintsArray != null)
		{
			EnableBtnHint();
		}
		else
		{
			Debug.LogWarning("hintsArray is null: " + hintsArray);
		}
	}
	
	private void CheckCoinsForHint()
	{
		if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			EnableBtnHint();
		}
	}
	
	private void EnableBtnHint()
	{
		hints.btnHint.interactable = true;
	}
	
	private void DisableBtnHint()
	{
		hints.btnHint.interactable = false;
	}

	/// <summary>
	/// Pauses play for the video-for-coins menu. It clears the flags, stops all coroutines
	/// including the timer, hides the current game, and resets combo, hint and music. A
	/// UnityException from any step is logged instead of thrown, and the steps that already ran
	/// stay in effect.
	/// </summary>
	private void BuyCoins()
	{
		try
		{
			menuManager.ShowMenu(menus.videoForCoinsMenu);
			
			Variables.startGame = false;
			Variables.pauseOn = true;

			StopAllCoroutines();
			
			if (GeneralSettings.currentLevel == 3)
			{
				switch (GeneralSettings.gameNumberInLevel[3])
				{
					case 1:
						games.game1.SetActive(false);
						break;
					case 2:
						games.game2.SetActive(false);
						break;
					case 3:
						games.game3.SetActive(false);
						break;
					case 4:
						games.game4.SetActive(false);
						break;
					case 5:
						games.game5.SetActive(false);
						break;
					case 6:
						games.game6.SetActive(false);
						break;
				}
			}
			else if (GeneralSettings.currentLevel == 4)
			{
				switch (GeneralSettings.gameNumberInLevel[4])
				{
					case 1:
						if (games.gameTA.activeSelf)
						{
							games.gameTA.SetActive(false);
						}
						break;
					case 2:
						
						break;
				}
			}

			ResetCombo();
			DisableHint();
			
			SoundManager.Instance.BackgroundMusicStop();
			SoundManager.Instance.BackgroundMenuMusicPlay();
			
			SoundManager.Instance.SoundClickPlay();
		}
		catch (UnityException ex) 
		{
			Debug.LogError("ex.Message: " + ex.Message);
		}
	}

	/// <summary>
	/// Requests the ad video, then resumes as ResumeGame does: it reactivates the game root only if
	/// hidden and restarts the level's timer from the kept time.
	/// </summary>
	public void VideoForCoinsYes()
	{
		//watch video
		BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();

		Variables.startGame = true;
		Variables.pauseOn = false;

		if (GeneralSettings.currentLevel == 3)
		{
			switch (GeneralSettings.gameNumberInLevel[3])
			{
				case 1:
					if (!games.game1.activeSelf)
					{
						games.game1.SetActive(true);
					}
					break;
				case 2:
					if (!games.game2.activeSelf)
					{
						games.game2.SetActive(true);
					}
					break;
				case 3:
					if (!games.game3.activeSelf)
					{
						games.game3.SetActive(true);
					}
					break;
				case 4:
					if (!games.game4.activeSelf)
					{
						games.game4.SetActive(true);
					}
					break;
				case 5:
					if (!games.game5.activeSelf)
					{
						games.game5.SetActive(true);
					}
					break;
				case 6:
					if (!games.game6.activeSelf)
					{
						games.game6.SetActive(true);
					}
					break;
			}	

			StartCoroutine(Playtimer());
		}
		else if (GeneralSettings.currentLevel == 4)
		{
			switch (GeneralSettings.gameNumberInLevel[4])
			{
				case 1:
					if (!games.gameTA.activeSelf)
					{
						games.gameTA.SetActive(true);
					}
					break;
				case 2:
					
					break;
			}

			StartCoroutine(CountdownTimer());
		}
		
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		
		SoundManager.Instance.SoundClickPlay();
		
		SoundManager.Instance.SoundClickPlay();
		
		menuManager.ShowMenu(menus.gamePlayMenu);
	}

	public void VideoForCoinsNo()
	{		
		// Declines the video and resumes the same way as VideoForCoinsYes, without requesting the
		// ad.
		Variables.startGame = true;
		Variables.pauseOn = false;

		if (GeneralSettings.currentLevel == 3)
		{
			switch (GeneralSettings.gameNumberInLevel[3])
			{
				case 1:
					if (!games.game1.activeSelf)
					{
						games.game1.SetActive(true);
					}
					break;
				case 2:
					if (!games.game2.activeSelf)
					{
						games.game2.SetActive(true);
					}
					break;
				case 3:
					if (!games.game3.activeSelf)
					{
						games.game3.SetActive(true);
					}
					break;
				case 4:
					if (!games.game4.activeSelf)
					{
						games.game4.SetActive(true);
					}
					break;
				case 5:
					if (!games.game5.activeSelf)
					{
						games.game5.SetActive(true);
					}
					break;
				case 6:
					if (!games.game6.activeSelf)
					{
						games.game6.SetActive(true);
					}
					break;
			}

			StartCoroutine(Playtimer());
		}
		else if (GeneralSettings.currentLevel == 4)
		{
			switch (GeneralSettings.gameNumberInLevel[4])
			{
				case 1:
					if (!games.gameTA.activeSelf)
					{
						games.gameTA.SetActive(true);
					}
					break;
				case 2:
					
					break;
			}

			StartCoroutine(CountdownTimer());
		}
		
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		
		SoundManager.Instance.SoundClickPlay();
		
		SoundManager.Instance.SoundClickPlay();
		
		menuManager.ShowMenu(menus.gamePlayMenu);
	}

	//For objects that have collider2D
	public string RaycastFunct2D(Vector3 v)
	{
		// Chooses the camera by screen half, using integer Screen.width / 2; on a 1080-pixel-wide
		// screen, x below 540 uses the left camera. ScreenToWorldPoint's result is narrowed to a
		// Vector2, dropping z, and a zero-direction Physics2D.Raycast tests only colliders at that
		// point. It returns the hit object's name, for example Object_5_Left, or an empty string
		// on a miss, so only objects with enabled colliders are reported.
		Vector2 mousePos;
		if (v.x < Screen.width / 2)
		{
			mousePos = cameraLeft.ScreenToWorldPoint(v);
		}
		else
		{
			mousePos = cameraRight.ScreenToWorldPoint(v);
		}
		
		RaycastHit2D hit = Physics2D.Raycast(mousePos, Vector2.zero);
		
		if (hit.collider != null)
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
}
