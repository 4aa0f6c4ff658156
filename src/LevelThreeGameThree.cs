/*
 * Runs a spot-the-difference round shown by two cameras over matching left and right object sets.
 * Start puts both cameras at one random x, nudges the left camera by screen aspect, gives every
 * object its translated word, and after a delay StartGame builds the name-to-word dictionary,
 * turns off all colliders and lets RemoveFromScreen pick the objects that differ. Each frame,
 * Update passes clicks to FindHiddenObjects, which scores a hit and marks both halves of its pair,
 * and to Win, which saves progress once the found count reaches numberOfObjects. Counts, combos,
 * score and item texts live on gameController.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

public class LevelThreeGameThree : MonoBehaviour {

	/// <summary>
	/// Holds the shared round state (found count, score, combo flags, item texts, bingo and menus)
	/// that this script reads and updates.
	/// </summary>
	public GameControllerLevelThree gameController;
	/// <summary>
	/// Parallel arrays: index i on the left and index i on the right are the two views of the same
	/// object, so both arrays must keep the same order and length.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// How many differences are made and must be found; it is also the denominator in the "found /
	/// total" score text.
	/// </summary>
	public int numberOfObjects = 5;
	/// <summary>
	/// Dictionary keys captured in StartGame; only the first four are read, to fill the four item
	/// labels.
	/// </summary>
	private List<string> keys; 
	/// <summary>
	/// Name returned by the raycast for the current click; compared with a second raycast of the
	/// same mouse position before the click is handled.
	/// </summary>
	private string clickedOn;
	/// <summary>
	/// Name and word of the last found object, passed on to gameController.ChangeObjectInList.
	/// </summary>
	private string key; 
	private string value; 
	private string test; 
	/// <summary>
	/// Score added for each object found; set to 10000 in Start.
	/// </summary>
	private int pointsPerObject;
	private AnimatorStateInfo stateInfo;
	/// <summary>
	/// Indices of the objects picked in RemoveFromScreen; slot i holds the pick for difference i
	/// and is used for both the left and right arrays.
	/// </summary>
	private int[] randomNumber = new int[5];
	/// <summary>
	/// Template cloned twice per found object, once into each canvas, to mark the spot.
	/// </summary>
	public GameObject checker;
	public GameObject canvasLeft;
	public GameObject canvasRight;
	public Camera cameraLeft;
	public Camera cameraRight;
	/// <summary>
	/// Shared x position given to both cameras in Start, so both halves show the same part of the
	/// scene.
	/// </summary>
	public float randomCameraPosition;
	
	void Start() {
		
		// Cleared before any click so the string comparisons in FindHiddenObjects never see null.
		clickedOn = string.Empty; key = string.Empty; value = string.Empty;
		
		pointsPerObject = 10000;
		// The score label starts at zero found, e.g. "0 / 5" with the default of five objects.
		gameController.scoreText.text = "0 / " + numberOfObjects;
		// Random float between -2.5 and 2.5 world units, so each round frames a different slice of
		// the scene.
		randomCameraPosition = UnityEngine.Random.Range(-2.5f, 2.5f);
		
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);
		
		// Only the left camera gets an aspect-dependent offset; the right camera keeps the random
		// x unchanged.
		float xPositionLeft = cameraLeft.transform.position.x;
		
		// Wider screens get the larger shift. For example, aspect 1.78 passes the first test and
		// moves left by 0.075, so a random x of 1.0 becomes 0.925. An aspect of exactly 1.6 fails
		// "> 1.6" and lands in the "16:10" branch; anything at or below 1.3 falls through to
		// "unknown aspect" with 0.058.
		if(Camera.main.aspect > 1.7f) {
			Debug.Log("16:9");
			xPositionLeft -= 0.075f;
		} else if(Camera.main.aspect > 1.6f) {
			Debug.Log("15:9");
			xPositionLeft -= 0.06f;
		} else if(Camera.main.aspect >= 1.6f) {
			Debug.Log("16:10");
			xPositionLeft -= 0.06f;
		} else if(Camera.main.aspect >= 1.5f) {
			Debug.Log("3:2");
			xPositionLeft -= 0.058f;
		} else if(Camera.main.aspect > 1.3f) {
			Debug.Log("4:3");
			xPositionLeft -= 0.058f;
		} else {
			Debug.Log("unknown aspect");
			xPositionLeft -= 0.058f;
		}
		
		// y and z of the left camera are kept; only x takes the adjusted value.
		Vector3 newPosition = new Vector3(xPositionLeft, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = newPosition;
		
		// Each enum value of objectsBlindPlace, cast to int, is the slot of that object in the
		// array, so the enum order must match the array order set in the scene. Every left object
		// gets the word the item list will show for it.
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.windowBlind].GetComponent<HiddenObject>().translatedWord = LanguageManager.windowBlind;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.binoculars].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.washingMachine].GetComponent<HiddenObject>().translatedWord = LanguageManager.washingMachine;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.pumpkin].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.beerKeg].GetComponent<HiddenObject>().translatedWord = LanguageManager.beerKeg;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.amplifier].GetComponent<HiddenObject>().translatedWord = LanguageManager.amplifier;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.stool].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.giraffeLamp].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.guitar].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.surfboard].GetComponent<HiddenObject>().translatedWord = LanguageManager.surfboard;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.present].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.trumpet].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.hydrant].GetComponent<HiddenObject>().translatedWord = LanguageManager.hydrant;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.securityCamera].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.tireSwing].GetComponent<HiddenObject>().translatedWord = LanguageManager.tireSwing;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.radio].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.woodenPlane].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.hanger].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.speedLimitSign].GetComponent<HiddenObject>().translatedWord = LanguageManager.speedLimitSign;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.satelliteDish].GetComponent<HiddenObject>().translatedWord = LanguageManager.satelliteDish;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.number3].GetComponent<HiddenObject>().translatedWord = LanguageManager.number3;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.flower].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueFlower;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.boomerang].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.loudSpeaker].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.discoBall].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.spotlight].GetComponent<HiddenObject>().translatedWord = LanguageManager.spotlight;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.globe].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.birdCage].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.fan].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.redCar].GetComponent<HiddenObject>().translatedWord = LanguageManager.redCar;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.stopSign].GetComponent<HiddenObject>().translatedWord = LanguageManager.stopSign;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.pigPin].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.carnevalMask].GetComponent<HiddenObject>().translatedWord = LanguageManager.carnevalMask;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.voleyballBall].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.frogPin].GetComponent<HiddenObject>().translatedWord = LanguageManager.frogPin;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.redVase].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.garbageCan].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.lizard].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.airConditioner].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.shipsWheel].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.megaphone].GetComponent<HiddenObject>().translatedWord = LanguageManager.megaphone;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.bearPin].GetComponent<HiddenObject>().translatedWord = LanguageManager.bearPin;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.birdPin].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdPin;
		hiddenObjectsInThisGame_left[(int)objectsBlindPlace.plushBunny].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushBunny;
		
		// The right set gets the same words as the left, so whichever side the player clicks, the
		// found word matches the item list.
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.windowBlind].GetComponent<HiddenObject>().translatedWord = LanguageManager.windowBlind;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.binoculars].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.washingMachine].GetComponent<HiddenObject>().translatedWord = LanguageManager.washingMachine;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.pumpkin].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.beerKeg].GetComponent<HiddenObject>().translatedWord = LanguageManager.beerKeg;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.amplifier].GetComponent<HiddenObject>().translatedWord = LanguageManager.amplifier;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.stool].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.giraffeLamp].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.guitar].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.surfboard].GetComponent<HiddenObject>().translatedWord = LanguageManager.surfboard;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.present].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.trumpet].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.hydrant].GetComponent<HiddenObject>().translatedWord = LanguageManager.hydrant;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.securityCamera].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.tireSwing].GetComponent<HiddenObject>().translatedWord = LanguageManager.tireSwing;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.radio].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.woodenPlane].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.hanger].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.speedLimitSign].GetComponent<HiddenObject>().translatedWord = LanguageManager.speedLimitSign;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.satelliteDish].GetComponent<HiddenObject>().translatedWord = LanguageManager.satelliteDish;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.number3].GetComponent<HiddenObject>().translatedWord = LanguageManager.number3;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.flower].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueFlower;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.boomerang].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.loudSpeaker].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.discoBall].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.spotlight].GetComponent<HiddenObject>().translatedWord = LanguageManager.spotlight;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.globe].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.birdCage].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.fan].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.redCar].GetComponent<HiddenObject>().translatedWord = LanguageManager.redCar;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.stopSign].GetComponent<HiddenObject>().translatedWord = LanguageManager.stopSign;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.pigPin].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.carnevalMask].GetComponent<HiddenObject>().translatedWord = LanguageManager.carnevalMask;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.voleyballBall].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.frogPin].GetComponent<HiddenObject>().translatedWord = LanguageManager.frogPin;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.redVase].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.garbageCan].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.lizard].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.airConditioner].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.shipsWheel].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.megaphone].GetComponent<HiddenObject>().translatedWord = LanguageManager.megaphone;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.bearPin].GetComponent<HiddenObject>().translatedWord = LanguageManager.bearPin;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.birdPin].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdPin;
		hiddenObjectsInThisGame_right[(int)objectsBlindPlace.plushBunny].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushBunny;
		
		// StartGame runs after gameController.startGameTime seconds rather than at once.
		Invoke("StartGame", gameController.startGameTime);
	}
	
	private void StartGame() {
		// Only acts when the saved game number for level index 3 is 3; the same check gates Win
		// and FindHiddenObjects, and Win's increment turns all three off.
		if(GeneralSettings.gameNumberInLevel[3] == 3) {
			Variables.startGame = true;
			
			// All colliders start off, so nothing is clickable until RemoveFromScreen enables the
			// chosen pairs. The loop uses the left length for both arrays, so the right array must
			// be at least as long.
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}
			
			// Built from the left set only: name to translated word. Dictionary.Add throws on a
			// duplicate key, so every hiddenObjectName in the left array must be unique.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			// Fills the four item labels from the first four keys; with fewer than four objects
			// the indexing throws.
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			RemoveFromScreen();
			
		}

	}
	
	void Update() {
		
		// Variables.startGame is set in StartGame and cleared in Win, so input handling, the win
		// check and the wrong-answer pause run only while the round is live.
		if(Variables.startGame) {
			FindHiddenObjects();	
			Win ();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}
	
	/// <summary>
	/// Picks numberOfObjects distinct indices whose left object lies inside the left camera's view,
	/// hides the picture on one side of each pair, and enables the pair's collider so only these
	/// differences can be clicked.
	/// </summary>
	public void RemoveFromScreen() {
		Vector3 leftWorldPosition;
		
		Vector3 rightWorldPosition; //desni
		//rubovi kamere u world coordinates:
		leftWorldPosition = cameraLeft.ViewportToWorldPoint( new Vector3(0, 0, cameraLeft.nearClipPlane) );
		rightWorldPosition = cameraLeft.ViewportToWorldPoint( new Vector3(1, 0, cameraLeft.nearClipPlane) );

		for(int i = 0; i < numberOfObjects; i++) {
			
			// A candidate is drawn, then redrawn while it already sits in randomNumber.
			int randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			
			while(randomNumber.Contains(randomIndex) == true) { //new random number if there is one already
				randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}
			
			// An object counts as on screen only when its x is more than 0.2 world units inside
			// both edges. For example, with edges at -3 and 3, an object at x 2.9 is rejected and
			// redrawn, while one at 2.7 is kept. Each redraw is checked again for repeats.
			while(!(hiddenObjectsInThisGame_left[randomIndex].transform.position.x > leftWorldPosition.x + 0.200f
			        && hiddenObjectsInThisGame_left[randomIndex].transform.position.x < rightWorldPosition.x - 0.200f)) {
				
				randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				
				while(randomNumber.Contains(randomIndex) == true) { //new random number if there is one already
					randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				
				Debug.Log(" is outside screen");	
			}
			
			randomNumber[i] = randomIndex; //the same random number (not smaller) for view element left and right
			
			Debug.Log ("i: " + i);
			
			// When the draw returns 1 the picture is hidden on the left copy, otherwise on the
			// right copy; the two copies of that index then differ, and that is what the player
			// must spot.
			if(Randomness.RndRange(1, 3) == 1) {
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			} else {
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}
		
		// Done after all picks, once randomNumber holds every chosen index.
		for(int i = 0; i < numberOfObjects; i++) {
			Debug.Log ("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			// Colliders are enabled by hiddenObjectName. Each left and right pair carries the same
			// name, so the right object's name stands for the pair.
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}
	
	/// <summary>
	/// Runs every frame while the round is live. Clearing startGame first stops Update from calling
	/// Win again, so the coins, points and game-number increment are applied once.
	/// </summary>
	void Win() {
		if(GeneralSettings.gameNumberInLevel[3] == 3) {
			if(gameController.numberOfHiddenObjects == numberOfObjects) {
				Variables.startGame = false;
				StartCoroutine(WiatBeforeEnding());

				// Moves progress to the next game in level index 3 and adds the level-end coins
				// and this round's points; all three values are written to PlayerPrefs and saved
				// right away.
				GeneralSettings.gameNumberInLevel[3]++;
				GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.points[3] += gameController.pointsSum;

				PlayerPrefs.SetInt("levelThreeGameNumber", GeneralSettings.gameNumberInLevel[3]);
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt("pointsInLevelThree", GeneralSettings.points[3]);
				PlayerPrefs.Save();
			}
		}
	}
	
	/// <summary>
	/// Delays the results screen by about 2.1 seconds in all: a 1.0 second wait, then an Invoke
	/// with 1.1 seconds more.
	/// </summary>
	private IEnumerator WiatBeforeEnding() {
		yield return new WaitForSeconds(1.0f);
		Invoke("CallFinishLevelHolder", 1.1f);
	}
	
	/// <summary>
	/// Clears the combo, opens the high-score menu and asks its script, by SendMessage, to run
	/// FinishHolderInHighScoreMenu.
	/// </summary>
	private void CallFinishLevelHolder() {
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}
	
	void FindHiddenObjects() {
			
		if(GeneralSettings.gameNumberInLevel[3] == 3) {
			
			if(Input.GetMouseButtonDown(0)) {
				// The raycast returns the name of what lies under the pointer; the click is
				// handled only when two raycasts at the same position return the same name.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);					
				Debug.Log ("result: " + result);
				if(clickedOn.Equals(result)) {
					
					// A click on either background counts as a wrong answer; the flag tells
					// WrongAnswer which side was clicked, true for the left.
					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight")) {
						
						Debug.Log ("background: ");
						if(result.Equals("BackgroundLeft")) {
							gameController.WrongAnswer(true);
						} else {
							gameController.WrongAnswer(false);
						}
						
					} else if(result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight")) {
						
						Debug.Log ("other: ");
						return;

					} else {
						
						Debug.Log ("object: ");
						// Any other name is taken as a hidden object and looked up by name in the
						// scene.
						GameObject hittedObject = GameObject.Find(result);
						// Only objects whose collider is enabled score: RemoveFromScreen enables
						// the chosen pairs, and SpawnCheckImage turns both halves off after a hit,
						// so a found pair cannot score twice.
						if(hittedObject.collider2D.enabled == true) {
						
							SetBingo(result, hittedObject);
							gameController.numberOfHiddenObjects++; //one more hidden item is found
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							gameController.AddScore(pointsPerObject);
							// The name and word come from the object that was hit, which may be
							// the left or right copy; both carry the same name and word.
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
							gameController.ChangeObjectInList(key, value); //change text
							gameController.FillCombo();
							gameController.ResetWrongAnswers();
							gameController.DisableHint();
							SpawnCheckImage(hittedObject);
						}
					}
				}
			}
			// Runs each frame while this game is active, whether or not there was a click, except
			// on frames that returned early above.
			gameController.ComboByTime();
		}		
	}

	/// <summary>
	/// Marks a found pair on both halves. Names are expected in the form
	/// "Object_&lt;id&gt;_&lt;Side&gt;", e.g. "Object_7_Left" gives the partner "Object_7_Right"; a
	/// name with fewer than three parts makes substrings[2] throw.
	/// </summary>
	public void SpawnCheckImage(GameObject item) {

		GameObject newChecker;
		string name = item.name;
		string itemToSetLeft = string.Empty;
		string itemToSetRight = string.Empty;
		
		char delimiter = '_';
		string[] substrings = name.Split(delimiter);
		
		// Any third part other than "Right" is treated as the left copy.
		if(substrings[2] == "Right") {
			itemToSetRight = item.name;
			itemToSetLeft =  "Object_" + substrings[1] + "_Left";	
		} else {
			itemToSetRight = "Object_" + substrings[1] + "_Right";	
			itemToSetLeft =  item.name;
		}
		
		GameObject leftItem = GameObject.Find(itemToSetLeft);
		GameObject rightItem = GameObject.Find(itemToSetRight);
		
		// One checker per canvas: each is placed at its own side's object, turned into
		// canvas-local coordinates, set to 0.8 scale and moved to sibling index 0 so it draws
		// before the other children of that canvas.
		newChecker = Instantiate(checker) as GameObject;
		newChecker.transform.SetParent(canvasRight.transform, false);
		newChecker.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);			
		newChecker.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightItem.transform.position);
		newChecker.SetActive(true);
		newChecker.transform.SetSiblingIndex(0);
		
		// Both colliders of the pair are turned off here, so neither half can be clicked again.
		leftItem.collider2D.enabled = false;

		newChecker = Instantiate(checker) as GameObject;
		newChecker.transform.SetParent(canvasLeft.transform, false);
		newChecker.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);			
		newChecker.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftItem.transform.position);
		newChecker.SetActive(true);
		newChecker.transform.SetSiblingIndex(0);
		
		rightItem.collider2D.enabled = false;

	}

	/// <summary>
	/// Moves the single shared bingo effect to the canvas of the clicked side, restarts its
	/// animation at the object, and sets its multiplier label from the current combo.
	/// </summary>
	private void SetBingo(string result, GameObject item) {
		
		string name = item.name;
		Debug.Log (name);
		char delimiter = '_';
		string[] substrings = name.Split(delimiter);
		if(substrings[2] == "Right") {
        	gameController.bingos.bingo.transform.SetParent(canvasRight.transform); //postavlja bingo u taj canvas, ali da je mozda i je tamo vec bio
		} else if(substrings[2] == "Left") {
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}
	
		// Reads layer 0 to see whether the bingo animation is already playing from an earlier hit.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f); //This line will invoke if you rapidly press left button twice.  
		} 
		
		// Starts the bingo state; when it was already running, the call above has already rewound
		// it to time 0.
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		// Flags are tested from 2x upward and the first true one wins; with none set, the label
		// reads "X1".
		if(gameController.combos.combo2x) {
			gameController.bingos.bingoMultiplierText.text = "X2";
		} else if(gameController.combos.combo3x) {
			gameController.bingos.bingoMultiplierText.text = "X3";
		} else if(gameController.combos.combo4x) {
			gameController.bingos.bingoMultiplierText.text = "X4";
		} else if(gameController.combos.combo5x) {
			gameController.bingos.bingoMultiplierText.text = "X5";
		} else if(gameController.combos.combo6x) {
			gameController.bingos.bingoMultiplierText.text = "X6";
		} else {
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
	}
}
