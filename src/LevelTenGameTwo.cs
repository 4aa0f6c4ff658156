/*
 * Runs one round of a two-picture hidden-object game in which left and right copies of the same
 * objects are shown by two cameras, and a few chosen objects lose their picture on one side only.
 * Start places both cameras at a shared random x, moves the left camera slightly by aspect ratio,
 * fills in every object's translatedWord, then schedules StartGame after
 * gameController.startGameTime. StartGame only acts when
 * GeneralSettings.world2GameNumberInLevel[8] is 2. It disables all colliders, builds the
 * controller's name-to-word dictionary and calls RemoveFromScreen, which picks the targets and
 * re-enables only their colliders. Update then handles clicks, the win check and the wrong-answer
 * pause each frame until Win clears Variables.startGame, saves progress and opens the high-score
 * menu about 2.1 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LevelTenGameTwo : MonoBehaviour
{
	public GameControllerLevelTen gameController;
	/// <summary>
	/// Parallel arrays: index i on each side is the same object. Start writes indices 0 to 44 on
	/// both sides, so each array needs at least 45 entries, and StartGame indexes the right array
	/// with the left array's length.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// Key list copied from gameController.hiddenObjectsDictionary in StartGame, used to fill the
	/// four item labels.
	/// </summary>
	List<string> keys;
	/// <summary>
	/// Holds the name returned by the first of the two raycasts in FindHiddenObjects.
	/// </summary>
	string clickedOn;
	/// <summary>
	/// key and value carry the found object's hiddenObjectName and translatedWord into
	/// gameController.ChangeObjectInList.
	/// </summary>
	string key, value, test;
	/// <summary>
	/// Score passed to gameController.AddScore for each found object; Start sets it to 10000.
	/// </summary>
	int pointsPerObject;

	/// <summary>
	/// Prefab that SpawnCheckImage clones twice per find, once onto each canvas.
	/// </summary>
	public GameObject checker;
	public GameObject canvasLeft, canvasRight;
	public Camera cameraLeft, cameraRight;
	/// <summary>
	/// Snapshot of the bingo animator's layer-0 state, read in SetBingo to decide whether to
	/// restart the animation.
	/// </summary>
	AnimatorStateInfo stateInfo;

	public float randomCameraPosition;
	public int numberOfObjects = 5;
	/// <summary>
	/// Indices of the objects chosen in RemoveFromScreen; it has room for five picks, so
	/// numberOfObjects must not exceed 5.
	/// </summary>
	private int[] randomNumber = new int[5];

	void Start()
	{
		// Clears the click and lookup strings before any click is handled.
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		// With the default numberOfObjects of 5 the counter starts as "0 / 5"; FindHiddenObjects
		// rewrites it after each find.
		gameController.scoreText.text = "0 / " + numberOfObjects;

		// Both cameras get the same random x so the two views frame the same part of the scene;
		// only y and z keep their scene values.
		randomCameraPosition = UnityEngine.Random.Range(-2.5f, 2.5f);
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		// Only the left camera gets the aspect-based shift. Example: random x 1.0 at aspect 1.78
		// takes the first branch, so the left camera ends at 0.925 and the right stays at 1.0. An
		// aspect of exactly 1.6 fails the second test and lands in the third, and both subtract
		// 0.06. Anything at or below 1.3 falls to the last branch with 0.058.
		var cameraX = cameraLeft.transform.position.x;
		if (Camera.main.aspect > 1.7f)		// 16:9
		{
			Debug.Log("16:9");
			cameraX -= 0.075f;
		}
		else if (Camera.main.aspect > 1.6f)	// 15:9
		{
			Debug.Log("15:9");
			cameraX -= 0.06f;
		}
		else if (Camera.main.aspect >= 1.6f)	// 16:10
		{
			Debug.Log("16:10");
			cameraX -= 0.06f;
		}
		else if (Camera.main.aspect >= 1.5f)	// 3:2
		{
			Debug.Log("3:2");
			cameraX -= 0.058f;
		}
		else if (Camera.main.aspect > 1.3f)		// 4:3
		{
			Debug.Log("4:3");
			cameraX -= 0.058f;
		}
		else
		{
			Debug.Log("unknown aspect");
			cameraX -= 0.058f;
		}
		var tempVec = new Vector3(cameraX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = tempVec;

		// Both arrays get the same word at each index, so the left and right lists must hold the
		// objects in the same order. StartGame reads the words from the left array only.
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.espressoMachine;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenTruck;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.trombone;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyFrog;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.fryingPan;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedMouseToy;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.scale;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.laptop;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.oliveOil;	
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.wateringCan;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.seagull;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.copier;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.basketball;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.trophy;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.hourglass;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.bonnet;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.redToyCar;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.calculator;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.iron;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdie;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.americanPie;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.grater;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.boxingGlove;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.lemons;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.honey;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.pitcher;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.teapot;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.peppermill;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.saltshaker;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.twine;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.olives;
		hiddenObjectsInThisGame_left[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.teaCaddy;



		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.espressoMachine;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenTruck;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.trombone;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyFrog;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.fryingPan;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedMouseToy;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.scale;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.laptop;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.oliveOil;	
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.wateringCan;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.seagull;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.copier;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.basketball;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.trophy;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.hourglass;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.bonnet;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.redToyCar;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.calculator;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.iron;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdie;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.americanPie;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.grater;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.boxingGlove;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.lemons;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.honey;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.pitcher;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.teapot;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.peppermill;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.saltshaker;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.twine;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.olives;
		hiddenObjectsInThisGame_right[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.teaCaddy;

		// Invoke finds StartGame by its string name, so renaming the method stops the game from
		// starting without a compile error.
		Invoke("StartGame", gameController.startGameTime);
	}

	void StartGame()
	{
		// Acts only when this level's game counter is 2; Win raises it, so the same guard also
		// stops a replay of this setup.
		if (GeneralSettings.world2GameNumberInLevel[8] == 2)
		{
			// Turning this on lets Update start calling FindHiddenObjects, Win and the pause check
			// each frame.
			Variables.startGame = true;

			// Every collider on both sides starts disabled. RemoveFromScreen re-enables only the
			// targets, so clicks on other objects fail the enabled check in FindHiddenObjects and
			// do nothing.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				hiddenObjectsInThisGame_left[i].GetComponent<Collider2D>().enabled = false;
				hiddenObjectsInThisGame_right[i].GetComponent<Collider2D>().enabled = false;
			}

			// Dictionary.Add throws on a repeated key, so every hiddenObjectName in the left array
			// must be unique.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}

			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

			// The four item labels take the words of the first four keys the dictionary
			// enumerates, which needs at least four objects.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

			RemoveFromScreen();
		}
	}

	void Update()
	{
		// Variables.startGame is set by StartGame and cleared by Win, so these three calls stop as
		// soon as the round is won.
		if (Variables.startGame)
		{
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}

	/// <summary>
	/// Picks numberOfObjects distinct targets that lie within the left camera's horizontal view.
	/// For each target it hides the picture on one random side, then enables the target's colliders
	/// through the controller.
	/// </summary>
	public void RemoveFromScreen()
	{
		// World x of the left and right viewport edges of the left camera. Example: with edges at
		// -3.0 and 3.0, an object is accepted only if its x is strictly between -2.8 and 2.8.
		Vector3 bottomLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0.0f, 0.0f, cameraLeft.nearClipPlane));
		Vector3 bottomRight = cameraLeft.ViewportToWorldPoint(new Vector3(1.0f, 0.0f, cameraLeft.nearClipPlane));

		for (int i = 0; i < numberOfObjects; i++)
		{
			int temporaryRandomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			// Redraws until the index is not among the picks already stored, so no object is
			// chosen twice.
			while (randomNumber.Contains(temporaryRandomNumber))
			{
				temporaryRandomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}
			// Rejects objects outside the 0.2 margin and draws again, still avoiding earlier
			// picks. The loop only ends if enough unused objects lie inside the band.
			while (!(hiddenObjectsInThisGame_left[temporaryRandomNumber].transform.position.x > bottomLeft.x + 0.2f && hiddenObjectsInThisGame_left[temporaryRandomNumber].transform.position.x < bottomRight.x - 0.2f))
			{
				temporaryRandomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				while (randomNumber.Contains(temporaryRandomNumber))
				{
					temporaryRandomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}
			randomNumber[i] = temporaryRandomNumber;
			Debug.Log("i: " + i);
			// The random draw decides which side loses the AnimationHolder/Picture child, so each
			// target is visible in only one of the two pictures.
			if (Randomness.RndRange(1, 3) == 1)
			{
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else
			{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}
		// Runs after all picks are made. Colliders are looked up by hiddenObjectName, which is the
		// same on both sides, so this covers the left and right copies.
		for (int i = 0; i < numberOfObjects; i++)
		{
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}

	void Win()
	{
		// Win runs every frame from Update but fires only once the found counter equals
		// numberOfObjects.
		if (GeneralSettings.world2GameNumberInLevel[8] == 2 && gameController.numberOfHiddenObjects == numberOfObjects)
		{
			// Clearing the flag and raising the game counter together stop Update and all the == 2
			// guards, so the rewards below are granted once.
			Variables.startGame = false;
			StartCoroutine(WiatBeforeEnding());
			GeneralSettings.world2GameNumberInLevel[8]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			// Adds this round's gameController.pointsSum to the level's stored points; the three
			// PlayerPrefs keys and Save persist the counter, coins and points.
			GeneralSettings.world2Points[8] += gameController.pointsSum;
			PlayerPrefs.SetInt("levelTenGameNumber", GeneralSettings.world2GameNumberInLevel[8]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelTen", GeneralSettings.world2Points[8]);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Waits one second, then Invoke adds 1.1 seconds, so CallFinishLevelHolder runs about 2.1
	/// seconds after the win.
	/// </summary>
	private IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds(1);
		Invoke("CallFinishLevelHolder", 1.1f);   
	}

	/// <summary>
	/// Resets the combo before showing the high-score menu and tells its script to run
	/// FinishHolderInHighScoreMenu through SendMessage.
	/// </summary>
	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}

	/// <summary>
	/// Handles one left click per frame: a background hit counts as a wrong answer on that side, UI
	/// and side colliders are ignored, and a hit on an object whose collider is still enabled
	/// counts as a find.
	/// </summary>
	void FindHiddenObjects()
	{
		if (GeneralSettings.world2GameNumberInLevel[8] == 2)
		{
			if (Input.GetMouseButtonDown(0))
			{
				// Both raycasts use the same mouse position in the same frame, and the click is
				// handled only when they return the same name.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);
				Debug.Log("result: " + result);
				if (clickedOn.Equals(result))
				{
					// WrongAnswer receives true for the left background and false for the right
					// one.
					if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
					{
						Debug.Log("background: ");
						if (result.Equals("BackgroundLeft"))
						{
							gameController.WrongAnswer(true);
						}
						else
						{
							gameController.WrongAnswer(false);
						}
					}
					else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
					{
						// Returning here also skips gameController.ComboByTime for this frame.
						Debug.Log("other: ");
						return;
					}
					else
					{
						Debug.Log("object: ");
						GameObject item;
						item = GameObject.Find(result);
						// Only target objects not yet found have an enabled collider.
						// SpawnCheckImage then disables both copies, so a second click on either
						// side cannot count the same object again.
						if (item.GetComponent<Collider2D>().enabled)
						{
							Debug.Log("spawning check");
							SetBingo(result, item);
							// The counter is raised before the score text is redrawn, so the label
							// already shows this find, for example "3 / 5".
							gameController.numberOfHiddenObjects++;
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							gameController.AddScore(pointsPerObject);
							// Looks the object up again by name to read the values handed to
							// ChangeObjectInList, which updates the controller's item list.
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
							gameController.ChangeObjectInList(key, value);
							gameController.FillCombo();
							gameController.ResetWrongAnswers();

							gameController.DisableHint();
							SpawnCheckImage(item);
						}
					}
				}
			}


			// Runs on every frame of game 2, whether or not a click happened, except a frame that
			// hit the return above.
			gameController.ComboByTime();
		}
	}
	
	/// <summary>
	/// Object names must split on '_' into at least three parts, with the side in the third part.
	/// The other side's name is rebuilt with the "Object" prefix, so "Object_12_Right" pairs with
	/// "Object_12_Left". Any third part other than "Right" is treated as the left copy.
	/// </summary>
	public void SpawnCheckImage(GameObject item)
	{
		GameObject spawnObject;

		string itemName = item.name;
		string leftName;
		string rightName;
		char splitter = '_';
		string[] nameParts = itemName.Split(splitter);
		if (nameParts[2] == "Right")
		{
			rightName = item.name;
			leftName = "Object" + "_" + nameParts[1] + "_Left";
		}
		else
		{
			rightName = "Object" + "_" + nameParts[1] + "_Right";
			leftName = item.name;
		}

		GameObject leftObject = GameObject.Find(leftName);
		GameObject rightObject = GameObject.Find(rightName);

		// Each check mark goes on the canvas of its own side, at that copy's world position
		// converted into the canvas's local space. Sibling index 0 makes it the first child of its
		// canvas.
		spawnObject = Instantiate(checker) as GameObject;
		spawnObject.transform.SetParent(canvasRight.transform, false);
		spawnObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		spawnObject.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightObject.transform.position);
		spawnObject.SetActive(true);
		spawnObject.transform.SetSiblingIndex(0);

		// Both copies lose their colliders, so the pair can no longer be hit from either picture.
		leftObject.GetComponent<Collider2D>().enabled = false;

		spawnObject = Instantiate(checker) as GameObject;
		spawnObject.transform.SetParent(canvasLeft.transform, false);
		spawnObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		spawnObject.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftObject.transform.position);
		spawnObject.SetActive(true);
		spawnObject.transform.SetSiblingIndex(0);

		rightObject.GetComponent<Collider2D>().enabled = false;
	}

	/// <summary>
	/// Moves the shared bingo effect to the clicked side's canvas and the clicked object's
	/// position, replays its animation and shows the current combo multiplier. A third name part
	/// that is neither "Left" nor "Right" leaves the parent unchanged.
	/// </summary>
	private void SetBingo(string result, GameObject item)
	{
		string itemName = item.name;
		Debug.Log(itemName);
		char splitter = '_';
		string[] nameParts = itemName.Split(splitter);
		if (nameParts[2] == "Right")
		{
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if (nameParts[2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}
		// If the animator is already in the bingo state, Play with normalized time 0 restarts the
		// effect from its start rather than leaving it part-way through.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		
		gameController.bingos.bingo.transform.position = item.transform.position;
		// The first combo flag that is true wins. If both combo2x and combo3x were set, "X2" would
		// show, and with none set the text is "X1".
		if        (gameController.combos.combo2x)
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
