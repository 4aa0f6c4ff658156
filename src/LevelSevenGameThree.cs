/*
 * Runs one round of a two-view spot-the-difference game in which the left and right cameras show
 * index-paired copies of the same objects. Start lines both cameras up on a shared random X,
 * shifts the left one by an amount chosen from the screen aspect, gives each pair the same
 * localized word, then schedules StartGame after the controller's start delay. StartGame runs only
 * when the saved game number for this level is 3; it builds the controller's name-to-word
 * dictionary and calls RemoveFromScreen, which hides one side's picture for several random pairs
 * and enables their colliders through the controller. While Variables.startGame is true, Update
 * handles clicks and checks Win, which saves progress and opens the high-score menu after a delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelSevenGameThree : MonoBehaviour
{
	/// <summary>
	/// Shared controller whose dictionary, score text, counters, combo flags, bingo animation and
	/// menus this script reads and writes.
	/// </summary>
	public GameControllerLevelSeven gameController;
	/// <summary>
	/// The left and right arrays are paired by index: element i on each side gets the same word in
	/// Start. Start writes indices 0 to 43, so each array needs at least 44 entries, and StartGame
	/// indexes the right array with the left array's length.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// Snapshot of the dictionary keys, taken once in StartGame; only the first four are used, for
	/// the item labels.
	/// </summary>
	List<string> keys;
	/// <summary>
	/// Count of differences to find per round; randomNumber has five slots, so values above 5 would
	/// index past its end.
	/// </summary>
	public int numberOfObjects = 5;
	/// <summary>
	/// Array indices of the pairs chosen in RemoveFromScreen, filled in order and read again to
	/// enable colliders.
	/// </summary>
	int[] randomNumber = new int[5];
	string clickedOn;
	string key;
	string value;
	string test;
	/// <summary>
	/// Score passed to AddScore for every found pair; set in Start.
	/// </summary>
	int pointsPerObject;

	/// <summary>
	/// Kept between calls so SetBingo can compare the bingo animator's current state hash.
	/// </summary>
	AnimatorStateInfo stateInfo;

	/// <summary>
	/// Prefab cloned once onto each canvas when a pair is found.
	/// </summary>
	public GameObject checker;
	public GameObject canvasLeft, canvasRight;

	public Camera cameraLeft;
	public Camera cameraRight;

	/// <summary>
	/// One random X shared by both cameras so the two views frame the same area.
	/// </summary>
	public float randomCameraPosition;

	void Start()
	{
		// Clears the click-tracking strings before any click is read.
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;

		// With the default of 5 objects the score text starts as "0 / 5".
		gameController.scoreText.text = "0 / " + numberOfObjects;

		//cameras random X position
		randomCameraPosition = Random.Range (-2.5f, 2.5f);
		// Both cameras get the same X; for example a roll of 1.2 puts both at x = 1.2 while y and
		// z stay as placed.
		cameraLeft.transform.position = new Vector3 (randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3 (randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		//camera placement - left position
		float currentPosition = cameraLeft.transform.position.x;
		
		// The branches test Camera.main's aspect from widest down and the first match wins:
		// 1920x1080 (about 1.78) subtracts 0.075, an aspect of exactly 1.6 fails "> 1.6" and takes
		// the ">= 1.6" branch, and 4:3 (about 1.33) subtracts 0.058, the same as any narrower
		// screen.
		if (Camera.main.aspect > 1.7f) {
			Debug.Log ("16:9");
			currentPosition -=0.075f;
		} else if (Camera.main.aspect > 1.6f) {
			Debug.Log ("15:9");
			currentPosition -=0.06f;
		} else if (Camera.main.aspect >= 1.6f) {
			Debug.Log ("16:10");
			currentPosition -=0.06f;
		} else if (Camera.main.aspect >= 1.5f) {
			Debug.Log ("3:2");
			currentPosition -=0.058f;
		} else if (Camera.main.aspect > 1.3f) {
			Debug.Log ("4:3");
			currentPosition -=0.058f;
		} else {
			Debug.Log ("unknown aspect");
			currentPosition -=0.058f;
		}
		
		// Only the left camera receives the offset, so the two views end up that small X distance
		// apart.
		Vector3 cameraPosition = new Vector3(currentPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = cameraPosition;
		

		// these games need translated words since text was in image
		// right
		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard; 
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
		//left
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard; 
		// The left array is labelled in the same order as the right, so both objects of a pair
		// share one word; reordering one array in the scene without the other would give a pair
		// two different labels.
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

		// start game when level starts
		Invoke ("StartGame", gameController.startGameTime);
	}
	
	/// <summary>
	/// Called by name through Invoke in Start, so renaming it breaks the delayed start.
	/// </summary>
	void StartGame()
	{
		// Game number 3 of this level's sequence (slot 2, saved under "levelSevenGameNumber" in
		// Win) is the one this script plays; other values leave the round idle.
		if (GeneralSettings.world2GameNumberInLevel [2] == 3) {
			
			// Turns on the per-frame work in Update.
			Variables.startGame = true;
			
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				// Every pair's colliders start disabled, so only those re-enabled for the chosen
				// pairs in RemoveFromScreen can be hit.
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}
			
			// Create dictionary
			gameController.hiddenObjectsDictionary = new Dictionary<string, string> (hiddenObjectsInThisGame_left.Length);
			
			// Fill Dictionary		
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				// Keys are the left objects' hiddenObjectName values and values their translated
				// words; Dictionary.Add throws ArgumentException on a repeated key, so each left
				// name must be unique.
				gameController.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			// Tansfer to list
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			
			// Set 4 names
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys [0]];
			// The labels come from the first four keys in dictionary enumeration order, so at
			// least four objects are required.
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys [3]];
			
			// Runs last, after every collider has been disabled above, so the enables it makes are
			// the only active ones.
			RemoveFromScreen ();
		}
	}

	/// <summary>
	/// Order within a frame: handle the click, then check for the win, then let the controller
	/// check its wrong-answer pause.
	/// </summary>
	void Update()
	{
		if (Variables.startGame) {
			FindHiddenObjects ();
			Win ();
			gameController.PauseGameOnFiveWrongAnswers ();
		}
	}
	
	/// <summary>
	/// Picks numberOfObjects distinct pairs whose left object lies inside the left camera's visible
	/// width, hides one side's picture for each, then enables their colliders.
	/// </summary>
	public void RemoveFromScreen()
	{
	// World-space X of the left camera's left and right viewport edges at the near clip plane;
	// only their x values are used below.
	Vector3 bottomLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
	Vector3 bottomRight = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));
		
		for (int i = 0; i < numberOfObjects; i++)
                {
                    int randomNumberValue = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                    // Redraws while the value already sits in randomNumber, so each chosen pair is
                    // distinct.
                    while (randomNumber.Contains(randomNumberValue))
                    {
                        randomNumberValue = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                    }

                    // Rejects pairs whose left object is not at least 0.2 units inside both edges;
                    // if the view spans x -5 to 5, only x between -4.8 and 4.8 passes. Each redraw
                    // is checked again for repeats before the position test runs again.
                    while (!(hiddenObjectsInThisGame_left[randomNumberValue].transform.position.x > bottomLeft.x + 0.2f &&
                           hiddenObjectsInThisGame_left[randomNumberValue].transform.position.x < bottomRight.x - 0.2f))
                    {
                        randomNumberValue = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                        while (randomNumber.Contains(randomNumberValue))
                        {
                            randomNumberValue = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                        }
                        Debug.Log(" is outside screen");
                    }

                    randomNumber[i] = randomNumberValue;

                    Debug.Log("i: " + i);

                    // A random roll decides the side: a 1 hides the left copy's picture, any other
                    // value the right copy's, and the copy that keeps its picture makes the
                    // visible difference. Transform.Find returns null if the
                    // "AnimationHolder/Picture" path is missing, which would throw here.
                    if (Randomness.RndRange(1, 3) == 1)
                    {
                        hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
                    }
                    else
                    {
                        hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
                    }
                }	
		
		// Runs only after all picks are made; each chosen pair is enabled through the controller
		// by the right object's hiddenObjectName.
		for (int i = 0; i < numberOfObjects; i++)
		{
			Debug.Log ("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			gameController.EnableCollider (hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}

	/// <summary>
	/// Fires once the found count reaches numberOfObjects.
	/// </summary>
	void Win()
	{
		if (GeneralSettings.world2GameNumberInLevel [2] == 3) {
			if (gameController.numberOfHiddenObjects == numberOfObjects) {
				// Cleared first so Update stops calling Win; together with the game-number
				// increment below, this keeps coins and points from being added on later frames.
				Variables.startGame = false;
				
				StartCoroutine (WiatBeforeEnding ());
				
				// Moves to the next game of the level, and it is saved below so a restart resumes
				// there.
				GeneralSettings.world2GameNumberInLevel [2]++;	
				
				// COINS AND POINTS	
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				// The controller's accumulated pointsSum is added to this level's running total.
				GeneralSettings.world2Points [2] += gameController.pointsSum;
				
				// SAVE
				PlayerPrefs.SetInt ("levelSevenGameNumber", GeneralSettings.world2GameNumberInLevel [2]);
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt ("pointsInLevelSeven", GeneralSettings.world2Points [2]);
				// PlayerPrefs.Save writes the three values to disk now rather than on quit.
				PlayerPrefs.Save ();
			}
		}
	}
	
	/// <summary>
	/// Waits 1 second, then schedules CallFinishLevelHolder 1.1 seconds later, so the menu appears
	/// about 2.1 seconds of scaled game time after the win.
	/// </summary>
	IEnumerator WiatBeforeEnding()
	{
		
		yield return new WaitForSeconds (1f);
		
		Invoke ("CallFinishLevelHolder", 1.1f);
	}

	/// <summary>
	/// Clears the combo before the high-score menu opens; SendMessage calls
	/// FinishHolderInHighScoreMenu by name on the high-score script's GameObject and, with default
	/// options, logs an error if nothing there receives it.
	/// </summary>
	void CallFinishLevelHolder()
	{
		gameController.ResetCombo ();
		gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu");
	}

	/// <summary>
	/// Handles one press of the left mouse button per frame; the controller's 2D raycast returns
	/// the name of what was hit.
	/// </summary>
	void FindHiddenObjects()
	{
		if (GeneralSettings.world2GameNumberInLevel [2] == 3) {
			if (Input.GetMouseButtonDown (0)) {
				
				clickedOn = gameController.RaycastFunct2D (Input.mousePosition);
				
				string result = gameController.RaycastFunct2D (Input.mousePosition);
				
				Debug.Log ("result: " + result);
				
				// Find holder obj.
				if (clickedOn.Equals (result)) {
					
					// wrong background				
					if (result.Equals ("BackgroundLeft") || result.Equals ("BackgroundRight")) {
						Debug.Log ("background: ");
						// A background click counts as a wrong answer, passing true for the left
						// side and false for the right.
						if(result.Equals ("BackgroundLeft"))
						{
							gameController.WrongAnswer (true);
						}
						else
						{
							gameController.WrongAnswer (false);
						}
					}
					
					// Other(buttons ...)
					else if (result.Equals ("Buttons") || result.Equals ("BuyCoins") || result.Equals ("ButtonPause") || result.Equals ("ButtonHint") || result.Equals (string.Empty) || result.Equals ("ColliderLeft") || result.Equals ("ColliderRight")) {
						// UI hits and an empty result (nothing hit) are ignored with no penalty;
						// the return also skips ComboByTime for this frame.
						Debug.Log ("other: ");
						return;
					}			
					
					// Hidden Object
					else {
						
						Debug.Log ("object: ");
						
						// GameObject.Find returns the first active object with that name, so each
						// hidden object's name must be unique in the scene.
						GameObject hiddenObject = GameObject.Find (result);
						
						// An enabled collider marks a pair as still to find; SpawnCheckImage
						// disables both sides' colliders, so later clicks on the same pair do
						// nothing.
						if(hiddenObject.collider2D.enabled)
						{
							SetBingo (result, hiddenObject);						
							
							// This count is what Win compares against numberOfObjects.
							gameController.numberOfHiddenObjects++;
							
							// For example, after the third find with five objects the text reads
							// "3 / 5".
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							
							gameController.AddScore (pointsPerObject);				
							
							// ADD POINTS							
							key = GameObject.Find (result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find (result).GetComponent<HiddenObject>().hiddenObjectName;
							
							// Change Hidden object value
							gameController.ChangeObjectInList (key, value);
							
							gameController.FillCombo ();
							
							gameController.ResetWrongAnswers();
							
							gameController.DisableHint();

							SpawnCheckImage(hiddenObject);
						}
						
					}	
				}


			}
			
			// For combo////////////		
			gameController.ComboByTime ();	
			
			

		}
	}

	/// <summary>
	/// Marks both objects of a found pair with a checker and disables both colliders, whichever
	/// side was clicked.
	/// </summary>
	public void SpawnCheckImage(GameObject item)
	{

		GameObject checkerObject;

				

		// Names must follow "Object_<id>_<Side>"; "Object_12_Left".Split('_') gives {"Object",
		// "12", "Left"}, and a name with fewer than three parts throws on words[2].
		string temp = item.name;
		
		string leftObjectName;
		string rightObjectName;

		char delimiter = '_';
		
		string[] words = temp.Split (delimiter);

		// Rebuilds the partner's name from the shared id: "Object_12_Right" clicked gives left
		// "Object_12_Left"; any third part other than "Right" is treated as the left object.
		if (words [2] == "Right") {
			rightObjectName = item.name;

			leftObjectName = "Object_" + words[1]+"_Left";

		} else {
			rightObjectName = "Object_" + words[1]+"_Right";
			leftObjectName = item.name;
		}
		
		// left		
		GameObject leftObject = GameObject.Find (leftObjectName); 

		// right
		GameObject rightObject = GameObject.Find (rightObjectName); 

		// spawn check - right hidden object
		checkerObject = Instantiate (checker) as GameObject;
		
		// Passing false keeps the prefab's local position, rotation and scale instead of
		// preserving its world transform under the new parent.
		checkerObject.transform.SetParent (canvasRight.transform, false);
		
		checkerObject.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		
		// InverseTransformPoint turns the object's world position into the canvas's local space so
		// the checker is placed over the object.
		checkerObject.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (rightObject.transform.position);
		
		checkerObject.SetActive (true);
		
		// Sibling index 0 makes it the canvas's first child, so the canvas's other children draw
		// over it.
		checkerObject.transform.SetSiblingIndex (0);

		// The left collider is disabled here and the right one after the left checker, so neither
		// copy can be scored again.
		leftObject.collider2D.enabled = false;

		// spawn check - left hidden object
		checkerObject = Instantiate (checker) as GameObject;
		
		checkerObject.transform.SetParent (canvasLeft.transform, false);
		
		checkerObject.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		
		checkerObject.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (leftObject.transform.position);
		
		checkerObject.SetActive (true);
		
		checkerObject.transform.SetSiblingIndex (0);

		rightObject.collider2D.enabled = false;

	}

	/// <summary>
	/// Moves the shared bingo animation to the clicked side's canvas, restarts it at the clicked
	/// object, and sets its multiplier text from the combo flags.
	/// </summary>
	void SetBingo(string result, GameObject item)
	{
		
		string temp = item.name;	

		Debug.Log (temp);
		
		char delimiter = '_';
		
		string[] words = temp.Split (delimiter);
		
		// Only an exact "Right" or "Left" suffix changes the parent; any other suffix leaves the
		// bingo where it was.
		if (words [2] == "Right") {
			// SetParent without the false argument keeps the world position, which is then
			// overwritten with the item's position below.
			gameController.bingos.bingo.transform.SetParent (canvasRight.transform); 
		} else if (words [2] == "Left") {
			gameController.bingos.bingo.transform.SetParent (canvasLeft.transform); 
		}
		
		
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);
		
		// If the bingo state is already playing on layer 0, it is restarted from normalized time 0
		// so a quick second find replays it from the start.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		// The flags are tested from 2x up to 6x and the first true one sets the text; with none
		// set it shows "X1".
		if (gameController.combos.combo2x) {
			gameController.bingos.bingoMultiplierText.text = "X2";			
		}else if(gameController.combos.combo3x){
			gameController.bingos.bingoMultiplierText.text = "X3";
		}else if(gameController.combos.combo4x)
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
