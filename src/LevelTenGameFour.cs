/*
 * Runs a spot-the-difference round on two matching scenes, one seen by a left camera and one by a
 * right camera. Start randomizes the camera position and labels the first 45 objects on each side
 * with translated words. After a delay, StartGame builds the controller's name-to-word dictionary
 * and RemoveFromScreen hides one picture in each of six random on-screen pairs. While
 * Variables.startGame is set, Update handles clicks: a hit on an enabled object counts the pair,
 * marks both sides with checker images and, once all are found, saves coins and points to
 * PlayerPrefs and opens the high score menu. Every gameplay step runs only while
 * world2GameNumberInLevel[8] is 4, and Win increments that value so the round ends once.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelTenGameFour : MonoBehaviour
{
	/// <summary>
	/// Shared controller that holds the score text, the object dictionary, the found counter, combo
	/// flags and the bingo animation used throughout this class.
	/// </summary>
	public GameControllerLevelTen gameController;
	/// <summary>
	/// Parallel arrays: index i on the left and right holds the two copies of the same object.
	/// Start needs at least 45 entries in each, and StartGame indexes the right array by the left
	/// array's length.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	
	/// <summary>
	/// Snapshot of the dictionary keys taken in StartGame; only the first four are read.
	/// </summary>
	List<string> keys;
	/// <summary>
	/// Name of the collider hit by the latest click, compared against a second raycast in
	/// FindHiddenObjects.
	/// </summary>
	string clickedOn;
	/// <summary>
	/// key and value keep the name and translated word of the last found object for
	/// ChangeObjectInList.
	/// </summary>
	string key, value, test;
	/// <summary>
	/// Set to 10000 in Start and passed to AddScore once per found pair.
	/// </summary>
	int pointsPerObject;
	AnimatorStateInfo stateInfo;
	public GameObject checker, canvasLeft, canvasRight;
	public Camera cameraLeft, cameraRight;
	/// <summary>
	/// Overwritten in Start, so a value set in the Inspector has no effect.
	/// </summary>
	public float randomCameraPosition;

	/// <summary>
	/// Number of differences to find. It is the loop count in RemoveFromScreen, so it must not
	/// exceed randomNumber's length of 6, and Win compares the found counter against it.
	/// </summary>
	public int numberOfObjects = 6;
	/// <summary>
	/// Indices chosen in RemoveFromScreen. The array starts as six zeros and the uniqueness check
	/// scans all of it, so index 0 counts as already taken.
	/// </summary>
	int[] randomNumber = new int[6];

	void Start()
	{
		// FindHiddenObjects calls Equals on clickedOn, so it must not be null before the first
		// click.
		clickedOn = key = value = string.Empty;

		pointsPerObject = 10000;
		gameController.scoreText.text = "0 / " + numberOfObjects;

		// Both cameras get the same random x so the two scenes stay aligned. This choice decides
		// which part of the scene is visible, and RemoveFromScreen only picks objects inside the
		// left camera's view.
		randomCameraPosition = UnityEngine.Random.Range(-2.5f, 2.5f);
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		#region camera
		// Only the left camera gets an aspect-dependent nudge. For example, at aspect 1.78 the
		// first branch applies and x = 1.0 becomes 0.925. An aspect of exactly 1.6 reaches the
		// third branch, and anything up to 1.3 falls to the last branch with the same 0.058 used
		// for 3:2 and 4:3.
		float cameraX = cameraLeft.transform.position.x;

		if(Camera.main.aspect > 1.7f)
		{
			Debug.Log("16:9");
			cameraX = cameraX - 0.075f;
		}
		else if(Camera.main.aspect > 1.6f)
		{
			Debug.Log("15:9");
			cameraX = cameraX - 0.06f;
		}
		else if(Camera.main.aspect >= 1.6f)
		{
			Debug.Log("16:10");
			cameraX = cameraX - 0.06f;
		}
		else if(Camera.main.aspect >= 1.5f)
		{
			Debug.Log("3:2");
			cameraX = cameraX - 0.058f;
		}
		else if(Camera.main.aspect > 1.3f)
		{
			Debug.Log("4:3");
			cameraX = cameraX - 0.058f;
		}
		else 
		{
			Debug.Log("unknown aspect");
			cameraX = cameraX - 0.058f;
		}

		// y and z are kept; the right camera keeps the un-nudged x.
		Vector3 v = new Vector3(cameraX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = v;
		
		#endregion

		// Indices 0 to 44 must exist and carry a HiddenObject component. Both sides get the same
		// word per index, so either copy of a pair shows the same label.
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

		// StartGame is invoked by name after the controller's startGameTime delay, so renaming
		// that method stops the round from starting.
		Invoke("StartGame", gameController.startGameTime);
	}

	
	void StartGame()
	{
		if(GeneralSettings.world2GameNumberInLevel[8] == 4)
		{
			// Set before the colliders are touched so that Update starts polling from the next
			// frame.
			Variables.startGame = true;
			
			// Every collider is switched off, and only the pairs picked in RemoveFromScreen are
			// switched back on. FindHiddenObjects ignores any hit object whose collider is off.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}
			
			// Built from the left side only, with hiddenObjectName as the key. Dictionary.Add
			// throws on a repeated key, so every left object needs a distinct hiddenObjectName.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, 
				                                           hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			// At least four entries are needed, because the first four words fill the four item
			// labels.
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

			RemoveFromScreen();
		}
	}
	
	
	void Update()
	{
		// Per frame: handle clicks, check for the win, then let the controller pause after
		// repeated wrong answers.
		if(Variables.startGame)
		{
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}

	public void RemoveFromScreen()
	{
		#region random after scale

		// Viewport points (0,0) and (1,0) are the bottom corners of the left camera's view; only
		// their x values are used, as the left and right screen edges in world space.
		Vector3 min = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
		Vector3 max = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

		for (int i = 0; i < numberOfObjects; i++)
		{
			//generate non repeating random number
			int rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			// Redraws until the index is not already in randomNumber.
			while(randomNumber.Contains(rnd))
			{
				rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}
			
			//generate new random number if its outside screen
			while(!(hiddenObjectsInThisGame_left[rnd].transform.position.x > min.x + 0.2f) || !(hiddenObjectsInThisGame_left[rnd].transform.position.x < max.x - 0.2f))
			{
				// The enclosing loop redraws while the candidate's x is not strictly between min.x
				// + 0.2 and max.x - 0.2; with edges at -4 and 4, an object at x 3.9 is rejected.
				// Each redraw also skips used indices. If fewer than numberOfObjects unused
				// objects lie inside that band, these loops never end.
				rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				while(randomNumber.Contains(rnd))
				{
					rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}
			// Stored only after the index passes both checks, so later draws in this loop avoid
			// it.
			randomNumber[i] = rnd;
			Debug.Log("i: " + i);
			
			// The random result picks the side: when RndRange(1, 3) returns 1, the picture is
			// hidden on the left, otherwise on the right. The object and its collider stay in
			// place, so the missing picture becomes the difference the player clicks.
			if(Randomness.RndRange(1, 3) == 1)
			{
				// The child path "AnimationHolder/Picture" must exist under every hidden object.
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else
			{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}

		// Colliders are enabled only after all indices are chosen.
		for (int i = 0; i < numberOfObjects; i++)
		{
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			// Enabling is done by hiddenObjectName, which is the same on both sides, so one call
			// covers the matching pair.
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
		#endregion

	}
	
	void Win()
	{
		if(GeneralSettings.world2GameNumberInLevel[8] == 4)
		{
			// The controller's found counter reaching numberOfObjects ends the round.
			if(gameController.numberOfHiddenObjects == numberOfObjects)
			{
				// Clearing startGame stops Update from calling Win again. The game number
				// increment below also makes every == 4 check false, so this block runs once.
				Variables.startGame = false;
				StartCoroutine(WiatBeforeEnding());
				// Advancing the game number, adding the coin reward and adding this round's
				// pointsSum to the level's points are then saved under fixed PlayerPrefs keys.
				GeneralSettings.world2GameNumberInLevel[8] = GeneralSettings.world2GameNumberInLevel[8] + 1;
				GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.world2Points[8] = GeneralSettings.world2Points[8] + gameController.pointsSum;
				PlayerPrefs.SetInt("levelTenGameNumber", GeneralSettings.world2GameNumberInLevel[8]);
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt("pointsInLevelTen", GeneralSettings.world2Points[8]);
				PlayerPrefs.Save();
			}
		}
	}
	
	IEnumerator WiatBeforeEnding()
	{
		// The one-second wait plus the 1.1-second Invoke delay means the high score menu opens
		// about 2.1 seconds after the last find.
		yield return new WaitForSeconds(1f);
		Invoke("CallFinishLevelHolder", 1.1f);
	}
	
	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		// With RequireReceiver, Unity logs an error if no component on that object has a
		// FinishHolderInHighScoreMenu method.
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}
	
	void FindHiddenObjects()
	{
		if(GeneralSettings.world2GameNumberInLevel[8] == 4)
		{
			if (Input.GetMouseButtonDown(0))
			{
				// Two raycasts at the same mouse position; the click is handled only when both
				// return the same name.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);;
				Debug.Log("result: " + result);
				
				if(clickedOn.Equals(result))
				{
					// A background hit counts as a wrong answer; the flag is true for the left
					// background and false for the right one.
					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
					{
						Debug.Log("background: ");
						if(result.Equals("BackgroundLeft"))
						{
							gameController.WrongAnswer(true);
						}
						else
						{
							gameController.WrongAnswer(false);
						}
					}
					else if(result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") 
					        || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
					{
						// UI buttons, edge colliders and an empty result are ignored. The early
						// return also skips ComboByTime for this frame.
						Debug.Log("other: ");
						return;
					}
					else
					{
						Debug.Log("object: ");
						// Looks the object up by the hit name, so that name must be unique in the
						// scene.
						GameObject item = GameObject.Find(result);
						
						// Colliders are off for objects not chosen this round and for pairs
						// already found (SpawnCheckImage turns them off), so a repeat click on a
						// pair does not count twice.
						if(item.collider2D.enabled)
						{
							// SetBingo reads the combo flags before FillCombo runs below, so the
							// multiplier shown reflects the combo state before this find.
							SetBingo(result, item);
							gameController.numberOfHiddenObjects++;
							// For example, the third find shows "3 / 6".
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							
							gameController.AddScore(pointsPerObject);
							
							// key and value are read from the clicked object's HiddenObject and
							// passed together to ChangeObjectInList.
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
			// Runs every frame while this game is active, not only on clicks.
			gameController.ComboByTime();
		}
	}



	public void SpawnCheckImage(GameObject item)
	{
		GameObject checkerObject;

		// Object names follow "Object_<id>_<side>"; splitting on '_' gives three parts. For
		// example, "Object_12_Right" yields leftName "Object_12_Left" and keeps itself as
		// rightName.
		string name = item.name;
		string rightName, leftName;
		char splitter = '_';
		string[] listSplited = name.Split(splitter);

		// Any third part other than exactly "Right" is treated as the left copy.
		if(listSplited[2] == "Right")
		{
			rightName = item.name;
			leftName = "Object_" + listSplited[1] + "_Left";
		}
		else
		{
			rightName = "Object_" + listSplited[1] + "_Right";
			leftName = item.name;
		}

		GameObject leftObject = GameObject.Find(leftName);
		GameObject rightObject = GameObject.Find(rightName);

		checkerObject = Instantiate(checker) as GameObject;
		// Passing false keeps the template's local values, so the scale and anchored position set
		// next are in the canvas's own space.
		checkerObject.transform.SetParent (canvasRight.transform, false);
		checkerObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		// Converts the right object's world position into canvasRight's local space to place the
		// checker over it.
		checkerObject.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightObject.transform.position);
		checkerObject.SetActive(true);
		// Sibling index 0 makes the checker the first child of the canvas, drawn before its other
		// children.
		checkerObject.transform.SetSiblingIndex(0);
		// Both copies' colliders end up disabled, which blocks the pair from being found again.
		leftObject.collider2D.enabled = false;

		checkerObject = Instantiate(checker) as GameObject;
		checkerObject.transform.SetParent (canvasLeft.transform, false);
		checkerObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		checkerObject.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftObject.transform.position);
		checkerObject.SetActive(true);
		checkerObject.transform.SetSiblingIndex(0);
		rightObject.collider2D.enabled = false;
	}


	
	void SetBingo(string result, GameObject item)
	{
		string name = item.name;
		Debug.Log(name);
		char splitter = '_';
		string[] listSplited = name.Split(splitter);

		if(listSplited[2] == "Right")
		{
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if(listSplited[2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}
		
		
		// If the bingo state is already playing, it restarts from normalized time 0 so a quick
		// second find replays the animation. Otherwise the Play call below starts it.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		// Checked from X2 to X6 and the first true flag wins. With no combo flag set, the label
		// shows X1.
		if(gameController.combos.combo2x)
		{
			gameController.bingos.bingoMultiplierText.text = "X2";
		}
		else if(gameController.combos.combo3x)
		{
			gameController.bingos.bingoMultiplierText.text = "X3";
		}
		else if(gameController.combos.combo4x)
		{
			gameController.bingos.bingoMultiplierText.text = "X4";
		}
		else if(gameController.combos.combo5x)
		{
			gameController.bingos.bingoMultiplierText.text = "X5";
		}
		else if(gameController.combos.combo6x)
		{
			gameController.bingos.bingoMultiplierText.text = "X6";
		}
		else
		{
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
	}
}
