/*
 * Runs a timed round over two matching scenes, each seen by its own camera (left and right). Start
 * gives both cameras one random x, moves the left camera a little more by aspect ratio and labels
 * the first 44 object pairs with localized words. It then schedules StartTimeAttackMode after the
 * controller's start delay. That method builds the shuffled name-to-word dictionary, fills four
 * item texts and calls RemoveFromScreen, which hides one side's picture in randomly chosen
 * on-screen pairs. Once Variables.startGame is set, Update handles clicks, scoring and check marks
 * each frame, and WinTimeAttack ends the round when the time reaches zero or every chosen pair is
 * found.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LevelSevenTimeAttack : MonoBehaviour 
{
	/// <summary>
	/// The controller supplies UI texts, the shared hidden-object dictionary, scoring, combo, hint
	/// and raycast helpers, and the found counter that WinTimeAttack compares with numberOfObjects.
	/// </summary>
	public GameControllerLevelSeven gameControllerTA;
	/// <summary>
	/// Left and right arrays are paired by index, so one index must hold the same object in both
	/// scenes. Labels, collider toggling and hiding all use one index for both arrays. The right
	/// array must be at least as long as the left one, because loops over the left length index it
	/// too.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// The shuffled dictionary keys in order; only the first four feed the item wheel.
	/// </summary>
	List<string> keys;
	/// <summary>
	/// Holds the last raycast result from a click, which is compared with a second raycast before
	/// acting.
	/// </summary>
	string clickedOn; 
	string key;
    string value;
	string test;
	/// <summary>
	/// Score passed to AddScore for each found object; Start sets it to 10000.
	/// </summary>
	int pointsPerObject;
	AnimatorStateInfo stateInfo;
	/// <summary>
	/// Template cloned for every check mark; SpawnCheckImage activates each clone itself.
	/// </summary>
	public GameObject checker;
	public GameObject canvasLeft;
	public GameObject canvasRight;
	public Camera cameraLeft;
	public Camera cameraRight;
	/// <summary>
	/// Random x shared by both cameras, drawn in Start between -2.5 and 2.5, so each round frames
	/// the scene differently.
	/// </summary>
	public float randomCameraPosition;
	/// <summary>
	/// How many pairs get a hidden picture and must be found. It is also the denominator of the
	/// score text and the count that wins the round.
	/// </summary>
	public int numberOfObjects = 7;
	/// <summary>
	/// Indices picked by RemoveFromScreen; Contains on this array rejects repeats. numberOfObjects
	/// must not exceed its length of 7, or the store goes out of range.
	/// </summary>
	int[] randomNumber = new int[7];

	void Start()
	{
        // Starts these as empty strings so the first comparisons never see null.
        clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		// With the default count this shows "0 / 7".
		gameControllerTA.scoreText.text = "0 / " + numberOfObjects;

		// random camera position
		randomCameraPosition = Random.Range(-2.5f, 2.5f);
		// Both cameras get the same x so the two views start aligned; y and z are kept.
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		// match camera positin for each aspect ratio so that there is same view in both
		float newPos = cameraLeft.transform.position.x;
		// Thresholds are tested from widest down and the first match wins. Aspect 1.78 takes
		// -0.075, 1.65 or exactly 1.6 takes -0.06, 1.5 takes -0.058, and 1.3 or below falls to the
		// last branch, also -0.058.
		if (Camera.main.aspect > 1.7f) // 16:9
		{ Debug.Log("16:9"); newPos = newPos - 0.075f; } 
		else if (Camera.main.aspect > 1.6f) // 15:9
		{ Debug.Log("15:9"); newPos = newPos - 0.06f; } 
		else if (Camera.main.aspect >= 1.6f) // 16:10
		{ Debug.Log("16:10"); newPos = newPos - 0.06f; } 
		else if (Camera.main.aspect >= 1.5f) // 3:2
		{ Debug.Log("3:2"); newPos = newPos - 0.058f; } 
		else if (Camera.main.aspect > 1.3f) // 4:3
		{ Debug.Log("4:3"); newPos = newPos - 0.058f; } 
		else // unknown aspect
		{ Debug.Log("unknown aspect"); newPos = newPos - 0.058f; }

		Vector3 newPosition = new Vector3(newPos, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		// Only the left camera gets this offset; the right one stays at randomCameraPosition.
		cameraLeft.transform.position = newPosition;

		// translate object on the right without wings
		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
		// Each index gets the same LanguageManager word in both arrays, so both arrays need at
		// least 44 entries. The left words later become the dictionary values shown in the item
		// wheel.
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenFrame;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.fountain;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.bonsai;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.coatHanger;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.parkingMeter;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.dumbbells;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.microscope;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperBag;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.solarPanel;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedGiraffe;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.catStatue;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.signalLight;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.swan;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.boot;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisRacket;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.noParkingSign;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldCamera;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.umbrella;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.basket;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueBird;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinkFlower;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.hockeyStick;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.hipFlask;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.creditCard;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.katana;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.handbag;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.cymbals;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumaStatue;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.grandfathersCap;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.metalCanister;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.marbleCup;

		// The left side is set identically, so either copy of a pair yields the same
		// translatedWord when clicked.
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenFrame;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.fountain;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.bonsai;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.coatHanger;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.parkingMeter;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.dumbbells;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.microscope;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperBag;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.solarPanel;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedGiraffe;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.catStatue;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.signalLight;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.swan;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.boot;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisRacket;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.noParkingSign;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldCamera;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.umbrella;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.basket;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueBird;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinkFlower;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.hockeyStick;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.hipFlask;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.creditCard;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.katana;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.handbag;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.cymbals;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumaStatue;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.grandfathersCap;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.metalCanister;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.marbleCup;

		// generate random objects, place them in dictionary and than in list
		// and display random four of them
		Invoke("StartTimeAttackMode", gameControllerTA.startGameTime);
	}

	/// <summary>
	/// Runs once, by Invoke from Start. It does nothing unless world2GameNumberInLevel[3] is 1, and
	/// then this method never sets startGame.
	/// </summary>
	void StartTimeAttackMode()
	{
		if(GeneralSettings.world2GameNumberInLevel[3] == 1)
		{
			// Setting this flag lets Update start handling clicks and checking for the end.
			Variables.startGame = true;

			// disable all colliders so they are not on other scenes, enable them later
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				// Every collider is switched off first, so only the pairs that RemoveFromScreen
				// later enables can be clicked as finds.
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}
			// Capacity matches the object count. Keys are the left objects' hiddenObjectName and
			// values their translated words.
			gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			
			// dictionary to hold all the hidden objects
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				// Add throws if two left objects share a hiddenObjectName, so names must be
				// unique.
				gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName,
				                                             hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }
			
			// dictionary shows 4 out of the total number of hidden items (best to make dictionary out of all, so you dont mix up items)
			gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);
			
			// dictionary to list so we can use integer to index keys and values
			keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);
			
			// add 4 items to item wheel
			gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
			// keys[0] to keys[3] fill the four item texts, so the dictionary needs at least four
			// entries. This choice follows the shuffled order and does not consult randomNumber.
			gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
			gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
			gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];

			// remove objects from screen and check which are removed
			RemoveFromScreen();
		}
	}

	/// <summary>
	/// Clicks are processed before the win check, so a find counts toward ending the round on the
	/// same frame.
	/// </summary>
	void Update()
	{
		if(Variables.startGame)
		{
			FindHiddenObjects();
			WinTimeAttack();
			gameControllerTA.PauseGameOnFiveWrongAnswers();
		}
	}

	/// <summary>
	/// Takes the left camera's viewport edges at the near plane as a world x range. It picks
	/// distinct indices whose left object lies more than 0.2 units inside both edges. For example,
	/// with edges at x = -5 and x = 5, only objects with x between -4.8 and 4.8 qualify.
	/// </summary>
	public void RemoveFromScreen()
	{
		Vector3 bottomLeftPos = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
		Vector3 bottomRightPos = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

		for(int i = 0; i < numberOfObjects; i++)
		{
			// Draws again until the index is not already in randomNumber.
			int index = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

			while(randomNumber.Contains(index))
			{
				index = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}

			// An off-screen pick is redrawn; the inner loop keeps the redraw unique and the outer
			// loop re-tests its position. Nothing leaves this loop until a unique on-screen index
			// turns up.
			while(!(hiddenObjectsInThisGame_left[index].transform.position.x > bottomLeftPos.x + 0.2f)
			      || !(hiddenObjectsInThisGame_left[index].transform.position.x < bottomRightPos.x - 0.2f))
			{
				index = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

				while(randomNumber.Contains(index))
				{
					index = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}

				Debug.Log(" is outside screen");
			}
			
			// Stored only after both checks pass, so later draws reject it.
			randomNumber[i] = index;

			Debug.Log("i: " + i);

            // A value of 1 hides the picture on the left copy and any other value hides the right
            // one, so the missing picture may be on either side.
            int temp = Randomness.RndRange(1, 3);

            if (temp == 1)
            {
                // Only the child AnimationHolder/Picture is deactivated; the object and its
                // collider remain.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
		}
		
		// A second pass runs after all picks are made. For each chosen pair it asks the controller
		// to enable colliders by the right object's hiddenObjectName.
		for(int i = 0; i < numberOfObjects; i++)
		{
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			gameControllerTA.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}

	}

	/// <summary>
	/// Update calls this each frame. Both branches clear startGame first, so Update stops calling
	/// it and the rewards are granted once. The time check comes before the found count, but both
	/// branches do the same work.
	/// </summary>
	void WinTimeAttack()
	{
		if(GeneralSettings.world2GameNumberInLevel[3] == 1)
		{
			if(gameControllerTA.TimeInt == 0)
			{
				print("time int < 0: ");
				Variables.startGame = false;
				StartCoroutine(WiatBeforeEnding());
				
				// Coins and points are added and saved at once, before the delayed high-score menu
				// appears.
				GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel; 
				
				// Level points accumulate across rounds: this round's pointsSum is added to
				// world2Points[3], then saved under "pointsInLevelSevenTA".
				GeneralSettings.world2Points[3] = GeneralSettings.world2Points[3] + gameControllerTA.pointsSum;
				
				PlayerPrefs.SetInt("coins", GeneralSettings.coins); 
				PlayerPrefs.SetInt("pointsInLevelSevenTA", GeneralSettings.world2Points[3]);
				PlayerPrefs.Save();
			}
			
			else if(gameControllerTA.numberOfHiddenObjects == numberOfObjects)
			{
				Variables.startGame = false;
				
				StartCoroutine(WiatBeforeEnding());
				
				GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel; 
				
				GeneralSettings.world2Points[3] = GeneralSettings.world2Points[3] + gameControllerTA.pointsSum;
				
				PlayerPrefs.SetInt("coins", GeneralSettings.coins); 
				PlayerPrefs.SetInt("pointsInLevelSevenTA", GeneralSettings.world2Points[3]);
				PlayerPrefs.Save();
			}
		}
	}

	/// <summary>
	/// Waits 1 second, then Invoke adds 1.1 more, so the high-score menu appears about 2.1 seconds
	/// after the round ends.
	/// </summary>
	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds(1f);
		Invoke("CallFinishLevelHolder", 1.1f);
	}

	/// <summary>
	/// Resets the combo before the menu shows, then has the high-score script run
	/// FinishHolderInHighScoreMenu through SendMessage.
	/// </summary>
	void CallFinishLevelHolder()
	{
		gameControllerTA.ResetCombo();
		
		gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);  
		
		gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}

	/// <summary>
	/// Each frame, a left mouse press names the collider under the cursor. The name is then sorted
	/// into a background miss, a UI element or a hidden object.
	/// </summary>
	void FindHiddenObjects()
	{
		if(GeneralSettings.world2GameNumberInLevel[3] == 1)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// Both raycasts use the same position in the same frame; handling goes on only
				// when they return equal names.
				clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);
				string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);
				
				Debug.Log("result: " + result);
				
				if(clickedOn.Equals(result)) // if you get the same object on press to the one on release
				{
					// A background click counts as a wrong answer; the bool tells the controller
					// which side was hit, true for left.
					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight")) // background
					{
						Debug.Log("background: ");
						
						if(result.Equals("BackgroundLeft"))
						{
							gameControllerTA.WrongAnswer(true);
						}
						else
						{
							gameControllerTA.WrongAnswer(false);
						}
					}
					
					else if(result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint")
					        || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight")) // other buttons
					{
						Debug.Log("other: ");
						// This return also skips ComboByTime for this frame, unlike the other
						// paths. An empty name, meaning nothing was hit, lands here too.
						return;
					}
					
					else // it is a hidden object
					{
						Debug.Log("object: ");
						
						// GameObject.Find goes by name, so each object name must be unique in the
						// scene; the result is the clicked side's copy.
						GameObject item = GameObject.Find(result);
						
						// Colliders switched off in StartTimeAttackMode and SpawnCheckImage keep
						// repeat clicks out of this block.
						if(item.collider2D.enabled) // if we didnt already found this item
						{
							SetBingo(result, item);
                
						    // WinTimeAttack compares this counter with numberOfObjects. For
						    // example, the seventh find shows "7 / 7" and ends the round on the
						    // same frame.
						    gameControllerTA.numberOfHiddenObjects += 1;
						    gameControllerTA.scoreText.text = gameControllerTA.numberOfHiddenObjects + " / " + numberOfObjects;
                
						    gameControllerTA.AddScore(pointsPerObject);
						    key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
						    value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

						    // Passes the found pair's name and word to the controller so it can
						    // update the item list.
						    gameControllerTA.ChangeObjectInList(key, value);
						
						    gameControllerTA.FillCombo();
						    gameControllerTA.ResetWrongAnswers();
						    gameControllerTA.DisableHint();

							// Called last, so the collider is still enabled for the check above;
							// SpawnCheckImage then turns off both sides.
							SpawnCheckImage(item);
						}
					}
				}
			}
			// Runs every frame of this mode, click or not, except frames that returned on a UI
			// click.
			gameControllerTA.ComboByTime();
		}
	}

	/// <summary>
	/// Names follow "prefix_id_Side", and one side's name yields its partner's: "Object_12_Right"
	/// gives "Object_12_Left". The split needs at least three parts. A check mark is placed on each
	/// canvas over its copy, and both colliders are turned off.
	/// </summary>
	public void SpawnCheckImage(GameObject item)
	{
		GameObject checkerClone;

		string original = item.name;
		string rightName;
		string leftName;
		
		char splitter = '_';
		string[] split = original.Split(splitter);
		
		if(split[2] == "Right")
		{
			rightName = item.name;
			// The partner name always uses the "Object_" prefix, whatever the clicked name's first
			// part is.
			leftName = "Object_" + split[1] + "_Left";
		}
		else
		{
			rightName = "Object_" + split[1] + "_Right";
			leftName = item.name;
		}
		
		GameObject itemLeft = GameObject.Find(leftName);
		GameObject itemRight = GameObject.Find(rightName);

		checkerClone = Instantiate (checker) as GameObject;
		checkerClone.transform.SetParent (canvasRight.transform, false);
		checkerClone.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		// InverseTransformPoint converts the world position into the canvas's local space, so the
		// mark sits over the object.
		checkerClone.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (itemRight.transform.position);
		checkerClone.SetActive (true);
		// Index 0 makes the mark the first child of the canvas, drawn beneath later siblings.
		checkerClone.transform.SetSiblingIndex (0);

		// if you found the object disable the collider so the same object cannot be searched for as well
		itemLeft.collider2D.enabled = false;

		checkerClone = Instantiate (checker) as GameObject;
		checkerClone.transform.SetParent (canvasLeft.transform, false);
		checkerClone.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		checkerClone.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (itemLeft.transform.position);
		checkerClone.SetActive (true);
		checkerClone.transform.SetSiblingIndex (0);

		// if you found the object disable the collider so the same object cannot be searched for as well
		itemRight.collider2D.enabled = false;
	}
	
	/// <summary>
	/// Moves the shared bingo animation to the clicked side's canvas and onto the item, replays it
	/// and sets its multiplier label.
	/// </summary>
	void SetBingo(string result, GameObject item)
	{
		string itemName = item.name;
		Debug.Log(itemName);
		char splitter = '_';
		string[] split = itemName.Split(splitter);
		
		// A name whose third part is neither "Right" nor "Left" leaves the bingo under its current
		// parent.
		if(split[2] == "Right")
		{
			gameControllerTA.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if(split[2] == "Left")
		{
			gameControllerTA.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}
		
		stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		// If the bingo state is already playing, Play at normalized time 0 rewinds it, so a quick
		// second find replays from the start.
		if(stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash)
		{
			gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);
		}
		gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);
		
		gameControllerTA.bingos.bingo.transform.position = item.transform.position;
		
		// Flags are checked from 2x up to 6x and the first one set wins; with none set the label
		// is "X1".
		if(gameControllerTA.combos.combo2x == true)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X2";
		}
		else if(gameControllerTA.combos.combo3x == true)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X3";
		}
		else if(gameControllerTA.combos.combo4x == true)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X4";
		}
		else if(gameControllerTA.combos.combo5x == true)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X5";
		}
		else if(gameControllerTA.combos.combo6x == true)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X6";
		}
		else
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X1";
		}
	}
}
