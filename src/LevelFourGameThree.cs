/*
 * Runs one spot-the-difference round on two side-by-side views, each drawn by its own camera.
 * Start offsets both cameras to a random x, nudges the left one by an aspect-dependent amount,
 * copies localized words onto every object on both sides, and schedules StartGame. StartGame
 * builds the controller's name-to-word dictionary and calls RemoveFromScreen, which hides a random
 * picture on one side and enables the matching colliders. While Variables.startGame is set, Update
 * handles clicks, checks for the win and applies the wrong-answer pause. Progress, score and combo
 * state live in the shared gameController.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelFourGameThree : MonoBehaviour
{
	public GameControllerLevelFour gameController;

	/// <summary>
	/// Left and right arrays are paired by index (slot i on each side is the same object), and
	/// Start assumes each holds at least 44 entries.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;

	/// <summary>
	/// Snapshot of the dictionary's keys, taken in StartGame so the four item labels can be filled
	/// by position.
	/// </summary>
	List<string> keys;

	string clickedOn;
	string key;
	string value;
	string test;

	public int numberOfObjects = 5; //how many object player needs to find
	/// <summary>
	/// Indexes into the object arrays of the objects picked as differences for this round, filled
	/// in order by RemoveFromScreen.
	/// </summary>
	int[] randomNumber = new int[5];
	/// <summary>
	/// Points passed to gameController.AddScore for each correct find; set to 10000 in Start.
	/// </summary>
	int pointsPerObject;
	/// <summary>
	/// Cached animator state, read in SetBingo to tell whether the bingo animation is already
	/// playing.
	/// </summary>
	AnimatorStateInfo stateInfo;

	public GameObject checker;

	public GameObject canvasLeft;
	public GameObject canvasRight;

	public Camera cameraLeft;
	public Camera cameraRight;

	/// <summary>
	/// Public but overwritten in Start with a value in [-2.5, 2.5], so any Inspector value is
	/// replaced.
	/// </summary>
	public float randomCameraPosition;

	void Start ()
	{
		// Clears the click and lookup strings so later Equals calls never run on null.
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		gameController.scoreText.text = "0 / " + numberOfObjects;
		// Both cameras get the same random x so the two views show the same slice of the scene.
		randomCameraPosition = Random.Range (-2.5f, 2.5f);

		cameraLeft.transform.position = new Vector3 (randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3 (randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		// Shifts only the left camera by an amount chosen from Camera.main.aspect; the first true
		// branch wins. Example: a 16:9 screen (aspect ≈ 1.78) with randomCameraPosition 1.0 puts
		// the left camera at 0.925 and leaves the right at 1.0; a 4:3 screen (≈ 1.33) subtracts
		// 0.058 instead.
		float x = cameraLeft.transform.position.x;
		if (Camera.main.aspect > 1.7f) {
			Debug.Log ("16:9");
			x -= 0.075f;
		} else if (Camera.main.aspect > 1.6f) {
			Debug.Log ("15:9");
			x -= 0.06f;
		} else if (Camera.main.aspect >= 1.6f) {
			Debug.Log ("16:10");
			x -= 0.06f;
		} else if (Camera.main.aspect >= 1.5f) {
			Debug.Log ("3:2");
			x -= 0.058f;
		} else if (Camera.main.aspect > 1.3f) {
			Debug.Log ("4:3");
			x -= 0.058f;
		} else {
			Debug.Log ("unknown aspect");
			x -= 0.058f;
		}

		// Only x changes, so the left camera keeps its own y and z.
		Vector3 temp = new Vector3 (x, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = temp;

		//add texts from dictionaries
		#region
		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.radio;
		// Each index gets the same word on both sides, so a pair shows the same text whichever
		// side is clicked.
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lamp;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.book;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.limes;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.number4;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.loupe;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.hammer;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.alarmClock;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tire;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.goldenGear;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.doorbell;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redLips;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.clothespin;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trebleClef;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fish;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.painting;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.padlock;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.horseshoe;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cockroach;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.measuringTape;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.scissors;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.ladybug;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.candlestick;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.friedEgg;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pencil;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.monkeyWrench;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.key;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.mouseTrap;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.powerSocket;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.letterA;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject> ().translatedWord = LanguageManager.mailbox;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject> ().translatedWord = LanguageManager.iceSkate;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tennisRacket;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject> ().translatedWord = LanguageManager.corn;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bowlingBall;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fife;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject> ().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject> ().translatedWord = LanguageManager.golfBall;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject> ().translatedWord = LanguageManager.juice;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stuffedDice;

		//left
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lamp;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.book;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.limes;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.number4;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.loupe;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.hammer;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.alarmClock;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tire;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.goldenGear;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.doorbell;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redLips;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.clothespin;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trebleClef;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fish;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.painting;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.padlock;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.horseshoe;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cockroach;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.measuringTape;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.scissors;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.ladybug;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.candlestick;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.friedEgg;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pencil;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.monkeyWrench;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.key;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.mouseTrap;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.powerSocket;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.letterA;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject> ().translatedWord = LanguageManager.mailbox;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject> ().translatedWord = LanguageManager.iceSkate;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tennisRacket;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject> ().translatedWord = LanguageManager.corn;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bowlingBall;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fife;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject> ().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject> ().translatedWord = LanguageManager.golfBall;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject> ().translatedWord = LanguageManager.juice;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stuffedDice;
		#endregion

		// Delays the round by gameController.startGameTime seconds, giving the camera placement
		// and the words time to settle before play starts.
		Invoke ("StartGame", gameController.startGameTime);
	}

	private void StartGame ()
	{
		// Everything here runs only when slot 5 of GeneralSettings.gameNumberInLevel holds 3; any
		// other value leaves the scene idle.
		if (GeneralSettings.gameNumberInLevel [5] == 3) {
			Variables.startGame = true;
			// Turns off every collider on both sides so clicks on objects that are not differences
			// are ignored. The right array is read with the left array's indices, so both arrays
			// must have the same length.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				hiddenObjectsInThisGame_left [i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right [i].collider2D.enabled = false;
			}
			// Keys are hiddenObjectName from the left objects and values are their translated
			// words. Dictionary.Add throws on a repeated key, so every hiddenObjectName must be
			// unique.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string> (hiddenObjectsInThisGame_left.Length);            //create a new dictionary

			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {                         												//put all in this level scene into dictionary
				gameController.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().hiddenObjectName,
				hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().translatedWord);
			}
			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);

			// The four item labels show the words for the first four keys of the list. This needs
			// at least four objects, or the indexing throws.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];
			// Must run after the colliders are disabled above, because it re-enables only the
			// chosen objects.
			RemoveFromScreen ();
		}
	}

	void Update ()
	{
		// The three calls run every frame only while the round is active; Win clears the flag,
		// which stops them.
		if (Variables.startGame) { //if game is started
			FindHiddenObjects ();
			Win ();
			gameController.PauseGameOnFiveWrongAnswers ();
		}
	}

	public void RemoveFromScreen ()
	{
		// World-space corners of the left camera's bottom edge at its near clip plane; only their
		// x values are used, as the horizontal limits of the visible area.
		Vector3 screenPosCornerLeftLeft = cameraLeft.ViewportToWorldPoint (new Vector3 (0, 0, cameraLeft.nearClipPlane));
		Vector3 screenPosCornerLeftRight = cameraLeft.ViewportToWorldPoint (new Vector3 (1, 0, cameraLeft.nearClipPlane));

		// Each pass picks one index that has not been picked yet and whose left object is visible,
		// then hides that object's picture on one side.
		for (int i = 0; i < numberOfObjects; i++) {
			//generate number
			int random = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
			// Rerolls while the index is already in randomNumber, so the same object is never
			// picked twice.
			while (randomNumber.Contains (random)) {
				random = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
			}

			//if hidden objects position is not in screen
			while (!(hiddenObjectsInThisGame_left[random].transform.position.x > screenPosCornerLeftLeft.x + 0.2f && hiddenObjectsInThisGame_left[random].transform.position.x < screenPosCornerLeftRight.x - 0.2f)) {
				random = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				while (randomNumber.Contains (random)) {
					random = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log (" is outside screen");
			}


			// Stored before the next pass so later picks avoid it.
			randomNumber [i] = random;

			Debug.Log ("i: " + i);

			// When the call returns 1 the left picture is hidden, otherwise the right one, so the
			// missing picture can be on either side.
			if (Randomness.RndRange (1, 3) == 1) {
				hiddenObjectsInThisGame_left[randomNumber [i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive (false);
			} else {
				hiddenObjectsInThisGame_right[randomNumber [i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive (false);
			}
		}

		// A second loop, run after all picks are done, asks the controller to enable the colliders
		// for each chosen object by its hiddenObjectName.
		for (int i = 0; i < numberOfObjects; i++) {
			Debug.Log ("Object to find is: " + hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject> ().translatedWord);
			gameController.EnableCollider (hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject> ().hiddenObjectName);
		}
	}

	#region GamePlay
	private void Win ()
	{
		// Wins when the controller's found count reaches numberOfObjects. Incrementing the game
		// number below makes this check false on later frames, so the reward is granted once.
		if (GeneralSettings.gameNumberInLevel [5] == 3 && gameController.numberOfHiddenObjects == numberOfObjects) {
			Variables.startGame = false;																		//if player won stop game
			// The coroutine only schedules the menu; the saving below runs in the same frame.
			StartCoroutine (WiatBeforeEnding ());
			GeneralSettings.gameNumberInLevel [5]++;															//plus to game number
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;									//add coins when win
			GeneralSettings.points[5] += gameController.pointsSum;

			// Writes the new game number, coins and points to PlayerPrefs and saves at once, so
			// they persist if the app closes before the menu appears.
			PlayerPrefs.SetInt ("levelFourGameNumber", GeneralSettings.gameNumberInLevel [5]);            //save the level number
			PlayerPrefs.SetInt ("coins", GeneralSettings.coins);                                     //save coins in playerprefs
			PlayerPrefs.SetInt ("pointsInLevelFour", GeneralSettings.points[5]);
			PlayerPrefs.Save ();
		}
	}

	private IEnumerator WiatBeforeEnding ()
	{
		// Waits one second, then schedules CallFinishLevelHolder 1.1 s later, so the high-score
		// menu opens about 2.1 s after the win.
		yield return new WaitForSeconds (1f);
		Invoke ("CallFinishLevelHolder", 1.1f);
	}

	private void CallFinishLevelHolder ()
	{
		// Resets the combo, shows the high-score menu and sends FinishHolderInHighScoreMenu to its
		// script by message name.
		gameController.ResetCombo ();
		gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu); //show menu
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu");
	}

	private void FindHiddenObjects ()
	{
		if (GeneralSettings.gameNumberInLevel [5] == 3) { //if this is right game number
			// One mouse-down per frame is resolved into the name of the hit collider through
			// gameController.RaycastFunct2D.
			if (Input.GetMouseButtonDown (0)) {
				clickedOn = gameController.RaycastFunct2D (Input.mousePosition);

				string result = gameController.RaycastFunct2D (Input.mousePosition); //look for collider2d
				Debug.Log ("result: " + result);

				if (clickedOn.Equals (result)) {
					// A click on either background is a wrong answer; true is passed for the left
					// side and false for the right.
					if (result.Equals ("BackgroundLeft") || result.Equals ("BackgroundRight")) {
						Debug.Log ("background: ");

						if (result.Equals ("BackgroundLeft")) {
							gameController.WrongAnswer (true); //call wrong methods
						} else {
							gameController.WrongAnswer (false);
						}
					} else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || 
						result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight")) {
						Debug.Log ("other: ");
						return;
					} else {
						Debug.Log ("object: ");

						// Any other name is looked up as a scene object, so object names must be
						// unique in the scene.
						GameObject item = GameObject.Find (result); //check hidden object

						// Only objects that RemoveFromScreen enabled count as hits.
						// SpawnCheckImage later disables both halves of the pair, so a second
						// click on a found object does nothing.
						if (item.collider2D.enabled == true) {
							SetBingo (result, item);

							// Raises the shared found count that Win compares with
							// numberOfObjects, and updates the score label, e.g. "3 / 5".
							gameController.numberOfHiddenObjects++;
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects; //set text

							gameController.AddScore (pointsPerObject);

							// Key and value both take the object's hiddenObjectName.
							key = GameObject.Find (result).GetComponent<HiddenObject> ().hiddenObjectName;
							value = GameObject.Find (result).GetComponent<HiddenObject> ().hiddenObjectName;
							gameController.ChangeObjectInList (key, value);

							// After a correct find the combo is filled, the wrong-answer count is
							// reset and the hint is disabled.
							gameController.FillCombo ();
							gameController.ResetWrongAnswers ();
							gameController.DisableHint ();

							SpawnCheckImage(item);
						}
					}
				}
			}
			// Runs every frame of the round, with or without a click, so combo timing advances
			// continuously.
			gameController.ComboByTime ();
		}
	}

	public void SpawnCheckImage(GameObject item) {
		string itemName = item.name;
		string objectLeft;
		string objectRight;

		// Object names follow "Object_<id>_<Side>". For "Object_7_Right" the pair is
		// "Object_7_Left" and "Object_7_Right". A name with fewer than three parts throws.
		string[] words = itemName.Split ('_');
		if (words[2] == "Right") {
			objectLeft = "Object_" + words [1] + "_Left";
			objectRight = itemName;
		} else {
			objectLeft = itemName;
			objectRight = "Object_" + words [1] + "_Right";
		}

		GameObject foundObjectLeft = GameObject.Find (objectLeft);
		GameObject foundObjectRight = GameObject.Find (objectRight);

		//spawn right
		GameObject checkerFab = Instantiate (checker) as GameObject;
		checkerFab.transform.SetParent (canvasRight.transform, false);
		checkerFab.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		// Converts the object's world position into the canvas's local space so the check mark
		// sits over the object on its own side.
		checkerFab.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (foundObjectRight.transform.position);
		checkerFab.SetActive (true);
		// Sibling index 0 makes the check mark the first child, so UI elements later in the
		// canvas's child order draw over it.
		checkerFab.transform.SetSiblingIndex (0);
		// Both colliders of the pair are disabled across the two blocks, so neither side can be
		// scored again.
		foundObjectLeft.collider2D.enabled = false;

		//spawn left
		checkerFab = Instantiate (checker) as GameObject;
		checkerFab.transform.SetParent (canvasLeft.transform, false);
		checkerFab.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		checkerFab.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (foundObjectLeft.transform.position);
		checkerFab.SetActive (true);
		checkerFab.transform.SetSiblingIndex (0);
		foundObjectRight.collider2D.enabled = false;
	}
	#endregion

	private void SetBingo (string result, GameObject item)
	{
		string itemName = item.name;
		Debug.Log (itemName);
		// Uses the same "Object_<id>_<Side>" name split as SpawnCheckImage. A side that is neither
		// "Right" nor "Left" leaves the bingo under its current parent.
		string[] words = itemName.Split ('_');

		if (words[2] == "Right") {
			gameController.bingos.bingo.transform.SetParent (canvasRight.transform);
		} else if (words[2] == "Left") {
			gameController.bingos.bingo.transform.SetParent (canvasLeft.transform);
		}

		// If the bingo state is already playing, it is restarted from time 0 so a quick second
		// find replays it from the start.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash); //play animation
		// Moves the bingo effect onto the clicked object's world position.
		gameController.bingos.bingo.transform.position = item.transform.position; //change exclamation mark position
		// The first combo flag that is true sets the label, checked from 2x up to 6x; with none
		// set the label is "X1".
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
