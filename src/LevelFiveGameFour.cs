/*
 * Runs one spot-the-object round drawn as two side-by-side pictures, each seen through its own
 * camera and holding a left and a right copy of every object at the same array index. Start moves
 * the cameras, gives every object its translated word and schedules StartGame, which builds the
 * controller's name-to-word dictionary and calls RemoveFromScreen to hide one copy of several
 * chosen objects and enable their colliders. From then on Update routes each click through
 * FindHiddenObjects, which scores a find and marks both copies, while Win ends the round and saves
 * progress once the found count reaches numberOfObjects. Every entry point checks that slot 7 of
 * GeneralSettings.gameNumberInLevel equals 4, and Win raises it to 5, so the round cannot finish
 * twice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelFiveGameFour : MonoBehaviour {

	public GameControllerLevelFive gameController;

	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// Keys of the controller's dictionary, copied in StartGame so that the first four can fill the
	/// item list text.
	/// </summary>
	List<string> keys;


	string clickedOn = string.Empty;
	string key = string.Empty;
	string value = string.Empty;
	string test;
	
	/// <summary>
	/// Score passed to gameController.AddScore for each object found.
	/// </summary>
	int pointsPerObject = 10000;
	AnimatorStateInfo stateInfo;

	public GameObject checker;

	public GameObject canvasLeft;
	public GameObject canvasRight;

	public int numberOfObjects = 6;


	public Camera cameraLeft;
	public Camera cameraRight;

	/// <summary>
	/// Indices into the object arrays that RemoveFromScreen chose; with room for six entries,
	/// numberOfObjects above 6 makes the assignment throw IndexOutOfRangeException.
	/// </summary>
	int[] randomNumber = new int[6];
	
	public float randomCameraPosition;

	void Start () {

		// With the default of 6 objects the counter starts as "0 / 6".
		gameController.scoreText.text = "0 / " + numberOfObjects;

		//test camera randomness

		randomCameraPosition =  Random.Range(-2.5f, 2.5f);
		// Both cameras get the same random x in [-2.5, 2.5], so which objects fall inside the
		// view, and so which ones RemoveFromScreen can choose, changes from run to run.
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		//end


		//then
		float xOffset = cameraLeft.transform.position.x;
		// Only the left camera is moved further, by an amount picked from the main camera's aspect
		// ratio, for example 16/9 ≈ 1.78 takes the first branch, so a random x of 1.0 puts the
		// left camera at 0.925 while the right stays at 1.0.
		if (Camera.main.aspect > 1.7f) 
		{
			Debug.Log("16:9");
			xOffset -= 0.075f;
		}
		else if (Camera.main.aspect > 1.6f) 
		{
			Debug.Log("15:9");
			xOffset -= 0.06f;
		}
		else if(Camera.main.aspect >= 1.6f) 
		{
			Debug.Log("16:10");
			xOffset -= 0.06f;
		}
		else if(Camera.main.aspect >= 1.5f) 
		{
			Debug.Log("3:2");
			xOffset -= 0.058f;
		}
		else if(Camera.main.aspect > 1.3f) 
		{
			Debug.Log("4:3");
			xOffset -= 0.058f;
		}
		else
		{
			Debug.Log("unknown aspect");
			xOffset -= 0.058f;
		}
		// y and z stay as they were; only x changes.
		Vector3 newOffset = new Vector3(xOffset, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = newOffset;

		// Index i of the left and right arrays is the same object, so both copies get the same
		// word; each array must hold at least 45 entries or these lines throw before StartGame is
		// scheduled.
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.barbell;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.handbag;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottle;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.africanDrum;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.panFlute;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.beer;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.waterJug;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.catStatue;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseSpringRider;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.football;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.candlestick;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.fin;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.snailStatue;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballGlove;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.dartBoard;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.flag;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.cheeseburger;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.amphora;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenZebra;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushElephant;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.tableTennisRacket;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.roosterStatue;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.signalLight;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.rabbitStatue;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingPin;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.ewer;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.button;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteTeddyBear;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.wings;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCheetah;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdStatue;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.grandfathersCap;
		hiddenObjectsInThisGame_left[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.ant;

		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.barbell;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.handbag;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottle;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.africanDrum;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.panFlute;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.beer;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.waterJug;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.catStatue;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseSpringRider;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.football;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.candlestick;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.fin;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.snailStatue;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballGlove;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.dartBoard;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.flag;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.cheeseburger;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.amphora;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenZebra;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushElephant;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.tableTennisRacket;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.roosterStatue;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.signalLight;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.rabbitStatue;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingPin;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.ewer;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.button;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteTeddyBear;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.wings;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCheetah;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdStatue;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.grandfathersCap;
		hiddenObjectsInThisGame_right[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.ant;

		// Delays the start by the controller's startGameTime in seconds; Update does nothing until
		// StartGame sets Variables.startGame.
		Invoke ("StartGame", gameController.startGameTime);

	}

	void StartGame()
	{
		// Runs only when this level's saved game number is 4, so the same scene does nothing for
		// other values.
		if (GeneralSettings.gameNumberInLevel [7] == 4) {
						// Setting this flag is what lets Update start handling clicks and checking
						// for a win.
						Variables.startGame = true;
						// Every collider is turned off first, so only the objects that
						// RemoveFromScreen enables through the controller can register a find; the
						// right array is read with the left array's length and must be at least as
						// long.
						for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
								hiddenObjectsInThisGame_left [i].collider2D.enabled = false;
								hiddenObjectsInThisGame_right [i].collider2D.enabled = false;
						}



						// The dictionary maps hiddenObjectName to translatedWord; Add throws
						// ArgumentException if two left objects share a name.
						gameController.hiddenObjectsDictionary = new Dictionary<string, string> (hiddenObjectsInThisGame_left.Length);
		

						for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
								gameController.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().hiddenObjectName, hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().translatedWord);
						}

						keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);

						// The item list shows the words of the first four keys, so the dictionary
						// needs at least four entries.
						gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
						gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
						gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
						gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];

						RemoveFromScreen ();
				 }
	}
	
	/// <summary>
	/// The three calls run every frame while the round is active; Win clears Variables.startGame,
	/// which stops all three.
	/// </summary>
	void Update () {
		if (Variables.startGame) {
						FindHiddenObjects ();
						Win ();
						gameController.PauseGameOnFiveWrongAnswers ();
				}

	}

	/// <summary>
	/// Chooses numberOfObjects distinct objects visible to the left camera, hides the picture of
	/// either the left or the right copy of each, and asks the controller to enable their
	/// colliders.
	/// </summary>
	public void RemoveFromScreen()
	{				
			// Viewport points (0,0) and (1,0) at the near clip plane give the world x of the left
			// camera's left and right screen edges; only their x values are used.
			Vector3 cameraLeftViewportZero =   cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
			Vector3 cameraLeftViewportOne = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));
		
			for(int i = 0; i < numberOfObjects; i++)
			{
				int rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				// Redraws until the index is not already stored in randomNumber, so one object is
				// never chosen twice.
				while (randomNumber.Contains(rnd)) {
										rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);				
								}

				// An object counts as on screen only if its x is more than 0.2 world units inside
				// both edges; for example with edges at -3 and 3 an object at x = 2.9 is rejected
				// and a new index drawn, again skipping used ones.
				while (!(hiddenObjectsInThisGame_left [rnd].transform.position.x > cameraLeftViewportZero.x + 0.2F 
						&& hiddenObjectsInThisGame_left [rnd].transform.position.x < cameraLeftViewportOne.x - 0.2F))
				{
					rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);	
					
					while (randomNumber.Contains(rnd)) {
											rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);				
									}
					Debug.Log(" is outside screen");
				}
				// The index is stored only after it passes both the distinct and the on-screen
				// tests, so later draws skip it.
				randomNumber[i] = rnd;

				Debug.Log("i: " + i);
			
				// The random draw decides which copy loses its picture; the copy that keeps its
				// picture is the one the player compares against.
				if (Randomness.RndRange(1, 3) == 1) {	
												// Only the child at AnimationHolder/Picture is
												// deactivated, so the object itself and its collider
												// stay in the scene.
												hiddenObjectsInThisGame_left [randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
										}	
										else{	
												hiddenObjectsInThisGame_right [randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);

										}
			}
			// Colliders are enabled by hiddenObjectName through the right-hand object only; both
			// sides share the same name at each index, so this covers either side as far as
			// EnableCollider matches by name.
			for (int j = 0; j < numberOfObjects; j++) {
				Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right [randomNumber [j]].GetComponent<HiddenObject> ().translatedWord);

				gameController.EnableCollider (hiddenObjectsInThisGame_right [randomNumber [j]].GetComponent<HiddenObject> ().hiddenObjectName);
			}

	}



	/// <summary>
	/// Called every frame from Update; it acts only on the frame when the found count reaches the
	/// target, for example the sixth find of six.
	/// </summary>
	void Win()
	{
		if (GeneralSettings.gameNumberInLevel [7] == 4) {
			if (gameController.numberOfHiddenObjects == numberOfObjects)  
			{	
				// Clearing the flag first stops Update from calling Win again before the saved
				// game number changes.
				Variables.startGame = false;
				StartCoroutine(WiatBeforeEnding());
				
				// Raising the game number to 5 moves on to the next game in this level and makes
				// every "== 4" guard in this class fail from here on.
				GeneralSettings.gameNumberInLevel [7] += 1;	
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;	
				GeneralSettings.points [7] += gameController.pointsSum;

				// The new game number, coin total and level points are written to PlayerPrefs and
				// saved at once, before the delayed menu appears.
				PlayerPrefs.SetInt ("levelFiveGameNumber", GeneralSettings.gameNumberInLevel [7]);
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt ("pointsInLevelFive", GeneralSettings.points [7]);

				PlayerPrefs.Save ();					

				}
		}
	}
	/// <summary>
	/// Waits one second and then schedules CallFinishLevelHolder 1.1 seconds later, so the high
	/// score menu shows about 2.1 seconds after the win.
	/// </summary>
	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds(1.0F);
		Invoke("CallFinishLevelHolder", 1.1F);
	}
	
	void CallFinishLevelHolder()
	{
		// Resets the combo, shows the high score menu and sends FinishHolderInHighScoreMenu to the
		// high score script by name through SendMessage.
		gameController.ResetCombo ();
		gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu");
	}

	/// <summary>
	/// Handles one mouse click per frame: a background click counts as a wrong answer, interface
	/// clicks are ignored, and a click on an object whose collider is enabled scores a find.
	/// </summary>
	void FindHiddenObjects()
	{
		if (GeneralSettings.gameNumberInLevel [7] == 4) {

						if (Input.GetMouseButtonDown (0)) {			 
	
								// The same mouse position is raycast twice and compared, and the
								// click is handled only when both results match.
								clickedOn = gameController.RaycastFunct2D (Input.mousePosition);
								string result = gameController.RaycastFunct2D (Input.mousePosition);

						Debug.Log ("result: " + result);

						if (clickedOn.Equals (result)) {

										// The side of the background tells WrongAnswer which
										// picture was missed: true for the left one, false for the
										// right.
										if (result.Equals ("BackgroundLeft") || result.Equals ("BackgroundRight")) {
												Debug.Log ("background: ");
							
												if (result.Equals("BackgroundLeft")) {
														gameController.WrongAnswer (true);
												} else {
														gameController.WrongAnswer (false);
												}
										}
										else if (result.Equals ("Buttons") || 
												 result.Equals ("BuyCoins") ||
												 result.Equals (string.Empty) || 
												 result.Equals ("ColliderLeft") || 
												 result.Equals ("ColliderRight")||
												 result.Equals ("ButtonPause") ||
												 result.Equals ("ButtonHint"))
										{
												Debug.Log ("other: ");
												// Returning here also skips the ComboByTime call at
												// the end for this frame.
												return;
										}
										else {
												Debug.Log ("object: ");
												// The raycast result is taken to be a scene object
												// name; GameObject.Find returns the first active
												// object with that name.
												GameObject foundObject = GameObject.Find (result);


												// Colliders are enabled only for chosen objects and
												// disabled again by SpawnCheckImage once found, so a
												// second click on a found object scores nothing.
												if (foundObject.collider2D.enabled) {
					
														SetBingo (result, foundObject);
							  
														// The count drives both the "found / total" text,
														// for example "3 / 6" after the third find, and the
														// win test in Win.
														gameController.numberOfHiddenObjects++;
						
														gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
														gameController.AddScore(pointsPerObject);
														// The name and word are read again from the found
														// object and handed to ChangeObjectInList, which
														// updates the list the player sees.
														key = GameObject.Find (result).GetComponent<HiddenObject> ().hiddenObjectName;
														value = GameObject.Find (result).GetComponent<HiddenObject> ().translatedWord;

														gameController.ChangeObjectInList (key, value);

														gameController.FillCombo ();
														gameController.ResetWrongAnswers ();
														gameController.DisableHint ();

														// Must come after scoring, because it turns off the
														// colliders that the check above depends on.
														SpawnCheckImage(foundObject);
												}
										}
								}
						}
						// Called on every frame of an active round, whether or not a click
						// happened, except when an interface click returned early.
						gameController.ComboByTime ();
				}
	}

	/// <summary>
	/// Places a check mark over both copies of a found object and disables the colliders on both
	/// sides.
	/// </summary>
	public void SpawnCheckImage(GameObject item)
	{
		GameObject check;
		string name = item.name;
		char delimiter = '_';
		// Object names are expected as "Object_<id>_<side>", for example "Object_12_Left" splits
		// into "Object", "12", "Left" and gives the partner "Object_12_Right"; a name with fewer
		// than three parts throws IndexOutOfRangeException, and an id that contains '_' shifts the
		// side out of index 2.
		string[] substrings = name.Split (delimiter);

		string rightItem;
		string leftItem;
		if (substrings [2] == "Right") {
			rightItem = item.name;
			leftItem = "Object_" + substrings[1] + "_Left";		
		} else {
			rightItem = "Object_" + substrings[1] + "_Right";	
			leftItem = item.name;		
		} 

		// Both copies must be active and named exactly as built here, or Find returns null and the
		// lines below throw NullReferenceException.
		GameObject leftItemGo = GameObject.Find (leftItem);	
		GameObject rightItemGo = GameObject.Find (rightItem);	

						// A copy of the checker prefab goes onto the right canvas, with the world
						// position of the right copy converted into the canvas's local space as
						// its anchored position.
						check = Instantiate (checker) as GameObject;			
						check.transform.SetParent (canvasRight.transform, false);
						check.transform.localScale = new Vector3 (0.8F, 0.8F, 0.8F);
		
						check.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (rightItemGo.transform.position);
		
						check.SetActive (true);
						// Sibling index 0 makes the mark the first child of the canvas, so later
						// children draw over it.
						check.transform.SetSiblingIndex (0);
						// The left collider is disabled here and the right one below, so whichever
						// copy was clicked, both stop counting.
						leftItemGo.collider2D.enabled = false;

						// Same steps for the left canvas and the left copy.
						check = Instantiate (checker) as GameObject;			
						check.transform.SetParent (canvasLeft.transform, false);
						check.transform.localScale = new Vector3 (0.8F, 0.8F, 0.8F);
		
						check.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (leftItemGo.transform.position);
		
						check.SetActive (true);
						check.transform.SetSiblingIndex (0);
						rightItemGo.collider2D.enabled = false;

	}

	/// <summary>
	/// Moves the shared bingo effect to the clicked object, restarts its animation and sets the
	/// multiplier text from the controller's combo flags.
	/// </summary>
	void SetBingo(string result, GameObject item)
	{
		string name = item.name;
		Debug.Log (name);
		char delimiter = '_';
		string[] substrings = name.Split (delimiter);

		// Reparenting to the canvas of the clicked side keeps the effect inside the picture that
		// was clicked; a side that is neither "Right" nor "Left" leaves the parent unchanged.
		if (substrings [2] == "Right") {
				gameController.bingos.bingo.transform.SetParent (canvasRight.transform);
		} else if (substrings [2] == "Left") {
			gameController.bingos.bingo.transform.SetParent (canvasLeft.transform);
		
		}

		// If the animator is already in the bingo state, playing it from normalized time 0
		// restarts it, so a quick second find shows the whole animation again.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0F);
		}

		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

		// The world position is set after reparenting, so the effect lands on the object whatever
		// the new parent's transform is.
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		// The flags are tested in order from 2x to 6x and the first true one sets the text; with
		// none set the text is "X1".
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
		} else {
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
	}
}
