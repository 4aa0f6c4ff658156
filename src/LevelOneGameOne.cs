/*
 * Runs one round of a two-panel spot-the-difference game. Start moves both cameras to a shared
 * random x, nudges the left one by screen aspect, labels 41 objects per side with translated words
 * and schedules StartGame. StartGame runs only while level one's game number is 1: it disables
 * every collider, fills the controller's name-to-word dictionary and item labels, and calls
 * RemoveFromScreen, which hides the picture of numberOfObjects random on-screen objects on one
 * side and enables their colliders. While Variables.startGame is true, Update routes clicks
 * through FindHiddenObjects, which scores hits and marks both panels. Win ends the round once the
 * controller's found count reaches numberOfObjects, saving progress and opening the high-score
 * menu after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LevelOneGameOne : MonoBehaviour 
{
	public GameControllerLevelOne gameController;

	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;

	/// <summary>
	/// Keys copied from the controller's dictionary in StartGame; only the first four are read, to
	/// fill the item labels.
	/// </summary>
	List<string> keys;

	/// <summary>
	/// Holds the first of the two raycast results that FindHiddenObjects compares on each click.
	/// </summary>
	private string clickedOn;
	/// <summary>
	/// Name and translated word of the last found object, passed to
	/// gameController.ChangeObjectInList.
	/// </summary>
	private string key, value;
	private string test;
	/// <summary>
	/// Score added per found object; Start sets it to 10000.
	/// </summary>
	int pointsPerObject;

	private AnimatorStateInfo stateInfo;
	/// <summary>
	/// Template that SpawnCheckImage clones twice per find, once into each canvas.
	/// </summary>
	public GameObject checker;

	public GameObject canvasLeft;
	public GameObject canvasRight;

	public Camera cameraLeft;
	public Camera cameraRight;

	/// <summary>
	/// How many objects are hidden and must be found. RemoveFromScreen picks this many distinct
	/// indices and Win compares the found count to it, while StartGame always fills exactly four
	/// item labels.
	/// </summary>
	public int numberOfObjects = 4;

	/// <summary>
	/// Start overwrites this with Random.Range(-2.5f, 2.5f), so a value set in the Inspector has no
	/// effect.
	/// </summary>
	public float randomCameraPosition;

	/// <summary>
	/// Indices of the chosen objects. RemoveFromScreen replaces it with an array of -1s, a value no
	/// real index matches, so the Contains checks reject nothing until a slot is filled.
	/// </summary>
	int[] randomNumber = new int[4];

	void Start ()
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;

		gameController.scoreText.text = "0 / " + numberOfObjects;

		// Both cameras get the same x so the two panels frame the same slice of the scene.
		randomCameraPosition = Random.Range (-2.5f, 2.5f);
		cameraLeft.transform.position = new Vector3 (randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3 (randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		float leftX = cameraLeft.transform.position.x;

		// Branches are tested top-down and the first match wins. 16:9 (about 1.78) takes the first
		// branch and shifts by 0.075, 16:10 is exactly 1.6 and reaches the third, and 4:3 (about
		// 1.33) reaches the fifth; every later branch subtracts 0.06 or 0.058.
		if (Camera.main.aspect > 1.7f) 
		{
			Debug.Log ("16:9");
			leftX -= 0.075f;
		}
		else if (Camera.main.aspect > 1.6f)
		{
			//15:9
			Debug.Log ("15:9");
			leftX -= 0.06f;
		}
		else if (Camera.main.aspect >= 1.6f)
		{

			Debug.Log ("16:10");
			leftX -= 0.06f;
		} 
		else if (Camera.main.aspect >= 1.5f)
		{
			Debug.Log ("3:2");
			leftX -= 0.058f;
		} 
		else if (Camera.main.aspect > 1.3f)
		{
			Debug.Log ("4:3");
			leftX -= 0.058f;
		} 
		else
		{
			Debug.Log ("unknown aspect");
			leftX -= 0.058f;
		}

		// Only the left camera gets the aspect offset; the right camera stays at
		// randomCameraPosition.
		Vector3 temp = new Vector3 (leftX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = temp;

		// Both arrays need at least 41 entries with a HiddenObject component, and index i on each
		// side must be the same item, because both get the same word and later code pairs sides by
		// index and by name.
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

		// Invoke calls StartGame by name after gameController.startGameTime seconds of scaled
		// time.
		Invoke ("StartGame", gameController.startGameTime);
	}

	/// <summary>
	/// Builds the round once the start delay has passed; it does nothing unless level one's game
	/// number is 1.
	/// </summary>
	void StartGame()
	{
		if (GeneralSettings.gameNumberInLevel [0] == 1) 
		{
			Variables.startGame = true;

			// The loop runs over the left length but also indexes the right array, so the right
			// array must be at least as long. Turning every collider off first means only the ones
			// RemoveFromScreen enables can be hit.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) 
			{
				hiddenObjectsInThisGame_left [i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right [i].collider2D.enabled = false;		
			}

			// Dictionary.Add throws an ArgumentException on a duplicate key, so hiddenObjectName
			// must be unique across the left array.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string> (hiddenObjectsInThisGame_left.Length);
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) 
			{
				gameController.hiddenObjectsDictionary.Add (
					hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().hiddenObjectName,
					hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().translatedWord);
			}

			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);

			// The labels show the words of the first four keys in enumeration order, not the
			// objects RemoveFromScreen picks; fewer than four entries would throw.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];

			RemoveFromScreen ();
		}
	}

	/// <summary>
	/// Runs the round only while startGame is true; Win sets it false, which stops these per-frame
	/// calls.
	/// </summary>
	void Update()
	{
		if (Variables.startGame) 
		{	
			FindHiddenObjects ();
			Win ();

			gameController.PauseGameOnFiveWrongAnswers ();
		}
	}

	/// <summary>
	/// Chooses numberOfObjects distinct left-array indices whose objects sit inside the left
	/// camera's view, hides each one's picture on one side and enables their colliders by name.
	/// </summary>
	public void RemoveFromScreen()
	{
		// Viewport points (0,0) and (1,0) at the near plane give the world x of the left camera's
		// left and right edges; only x is used, and it bounds the choice for both sides.
		var cameraBoundsLeft = cameraLeft.ViewportToWorldPoint (new Vector3 (0, 0, cameraLeft.nearClipPlane));
		var cameraBoundsLeftX = cameraLeft.ViewportToWorldPoint (new Vector3 (1, 0, cameraLeft.nearClipPlane));

		// Mathf.Max keeps the count at zero or above, since Enumerable.Repeat throws on a negative
		// count.
		randomNumber = Enumerable.Repeat (-1, Mathf.Max (numberOfObjects, 0)).ToArray ();

		for (int i = 0; i < numberOfObjects; i++) 
		{
			int randomNum = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);

			// Redraws until the index is not already chosen, so one object is never hidden twice.
			while (randomNumber.Contains (randomNum)) 
			{
				randomNum = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
			}
	
			// Redraws until the object's x lies more than 0.2 inside both edges; with edges at -3
			// and 3, x must fall strictly between -2.8 and 2.8. The loops end only when an unused
			// index in that band turns up, so the left array must hold at least numberOfObjects
			// such objects.
			while (!(hiddenObjectsInThisGame_left [randomNum].transform.position.x > cameraBoundsLeft.x + 0.2f && 
					hiddenObjectsInThisGame_left [randomNum].transform.position.x < cameraBoundsLeftX.x - 0.2f)) 
			{
				randomNum = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				while (randomNumber.Contains (randomNum)) 
				{
					randomNum = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				}

				Debug.Log (" is outside screen");
			}

			randomNumber [i] = randomNum;
			Debug.Log ("i: " + i);

			// A result of 1 hides the picture on the left, any other on the right. Only the
			// Picture child goes inactive, so the difference shows on one panel while both objects
			// stay clickable.
			if (Randomness.RndRange (1, 3) == 1)
				hiddenObjectsInThisGame_left [randomNumber [i]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive (false);
			else
				hiddenObjectsInThisGame_right [randomNumber [i]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive (false);
		}

		for (int i = 0; i < numberOfObjects; i++) 
		{
			Debug.Log ("Object to find is: " + hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject> ().translatedWord);
			// Colliders are enabled by hiddenObjectName, not by index. This depends on left and
			// right entries at the same index sharing a name. Duplicate names would enable more
			// than the chosen objects.
			gameController.EnableCollider (hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject> ().hiddenObjectName);
		}

	}

	/// <summary>
	/// Ends the round when every hidden object has been found, adding coins and points and saving
	/// them.
	/// </summary>
	void Win()
	{
		if (GeneralSettings.gameNumberInLevel [0] == 1) 
		{
			// Win is checked every frame; clearing startGame and incrementing the game number both
			// keep it from firing twice.
			if (gameController.numberOfHiddenObjects == numberOfObjects) 
			{
				Variables.startGame = false;

				StartCoroutine (WiatBeforeEnding ());

				// Raising the game number above 1 also switches off the guards in StartGame,
				// FindHiddenObjects and Win.
				GeneralSettings.gameNumberInLevel [0]++;
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.points [0] += gameController.pointsSum;

				// PlayerPrefs keeps these values between sessions; Save writes them out right away
				// instead of waiting for quit.
				PlayerPrefs.SetInt ("levelOneGameNumber", GeneralSettings.gameNumberInLevel [0]);
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt ("pointsInLevelOne", GeneralSettings.points [0]);
				PlayerPrefs.Save ();
			}	
		}
	}

	/// <summary>
	/// Delays the end screen by about 2.1 seconds: a 1.0 second wait, then a 1.1 second Invoke,
	/// both in scaled time, so a time scale of zero holds it.
	/// </summary>
	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds (1.0f);
		Invoke ("CallFinishLevelHolder", 1.1f);
	}

	void CallFinishLevelHolder()
	{
		gameController.ResetCombo ();

		gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu);
		// SendMessage calls the method by name on each MonoBehaviour attached to the high-score
		// script's GameObject.
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu");
	}

	/// <summary>
	/// Handles one click per frame: a hit on an enabled hidden object scores and marks it, a
	/// background hit counts as a wrong answer, and UI hits are ignored.
	/// </summary>
	void FindHiddenObjects()
	{
		if (GeneralSettings.gameNumberInLevel[0] == 1) 
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				// Both raycasts use the same mouse position in the same frame, so the comparison
				// below passes unless the two calls return different names.
				clickedOn = gameController.RaycastFunct2D (Input.mousePosition);

				string result = gameController.RaycastFunct2D (Input.mousePosition);
				Debug.Log ("result: " + result);

				if (clickedOn.Equals (result)) 
				{
					// A background click is a wrong answer; the flag tells the controller whether
					// it was on the left panel.
					if (result.Equals ("BackgroundLeft") || result.Equals ("BackgroundRight")) 
					{	
						Debug.Log ("background: ");
						if (result.Equals ("BackgroundLeft")) 
						{
							gameController.WrongAnswer (true);
						}
						else
						{
							gameController.WrongAnswer (false);
						}
					} 
					else 
					{
						// UI elements, an empty result and the ColliderLeft/ColliderRight names
						// end the click with no penalty and no score.
						if (result.Equals ("Buttons") || result.Equals ("BuyCoins") || result.Equals ("ButtonPause") || result.Equals ("ButtonHint") || result.Equals (string.Empty) || result.Equals ("ColliderLeft") || result.Equals ("ColliderRight")) {
							Debug.Log ("other: ");
							return;
						}
						Debug.Log ("object: ");

						// GameObject.Find looks up an active object by name and returns null when
						// none matches, so result must name an active object.
						GameObject item = GameObject.Find (result);

						// Only enabled colliders score: RemoveFromScreen enables the chosen pairs
						// and SpawnCheckImage disables both sides after a hit, so each pair counts
						// once.
						if (item.collider2D.enabled) 
						{
							SetBingo (result, item);

							gameController.numberOfHiddenObjects++;
							// For example, the third find out of four shows "3 / 4".
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							gameController.AddScore (pointsPerObject);

							key = GameObject.Find (result).GetComponent<HiddenObject> ().hiddenObjectName;
							value = GameObject.Find (result).GetComponent<HiddenObject> ().translatedWord;

							gameController.ChangeObjectInList (key, value);

							gameController.FillCombo ();
							gameController.ResetWrongAnswers ();
							gameController.DisableHint ();

							SpawnCheckImage (item);
						}
					}
				} 
			}

			// ComboByTime is called every frame while the game number is 1, whether or not there
			// was a click.
			gameController.ComboByTime ();
		}
	}

	/// <summary>
	/// Names must split on '_' into three parts with "Left" or "Right" last, or tokens[2] throws.
	/// For example, clicking "Object_12_Left" pairs it with "Object_12_Right", and any third token
	/// other than "Right" is treated as the left object.
	/// </summary>
	public void SpawnCheckImage(GameObject item)
	{
		GameObject go;

		string newName = item.name;
		string opositeRight, opositeLeft;
		char charSplit = '_';
		string[] tokens = newName.Split (charSplit);

		if (tokens [2] == "Right") 
		{
			opositeRight = item.name;
			opositeLeft = "Object_" + tokens [1] + "_Left";
		} 
		else 
		{
			opositeRight = "Object_" + tokens [1] + "_Right";
			opositeLeft = item.name;
		}

		// hiddenObjectLeft holds the Left-named object and hiddenObjectRight the Right-named one. Each checker is
		// placed at the object of the matching canvas's own side.
		var hiddenObjectLeft = GameObject.Find (opositeLeft);
		var hiddenObjectRight = GameObject.Find (opositeRight);

		//right
		go = Instantiate (checker) as GameObject;
		go.transform.SetParent (canvasRight.transform, false);
		go.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		// InverseTransformPoint turns the object's world position into the canvas's local space,
		// which becomes the checker's anchored position.
		go.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (hiddenObjectRight.transform.position);
		go.SetActive (true);
		// Sibling index 0 makes the checker the canvas's first child, so later siblings draw over
		// it.
		go.transform.SetSiblingIndex (0);

		// Disabling the colliders on both sides stops this pair from scoring again.
		hiddenObjectLeft.collider2D.enabled = false;

		//left
		go = Instantiate (checker) as GameObject;
		go.transform.SetParent (canvasLeft.transform, false);
		go.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);	
		go.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (hiddenObjectLeft.transform.position);
		go.SetActive (true);
		go.transform.SetSiblingIndex (0);

		hiddenObjectRight.collider2D.enabled = false;
	}

	/// <summary>
	/// Moves the controller's single bingo marker onto the clicked side's canvas and over the
	/// object, restarts its animation and shows the current combo multiplier; a name whose third
	/// token is neither Left nor Right leaves its parent unchanged.
	/// </summary>
	void SetBingo(string result, GameObject item)
	{
		string newName = item.name;

		Debug.Log (newName);

		char charSplit = '_';
		string[] tokens = newName.Split (charSplit);

		if (tokens [2] == "Right") 
		{
			gameController.bingos.bingo.transform.SetParent (canvasRight.transform);
		} 
		else if (tokens [2] == "Left") 
		{
			gameController.bingos.bingo.transform.SetParent (canvasLeft.transform);
		}

		//Replace old animation
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);
		// If the animator is already in the bingo state, playing at normalized time 0 restarts it,
		// so quick finds in a row replay the animation from the start.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);

		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);

		// The marker's world position is set after reparenting, so it lands on the item whichever
		// canvas it now sits under.
		gameController.bingos.bingo.transform.position = item.transform.position;

		// The first true flag, checked from 2x up, picks the text; when none is set the marker
		// shows X1.
		if (gameController.combos.combo2x) 
		{
			gameController.bingos.bingoMultiplierText.text = "X2";
		}
		else if (gameController.combos.combo3x) 
		{
			gameController.bingos.bingoMultiplierText.text = "X3";
		}
		else if (gameController.combos.combo4x)
		{
			gameController.bingos.bingoMultiplierText.text = "X4";
		} 
		else if (gameController.combos.combo5x)
		{
			gameController.bingos.bingoMultiplierText.text = "X5";
		}
		else if (gameController.combos.combo6x)
		{
			gameController.bingos.bingoMultiplierText.text = "X6";
		}
		else
		{
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
	}
}
