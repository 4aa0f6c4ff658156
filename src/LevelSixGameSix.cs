/*
 * Runs one round in which the same set of objects is drawn twice, once for a left camera and once
 * for a right camera, and the player must click the objects whose picture was removed from one
 * side. Start places both cameras at one random x, nudges the left camera by an amount chosen from
 * the screen aspect, and writes localized words into both arrays by index, then schedules
 * StartGame. StartGame turns off every collider, builds the controller's name-to-word dictionary,
 * fills four list labels and calls RemoveFromScreen, which hides pictures and turns colliders back
 * on through the controller. While Variables.startGame is set, Update sends clicks to
 * FindHiddenObjects and checks Win each frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelSixGameSix : MonoBehaviour {
	public GameControllerLevelSix gameController;
	/// <summary>
	/// The two arrays are parallel: index i names the same object on each side. Start reads indices
	/// 0 to 43 of both, and StartGame walks the right array by the left array's length.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left, hiddenObjectsInThisGame_right;
	/// <summary>
	/// Copy of the dictionary's keys made in StartGame; only the first four entries are used, to
	/// fill the list labels.
	/// </summary>
	private List<string> keys;
	/// <summary>
	/// clickedOn holds the first raycast result of a click; key and value hold the name and word of
	/// the last object found, for ChangeObjectInList.
	/// </summary>
	private string clickedOn, key, value, test;
	/// <summary>
	/// Set to 10000 in Start and passed to AddScore once for each object found.
	/// </summary>
	private int pointsPerObject;
	/// <summary>
	/// Layer-0 state of the bingo animator, read in SetBingo to decide whether the animation must
	/// be restarted.
	/// </summary>
	private AnimatorStateInfo stateInfo;
	public GameObject checker, canvasLeft, canvasRight;
	public Camera cameraLeft, cameraRight;
	/// <summary>
	/// Public, but Start overwrites it with a random value between -2.5 and 2.5 before use.
	/// </summary>
	public float randomCameraPosition;
	/// <summary>
	/// Count of objects hidden in a round; also the win target and the denominator of the score
	/// label.
	/// </summary>
	public int numberOfObjects = 7;
	/// <summary>
	/// Array indices picked by RemoveFromScreen, one slot per hidden object, shared by its picking
	/// loop and its collider loop.
	/// </summary>
	private int[] randomNumber = new int[7];

    void Start() {
		// Start has to run before any click handling, because FindHiddenObjects compares and
		// assigns these strings.
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		gameController.scoreText.text = "0 / " + numberOfObjects;

		// Both cameras get the same x so that they frame the same part of each scene; only the
		// left camera is adjusted afterwards.
		randomCameraPosition = Random.Range (-2.5f, 2.5f);
		cameraLeft.transform.position = new Vector3 (randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3 (randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		// The offset is picked by the first branch that matches. For example, 1920x1080 gives
		// about 1.78 and moves x by -0.075. An aspect of exactly 1.6 fails "> 1.6" but passes ">=
		// 1.6", giving -0.06. 1.5 gives -0.058, 4:3 (about 1.33) gives -0.058, and anything at or
		// below 1.3 falls through to -0.058.
		float x = cameraLeft.transform.position.x;
		if (Camera.main.aspect > 1.7f) {
			Debug.Log ("16:9");
			x += -0.075f;

		} else if (Camera.main.aspect > 1.6f) {
			Debug.Log ("15:9");
			x += -0.06f;

		} else if (Camera.main.aspect >= 1.6f) {
			Debug.Log ("16:10");
			x += -0.06f;

		} else if (Camera.main.aspect >= 1.5f) {
			Debug.Log ("3:2");
			x += -0.058f;

		} else if (Camera.main.aspect > 1.3f) {
			Debug.Log ("4:3");
			x += -0.058f;

		} else {
			Debug.Log ("unknown aspect");
			x += -0.058f;

		}
		// Only x changes; the left camera keeps its y and z.
		Vector3 v = new Vector3 (x, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = v;

		//hiddenObjects in right 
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


		//hiddenObjectsInThisGame_left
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


		// Invoke calls StartGame by name after gameController.startGameTime seconds, which gives
		// the scene that long before play begins.
		Invoke ("StartGame", gameController.startGameTime);
	}

	void StartGame() {
		// The round only starts when world2GameNumberInLevel[0] is 6; any other value leaves the
		// round unstarted from this script.
		if (GeneralSettings.world2GameNumberInLevel [0] == 6) {
			Variables.startGame = true;
			// Turning off every collider means that only the objects re-enabled in
			// RemoveFromScreen can register a find. The right array is indexed by the left array's
			// length here.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				hiddenObjectsInThisGame_left [i].GetComponent<Collider2D> ().enabled = false;
				hiddenObjectsInThisGame_right [i].GetComponent<Collider2D> ().enabled = false;
			}
			// Keyed by hiddenObjectName. Dictionary.Add throws on a duplicate key, so the names of
			// all left objects must be unique.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string> (hiddenObjectsInThisGame_left.Length);
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				gameController.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().hiddenObjectName, hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().translatedWord);
			}
			// The labels show the words of the first four keys in the dictionary's enumeration
			// order, so at least four objects are needed. These keys are not tied to the objects
			// picked in RemoveFromScreen.
			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];

			// Runs after the dictionary exists, since the controller's EnableCollider is called
			// from inside it.
			RemoveFromScreen ();
		}
	}

	void Update() {
		// Win clears this shared flag once the target is reached, which stops click handling, the
		// Win check and the pause check from the next frame on.
		if (Variables.startGame) {
			FindHiddenObjects ();
			Win ();
			// Runs after Win in the same frame, so a winning click is counted before the
			// wrong-answer check runs.
			gameController.PauseGameOnFiveWrongAnswers();

		}
	}

	/// <summary>
	/// Picks numberOfObjects distinct indices whose left object lies inside the left camera's view,
	/// hides that object's picture on one random side, and then enables the right objects'
	/// colliders by name.
	/// </summary>
	public void RemoveFromScreen() {
		// Both corners come from the left camera at the near clip plane. Only their x values are
		// used, as the visible horizontal range.
		Vector3 leftCamCorner = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
		Vector3 rightCamCorner = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

		for (int i = 0; i < numberOfObjects; i++) {

			int rnd = Randomness.RndRange(0,hiddenObjectsInThisGame_left.Length);
			// Draws again until the index is not one already stored in randomNumber, so no object
			// is hidden twice.
			while(randomNumber.Contains(rnd)) {
				rnd = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
			}
			// Keeps drawing until the left object's x is more than 0.2 inside both view edges,
			// checking each new draw for repeats as well. The scene must hold at least
			// numberOfObjects unused objects in that band, or the loop does not end.
			while (!(hiddenObjectsInThisGame_left[rnd].transform.position.x > leftCamCorner.x + 0.2f && hiddenObjectsInThisGame_left[rnd].transform.position.x < rightCamCorner.x - 0.2f)) {
				rnd = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				while (randomNumber.Contains (rnd)) {
					rnd = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log (" is outside screen");
			}
			randomNumber[i] = rnd;
			Debug.Log ("i: " + i); 
			// One roll per object picks which side loses its AnimationHolder/Picture child. The
			// other side still shows it, and that gap is what the player has to spot.
			if (Randomness.RndRange (1, 3) == 1) {
				hiddenObjectsInThisGame_left [randomNumber [i]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive(false);

			} else {
				hiddenObjectsInThisGame_right [randomNumber [i]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive(false);
			}

		}

		// Colliders are enabled only after every pick is made. The controller looks them up by the
		// right object's hiddenObjectName.
		for (int i = 0; i < numberOfObjects; i++) {
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			// Colliders are looked up by hiddenObjectName, so two objects that share a name would
			// both be enabled.
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}

	/// <summary>
	/// Fires once the controller's found count equals numberOfObjects.
	/// </summary>
	private void Win() {
		// Clearing startGame first stops Update from calling Win again, so coins and points are
		// added only once.
		if (GeneralSettings.world2GameNumberInLevel [0] == 6 && gameController.numberOfHiddenObjects == numberOfObjects) {
			Debug.Log ("Win");
			Variables.startGame = false;
			StartCoroutine (WiatBeforeEnding ());
			// Writes back the same value that was just checked, so the stored game number stays 6.
			GeneralSettings.world2GameNumberInLevel [0] = 6;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.world2Points [0] += gameController.pointsSum;
			// Coins, the game number and level points are saved to PlayerPrefs and flushed with
			// Save straight away.
			PlayerPrefs.SetInt ("levelSixGameNumber", GeneralSettings.world2GameNumberInLevel [0]);
			PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt ("pointsInLevelSix", GeneralSettings.world2Points [0]);
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// The results menu appears about 2.1 seconds after the win: a 1 second wait here, then a 1.1
	/// second Invoke.
	/// </summary>
	IEnumerator WiatBeforeEnding() {
		yield return new WaitForSeconds (1);
		Invoke ("CallFinishLevelHolder", 1.1f);
	}

	/// <summary>
	/// Resets the combo before the high-score menu is shown. With RequireReceiver, Unity logs an
	/// error if no method on highScoreScript's object handles FinishHolderInHighScoreMenu.
	/// </summary>
	void CallFinishLevelHolder() {
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);

	}

	void FindHiddenObjects() {
		if (GeneralSettings.world2GameNumberInLevel [0] == 6) {
			if (Input.GetMouseButtonDown (0)) {
				// clickedOn and rayResult come from two raycasts at the same mouse point, and the
				// click is handled only when the two agree.
				clickedOn = gameController.RaycastFunct2D (Input.mousePosition);
				string rayResult = gameController.RaycastFunct2D (Input.mousePosition);
				Debug.Log ("result: " + rayResult);

				if (clickedOn.Equals (rayResult)) {
					// A click on either background counts as a wrong answer; the flag passed is
					// true for the left side and false for the right.
					if (rayResult.Equals ("BackgroundLeft") || rayResult.Equals("BackgroundRight")) {
						Debug.Log ("background: " + rayResult);
						if (rayResult.Equals ("BackgroundLeft")) {
							gameController.WrongAnswer (true);
						} else {						
							gameController.WrongAnswer (false);
						}

					} else {

						// UI hits, the side colliders and an empty result (nothing hit) are
						// ignored. The return also skips ComboByTime for that frame.
						if (rayResult.Equals ("Buttons") || rayResult.Equals ("BuyCoins") || rayResult.Equals ("ButtonPause") || rayResult.Equals ("ButtonHint") || rayResult.Equals (string.Empty) || rayResult.Equals ("ColliderLeft") || rayResult.Equals ("ColliderRight")) {
							Debug.Log ("other: ");
							return;
						}
						Debug.Log ("object: ");
						// Looks the clicked object up again by its name, so the raycast result
						// must be the name of an active GameObject.
						GameObject item = GameObject.Find (rayResult);
						// Only enabled colliders count. StartGame disabled all of them,
						// RemoveFromScreen enabled the hidden ones, and SpawnCheckImage disables
						// both copies once an object is found, so the same pair cannot be scored
						// twice.
						if (item.GetComponent<Collider2D> ().enabled) {
							SetBingo (rayResult, item);
							gameController.numberOfHiddenObjects++;
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							gameController.AddScore (pointsPerObject);
							// The name and word of the found object are passed to the controller,
							// which updates its list of objects still to find.
							key = GameObject.Find (rayResult).GetComponent<HiddenObject> ().hiddenObjectName;
							value = GameObject.Find (rayResult).GetComponent<HiddenObject> ().translatedWord;
							gameController.ChangeObjectInList (key, value);
							gameController.FillCombo ();
							gameController.ResetWrongAnswers ();
							gameController.DisableHint ();
							SpawnCheckImage (item);
						}
					}
				}
			}
			// Combo timing advances on every frame while this game is active, whether or not there
			// was a click.
			gameController.ComboByTime ();
		}
	}

	/// <summary>
	/// Object names must follow Object_&lt;id&gt;_&lt;side&gt;. For example, "Object_12_Left"
	/// splits into ["Object", "12", "Left"], and the matching right name is built as
	/// "Object_12_Right". A name with fewer than three parts throws when split[2] is read.
	/// </summary>
	public void SpawnCheckImage(GameObject item) {

		GameObject check;

		string itemName = item.name;
		string rightObjectName, leftObjectName;
		char delimiter = '_';
			string[] split = itemName.Split (delimiter);
			if (split [2] == "Right") {
				rightObjectName = item.name;
				leftObjectName = "Object_" + split [1] + "_Left";
			} else {
				rightObjectName = "Object_" + split [1] + "_Right";
				leftObjectName = item.name;
			}
		GameObject leftObject = GameObject.Find (leftObjectName);
		GameObject rightObject = GameObject.Find (rightObjectName);

		// The check mark goes onto the right canvas at the right object's position, converted into
		// canvas-local coordinates. Sibling index 0 puts it first among the canvas children, so
		// later children draw over it.
		check = Instantiate (checker) as GameObject;
		check.transform.SetParent (canvasRight.transform, false);
		check.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		check.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (rightObject.transform.position);
		check.SetActive (true);
		check.transform.SetSiblingIndex (0);
		// Both colliders of the pair are turned off, one after each check mark is placed, so
		// neither side of a found object can be clicked again.
		leftObject.GetComponent<Collider2D> ().enabled = false;

		check = Instantiate (checker) as GameObject;
		check.transform.SetParent (canvasLeft.transform, false);
		check.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		check.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (leftObject.transform.position);
		check.SetActive (true);
		check.transform.SetSiblingIndex (0);
		rightObject.GetComponent<Collider2D> ().enabled = false;

	}

	/// <summary>
	/// Moves the shared bingo effect to the clicked side's canvas. If the third part of the name is
	/// neither "Right" nor "Left", the bingo stays under its current parent.
	/// </summary>
	private void SetBingo(string result, GameObject item) {
		string itemName = item.name;
		Debug.Log (itemName);
		char delimiter = '_';
		string[] split = itemName.Split (delimiter);
	if (split [2] == "Right") {
			gameController.bingos.bingo.transform.parent = canvasRight.transform;
				} else if (split [2] == "Left") {			
			gameController.bingos.bingo.transform.parent = canvasLeft.transform;
		}

		// If the animator is already in the bingo state, it is replayed from time 0 so that quick
		// successive finds restart the animation instead of continuing it.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);

		}
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);
		// The bingo is placed at the clicked object's world position after reparenting.
		gameController.bingos.bingo.transform.position = item.transform.position;

		// Shows the first combo flag that is set, checked from 2x to 6x in order, and falls back
		// to "X1" when none is set.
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
