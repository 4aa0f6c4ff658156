/*
 * Runs one spot-the-difference round, active only while the level-three game counter equals 4,
 * over two mirrored scenes whose object arrays pair up by index. Start places both cameras at one
 * random x, nudges the left one by screen aspect, labels each object pair with the same translated
 * word and schedules StartGame after the controller's delay. StartGame builds the controller's
 * name-to-word dictionary, shows four words and calls RemoveFromScreen, which hides one picture
 * from each of several random on-screen pairs and enables their colliders through the controller.
 * Update then handles taps each frame, scoring enabled objects and marking both sides, until Win
 * saves progress and opens the high-score menu.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Needs gameController, both cameras, both canvases and the checker template assigned in the
/// Inspector, since Start and the tap handling use them without null checks.
/// </summary>
public class LevelThreeGameFour : MonoBehaviour {

	//GAME CONTROLLER
	public GameControllerLevelThree gameController;

	//HIDDEN OBJECTS
	public GameObject[] hiddenObjectsInThisGame_left;
	/// <summary>
	/// Index i here and index i in the left array must be the same object pair, because Start,
	/// StartGame and RemoveFromScreen all use one index for both sides.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_right;

	//DICTIONARY
	private List<string> keys;

	//TOUCH
	private string clickedOn;
	/// <summary>
	/// Filled on each counted tap with the found object's name and word, then passed to
	/// ChangeObjectInList.
	/// </summary>
	private string key;
	private string value;
	private string test;
	/// <summary>
	/// Template cloned twice per found pair by SpawnCheckImage, once onto each canvas.
	/// </summary>
	public GameObject checker;

	//POINTS
	private int pointsPerObject;

	//ANIMTIONS
	//check bingo animation finished
	private AnimatorStateInfo stateInfo;

	//CANVAS
	public GameObject canvasLeft;
	public GameObject canvasRight;

	//NUMBER OF OBJCTES
	public int numberOfObjects = 6;
	/// <summary>
	/// Fixed at six entries, so numberOfObjects must not exceed 6 or RemoveFromScreen writes past
	/// the end of this array.
	/// </summary>
	private int[] randomNumber = new int[6];

	//CAMERA
	public Camera cameraLeft;
	public Camera cameraRight;
	/// <summary>
	/// Public, but Start overwrites it with a value drawn from -2.5 to 2.5.
	/// </summary>
	public float randomCameraPosition;


	void Start () {
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;

		// Shows the counter as found / target, e.g. "0 / 6" with the default target.
		gameController.scoreText.text = "0 / " + numberOfObjects;

		// Random.Range with float arguments includes both ends, so both cameras share one x in
		// [-2.5, 2.5]; y and z are kept, so only the horizontal framing changes.
		randomCameraPosition = UnityEngine.Random.Range (-2.5f, 2.5f);

		//RANDOM CAMERA POSITIONS
		cameraLeft.transform.position = new Vector3 (randomCameraPosition, cameraLeft.transform.position.y, 
		                                  cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3 (randomCameraPosition, cameraRight.transform.position.y, 
		                                    cameraRight.transform.position.z);

		//CORECT POSITION DEPENDING ON DEVICE 
		float cameraXposition = cameraLeft.transform.position.x;
		// Picks a small leftward shift for the left camera from the main camera's width/height
		// ratio, first matching branch wins: 1920x1080 gives 1.78, over 1.7, so 0.075 is
		// subtracted; 1024x768 gives 1.33 and lands in the 4:3 branch with 0.058.
		if (Camera.main.aspect > 1.7f) {
			Debug.Log ("16:9");
			cameraXposition -= 0.075f;
		} else if (Camera.main.aspect > 1.6f) {
			Debug.Log ("15:9");
			cameraXposition -= 0.06f;
		} else if (Camera.main.aspect >= 1.6f) {
			Debug.Log ("16:10");
			cameraXposition -= 0.06f;
		} else if (Camera.main.aspect >= 1.5f) {
			Debug.Log ("3:2");
			cameraXposition -= 0.058f;
		} else if (Camera.main.aspect > 1.3f) {
			Debug.Log ("4:3");
			cameraXposition -= 0.058f;
		} else {
			Debug.Log ("unknown aspect");
			cameraXposition -= 0.058f;
		}
		
		Vector3 move = new Vector3 (cameraXposition, cameraLeft.transform.position.y, 
		                            cameraLeft.transform.position.z);
		// Only the left camera receives the shifted x; the right one keeps the shared random
		// value.
		cameraLeft.transform.position = move;

		//LANGUAGE - FILLING TRANSLATED WORDS IN HIDDEN OBJECTS
		//LEFT
		hiddenObjectsInThisGame_left [0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.windowBlind; 
		// Indices 0 to 43 are written on both sides in the same order, so each array needs at
		// least 44 elements and matching indices end up with the same word.
		hiddenObjectsInThisGame_left [1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.binoculars; 
		hiddenObjectsInThisGame_left [2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.washingMachine; 
		hiddenObjectsInThisGame_left [3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pumpkin; 
		hiddenObjectsInThisGame_left [4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.beerKeg; 
		hiddenObjectsInThisGame_left [5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.amplifier; 
		hiddenObjectsInThisGame_left [6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stool; 
		hiddenObjectsInThisGame_left [7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.woodenGiraffe; 
		hiddenObjectsInThisGame_left [8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.guitar; 
		hiddenObjectsInThisGame_left [9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.surfboard; 
		hiddenObjectsInThisGame_left [10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.present; 
		hiddenObjectsInThisGame_left [11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trumpet; 
		hiddenObjectsInThisGame_left [12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.hydrant; 
		hiddenObjectsInThisGame_left [13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.securityCamera; 
		hiddenObjectsInThisGame_left [14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tireSwing; 
		hiddenObjectsInThisGame_left [15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.radio; 
		hiddenObjectsInThisGame_left [16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.woodenPlane; 
		hiddenObjectsInThisGame_left [17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.hanger; 
		hiddenObjectsInThisGame_left [18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.speedLimitSign; 
		hiddenObjectsInThisGame_left [19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.satelliteDish; 
		hiddenObjectsInThisGame_left [20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.number3; 
		hiddenObjectsInThisGame_left [21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.blueFlower; 
		hiddenObjectsInThisGame_left [22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.boomerang; 
		hiddenObjectsInThisGame_left [23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.speaker; 
		hiddenObjectsInThisGame_left [24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.discoball; 
		hiddenObjectsInThisGame_left [25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.spotlight; 
		hiddenObjectsInThisGame_left [26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.globe; 
		hiddenObjectsInThisGame_left [27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.birdCage; 
		hiddenObjectsInThisGame_left [28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fan; 
		hiddenObjectsInThisGame_left [29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redCar; 
		hiddenObjectsInThisGame_left [30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stopSign; 
		hiddenObjectsInThisGame_left [31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pigPin; 
		hiddenObjectsInThisGame_left [32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.carnevalMask; 
		hiddenObjectsInThisGame_left [33].GetComponent<HiddenObject> ().translatedWord = LanguageManager.voleyballBall; 
		hiddenObjectsInThisGame_left [34].GetComponent<HiddenObject> ().translatedWord = LanguageManager.frogPin; 
		hiddenObjectsInThisGame_left [35].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redVase; 
		hiddenObjectsInThisGame_left [36].GetComponent<HiddenObject> ().translatedWord = LanguageManager.garbageCan; 
		hiddenObjectsInThisGame_left [37].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lizard; 
		hiddenObjectsInThisGame_left [38].GetComponent<HiddenObject> ().translatedWord = LanguageManager.airConditioner; 
		hiddenObjectsInThisGame_left [39].GetComponent<HiddenObject> ().translatedWord = LanguageManager.shipsWheel; 
		hiddenObjectsInThisGame_left [40].GetComponent<HiddenObject> ().translatedWord = LanguageManager.megaphone; 
		hiddenObjectsInThisGame_left [41].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bearPin; 
		hiddenObjectsInThisGame_left [42].GetComponent<HiddenObject> ().translatedWord = LanguageManager.birdPin; 
		hiddenObjectsInThisGame_left [43].GetComponent<HiddenObject> ().translatedWord = LanguageManager.plushBunny; 

		//RIGHT
		hiddenObjectsInThisGame_right [0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.windowBlind; 
		// Mirrors the left list index for index, which is why RemoveFromScreen can log the right
		// object's word as the word to find.
		hiddenObjectsInThisGame_right [1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.binoculars; 
		hiddenObjectsInThisGame_right [2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.washingMachine; 
		hiddenObjectsInThisGame_right [3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pumpkin; 
		hiddenObjectsInThisGame_right [4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.beerKeg; 
		hiddenObjectsInThisGame_right [5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.amplifier; 
		hiddenObjectsInThisGame_right [6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stool; 
		hiddenObjectsInThisGame_right [7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.woodenGiraffe; 
		hiddenObjectsInThisGame_right [8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.guitar; 
		hiddenObjectsInThisGame_right [9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.surfboard; 
		hiddenObjectsInThisGame_right [10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.present; 
		hiddenObjectsInThisGame_right [11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trumpet; 
		hiddenObjectsInThisGame_right [12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.hydrant; 
		hiddenObjectsInThisGame_right [13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.securityCamera; 
		hiddenObjectsInThisGame_right [14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tireSwing; 
		hiddenObjectsInThisGame_right [15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.radio; 
		hiddenObjectsInThisGame_right [16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.woodenPlane; 
		hiddenObjectsInThisGame_right [17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.hanger; 
		hiddenObjectsInThisGame_right [18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.speedLimitSign; 
		hiddenObjectsInThisGame_right [19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.satelliteDish; 
		hiddenObjectsInThisGame_right [20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.number3; 
		hiddenObjectsInThisGame_right [21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.blueFlower; 
		hiddenObjectsInThisGame_right [22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.boomerang; 
		hiddenObjectsInThisGame_right [23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.speaker; 
		hiddenObjectsInThisGame_right [24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.discoball; 
		hiddenObjectsInThisGame_right [25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.spotlight; 
		hiddenObjectsInThisGame_right [26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.globe; 
		hiddenObjectsInThisGame_right [27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.birdCage; 
		hiddenObjectsInThisGame_right [28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fan; 
		hiddenObjectsInThisGame_right [29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redCar; 
		hiddenObjectsInThisGame_right [30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stopSign; 
		hiddenObjectsInThisGame_right [31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pigPin; 
		hiddenObjectsInThisGame_right [32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.carnevalMask; 
		hiddenObjectsInThisGame_right [33].GetComponent<HiddenObject> ().translatedWord = LanguageManager.voleyballBall; 
		hiddenObjectsInThisGame_right [34].GetComponent<HiddenObject> ().translatedWord = LanguageManager.frogPin; 
		hiddenObjectsInThisGame_right [35].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redVase; 
		hiddenObjectsInThisGame_right [36].GetComponent<HiddenObject> ().translatedWord = LanguageManager.garbageCan; 
		hiddenObjectsInThisGame_right [37].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lizard; 
		hiddenObjectsInThisGame_right [38].GetComponent<HiddenObject> ().translatedWord = LanguageManager.airConditioner; 
		hiddenObjectsInThisGame_right [39].GetComponent<HiddenObject> ().translatedWord = LanguageManager.shipsWheel; 
		hiddenObjectsInThisGame_right [40].GetComponent<HiddenObject> ().translatedWord = LanguageManager.megaphone; 
		hiddenObjectsInThisGame_right [41].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bearPin; 
		hiddenObjectsInThisGame_right [42].GetComponent<HiddenObject> ().translatedWord = LanguageManager.birdPin; 
		hiddenObjectsInThisGame_right [43].GetComponent<HiddenObject> ().translatedWord = LanguageManager.plushBunny; 


		// Invoke calls StartGame by name after startGameTime seconds, so the random layout and
		// tapping begin only after that delay.
		Invoke ("StartGame", gameController.startGameTime); 
	}

	private void StartGame(){
		// Does nothing unless the level-three game counter is 4, so this component stays idle in
		// other rounds.
		if (GeneralSettings.gameNumberInLevel [3] == 4) {

			Variables.startGame = true;

			// Disables every collider on both sides so that only the ones RemoveFromScreen
			// re-enables can score; the right array is walked with the left length and must be at
			// least as long.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				hiddenObjectsInThisGame_left [i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right [i].collider2D.enabled = false;
			}
			
			// Keyed by hiddenObjectName with the left object's word as value; Dictionary.Add
			// throws on a repeated key, so names must be unique across the left array.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string> (hiddenObjectsInThisGame_left.Length);
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				gameController.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().hiddenObjectName, 
				                                            hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().translatedWord); 
			}
			
			// Snapshot of the keys so the first four can be read by index; needs at least four
			// objects.
			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);
			
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];
			
			// Runs after every collider was disabled above, so the colliders it enables are the
			// only tappable objects.
			RemoveFromScreen ();
		}
	}

	void Update () {
		// The flag gates all three calls; Win clears it, so tapping, win checks and the
		// wrong-answer pause stop together.
		if (Variables.startGame) {
			FindHiddenObjects ();
			Win ();
			gameController.PauseGameOnFiveWrongAnswers ();
		}
	}

	/// <summary>
	/// This must run after the dictionary is filled, because EnableCollider does nothing
	/// while it is empty.
	/// </summary>
	public void RemoveFromScreen(){
		
		//CALL BEFORE RANDOMIZE OBJECTS
		//calculate "limit" of the screen
		Vector3 p0 = cameraLeft.ViewportToWorldPoint (new Vector3 (0F, 0F, cameraLeft.nearClipPlane)); // bottom left corner
		// Both corners lie on the bottom edge of the left camera's view; only their x values are
		// used, as the left and right screen edges in world space.
		Vector3 p1 = cameraLeft.ViewportToWorldPoint (new Vector3 (1F, 0F, cameraLeft.nearClipPlane)); // bottom right corner
		
		// Each pass draws a pair index not yet in randomNumber whose left object lies more than
		// 0.2 units inside both edges; with edges at x = -3 and 3, an object at 2.9 is rejected
		// and one at 2.5 kept. Draws repeat until such an index appears, so enough distinct pairs
		// must lie inside that band.
		for (int i = 0; i <  numberOfObjects; i++) {
			int num = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
			
			while (randomNumber.Contains (num)) {
				num = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
			}
			
			// Each redraw in this loop repeats the uniqueness check too, so the index that leaves
			// the loop passes both tests.
			while (!(hiddenObjectsInThisGame_left [num].transform.position.x > p0.x + 0.2f && hiddenObjectsInThisGame_left [num].transform.position.x < p1.x - 0.2f)) {
				num = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				
				while (randomNumber.Contains (num)) {
					num = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				}
				
				Debug.Log (" is outside screen");
			}
			
			// Stored before the next pass so later draws skip it.
			randomNumber [i] = num;
			Debug.Log ("i: " + i);
			//randomly put one of the left-right object off the screen
			if (Randomness.RndRange (1, 3) == 1) {
				hiddenObjectsInThisGame_left [randomNumber [i]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive (false);
			} else {
				hiddenObjectsInThisGame_right [randomNumber [i]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive (false);
			}
		}
		
		//SHOW WHAT YOU NEED TO FIND
		for (int i = 0; i < numberOfObjects; i++) {
			// The right object's word equals the left one's, because Start assigns both from the
			// same LanguageManager field.
			Debug.Log ("Object to find is: " + hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject> ().translatedWord);
			// Colliders are enabled by hiddenObjectName taken from the right-hand object.
			gameController.EnableCollider (hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject> ().hiddenObjectName);
		}
		
	}

	private void Win(){
		// Fires once the controller's found counter reaches the target; clearing startGame and
		// raising the game counter both keep it from firing again on later frames.
		if (GeneralSettings.gameNumberInLevel [3] == 4 && gameController.numberOfHiddenObjects == numberOfObjects) {
			
			Variables.startGame = false;
			StartCoroutine (WiatBeforeEnding ());
			
			//Increasing gameNumber by one, adding coins and points
			GeneralSettings.gameNumberInLevel [3]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points [3] += gameController.pointsSum;
			PlayerPrefs.SetInt ("levelThreeGameNumber", GeneralSettings.gameNumberInLevel [3]);
			PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt ("pointsInLevelThree", GeneralSettings.points [3]);
			PlayerPrefs.Save ();
		}
	}

	private IEnumerator WiatBeforeEnding (){
		yield return new WaitForSeconds (1f);
		// The one-second wait plus this 1.1-second delay open the high-score menu about 2.1
		// seconds after the win.
		Invoke ("CallFinishLevelHolder", 1.1f);
	}
	
	private void CallFinishLevelHolder (){
		gameController.ResetCombo ();
		gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu);
		// RequireReceiver makes Unity log an error if no component on the high-score object has a
		// FinishHolderInHighScoreMenu method.
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}

	private void FindHiddenObjects(){
		// Also guarded by the game counter, so after Win raises it taps here are ignored.
		if (GeneralSettings.gameNumberInLevel [3] == 4) {
			#region TOUCH
			// GetMouseButtonDown is true only on the frame the button goes down, so a held press
			// is handled once.
			if (Input.GetMouseButtonDown (0)) {
				
				// The raycast result is used as a GameObject name: background names count as
				// misses, interface names are ignored and anything else is treated as a hidden
				// object.
				clickedOn = gameController.RaycastFunct2D (Input.mousePosition);
				
				var result = gameController.RaycastFunct2D (Input.mousePosition);
				Debug.Log ("result: " + result);
				if (clickedOn.Equals (result)) {
					#region BACKGROUND
					if (result.Equals ("BackgroundLeft") || result.Equals ("BackgroundRight")) {
						Debug.Log ("background: ");
						// A tap on either background is a miss; the bool tells WrongAnswer the
						// side, true for left.
						if (result.Equals ("BackgroundLeft")) {
							gameController.WrongAnswer (true);
						} else {
							gameController.WrongAnswer (false);
						}
						#endregion
					} else {
					#region OTHER
					// Interface elements, an empty result and the side colliders are ignored;
					// returning here also skips ComboByTime for this frame.
					if (result.Equals ("Buttons") || result.Equals ("BuyCoins") || result.Equals ("ButtonPause") || result.Equals ("ButtonHint") || 
						result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight")) {
						Debug.Log ("other: ");
						return;
						#endregion
					} else {
						#region RIGHT ANSWER
						Debug.Log ("object: ");
						// Anything else is looked up by name; only objects whose collider was
						// enabled for this round and not yet found pass the check below.
						GameObject item = GameObject.Find (result);
						if (item.collider2D.enabled) {

							SetBingo (result, item);
							
							// The counter goes up before the text is rebuilt, so the third find
							// shows "3 / 6"; Win reads the same counter later in this frame's
							// Update.
							gameController.numberOfHiddenObjects++;
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							// Each find adds pointsPerObject, 10000 as set in Start, through the
							// controller.
							gameController.AddScore (pointsPerObject);
							
							//Changing object translation - found object is on the right side, otherwis it does not work
							key = GameObject.Find (result).GetComponent<HiddenObject> ().hiddenObjectName;
							value = GameObject.Find (result).GetComponent<HiddenObject> ().translatedWord;
							gameController.ChangeObjectInList (key, value);
							
							gameController.FillCombo ();
							gameController.ResetWrongAnswers ();
							gameController.DisableHint ();
							
							// Disables both colliders of the pair, which keeps the same pair from
							// scoring twice.
							SpawnCheckImage (item);
						}
						#endregion
					}
					}
					


				}

			}
			#endregion
			
			// Runs every frame of the round, tap or not, except when the interface branch returned
			// early.
			gameController.ComboByTime ();
		}
	}

	public void SpawnCheckImage(GameObject item){
		
		string objectName = item.name;
		string rightObjectName;
		string leftObjectName;
		char split = '_';
		// Names are expected as Object_<id>_Left or Object_<id>_Right: for Object_12_Left, s is
		// [Object, 12, Left] and the partner is Object_12_Right. A name with fewer than three
		// parts throws when s[2] is read.
		var s = objectName.Split (split);
		if (s [2] == "Right") {
			rightObjectName = item.name;
			leftObjectName = "Object_" + s [1] + "_Left";
		} else {
			rightObjectName = "Object_" + s [1] + "_Right";
			leftObjectName = item.name;
		}
		
		
		// GameObject.Find only returns active objects, so both halves of the pair must be active
		// in the scene.
		GameObject objectLeft = GameObject.Find (leftObjectName); 
		GameObject objectRight = GameObject.Find (rightObjectName); 
		
		GameObject check; 
		
		
		// A separate copy goes on each canvas, marking the pair in both scenes.
		check = Instantiate (checker) as GameObject;
		check.transform.SetParent (canvasRight.transform, false);
		check.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		// InverseTransformPoint turns the object's world position into the canvas's local space,
		// which becomes the anchored position so the mark sits over the object.
		check.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (objectRight.transform.position);
		check.SetActive (true);
		// As first sibling the mark draws before, and so behind, the canvas's other children.
		check.transform.SetSiblingIndex(0);
		
		objectLeft.collider2D.enabled = false;
		
		
		check = Instantiate (checker) as GameObject;
		check.transform.SetParent (canvasLeft.transform, false);
		check.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		check.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (objectLeft.transform.position);
		check.SetActive (true);
		check.transform.SetSiblingIndex(0);
		
		objectRight.collider2D.enabled = false;
	}

	private void SetBingo(string result, GameObject item){
		
		//set back at left or right canvas
		string name = item.name;
		Debug.Log (name);
		char split = '_';
		var s = name.Split (split);
		// The shared bingo object moves to the canvas of the tapped side; a name whose third part
		// is neither Right nor Left leaves its parent unchanged.
		if (s [2] == "Right") {
			gameController.bingos.bingo.transform.SetParent (canvasRight.transform);
		} else if (s [2] == "Left") {
			gameController.bingos.bingo.transform.SetParent (canvasLeft.transform);
		}
		
		
		// Reads layer 0's current state; when it is already the bingo state, Play with normalized
		// time 0 restarts it from the beginning.
		stateInfo =  gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		//Animation need to play from the beginning
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			//Play
			gameController.bingos.bingoAnimator.Play( gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		// Placed at the tapped object's world position after reparenting.
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		// Shows the first active combo flag from 2x to 6x, or X1 when none is set.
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
