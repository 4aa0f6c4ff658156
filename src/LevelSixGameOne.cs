/*
 * Runs one round of a game played over two camera views that show left and right copies of the
 * same scene, where a few chosen objects lose their picture on one side. Start positions the
 * cameras, gives each paired object its translated word and schedules StartGame. StartGame
 * disables every collider, fills the controller's word dictionary and item labels, and calls
 * RemoveFromScreen to pick the targets and have the controller re-enable only their colliders.
 * While Variables.startGame is true, Update polls clicks through FindHiddenObjects, which scores a
 * hit and marks both copies with a checker. It also calls Win, which saves progress and opens the
 * high score menu after a delay once the controller's found count reaches numberOfObjects. Each
 * stage is gated on the first world2GameNumberInLevel entry being 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelSixGameOne : MonoBehaviour {

	/// <summary>
	/// Shared controller that holds the score text, item labels, word dictionary, found counter,
	/// combo state and menus this round reads and updates.
	/// </summary>
	public GameControllerLevelSix gameController;

	/// <summary>
	/// How many objects must be found in this round; used for the score label, the target picks in
	/// RemoveFromScreen and the win check.
	/// </summary>
	public int numberOfObjects = 4;

	/// <summary>
	/// Paired arrays: index i refers to the same object in the left and right scenes. Start writes
	/// 44 entries into each array, so both need at least 44 elements.
	/// </summary>
	public  GameObject[] hiddenObjectsInThisGame_left;
	public  GameObject[] hiddenObjectsInThisGame_right;

	/// <summary>
	/// Indices of the objects chosen as targets, filled by RemoveFromScreen and read again when
	/// enabling their colliders.
	/// </summary>
	int[] randomNumber = new int[4];

	/// <summary>
	/// Snapshot of the controller dictionary's keys taken in StartGame, used to fill the four item
	/// labels.
	/// </summary>
	List<string> keys;

	string clickedOn;
	string key;
	string value;
	string test;

	/// <summary>
	/// Score added to the controller for each correct find; set in Start.
	/// </summary>
	private int pointsPerObject;
	AnimatorStateInfo stateInfo;

	/// <summary>
	/// Template object cloned twice per find by SpawnCheckImage, once onto each canvas.
	/// </summary>
	public GameObject checker;
	public GameObject canvasLeft;
	public GameObject canvasRight;

	public Camera cameraLeft;
	public Camera cameraRight;

	/// <summary>
	/// Shared horizontal offset chosen in Start so both cameras look at the same randomly shifted
	/// part of the scene.
	/// </summary>
	public float randomCameraPosition;
  
    


	// Use this for initialization
	void Start () {
	
		clickedOn = string.Empty;
		key = string.Empty;
		value = string.Empty;
	
		
		pointsPerObject = 10000;

		// The counter label starts at zero found out of numberOfObjects, for example "0 / 4" with
		// the default count.
		gameController.scoreText.text = "0 / " + numberOfObjects;
	
	
		// Both cameras get the same x, so the two views stay aligned before the left one is nudged
		// below.
		randomCameraPosition = Random.Range (-2.5f, 2.5f);
	  
	    cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
	    cameraRight.transform.position = new Vector3 (randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);



		// Only the left camera gets an extra leftward shift that depends on the main camera's
		// aspect. For example, with x = 1.0 on a 16:9 screen (aspect about 1.78), the left camera
		// ends at 0.925 while the right stays at 1.0.
		float calculation = cameraLeft.transform.position.x;	
		if (Camera.main.aspect > 1.7f) {
			Debug.Log ("16:9");
			calculation = calculation - 0.075f;
		} else if (Camera.main.aspect > 1.6f) {
			Debug.Log ("15:9");
			calculation = calculation - 0.06f;
		} else if (Camera.main.aspect >= 1.6f) {
			Debug.Log ("16:10");
			calculation = calculation - 0.06f;
		} else if (Camera.main.aspect >= 1.5f) {
			Debug.Log ("3:2");
			calculation = calculation - 0.058f;
		} else if (Camera.main.aspect > 1.3f) {
			Debug.Log ("4:3");
			calculation = calculation - 0.058f;
		} else {
			Debug.Log ("unknown aspect");
			calculation = calculation - 0.058f;
		}


		Vector3 result = new Vector3(calculation, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = result;

		

		// Both arrays receive the words in the same order, so index i carries the same
		// translatedWord on each side. StartGame builds its dictionary from these words, so they
		// must be set before it runs.
		hiddenObjectsInThisGame_right [0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.birdCage;
		hiddenObjectsInThisGame_right [1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.woodenCrate;
		hiddenObjectsInThisGame_right [2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bucket;
		hiddenObjectsInThisGame_right [3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.temple;
		hiddenObjectsInThisGame_right [4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.suitcase;
		hiddenObjectsInThisGame_right [5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.gardenLamp;
		hiddenObjectsInThisGame_right [6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.seagull;
		hiddenObjectsInThisGame_right [7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_right [8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bell;
		hiddenObjectsInThisGame_right [9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.turtle;
		hiddenObjectsInThisGame_right [10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.basket;
		hiddenObjectsInThisGame_right [11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.whiteUmbrella;
		hiddenObjectsInThisGame_right [12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cauldron;
		hiddenObjectsInThisGame_right [13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_right [14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.rabbitStatue;
		hiddenObjectsInThisGame_right [15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_right [16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.manStatue;
		hiddenObjectsInThisGame_right [17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.goldenDragon;
		hiddenObjectsInThisGame_right [18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.katana;
		hiddenObjectsInThisGame_right [19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.gifts;
		hiddenObjectsInThisGame_right [20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.duck;
		hiddenObjectsInThisGame_right [21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cat;
		hiddenObjectsInThisGame_right [22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.globe;
		hiddenObjectsInThisGame_right [23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tinBucket;
		hiddenObjectsInThisGame_right [24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.kettle;
		hiddenObjectsInThisGame_right [25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.handFan;
		hiddenObjectsInThisGame_right [26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pillow;
		hiddenObjectsInThisGame_right [27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.flamingo;
		hiddenObjectsInThisGame_right [28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.handStatue;
		hiddenObjectsInThisGame_right [29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_right [30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.turrtleToy;
		hiddenObjectsInThisGame_right [31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.octopusMask;
		hiddenObjectsInThisGame_right [32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.decorativeDisc;
		hiddenObjectsInThisGame_right [33].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lizard;
		hiddenObjectsInThisGame_right [34].GetComponent<HiddenObject> ().translatedWord = LanguageManager.hannyaMask;
		hiddenObjectsInThisGame_right [35].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bronzeDragon;
		hiddenObjectsInThisGame_right [36].GetComponent<HiddenObject> ().translatedWord = LanguageManager.buddha;
		hiddenObjectsInThisGame_right [37].GetComponent<HiddenObject> ().translatedWord = LanguageManager.mingVase;
		hiddenObjectsInThisGame_right [38].GetComponent<HiddenObject> ().translatedWord = LanguageManager.headStatue;
		hiddenObjectsInThisGame_right [39].GetComponent<HiddenObject> ().translatedWord = LanguageManager.samuraiStatue;
		hiddenObjectsInThisGame_right [40].GetComponent<HiddenObject> ().translatedWord = LanguageManager.gong;
		hiddenObjectsInThisGame_right [41].GetComponent<HiddenObject> ().translatedWord = LanguageManager.leopardStatue;
		hiddenObjectsInThisGame_right [42].GetComponent<HiddenObject> ().translatedWord = LanguageManager.antiqueKnife;
		hiddenObjectsInThisGame_right [43].GetComponent<HiddenObject> ().translatedWord = LanguageManager.toyTooth;


		hiddenObjectsInThisGame_left [0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.birdCage;
		hiddenObjectsInThisGame_left [1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.woodenCrate;
		hiddenObjectsInThisGame_left [2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bucket;
		hiddenObjectsInThisGame_left [3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.temple;
		hiddenObjectsInThisGame_left [4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.suitcase;
		hiddenObjectsInThisGame_left [5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.gardenLamp;
		hiddenObjectsInThisGame_left [6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.seagull;
		hiddenObjectsInThisGame_left [7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_left [8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bell;
		hiddenObjectsInThisGame_left [9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.turtle;
		hiddenObjectsInThisGame_left [10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.basket;
		hiddenObjectsInThisGame_left [11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.whiteUmbrella;
		hiddenObjectsInThisGame_left [12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cauldron;
		hiddenObjectsInThisGame_left [13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_left [14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.rabbitStatue;
		hiddenObjectsInThisGame_left [15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_left [16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.manStatue;
		hiddenObjectsInThisGame_left [17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.goldenDragon;
		hiddenObjectsInThisGame_left [18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.katana;
		hiddenObjectsInThisGame_left [19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.gifts;
		hiddenObjectsInThisGame_left [20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.duck;
		hiddenObjectsInThisGame_left [21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cat;
		hiddenObjectsInThisGame_left [22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.globe;
		hiddenObjectsInThisGame_left [23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tinBucket;
		hiddenObjectsInThisGame_left [24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.kettle;
		hiddenObjectsInThisGame_left [25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.handFan;
		hiddenObjectsInThisGame_left [26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pillow;
		hiddenObjectsInThisGame_left [27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.flamingo;
		hiddenObjectsInThisGame_left [28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.handStatue;
		hiddenObjectsInThisGame_left [29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_left [30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.turrtleToy;
		hiddenObjectsInThisGame_left [31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.octopusMask;
		hiddenObjectsInThisGame_left [32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.decorativeDisc;
		hiddenObjectsInThisGame_left [33].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lizard;
		hiddenObjectsInThisGame_left [34].GetComponent<HiddenObject> ().translatedWord = LanguageManager.hannyaMask;
		hiddenObjectsInThisGame_left [35].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bronzeDragon;
		hiddenObjectsInThisGame_left [36].GetComponent<HiddenObject> ().translatedWord = LanguageManager.buddha;
		hiddenObjectsInThisGame_left [37].GetComponent<HiddenObject> ().translatedWord = LanguageManager.mingVase;
		hiddenObjectsInThisGame_left [38].GetComponent<HiddenObject> ().translatedWord = LanguageManager.headStatue;
		hiddenObjectsInThisGame_left [39].GetComponent<HiddenObject> ().translatedWord = LanguageManager.samuraiStatue;
		hiddenObjectsInThisGame_left [40].GetComponent<HiddenObject> ().translatedWord = LanguageManager.gong;
		hiddenObjectsInThisGame_left [41].GetComponent<HiddenObject> ().translatedWord = LanguageManager.leopardStatue;
		hiddenObjectsInThisGame_left [42].GetComponent<HiddenObject> ().translatedWord = LanguageManager.antiqueKnife;
		hiddenObjectsInThisGame_left [43].GetComponent<HiddenObject> ().translatedWord = LanguageManager.toyTooth;

		// Invoke looks the method up by name, so renaming StartGame would stop the round from
		// starting without a compile error.
		Invoke ("StartGame",gameController.startGameTime);
	}


	void StartGame()
	{
		// The round runs only while this game is the current one in the level. Win increments this
		// entry, which also switches this guard off afterwards.
		if (GeneralSettings.world2GameNumberInLevel [0] == 1) {
			Variables.startGame = true;

			// The loop bound comes from the left array but also indexes the right one, so the
			// right array must be at least as long. Turning off every collider means nothing can
			// be clicked until RemoveFromScreen re-enables the targets.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				hiddenObjectsInThisGame_left [i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right [i].collider2D.enabled = false;
			}

			// Each word maps to itself. Dictionary.Add throws on a duplicate key, so every
			// translatedWord in the left array must be distinct.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string> (hiddenObjectsInThisGame_left.Length);

			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				gameController.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().translatedWord, hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().translatedWord);
			}

			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);

			// The four labels take the first four keys, so the dictionary needs at least four
			// entries.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];

			// Runs after all colliders are off, so only the targets it picks become clickable.
			RemoveFromScreen ();
		}

	}
	// Update is called once per frame
	void Update () {
		// Variables.startGame is set in StartGame and cleared in Win, so input, the win check and
		// the wrong-answer pause run only during play.
		if (Variables.startGame) {
			FindHiddenObjects ();
			Win ();
			gameController.PauseGameOnFiveWrongAnswers ();
		}
	}

	public void RemoveFromScreen()
	{

		// Viewport x 0 and x 1 at the near clip plane give the world x range the left camera can
		// see. Candidates must lie inside this range.
		Vector3 bottomLeftScreenPoint = cameraLeft.ViewportToWorldPoint(new Vector3(0f, 0f, cameraLeft.nearClipPlane));
		Vector3 bottomRightScreenPoint = cameraLeft.ViewportToWorldPoint(new Vector3(1f, 0f, cameraLeft.nearClipPlane));
		Debug.Log("removing from screen");
			// For each target, an index not already in randomNumber is drawn. It is redrawn until
			// the left copy's x lies more than 0.2 inside both visible edges.
			for (int i = 0; i < numberOfObjects; i++) {
			int number = Randomness.RndRange(0,hiddenObjectsInThisGame_left.Length);
			while (randomNumber.Contains(number))
			{
				number = Randomness.RndRange(0,hiddenObjectsInThisGame_left.Length);
			}

			while(!(hiddenObjectsInThisGame_left[number].transform.position.x > bottomLeftScreenPoint.x + 0.2f) || !(hiddenObjectsInThisGame_left[number].transform.position.x < bottomRightScreenPoint.x - 0.2f))
			{
				number = Randomness.RndRange(0,hiddenObjectsInThisGame_left.Length);
				while (randomNumber.Contains(number))
				{
					number = Randomness.RndRange(0,hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}
			Debug.Log("chose number: " + number);
			// The index is stored before the next iteration, so the Contains checks keep later
			// picks from repeating it.
			randomNumber [i] = number;

				// The difference is placed on one side only. When RndRange(1, 3) returns 1, the
				// left copy's picture child is hidden; otherwise the right copy's is.
				if (Randomness.RndRange (1, 3) == 1)
				{
					hiddenObjectsInThisGame_left [randomNumber [i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive (false);
				} else 
				{
					hiddenObjectsInThisGame_right [randomNumber [i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive (false);
				}
			



		}

		// Colliders are enabled through the controller by the right-side hiddenObjectName. Every
		// collider was disabled in StartGame, so only these objects can be tapped.
		for (int i = 0; i < numberOfObjects; i++) {
			// The target's word comes from the right copy, which carries the same word as the left
			// copy at the same index.
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject>().translatedWord);
			
			gameController.EnableCollider(hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}


	void Win()
	{
		// Runs every frame during play, but it acts only once. It clears startGame and increments
		// the game number, so both gates fail on later frames.
		if (GeneralSettings.world2GameNumberInLevel [0] == 1) {
			if (gameController.numberOfHiddenObjects == numberOfObjects) {
				Variables.startGame = false;

				// The coroutine only schedules the end menu, while the saving below runs right
				// away in this same frame.
				StartCoroutine (WiatBeforeEnding ());

				GeneralSettings.world2GameNumberInLevel [0]++;
				GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
				// The round's points are added to the level's total, and the new game number,
				// coins and points are written to PlayerPrefs and saved at once.
				GeneralSettings.world2Points [0] = GeneralSettings.world2Points [0] + gameController.pointsSum;

				PlayerPrefs.SetInt ("levelSixGameNumber", GeneralSettings.world2GameNumberInLevel [0]);
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt ("pointsInLevelSix", GeneralSettings.world2Points [0]);
				PlayerPrefs.Save ();

			
			}
		}
	}

	/// <summary>
	/// The end menu appears about 2.1 seconds after the win: a 1 second wait, then an Invoke
	/// delayed by another 1.1 seconds.
	/// </summary>
	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds (1f);
		Invoke ("CallFinishLevelHolder", 1.1f);
		
	}

	void CallFinishLevelHolder()
	{
		// Clears the combo state, shows the high score menu, and tells its script by SendMessage
		// to run FinishHolderInHighScoreMenu. SendMessage matches that method by its name.
		gameController.ResetCombo ();
		gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}

	void FindHiddenObjects()
	{
		
		if (GeneralSettings.world2GameNumberInLevel [0] == 1) {
		
			if (Input.GetMouseButtonDown (0)) {
				// Both raycasts use the same mouse position in the same frame, and the hit is
				// handled only when their names match.
				clickedOn = gameController.RaycastFunct2D (Input.mousePosition);
				string result = gameController.RaycastFunct2D (Input.mousePosition);

				if (clickedOn.Equals (result)) {
				
					// A click on either background counts as a wrong answer. The flag tells the
					// controller whether it was the left side (true) or the right side (false).
					if (result.Equals ("BackgroundLeft") || result.Equals ("BackgroundRight")) {
					
						if (result.Equals ("BackgroundLeft"))
							gameController.WrongAnswer (true);
						else
							gameController.WrongAnswer (false);
					} else if (result.Equals ("Buttons") || result.Equals ("BuyCoins") || result.Equals ("ButtonPause") || result.Equals ("ButtonHint") || result.Equals (string.Empty) || result.Equals ("ColliderLeft") || result.Equals ("ColliderRight")) {
						
						// Clicks on UI buttons, on the side colliders or on empty space are
						// ignored. The return also skips ComboByTime for this frame.
						return;
					} else {
						GameObject item = GameObject.Find (result);
						// Only objects whose collider is still enabled score: the targets enabled
						// by RemoveFromScreen. SpawnCheckImage disables both copies after a find,
						// so a second click on either copy of the same pair does nothing.
						if(item.collider2D.enabled){
						SetBingo (result, item);

						gameController.numberOfHiddenObjects++;

						gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;

						gameController.AddScore (pointsPerObject);



						// Key and value are both the object's hiddenObjectName and are passed to
						// the controller's list update.
						key = GameObject.Find (result).GetComponent<HiddenObject> ().hiddenObjectName;
						value = GameObject.Find (result).GetComponent<HiddenObject> ().hiddenObjectName;

						gameController.ChangeObjectInList (key, value);

						gameController.FillCombo ();

						gameController.ResetWrongAnswers ();

						gameController.DisableHint ();

						// Runs last, after scoring, and turns off the colliders of both copies of
						// the pair.
						SpawnCheckImage(item);
						}
					}

				}
			}

			// Runs every frame of play, whether or not there was a click, unless an ignored click
			// returned early above.
			gameController.ComboByTime ();
		}
	}


	public void SpawnCheckImage(GameObject item)
	{
		GameObject spawn;
		string name = item.name;
		string canvasRightResult;
		string canvasLeftResult;
		char delimiter = '_';
		
		// Names are expected to look like Object_<id>_Right or Object_<id>_Left. For
		// "Object_12_Right", the parts are "Object", "12" and "Right", and the partner name
		// becomes "Object_12_Left". Any third part other than "Right" is treated as the left copy.
		string[] substrings = name.Split (delimiter);
		if (substrings [2] == "Right") {
			canvasRightResult = item.name;
			canvasLeftResult = "Object_" + substrings [1] + "_Left";
			
		}
		else{
			canvasRightResult = "Object_" + substrings [1] + "_Right";
			canvasLeftResult = item.name;
		}

		GameObject itemLeft = GameObject.Find (canvasLeftResult);
		GameObject itemRight = GameObject.Find (canvasRightResult);

		// Each checker is parented to its canvas with worldPositionStays false, then placed at the
		// matching copy's position converted into that canvas's local space.
		spawn = (GameObject)Instantiate (checker);
		spawn.transform.SetParent (canvasRight.transform, false);
		spawn.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		spawn.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (itemRight.transform.position);

		spawn.SetActive (true);
		// Sibling index 0 makes the checker the canvas's first child, so later siblings draw over
		// it.
		spawn.transform.SetSiblingIndex (0);
		// Each side's collider is disabled after its checker is placed, so both copies of the pair
		// stop responding to clicks.
		itemLeft.collider2D.enabled = false;


		spawn = (GameObject)Instantiate (checker);
		spawn.transform.SetParent (canvasLeft.transform, false);
		spawn.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		spawn.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (itemLeft.transform.position);

		spawn.SetActive (true);
		spawn.transform.SetSiblingIndex (0);
		itemRight.collider2D.enabled = false;
	}

	void SetBingo(string result, GameObject item)
	{
		string name = item.name;
		Debug.Log (name);
		char delimiter = '_';
		
		string[] substrings = name.Split (delimiter);

		// The bingo marker moves onto the canvas of the side that was clicked. If the third name
		// part is neither Right nor Left, its parent is left unchanged.
		if (substrings [2] == "Right") {
			
			gameController.bingos.bingo.transform.SetParent (canvasRight.transform);
		
		} else if (substrings [2] == "Left") {
			
			gameController.bingos.bingo.transform.SetParent (canvasLeft.transform);
		}
		
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);
		
		// If the bingo state is already playing, this call restarts it from normalized time 0. The
		// following Play without a time starts the state when it is not already active.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
			
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);
		
		// The marker is placed on the clicked object after reparenting, so it appears at the
		// object's spot on that side.
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		// The label shows the first active combo flag, checked from 2x up to 6x, and shows "X1"
		// when none is set.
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
			
		} else
			gameController.bingos.bingoMultiplierText.text = "X1";
		
		
	}

}
