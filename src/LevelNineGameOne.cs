/*
 * Runs a two-picture hidden-object round in which twin objects share an index in a left and a
 * right array, each picture seen through its own camera. Start shifts both cameras by one random
 * x, nudges the left camera by screen aspect, gives both arrays their localized words, then
 * schedules StartGame, which turns off every collider, fills the controller's word dictionary and
 * calls RemoveFromScreen to hide one side's picture for several random on-screen pairs and enable
 * their colliders. While Variables.startGame is set, Update handles clicks: a click on an enabled
 * object scores it, marks both twins and disables both their colliders, and a background click
 * counts as wrong. Win ends the round once the controller's found count reaches numberOfObjects,
 * saves coins and points to PlayerPrefs and shows the high-score menu about two seconds later.
 * StartGame, FindHiddenObjects and Win act only while world2GameNumberInLevel[6] equals 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelNineGameOne : MonoBehaviour {

	/// <summary>
	/// Shared controller that holds the score text, the hidden-object dictionary, the found count,
	/// combo flags, bingo animation and menus; almost every step here reads or updates it.
	/// </summary>
	public GameControllerLevelNine gameController;

	// Reference to hidden objects in this game
	public GameObject[] hiddenObjectsInThisGame_left;
	/// <summary>
	/// Must line up index by index with the left array: StartGame and RemoveFromScreen use the same
	/// index on both arrays to reach a pair of twins.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_right;

	/// <summary>
	/// Snapshot of the dictionary's keys taken in StartGame; only its first four entries are read,
	/// to fill the four item labels.
	/// </summary>
	List<string> keys;

	/// <summary>
	/// Name returned by the first raycast of the current click, compared with a second raycast
	/// before the click is acted on.
	/// </summary>
	string clickedOn;

	/// <summary>
	/// key and value both receive the found object's hiddenObjectName before it is passed to
	/// ChangeObjectInList.
	/// </summary>
	string key;
	string value;

	// Test String
	string test;

	/// <summary>
	/// Set to 10000 in Start and handed to AddScore once for each object found.
	/// </summary>
	int pointsPerObject;

	/// <summary>
	/// Scratch copy of the bingo animator's current state, read in SetBingo to decide whether to
	/// rewind the animation.
	/// </summary>
	AnimatorStateInfo stateInfo;

	/// <summary>
	/// Template for the check mark; SpawnCheckImage clones it twice per find, once onto each
	/// canvas.
	/// </summary>
	public GameObject checker;

	/// <summary>
	/// UI parents for the check marks and the bingo object on each side; SetBingo moves the bingo
	/// under the canvas of the side that was clicked.
	/// </summary>
	public GameObject canvasLeft;
	public GameObject canvasRight;

	public Camera cameraLeft;
	public Camera cameraRight;
	/// <summary>
	/// Public, but Start overwrites it with a random value in the range -2.5 to 2.5, so any value
	/// set in the Inspector is replaced.
	/// </summary>
	public float randomCameraPosition;

	/// <summary>
	/// Number of objects the player must find; it sets the score label's denominator, the number of
	/// pairs RemoveFromScreen picks, and the count Win waits for.
	/// </summary>
	public int numberOfObjects = 4;
	/// <summary>
	/// Indices chosen by RemoveFromScreen, one slot per target, so numberOfObjects must not exceed
	/// its four slots or the assignment in RemoveFromScreen goes out of range.
	/// </summary>
	private int[] randomNumber = new int[4];

	/// <summary>
	/// Runs once before the round: sets up the score, camera positions and localized words, then
	/// defers StartGame by the controller's startGameTime.
	/// </summary>
	void Start(){

		clickedOn = key = value = string.Empty;

		pointsPerObject = 10000;

		// With the default of four objects the label starts as "0 / 4"; FindHiddenObjects rewrites
		// it after each find.
		gameController.scoreText.text = "0 / "+numberOfObjects;

		// Both cameras get the same random x so the two pictures show the same region;
		// Random.Range with floats can return either end of the range.
		randomCameraPosition = Random.Range (-2.5f, 2.5f);
		cameraLeft.transform.position = new Vector3 (randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3 (randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		// Read after the assignment above, so it starts from the random x; only the left camera is
		// then shifted. Example: x = 1.2 on a 16:9 screen (aspect about 1.78, above 1.7) moves the
		// left camera to 1.125 while the right one stays at 1.2.
		float cameraDefaultXPosition = cameraLeft.transform.position.x;
		// The first matching branch wins: about 1.65 falls to the second branch and subtracts
		// 0.06, and 4:3 (about 1.33) reaches the fifth branch and subtracts 0.058.
		if (Camera.main.aspect > 1.7f) 
		{
			Debug.Log ("16:9");
			cameraDefaultXPosition -= 0.075f;
		} 
		else if (Camera.main.aspect > 1.6f) 
		{
			Debug.Log ("15:9");
			cameraDefaultXPosition -= 0.06f;
		} 
		else if (Camera.main.aspect >= 1.6f) 
		{
			Debug.Log ("16:10");
			cameraDefaultXPosition -= 0.06f;
		} 
		else if (Camera.main.aspect >= 1.5f) 
		{
			Debug.Log ("3:2");
			cameraDefaultXPosition -= 0.058f;
		} 
		else if (Camera.main.aspect > 1.3f) 
		{
			Debug.Log ("4:3");
			cameraDefaultXPosition -= 0.058f;
		} 
		else 
		{
			Debug.Log ("unknown aspect");
			cameraDefaultXPosition -= 0.058f;
		}

		Vector3 currentCameraPosition = new Vector3 (cameraDefaultXPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = currentCameraPosition;

		// The same index gets the same word in both arrays, which pairs each left object with its
		// right twin; both arrays need at least 45 elements or these lines throw.
		hiddenObjectsInThisGame_left [0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pillow;
		hiddenObjectsInThisGame_left [1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_left [2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tennisBall;
		hiddenObjectsInThisGame_left [3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.wine;
		hiddenObjectsInThisGame_left [4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.key;
		hiddenObjectsInThisGame_left [5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redUmbrella;
		hiddenObjectsInThisGame_left [6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.speaker;
		hiddenObjectsInThisGame_left [7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.telescope;
		hiddenObjectsInThisGame_left [8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.sewingMachine;
		hiddenObjectsInThisGame_left [9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.beer;
		hiddenObjectsInThisGame_left [10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cat;
		hiddenObjectsInThisGame_left [11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lemonSqueezer;
		hiddenObjectsInThisGame_left [12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cabbage;
		hiddenObjectsInThisGame_left [13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.extensionCord;
		hiddenObjectsInThisGame_left [14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.ginger;
		hiddenObjectsInThisGame_left [15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.skateboard;
		hiddenObjectsInThisGame_left [16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.snorkel;
		hiddenObjectsInThisGame_left [17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bell;
		hiddenObjectsInThisGame_left [18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_left [19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.garbageCan;
		hiddenObjectsInThisGame_left [20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.didgeridoo;
		hiddenObjectsInThisGame_left [21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.radish;
		hiddenObjectsInThisGame_left [22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.billiardBalls;
		hiddenObjectsInThisGame_left [23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.chineseLute;
		hiddenObjectsInThisGame_left [24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.voleyballBall;
		hiddenObjectsInThisGame_left [25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame_left [26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.toyPlane;
		hiddenObjectsInThisGame_left [27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.goggles;
		hiddenObjectsInThisGame_left [28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_left [29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.turrtleToy;
		hiddenObjectsInThisGame_left [30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bananas;
		hiddenObjectsInThisGame_left [31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.woodenGiraffe;
		hiddenObjectsInThisGame_left [32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.woodenZebra;
		hiddenObjectsInThisGame_left [33].GetComponent<HiddenObject> ().translatedWord = LanguageManager.duck;
		hiddenObjectsInThisGame_left [34].GetComponent<HiddenObject> ().translatedWord = LanguageManager.orange;
		hiddenObjectsInThisGame_left [35].GetComponent<HiddenObject> ().translatedWord = LanguageManager.toaster;
		hiddenObjectsInThisGame_left [36].GetComponent<HiddenObject> ().translatedWord = LanguageManager.kettle;
		hiddenObjectsInThisGame_left [37].GetComponent<HiddenObject> ().translatedWord = LanguageManager.snailStatue;
		hiddenObjectsInThisGame_left [38].GetComponent<HiddenObject> ().translatedWord = LanguageManager.underConstructionSign;
		hiddenObjectsInThisGame_left [39].GetComponent<HiddenObject> ().translatedWord = LanguageManager.dreamcatcher;
		hiddenObjectsInThisGame_left [40].GetComponent<HiddenObject> ().translatedWord = LanguageManager.glasses;
		hiddenObjectsInThisGame_left [41].GetComponent<HiddenObject> ().translatedWord = LanguageManager.heart;
		hiddenObjectsInThisGame_left [42].GetComponent<HiddenObject> ().translatedWord = LanguageManager.airConditioner;
		hiddenObjectsInThisGame_left [43].GetComponent<HiddenObject> ().translatedWord = LanguageManager.calculator;
		hiddenObjectsInThisGame_left [44].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pigeon;

		hiddenObjectsInThisGame_right [0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pillow;
		hiddenObjectsInThisGame_right [1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_right [2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tennisBall;
		hiddenObjectsInThisGame_right [3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.wine;
		hiddenObjectsInThisGame_right [4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.key;
		hiddenObjectsInThisGame_right [5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redUmbrella;
		hiddenObjectsInThisGame_right [6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.speaker;
		hiddenObjectsInThisGame_right [7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.telescope;
		hiddenObjectsInThisGame_right [8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.sewingMachine;
		hiddenObjectsInThisGame_right [9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.beer;
		hiddenObjectsInThisGame_right [10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cat;
		hiddenObjectsInThisGame_right [11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lemonSqueezer;
		hiddenObjectsInThisGame_right [12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cabbage;
		hiddenObjectsInThisGame_right [13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.extensionCord;
		hiddenObjectsInThisGame_right [14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.ginger;
		hiddenObjectsInThisGame_right [15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.skateboard;
		hiddenObjectsInThisGame_right [16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.snorkel;
		hiddenObjectsInThisGame_right [17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bell;
		hiddenObjectsInThisGame_right [18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_right [19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.garbageCan;
		hiddenObjectsInThisGame_right [20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.didgeridoo;
		hiddenObjectsInThisGame_right [21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.radish;
		hiddenObjectsInThisGame_right [22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.billiardBalls;
		hiddenObjectsInThisGame_right [23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.chineseLute;
		hiddenObjectsInThisGame_right [24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.voleyballBall;
		hiddenObjectsInThisGame_right [25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame_right [26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.toyPlane;
		hiddenObjectsInThisGame_right [27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.goggles;
		hiddenObjectsInThisGame_right [28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_right [29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.turrtleToy;
		hiddenObjectsInThisGame_right [30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bananas;
		hiddenObjectsInThisGame_right [31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.woodenGiraffe;
		hiddenObjectsInThisGame_right [32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.woodenZebra;
		hiddenObjectsInThisGame_right [33].GetComponent<HiddenObject> ().translatedWord = LanguageManager.duck;
		hiddenObjectsInThisGame_right [34].GetComponent<HiddenObject> ().translatedWord = LanguageManager.orange;
		hiddenObjectsInThisGame_right [35].GetComponent<HiddenObject> ().translatedWord = LanguageManager.toaster;
		hiddenObjectsInThisGame_right [36].GetComponent<HiddenObject> ().translatedWord = LanguageManager.kettle;
		hiddenObjectsInThisGame_right [37].GetComponent<HiddenObject> ().translatedWord = LanguageManager.snailStatue;
		hiddenObjectsInThisGame_right [38].GetComponent<HiddenObject> ().translatedWord = LanguageManager.underConstructionSign;
		hiddenObjectsInThisGame_right [39].GetComponent<HiddenObject> ().translatedWord = LanguageManager.dreamcatcher;
		hiddenObjectsInThisGame_right [40].GetComponent<HiddenObject> ().translatedWord = LanguageManager.glasses;
		hiddenObjectsInThisGame_right [41].GetComponent<HiddenObject> ().translatedWord = LanguageManager.heart;
		hiddenObjectsInThisGame_right [42].GetComponent<HiddenObject> ().translatedWord = LanguageManager.airConditioner;
		hiddenObjectsInThisGame_right [43].GetComponent<HiddenObject> ().translatedWord = LanguageManager.calculator;
		hiddenObjectsInThisGame_right [44].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pigeon;

		// StartGame runs after the controller's delay instead of right away.
		Invoke("StartGame",gameController.startGameTime);
	}

	/// <summary>
	/// Prepares the round: locks all objects, builds the word dictionary, fills the item labels and
	/// chooses the targets.
	/// </summary>
	void StartGame () {
		// Does nothing unless this game is the current one in the level, so the round never starts
		// otherwise.
		if(GeneralSettings.world2GameNumberInLevel[6] == 1)
		{
			Variables.startGame = true;
			
			// Loops over the left length but also indexes the right array, so the right array must
			// be at least as long; with every collider off, clicks score nothing until
			// RemoveFromScreen enables the chosen ones.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				hiddenObjectsInThisGame_left [i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right [i].collider2D.enabled = false;
			}

			// Initialize hidden objects dictionary
			gameController.hiddenObjectsDictionary = new Dictionary<string, string> (hiddenObjectsInThisGame_left.Length);
			
			// Each translated word is used as both key and value; Dictionary.Add throws on a
			// duplicate key, so all 45 words must be distinct.
			for (int i=0; i<hiddenObjectsInThisGame_left.Length; i++) {
				gameController.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().translatedWord, hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().translatedWord);
			}
			
			// The four labels below read only keys 0 to 3, so the dictionary must hold at least
			// four entries.
			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);
			
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];

			// Called last so that the colliders it enables are not switched off again by the loop
			// above.
			RemoveFromScreen();
		}
	}

	/// <summary>
	/// Polled every frame; nothing happens until StartGame sets Variables.startGame, and Win clears
	/// it, so the round's checks stop once it is won.
	/// </summary>
	void Update () {

		// Search for hidden objects if the game has started
		if (Variables.startGame) {

			// Win runs after the click is handled in the same frame, so the last find ends the
			// round at once.
			FindHiddenObjects ();
			Win ();
			gameController.PauseGameOnFiveWrongAnswers();
			
		}
	}

	/// <summary>
	/// Picks numberOfObjects distinct pairs whose left object lies inside the left camera's view,
	/// hides the picture of one twin in each pair, then enables the pair for scoring.
	/// </summary>
	public void RemoveFromScreen()
	{
		// Get left/right border position in the world
		Vector3 borderLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
		// Viewport x of 0 and 1 give the left and right edges of the left camera's view in world
		// space; only their x values are used.
		Vector3 borderRight = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));
		
		Debug.Log("removing from screen");

		// Each pass draws an index until it is not already stored in randomNumber and its left
		// object lies more than 0.2 units inside both edges, so the scene needs at least
		// numberOfObjects objects inside those bounds for the loop to finish.
		for (int i = 0; i < numberOfObjects; i++)
		{	
			// check if object was chosen 
			int randomValue = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
			while(randomNumber.Contains(randomValue))
			{
				randomValue = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
			}

			// Every redraw inside this loop is filtered for repeats again, so the index that
			// leaves it is both in bounds and not already chosen.
			while(!(hiddenObjectsInThisGame_left [randomValue].transform.position.x > borderLeft.x+0.2f && hiddenObjectsInThisGame_left [randomValue].transform.position.x < borderRight.x-0.2f))
			{
				randomValue = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				while (randomNumber.Contains (randomValue)) {
					randomValue = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(""+" is outside screen");
			}

			Debug.Log("chose number: "+randomValue);
			// Stored so later passes skip this index and the collider loop below can reach the
			// same pairs.
			randomNumber[i] = randomValue;

			// When RndRange returns 1 the left copy loses its picture, otherwise the right copy
			// does, so each chosen pair differs on exactly one side.
			if(Randomness.RndRange (1,3)==1)
			{
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else
			{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}

		// Enable colliders of objects to be found

		for(int i=0;i<numberOfObjects;i++)
		{
			// The right object's hiddenObjectName is used as the lookup; it is set to the same name
			// as the left twin in the scene.
			Debug.Log("Object to find is: "+hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			// StartGame turned every collider off and FindHiddenObjects scores only items whose
			// collider is on, so this call decides which objects can be scored.
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}

	/// <summary>
	/// Checked every frame while the round runs; it ends the round once the controller's found
	/// count reaches numberOfObjects.
	/// </summary>
	void Win () {

		if(GeneralSettings.world2GameNumberInLevel[6] == 1)
		{	
			if (gameController.numberOfHiddenObjects == numberOfObjects)
			{	
				// Clearing the flag stops Update, so the coins and points below are added only
				// once.
				Variables.startGame = false;
				StartCoroutine (WiatBeforeEnding());
				
				// Moves the level's game counter past 1, which also closes the guards in
				// StartGame, FindHiddenObjects and Win.
				GeneralSettings.world2GameNumberInLevel[6]++;

				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

				GeneralSettings.world2Points[6] += gameController.pointsSum;

				// Saves the new game number, coins and level points under these PlayerPrefs keys;
				// Save writes them out right away.
				PlayerPrefs.SetInt ("levelNineGameNumber", GeneralSettings.world2GameNumberInLevel[6]);
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt ("pointsInLevelNine", GeneralSettings.world2Points [6]);
				PlayerPrefs.Save ();
			}
		}
	}

	/// <summary>
	/// Waits one second, then schedules CallFinishLevelHolder 1.1 seconds later, so the high-score
	/// menu appears about 2.1 seconds after the win.
	/// </summary>
	IEnumerator WiatBeforeEnding(){

		yield return new WaitForSeconds (1f);
		Invoke("CallFinishLevelHolder",1.1f);
		
	}

	/// <summary>
	/// Clears the combo, opens the high-score menu and asks its script to run
	/// FinishHolderInHighScoreMenu; RequireReceiver makes Unity log an error if no component
	/// handles that message.
	/// </summary>
	void CallFinishLevelHolder(){
		
		gameController.ResetCombo ();
		gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}

	/// <summary>
	/// Handles one left click per frame and scores it when it lands on an object whose collider is
	/// enabled.
	/// </summary>
	void FindHiddenObjects () {
		
		if(GeneralSettings.world2GameNumberInLevel[6] == 1)
		{
			if (Input.GetMouseButtonDown (0)) {
				
				clickedOn = gameController.RaycastFunct2D (Input.mousePosition);
				
				string clickedOntest = gameController.RaycastFunct2D (Input.mousePosition);
				
				// Both raycasts use the same mouse position, and the click is acted on only when
				// the two names match.
				if (clickedOn.Equals (clickedOntest)) {
					
					// A background click counts as a wrong answer; true marks the left picture and
					// false the right.
					if (clickedOntest.Equals("BackgroundLeft")||clickedOntest.Equals("BackgroundRight"))
					{
						if(clickedOntest.Equals("BackgroundLeft"))
						{
							gameController.WrongAnswer(true);
						}
						else
						{
							gameController.WrongAnswer(false);
						}
					}
					else
					{
						
						// Clicks on UI buttons, the side colliders or nothing at all (an empty
						// name) are ignored without counting as wrong.
						if (clickedOntest.Equals("Buttons") || clickedOntest.Equals("BuyCoins") 
						    || clickedOntest.Equals("ButtonPause") || clickedOntest.Equals("ButtonHint") 
						    || clickedOntest.Equals(string.Empty) || clickedOntest.Equals("ColliderLeft") || clickedOntest.Equals("ColliderRight")) {
							return;
						} 
						else 
						{
							
							// Looks the object up again by its name, so object names must be
							// unique in the scene; GameObject.Find returns only active objects.
							GameObject item = GameObject.Find (clickedOntest);
							
							// Only enabled colliders score; SpawnCheckImage switches both twins'
							// colliders off, so a second click on either twin is ignored.
							if(item.collider2D.enabled == true)
							{
								
								SetBingo(clickedOntest,item);
								gameController.numberOfHiddenObjects ++;
								gameController.scoreText.text = (gameController.numberOfHiddenObjects + " / "+numberOfObjects);
								
								gameController.AddScore(pointsPerObject);
								
								// Both key and value are the found object's hiddenObjectName.
								key = GameObject.Find (clickedOntest).GetComponent<HiddenObject> ().hiddenObjectName;
								value = GameObject.Find (clickedOntest).GetComponent<HiddenObject> ().hiddenObjectName;
								
								gameController.ChangeObjectInList (key, value);
								
								gameController.FillCombo ();
								
								gameController.ResetWrongAnswers();
								
								gameController.DisableHint ();
								
								SpawnCheckImage(item);
							}
						}
					}
				}
			}
			
			// Runs every frame while this game is current, not only on clicks.
			gameController.ComboByTime();
		}	
	}

	/// <summary>
	/// Places a check mark over both twins and disables both their colliders, whichever side was
	/// clicked.
	/// </summary>
	public void SpawnCheckImage(GameObject item)
	{
		GameObject checkerObject;

		string itemName = item.name;

		string valueLeft,valueRight;
		char splitter = '_';
		// Names must have at least three underscore-separated parts; for "Object_7_Right" part 1
		// is "7" and part 2 is "Right".
		string[] objectName = itemName.Split (splitter);

		// With "Object_7_Right" clicked, valueLeft is "Object_7_Right" and valueRight is
		// "Object_7_Left"; with "Object_7_Left" clicked the two strings are the same but come from
		// the other branch, so the lookups below give the same pair either way.
		if(objectName[2]=="Right")
		{
			valueLeft = item.name;
			valueRight = "Object_"+objectName[1]+"_Left";
		}
		else
		{
			valueLeft = "Object_"+objectName[1]+"_Right";
			valueRight = item.name;
		}

		// The crossed names mean valueLeftObject ends up as the "_Left" twin and valueRightObject
		// as the "_Right" twin.
		GameObject valueLeftObject  = GameObject.Find(valueRight);
		GameObject valueRightObject = GameObject.Find(valueLeft);

		checkerObject = Instantiate (checker) as GameObject;
		checkerObject.transform.SetParent (canvasRight.transform, false);
		checkerObject.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		// The world position is turned into the canvas's local space; assigning it to
		// anchoredPosition keeps only x and y.
		checkerObject.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (valueRightObject.transform.position);
		checkerObject.SetActive (true);
		// Sibling index 0 makes the check mark render before, and so behind, the canvas's other
		// children.
		checkerObject.transform.SetSiblingIndex (0);
		valueLeftObject.collider2D.enabled = false;

		
		
		checkerObject = Instantiate (checker) as GameObject;
		checkerObject.transform.SetParent (canvasLeft.transform, false);
		checkerObject.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		checkerObject.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (valueLeftObject.transform.position);
		checkerObject.SetActive (true);
		checkerObject.transform.SetSiblingIndex (0);
		valueRightObject.collider2D.enabled = false;

	}

	/// <summary>
	/// Moves the shared bingo effect to the clicked object, replays its animation and sets the
	/// multiplier text from the combo flags.
	/// </summary>
	void SetBingo(string result, GameObject item)
	{
		string itemName = item.name;
		Debug.Log (itemName);
		
		char splitter = '_';
		string[] objectName = itemName.Split (splitter);
		
		// Part 2 of a name such as "Object_7_Left" picks the canvas; any other value leaves the
		// bingo under its current parent.
		if (objectName [2] == "Right") 
		{
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		} 
		else if(objectName [2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}
		
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// If the bingo state is already playing, it is rewound to normalized time 0 so each find
		// shows it from the start.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		// The first true flag wins in the order 2x to 6x; with none set the text is "X1".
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
