/*
 * Runs one round of a find-the-difference game in two side-by-side views, each holding the same
 * index-aligned set of objects. Start shifts both cameras by one random offset, applies an
 * aspect-based nudge to the left camera and gives every object its translated word, then schedules
 * StartGame. StartGame runs only when level slot 5 is on game 2. It disables all colliders, fills
 * gameController's dictionary and item labels, and calls RemoveFromScreen. RemoveFromScreen hides
 * one side's picture for several distinct in-view objects and hands those objects to
 * gameController so they become clickable. Update then feeds clicks to FindHiddenObjects, which
 * scores a find and marks both copies of the object, and Win saves progress and opens the high
 * score menu once every object is found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LevelFourGameTwo : MonoBehaviour
{
	/// <summary>
	/// Shared game state: score text, the hidden-object dictionary, the found counter, combos, the
	/// bingo popup and the menus all live here and are read and written by this script.
	/// </summary>
	public GameControllerLevelFour gameController;

	/// <summary>
	/// The left and right arrays are paired by index: entry i on each side must be the same object,
	/// because StartGame walks the left length and indexes right with the same i, and Start fills
	/// indices 0 to 43 of both.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// Snapshot of the dictionary keys, used only to fill the four item labels in StartGame.
	/// </summary>
	List<string> keys;
	/// <summary>
	/// Raycast hit name for the current click; key and value below hold the last found object's
	/// name and translation for ChangeObjectInList.
	/// </summary>
	string clickedOn;
	string key;
	string value;
	
	string test;

	/// <summary>
	/// Set to 10000 in Start and passed to AddScore once per found object.
	/// </summary>
	int pointsPerObject;

	AnimatorStateInfo stateInfo;

	/// <summary>
	/// Template cloned twice per find, once onto each canvas, by SpawnCheckImage.
	/// </summary>
	public GameObject checker;

	public GameObject canvasLeft;
	public GameObject canvasRight;

	public Camera cameraLeft;
	public Camera cameraRight;

	/// <summary>
	/// One random x in [-2.5, 2.5] shared by both cameras, so the two views show the same slice of
	/// the scene.
	/// </summary>
	public float randomCameraPosition;

	public int numberOfObjects = 5;
	/// <summary>
	/// RemoveFromScreen replaces this with a numberOfObjects-long array, so its starting length of
	/// 5 does not limit the count.
	/// </summary>
	int[] randomNumber = new int[5];

	void Start ()
	{
		clickedOn = key = value = string.Empty;

		pointsPerObject = 10000;

		// With the default numberOfObjects of 5 the counter starts as "0 / 5"; FindHiddenObjects
		// rewrites it after each find.
		gameController.scoreText.text = "0 / " + numberOfObjects; 
		
		//camera position movement random
		randomCameraPosition = UnityEngine.Random.Range(-2.5f, 2.5f);
		//left camera position
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		//right camera position
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		//cameraXposition camera offset
		float cameraXposition = cameraLeft.transform.position.x;
		
		// The first matching branch wins. For example, 16:9 (about 1.778) subtracts 0.075, and
		// 15:9 (about 1.667) subtracts 0.06. Exactly 1.6 falls past "> 1.6" into the ">= 1.6"
		// branch and also subtracts 0.06, 3:2 and 4:3 subtract 0.058, and anything at 1.3 or below
		// takes the same 0.058.
		if(Camera.main.aspect > 1.7f)
		{
			Debug.Log("16:9");
			//16:9 width
			cameraXposition -= 0.075f;
		}
		else if(Camera.main.aspect > 1.6f)
		{
			Debug.Log("15:9");
			//15:9 width
			cameraXposition -= 0.06f;
		}
		else if(Camera.main.aspect >= 1.6f) //16:10 = 1.6
		{
			Debug.Log("16:10");
			//16:10 width
			cameraXposition -= 0.06f;
		}
		else if(Camera.main.aspect >= 1.5f) //3:2 = 1.5
		{
			Debug.Log("3:2");
			//3:2
			cameraXposition -= 0.058f;
		}
		else if(Camera.main.aspect > 1.3f)
		{
			Debug.Log("4:3");
			//4:3
			cameraXposition -= 0.058f;
		}
		else
		{
			Debug.Log("unknown aspect");
			//4:3
			cameraXposition -= 0.058f;
		}
		
		// Only the left camera receives the aspect offset; the right camera keeps the plain random
		// x set above.
		Vector3 cameraLeftPosition = new Vector3(cameraXposition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = cameraLeftPosition;



		// Each index must carry the same word on both sides, since StartGame reads words from the
		// left objects while RemoveFromScreen logs them from the right ones.
		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.lamp;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.limes;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.number4;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.loupe;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.hammer;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenGear;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.doorbell;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.redLips;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.clothespin;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.trebleClef;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.painting;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseshoe;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cockroach;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.measuringTape;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.candlestick;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.friedEgg;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pencil;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.monkeyWrench;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.mouseTrap;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.powerSocket;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.letterA;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.mailbox;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceSkate;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisRacket;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.corn;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingBall;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.fife;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.golfBall;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.juice;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedDice;

		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.lamp;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.limes;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.number4;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.loupe;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.hammer;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenGear;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.doorbell;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.redLips;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.clothespin;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.trebleClef;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.painting;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseshoe;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cockroach;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.measuringTape;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.candlestick;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.friedEgg;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pencil;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.monkeyWrench;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.mouseTrap;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.powerSocket;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.letterA;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.mailbox;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceSkate;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisRacket;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.corn;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingBall;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.fife;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.golfBall;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.juice;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedDice;
		
		// Calls StartGame by name after gameController.startGameTime seconds, so the string must
		// match the method name.
		Invoke("StartGame",gameController.startGameTime);

	}
	
	void StartGame()
	{
		Debug.Log("game number in lvl: " + GeneralSettings.gameNumberInLevel[5]);
		// Index 5 of gameNumberInLevel holds this level's game counter. Unless it is 2, the round
		// never starts, because this script sets Variables.startGame only here.
		if(GeneralSettings.gameNumberInLevel[5] == 2)
		{
			Variables.startGame= true;
			// Every collider starts disabled, so no object can be scored until RemoveFromScreen
			// enables the chosen ones.
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}
		
			// The dictionary is keyed by each left object's hiddenObjectName. Dictionary.Add
			// throws on a duplicate key, so those names must be unique.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}

			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);
		
			// The four labels show the first four entries of keys, so the array needs at least
			// four objects.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

			RemoveFromScreen();
		}
	}

	// Update is called once per frame
	void Update ()
	{
		// While the round runs, each frame handles a click first, then checks for a win, then lets
		// gameController pause after repeated wrong answers.
		if(Variables.startGame)
		{
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}

	/// <summary>
	/// Picks numberOfObjects distinct indices whose left object lies inside the left camera's
	/// horizontal view. For each one it hides the picture on one randomly chosen side, then enables
	/// those objects for clicking.
	/// </summary>
	public void RemoveFromScreen()
	{
		//left camera view
		Vector3 lowLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
		// Both points sit on the bottom edge of the left viewport at the near clip plane, and only
		// their x values are used.
		Vector3 lowRight = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

		// Filled with -1 so that unused slots never match a real index in the Contains checks.
		// Math.Max stops Enumerable.Repeat from receiving a negative count, which would throw.
		randomNumber = Enumerable.Repeat(-1, Math.Max(numberOfObjects, 0)).ToArray();

		for(int i = 0; i < numberOfObjects; ++i)
		{
			int randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			while (randomNumber.Contains(randomIndex))
			{
				randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}

			//keep generating when position x of random object is not inside camera view
			while ( ! (hiddenObjectsInThisGame_left[randomIndex].transform.position.x > lowLeft.x+0.2f && hiddenObjectsInThisGame_left[randomIndex].transform.position.x < lowRight.x-0.2f))
			{		
				randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				while (randomNumber.Contains(randomIndex))
				{
					randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}
	
			//so it wont repeat itself generating the same random number
			randomNumber[i] = randomIndex;	
	
			Debug.Log("i: "+i);
			// When RndRange(1, 3) returns 1, the left copy loses its picture; otherwise the right
			// copy does. The other side keeps its picture, so the two views differ at this object.
			if(Randomness.RndRange(1, 3) == 1)
			{
				// Transform.Find returns null if the "AnimationHolder/Picture" child is missing,
				// and SetActive would then throw.
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else
			{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}
		

		//activate required objects
		for(int i = 0; i < numberOfObjects; i++)
		{
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			// Only the names passed here reach gameController.EnableCollider. FindHiddenObjects
			// ignores clicks on objects whose collider is still disabled.
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}
	
	/// <summary>
	/// Polled every frame. Clearing Variables.startGame and advancing the game counter both make
	/// this condition false afterwards, so rewards are granted only once.
	/// </summary>
	void Win()
	{
		if(GeneralSettings.gameNumberInLevel[5] == 2 && gameController.numberOfHiddenObjects == numberOfObjects)
		{

			Variables.startGame = false;

			// The coroutine waits 1 s, then Invoke adds 1.1 s, so the high score menu appears
			// about 2.1 s after the last find.
			StartCoroutine(WiatBeforeEnding());

			//add points and increment current game
			GeneralSettings.gameNumberInLevel[5] ++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[5] += gameController.pointsSum;
			
			// Progress, coins and level points go to PlayerPrefs under fixed keys, and Save writes
			// them out immediately.
			PlayerPrefs.SetInt("levelFourGameNumber", GeneralSettings.gameNumberInLevel[5]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelFour", GeneralSettings.points[5]);
			PlayerPrefs.Save();
		}
	}

	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds(1);
		//finish holder
		Invoke("CallFinishLevelHolder",1.1f);
	}
	
	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		// RequireReceiver makes Unity log an error if no component on that object has a
		// FinishHolderInHighScoreMenu method.
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}

	/// <summary>
	/// Each frame of game 2 it reads a left-button press, sorts the hit into a wrong answer, an
	/// ignored click or a possible find, and then updates combo timing.
	/// </summary>
	void FindHiddenObjects()
	{
		if(GeneralSettings.gameNumberInLevel[5] == 2)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// Both raycasts use the same mouse position, and the click is handled only when
				// the two names are equal.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);

				Debug.Log("result: "+result);

				if(clickedOn.Equals(result))
				{
					// A click on either background counts as a wrong answer, with true passed for
					// the left one.
					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
					{
						Debug.Log("background: ");
						//wrong answer
						if(result.Equals("BackgroundLeft"))
						{
							gameController.WrongAnswer(true);
						}
						else
						{
							gameController.WrongAnswer(false);
						}
					}
					else if(result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
					{
						Debug.Log("other: ");
						return;
					}
					else
					{
						Debug.Log("object: ");
						// GameObject.Find looks up by name, so object names must be unique in the
						// scene for this to return the clicked object.
						GameObject clickedOnObj = GameObject.Find(result);

						// Objects never chosen, or already found (SpawnCheckImage disables both
						// copies), fail this test, so clicking them again neither scores nor
						// counts as wrong.
						if(clickedOnObj.collider2D.enabled)
						{
							Debug.Log("spawning check");
							// SetBingo runs before FillCombo, so the multiplier shown on the popup
							// reflects the combo state from before this find.
							SetBingo(result, clickedOnObj);

							gameController.numberOfHiddenObjects ++;
							gameController.scoreText.text = gameController.numberOfHiddenObjects+" / "+numberOfObjects;
							gameController.AddScore(pointsPerObject);

							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

							gameController.ChangeObjectInList(key, value);

							gameController.FillCombo();
							gameController.ResetWrongAnswers();
							gameController.DisableHint();

							//checker
							SpawnCheckImage(clickedOnObj);
						}
					}
				}
			}

			//combo by time
			gameController.ComboByTime();
		}
	}

	/// <summary>
	/// Object names follow "Object_&lt;n&gt;_&lt;Side&gt;", and splitting on '_' gives ["Object",
	/// n, Side]. For example, "Object_12_Left" yields leftObj "Object_12_Left" and rightObj
	/// "Object_12_Right". Any third part other than "Right" is treated as left, and a name with
	/// fewer than three parts throws IndexOutOfRangeException.
	/// </summary>
	public void SpawnCheckImage(GameObject item)
	{
		GameObject check;

		string obj = item.name;

		string rightObj;
		string leftObj;
		
		char delimiter = '_';
		string[] words = obj.Split (delimiter);

		//change object check image to a proper one
		if(words[2] == "Right")
		{
			rightObj = item.name;
			leftObj = "Object_"+ words[1] +"_Left";
		}
		else
		{
			rightObj = "Object_"+ words[1] +"_Right";
			leftObj = item.name;
		}

		var leftItem = GameObject.Find(leftObj);
		var rightItem = GameObject.Find(rightObj);

		//on the right
		check = Instantiate (checker) as GameObject;
		check.transform.SetParent (canvasRight.transform, false);
		check.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		// The world position of the item is converted into the canvas's local space, so each check
		// image lands over its own side's copy.
		check.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (rightItem.transform.position);
		check.SetActive (true);
		// Sibling index 0 puts the check first among the canvas children, so Unity UI draws it
		// beneath the later ones.
		check.transform.SetSiblingIndex(0);

		// Both copies lose their colliders, so the pair cannot be scored a second time from either
		// view.
		leftItem.collider2D.enabled = false;


		//on the left
		check = Instantiate (checker) as GameObject;
		check.transform.SetParent (canvasLeft.transform, false);
		check.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		check.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (leftItem.transform.position);
		check.SetActive (true);
		check.transform.SetSiblingIndex(0);

		rightItem.collider2D.enabled = false;
	}

	/// <summary>
	/// Moves the single shared bingo popup onto the canvas of the clicked side. A third name part
	/// that is neither "Right" nor "Left" leaves its parent unchanged.
	/// </summary>
	void SetBingo(string result, GameObject item)
	{
		string itemTypeAndObjectNumber =  item.name;
		Debug.Log(itemTypeAndObjectNumber);
		
		char delimiter = '_';
		string[] words = itemTypeAndObjectNumber.Split (delimiter);

		if(words[2] == "Right")
		{
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if(words[2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}

		//set key start object - in this case bingo popup to clicked object
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		// If the animator is already in the bingo state, it is restarted from normalized time 0 so
		// a quick second find replays the popup from the start.
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = item.transform.position;

		//set bingo to X2 if its X2 units spawned in two seconds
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
