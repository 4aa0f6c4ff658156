/*
 * Runs the third mini-game of level one, a spot-the-difference round seen through two cameras over
 * a left and a right copy of the same scene. Start gives both cameras one random horizontal
 * position and nudges the left camera by an amount that depends on the aspect ratio. It then gives
 * the paired objects at each index the same translated word and schedules StartGame. StartGame
 * disables every collider, fills the controller's dictionary and item labels, and calls
 * RemoveFromScreen, which hides the picture on one side of randomly picked on-screen pairs and
 * enables only those. From then on Update polls taps, checks Win and lets the controller pause on
 * wrong answers; Win stops that loop, saves progress and, after a delay, opens the high-score
 * menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelOneGameThree : MonoBehaviour
{
	public GameControllerLevelOne gameController;

	/// <summary>
	/// Element i of the left array and element i of the right array form one pair. Start writes
	/// indices 0 to 40 on both arrays, so each needs at least 41 entries.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// Copy of the controller's dictionary keys, made in StartGame; its first four entries supply
	/// the item list labels.
	/// </summary>
	private List<string> keys;

	/// <summary>
	/// clickedOn holds the first raycast result of a tap. key and value hold the name and word of
	/// the last found object, which are passed to ChangeObjectInList.
	/// </summary>
	private string clickedOn, key, value, test;
	/// <summary>
	/// Set to 10000 in Start and passed to AddScore once per found pair.
	/// </summary>
	private int pointsPerObject;
	/// <summary>
	/// Last state read from the bingo animator; used only in SetBingo to decide whether to restart
	/// the animation.
	/// </summary>
	private AnimatorStateInfo stateInfo;

	/// <summary>
	/// Template that is cloned twice per find, once under each canvas.
	/// </summary>
	public GameObject
		checker;

	public GameObject
		canvasLeft, canvasRight;

	public Camera
		cameraLeft, cameraRight;

	/// <summary>
	/// Overwritten in Start with a value between -2.5 and 2.5, so any value set in the inspector
	/// has no effect.
	/// </summary>
	public float
		randomCameraPosition;

	/// <summary>
	/// Number of pairs picked as differences. It is also the find count that wins the game and the
	/// denominator of the score text.
	/// </summary>
	public int
		numberOfObjects = 5;

	/// <summary>
	/// Indices of the picked pairs, filled by RemoveFromScreen. Slot j is written for each j below
	/// numberOfObjects, so numberOfObjects must not exceed this length of 5.
	/// </summary>
	private int[]
		randomNumber = new int[5];

	private void Start ()
	{
		Debug.Log ("lenght: " + randomNumber.Length);
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		gameController.scoreText.text = "0 / " + numberOfObjects;

		// Both cameras get the same x, so the two views start aligned before the left one is
		// nudged below.
		randomCameraPosition = Random.Range (-2.5f, 2.5f);
		cameraLeft.transform.position = new Vector3 (randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3 (randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		float newPosition = cameraLeft.transform.position.x;

		// Only the left camera is shifted. For example, a 16:9 screen (aspect about 1.78) takes
		// this branch, so a random x of 1.0 puts the left camera at 0.925 while the right camera
		// stays at 1.0.
		if (Camera.main.aspect > 1.7f) {
			Debug.Log ("16:9");
			newPosition -= 0.075f;
				
		} else if (Camera.main.aspect > 1.6f) {
			Debug.Log ("15:9");
			newPosition -= 0.06f;
			
		} else if (Camera.main.aspect >= 1.6f) {
			Debug.Log ("16:10");
			newPosition -= 0.06f;
				
		} else if (Camera.main.aspect >= 1.5f) {
			Debug.Log ("3:2");
			newPosition -= 0.058f;
				
		} else if (Camera.main.aspect > 1.3f) {
			Debug.Log ("4:3");
			newPosition -= 0.058f;

		} else {
			Debug.Log ("unknown aspect");
			newPosition -= 0.058f;
		}

		Vector3 p = new Vector3 (newPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);

		cameraLeft.transform.position = p;

		// Index i on both sides receives the same word, which ties a left object to its right
		// partner both for display and for the dictionary built in StartGame.
		hiddenObjectsInThisGame_left [0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_left [1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.longMask;
		hiddenObjectsInThisGame_left [2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.greenFlower;
		hiddenObjectsInThisGame_left [3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.knocker;
		hiddenObjectsInThisGame_left [4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.baseballBat;
		hiddenObjectsInThisGame_left [5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.woodenCrate;
		hiddenObjectsInThisGame_left [6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.chair;
		hiddenObjectsInThisGame_left [7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.key;
		hiddenObjectsInThisGame_left [8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.hanger;
		hiddenObjectsInThisGame_left [9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.woodenBox;
		hiddenObjectsInThisGame_left [10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.grill;
		hiddenObjectsInThisGame_left [11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.voleyballBall;
		hiddenObjectsInThisGame_left [12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.securityCamera;
		hiddenObjectsInThisGame_left [13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bulblebeeSticker;
		hiddenObjectsInThisGame_left [14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.worldMap;
		hiddenObjectsInThisGame_left [15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_left [16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tinBucket;
		hiddenObjectsInThisGame_left [17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tire;
		hiddenObjectsInThisGame_left [18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.table;
		hiddenObjectsInThisGame_left [19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trafficSign;
		hiddenObjectsInThisGame_left [20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.brownVase;
		hiddenObjectsInThisGame_left [21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trafficCone;
		hiddenObjectsInThisGame_left [22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.mushroom;
		hiddenObjectsInThisGame_left [23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.football;
		hiddenObjectsInThisGame_left [24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stool;
		hiddenObjectsInThisGame_left [25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.kettlebell;
		hiddenObjectsInThisGame_left [26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.skateboard;
		hiddenObjectsInThisGame_left [27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.blueBird;
		hiddenObjectsInThisGame_left [28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.shovel;
		hiddenObjectsInThisGame_left [29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.roundMask;
		hiddenObjectsInThisGame_left [30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stuffedMouseToy;
		hiddenObjectsInThisGame_left [31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fireExtinguisher;
		hiddenObjectsInThisGame_left [32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.horseshoe;
		hiddenObjectsInThisGame_left [33].GetComponent<HiddenObject> ().translatedWord = LanguageManager.yellowVase;
		hiddenObjectsInThisGame_left [34].GetComponent<HiddenObject> ().translatedWord = LanguageManager.blueVase;
		hiddenObjectsInThisGame_left [35].GetComponent<HiddenObject> ().translatedWord = LanguageManager.gnome;
		hiddenObjectsInThisGame_left [36].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tennisBall;
		hiddenObjectsInThisGame_left [37].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stickyNote;
		hiddenObjectsInThisGame_left [38].GetComponent<HiddenObject> ().translatedWord = LanguageManager.blueStar;
		hiddenObjectsInThisGame_left [39].GetComponent<HiddenObject> ().translatedWord = LanguageManager.scroll;
		hiddenObjectsInThisGame_left [40].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cd;

		hiddenObjectsInThisGame_right [0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_right [1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.longMask;
		hiddenObjectsInThisGame_right [2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.greenFlower;
		hiddenObjectsInThisGame_right [3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.knocker;
		hiddenObjectsInThisGame_right [4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.baseballBat;
		hiddenObjectsInThisGame_right [5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.woodenCrate;
		hiddenObjectsInThisGame_right [6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.chair;
		hiddenObjectsInThisGame_right [7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.key;
		hiddenObjectsInThisGame_right [8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.hanger;
		hiddenObjectsInThisGame_right [9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.woodenBox;
		hiddenObjectsInThisGame_right [10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.grill;
		hiddenObjectsInThisGame_right [11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.voleyballBall;
		hiddenObjectsInThisGame_right [12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.securityCamera;
		hiddenObjectsInThisGame_right [13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bulblebeeSticker;
		hiddenObjectsInThisGame_right [14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.worldMap;
		hiddenObjectsInThisGame_right [15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_right [16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tinBucket;
		hiddenObjectsInThisGame_right [17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tire;
		hiddenObjectsInThisGame_right [18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.table;
		hiddenObjectsInThisGame_right [19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trafficSign;
		hiddenObjectsInThisGame_right [20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.brownVase;
		hiddenObjectsInThisGame_right [21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trafficCone;
		hiddenObjectsInThisGame_right [22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.mushroom;
		hiddenObjectsInThisGame_right [23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.football;
		hiddenObjectsInThisGame_right [24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stool;
		hiddenObjectsInThisGame_right [25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.kettlebell;
		hiddenObjectsInThisGame_right [26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.skateboard;
		hiddenObjectsInThisGame_right [27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.blueBird;
		hiddenObjectsInThisGame_right [28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.shovel;
		hiddenObjectsInThisGame_right [29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.roundMask;
		hiddenObjectsInThisGame_right [30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stuffedMouseToy;
		hiddenObjectsInThisGame_right [31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fireExtinguisher;
		hiddenObjectsInThisGame_right [32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.horseshoe;
		hiddenObjectsInThisGame_right [33].GetComponent<HiddenObject> ().translatedWord = LanguageManager.yellowVase;
		hiddenObjectsInThisGame_right [34].GetComponent<HiddenObject> ().translatedWord = LanguageManager.blueVase;
		hiddenObjectsInThisGame_right [35].GetComponent<HiddenObject> ().translatedWord = LanguageManager.gnome;
		hiddenObjectsInThisGame_right [36].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tennisBall;
		hiddenObjectsInThisGame_right [37].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stickyNote;
		hiddenObjectsInThisGame_right [38].GetComponent<HiddenObject> ().translatedWord = LanguageManager.blueStar;
		hiddenObjectsInThisGame_right [39].GetComponent<HiddenObject> ().translatedWord = LanguageManager.scroll;
		hiddenObjectsInThisGame_right [40].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cd;
		// startGameTime is a delay in seconds. This script sets Variables.startGame only inside
		// StartGame, so its Update stays idle until then.
		Invoke ("StartGame", gameController.startGameTime);
	}

	// starts game
	private void StartGame ()
	{
		// Nothing happens unless the saved game number for level one is 3, so the script stays
		// idle while another mini-game of the level is current.
		if (GeneralSettings.gameNumberInLevel [0] == 3) {
			Variables.startGame = true;

			// Colliders start disabled on both sides, so nothing can be tapped until
			// RemoveFromScreen enables the chosen pairs. The right array is indexed with the left
			// array's length, so it must be at least as long.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				hiddenObjectsInThisGame_left [i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right [i].collider2D.enabled = false;
			}

			// creates a dictionary for the objects that are in the minigame
			gameController.hiddenObjectsDictionary = new Dictionary< string, string > ((hiddenObjectsInThisGame_left.Length));
			// Keys come from the left objects only. Dictionary.Add throws on a duplicate
			// hiddenObjectName, so every left object needs a distinct name.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				gameController.hiddenObjectsDictionary.Add ((hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().hiddenObjectName), hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().translatedWord);
			}

			// creates a list of strings which are the dictionary's keys
			keys = new List< string > (gameController.hiddenObjectsDictionary.Keys);
			// The four labels take the words of the first four keys in enumeration order, so at
			// least four objects are required.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];

			// Runs after the colliders are disabled above, so the objects it enables are the only
			// tappable ones.
			RemoveFromScreen ();				

		}


	}

	/// <summary>
	/// Runs only while Variables.startGame is true. Win clears that flag, which stops tap handling
	/// and keeps Win's rewards from being granted twice.
	/// </summary>
	private void Update ()
	{
		if (Variables.startGame) {
			FindHiddenObjects ();
			Win ();
			gameController.PauseGameOnFiveWrongAnswers ();
		}
	}

	public void RemoveFromScreen ()
	{
		// These are the world-space x bounds of the left camera's view at the near plane. A pick
		// must lie more than 0.2 units inside both bounds, so no difference sits at or past the
		// screen edge.
		Vector3 leftCorner = cameraLeft.ViewportToWorldPoint (new Vector3 (0f, 0f, cameraLeft.nearClipPlane));
		Vector3 rightCorner = cameraLeft.ViewportToWorldPoint (new Vector3 (1f, 0f, cameraLeft.nearClipPlane));

		// Each pass picks one pair that was not chosen before and that is inside the left view;
		// the retry loops keep drawing until both hold. The scene must therefore contain at least
		// numberOfObjects qualifying objects.
		for (int j = 0; j < numberOfObjects; j++) {
			// select a random object that has not been selected yet
			int rnd = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
			while (randomNumber.Contains (rnd)) {
				rnd = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
			}

			// pick again while the object lies outside the screen
			while (!(hiddenObjectsInThisGame_left [rnd].transform.position.x > leftCorner.x + 0.2f) || !(hiddenObjectsInThisGame_left [rnd].transform.position.x < rightCorner.x - 0.2f)) {
				// A rejected pick is redrawn under the same uniqueness rule before the bounds are
				// tested again.
				rnd = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				while (randomNumber.Contains (rnd)) {
					rnd = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log (" is outside screen");
			}

			// assign value to 'randomNumber' as a reference of the object in 'hiddenObjectsInThisGame'
			randomNumber [j] = rnd;

			Debug.Log ("i: " + j);
			// A RndRange result of 1 hides the left copy's picture and any other result hides the
			// right copy's, so a difference can show in either view. Only the Picture child under
			// AnimationHolder is deactivated; the object itself stays active and can still be
			// found by name.
			if (Randomness.RndRange (1, 3) == 1) {
				hiddenObjectsInThisGame_left [randomNumber [j]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive (false);
			} else {
				hiddenObjectsInThisGame_right [randomNumber [j]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive (false);
			}

		}

		for (int i = 0; i < numberOfObjects; i++) {
			// The right copy is read here, but both copies of a pair carry the same word, so the
			// log matches either side.
			Debug.Log ("Object to find is: " + hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject> ().translatedWord);
			// Colliders are enabled by hiddenObjectName, so only the picked objects become
			// tappable; every other object keeps the collider disabled in StartGame.
			gameController.EnableCollider (hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject> ().hiddenObjectName);
		}
	}

	private void Win ()
	{
		// The found count, which FindHiddenObjects raises once per pair, must equal
		// numberOfObjects. Clearing startGame and advancing the game number keep this block from
		// running again on later frames.
		if (GeneralSettings.gameNumberInLevel [0] == 3 && gameController.numberOfHiddenObjects == numberOfObjects) {
			Variables.startGame = false;
			StartCoroutine (WiatBeforeEnding ());

			GeneralSettings.gameNumberInLevel [0]++;

			// Coins and level points are added to the in-memory totals, then written under
			// levelOneGameNumber, coins and pointsInLevelOne. Save writes them to disk, so the
			// progress is kept even if the app quits during the ending delay.
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points [0] += gameController.pointsSum;

			PlayerPrefs.SetInt ("levelOneGameNumber", GeneralSettings.gameNumberInLevel [0]);
			PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt ("pointsInLevelOne", GeneralSettings.points [0]);
			PlayerPrefs.Save ();
		}
	}

	private IEnumerator WiatBeforeEnding ()
	{
		// Waits one second, then schedules CallFinishLevelHolder 1.1 seconds later, about 2.1
		// seconds after the win in total.
		yield return new WaitForSeconds (1f);
		Invoke ("CallFinishLevelHolder", 1.1f);
	}

	private void CallFinishLevelHolder ()
	{
		gameController.ResetCombo ();
		gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu);
		// With RequireReceiver, Unity logs an error if no component on the high-score script's
		// object has a FinishHolderInHighScoreMenu method.
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}

	// find the hidden objects
	private void FindHiddenObjects ()
	{
		// checks if we are in the right game
		if (GeneralSettings.gameNumberInLevel [0] == 3) {

			// on pressing mousebutton for mobile OR editor
			if (Input.GetMouseButtonDown (0)) {

				// gets the value clicked and saves it to the 'clickedOn' variable
				clickedOn = gameController.RaycastFunct2D (Input.mousePosition);

				// gets the value of the item clicked
				string result = gameController.RaycastFunct2D (Input.mousePosition);
			
				// if both raycasts hit the same object
				if (clickedOn.Equals (result)) {


					// A tap on either background counts as a miss. The bool tells WrongAnswer
					// which side was tapped, true meaning the left side.
					if (result.Equals ("BackgroundLeft") || result.Equals ("BackgroundRight")) {

						// mistake sound + reset combo
						if (result.Equals ("BackgroundLeft"))
							gameController.WrongAnswer (true);
						else
							gameController.WrongAnswer (false);

					} else {
						// if user clicked none of the hidden objects
						if (result.Equals ("Buttons") || result.Equals ("BuyCoins") || result.Equals ("ButtonPause") || result.Equals ("ButtonHint") || result.Equals ("BorderLeft") || result.Equals ("BorderRight") || result.Equals (string.Empty) || result.Equals ("ColliderLeft") || result.Equals ("ColliderRight") || result.Equals ("ColliderLeft") || result.Equals ("ColliderRight")) {

							// Taps on buttons, borders, side colliders or empty space are ignored.
							// Returning here also skips ComboByTime for this frame.
							return;
					
						}

						// get the object
						GameObject go = GameObject.Find (result);

						// Only objects with an enabled collider count. RemoveFromScreen enables
						// the picked pairs and SpawnCheckImage disables both copies after a find,
						// so each pair scores once. The result must name an active object, because
						// GameObject.Find looks up active objects by name.
						if (go.collider2D.enabled) {

							// Animation
							SetBingo (result, go);

							// words ++
							gameController.numberOfHiddenObjects++;

							// add some points for each object found
							gameController.AddScore (pointsPerObject);

							// stores key value in a string
							key = GameObject.Find (result).GetComponent<HiddenObject> ().hiddenObjectName;
							// stores value value in a string
							value = GameObject.Find (result).GetComponent<HiddenObject> ().translatedWord;

							// For example, the third find in a round of five objects shows "3 /
							// 5".
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;

							// used to strike the item with a circle
							gameController.ChangeObjectInList (key, value);

							// combo
							gameController.FillCombo ();

							// dismiss the hint
							gameController.ResetWrongAnswers ();
							gameController.DisableHint ();
							
							// Marks both copies of the pair with a checker and disables both of
							// their colliders.
							SpawnCheckImage (go);

						}
					}
				}
			}

			// Runs on every frame while game 3 is current, with or without a tap, except on frames
			// that returned early above.
			gameController.ComboByTime ();
		}
	}

	public void SpawnCheckImage (GameObject item)
	{
		GameObject checker_temp;
		string nameLeft, nameRight;

		// Names are expected in the form Object_<id>_Left or Object_<id>_Right: split[1] is the id
		// and split[2] the side. For Object_12_Left the partner is Object_12_Right. Any side other
		// than Right is treated as left, and a name with fewer than three parts makes split[2]
		// throw.
		string result = item.name;
		char[] delimiters = {'_'};
		string[] split = result.Split (delimiters);
		if (split [2] == "Right") {
			nameRight = item.name;
			nameLeft = "Object_" + split [1] + "_Left";
		} else {
			nameRight = "Object_" + split [1] + "_Right";
			nameLeft = item.name;
		}

		GameObject hiddenObjectLeft = GameObject.Find (nameLeft);
		GameObject hiddenObjectRight = GameObject.Find (nameRight);

		checker_temp = Instantiate (checker) as GameObject;
		// Passing false for worldPositionStays makes the checker take the canvas's local space.
		// Its anchoredPosition is then set to the object's world position converted into that
		// canvas's local coordinates.
		checker_temp.transform.SetParent (canvasRight.transform, false);
		checker_temp.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		checker_temp.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (hiddenObjectRight.transform.position);
		checker_temp.SetActive (true);
		// Sibling index 0 makes the checker the canvas's first child, so later siblings draw over
		// it.
		checker_temp.transform.SetSiblingIndex (0);
			
		// Disabling the colliders of both copies is what stops FindHiddenObjects from counting
		// this pair again.
		hiddenObjectLeft.collider2D.enabled = false;

		checker_temp = Instantiate (checker) as GameObject;
		checker_temp.transform.SetParent (canvasLeft.transform, false);
		checker_temp.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		checker_temp.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (hiddenObjectLeft.transform.position);
		checker_temp.SetActive (true);
		checker_temp.transform.SetSiblingIndex (0);

		hiddenObjectRight.collider2D.enabled = false;
	}

	private void SetBingo (string result, GameObject item)
	{	

		// Moves the shared bingo effect under the canvas of the tapped side, replays its animation
		// at the object and writes the current combo multiplier.
		string name = item.name;
		Debug.Log (name);

		char[] delimiters = {'_'};
		string[] split = name.Split (delimiters);
		// A name whose third part is neither Right nor Left leaves the bingo under its current
		// parent.
		if (split [2] == "Right") {
			gameController.bingos.bingo.transform.SetParent (canvasRight.transform);
		} else if (split [2] == "Left") {
			gameController.bingos.bingo.transform.SetParent (canvasLeft.transform);
		}

		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);

		// If the animator is already in the bingo state, playing it at normalized time 0 restarts
		// it from the beginning; the plain Play below would leave an already running state where
		// it is.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0);
		}
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);
		// The position is set after reparenting, so the bingo lands on the tapped object whatever
		// the new parent's transform is.
		gameController.bingos.bingo.transform.position = item.transform.position;

		// combo multiplier text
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
