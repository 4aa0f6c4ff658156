/*
 * Runs one round of a spot-the-difference game in level three, game two, over two matching sets of
 * objects seen by a left and a right camera. Start places both cameras, gives every object its
 * localized word, then after a delay StartGame builds the controller's name-to-word dictionary and
 * RemoveFromScreen picks the targets, hides one side's picture of each and enables only their
 * colliders. Update then polls clicks through FindHiddenObjects, which scores a hit and marks both
 * copies, and calls Win, which saves progress once the found count reaches numberOfObjects. State
 * is shared through gameController and the static Variables and GeneralSettings fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelThreeGameTwo : MonoBehaviour
{
	/// <summary>
	/// Shared level controller; this script reads its texts, dictionary, combo and bingo objects
	/// and calls its scoring methods, so it must be assigned in the scene.
	/// </summary>
	public GameControllerLevelThree gameController;

	/// <summary>
	/// The same index on each side is one object pair. Start writes indices 0 to 43, so both arrays
	/// need at least 44 entries, and StartGame also indexes the right array by the left array's
	/// length.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// Dictionary keys captured in StartGame and used only to fill the four item labels.
	/// </summary>
	List<string> keys;

	/// <summary>
	/// Name from the raycast for the current click, compared against a second raycast result.
	/// </summary>
	private string clickedOn = string.Empty;
	/// <summary>
	/// Name and word of the last found object, passed on to ChangeObjectInList.
	/// </summary>
	private string key = string.Empty;
	private string value = string.Empty;
	private string test;
	/// <summary>
	/// Score per found object given to AddScore; set to 10000 in Start.
	/// </summary>
	private int pointsPerObject;

	/// <summary>
	/// Differences per round: the target Win checks and the denominator of the score text.
	/// </summary>
	public int numberOfObjects = 5;
	/// <summary>
	/// Indices of the chosen objects and the set that new draws are checked against for repeats; it
	/// has five slots, so numberOfObjects must stay at most 5.
	/// </summary>
	private int[] randomNumber = new int[5];
	

	/// <summary>
	/// Template cloned twice per find, once onto each canvas.
	/// </summary>
	public GameObject checker;
	public GameObject canvasLeft;
	public GameObject canvasRight;
	public Camera cameraLeft;
	public Camera cameraRight;

	/// <summary>
	/// World x shared by both cameras, drawn anew each Start so each play shows a different slice
	/// of the scene.
	/// </summary>
	public float randomCameraPosition;
	

	/// <summary>
	/// Bingo animator state, read in SetBingo to tell whether the bingo animation is already
	/// playing.
	/// </summary>
	AnimatorStateInfo stateInfo;

	void Start()
	{
		pointsPerObject = 10000;
		// Score text starts as found over total, for example "0 / 5" with the default count.
		gameController.scoreText.text = "0 / " + numberOfObjects;

		// Float Random.Range includes both ends, so the x lies from -2.5 to 2.5.
		randomCameraPosition = Random.Range(-2.5f, 2.5f);
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		// Only the left camera gets the aspect nudge below. Example: at 1920x1080 the aspect is
		// about 1.78, the first branch applies, and with randomCameraPosition 1.0 the left camera
		// ends at 0.925 while the right stays at 1.0.
		float x = cameraLeft.transform.position.x;

		
		if (Camera.main.aspect > 1.7f)
		{
			//It's 16:9!
			Debug.Log("16:9");
			x -= 0.075f;
		}
		else if (Camera.main.aspect > 1.6f)
		{
			Debug.Log("15:9");
			x -= 0.06f;
		}
		else if (Camera.main.aspect >= 1.6f)
		{
			Debug.Log("16:10");
			x -= 0.06f;
		}
		else if (Camera.main.aspect >= 1.5f)
		{
			Debug.Log("3:2");
			x -= 0.058f;
		}
		else if (Camera.main.aspect > 1.3f)//>4:3
		{
			Debug.Log("4:3");
			x -= 0.058f;
		}
		else
		{
			Debug.Log("unknown aspect");
			x -= 0.058f;
		}
		Vector3 temp = new Vector3(x, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = temp;


		// Both arrays get the same word at each index, so the two copies of a pair share one
		// translatedWord; this order must match the order of objects in the inspector arrays.
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.windowBlind;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.washingMachine;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.beerKeg;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.amplifier;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.surfboard;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.hydrant;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tireSwing;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.speedLimitSign;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.satelliteDish;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.number3;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueFlower;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.spotlight;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.redCar;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.stopSign;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.carnevalMask;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.frogPin;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.megaphone;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.bearPin;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdPin;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushBunny;


		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.windowBlind;
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.washingMachine;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.beerKeg;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.amplifier;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.surfboard;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.hydrant;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tireSwing;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.speedLimitSign;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.satelliteDish;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.number3;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueFlower;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.spotlight;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.redCar;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.stopSign;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.carnevalMask;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.frogPin;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.megaphone;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.bearPin;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdPin;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushBunny;

		// StartGame is invoked by name after startGameTime seconds, once all setup above is done.
		Invoke("StartGame", gameController.startGameTime);
	}


	void StartGame()
	{
		Debug.Log("game number in lvl: " + GeneralSettings.gameNumberInLevel[3]);
		// Runs only when level three's game counter is 2; otherwise this script never sets
		// Variables.startGame and its Update does nothing.
		if (GeneralSettings.gameNumberInLevel[3] == 2)
		{
			// Setting the static flag is what lets Update start polling clicks.
			Variables.startGame = true;
			
			// Every collider starts disabled; RemoveFromScreen enables only the chosen ones, and
			// FindHiddenObjects treats an enabled collider as the mark of a valid target.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}

			// Keyed by hiddenObjectName from the left side only; Add throws if two objects share a
			// name.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

			// The four item labels take the first four keys in the dictionary's enumeration order.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
			
			RemoveFromScreen();
		}
	}

	void Update()
	{
		// Win runs after FindHiddenObjects in the same frame, so the click that finds the last
		// object ends the round at once.
		if(Variables.startGame)
		{
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}


	public void RemoveFromScreen()
	{
		// Bottom-left and bottom-right viewport corners of the left camera in world space; only
		// their x values are used, as the visible horizontal range.
		Vector3 screenLeftWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
		Vector3 screenRightWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

		
		for (int i = 0; i < numberOfObjects; i++)
		{
			int rndNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

			// Redraw until the index is not already chosen, so no pair is picked twice.
			while (randomNumber.Contains(rndNumber))
			{
				rndNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}

			// A candidate must sit more than 0.2 world units inside both edges; otherwise it is
			// redrawn, again skipping used indices. These loops end only when enough distinct
			// in-view objects exist.
			while (!(hiddenObjectsInThisGame_left[rndNumber].transform.position.x > screenLeftWorldPoint.x + 0.2f && hiddenObjectsInThisGame_left[rndNumber].transform.position.x < screenRightWorldPoint.x - 0.2f))
			{
				rndNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

				while (randomNumber.Contains(rndNumber))
				{
					rndNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}

			randomNumber[i] = rndNumber;

			Debug.Log("i: " + i);
			
			// Hides one copy of the pair by deactivating its "AnimationHolder/Picture" child: a
			// draw of 1 hides the left copy, any other value the right copy. The colliders of both
			// copies stay, so the pair can be found from either side.
			if (Randomness.RndRange(1, 3) == 1)
			{
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else
			{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			
		}

		// Second pass, after every index is chosen.
		for (int i = 0; i < numberOfObjects; i++)
		{
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			// Colliders are enabled only for the chosen objects, looked up by hiddenObjectName, so
			// taps on any other object fall through as disabled and score nothing.
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}

	void Win()
	{
		// Fires when the found count set in FindHiddenObjects reaches the round's target.
		if (GeneralSettings.gameNumberInLevel[3] == 2 && gameController.numberOfHiddenObjects == numberOfObjects)
		{
			// Clearing the flag first stops Update from running Win again, so rewards are given
			// once; the counter increment also makes every check against 2 fail from here on.
			Variables.startGame = false;
			StartCoroutine(WiatBeforeEnding());
			GeneralSettings.gameNumberInLevel[3]++;

			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[3] += gameController.pointsSum;
			// Persists the new game number, coins and level points and flushes them to storage at
			// once.
			PlayerPrefs.SetInt("levelThreeGameNumber", GeneralSettings.gameNumberInLevel[3]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelThree", GeneralSettings.points[3]);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Waits 1 s, then schedules CallFinishLevelHolder 1.1 s later, so the menu shows about 2.1 s
	/// of game time after the win.
	/// </summary>
	IEnumerator WiatBeforeEnding()
	{
		 yield return new WaitForSeconds(1.0f);
		 Invoke("CallFinishLevelHolder", 1.1f);
	}

	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		// Calls FinishHolderInHighScoreMenu by name on the high score script's GameObject.
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}

	void FindHiddenObjects()
	{
		if (GeneralSettings.gameNumberInLevel[3] == 2)
		{
			if (Input.GetMouseButtonDown(0))
			{
				// Both raycasts use the same mouse position in the same frame.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

				string result = gameController.RaycastFunct2D(Input.mousePosition);
				Debug.Log("result: " + result);
				if (clickedOn.Equals(result))
				{
					// A tap on either background is a wrong answer; the bool tells the controller
					// which side was tapped.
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
					else if (result.Equals("Buttons") ||
					         result.Equals("BuyCoins") ||
					         result.Equals("ButtonPause") ||
					         result.Equals("ButtonHint") ||
					         result.Equals(string.Empty) ||
					         result.Equals("ColliderLeft") ||
					         result.Equals("ColliderRight"))
					{
						// UI buttons, empty hits and the side colliders are ignored; the return
						// also skips ComboByTime for this frame.
						Debug.Log("other: ");
						return;
					}
					else
					{
						Debug.Log("object: ");
						// Looks the object up by the raycast's name, so that name must belong to
						// an active GameObject or item is null.
						var item = GameObject.Find(result);
						// Only chosen objects have an enabled collider, so anything else is
						// ignored without penalty.
						if (item.collider2D.enabled)
						{
							SetBingo(result, item);

							gameController.numberOfHiddenObjects++;
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							
							gameController.AddScore(pointsPerObject);

							// The same lookup, repeated to read the found object's name and word
							// for the item list.
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
							
							gameController.ChangeObjectInList(key, value);
							
							gameController.FillCombo();
							gameController.ResetWrongAnswers();
							gameController.DisableHint();
							// SpawnCheckImage disables the colliders of both copies, so the pair
							// can't be scored again.
							SpawnCheckImage(item);
						}
					}
				}
			}
			// Runs every polled frame, click or not.
			gameController.ComboByTime();
		}
	}

	public void SpawnCheckImage(GameObject item)
	{
		GameObject check;

		string name = item.name;
		string nameLeft, nameRight;
		char[] splitter = {'_'};
		// Names must follow "Object_<id>_<Side>". Example: "Object_12_Right" gives nameLeft
		// "Object_12_Left"; any third part other than "Right" is treated as the left copy.
		string[] splitted = name.Split(splitter);
		
		if (splitted[2] == "Right")
		{
			nameRight = item.name;
			nameLeft = "Object_" + splitted[1] + "_Left";
		}
		else
		{
			nameRight = "Object_" + splitted[1] + "_Right";
			nameLeft = item.name;
		}

		// Both copies must be active and found by name, or the positioning below fails.
		GameObject itemLeft = GameObject.Find(nameLeft);
		GameObject itemRight = GameObject.Find(nameRight);

		check = Instantiate(checker) as GameObject;
		check.transform.SetParent(canvasRight.transform, false);
		check.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		// InverseTransformPoint turns the item's world position into the canvas's local space,
		// used as the check's anchored position.
		check.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);
		check.SetActive(true);
		// Sibling index 0 renders the check behind the canvas's other children.
		check.transform.SetSiblingIndex(0);
		itemLeft.collider2D.enabled = false;

		check = Instantiate(checker) as GameObject;
		check.transform.SetParent(canvasLeft.transform, false);
		check.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		check.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);
		check.SetActive(true);
		check.transform.SetSiblingIndex(0);
		// With both colliders off, neither copy reacts to later taps.
		itemRight.collider2D.enabled = false;
	}

	void SetBingo(string result, GameObject item)
	{
		string name = item.name;
		Debug.Log(name);
		char[] splitter = { '_' };
		string[] splitted = name.Split(splitter);
		// The shared bingo object moves to the canvas of the tapped side; a suffix other than
		// exactly "Right" or "Left" leaves its parent unchanged.
		if (splitted[2] == "Right")
		{
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if (splitted[2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}

		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

		// If the bingo state is already playing, Play with layer -1 and time 0 rewinds it so a
		// quick second find restarts the animation.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}

		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = item.transform.position;
		// Flags are checked from 2x upward and the first set one wins; with none set the text
		// shows "X1".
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
