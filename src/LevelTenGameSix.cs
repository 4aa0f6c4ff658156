/*
 * Runs one spot-the-difference round in which the same set of objects appears under a left and a
 * right camera and a few are hidden on one side. Start gives both cameras a random shared X,
 * nudges the left one by an aspect-dependent amount, gives every object on both sides its
 * localized word, then schedules StartGame after the controller's start delay. StartGame runs only
 * when the level's stored game number is 6: it disables all colliders, builds the controller's
 * name-to-word dictionary, fills the item list and calls RemoveFromScreen, which hides the chosen
 * pictures and re-enables their colliders. From then on Update handles clicks and scores found
 * pairs through SetBingo and SpawnCheckImage. Once every hidden object is found, Win saves the
 * rewards and opens the high-score menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

public class LevelTenGameSix : MonoBehaviour {

	/// <summary>
	/// The shared controller holds the score text, item list, hidden-object dictionary and counters
	/// that this script reads and updates.
	/// </summary>
	public GameControllerLevelTen gameController;

	/// <summary>
	/// Left and right arrays are paired by index, so entry i on each side must be the same object;
	/// Start indexes 0 to 44, so each side needs at least 45 entries.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;

	/// <summary>
	/// Key list copied from the controller's dictionary in StartGame; its first four entries fill
	/// the item list.
	/// </summary>
	private List<string> keys;

	/// <summary>
	/// Name of the collider under the last click, as returned by the controller's 2D raycast.
	/// </summary>
	private string clickedOn;
	/// <summary>
	/// Name and translated word of the last found object, passed together to ChangeObjectInList.
	/// </summary>
	private string key;
	private string value;
	private string test;

	/// <summary>
	/// Points awarded per found object, set in Start and handed to AddScore.
	/// </summary>
	private int pointsPerObject;

	/// <summary>
	/// Last sampled state of the bingo animator's base layer, used to decide whether to restart the
	/// animation.
	/// </summary>
	private AnimatorStateInfo stateInfo;

	/// <summary>
	/// Prefab cloned twice per find, once onto each canvas, to mark the pair.
	/// </summary>
	public GameObject checker;
	public GameObject canvasLeft;
	public GameObject canvasRight;
	public Camera cameraLeft;
	public Camera cameraRight;
	/// <summary>
	/// Shared X that both cameras start at, drawn in Start.
	/// </summary>
	public float randomCameraPosition;

	/// <summary>
	/// How many objects get hidden and must be found. It must not exceed the seven slots in
	/// randomNumber, and both the score text and the win check compare against it.
	/// </summary>
	public int numberOfObjects = 7;
	// Indices of the objects removed from the screen
	private int[] randomNumber = Enumerable.Repeat (-1, 7).ToArray ();


	void Start () {

		clickedOn = key = value = string.Empty;

		pointsPerObject = 10000;

		// Score text starts as found over total, e.g. "0 / 7".
		gameController.scoreText.text = "0 / " + numberOfObjects;

		// UnityEngine.Random.Range on floats includes both ends, so X lies in [-2.5, 2.5]; giving
		// both cameras the same X keeps the two views on the same part of the scene.
		randomCameraPosition = UnityEngine.Random.Range (-2.5f, 2.5f);

		cameraLeft.transform.position = new Vector3 (randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3 (randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		float tempPosX = cameraLeft.transform.position.x;

		// The left camera is shifted left by a small aspect-dependent amount; the checks run from
		// widest to narrowest and the first match wins. A 16:9 screen (aspect about 1.78) takes
		// 0.075, so a drawn X of 1.0 puts the left camera at 0.925 and the right one at 1.0. An
		// aspect of exactly 1.6 fails the first two tests and takes the 16:10 branch.
		if (Camera.main.aspect > 1.7f) {

			Debug.Log ("16:9");
			
			tempPosX -= 0.075f;

		} else if (Camera.main.aspect > 1.6f) {

			Debug.Log ("15:9");

			tempPosX -= 0.06f;
			
		} else if (Camera.main.aspect >= 1.6f) {
			
			Debug.Log ("16:10");

			tempPosX -= 0.06f;
			
		} else if (Camera.main.aspect >= 1.5f) {

			Debug.Log ("3:2");

			tempPosX -= 0.058f;
			
		} else if (Camera.main.aspect > 1.3f) {
			
			Debug.Log ("4:3");

			tempPosX -= 0.058f;
			
		}
		else{
			// Aspects of 1.3 or less land here and get the same 0.058 shift as 3:2 and 4:3.
			Debug.Log ("unknown aspect");
			
			tempPosX -= 0.058f;
			
		}

		// Only the left camera is moved again; the right one keeps the unshifted X.
		Vector3 tempLeftPos = new Vector3 (tempPosX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		
		cameraLeft.transform.position = tempLeftPos;

		// Each index gets the same word on both sides, so a pair shares one translated name.
		hiddenObjectsInThisGame_left [0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.headStatue;
		hiddenObjectsInThisGame_left [1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_left [2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.espressoMachine;
		hiddenObjectsInThisGame_left [3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.greenTruck;
		hiddenObjectsInThisGame_left [4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trombone;
		hiddenObjectsInThisGame_left [5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.toyFrog;
		hiddenObjectsInThisGame_left [6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fryingPan;
		hiddenObjectsInThisGame_left [7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cookingPot;
		hiddenObjectsInThisGame_left [8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stuffedMouseToy;
		hiddenObjectsInThisGame_left [9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.scale;
		hiddenObjectsInThisGame_left [10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.laptop;
		hiddenObjectsInThisGame_left [11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.binoculars;
		hiddenObjectsInThisGame_left [12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.oliveOil;
		hiddenObjectsInThisGame_left [13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_left [14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame_left [15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.wateringCan;
		hiddenObjectsInThisGame_left [16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.seagull;
		hiddenObjectsInThisGame_left [17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.copier;
		hiddenObjectsInThisGame_left [18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.basketball;
		hiddenObjectsInThisGame_left [19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trophy;
		hiddenObjectsInThisGame_left [20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.hourglass;
		hiddenObjectsInThisGame_left [21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bonnet;
		hiddenObjectsInThisGame_left [22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_left [23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redToyCar;
		hiddenObjectsInThisGame_left [24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_left [25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.womansShoe;
		hiddenObjectsInThisGame_left [26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.calculator;
		hiddenObjectsInThisGame_left [27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.iron;
		hiddenObjectsInThisGame_left [28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.birdie;
		hiddenObjectsInThisGame_left [29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cameraHO;
		hiddenObjectsInThisGame_left [30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.americanPie;
		hiddenObjectsInThisGame_left [31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.grater;
		hiddenObjectsInThisGame_left [32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_left [33].GetComponent<HiddenObject> ().translatedWord = LanguageManager.boxingGlove;
		hiddenObjectsInThisGame_left [34].GetComponent<HiddenObject> ().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_left [35].GetComponent<HiddenObject> ().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_left [36].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lemons;
		hiddenObjectsInThisGame_left [37].GetComponent<HiddenObject> ().translatedWord = LanguageManager.honey;
		hiddenObjectsInThisGame_left [38].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pitcher;
		hiddenObjectsInThisGame_left [39].GetComponent<HiddenObject> ().translatedWord = LanguageManager.teapot;
		hiddenObjectsInThisGame_left [40].GetComponent<HiddenObject> ().translatedWord = LanguageManager.peppermill;
		hiddenObjectsInThisGame_left [41].GetComponent<HiddenObject> ().translatedWord = LanguageManager.saltshaker;
		hiddenObjectsInThisGame_left [42].GetComponent<HiddenObject> ().translatedWord = LanguageManager.twine;
		hiddenObjectsInThisGame_left [43].GetComponent<HiddenObject> ().translatedWord = LanguageManager.olives;
		hiddenObjectsInThisGame_left [44].GetComponent<HiddenObject> ().translatedWord = LanguageManager.teaCaddy;

		// Mirrors the left assignments index for index.
		hiddenObjectsInThisGame_right [0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.headStatue;
		hiddenObjectsInThisGame_right [1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_right [2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.espressoMachine;
		hiddenObjectsInThisGame_right [3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.greenTruck;
		hiddenObjectsInThisGame_right [4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trombone;
		hiddenObjectsInThisGame_right [5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.toyFrog;
		hiddenObjectsInThisGame_right [6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fryingPan;
		hiddenObjectsInThisGame_right [7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cookingPot;
		hiddenObjectsInThisGame_right [8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stuffedMouseToy;
		hiddenObjectsInThisGame_right [9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.scale;
		hiddenObjectsInThisGame_right [10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.laptop;
		hiddenObjectsInThisGame_right [11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.binoculars;
		hiddenObjectsInThisGame_right [12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.oliveOil;
		hiddenObjectsInThisGame_right [13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_right [14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame_right [15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.wateringCan;
		hiddenObjectsInThisGame_right [16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.seagull;
		hiddenObjectsInThisGame_right [17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.copier;
		hiddenObjectsInThisGame_right [18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.basketball;
		hiddenObjectsInThisGame_right [19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trophy;
		hiddenObjectsInThisGame_right [20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.hourglass;
		hiddenObjectsInThisGame_right [21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bonnet;
		hiddenObjectsInThisGame_right [22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_right [23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redToyCar;
		hiddenObjectsInThisGame_right [24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_right [25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.womansShoe;
		hiddenObjectsInThisGame_right [26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.calculator;
		hiddenObjectsInThisGame_right [27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.iron;
		hiddenObjectsInThisGame_right [28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.birdie;
		hiddenObjectsInThisGame_right [29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cameraHO;
		hiddenObjectsInThisGame_right [30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.americanPie;
		hiddenObjectsInThisGame_right [31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.grater;
		hiddenObjectsInThisGame_right [32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_right [33].GetComponent<HiddenObject> ().translatedWord = LanguageManager.boxingGlove;
		hiddenObjectsInThisGame_right [34].GetComponent<HiddenObject> ().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_right [35].GetComponent<HiddenObject> ().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_right [36].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lemons;
		hiddenObjectsInThisGame_right [37].GetComponent<HiddenObject> ().translatedWord = LanguageManager.honey;
		hiddenObjectsInThisGame_right [38].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pitcher;
		hiddenObjectsInThisGame_right [39].GetComponent<HiddenObject> ().translatedWord = LanguageManager.teapot;
		hiddenObjectsInThisGame_right [40].GetComponent<HiddenObject> ().translatedWord = LanguageManager.peppermill;
		hiddenObjectsInThisGame_right [41].GetComponent<HiddenObject> ().translatedWord = LanguageManager.saltshaker;
		hiddenObjectsInThisGame_right [42].GetComponent<HiddenObject> ().translatedWord = LanguageManager.twine;
		hiddenObjectsInThisGame_right [43].GetComponent<HiddenObject> ().translatedWord = LanguageManager.olives;
		hiddenObjectsInThisGame_right [44].GetComponent<HiddenObject> ().translatedWord = LanguageManager.teaCaddy;

		// Delayed by the controller's start time; Update does nothing until StartGame sets
		// Variables.startGame.
		Invoke ("StartGame", gameController.startGameTime);
	}
	
	void StartGame () {

		// Index 8 of world2GameNumberInLevel holds this level's current game. Only game 6 runs
		// this script's logic, and the same check gates clicks and the win test.
		if (GeneralSettings.world2GameNumberInLevel [8] == 6) {
			
			Variables.startGame = true;
			
			// All colliders start off so that only the objects later picked by RemoveFromScreen
			// can be clicked and scored. The right array is read with the left array's index, so
			// it must be at least as long.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				
				hiddenObjectsInThisGame_left [i].collider2D.enabled = false;
				
				hiddenObjectsInThisGame_right [i].collider2D.enabled = false;
				
			}
			
			// The dictionary is keyed by hiddenObjectName from the left side only; Add throws if
			// two objects share a name.
			gameController.hiddenObjectsDictionary = new Dictionary<string,string> (hiddenObjectsInThisGame_left.Length);
			
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				gameController.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().hiddenObjectName, hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().translatedWord);
			}
			
			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);
			
			// Needs at least four entries; each slot shows the translated word for one key.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];
			
			// Runs after the colliders are turned off, because it re-enables the colliders of the
			// chosen objects.
			RemoveFromScreen ();
			
		}
		
	}
	
	void Update () {
		
		// Stays false before StartGame and after Win, so input handling and the win check stop
		// once the round ends.
		if (Variables.startGame) {
			
			FindHiddenObjects ();
			Win ();
			gameController.PauseGameOnFiveWrongAnswers ();
		}
		
	}
	
	public void RemoveFromScreen () {
		
		// The left camera's viewport points (0,0) and (1,0) at the near clip plane give the world
		// X of the left and right screen edges; only their x values are used.
		Vector3 bottomLeftLeft = cameraLeft.ViewportToWorldPoint (new Vector3 (0, 0, cameraLeft.nearClipPlane));
		Vector3 bottomRightLeft = cameraLeft.ViewportToWorldPoint (new Vector3 (1, 0, cameraLeft.nearClipPlane));
		
		// Each pass picks one index that is not yet used and lies inside the screen margin, stores
		// it, then hides its picture on one side. At least numberOfObjects distinct left objects
		// must sit within the margin for the draw to finish.
		for (int i = 0; i < numberOfObjects; i++) {
			
			int random = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
			
			// randomNumber starts as all -1, which matches no index, so the first draw is taken as
			// is; later draws repeat until they miss every stored index.
			while (randomNumber.Contains (random)) {
				
				random = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				
			}
			
			// An object counts as on screen only if its X lies more than 0.2 inside both edges;
			// with edges at -4 and 4 it must lie strictly between -3.8 and 3.8. A rejected draw is
			// replaced and checked again against the stored indices before the position test
			// repeats.
			while (!(hiddenObjectsInThisGame_left [random].transform.position.x > bottomLeftLeft.x + 0.2f && hiddenObjectsInThisGame_left [random].transform.position.x < bottomRightLeft.x - 0.2f )) {
				
				random = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				
				while (randomNumber.Contains (random)) {
					
					random = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
					
				}
				
				Debug.Log (" is outside screen");
				
			}
			
			randomNumber [i] = random;
			Debug.Log ("i: " + i);
			
			// A result of 1 hides the left picture and any other value hides the right one, so the
			// missing piece can be on either side.
			int rand = Randomness.RndRange (1, 3);
			
			if (rand == 1) {
				
				// Only the child at AnimationHolder/Picture is deactivated; the object itself
				// stays active with its collider.
				hiddenObjectsInThisGame_left [randomNumber [i]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive (false);
				
			} else {
				
				hiddenObjectsInThisGame_right [randomNumber [i]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive (false);
				
			}
			
		}
		
		// Colliders are enabled by the right-side object's hiddenObjectName. Both sides share the
		// same names, so the lookup is the same whichever side was hidden.
		for (int i = 0; i < numberOfObjects; i++) {
			
			Debug.Log ("Object to find is: " + hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject> ().translatedWord);
			
			// Enabling these colliders is what lets FindHiddenObjects score them, since it checks
			// collider2D.enabled before awarding points.
			gameController.EnableCollider (hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject> ().hiddenObjectName);
			
		}
		
	}
	
	void Win () {
		
		// numberOfHiddenObjects is raised once per scored pair in FindHiddenObjects, so with seven
		// objects the round ends on the seventh find.
		if (GeneralSettings.world2GameNumberInLevel [8] == 6 && gameController.numberOfHiddenObjects == numberOfObjects) {
			Debug.Log ("Win");
			
			// Clearing the flag first stops Update from calling Win again on the next frame, so
			// rewards are added and saved only once.
			Variables.startGame = false;
			
			// The menu appears about 2.1 seconds later: one second waited in the coroutine plus
			// the 1.1 second Invoke.
			StartCoroutine (WiatBeforeEnding ());
			
			GeneralSettings.world2GameNumberInLevel [8] = 6;
			// Coins and this level's points are raised in memory, then written to PlayerPrefs
			// under their keys; Save flushes them to storage.
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			
			GeneralSettings.world2Points [8] += gameController.pointsSum;
			PlayerPrefs.SetInt ("levelTenGameNumber", GeneralSettings.world2GameNumberInLevel [8]);
			
			PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt ("pointsInLevelTen", GeneralSettings.world2Points [8]);
			
			PlayerPrefs.Save ();
			
		}
		
	}
	
	IEnumerator WiatBeforeEnding () {
		
		yield return new WaitForSeconds (1f);
		
		Invoke ("CallFinishLevelHolder", 1.1f);
		
	}
	
	/// <summary>
	/// Resets the combo, shows the high-score menu and tells its script to finish; RequireReceiver
	/// makes Unity log an error if no component handles FinishHolderInHighScoreMenu.
	/// </summary>
	void CallFinishLevelHolder () {

		gameController.ResetCombo ();
		gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
		
	}
	
	void FindHiddenObjects () {
		
		if (GeneralSettings.world2GameNumberInLevel [8] == 6) {
			
			// A click resolves to the name of the collider hit by the controller's 2D raycast. The
			// left and right backgrounds count as wrong answers for their side; UI elements, an
			// empty result and ColliderLeft or ColliderRight are ignored; any other name is
			// treated as an object.
			if (Input.GetMouseButtonDown (0)) {
				
				clickedOn = gameController.RaycastFunct2D (Input.mousePosition);

				string result = gameController.RaycastFunct2D (Input.mousePosition);

				Debug.Log ("result: " + result);
				
				if (clickedOn.Equals (result)) {
					
						if (result.Equals ("BackgroundLeft") || result.Equals ("BackgroundRight")) {
							
						Debug.Log ("background: " + result);

						if (result.Equals ("BackgroundLeft")) {

							// true marks a miss on the left background and false one on the right.
							gameController.WrongAnswer (true);

						} else {

							gameController.WrongAnswer (false);

						}
						
					} else if (result.Equals ("Buttons") || result.Equals ("BuyCoins") || result.Equals ("ButtonPause") || result.Equals ("ButtonHint") || result.Equals (string.Empty) || result.Equals ("ColliderLeft") || result.Equals ("ColliderRight")) {
						
						Debug.Log ("other: ");

						// Returning here also skips ComboByTime for this frame.
						return;
						
					} else {
						
						Debug.Log ("object: ");
						
						// Find looks up the active object by the raycast name, so object names in
						// the scene must be unique.
						GameObject go = GameObject.Find (result);
						
						// A disabled collider means the object was never hidden or its pair was
						// already found; such clicks do nothing and are not counted as wrong.
						if (go.collider2D.enabled) {
							
							SetBingo (result, go);
							
							// This counter feeds both the score text, e.g. "3 / 7", and the Win
							// check.
							gameController.numberOfHiddenObjects++;
							
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							
							gameController.AddScore (pointsPerObject);
							
							key = GameObject.Find (result).GetComponent<HiddenObject> ().hiddenObjectName;
							
							value = GameObject.Find (result).GetComponent<HiddenObject> ().translatedWord;
							
							// Hands the found object's name and word to the controller so the item
							// list can be updated.
							gameController.ChangeObjectInList (key, value);
							
							gameController.FillCombo ();
							
							gameController.ResetWrongAnswers ();
							
							gameController.DisableHint ();
							
							// Runs last because it disables both colliders of the pair, which
							// blocks a second score on either side.
							SpawnCheckImage (go);

						}
						
					}
					
				}
				
			}
			
			// Runs on every frame of game 6, with or without a click, except frames cut short by
			// the return above.
			gameController.ComboByTime ();
			
		}
		
	}

	/// <summary>
	/// Marks a found pair on both screens and turns off both colliders. Names must follow
	/// Object_&lt;id&gt;_Left or Object_&lt;id&gt;_Right: the part after the second underscore
	/// picks the side, and the middle part builds the mirror's name, so Object_12_Left yields
	/// Object_12_Right. A name with fewer than three parts throws.
	/// </summary>
	public void SpawnCheckImage (GameObject item) {

		GameObject NowObject;

		string name = item.name;

		string leftName;
		string rightName;

		char[] seperator = {'_'};

		string[] splitedName = name.Split (seperator);

		if (splitedName [2] == "Right") {

			rightName = item.name;
			leftName = "Object_" + splitedName [1] + "_Left";

		} else {

			rightName = "Object_" + splitedName [1] + "_Right";
			leftName = item.name;

		}

		GameObject leftGameObject = GameObject.Find (leftName);
		GameObject rightGameObject = GameObject.Find (rightName);

		// Each check mark is parented without keeping its world position, scaled to 0.8 and placed
		// at the object's world position converted into the canvas's local space. Sibling index 0
		// puts it first among the canvas children, so later children draw over it.
		NowObject = Instantiate (checker) as GameObject;
		NowObject.transform.SetParent (canvasRight.transform, false);
		NowObject.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		NowObject.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (rightGameObject.transform.position);
		NowObject.SetActive (true);
		NowObject.transform.SetSiblingIndex (0);

		leftGameObject.collider2D.enabled = false;

		NowObject = Instantiate (checker) as GameObject;
		NowObject.transform.SetParent (canvasLeft.transform, false);
		NowObject.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		NowObject.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (leftGameObject.transform.position);
		NowObject.SetActive (true);
		NowObject.transform.SetSiblingIndex (0);

		rightGameObject.collider2D.enabled = false;
		
	}
	

	// move the bingo to the found object and play bingo animation.
	void SetBingo (string result, GameObject item) {

		// The side part of the name decides which canvas the shared bingo object moves to; a name
		// with neither Left nor Right leaves it where it was.
		string name = item.name;

		Debug.Log (name);

		char[] seperator = {'_'};

		string[] splitedName = name.Split (seperator);

		if (splitedName [2] == "Right") {

			gameController.bingos.bingo.transform.SetParent (canvasRight.transform);

		} else if (splitedName [2] == "Left") {

			gameController.bingos.bingo.transform.SetParent (canvasLeft.transform);

		}

		// If the animator is already in the bingo state, it is replayed from normalized time 0, so
		// a quick second find restarts the animation instead of continuing it.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);
		
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
			
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);
			
		}
		
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);
		
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		// The first combo flag that is set, checked in order from 2x to 6x, picks the multiplier
		// label; with none set it shows X1.
		if (gameController.combos.combo2x) {
			
			gameController.bingos.bingoMultiplierText.text = "X2";
			
		} else if (gameController.combos.combo3x) {
			
			gameController.bingos.bingoMultiplierText.text = "X3";
			
		} else if (gameController.combos.combo4x) {
			
			gameController.bingos.bingoMultiplierText.text = "X4";
			
		} else if (gameController.combos.combo5x) {
			
			gameController.bingos.bingoMultiplierText.text = "X5";
			
		} else if (gameController.combos.combo6x) {
			
			gameController.bingos.bingoMultiplierText.text = "X6";
			
		} else {
			
			gameController.bingos.bingoMultiplierText.text = "X1";
			
		}
		
	}
	
}
