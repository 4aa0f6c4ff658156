/*
 * Runs one round of a two-view hidden-object game. Awake hides the menus, activates one of six
 * game roots picked by GeneralSettings.gameNumberInLevel[0], sets the object total and schedules
 * StartGame after 1.25 seconds. While Variables.startGame is true, Update redraws the clock,
 * drives the hint-button nudge and hint expiry, and counts down the wrong-answer window, while the
 * Playtimer coroutine advances the clock once a second. PauseGame and BuyCoins clear startGame and
 * end the timer, and ResumeGame and the two VideoForCoins handlers set it again and start a fresh
 * Playtimer. Found items flow through ChangeObjectInList, SetAndRemoveText and EnableCollider,
 * which consume hiddenObjectsDictionary from its first entry, while AddScore, FillCombo and
 * ComboByTime share the combo flags and the comboFull fill amount.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects every serialized reference (the grouped helpers, cameras, canvases, font arrays and the
/// checker template) to be assigned in the scene, because the members below use them without null
/// checks.
/// </summary>
public class GameControllerLevelOne : MonoBehaviour
{
  
	public Scripts scripts;
	public Items items;
	public Combos combos;
	public Games games;
	public Menus menus;
	public Hint hints;
	public Bingo bingos;
	public MenuManager menuManager;
	
	/// <summary>
	/// Whole seconds elapsed since StartGame, advanced only by Playtimer; minutes and seconds are
	/// derived from it for display, e.g. 125 gives 02:05.
	/// </summary>
	private int playTime;
	private int minutes;
	private int seconds;
	
	public Text timeText;
	public Text scoreText;
	
	private GameObject item1, item2, item3, item4;
	private Text item1text, item2text, item3text, item4text;
	
	/// <summary>
	/// Running score, grown by AddScore with the current combo multiplier and copied to
	/// GeneralSettings.pointsSum after each addition.
	/// </summary>
	[HideInInspector]
	public int pointsSum;
	/// <summary>
	/// Count of objects marked found, shown as "count / numberOfObjects"; HintTheObject raises it,
	/// and FillCombo only advances the combo once it is above zero.
	/// </summary>
	[HideInInspector]
	public int numberOfHiddenObjects;
	/// <summary>
	/// Remaining item names. SetAndRemoveText shows the first entry's value and EnableCollider
	/// removes the first entry, so it must be filled before the first find and is consumed front to
	/// back.
	/// </summary>
	[HideInInspector]
	public Dictionary<string,string> hiddenObjectsDictionary;
	/// <summary>
	/// Seconds Awake waits before invoking StartGame.
	/// </summary>
	[HideInInspector]
	public float startGameTime;
	/// <summary>
	/// Seconds left in the wrong-answer window; WrongAnswer sets it to 2 and Update counts it down
	/// only while isWrongAnswer is set.
	/// </summary>
	[HideInInspector]
	public float timerForWrongAnswers;	
	private bool isWrongAnswer = false;
	/// <summary>
	/// Misses in the current window. Each miss restarts the 2 second window, so the count survives
	/// as long as misses come less than 2 seconds apart; at 5, PauseGameOnFiveWrongAnswers triggers
	/// the penalty pause.
	/// </summary>
	[HideInInspector]
	public int numberOfWrongAnswers;
	public Camera cameraLeft, cameraRight;
	public GameObject canvasLeft, canvasRight;
	public GameObject checker;
	/// <summary>
	/// Total hidden objects for the active game, overwritten by Awake from the game number (4 to 7)
	/// and used as the denominator of scoreText.
	/// </summary>
	public int numberOfObjects;
	/// <summary>
	/// Paired with thaiFonts by index 0 to 5, so both arrays need at least six entries;
	/// ChangeFontForThai maps each Text's font to the same index in the other array and falls back
	/// to index 4.
	/// </summary>
	public Font[] normalFonts;
	public Font[] thaiFonts;
	public bool usingThaiFont = false;
	public GameObject[] hiddenObjectsInThisGame;
		
	
	// Use this for initialization
	void Awake() 
	{
		// Stores the current level under "level" and writes PlayerPrefs to disk at once.
		PlayerPrefs.SetInt("level", GeneralSettings.currentLevel);
		PlayerPrefs.Save();
		print("game in level " + GeneralSettings.currentLevel + ": " + GeneralSettings.gameNumberInLevel[GeneralSettings.currentLevel]);
		
		this.ChangeFontForThai();
		
		// Must be set before the Invoke call below, which reads it as the delay.
		this.startGameTime = 1.25f;
		this.pointsSum = this.numberOfHiddenObjects = 0;
		
		// Empty labels match no found-item value in ChangeObjectInList until something writes
		// names into them.
		this.items.item1text.text = this.items.item2text.text = this.items.item3text.text = this.items.item4text.text = string.Empty;
		
		this.numberOfWrongAnswers = 0;
		
		//Hints etc.
		this.bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");
		// The 1.5 second display time and 10 second inactivity time are the same values the hint
		// code resets to after each hint.
		this.hints.hintDisableTime = 1.5f;
		this.hints.hintInactivityTime = 10f;
		this.hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
		this.hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");
		
		//MenuManager
		this.menuManager.disabledObjects = new GameObject[5];
		// MenuManager receives all five menus in disabledObjects and each is then disabled, so
		// none of them is visible until StartGame calls ShowMenu on the gameplay menu.
		this.menuManager.disabledObjects[0] = this.menus.pauseMenu;
		this.menuManager.disabledObjects[1] = this.menus.highScoreMenu;
		this.menuManager.disabledObjects[2] = this.menus.penaltyPauseMenu;
		this.menuManager.disabledObjects[3] = this.menus.gamePlayMenu;
		this.menuManager.disabledObjects[4] = this.menus.videoForCoinsMenu;
		this.menuManager.DisableObject(this.menus.pauseMenu);
		this.menuManager.DisableObject(this.menus.highScoreMenu);
		this.menuManager.DisableObject(this.menus.penaltyPauseMenu);
		this.menuManager.DisableObject(this.menus.gamePlayMenu);
		this.menuManager.DisableObject(this.menus.videoForCoinsMenu);
		
		// The game root is chosen from entry 0 of gameNumberInLevel, e.g. 4 activates game4 with 6
		// objects; a value outside 1 to 6 activates no game and leaves numberOfObjects at its
		// inspector value.
		switch(GeneralSettings.gameNumberInLevel[0])
		{
		case 1:
			this.games.game1.SetActive(true);
			this.numberOfObjects = 4;
			break;
		case 2:
			this.games.game2.SetActive(true);
			this.numberOfObjects = 5;
			break;
		case 3:
			this.games.game3.SetActive(true);
			this.numberOfObjects = 5;
			break;
		case 4:
			this.games.game4.SetActive(true);
			this.numberOfObjects = 6;
			break;
		case 5:
			this.games.game5.SetActive(true);
			this.numberOfObjects = 6;
			break;
		case 6:
			this.games.game6.SetActive(true);
			this.numberOfObjects = 7;
			break;
		}
		
		// Invoke looks StartGame up by name, so renaming that method stops the round from starting
		// without a compile error.
		Invoke("StartGame", this.startGameTime);
		// Only enables the hint button when coins suffice; with too few coins the button keeps
		// whatever state the scene gave it.
		this.CheckCoinsForHint();
		
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
	}
	
	/// <summary>
	/// Changes the font for thai
	/// </summary>
	public void ChangeFontForThai()
	{
		// Two guarded branches keyed on usingThaiFont make each direction of the swap run once:
		// the first converts to the paired fonts when the stored language is "_th", the second
		// converts back when it is not. Resources.FindObjectsOfTypeAll also returns inactive Text
		// components, so hidden menus change too.
		if(PlayerPrefs.GetString("choosenLanguage") == "_th" && this.usingThaiFont == false) 
		{
			
			this.usingThaiFont = true;
			
			Text[] allTexts = Resources.FindObjectsOfTypeAll<Text>();

			for(int i = 0; i < allTexts.Length; i++)
			{
				// Fonts are matched by index, e.g. a Text using normalFonts[2] gets thaiFonts[2];
				// a Text whose font is in none of positions 0 to 5 gets thaiFonts[4].
				if(allTexts[i].font == this.normalFonts[0])
				{
					allTexts[i].font = this.thaiFonts[0];
				}
				else if(allTexts[i].font == this.normalFonts[1])
				{
					allTexts[i].font = this.thaiFonts[1];
				}
				else if(allTexts[i].font == this.normalFonts[2])
				{
					allTexts[i].font = this.thaiFonts[2];
				}
				else if(allTexts[i].font == this.normalFonts[3])
				{
					allTexts[i].font = this.thaiFonts[3];
				}
				else if(allTexts[i].font == this.normalFonts[4])
				{
					allTexts[i].font = this.thaiFonts[4];
				}
				else if(allTexts[i].font == this.normalFonts[5])
				{
					allTexts[i].font = this.thaiFonts[5];
				}
				else
				{
				    allTexts[i].font = this.thaiFonts[4];	
				}
				
				// Text content is passed through ThaiFontAdjuster.Adjust only on this forward
				// swap; the reverse branch below changes fonts alone.
				allTexts[i].text = ThaiFontAdjuster.Adjust(allTexts[i].text);
				
			} 
			
		}
		
		// Cannot run in the same call as the branch above, because that branch only sets
		// usingThaiFont when the language is "_th", which this test excludes.
		if(PlayerPrefs.GetString("choosenLanguage") != "_th" && this.usingThaiFont == true) 
		{
			this.usingThaiFont = false;
			
			Text[] allTexts = Resources.FindObjectsOfTypeAll<Text>();

			for(int i = 0; i < allTexts.Length; i++)
			{
				if(allTexts[i].font == this.thaiFonts[0])
				{
					allTexts[i].font = this.normalFonts[0];
				}
				else if(allTexts[i].font == this.thaiFonts[1])
				{
					allTexts[i].font = this.normalFonts[1];
				}
				else if(allTexts[i].font == this.thaiFonts[2])
				{
					allTexts[i].font = this.normalFonts[2];
				}
				else if(allTexts[i].font == this.thaiFonts[3])
				{
					allTexts[i].font = this.normalFonts[3];
				}
				else if(allTexts[i].font == this.thaiFonts[4])
				{
					allTexts[i].font = this.normalFonts[4];
				}
				else if(allTexts[i].font == this.thaiFonts[5])
				{
					allTexts[i].font = this.normalFonts[5];
				}
				else 
				{
				    // Fonts outside the paired set end up on normalFonts[4], mirroring the
				    // thaiFonts[4] fallback above.
				    allTexts[i].font = this.normalFonts[4];	
				}
				
				
			} 
			
		}
		
	}
	
	/// <summary>
	/// Starts the game
	/// </summary>
	private void StartGame()
	{
		// Runs once, through Invoke from Awake. startGame has to be true before Playtimer starts,
		// because its loop tests the flag on entry and would exit at once otherwise; combo flags,
		// fill and clock are zeroed before the timer begins.
		this.menuManager.ShowMenu(this.menus.gamePlayMenu);
		
		Variables.startGame = true;
		
		this.combos.comboFull.fillAmount = 0f;
		this.combos.combo2x = this.combos.combo3x = this.combos.combo4x = this.combos.combo5x = this.combos.combo6x = false;
		
		//Timer start
		this.playTime = 0;
		this.seconds = 0;
		this.minutes = 0;
		StartCoroutine(Playtimer());
	}
	
	// Update is called once per frame
	void Update() 
	{
		// All per-frame game logic is gated on startGame, so the clock text, hint timers and
		// wrong-answer window freeze while a menu has paused play.
		if(Variables.startGame == true)
		{
			this.TimeStart();
			
			//Hint
			this.HintBtnInactivity();
			this.DisableHintAfterSeconds();
			
			// Example: a miss sets the window to 2; after about 2 seconds of frames the timer
			// reaches 0 and the block below clears the count and the flag. While no miss is
			// pending the timer sits at 0 and that block re-clears values already at zero.
			if(this.isWrongAnswer)
			{
				this.timerForWrongAnswers -= UnityEngine.Time.deltaTime;
			}
			
			if(this.timerForWrongAnswers <= 0f)
			{
				this.timerForWrongAnswers = 0f;
				this.numberOfWrongAnswers = 0;
				this.isWrongAnswer = false;
			}
		}
	}
	
	
	/// <summary>
	/// Exit the game on Esc key if there is not a Pause. If there is a Pause, Pause the Game
	/// </summary>
	void QuitGame()
	{
		// Input.GetKeyUp is true only in the frame Escape is released, so this acts only when
		// called once per frame; during play it pauses, otherwise it quits the application.
		if (Input.GetKeyUp (KeyCode.Escape))
		{
			if(Variables.startGame)
			{
				this.PauseGame();
			}
			else
			{
				Application.Quit();
			}
		}	
	}
	
	/// <summary>
	/// Show the Time on the Canvas for Pause and Finish Menu
	/// </summary>
	private void TimeStart()
	{
		// Two-digit fields, e.g. minutes 2 and seconds 5 give "02:05"; rewritten every frame from
		// values Playtimer updates once a second.
		string time = string.Format ("{0:00}:{1:00}", minutes, seconds);
		this.timeText.text = time; 
	}
	
	/// <summary>
	/// Hint button inactivity animation if it's not clicked
	/// </summary>
	private void HintBtnInactivity()
	{
		// Counts 10 seconds down while no hint is showing and coins cover a hint; once it drops
		// below zero the legacy Animation on the button holder plays with a sound and the count
		// restarts at 10. A showing hint or too few coins keeps resetting it, so the nudge needs
		// 10 unbroken seconds of both conditions.
		if(this.hints.hintInactivityTime >= 0f && this.hints.hintOn == false && GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			this.hints.hintInactivityTime -= UnityEngine.Time.deltaTime;
		}
		else if(this.hints.hintOn == false && GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			this.hints.buttonHintAnimHolder.animation.Play();
			SoundManager.Instance.SoundHintInactivity();
			this.hints.hintInactivityTime = 10f;
		}
		else if(this.hints.hintOn == true || GeneralSettings.coins < GeneralSettings.coinsForHint)
		{
			this.hints.hintInactivityTime = 10f;
		}
	}
	
	/// <summary>
	/// Disable the Hint after 1.5 sec
	/// </summary>
	private void DisableHintAfterSeconds()
	{
		// After a hint has shown for 1.5 seconds, hintOn flips back to false, every active object
		// tagged "Hint" is deactivated, both timers return to their defaults and the button is
		// re-enabled if coins allow. FindGameObjectsWithTag only returns active objects, so
		// deactivated markers are not found again.
		if(this.hints.hintOn)
		{
			this.hints.hintDisableTime -= UnityEngine.Time.deltaTime;
			
			if(this.hints.hintDisableTime <= 0f)
			{
				this.hints.hintOn = !this.hints.hintOn;
				
				GameObject[] hintArray = GameObject.FindGameObjectsWithTag("Hint");
				
				for(int i = 0; i < hintArray.Length; i++)
				{
					hintArray[i].SetActive(false);
				}
				
				this.hints.hintInactivityTime = 10f; //Reset
				this.hints.hintDisableTime = 1.5f; //Reset
				
				//Check Hint Btn
				this.CheckCoinsForHint();
				
			}
		}
	}
	
	
	/// <summary>
	/// Waits until the menu animation has finished, then hides the game and stops the play
	/// </summary>
	/// <returns>The for animation.</returns>
	/// <param name="animator">Animator.</param>
	public IEnumerator WaitForAnimation(Animator animator)
	{	
		// Yields before the first read so the Animator has run a frame after the menu was shown;
		// the loop ends when layer 0 reaches normalizedTime 1, the end of one pass of the current
		// state.
		AnimatorStateInfo currentState;
		do
		{
			yield return null;
			
			currentState = animator.GetCurrentAnimatorStateInfo(0);
		}while(currentState.normalizedTime < 1f);
		
		// Hides the same game root Awake activated, then StopAllCoroutines ends Playtimer and any
		// other coroutine on this behaviour before combo and hint are cleared and the menu music
		// takes over.
		switch(GeneralSettings.gameNumberInLevel[0])
		{
		case 1:
			this.games.game1.SetActive(false);
			break;
		case 2:
			this.games.game2.SetActive(false);
			break;
		case 3:
			this.games.game3.SetActive(false);
			break;
		case 4:
			this.games.game4.SetActive(false);
			break;
		case 5:
			this.games.game5.SetActive(false);
			break;
		case 6:
			this.games.game6.SetActive(false);
			break;
		}
		
		StopAllCoroutines();
		
		this.ResetCombo();
		this.DisableHint();
		
		SoundManager.Instance.BackgroundMusicStop();
		SoundManager.Instance.BackgroundMenuMusicPlay();
		SoundManager.Instance.SoundClickPlay();
	}
	
	/// <summary>
	/// Pause the game
	/// </summary>
	public void PauseGame()
	{	
		// Clearing startGame freezes Update and ends the Playtimer loop at its next check, while
		// the game root stays visible until WaitForAnimation sees the pause menu's animation
		// finish; the pause menu needs an Animator component.
		this.menuManager.ShowMenu(this.menus.pauseMenu);	
		
		Variables.startGame = false;
		Variables.pauseOn = true;
		
		StartCoroutine(WaitForAnimation(this.menus.pauseMenu.GetComponent<Animator>()));
	}
	
	/// <summary>
	/// Resume the game
	/// </summary>
	public void ResumeGame()
	{
		// playTime is not reset, so the clock continues from where it stopped; startGame is set
		// before Playtimer starts so the new loop runs.
		Variables.startGame = true;
		Variables.pauseOn = false;
		
		switch(GeneralSettings.gameNumberInLevel[0])
		{
		case 1:
			this.games.game1.SetActive(true);
			break;
		case 2:
			this.games.game2.SetActive(true);
			break;
		case 3:
			this.games.game3.SetActive(true);
			break;
		case 4:
			this.games.game4.SetActive(true);
			break;
		case 5:
			this.games.game5.SetActive(true);
			break;
		case 6:
			this.games.game6.SetActive(true);
			break;
		}
		
		StartCoroutine(Playtimer());
		
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		SoundManager.Instance.SoundClickPlay();
		
		this.menuManager.ShowMenu(this.menus.gamePlayMenu);
	}
	
	/// <summary>
	/// Timer
	/// </summary>
	/// <returns>The timer.</returns>
	public IEnumerator Playtimer()
	{			
		// Example: playTime 3725 gives seconds 3725 % 60 = 5 and minutes (3725 / 60) % 60 = 62 %
		// 60 = 2, so the minute display returns to 00 every hour.
		while(Variables.startGame == true)
		{
			// Each resume path starts a new Playtimer; PauseGame and BuyCoins stop the old one.
			yield return new WaitForSeconds(1);
			playTime++;
			seconds = playTime % 60;
			minutes = (playTime / 60) % 60;
		}
	}
	
	/// <summary>
	/// Changes the text object in list item.
	/// </summary>
	/// <param name="key">Key.</param>
	/// <param name="value">Value.</param>
	public void ChangeObjectInList(string key, string value)
	{
		// Matching is by value against the four label texts in order 1 to 4, and only the first
		// equal label is replaced; the key argument is not read. If no label matches, nothing
		// changes and the dictionary keeps all its entries.
		if(this.items.item1text.text.Equals(value))
		{
			this.SetAndRemoveText(this.items.item1text, this.items.item1AnimHolder);
		}
		else if(this.items.item2text.text.Equals(value))
		{
			this.SetAndRemoveText(this.items.item2text, this.items.item2AnimHolder);
		}
		else if(this.items.item3text.text.Equals(value))
		{
			this.SetAndRemoveText(this.items.item3text, this.items.item3AnimHolder);
		}
		else if(this.items.item4text.text.Equals(value))
		{
			this.SetAndRemoveText(this.items.item4text, this.items.item4AnimHolder);
		}
	}
	
	/// <summary>
	/// Sets the and remove the text.
	/// </summary>
	/// <param name="itemText">Item text.</param>
	/// <param name="itemAnimationHolder">Item animation holder.</param>
	private void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder)
	{
		// Example: when the first entry's value is "Apple", the label becomes "Apple" and
		// EnableCollider(string.Empty) removes that same first entry, leaving the next one for the
		// following find. The empty name matches no case there, so no collider is turned on. With
		// an empty dictionary the label is cleared and plays its disappear animation.
		if(this.hiddenObjectsDictionary.Count > 0)
		{
			itemText.text = this.hiddenObjectsDictionary.First().Value;
			itemAnimationHolder.animation.Play("ItemsAnimation");
		}
		else
		{
			itemText.text = string.Empty;
			itemAnimationHolder.animation.Play("ItemsDisapearAnimation");
		}
		
		this.EnableCollider(string.Empty);
	}
	
	/// <summary>
	/// Enable's the collider of the object that was found.
	/// </summary>
	/// <param name="item">Item.</param>
	public void EnableCollider(string item)
	{
		// Maps a display name to object number N and re-enables the colliders on both
		// Object_N_Left and Object_N_Right; names with no case, including the empty string, enable
		// nothing. Both objects must be present and active, since GameObject.Find returns null
		// otherwise and the result is used directly.
		if(this.hiddenObjectsDictionary.Count > 0)
		{
			
			switch(item)
			{
			case "Apple": //Jabuka
				GameObject.Find("Object_1_Left").collider2D.enabled = true;
				GameObject.Find("Object_1_Right").collider2D.enabled = true;			
				break;
			case "Long Mask": //Dugacka maslica
				GameObject.Find("Object_2_Left").collider2D.enabled = true;
				GameObject.Find("Object_2_Right").collider2D.enabled = true;
				break;
			case "Green Flower": //Zeleno Cvetce
				GameObject.Find("Object_3_Left").collider2D.enabled = true;
				GameObject.Find("Object_3_Right").collider2D.enabled = true;
				break;
			case "Knocker": //Cekic
				GameObject.Find("Object_4_Left").collider2D.enabled = true;
				GameObject.Find("Object_4_Right").collider2D.enabled = true;
				break;
			case "Baseball Bat": //palica za bejzbol
				GameObject.Find("Object_5_Left").collider2D.enabled = true;
				GameObject.Find("Object_5_Right").collider2D.enabled = true;
				break;
			case "Wooden Crate": //Drvena Kutija
				GameObject.Find("Object_6_Left").collider2D.enabled = true;
				GameObject.Find("Object_6_Right").collider2D.enabled = true;
				break;
			case "Chair": //Stolica/Stice
				GameObject.Find("Object_7_Left").collider2D.enabled = true;
				GameObject.Find("Object_7_Right").collider2D.enabled = true;
				break;
			case "Key": //Kljuc
				GameObject.Find("Object_8_Left").collider2D.enabled = true;
				GameObject.Find("Object_8_Right").collider2D.enabled = true;
				break;
			case "Hanger": //Kacarska
				GameObject.Find("Object_9_Left").collider2D.enabled = true;
				GameObject.Find("Object_9_Right").collider2D.enabled = true;
				break;
			case "Heater": //Radijator
				GameObject.Find("Object_10_Left").collider2D.enabled = true;
				GameObject.Find("Object_10_Right").collider2D.enabled = true;
				break;
			case "Wooden Box": //Drvena Kutija 2
				GameObject.Find("Object_11_Left").collider2D.enabled = true;
				GameObject.Find("Object_11_Right").collider2D.enabled = true;
				break;
			case "Grill": //Rostilj
				GameObject.Find("Object_12_Left").collider2D.enabled = true;
				GameObject.Find("Object_12_Right").collider2D.enabled = true;
				break;
			case "Volleyball Ball": //Lopta za Odbojku
				GameObject.Find("Object_13_Left").collider2D.enabled = true;
				GameObject.Find("Object_13_Right").collider2D.enabled = true;
				break;
			case "Security Camera": //Sigurnosna kamera
				GameObject.Find("Object_14_Left").collider2D.enabled = true;
				GameObject.Find("Object_14_Right").collider2D.enabled = true;
				break;
			case "Bumblebee Sticker": //Bumblebee
				GameObject.Find("Object_15_Left").collider2D.enabled = true;
				GameObject.Find("Object_15_Right").collider2D.enabled = true;
				break;
			case "World Map": //World Map
				GameObject.Find("Object_16_Left").collider2D.enabled = true;
				GameObject.Find("Object_16_Right").collider2D.enabled = true;
				break;
			case "Red Vase": //Red vase
				GameObject.Find("Object_17_Left").collider2D.enabled = true;
				GameObject.Find("Object_17_Right").collider2D.enabled = true;
				break;
			case "Tin Bucket": //Tin bucket
				GameObject.Find("Object_18_Left").collider2D.enabled = true;
				GameObject.Find("Object_18_Right").collider2D.enabled = true;
				break;
			case "Tire": //Tire
				GameObject.Find("Object_19_Left").collider2D.enabled = true;
				GameObject.Find("Object_19_Right").collider2D.enabled = true;
				break;
			case "Table": //Table
				GameObject.Find("Object_20_Left").collider2D.enabled = true;
				GameObject.Find("Object_20_Right").collider2D.enabled = true;
				break;
			case "Traffic Sign": //Traffic Sign
				GameObject.Find("Object_21_Left").collider2D.enabled = true;
				GameObject.Find("Object_21_Right").collider2D.enabled = true;
				break;
			case "Brown Vase": //Brown vase
				GameObject.Find("Object_22_Left").collider2D.enabled = true;
				GameObject.Find("Object_22_Right").collider2D.enabled = true;
				break;
			case "Traffic Cone": //Traffic cone
				GameObject.Find("Object_23_Left").collider2D.enabled = true;
				GameObject.Find("Object_23_Right").collider2D.enabled = true;
				break;
			case "Mushroom": //Mushroom
				GameObject.Find("Object_24_Left").collider2D.enabled = true;
				GameObject.Find("Object_24_Right").collider2D.enabled = true;
				break;
			case "Football": //Football
				GameObject.Find("Object_25_Left").collider2D.enabled = true;
				GameObject.Find("Object_25_Right").collider2D.enabled = true;
				break;
			case "Stool": //Stool
				GameObject.Find("Object_26_Left").collider2D.enabled = true;
				GameObject.Find("Object_26_Right").collider2D.enabled = true;
				break;
			case "Kettlebell": //Kettlebell
				GameObject.Find("Object_27_Left").collider2D.enabled = true;
				GameObject.Find("Object_27_Right").collider2D.enabled = true;
				break;
			case "Skateboard": //Skateboard
				GameObject.Find("Object_28_Left").collider2D.enabled = true;
				GameObject.Find("Object_28_Right").collider2D.enabled = true;
				break;
			case "Blue Bird": //Blue Bird
				GameObject.Find("Object_29_Left").collider2D.enabled = true;
				GameObject.Find("Object_29_Right").collider2D.enabled = true;
				break;
			case "Shovel": //Shovel
				GameObject.Find("Object_30_Left").collider2D.enabled = true;
				GameObject.Find("Object_30_Right").collider2D.enabled = true;
				break;
			case "Round Mask": //Round Mask 
				GameObject.Find("Object_31_Left").collider2D.enabled = true;
				GameObject.Find("Object_31_Right").collider2D.enabled = true;
				break;
			case "Stuffed Mouse Toy": //StuffedMouseToy 
				GameObject.Find("Object_32_Left").collider2D.enabled = true;
				GameObject.Find("Object_32_Right").collider2D.enabled = true;
				break;
			case "Fire Extinguisher": //FireExtinguisher 
				GameObject.Find("Object_33_Left").collider2D.enabled = true;
				GameObject.Find("Object_33_Right").collider2D.enabled = true;
				break;	
			case "Horseshoe": //Horseshoe 
				GameObject.Find("Object_34_Left").collider2D.enabled = true;
				GameObject.Find("Object_34_Right").collider2D.enabled = true;
				break;
			case "Yellow Vase": //VaseYellow 
				GameObject.Find("Object_35_Left").collider2D.enabled = true;
				GameObject.Find("Object_35_Right").collider2D.enabled = true;
				break;
			case "Blue Vase": //VaseBlue 
				GameObject.Find("Object_36_Left").collider2D.enabled = true;
				GameObject.Find("Object_36_Right").collider2D.enabled = true;
				break;
			case "Gnome": //Gnome 
				GameObject.Find("Object_37_Left").collider2D.enabled = true;
				GameObject.Find("Object_37_Right").collider2D.enabled = true;
				break;
			case "Tennis Ball": //TennisBall 
				GameObject.Find("Object_38_Left").collider2D.enabled = true;
				GameObject.Find("Object_38_Right").collider2D.enabled = true;
				break;
			case "Sticky Note": //StickyNote 
				GameObject.Find("Object_39_Left").collider2D.enabled = true;
				GameObject.Find("Object_39_Right").collider2D.enabled = true;
				break;
			case "Blue Star": //BlueStar 
				GameObject.Find("Object_40_Left").collider2D.enabled = true;
				GameObject.Find("Object_40_Right").collider2D.enabled = true;
				break;
			case "Scroll": //Scroll 
				GameObject.Find("Object_41_Left").collider2D.enabled = true;
				GameObject.Find("Object_41_Right").collider2D.enabled = true;
				break;
			case "CD": //CD 
				GameObject.Find("Object_42_Left").collider2D.enabled = true;
				GameObject.Find("Object_42_Right").collider2D.enabled = true;
				break;
			}
			
			// Whatever name was passed, the first entry is removed whenever the dictionary is
			// non-empty, so each call consumes exactly one entry.
			this.hiddenObjectsDictionary.Remove(this.hiddenObjectsDictionary.First().Key);
		}
	}
	
	/// <summary>
	/// Adds the score with combo 2x, 3x, 4x, 5x, 6x.
	/// </summary>
	/// <param name="pointsPerObject">Points per object.</param>
	public void AddScore(int pointsPerObject)
	{
		// The first set flag in the order 2x to 6x picks the multiplier, e.g. 100 points with
		// combo3x set adds 300; with no flag set the points are added once.
		if(this.combos.combo2x)
		{
			this.pointsSum += 2 * pointsPerObject;
		}
		else if(this.combos.combo3x)
		{
			this.pointsSum += 3 * pointsPerObject;
		}
		else if(this.combos.combo4x)
		{
			this.pointsSum += 4 * pointsPerObject;
		}
		else if(this.combos.combo5x)
		{
			this.pointsSum += 5 * pointsPerObject;
		}
		else if(this.combos.combo6x)
		{
			this.pointsSum += 6 * pointsPerObject;
		}
		else
		{
			this.pointsSum += 1 * pointsPerObject;
		}
		
		GeneralSettings.pointsSum = this.pointsSum;
	}
	
	/// <summary>
	/// Fills the combo.
	/// </summary>
	public void FillCombo()
	{
		// Steps the multiplier only after at least one object is found. From an empty bar a find
		// sets 2x and fills the bar; each later find while the bar is draining (below 1) moves up
		// one step, up to 6x, which then just refills. A find while the bar is still exactly 1
		// matches no branch. The correct sound plays in every case.
		if(this.numberOfHiddenObjects > 0)
		{
			if(this.combos.comboFull.fillAmount == 0f)
			{
				this.combos.comboFull.fillAmount = 1f;
				this.combos.combo2x = true;
			}
			else if(this.combos.comboFull.fillAmount < 1f && this.combos.combo2x)
			{
				this.combos.comboFull.fillAmount = 1f;
				this.combos.combo2x = false;
				this.combos.combo3x = true;
			}
			else if(this.combos.comboFull.fillAmount < 1f && this.combos.combo3x)
			{
				this.combos.comboFull.fillAmount = 1f;
				this.combos.combo2x = this.combos.combo3x = false;
				this.combos.combo4x = true;
			}
			else if(this.combos.comboFull.fillAmount < 1f && this.combos.combo4x)
			{
				this.combos.comboFull.fillAmount = 1f;
				this.combos.combo2x = this.combos.combo3x = this.combos.combo4x = false;
				this.combos.combo5x = true;
			}
			else if(this.combos.comboFull.fillAmount < 1f && this.combos.combo5x)
			{
				this.combos.comboFull.fillAmount = 1f;
				this.combos.combo2x = this.combos.combo3x = this.combos.combo4x = this.combos.combo5x = false;
				this.combos.combo6x = true;
			}
			else if(this.combos.comboFull.fillAmount < 1f && this.combos.combo6x)
			{
				this.combos.comboFull.fillAmount = 1f;
				this.combos.combo2x = this.combos.combo3x = this.combos.combo4x = this.combos.combo5x = false;
				this.combos.combo6x = true;
			}
		}
		
		SoundManager.Instance.SoundCorrectPlay();	
		
	}
	
	/// <summary>
	/// Combo timer
	/// </summary>
	public void ComboByTime()
	{
		// Drains the bar at 1/3 per second, so a full bar empties in 3 seconds, about 150 frames
		// at 0.02 seconds each, and then all flags clear. Image.fillAmount is clamped to 0..1, so
		// the bar stops at exactly 0, which FillCombo's equality test relies on. Scaling by
		// Time.deltaTime assumes one call per frame.
		if(this.combos.combo2x == true)
		{
			this.combos.comboFull.fillAmount -= (1/3f) * UnityEngine.Time.deltaTime;
			
			if(this.combos.comboFull.fillAmount <= 0f)
			{
				this.combos.combo2x = this.combos.combo3x = this.combos.combo4x = this.combos.combo5x = this.combos.combo6x = false;
			}
		}
		else if(this.combos.combo3x == true)
		{
			this.combos.combo2x = false;
			this.combos.comboFull.fillAmount -= (1/3f) * UnityEngine.Time.deltaTime;
			
			if(this.combos.comboFull.fillAmount <= 0f)
			{
				this.combos.combo2x = this.combos.combo3x = this.combos.combo4x = this.combos.combo5x = this.combos.combo6x = false;
			}
		}
		else if(this.combos.combo4x == true)
		{
			this.combos.combo2x = this.combos.combo3x = false;
			this.combos.comboFull.fillAmount -= (1/3f) * UnityEngine.Time.deltaTime;
			
			if(this.combos.comboFull.fillAmount <= 0f)
			{
				this.combos.combo2x = this.combos.combo3x = this.combos.combo4x = this.combos.combo5x = this.combos.combo6x = false;
			}
		}
		else if(this.combos.combo5x == true)
		{
			this.combos.combo2x = this.combos.combo3x = this.combos.combo4x = false;
			this.combos.comboFull.fillAmount -= (1/3f) * UnityEngine.Time.deltaTime;
			
			if(this.combos.comboFull.fillAmount <= 0f)
			{
				this.combos.combo2x = this.combos.combo3x = this.combos.combo4x = this.combos.combo5x = this.combos.combo6x = false;
			}
		}
		else if(this.combos.combo6x == true)
		{
			this.combos.combo2x = this.combos.combo3x = this.combos.combo4x = this.combos.combo5x = false;
			this.combos.comboFull.fillAmount -= (1/3f) * UnityEngine.Time.deltaTime;
			
			if(this.combos.comboFull.fillAmount <= 0f)
			{
				this.combos.combo2x = this.combos.combo3x = this.combos.combo4x = this.combos.combo5x = this.combos.combo6x = false;
			}
		}
		else
		{
			this.combos.combo2x = this.combos.combo3x = this.combos.combo4x = this.combos.combo5x = false;
		}	
	}
	
	/// <summary>
	/// Wrong answer animation and reset the combo
	/// </summary>
	/// <param name="onLeftCanvas">If set to <c>true</c> on left canvas.</param>
	public void WrongAnswer(bool onLeftCanvas)
	{		
		// Each miss restarts the 2 second window and adds one to the count. The ray's origin from
		// the clicked side's camera gives the marker's x and y, placed at z 20. If the pool has no
		// free object the method returns early, so no sound plays and combo and hint stay as they
		// were.
		this.isWrongAnswer = true;
		this.timerForWrongAnswers = 2f;
		if(this.timerForWrongAnswers >= 0f)
		{
			this.numberOfWrongAnswers += 1;
		}
		
	
		Ray ray;
		
		if(onLeftCanvas)
		{
			ray = this.cameraLeft.ScreenPointToRay(Input.mousePosition);
		}
		else 
		{
			ray = this.cameraRight.ScreenPointToRay(Input.mousePosition);
		}
		
		Vector3 hitPoint = ray.origin;
		
		GameObject wrongObject = WrongAnswerObjectPooler.instance.GetPooledObject();
		if (wrongObject == null)
		{
			return;
		}
		
		// World position is set before SetParent, which by default keeps world position, and
		// SetSiblingIndex(0) makes the marker the first child so its siblings draw over it.
		wrongObject.transform.position = new Vector3(hitPoint.x, hitPoint.y, 20);
		wrongObject.transform.rotation = transform.rotation;
		wrongObject.SetActive(true);
		if(onLeftCanvas)
		{
			wrongObject.transform.SetParent(this.canvasLeft.transform);
		}
		else 
		{
			wrongObject.transform.SetParent(this.canvasRight.transform);
		}
		
		wrongObject.transform.SetSiblingIndex(0);
		
		SoundManager.Instance.SoundWrongPlay();
		
		this.ResetCombo();
		this.DisableHint();
	}
	
	/// <summary>
	/// Resets the wrong answers.
	/// </summary>
	public void ResetWrongAnswers()
	{
		// Only acts when misses are pending: clears the window, the count and the flag, and
		// deactivates every active object tagged "WrongAnswer".
		if(this.numberOfWrongAnswers > 0)
		{
			this.numberOfWrongAnswers = 0;
			this.timerForWrongAnswers = 0f;
			this.isWrongAnswer = false;
			
			GameObject[] wrongArray = GameObject.FindGameObjectsWithTag("WrongAnswer");
			
			if(wrongArray != null)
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
	/// Stop game if there are 5 wrong answers
	/// </summary>
	public void PauseGameOnFiveWrongAnswers()
	{
		// At 5 or more misses the counters are cleared first, then PauseGame runs its usual pause,
		// after which the plain pause menu is hidden and the penalty menu shown instead.
		// SendMessage with RequireReceiver reports an error if nothing on that object has a Start
		// method.
		if(this.numberOfWrongAnswers >= 5)
		{
			
			this.numberOfWrongAnswers = 0;
			this.timerForWrongAnswers = 0f;
			this.isWrongAnswer = false;
			
			this.PauseGame();
			
			//Kada je 5 gresaka, ugasi pause i upali penalty pause
			if(this.menus.pauseMenu.activeSelf)
			{
				this.menus.pauseMenu.SetActive(false);
			}
			
			this.menuManager.ShowMenu(this.menus.penaltyPauseMenu);
			this.scripts.penaltyPauseMenuScript.SendMessage("Start", SendMessageOptions.RequireReceiver);
		}
	}
	
	/// <summary>
	/// Resets the combo.
	/// </summary>
	public void ResetCombo()
	{
		// Called from WaitForAnimation, WrongAnswer, Hint and BuyCoins; zero fill makes the next
		// FillCombo start again at 2x.
		this.combos.combo2x = this.combos.combo3x = this.combos.combo4x = this.combos.combo5x = this.combos.combo6x = false;
		this.combos.comboFull.fillAmount = 0f;	
	}


	///Hints//////////////////////////////////////////////////////////
	
	/// <summary>
	/// When we click on the Hint btn.
	/// </summary>
	public void Hint()
	{
		// While no hint is showing, enough coins buys one, e.g. 30 coins with a price of 10 leaves
		// 20, saved to PlayerPrefs at once; too few coins opens the coin menu instead. Combo reset
		// and click sound happen on every press, even when a hint is already showing.
		Debug.Log("Hint clicked...");
		if(!this.hints.hintOn)
		{
			if(GeneralSettings.coins >= GeneralSettings.coinsForHint)
			{
				GeneralSettings.coins -= GeneralSettings.coinsForHint;
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.Save();
					
				// Layer -1 with normalized time 0 restarts the lost-coins state from its beginning
				// even if it is already playing.
				this.hints.lostCoinsAnimator.Play(this.hints.lostCoinsState, -1, 0f);
				
				//HintTheObject
				this.HintTheObject();
			}
			else
			{	
				Debug.LogWarning("coins<: ");
				this.BuyCoins();
			}
		}	
		
		this.ResetCombo();
		SoundManager.Instance.SoundClickPlay();
	}
	
	/// <summary>
	/// Highlight the object to the player to click on.
	/// </summary>
	private void HintTheObject()
	{
		// Looks under the left game's HiddenObjects for the first child whose collider is still
		// enabled. Names are expected as "Object_N_Left", so splitting on '_' gives N in parts[1]
		// and the right twin is found by name. Both twins get a checker marker and lose their
		// collider, and the object counts as found. If no child qualifies, nothing is marked and
		// hintOn stays false.
		GameObject hiddenObjects = GameObject.Find("Game_Left/HiddenObjects");
		
		if(hiddenObjects != null)
		{
			int childCount = hiddenObjects.transform.childCount;
			
			for(int i = 0; i < childCount; i++)
			{
				if(hiddenObjects.transform.GetChild(i).collider2D.enabled == true)
				{
					GameObject hintChecker;
					
					GameObject leftObj = hiddenObjects.transform.GetChild(i).gameObject;
					string[] parts = leftObj.name.Split(new char[] {'_'});
					
					GameObject rightObj = GameObject.Find("Object_" + parts[1] + "_Right");
					
					//RightHint
					hintChecker = Instantiate(this.checker) as GameObject;
					// SetParent with false keeps the clone's local values; the anchored position
					// is then the object's world position expressed in the canvas's local space,
					// so the marker sits over the object.
					hintChecker.transform.SetParent(this.canvasRight.transform, false);
					hintChecker.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
					hintChecker.GetComponent<RectTransform>().anchoredPosition = this.canvasRight.transform.InverseTransformPoint(rightObj.transform.position);
					hintChecker.SetActive(true);
					hintChecker.transform.SetSiblingIndex(0);
					rightObj.collider2D.enabled = false;
					
					//LeftHint
					hintChecker = Instantiate(this.checker) as GameObject;
					hintChecker.transform.SetParent(this.canvasLeft.transform, false);
					hintChecker.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
					hintChecker.GetComponent<RectTransform>().anchoredPosition = this.canvasLeft.transform.InverseTransformPoint(leftObj.transform.position);
					hintChecker.SetActive(true);
					hintChecker.transform.SetSiblingIndex(0);
					leftObj.collider2D.enabled = false;
					
					// hintOn is set true so DisableHintAfterSeconds counts down for this hint and
					// no further hint can be bought until it ends.
					this.hints.hintOn = true;
					
					this.numberOfHiddenObjects += 1;				
					this.scoreText.text = this.numberOfHiddenObjects + " / " + this.numberOfObjects;
					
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
	/// Disable the Hints
	/// </summary>
	public void DisableHint()
	{
		// Resets hint state to the Awake defaults and makes the button interactable without a coin
		// check; a press with too few coins still goes to BuyCoins through Hint.
		this.hints.hintOn = false;
		this.hints.hintDisableTime = 1.5f;
		this.hints.hintInactivityTime = 10f;
		
		GameObject[] hintArray = GameObject.FindGameObjectsWithTag("Hint");
		
		if(hintArray != null)
		{
			this.EnableBtnHint();
		}
		else
		{
			Debug.LogWarning("hintsArray is null: " + hintArray);
		}
	}
	
	/// <summary>
	/// Checks the coins for hint./
	/// </summary>
	private void CheckCoinsForHint()
	{ 
		// Only ever enables the button; with too few coins it is left as it is.
		if(GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			this.EnableBtnHint();
		}
	}
	
	/// <summary>
	/// Enables the button hint.
	/// </summary>
	private void EnableBtnHint()
	{
		this.hints.btnHint.interactable = true;
	}
	
	/// <summary>
	/// Disables the button hint.
	/// </summary>
	private void DisableBtnHint()
	{
		this.hints.btnHint.interactable = false;
	}
	
	/// <summary>
	/// If there is not enough coins, show the BuyCoins Menu
	/// </summary>
	void BuyCoins()
	{
		// Works like a pause that does not wait for an animation: the video menu is shown, play
		// stops, StopAllCoroutines ends Playtimer at once and the game root is hidden. Only
		// UnityException is caught and logged; any other exception propagates to Hint.
		try
		{
			this.menuManager.ShowMenu(this.menus.videoForCoinsMenu);
			
			Variables.startGame = false;
			Variables.pauseOn = true;
			StopAllCoroutines();
					
			switch(GeneralSettings.gameNumberInLevel[0])
			{
			case 1:
				this.games.game1.SetActive(false);
				break;
			case 2:
				this.games.game2.SetActive(false);
				break;
			case 3:
				this.games.game3.SetActive(false);
				break;
			case 4:
				this.games.game4.SetActive(false);
				break;
			case 5:
				this.games.game5.SetActive(false);
				break;
			case 6:
				this.games.game6.SetActive(false);
				break;
			}
					
			this.ResetCombo();
			this.DisableHint();
			
			SoundManager.Instance.BackgroundMusicStop();
			SoundManager.Instance.BackgroundMenuMusicPlay();
			SoundManager.Instance.SoundClickPlay();
		}
		catch(UnityException ex)
		{
			Debug.LogError("ex.Message: " + ex.Message);
		}
		
	}
	
	/// <summary>
	/// If the player wants a video for coins (resume the game)
	/// </summary>
	public void VideoForCoinsYes()
	{
		// After requesting the ad video it restores play the same way ResumeGame does, with
		// playTime continuing, and the gameplay menu replaces the coin menu.
		BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();
		Variables.startGame = true;
		Variables.pauseOn = false;
		
		switch(GeneralSettings.gameNumberInLevel[0])
		{
			case 1:
				this.games.game1.SetActive(true);
				break;
			case 2:
				this.games.game2.SetActive(true);
				break;
			case 3:
				this.games.game3.SetActive(true);
				break;
			case 4:
				this.games.game4.SetActive(true);
				break;
			case 5:
				this.games.game5.SetActive(true);
				break;
			case 6:
				this.games.game6.SetActive(true);
				break;
		}
		StartCoroutine(Playtimer());
		
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		SoundManager.Instance.SoundClickPlay();
		SoundManager.Instance.SoundClickPlay();
		
		this.menuManager.ShowMenu(this.menus.gamePlayMenu);
	}
	
	/// <summary>
	/// If the player doesn't want a VideoForCoins (resume the game)
	/// </summary>
	public void VideoForCoinsNo()
	{
		// Same resume as VideoForCoinsYes without requesting a video, so coins stay as they were
		// and the next hint press with too few coins opens the coin menu again.
		Variables.startGame = true;
		Variables.pauseOn = false;
		
		switch(GeneralSettings.gameNumberInLevel[0])
		{
		case 1:
			this.games.game1.SetActive(true);
			break;
		case 2:
			this.games.game2.SetActive(true);
			break;
		case 3:
			this.games.game3.SetActive(true);
			break;
		case 4:
			this.games.game4.SetActive(true);
			break;
		case 5:
			this.games.game5.SetActive(true);
			break;
		case 6:
			this.games.game6.SetActive(true);
			break;
		}
		StartCoroutine(this.Playtimer());
		
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		SoundManager.Instance.SoundClickPlay();
		SoundManager.Instance.SoundClickPlay();
		
		this.menuManager.ShowMenu(this.menus.gamePlayMenu);
	}
	
	/// <summary>
	/// Raycast function that returned object name depending of the position of the screen on mouse click 
	/// (we use this because we want to avoid raycasting beside and behind the object)
	/// </summary>
	/// <returns>The funct2 d.</returns>
	/// <param name="v">v.</param>
	public string RaycastFunct2D(Vector3 v)
	{
		// Chooses the camera by screen half using integer division, e.g. width 1920 splits at 960,
		// so x 800 uses the left camera. A ray with zero direction returns the collider under that
		// point, so only a click on an object itself yields its name; otherwise the empty string
		// is returned.
		Vector2 worldPosition;
		
		//If raycast is on left side of the screen, hit the left canvas, if it's on the right hit the right canvas
		if(v.x < Screen.width/2)
		{
			worldPosition = this.cameraLeft.ScreenToWorldPoint(v);
		}
		else
		{
			worldPosition = this.cameraRight.ScreenToWorldPoint(v);	
		}
		
        RaycastHit2D hit = Physics2D.Raycast(worldPosition, Vector2.zero);
		
        if (hit.collider != null)
        { 
			return hit.transform.name;
        }
		
		return string.Empty;
	}
}
