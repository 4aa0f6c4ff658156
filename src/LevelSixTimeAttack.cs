/*
 * Runs a timed spot-the-difference round across two matching pictures, each seen by its own
 * camera. Start moves both cameras to one random x, shifts the left camera slightly further based
 * on screen aspect, and gives every left and right hidden object its localized word. After the
 * controller's start delay, it shuffles a name-to-word dictionary onto the controller, shows four
 * of those words, and hides the picture of randomly chosen on-screen objects in one of the two
 * scenes. While the shared start flag is set, each frame handles clicks, scores hits on enabled
 * objects, and marks both copies with a check image. When the timer reaches zero or every chosen
 * object is found, it saves coins and points and then shows the high-score menu.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using TexturePacker_Loader;
using UnityEngine.UI;
using UnityEngine;

public class LevelSixTimeAttack : MonoBehaviour {


	public GameControllerLevelSix gameControllerTA;
	/// <summary>
	/// The left and right arrays are parallel: index i names the same object on both sides, because
	/// Start labels both alike and the loops read both with one index. Start reads indices 0 to 43,
	/// so each array needs at least 44 entries.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left, hiddenObjectsInThisGame_right;
	/// <summary>
	/// Sets how many differences a round holds, how many randomNumber slots are filled, and the
	/// found count that wins the round. It must not exceed 7, the fixed length of randomNumber.
	/// </summary>
	public int numberOfObjects = 7;
	private List<string> keys;
	private string clickedOn;
	private string key, value;
	private string test;
	/// <summary>
	/// Holds the array indices RemoveFromScreen picks. It starts as all zeros, and Contains checks
	/// against it keep the picks distinct.
	/// </summary>
	private int[] randomNumber = new int[7];
	/// <summary>
	/// Set to 10000 in Start and passed to AddScore once per found object.
	/// </summary>
	private int pointsPerObject;
	private AnimatorStateInfo stateInfo;
	public GameObject checker, canvasLeft, canvasRight;
	public Camera cameraLeft, cameraRight;
	/// <summary>
	/// A single x value shared by both cameras so the two views line up. Random.Range with float
	/// bounds can return anything from -2.5 to 2.5, both ends included.
	/// </summary>
	public float randomCameraPosition;
	

	void Start () {

		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		gameControllerTA.scoreText.text = "0 / " + numberOfObjects;

		randomCameraPosition = UnityEngine.Random.Range (-2.5f, 2.5f);
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);
		// Read after the shared move, so the aspect offset below is added on top of the random x.
		float cameraLeftPosition = cameraLeft.transform.position.x;

		// The checks run in order and the first match wins. A 1.77 aspect subtracts 0.075, so the
		// left camera sits at x - 0.075. An aspect of 1.66 subtracts 0.06, and exactly 1.6 reaches
		// the third branch and also subtracts 0.06. Aspects of 1.5 and 1.33, and anything at 1.3
		// or below, subtract 0.058. Only the left camera is shifted.
		if (Camera.main.aspect > 1.7f) {
			//16:9 aspect (1.77)
			Debug.Log("16:9");
			cameraLeftPosition = cameraLeftPosition - 0.075f;
		} else if (Camera.main.aspect > 1.6f) {
			//15:9 aspect (1.66)
			Debug.Log("15:9");
			cameraLeftPosition = cameraLeftPosition - 0.06f;
		} else if (Camera.main.aspect >= 1.6f) {
			//16:10 aspect (1.6)
			Debug.Log("16:10");
			cameraLeftPosition = cameraLeftPosition - 0.06f;
		} else if (Camera.main.aspect >= 1.5f) {
			//3:2 aspect (1.5)
			Debug.Log("3:2");
			cameraLeftPosition = cameraLeftPosition - 0.058f;
		} else if (Camera.main.aspect > 1.3f) {
			//4:3 aspect (1.33)
			Debug.Log("4:3");
			cameraLeftPosition = cameraLeftPosition - 0.058f;
		}  else {
			Debug.Log("unknown aspect");
			cameraLeftPosition = cameraLeftPosition - 0.058f;
		}

		// Keeps the left camera's y and z and replaces only x with the adjusted value.
		Vector3 move = new Vector3(cameraLeftPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = move;
		

		//RIGHT
		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCrate;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.bucket;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.temple;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.suitcase;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.gardenLamp;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.seagull;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.turtle;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.basket;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteUmbrella;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.cauldron;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.rabbitStatue;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.manStatue;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenDragon;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.katana;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.gifts;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.duck;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.flamingo;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.handStatue;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.turrtleToy;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopusMask;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.decorativeDisc;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.hannyaMask;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.bronzeDragon;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.buddha;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.mingVase;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.samuraiStatue;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.gong;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.leopardStatue;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.antiqueKnife;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyTooth;
		//LEFT
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCrate;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.bucket;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.temple;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.suitcase;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.gardenLamp;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.seagull;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.turtle;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.basket;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteUmbrella;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.cauldron;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.rabbitStatue;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.manStatue;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenDragon;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.katana;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.gifts;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.duck;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.flamingo;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.handStatue;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.turrtleToy;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopusMask;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.decorativeDisc;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.hannyaMask;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.bronzeDragon;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.buddha;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.mingVase;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.samuraiStatue;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.gong;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.leopardStatue;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.antiqueKnife;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyTooth;

		// Delays the round by the controller's startGameTime seconds. Invoke finds the method by
		// its string name, so a rename must update this string.
		Invoke ("StartTimeAttackMode", gameControllerTA.startGameTime);

	}

	/// <summary>
	/// Builds the round, but only when the world2GameNumberInLevel[1] gate equals 1; otherwise the
	/// start flag stays unset and Update does nothing.
	/// </summary>
	private void StartTimeAttackMode() { //invoked at Start() in this script

		if (GeneralSettings.world2GameNumberInLevel [1] == 1) {

			// Setting this shared flag is what lets Update start calling the per-frame handlers.
			Variables.startGame = true;

			// Turns off every collider on both sides first, so the only objects that can respond
			// are those RemoveFromScreen later enables. The loop uses the left length for the
			// right array too.
			for (int o=0; o<hiddenObjectsInThisGame_left.Length; o++) {
				hiddenObjectsInThisGame_left[o].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[o].collider2D.enabled = false;
			}

			// Keys come from the left objects' hiddenObjectName. Dictionary.Add throws on a
			// duplicate key, so these names must be unique.
			gameControllerTA.hiddenObjectsDictionary = new Dictionary<string,string>(hiddenObjectsInThisGame_left.Length);
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			// The word lists below follow the key order of the shuffled dictionary, not the array
			// order.
			gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);

			// Reading keys[0] through keys[3] requires the dictionary to hold at least four
			// entries.
			keys = new List<string> (gameControllerTA.hiddenObjectsDictionary.Keys);
			gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary [keys[0]];
			gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary [keys[1]];
			gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary [keys[2]];
			gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary [keys[3]];

			RemoveFromScreen();

		}

	}
	
	void Update () {
		
		// Within one frame, clicks are handled before the win check, so a last find ends the round
		// in the same frame it is scored.
		if (Variables.startGame) {

			FindHiddenObjects ();
			WinTimeAttack ();
			gameControllerTA.PauseGameOnFiveWrongAnswers();

		}
		
	}

	/// <summary>
	/// Picks numberOfObjects distinct objects whose left copy lies within the left camera's
	/// horizontal view. It hides each one's picture on one side and asks the controller to enable
	/// colliders by name.
	/// </summary>
	public void RemoveFromScreen() {

		// These are the viewport's bottom-left and bottom-right corners at the near clip plane.
		// Only their x values are used, as horizontal screen limits.
		Vector3 minSpawnBoundsLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0.0f, 0.0f, cameraLeft.nearClipPlane));
		Vector3 maxSpawnBoundsLeft = cameraLeft.ViewportToWorldPoint(new Vector3(1.0f, 0.0f, cameraLeft.nearClipPlane));

		for (int i = 0; i < numberOfObjects; i++) {

			int number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			// Redraws until the index is not already in randomNumber, so the same object is never
			// chosen twice.
			while(randomNumber.Contains(number))
			{
				number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}

			// Rejects objects within 0.2 units of either edge. For example, with bounds of -3 and
			// 3, only x strictly between -2.8 and 2.8 passes. Every redraw also repeats the
			// duplicate check.
			while(!(hiddenObjectsInThisGame_left [number].transform.position.x > (minSpawnBoundsLeft.x + 0.2f) &&
				    hiddenObjectsInThisGame_left [number].transform.position.x < (maxSpawnBoundsLeft.x - 0.2f))) {

				number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				while(randomNumber.Contains(number))
				{
					number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}

		
			randomNumber[i] = number;
			Debug.Log("i: " + i);

			// A random draw equal to 1 hides the left copy's "AnimationHolder/Picture" child; any
			// other value hides the right copy's. This way the difference shows on one picture
			// only.
			if(Randomness.RndRange(1,3) == 1) {
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			} else {
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}

		}

		// Runs after all picks are made and passes each right object's hiddenObjectName to the
		// controller's EnableCollider.
		for (int i=0; i<numberOfObjects; i++) {
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			gameControllerTA.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	
	}

	/// <summary>
	/// Both branches finish the same way. Clearing the start flag stops Update from calling this
	/// again, so coins and points are added and saved only once per round.
	/// </summary>
	private void WinTimeAttack() {

		if (GeneralSettings.world2GameNumberInLevel [1] == 1) {

			// Ends the round only when the controller's TimeInt is exactly 0.
			if (gameControllerTA.TimeInt == 0) {
				print ("time int < 0: ");
				Variables.startGame = false;
				StartCoroutine(WiatBeforeEnding());
				GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.world2Points[1] = GeneralSettings.world2Points[1] + gameControllerTA.pointsSum;;
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				// Stores the running total for world2Points[1], not just this round's pointsSum.
				PlayerPrefs.SetInt("pointsInLevelSixTA", GeneralSettings.world2Points[1]);
				PlayerPrefs.Save();
			} else if (gameControllerTA.numberOfHiddenObjects == numberOfObjects) {
				Variables.startGame = false;
				StartCoroutine(WiatBeforeEnding());
				GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.world2Points[1] = GeneralSettings.world2Points[1] + gameControllerTA.pointsSum;;
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt("pointsInLevelSixTA", GeneralSettings.world2Points[1]);
				PlayerPrefs.Save();
			}

		}

	}

	/// <summary>
	/// Waits one second, then schedules CallFinishLevelHolder 1.1 seconds later, so the menu
	/// appears about 2.1 seconds after the round ends.
	/// </summary>
	IEnumerator WiatBeforeEnding() {

		yield return new WaitForSeconds(1.0f);
		Invoke ("CallFinishLevelHolder", 1.1f);

	}

	private void CallFinishLevelHolder() {

		gameControllerTA.ResetCombo ();
		gameControllerTA.menuManager.ShowMenu (gameControllerTA.menus.highScoreMenu);
		// SendMessage calls the method by its string name on the high-score script's object.
		gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");

	}

	private void FindHiddenObjects() {

		if (GeneralSettings.world2GameNumberInLevel [1] == 1) {
			
			if (Input.GetMouseButtonDown (0)) {

				// Raycasts twice at the same mouse position and counts the click only if both
				// results give the same name.
				clickedOn = gameControllerTA.RaycastFunct2D (Input.mousePosition);
				
				string result = (gameControllerTA.RaycastFunct2D (Input.mousePosition));
				Debug.Log("result: " + result);
				
				if (clickedOn.Equals (result)) {

					// A click on either background counts as a wrong answer; true marks the left
					// side and false the right.
					if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight")) {
						Debug.Log("background: ");
						if(result.Equals("BackgroundLeft")) {
							gameControllerTA.WrongAnswer(true);
						} else {
							gameControllerTA.WrongAnswer(false);
						}

					} else {

						// Clicks on UI, the side colliders, or nothing at all are ignored. The
						// return also skips ComboByTime for that frame.
						if(result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight")) {
							Debug.Log("other: ");
							return;
						}
						
						Debug.Log("object: ");
						// GameObject.Find looks the object up by name, so each hidden object's
						// name must be unique in the scene.
						GameObject item = GameObject.Find (result);

						// An enabled collider means the object was chosen by RemoveFromScreen and
						// is not yet found, since SpawnCheckImage disables both copies once it is
						// found.
						if(item.collider2D.enabled) {
							SetBingo(result, item);
							gameControllerTA.numberOfHiddenObjects++;
							// Shows progress as found over total, for example "3 / 7".
							gameControllerTA.scoreText.text = gameControllerTA.numberOfHiddenObjects + " / " + numberOfObjects;
							gameControllerTA.AddScore(pointsPerObject);

							key = GameObject.Find (result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find (result).GetComponent<HiddenObject>().translatedWord;
							gameControllerTA.ChangeObjectInList(key, value);
							
							gameControllerTA.FillCombo ();
							gameControllerTA.ResetWrongAnswers();
							gameControllerTA.DisableHint ();
							SpawnCheckImage(item);

						}

					}
				}

			}

			// Runs every gated frame, whether or not there was a click.
			gameControllerTA.ComboByTime ();

		}
		
	}

	/// <summary>
	/// Places a check image over both copies of a found object and disables both colliders, so
	/// neither copy can score again.
	/// </summary>
	public void SpawnCheckImage(GameObject item) {

		GameObject prefabCheckInst;

		string name = item.name;
		string itemLeft, itemRight;
		char underscore = '_';

		// Names must have the form "Object_<id>_<side>". Index 1 is the id and index 2 the side,
		// so "Object_12_Right" gives the partner "Object_12_Left".
		string[] substrings = name.Split(underscore);
		
		if (substrings [2] == "Right") {
			
			itemRight = item.name;
			itemLeft = "Object_" + substrings [1] + "_Left";

		} else {
			
			itemRight = "Object_" + substrings [1] + "_Right";
			itemLeft = item.name;
		}

		GameObject itemInstLeft = GameObject.Find (itemLeft);
		GameObject itemInstRight = GameObject.Find (itemRight);

		prefabCheckInst = Instantiate (checker) as GameObject;
		prefabCheckInst.transform.SetParent (canvasRight.transform, false);
		prefabCheckInst.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		// Converts the right item's world position into canvas-local coordinates to place the
		// check over it.
		prefabCheckInst.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemInstRight.transform.position);
		prefabCheckInst.SetActive (true);
		// As the first child, the check draws before its later siblings on the canvas.
		prefabCheckInst.transform.SetSiblingIndex (0);
		itemInstLeft.collider2D.enabled = false;

		prefabCheckInst = Instantiate (checker) as GameObject;
		prefabCheckInst.transform.SetParent (canvasLeft.transform, false);
		prefabCheckInst.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		prefabCheckInst.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemInstLeft.transform.position);
		prefabCheckInst.SetActive (true);
		prefabCheckInst.transform.SetSiblingIndex (0);
		itemInstRight.collider2D.enabled = false;
		
	}

	/// <summary>
	/// Moves the controller's single shared bingo object to the clicked item, replays its
	/// animation, and sets the multiplier label from the combo flags.
	/// </summary>
	private void SetBingo (string result, GameObject item){

		string name = item.name;
		Debug.Log (name);
		char underscore = '_';

		string[] substrings = name.Split(underscore);

		// A side of "Right" or "Left" moves the bingo to that canvas; any other value leaves its
		// parent unchanged.
		if (substrings [2] == "Right") {

			gameControllerTA.bingos.bingo.transform.SetParent (canvasRight.transform);

		} else if (substrings [2] == "Left") {

			gameControllerTA.bingos.bingo.transform.SetParent (canvasLeft.transform);

		}

		stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);

		// When the bingo animation is already playing, this restarts it from normalized time 0 so
		// each find replays it from the start.
		if (stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash) {
			
			//If we are already in the animation, just reset the animation

			gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);
			
		}
		
		gameControllerTA.bingos.bingoAnimator.Play (gameControllerTA.bingos.bingoStateHash);
		
		gameControllerTA.bingos.bingo.transform.position = item.transform.position;

		// The combo flags are checked from 2x up to 6x, and the first true one sets the label; if
		// none is set, the label reads "X1".
		if (gameControllerTA.combos.combo2x) {
			gameControllerTA.bingos.bingoMultiplierText.text = "X2";
		} else if (gameControllerTA.combos.combo3x) {
			gameControllerTA.bingos.bingoMultiplierText.text = "X3";
		} else if (gameControllerTA.combos.combo4x) {
			gameControllerTA.bingos.bingoMultiplierText.text = "X4";
		} else if (gameControllerTA.combos.combo5x) {
			gameControllerTA.bingos.bingoMultiplierText.text = "X5";
		} else if (gameControllerTA.combos.combo6x) {
			gameControllerTA.bingos.bingoMultiplierText.text = "X6";
		} else {
			gameControllerTA.bingos.bingoMultiplierText.text = "X1";
		}


	}

}
