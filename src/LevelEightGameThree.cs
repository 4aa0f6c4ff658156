/*
 * Runs one round of a two-picture find-the-difference game in which each object exists as a
 * left/right pair sharing one array index. Start moves both cameras to one random x, nudges the
 * left camera by screen aspect, and gives every pair the same translated word. After a delay it
 * picks numberOfObjects random on-screen pairs, hides the picture on one side of each, and enables
 * their colliders. Update then polls taps, so that background taps count as wrong answers and hits
 * on enabled objects score and mark both copies. When enough are found, Win saves coins and points
 * and the high-score menu follows. Variables.startGame gates Update, and
 * GeneralSettings.world2GameNumberInLevel[4] == 3 gates StartGame, FindHiddenObjects and Win.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelEightGameThree : MonoBehaviour
{
	/// <summary>
	/// Supplies the UI texts, hidden-object dictionary, score, combo, hint, raycast and collider
	/// helpers that every step here calls into.
	/// </summary>
	public GameControllerLevelEight gameController;

	/// <summary>
	/// Index i here and index i in the right array are the same object in the two pictures; Start
	/// writes indexes 0 to 43, so both arrays need at least 44 entries in matching order.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	
	public GameObject[] hiddenObjectsInThisGame_right;
	
	/// <summary>
	/// Snapshot of the dictionary keys taken in StartGame; only its first four entries are read.
	/// </summary>
	List<string> keys;
	
	/// <summary>
	/// key and value both receive a hiddenObjectName on each find, and leftName is rewritten by
	/// SpawnCheckImage on each find.
	/// </summary>
	string clickedOn = string.Empty,

	key = string.Empty,

	value = string.Empty,
	
	leftName = string.Empty;
	
	/// <summary>
	/// Set to 10000 in Start and passed unchanged to AddScore on every correct find.
	/// </summary>
	int pointsPerObject;

	/// <summary>
	/// Scratch copy of the bingo animator's layer-0 state, read only inside SetBingo.
	/// </summary>
	private AnimatorStateInfo stateInfo;
	/// <summary>
	/// Template that SpawnCheckImage clones twice per find, once onto each canvas.
	/// </summary>
	public GameObject checker;
	public GameObject canvasLeft;
	public GameObject canvasRight;


	public Camera cameraLeft;
	public Camera cameraRight;
	/// <summary>
	/// Start overwrites this with a random value, so an Inspector value has no effect.
	/// </summary>
	public float randomCameraPosition;

	/// <summary>
	/// Both the number of differences to find and the denominator of the score text.
	/// </summary>
	public int numberOfObjects = 5;
	/// <summary>
	/// RemoveFromScreen writes randomNumber[i] for every i below numberOfObjects, so its length
	/// must be at least numberOfObjects.
	/// </summary>
	int[] randomNumber = new int[5];


	void Start ()
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		// With the default count this shows "0 / 5".
		gameController.scoreText.text = "0 / " + numberOfObjects;

		// Random.Range with floats can return either end, so x lies in [-2.5, 2.5]; both cameras
		// get the same x and keep their own y and z.
		randomCameraPosition = UnityEngine.Random.Range (-2.5f, 2.5f);
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		// The shift is picked by the first matching aspect test: a 16:9 screen (about 1.78)
		// subtracts 0.075, while 4:3 (about 1.33) and anything at or below 1.3 subtract 0.058.
		float xValue = cameraLeft.transform.position.x;
		if (Camera.main.aspect > 1.7f)
		{
			Debug.Log ("16:9");
			xValue = xValue - 0.075f;
		}
		else if (Camera.main.aspect > 1.6f)
		{
			Debug.Log ("15:9");
			xValue = xValue - 0.06f;
		}
		else if (Camera.main.aspect >= 1.6f)
		{
			// Reached only when the aspect is exactly 1.6, since anything above 1.6 took the
			// branch before.
			Debug.Log ("16:10");
			xValue = xValue - 0.06f;
		}
		else if (Camera.main.aspect >= 1.5f)
		{
			Debug.Log ("3:2");
			xValue = xValue - 0.058f;
		}
		else if (Camera.main.aspect > 1.3f)
		{
			Debug.Log ("4:3");
			xValue = xValue - 0.058f;
		}
		else
		{
			Debug.Log ("unknown aspect");
			xValue = xValue - 0.058f;
		}
		// Only the left camera gets the shift; the right camera stays at randomCameraPosition.
		Vector3 pos = new Vector3 (xValue, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = pos;

		// Each left object's word is fixed by its array position, so reordering the array in the
		// scene changes which word each object shows.
		hiddenObjectsInThisGame_left [0].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
		hiddenObjectsInThisGame_left [1].GetComponent<HiddenObject>().translatedWord = LanguageManager.gymBag;
		hiddenObjectsInThisGame_left [2].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
		hiddenObjectsInThisGame_left [3].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingBall;
		hiddenObjectsInThisGame_left [4].GetComponent<HiddenObject>().translatedWord = LanguageManager.teddyBear;
		hiddenObjectsInThisGame_left [5].GetComponent<HiddenObject>().translatedWord = LanguageManager.electricKettle;
		hiddenObjectsInThisGame_left [6].GetComponent<HiddenObject>().translatedWord = LanguageManager.tshirt;
		hiddenObjectsInThisGame_left [7].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
		hiddenObjectsInThisGame_left [8].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
		hiddenObjectsInThisGame_left [9].GetComponent<HiddenObject>().translatedWord = LanguageManager.jamJar;
		hiddenObjectsInThisGame_left [10].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloon;
		hiddenObjectsInThisGame_left [11].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame_left [12].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowPepper;
		hiddenObjectsInThisGame_left [13].GetComponent<HiddenObject>().translatedWord = LanguageManager.comb;
		hiddenObjectsInThisGame_left [14].GetComponent<HiddenObject>().translatedWord = LanguageManager.candle;
		hiddenObjectsInThisGame_left [15].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
		hiddenObjectsInThisGame_left [16].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
		hiddenObjectsInThisGame_left [17].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_left [18].GetComponent<HiddenObject>().translatedWord = LanguageManager.ceramicPiggy;
		hiddenObjectsInThisGame_left [19].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowOldtimer;
		hiddenObjectsInThisGame_left [20].GetComponent<HiddenObject>().translatedWord = LanguageManager.tv;
		hiddenObjectsInThisGame_left [21].GetComponent<HiddenObject>().translatedWord = LanguageManager.anvil;
		hiddenObjectsInThisGame_left [22].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyAmbulance;
		hiddenObjectsInThisGame_left [23].GetComponent<HiddenObject>().translatedWord = LanguageManager.dice;
		hiddenObjectsInThisGame_left [24].GetComponent<HiddenObject>().translatedWord = LanguageManager.plate;
		hiddenObjectsInThisGame_left [25].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldCamera;
		hiddenObjectsInThisGame_left [26].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyFiretruck;
		hiddenObjectsInThisGame_left [27].GetComponent<HiddenObject>().translatedWord = LanguageManager.cap;
		hiddenObjectsInThisGame_left [28].GetComponent<HiddenObject>().translatedWord = LanguageManager.faucet;
		hiddenObjectsInThisGame_left [29].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
		hiddenObjectsInThisGame_left [30].GetComponent<HiddenObject>().translatedWord = LanguageManager.ratchetingWrench;
		hiddenObjectsInThisGame_left [31].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame_left [32].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
		hiddenObjectsInThisGame_left [33].GetComponent<HiddenObject>().translatedWord = LanguageManager.handball;
		hiddenObjectsInThisGame_left [34].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
		hiddenObjectsInThisGame_left [35].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
		hiddenObjectsInThisGame_left [36].GetComponent<HiddenObject>().translatedWord = LanguageManager.parrot;
		hiddenObjectsInThisGame_left [37].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottleOfWine;
		hiddenObjectsInThisGame_left [38].GetComponent<HiddenObject>().translatedWord = LanguageManager.oranges;
		hiddenObjectsInThisGame_left [39].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
		hiddenObjectsInThisGame_left [40].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairBrush;
		hiddenObjectsInThisGame_left [41].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairDryer;
		hiddenObjectsInThisGame_left [42].GetComponent<HiddenObject>().translatedWord = LanguageManager.chestnuts;
		hiddenObjectsInThisGame_left [43].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunglasses;


		// The right copy at the same index receives the same word, so a pair always shows one word
		// on both sides.
		hiddenObjectsInThisGame_right [0].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
		hiddenObjectsInThisGame_right [1].GetComponent<HiddenObject>().translatedWord = LanguageManager.gymBag;
		hiddenObjectsInThisGame_right [2].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
		hiddenObjectsInThisGame_right [3].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingBall;
		hiddenObjectsInThisGame_right [4].GetComponent<HiddenObject>().translatedWord = LanguageManager.teddyBear;
		hiddenObjectsInThisGame_right [5].GetComponent<HiddenObject>().translatedWord = LanguageManager.electricKettle;
		hiddenObjectsInThisGame_right [6].GetComponent<HiddenObject>().translatedWord = LanguageManager.tshirt;
		hiddenObjectsInThisGame_right [7].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
		hiddenObjectsInThisGame_right [8].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
		hiddenObjectsInThisGame_right [9].GetComponent<HiddenObject>().translatedWord = LanguageManager.jamJar;
		hiddenObjectsInThisGame_right [10].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloon;
		hiddenObjectsInThisGame_right [11].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame_right [12].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowPepper;
		hiddenObjectsInThisGame_right [13].GetComponent<HiddenObject>().translatedWord = LanguageManager.comb;
		hiddenObjectsInThisGame_right [14].GetComponent<HiddenObject>().translatedWord = LanguageManager.candle;
		hiddenObjectsInThisGame_right [15].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
		hiddenObjectsInThisGame_right [16].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
		hiddenObjectsInThisGame_right [17].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_right [18].GetComponent<HiddenObject>().translatedWord = LanguageManager.ceramicPiggy;
		hiddenObjectsInThisGame_right [19].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowOldtimer;
		hiddenObjectsInThisGame_right [20].GetComponent<HiddenObject>().translatedWord = LanguageManager.tv;
		hiddenObjectsInThisGame_right [21].GetComponent<HiddenObject>().translatedWord = LanguageManager.anvil;
		hiddenObjectsInThisGame_right [22].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyAmbulance;
		hiddenObjectsInThisGame_right [23].GetComponent<HiddenObject>().translatedWord = LanguageManager.dice;
		hiddenObjectsInThisGame_right [24].GetComponent<HiddenObject>().translatedWord = LanguageManager.plate;
		hiddenObjectsInThisGame_right [25].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldCamera;
		hiddenObjectsInThisGame_right [26].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyFiretruck;
		hiddenObjectsInThisGame_right [27].GetComponent<HiddenObject>().translatedWord = LanguageManager.cap;
		hiddenObjectsInThisGame_right [28].GetComponent<HiddenObject>().translatedWord = LanguageManager.faucet;
		hiddenObjectsInThisGame_right [29].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
		hiddenObjectsInThisGame_right [30].GetComponent<HiddenObject>().translatedWord = LanguageManager.ratchetingWrench;
		hiddenObjectsInThisGame_right [31].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame_right [32].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
		hiddenObjectsInThisGame_right [33].GetComponent<HiddenObject>().translatedWord = LanguageManager.handball;
		hiddenObjectsInThisGame_right [34].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
		hiddenObjectsInThisGame_right [35].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
		hiddenObjectsInThisGame_right [36].GetComponent<HiddenObject>().translatedWord = LanguageManager.parrot;
		hiddenObjectsInThisGame_right [37].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottleOfWine;
		hiddenObjectsInThisGame_right [38].GetComponent<HiddenObject>().translatedWord = LanguageManager.oranges;
		hiddenObjectsInThisGame_right [39].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
		hiddenObjectsInThisGame_right [40].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairBrush;
		hiddenObjectsInThisGame_right [41].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairDryer;
		hiddenObjectsInThisGame_right [42].GetComponent<HiddenObject>().translatedWord = LanguageManager.chestnuts;
		hiddenObjectsInThisGame_right [43].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunglasses;

		// Invoke calls StartGame by name once after startGameTime seconds; renaming the method
		// breaks this silently.
		Invoke ("StartGame", gameController.startGameTime);
	}
	
	
	void StartGame ()
	{
		// StartGame does nothing unless slot 4 of the level's game counter is 3; Update then stays
		// idle because startGame is never set.
		if (GeneralSettings.world2GameNumberInLevel [4] == 3)
		{
			// Turns on the Update loop that polls taps and checks for a win.
			Variables.startGame = true;

			// The right array is indexed with the left array's bounds, so it must be at least as
			// long; every collider starts disabled so only the targets enabled later can be
			// tapped.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}

			// Puts hidden items inside a dictionary
			gameController.hiddenObjectsDictionary = new Dictionary <string, string> (hiddenObjectsInThisGame_left.Length);
			// Dictionary.Add throws on a repeated key, so hiddenObjectName must be unique among
			// left objects; only the left side is read here.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			// The four item slots get the first four keys in enumeration order, so the dictionary
			// needs at least four entries.
			keys = new List <string> (gameController.hiddenObjectsDictionary.Keys);

			gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];

			// Must run after the blanket collider disabling above, or the targets it enables would
			// be switched off again.
			RemoveFromScreen ();
		}
	}
	
	void Update ()
	{
		if (Variables.startGame)
		{
			FindHiddenObjects ();
			// Win runs after FindHiddenObjects in the same frame, so the final find ends the round
			// without waiting a frame.
			Win ();
			gameController.PauseGameOnFiveWrongAnswers ();
		}
	}
	
	public void RemoveFromScreen ()
	{
		// Only the x of these two viewport corners is used, giving the left camera's left and
		// right world edges.
		Vector3 bottomLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
		Vector3 bottomRight = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

		for (int i = 0; i < numberOfObjects; i++)
		{
			// RndRange is called with (0, Length) at every pick in this loop.
			int indexToSelect = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);	// create new randInt
			while (randomNumber.Contains (indexToSelect))										// if it alreay exist, select new randInt (!!!could get stuck!!)
			{
				indexToSelect = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
			}
			// Keeps redrawing until the left copy's x lies more than 0.2 inside both edges; with
			// edges at -5 and 5 the object must sit strictly between -4.8 and 4.8. The right
			// copy's position is not tested.
			while (!(hiddenObjectsInThisGame_left[indexToSelect].transform.position.x > bottomLeft.x+0.2f) || !(hiddenObjectsInThisGame_left[indexToSelect].transform.position.x < bottomRight.x-0.2f))
			{
				indexToSelect = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);	// create new randInt
				while (randomNumber.Contains (indexToSelect))										// if it alreay exist, select new randInt (!!!could get stuck!!)
				{
					indexToSelect = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log (" is outside screen");
			}

			// Records the accepted index, so later picks in this loop skip it.
			randomNumber[i] = indexToSelect;
			Debug.Log ("i: " + i);

			// A value of 1 hides the left copy's picture; any other value hides the right copy's,
			// so each difference appears on one side only.
			int indexSide = Randomness.RndRange (1, 3);
			if (indexSide == 1)
			{
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive (false);
			}
			else
			{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive (false);
			}

		}

		// Colliders are enabled in a second pass, after every pick has been made.
		for (int i = 0; i < numberOfObjects; i++)
		{
			Debug.Log ("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			// Colliders are enabled by hiddenObjectName, not by index. Two objects that share a
			// name would therefore both become tappable.
			gameController.EnableCollider (hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}
	
	/// <summary>
	/// Ends the round once the found count equals numberOfObjects.
	/// </summary>
	void Win ()
	{
		if (GeneralSettings.world2GameNumberInLevel [4] == 3)
		{
			if (gameController.numberOfHiddenObjects == numberOfObjects)
			{
				// Stops Update from calling FindHiddenObjects, Win and the wrong-answer check.
				Variables.startGame = false;

				StartCoroutine (WiatBeforeEnding ());

				// Moving the counter off 3, for example from 3 to 4, makes the guards in Win and
				// FindHiddenObjects fail from now on, so the reward below is granted once.
				GeneralSettings.world2GameNumberInLevel [4] ++;

				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				// Adds this round's pointsSum to the level's running total in slot 4.
				GeneralSettings.world2Points [4] += gameController.pointsSum;

				// Persists the three updated values under their PlayerPrefs keys, and Save writes
				// them to storage right away.
				PlayerPrefs.SetInt ("levelEightGameNumber", GeneralSettings.world2GameNumberInLevel [4]);
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt ("pointsInLevelEight", GeneralSettings.world2Points [4]);
				PlayerPrefs.Save ();
			}
		}
	}
	
	/// <summary>
	/// Waits one second, then schedules the finish call 1.1 seconds later, so the menu appears
	/// about 2.1 seconds after the win; both delays follow Time.timeScale.
	/// </summary>
	IEnumerator WiatBeforeEnding ()
	{
		yield return new WaitForSeconds (1);
		Invoke ("CallFinishLevelHolder", 1.1f);
	}
	
	/// <summary>
	/// Clears the combo before showing the high-score menu and asking its script to fill in the
	/// finish holder.
	/// </summary>
	void CallFinishLevelHolder ()
	{
		gameController.ResetCombo ();
		
		gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu);
		
		// RequireReceiver makes Unity log an error if no component on that object has a
		// FinishHolderInHighScoreMenu method.
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}
	
	/// <summary>
	/// Handles one tap per frame and, unless the tap hit a UI name, advances the combo timer.
	/// </summary>
	void FindHiddenObjects ()
	{
		if (GeneralSettings.world2GameNumberInLevel [4] == 3)
		{
			if (Input.GetMouseButtonDown (0))
			{
				// The raycast runs twice at the same mouse position, and the tap is handled only
				// when the two results are equal.
				clickedOn = gameController.RaycastFunct2D (Input.mousePosition);

				string result = gameController.RaycastFunct2D (Input.mousePosition);

				Debug.Log ("result: " + result);

				if (clickedOn.Equals (result))
				{
					// A background tap is a wrong answer, with true passed for the left picture
					// and false for the right.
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
					else if (result.Equals ("Buttons") ||
					         result.Equals ("BuyCoins") ||
					         result.Equals ("ButtonPause") ||
					         result.Equals ("ButtonHint") ||
					         result.Equals (string.Empty) ||
					         result.Equals ("ColliderLeft") ||
					         result.Equals ("ColliderRight"))
					{
						// Taps on UI buttons, on nothing, or on the side colliders are ignored;
						// the return also skips ComboByTime at the end for this frame.
						Debug.Log ("other: ");
						return;
					}
					else
					{
						Debug.Log ("object: ");

						// GameObject.Find returns an active object with this name, so object names
						// must be unique in the scene.
						GameObject go = GameObject.Find (result);

						// Only targets not yet found have enabled colliders, so a second tap on a
						// found object does nothing and is not counted as wrong.
						if (go.collider2D.enabled)
						{
							SetBingo (result, go);

							gameController.numberOfHiddenObjects ++;
							// After the third find of five, for example, the text reads "3 / 5".
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							gameController.AddScore (pointsPerObject);

							// key and value both take hiddenObjectName, so ChangeObjectInList gets
							// the same string twice.
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;

							gameController.ChangeObjectInList (key, value);

							gameController.FillCombo ();

							gameController.ResetWrongAnswers ();
							gameController.DisableHint (); // Disables hint on correct answer

							// Runs last because it disables both copies' colliders, ending this
							// object's part in the round.
							SpawnCheckImage (go);
						}
					}
				}
			}
			// Called every frame while this game is active, tap or not.
			gameController.ComboByTime ();
		}
	}

	/// <summary>
	/// Item names must have the form Object_N_Left or Object_N_Right; a name with fewer than three
	/// underscore parts throws on substrings[2], and any third part other than "Right" counts as
	/// left.
	/// </summary>
	public void SpawnCheckImage (GameObject item)
	{
		GameObject checkerRef;

		string itemName = item.name;
		char delimiter = '_';
		string[] substrings = itemName.Split(delimiter);
		string rightName;

		// Whichever side was tapped, leftName ends up holding the left name and rightName the right
		// name. For "Object_7_Left", rightName is "Object_7_Right" and leftName is "Object_7_Left".
		if (substrings [2] == "Right")
		{
			rightName = item.name;
			leftName = "Object_" + substrings [1] + "_Left";
		}
		else
		{
			rightName = "Object_" + substrings [1] + "_Right";
			leftName = item.name;
		}

		GameObject itemLeft = GameObject.Find(leftName);
		GameObject itemRight = GameObject.Find(rightName);

		// RIGHT SIDE
		checkerRef = Instantiate (checker) as GameObject;
		// Parenting with worldPositionStays false keeps the prefab's local values; the position is
		// then set from the item's world position converted into the canvas's local space.
		checkerRef.transform.SetParent (canvasRight.transform, false);
		checkerRef.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		checkerRef.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);
		checkerRef.SetActive (true);
		// Index 0 makes the check the first child of the canvas, and UI draws earlier siblings
		// first, so it sits behind the canvas's other children.
		checkerRef.transform.SetSiblingIndex (0);
		// Disabling the left collider here and the right one at the end leaves neither copy
		// tappable, whichever side was hit.
		itemLeft.collider2D.enabled = false;

		// LEFT SIDE
		checkerRef = Instantiate (checker) as GameObject;
		checkerRef.transform.SetParent (canvasLeft.transform, false);
		checkerRef.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		checkerRef.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);
		checkerRef.SetActive (true);
		checkerRef.transform.SetSiblingIndex (0);

		itemRight.collider2D.enabled = false;
	}

	/// <summary>
	/// Moves the shared bingo popup to the tapped side's canvas and item, replays its animation and
	/// shows the current multiplier.
	/// </summary>
	void SetBingo (string result, GameObject item)
	{
		string textToPrint = item.name;
		Debug.Log (textToPrint);

		char delimiter = '_';
		string[] substrings = textToPrint.Split(delimiter);

		if (substrings [2] == "Right")
		{
			// SetParent keeps the world position here, and the position is reset to the item's
			// below anyway; a third part that is neither Right nor Left leaves the parent
			// unchanged.
			gameController.bingos.bingo.transform.SetParent (canvasRight.transform);
		}
		else if (substrings [2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent (canvasLeft.transform);
		}
		// A hash-only Play does not rewind a state that is already playing, so a popup still
		// animating is first restarted from time zero on all layers.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

		gameController.bingos.bingo.transform.position = item.transform.position;

		// The first set flag from 2x to 6x decides the text; if only combo4x is set it shows "X4",
		// and with none set it shows "X1".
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
