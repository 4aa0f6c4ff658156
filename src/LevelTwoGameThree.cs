/*
 * Runs the third game of level two, a spot-the-difference round shown through two cameras, one for
 * each copy of the scene. Start places both cameras at one random x, nudges the left camera by the
 * screen aspect, gives each object its translated word, then schedules StartGame. StartGame
 * switches all colliders off, picks the targets in RemoveFromScreen and sets Variables.startGame.
 * From then on, Update checks each tap and each win every frame. Each found object adds a point
 * total, a bingo animation and a pair of check marks. Variables.startGame and
 * GeneralSettings.gameNumberInLevel[1] (which must equal 3) gate every step, and the controller's
 * counters and UI are shared state.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

public class LevelTwoGameThree : MonoBehaviour {
	/// <summary>
	/// Shared level controller that holds the score text, the item list texts, the raycast and the
	/// combo, hint and wrong-answer logic this game calls into.
	/// </summary>
	public GameControllerLevelTwo gameController;

	/// <summary>
	/// Left and right copies of the same scene objects, matched by index; Start writes 42 entries
	/// in each, so both arrays need at least 42 elements in the same order.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// Public, but Start overwrites it with a new random value before use.
	/// </summary>
	public float randomCameraPosition;
	
	//GAME RELATED
	private List<string> keys;
	/// <summary>
	/// Holds the first raycast result of a tap, which must match a second raycast before the tap
	/// counts.
	/// </summary>
	private string clickedOn;
	private string key;
	private string value;
	private string test;
	/// <summary>
	/// Points passed to AddScore for each found object; set to 10000 in Start.
	/// </summary>
	private int pointsPerObject;
	/// <summary>
	/// Cached animator state, read in SetBingo to tell whether the bingo animation is already
	/// playing.
	/// </summary>
	private AnimatorStateInfo stateInfo;
	
	//Checker
	public GameObject checker;
	//Bingo canvases
	public GameObject canvasLeft;
	public GameObject canvasRight;

	/// <summary>
	/// Count of differences in a round; each found one raises gameController.numberOfHiddenObjects,
	/// and the round ends when that count equals this value.
	/// </summary>
	public int numberOfObjects = 5;
	/// <summary>
	/// Indices of the chosen targets; it has five slots, so numberOfObjects above five would index
	/// past its end.
	/// </summary>
	int[] randomNumber = new int[5];
	
	//Cameras
	public Camera cameraLeft;
	public Camera cameraRight;

	void Start () {
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		// With the default of 5 targets this shows "0 / 5"; FindHiddenObjects rewrites it after
		// each find.
		gameController.scoreText.text = "0 / " + numberOfObjects;

		//Randomize camera position in this game
		randomCameraPosition = Random.Range(-2.5f, 2.5f);
		// Both cameras get the same random x, so the two views are framed alike, and the target
		// picks in RemoveFromScreen depend on that framing.
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);
		
		// The left camera is then shifted slightly left by an amount that depends on the main
		// camera's aspect ratio.
		float xAxisCamLeft = cameraLeft.transform.position.x;


		// Example: a 1920x1080 screen gives aspect 1.777, which is above 1.7, so x drops by 0.075;
		// at 1.3 or below the final branch subtracts 0.058.
		if (Camera.main.aspect > 1.7f){ //16:9
			Debug.Log("16:9");
			xAxisCamLeft = xAxisCamLeft - 0.075f;
		}
		else if (Camera.main.aspect > 1.6f){ //15:9
			Debug.Log("15:9");
			xAxisCamLeft = xAxisCamLeft - 0.06f;
		}
		else if (Camera.main.aspect >= 1.6f){ //16:10
			Debug.Log("16:10");
			xAxisCamLeft = xAxisCamLeft - 0.06f;
		}
		else if (Camera.main.aspect >= 1.5f){ //3:2
			Debug.Log("3:2");
			xAxisCamLeft = xAxisCamLeft - 0.058f;
		}
		else if (Camera.main.aspect > 1.3f){ //4:3
			Debug.Log("4:3");
			xAxisCamLeft = xAxisCamLeft - 0.058f;
		}
		else {
			Debug.Log("unknown aspect");
			xAxisCamLeft = xAxisCamLeft - 0.058f;

		}

		Vector3 temp = new Vector3(xAxisCamLeft, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = temp;
		
		// Words are assigned by fixed index, so the object at each index must be the same item in
		// both arrays and match the LanguageManager entry used here.
		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.violin;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.rugbyBall;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.shoppingBag;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.shovel;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.toolbox;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.orangePlate;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.rustyCow;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.golfClub;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.bluePlate;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.vinyl;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.easel;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.helmet;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.oxygenTank;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.africanMask;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.pacifier;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldRadio;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.sock;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.teaCaddy;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.number2;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigeon;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.keepOutSign;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.paddle;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.toySun;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.cockroach;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.frog;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.snail;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipScaleModel;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBird;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenFlower;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
		
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.violin;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.rugbyBall;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.shoppingBag;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.shovel;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.toolbox;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.orangePlate;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.rustyCow;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.golfClub;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.bluePlate;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.vinyl;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.easel;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.helmet;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.oxygenTank;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.africanMask;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.pacifier;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldRadio;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.sock;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.teaCaddy;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.number2;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigeon;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.keepOutSign;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.paddle;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.toySun;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.cockroach;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.frog;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.snail;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipScaleModel;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBird;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenFlower;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
		
		// StartGame runs after the controller's start delay, so targets and input stay inactive
		// until then.
		Invoke("StartGame", gameController.startGameTime);
	}
	
	void StartGame(){
		// Runs only when level two's game counter is on this game (3); otherwise the round never
		// starts.
		if (GeneralSettings.gameNumberInLevel[1] == 3){
			Variables.startGame = true;
			// This loop indexes the right array with the left array's length, so the right array
			// must be at least as long. Every collider is switched off here, and RemoveFromScreen
			// later switches on only the chosen targets.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++){
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}

			// Maps hiddenObjectName to translatedWord for every left object. Dictionary.Add throws
			// on a duplicate key, so each hiddenObjectName must be unique within the left array.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++){
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			// The first four dictionary keys fill the four item texts; the array needs at least
			// four objects.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

			RemoveFromScreen();
		}
	}
	
	/// <summary>
	/// Called every frame. Once Win clears Variables.startGame, input, win checks and the
	/// wrong-answer pause all stop.
	/// </summary>
	void Update(){
		if (Variables.startGame){
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}
	
	/// <summary>
	/// Picks numberOfObjects distinct, visible objects and hides the picture of one copy of each,
	/// so each pick becomes a difference between the two views.
	/// </summary>
	public void RemoveFromScreen(){

		// World-space x bounds of the left camera's view, taken at its near clip plane; they limit
		// which objects may be picked.
		Vector3 screenBottomLeftCorner = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
		Vector3 screenBottomRightCorner = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

		for (int i = 0; i < randomNumber.Length; i++){
			// -1 marks an empty slot, because 0 is a valid index and would otherwise block object
			// 0 from being picked.
			randomNumber[i] = -1;
		}
		
		for (int i = 0; i < numberOfObjects; i++){

			int tempRndRange = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			while(randomNumber.Contains(tempRndRange)){
				tempRndRange = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}

			// Redraws until the left copy lies more than 0.2 units inside both horizontal edges,
			// and checks uniqueness again on each redraw. At least numberOfObjects objects must
			// meet this test, or the loop never ends.
			while(!(hiddenObjectsInThisGame_left[tempRndRange].transform.position.x > screenBottomLeftCorner.x+0.2f && hiddenObjectsInThisGame_left[tempRndRange].transform.position.x < screenBottomRightCorner.x-0.2f)){
				tempRndRange = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				while(randomNumber.Contains(tempRndRange)){
					tempRndRange = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}

			randomNumber[i] = tempRndRange;
			Debug.Log("i: " + i);

			// When the draw is 1 the left copy loses its picture, otherwise the right copy does.
			// Either way only one side shows the object.
			if (Randomness.RndRange(1, 3) == 1){
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else {
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}
		
		for (int i = 0; i < numberOfObjects; i++){
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			// Colliders are switched on by hiddenObjectName. Left and right copies carry the same
			// name, so both sides become tappable and a tap on either one counts.
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}
	
	/// <summary>
	/// Called every frame by Update. Clearing Variables.startGame first stops Update from calling
	/// this again, so the counter, coins and points change only once per round.
	/// </summary>
	void Win(){
		if(GeneralSettings.gameNumberInLevel[1] == 3 && gameController.numberOfHiddenObjects == numberOfObjects){
			Variables.startGame = false;
			StartCoroutine(WiatBeforeEnding());
			// Moving the counter to 4 also makes the == 3 checks here and in FindHiddenObjects
			// fail from now on.
			GeneralSettings.gameNumberInLevel[1]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[1] += gameController.pointsSum;
			
			// Stores the new game number, coins and level-two points so they persist between
			// sessions.
			PlayerPrefs.SetInt("levelTwoGameNumber", GeneralSettings.gameNumberInLevel[1]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelTwo", GeneralSettings.points[1]);
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Waits one second, then schedules CallFinishLevelHolder 1.1 seconds later, so the high-score
	/// menu opens about 2.1 seconds after the win.
	/// </summary>
	IEnumerator WiatBeforeEnding(){
		yield return new WaitForSeconds(1);
		Invoke("CallFinishLevelHolder", 1.1f);
	}
	
	/// <summary>
	/// Resets the combo, shows the high-score menu and sends FinishHolderInHighScoreMenu to the
	/// high-score script by message.
	/// </summary>
	void CallFinishLevelHolder(){
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}
	
	/// <summary>
	/// Sorts each tap into a miss, an ignored hit or a found target, and updates the controller's
	/// counters.
	/// </summary>
	void FindHiddenObjects(){
		if(GeneralSettings.gameNumberInLevel[1] == 3){
			if (Input.GetMouseButtonDown(0)) {
				
				// The same mouse position is raycast twice, and the tap is handled only if both
				// results are equal.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);
				
				Debug.Log("result: " + result);
				
				if(clickedOn.Equals(result)){
					// A tap on either background counts as a wrong answer; true marks the left
					// side and false the right.
					if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight")){
						Debug.Log("background: ");
						if (result.Equals("BackgroundLeft")){
							gameController.WrongAnswer(true);
						}
						else {
							gameController.WrongAnswer(false);
						}
					}
					else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight")){ //Button colliders
						Debug.Log("other: ");
						return;
					}
					else {
						Debug.Log("object: ");

						GameObject item = GameObject.Find(result);
						// Only enabled colliders count. SpawnCheckImage disables both copies, so a
						// found object cannot score twice.
						if (item.collider2D.enabled){
							
							SetBingo(result, item);

							// This count is the one Win compares with numberOfObjects.
							gameController.numberOfHiddenObjects++;
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							gameController.AddScore(pointsPerObject);
							
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
							
							// Passes the found object's name and word to the controller's item
							// list.
							gameController.ChangeObjectInList(key, value);
							
							gameController.FillCombo();
							gameController.ResetWrongAnswers();
							gameController.DisableHint();
							
							SpawnCheckImage(item);
						}
					}
				}
			}
			
			// Runs every frame during this game, tap or not, except on frames that return early
			// above.
			gameController.ComboByTime();
		}
	}

	/// <summary>
	/// Places a check mark over both copies of a found object and disables both of their colliders.
	/// </summary>
	public void SpawnCheckImage(GameObject item){

		GameObject tempGO;
		string itemName = item.name;
		string rightName;
		string leftName;
		char splitChar = '_';
		// Names must follow Object_<id>_<side>. For example, "Object_12_Right" splits into Object,
		// 12, Right, which gives leftName "Object_12_Left". An extra underscore in the name would
		// shift these parts.
		string[] subStr = itemName.Split(splitChar);

		if (subStr[2] == "Right"){
			rightName = item.name;
			leftName = "Object_" + subStr[1] + "_Left";
		}
		else {
			rightName = "Object_" + subStr[1] + "_Right";
			leftName = item.name;
		}

		GameObject hiddenObjectLeft = GameObject.Find(leftName);
		GameObject hiddenObjectRight = GameObject.Find(rightName);

		tempGO = Instantiate(checker) as GameObject;
		tempGO.transform.SetParent(canvasRight.transform, false);
		tempGO.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		// Converts the right object's world position into the right canvas's local space for the
		// marker's anchored position.
		tempGO.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(hiddenObjectRight.transform.position);
		tempGO.SetActive(true);
		// Sibling index 0 makes the marker the canvas's first child, so the canvas draws it before
		// its other children.
		tempGO.transform.SetSiblingIndex(0);
		hiddenObjectLeft.collider2D.enabled = false;

		tempGO = Instantiate(checker) as GameObject;
		tempGO.transform.SetParent(canvasLeft.transform, false);
		tempGO.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		tempGO.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(hiddenObjectLeft.transform.position);
		tempGO.SetActive(true);
		tempGO.transform.SetSiblingIndex(0);
		hiddenObjectRight.collider2D.enabled = false;
	}

	/// <summary>
	/// Moves the shared bingo effect onto the tapped side's canvas and over the item, replays its
	/// animation and shows the current combo multiplier.
	/// </summary>
	void SetBingo(string result, GameObject item){

		string itemName = item.name;
		Debug.Log(itemName);
		char splitChar = '_';
		string[] subStr = itemName.Split(splitChar);

		// Uses the same Object_<id>_<side> name split as SpawnCheckImage. A name with any other
		// side part leaves the bingo on its current canvas.
		if (subStr[2] == "Right"){
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if (subStr[2] == "Left"){
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}

		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		// If the bingo state is already playing, it is restarted at normalized time 0 on the first
		// matching layer (-1) so the animation plays again for a quick second find.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash){
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = item.transform.position;

		// The first true combo flag, checked from 2x up to 6x, sets the text; with none set it
		// shows X1.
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
		else{
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
	}
}
