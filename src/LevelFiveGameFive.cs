/*
 * Runs one spot-the-difference round: two cameras show left and right copies of the same object
 * set, and the player must find the pairs whose picture is hidden on one side. Start gives both
 * cameras one random x, shifts the left one by an offset chosen from the screen shape, and gives
 * both arrays the same translated words index by index. It then schedules StartGame. StartGame
 * goes ahead only when level slot 7 is on game 5; it builds the shared name-to-word dictionary and
 * calls RemoveFromScreen to pick the targets. From then on, Update handles clicks, the win check
 * and the wrong-answer pause each frame until Win clears Variables.startGame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelFiveGameFive : MonoBehaviour {

	/// <summary>
	/// Shared level controller holding the score text, dictionary, item labels, bingo, combo and
	/// menu objects that most methods here read or update.
	/// </summary>
	public GameControllerLevelFive gameController;

	//List of objects Left
	public GameObject[] hiddenObjectsInThisGame_left;
	//List of objects Right
	public GameObject[] hiddenObjectsInThisGame_right;

	/// <summary>
	/// How many pairs get a hidden picture and must be found; Win compares the controller's found
	/// count against it, and it may not exceed the six slots of randomNumber.
	/// </summary>
	public int numberOfObjects = 6;
	/// <summary>
	/// Indices of the chosen target pairs, filled by RemoveFromScreen; the Contains checks against
	/// it keep the chosen indices distinct.
	/// </summary>
	int[] randomNumber=new int[6];

	/// <summary>
	/// Dictionary keys copied to a list so the first four can be read by position for the item
	/// labels.
	/// </summary>
	List<string> keys;

	/// <summary>
	/// clickedOn holds the first raycast result of a click; key and value hold the found object's
	/// name and word passed to ChangeObjectInList.
	/// </summary>
	string clickedOn, key, value;
	string test;
	/// <summary>
	/// Score passed to AddScore for each found pair.
	/// </summary>
	int pointsPerObject;

	/// <summary>
	/// Animator state read in SetBingo to decide whether the bingo animation must be restarted.
	/// </summary>
	AnimatorStateInfo stateInfo;

	/// <summary>
	/// checker is the template cloned for check marks; the two canvases parent those marks and the
	/// bingo object, one canvas per side.
	/// </summary>
	public GameObject checker, canvasLeft, canvasRight;

	public Camera cameraLeft, cameraRight;
	/// <summary>
	/// Shared x for both cameras, drawn once in Start from -2.5 to 2.5 world units.
	/// </summary>
	public float randomCameraPosition;

	// Use this for initialization
	void Start () 
	{
		clickedOn = "";
		key = "";
		value = "";

		pointsPerObject = 10000;
		// Shows the found count over the target count, e.g. 0 / 6 with the default
		// numberOfObjects.
		gameController.scoreText.text ="0"+" / "+numberOfObjects;

		randomCameraPosition = Random.Range (-2.5f, 2.5f);
		// Both cameras first get the same x, so both views move by the same random amount.
		cameraLeft.transform.position = new Vector3 (randomCameraPosition,
		                                             cameraLeft.transform.position.y,
		                                             cameraLeft.transform.position.z);

		cameraRight.transform.position = new Vector3 (randomCameraPosition,
		                                             cameraRight.transform.position.y,
		                                             cameraRight.transform.position.z);

		// The left camera then gets an extra leftward shift chosen by the main camera's
		// width-to-height ratio; for example 16:9 is about 1.78, passes the first test and
		// subtracts 0.075, while 4:3 is about 1.33 and subtracts 0.058.
		float xValue = cameraLeft.transform.position.x;

		if (Camera.main.aspect > 1.7f) 
		{
			Debug.Log ("16:9");
			xValue -= 0.075f;
		}
		else if (Camera.main.aspect > 1.6f) 
		{
			Debug.Log ("15:9");
			xValue -= 0.06f;
		}
		else if (Camera.main.aspect >= 1.6f) 
		{
			// Reached only when the ratio equals 1.6 exactly, since any larger value was taken by
			// the branch above.
			Debug.Log ("16:10");
			xValue -= 0.06f;
		}
		else if (Camera.main.aspect >= 1.5f) 
		{
			Debug.Log ("3:2");
			xValue -= 0.058f;
		}
		else if (Camera.main.aspect > 1.3f) 
		{
			Debug.Log ("4:3");
			xValue -= 0.058f;
		}
		else
		{
			// Ratios of 1.3 or below still get the 0.058 shift.
			Debug.Log ("unknown aspect");
			xValue -= 0.058f;
		}

		Vector3 tempPosision = new Vector3 (xValue,
		                                    cameraLeft.transform.position.y,
		                                    cameraLeft.transform.position.z);

		// Only the left camera takes the adjusted x; the right camera keeps the plain random x.
		cameraLeft.transform.position = tempPosision;



		//Left
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord=LanguageManager.dog;
		// Each index gets a fixed word, so index i must be the same object in both arrays, and
		// each array needs at least 45 entries.
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord=LanguageManager.barbell;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord=LanguageManager.handbag;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord=LanguageManager.globe;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord=LanguageManager.bottle;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord=LanguageManager.stool;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord=LanguageManager.africanDrum;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord=LanguageManager.pillow;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord=LanguageManager.panFlute;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord=LanguageManager.beer;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord=LanguageManager.waterJug;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord=LanguageManager.kettle;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord=LanguageManager.catStatue;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord=LanguageManager.horseSpringRider;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord=LanguageManager.football;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord=LanguageManager.womansShoe;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord=LanguageManager.candlestick;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord=LanguageManager.rubberDuck;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord=LanguageManager.fin;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord=LanguageManager.snailStatue;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord=LanguageManager.baseballGlove;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord=LanguageManager.dartBoard;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord=LanguageManager.flag;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord=LanguageManager.apple;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord=LanguageManager.orange;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord=LanguageManager.cheeseburger;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord=LanguageManager.amphora;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord=LanguageManager.woodenZebra;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord=LanguageManager.whiteVase;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord=LanguageManager.plushElephant;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord=LanguageManager.tableTennisRacket;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord=LanguageManager.roosterStatue;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord=LanguageManager.signalLight;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord=LanguageManager.rabbitStatue;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord=LanguageManager.bowlingPin;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord=LanguageManager.ewer;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord=LanguageManager.button;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord=LanguageManager.whiteTeddyBear;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord=LanguageManager.cd;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord=LanguageManager.bell;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord=LanguageManager.wings;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord=LanguageManager.woodenCheetah;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord=LanguageManager.birdStatue;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord=LanguageManager.grandfathersCap;
		hiddenObjectsInThisGame_left[44].GetComponent<HiddenObject>().translatedWord=LanguageManager.ant;

		//Right
		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord=LanguageManager.dog;
		// Same words at the same indices as the left side, which the dictionary built from the
		// left array and the name-based collider enabling rely on.
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord=LanguageManager.barbell;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord=LanguageManager.handbag;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord=LanguageManager.globe;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord=LanguageManager.bottle;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord=LanguageManager.stool;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord=LanguageManager.africanDrum;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord=LanguageManager.pillow;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord=LanguageManager.panFlute;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord=LanguageManager.beer;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord=LanguageManager.waterJug;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord=LanguageManager.kettle;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord=LanguageManager.catStatue;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord=LanguageManager.horseSpringRider;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord=LanguageManager.football;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord=LanguageManager.womansShoe;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord=LanguageManager.candlestick;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord=LanguageManager.rubberDuck;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord=LanguageManager.fin;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord=LanguageManager.snailStatue;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord=LanguageManager.baseballGlove;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord=LanguageManager.dartBoard;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord=LanguageManager.flag;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord=LanguageManager.apple;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord=LanguageManager.orange;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord=LanguageManager.cheeseburger;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord=LanguageManager.amphora;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord=LanguageManager.woodenZebra;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord=LanguageManager.whiteVase;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord=LanguageManager.plushElephant;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord=LanguageManager.tableTennisRacket;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord=LanguageManager.roosterStatue;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord=LanguageManager.signalLight;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord=LanguageManager.rabbitStatue;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord=LanguageManager.bowlingPin;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord=LanguageManager.ewer;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord=LanguageManager.button;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord=LanguageManager.whiteTeddyBear;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord=LanguageManager.cd;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord=LanguageManager.bell;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord=LanguageManager.wings;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord=LanguageManager.woodenCheetah;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord=LanguageManager.birdStatue;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord=LanguageManager.grandfathersCap;
		hiddenObjectsInThisGame_right[44].GetComponent<HiddenObject>().translatedWord=LanguageManager.ant;

		// The dictionary, labels and targets are set up only after the controller's start delay
		// has passed.
		Invoke ("StartGame", gameController.startGameTime);
	}

	void StartGame()
	{
		// Index 7 is the slot used by this level's game counter; the round sets up only when it
		// reads 5, and Win moves it past 5 when the round ends.
		if(GeneralSettings.gameNumberInLevel[7] == 5)
		{
			// Turns on the per-frame work in Update.
			Variables.startGame = true;

			//disable all to start
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				// All colliders start off, and RemoveFromScreen later enables only the chosen
				// pairs through the controller. The right array is read with the left array's
				// length, so it must be at least as long.
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}

			//Set up dictionary
			gameController.hiddenObjectsDictionary = new Dictionary<string, string> (hiddenObjectsInThisGame_left.Length);//set capacity
			// Keys are the left objects' hiddenObjectName values mapped to their translated words;
			// Dictionary.Add throws on a repeated name, so the names must be distinct.
			for (int i=0; i<hiddenObjectsInThisGame_left.Length; i++) 
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
		
			//Save key values to list 
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

			//pass keys to objects
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
			// Only four labels exist, so the first four keys fill them; with fewer than four
			// objects the keys list would be indexed out of range.
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];
			
			// Targets are chosen only after every collider was turned off, so the ones
			// RemoveFromScreen enables stay on.
			RemoveFromScreen ();
		}
	}

	// Update is called once per frame
	void Update () 
	{
		if(Variables.startGame)
		{
			// Input is handled before Win, so a find that completes the set is counted in the same
			// frame.
			FindHiddenObjects ();
			Win ();
			gameController.PauseGameOnFiveWrongAnswers ();
		}
	}

	public void RemoveFromScreen()
	{
		// Visible left and right edges in world space, both taken from the left camera at its near
		// plane; the bottom-corner viewport points supply the edge x values.
		Vector3 screenLeftWorldPoint = cameraLeft.ViewportToWorldPoint (new Vector3(0,0,cameraLeft.nearClipPlane));
		Vector3 screenRightWorldPoint = cameraLeft.ViewportToWorldPoint (new Vector3(1,0,cameraLeft.nearClipPlane));

		//Left

		for (int c=0; c<numberOfObjects; c++) 
		{
						// Draw a candidate index, redrawing while it is already used by an earlier
						// slot.
						int num = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
						

						while (randomNumber.Contains(num))
						{
								num = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
						}
						
						// Also redraw until the left object lies more than 0.2 world units inside
						// both visible edges. Each redraw repeats the duplicate check, so the
						// final index is both visible and unused. At least numberOfObjects objects
						// must pass this test, or the loop keeps drawing.
						while (!(hiddenObjectsInThisGame_left [num].transform.position.x > (screenLeftWorldPoint.x + 0.2f) && hiddenObjectsInThisGame_left [num].transform.position.x < (screenRightWorldPoint.x - 0.2f))) 
						{
								num = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
						
								while (randomNumber.Contains (num)) {
										num = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
								}
								Debug.Log (" is outside screen");
						}
						
						randomNumber [c] = num; 
				
			
				Debug.Log("i: "+c);
				
					// Picks which side loses the picture; the code treats 1 as left and any other
					// value as right.
					int num_1 = Randomness.RndRange(1,3);
			if(num_1 == 1)
			{
						///Left
						hiddenObjectsInThisGame_left[randomNumber[c]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else
			{
						///Right
						hiddenObjectsInThisGame_right[randomNumber[c]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}


		//Right

		for (int c=0; c<numberOfObjects; c++) 
		{
			Debug.Log ("Object to find is: "+hiddenObjectsInThisGame_right [randomNumber [c]].GetComponent<HiddenObject> ().translatedWord);
			// Colliders are enabled through the right object's hiddenObjectName. Both arrays get
			// the same name at each index, so the name stands for the same pair on either side.
			gameController.EnableCollider (hiddenObjectsInThisGame_right [randomNumber [c]].GetComponent<HiddenObject> ().hiddenObjectName);
		}
		
	}
		
	void Win()
	{
		//if all hidden objects are found
		if(GeneralSettings.gameNumberInLevel[7] == 5)
		{
			// Compares against the controller's running count, which FindHiddenObjects raises once
			// per find.
			if(gameController.numberOfHiddenObjects == numberOfObjects)
			{
				// Clearing the flag stops Update from calling Win again, so the rewards are added
				// only once.
				Variables.startGame = false;

				// The ending screen appears about 2.1 seconds later: one second in the coroutine
				// plus a 1.1 second Invoke.
				StartCoroutine( WiatBeforeEnding() );

				// Moving the counter past 5 also makes the game-5 guards in Win and
				// FindHiddenObjects fail from now on.
				GeneralSettings.gameNumberInLevel[7]++;
				
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				
				//Points
				GeneralSettings.points[7] += gameController.pointsSum;
				
	
				// Stores the new game number, coin total and level points under fixed keys, then
				// writes them to disk with Save.
				PlayerPrefs.SetInt ("levelFiveGameNumber", GeneralSettings.gameNumberInLevel [7]);
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				
				//Points
				PlayerPrefs.SetInt ("pointsInLevelFive", GeneralSettings.points [7]);

				PlayerPrefs.Save ();
			}
		}
	}



	IEnumerator WiatBeforeEnding() 
	{
		yield return new WaitForSeconds(1f);
		Invoke("CallFinishLevelHolder", 1.1f);
	}

	/// <summary>
	/// SendMessage calls the method by name on the script's GameObject, so renaming
	/// FinishHolderInHighScoreMenu breaks this call without a compile error.
	/// </summary>
	void CallFinishLevelHolder()
	{
		gameController.ResetCombo ();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu");
	}

	/// <summary>
	/// Handles at most one click per frame. A background hit counts as a wrong answer on that side,
	/// and UI or collider names are ignored. Any other name is looked up as a scene object and
	/// counted if its collider is still on.
	/// </summary>
	void FindHiddenObjects()
	{
		if(GeneralSettings.gameNumberInLevel[7] == 5)
		{
			if (Input.GetMouseButtonDown(0))
			{
				clickedOn = gameController.RaycastFunct2D (Input.mousePosition);

				// Raycasts a second time at the same point and goes on only when both results
				// match.
				string result = gameController.RaycastFunct2D(Input.mousePosition);
				Debug.Log ("result: "+result);
					if( clickedOn == result)
							{	
						//background
						if(result == "BackgroundLeft" || result == "BackgroundRight")
						{
							Debug.Log("background: ");
							if (result == "BackgroundLeft")
							{
								// true marks the left background, false the right.
								gameController.WrongAnswer (true);
							}
							else
							{
								gameController.WrongAnswer (false);
							}
						}
						else if(result == "Buttons" || result == "BuyCoins" || result == "ButtonPause" || result == "ButtonHint" || result == "" || result == "ColliderLeft" || result == "ColliderRight")
						{
							///not anything
							Debug.Log("other: ");
							// This return also skips ComboByTime for this frame.
							return;
						}
						else
						{
							///hidden objects
							Debug.Log("object: ");

							// Looked up by name, so each object's name must be unique and the
							// object active for Find to return it.
							GameObject item = GameObject.Find (result);

							//if item that is clicked is enabled (from Dictionary)
							if(item.collider2D.enabled )
							{
								// An enabled collider means the pair is a target not yet found;
								// SpawnCheckImage below turns off both sides' colliders so the
								// pair cannot be counted twice.
								SetBingo(result, item);

								gameController.numberOfHiddenObjects++;

								// Updates the counter text, e.g. 3 / 6 after the third find.
								gameController.scoreText.text = gameController.numberOfHiddenObjects+" / "+numberOfObjects;

								//Points
								gameController.AddScore (pointsPerObject);

								//Dictionary change
								key = GameObject.Find (result).GetComponent<HiddenObject>().hiddenObjectName;
								value = GameObject.Find (result).GetComponent<HiddenObject>().translatedWord;
								
								gameController.ChangeObjectInList (key, value);
								
								gameController.FillCombo ();
								gameController.ResetWrongAnswers ();
								gameController.DisableHint ();

								//spawn checker on other item
								SpawnCheckImage(item);
							}
						}
						
					}
			}
		

			// Runs on every frame of an active round, click or not, except on frames that returned
			// early above.
			gameController.ComboByTime ();
		}
	}



	////------------------------------------------------------

	

	public void SpawnCheckImage(GameObject item)
	{
		// Marks a found pair on both sides. Object names must split on '_' into at least three
		// parts, with the side in the third part. For Object_12_Right or Object_12_Left,
		// currentObject becomes Object_12_Right and nextObject becomes Object_12_Left, so current
		// is always the right copy and next the left.
		GameObject check;
		string objectName = item.name;

		string currentObject;
		string nextObject;
		char delimiter = '_';
		string[] splittedText = objectName.Split(delimiter);

		if (splittedText [2] == "Right")///object received is from right
		{
				currentObject = item.name;//item received from right side
				nextObject = "Object_" + splittedText [1] + "_Left";//Spawn item on left

		}
		else //Left
		{
				currentObject = "Object_" + splittedText [1] + "_Right";////Spawn item from left
				nextObject = item.name;///item object is found on left side, spawn on right
		}

		
		GameObject nextGameObject = GameObject.Find (nextObject);
		GameObject currentGameObject = GameObject.Find (currentObject);



		//Spawn object on one side
		check = Instantiate (checker) as GameObject;
		// The first mark goes on the right canvas at the right copy's position, converted from
		// world space into that canvas's local space; sibling index 0 draws it behind the canvas's
		// other children.
		check.transform.SetParent(canvasRight.transform, false);
		check.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		check.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(currentGameObject.transform.position);
		check.SetActive (true);
		check.transform.SetSiblingIndex (0);

		// Both colliders are switched off across the two steps, so neither copy can be clicked
		// again.
		nextGameObject.collider2D.enabled = false;

		//Spawn object on other
		check = Instantiate	(checker) as GameObject;
		check.transform.SetParent(canvasLeft.transform,false);
		check.transform.localScale = new Vector3 (0.8f,0.8f,0.8f);



		// The second mark goes on the left canvas at the left copy's position.
		check.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(nextGameObject.transform.position);


		check.SetActive (true);
		check.transform.SetSiblingIndex (0);

		currentGameObject.collider2D.enabled = false;
	}

	/// <summary>
	/// Moves the shared bingo object to the clicked side's canvas, restarts its animation and
	/// labels it with the current combo multiplier.
	/// </summary>
	void SetBingo(string result, GameObject item)
	{
		string objectName = item.name;
		Debug.Log (objectName);
				char delimiter = '_';
				string[] splittedText = objectName.Split(delimiter);

						// A third name part other than Right or Left leaves the parent unchanged.
						if (splittedText [2] == "Right") {
								gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
						 
						} else if (splittedText [2] == "Left") //Left
						{
								gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
						}


		//bingo
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);
		
		// If the animator is already in the bingo state, playing it again at normalized time 0
		// restarts it rather than leaving it mid-animation.
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);
		


		// Set after reparenting, so the bingo sits on the clicked copy.
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		// The first true flag in the order 2x to 6x wins; with none set, the label reads X1.
		if (gameController.combos.combo2x) 
			gameController.bingos.bingoMultiplierText.text = "X2";
		else if (gameController.combos.combo3x) 
			gameController.bingos.bingoMultiplierText.text = "X3";
		else if (gameController.combos.combo4x) 
			gameController.bingos.bingoMultiplierText.text = "X4";
		else if (gameController.combos.combo5x) 
			gameController.bingos.bingoMultiplierText.text = "X5";
		else if (gameController.combos.combo6x) 
			gameController.bingos.bingoMultiplierText.text = "X6";
		else 
			gameController.bingos.bingoMultiplierText.text = "X1";
	}
}
