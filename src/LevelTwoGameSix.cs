/*
 * Runs one spot-the-difference round: two cameras show a left and a right copy of the same scene,
 * and a set of objects has its picture hidden on one side only. Start offsets the cameras, gives
 * every object on both sides its translated word, then schedules StartGame. StartGame disables all
 * colliders, builds the controller's name-to-word dictionary and calls RemoveFromScreen, which
 * picks the objects to find and re-enables their colliders. From then on, each frame Update routes
 * clicks through FindHiddenObjects and checks Win. Win stops the round once the controller's found
 * count reaches numberOfObjects, saves the progress and opens the high score menu after a delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;

public class LevelTwoGameSix : MonoBehaviour {

	// Hidden objets in level array

	public GameControllerLevelTwo gameController;
	/// <summary>
	/// Both arrays are read by index in step. Start writes indices 0 to 41, so each needs at least
	/// 42 entries, and slot i on the right must be the same object as slot i on the left.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// Counts the objects to find and is the win target. It must not exceed the seven slots of
	/// randomNumber, or RemoveFromScreen indexes past the array.
	/// </summary>
	public int numberOfObjects = 7;
	/// <summary>
	/// Snapshot of the dictionary's keys, taken in StartGame so the four item labels can be filled
	/// by position.
	/// </summary>
	List<string> keys;
	/// <summary>
	/// Holds the name hit by the latest click; it is compared with a second raycast at the same
	/// point.
	/// </summary>
	string clickedOn;
	string key;
	string value;
	string test;
	/// <summary>
	/// Points handed to the controller for each find; set to 10000 in Start.
	/// </summary>
	int pointsPerObject;
	private AnimatorStateInfo stateInfo;
	/// <summary>
	/// Template that SpawnCheckImage clones once per side to mark a found object.
	/// </summary>
	public GameObject checker;
	public GameObject canvasLeft;
	public GameObject canvasRight;

	public Camera cameraLeft;
	public Camera cameraRight;
	/// <summary>
	/// Public, but Start overwrites it with a fresh random value on every run.
	/// </summary>
	public float randomCameraPosition;

	/// <summary>
	/// Indices of the objects chosen to find. The array starts filled with zeros, and the Contains
	/// checks treat those zeros as taken, so index 0 is never drawn.
	/// </summary>
	int[] randomNumber = new int[7];

	/// <summary>
	/// Runs once when the component starts. Every step here is setup for the delayed StartGame call
	/// at its end.
	/// </summary>
	void Start (){
		// Set text of score
		clickedOn = 
		key = 
		value = string.Empty;

		// The score label starts at "0 / 7" with the default count.
		pointsPerObject = 10000;
		gameController.scoreText.text = "0 / " + numberOfObjects;
		// UnityEngine.Random.Range with floats includes both ends. Both cameras get the same X, so
		// the two views stay aligned before the left one is nudged.
		randomCameraPosition = UnityEngine.Random.Range(-2.5f, 2.5f);
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		float positionCamLeft;
		float y;
		float z;

		positionCamLeft = cameraLeft.transform.position.x;
		y = cameraLeft.transform.position.y;
		z = cameraLeft.transform.position.z;

		// Shifts the left camera further left by an amount chosen from the main camera's aspect
		// ratio. A 16:9 screen (about 1.778) passes the first test, and the left camera moves
		// 0.075 to the left.
		if(Camera.main.aspect > (17/10.0f)){
			Debug.Log("16:9");
			positionCamLeft -= 0.075f;
		} 
		else if(Camera.main.aspect > (16/10.0f)){
			Debug.Log("15:9");
			positionCamLeft -= 0.06f;
		}
		else if(Camera.main.aspect >= (16/10.0f)){
			Debug.Log("16:10");
			positionCamLeft -= 0.06f;
		}
		else if(Camera.main.aspect >= (15/10.0f)){
			Debug.Log("3:2");
			positionCamLeft -= 0.058f;
		}
		else if(Camera.main.aspect > (13/10.0f)){
			Debug.Log("4:3");
			positionCamLeft -= 0.058f;
		} else {
			Debug.Log("unknown aspect");
			positionCamLeft -= 0.058f;
		}
		// Only X changes; the left camera keeps its Y and Z.
		Vector3 newPosition = new Vector3(positionCamLeft, y, z);
		cameraLeft.transform.position = newPosition;

		// Gives each object on both sides its word from LanguageManager. Index order must match
		// the objects placed in the two arrays, or labels and pictures disagree.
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

		// The left side gets the same word per index as the right. The dictionary in StartGame
		// reads its words from this side.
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

		// Wait for scene to enter and then start game
		Invoke("StartGame", gameController.startGameTime);
		
	}
	
	/// <summary>
	/// Does nothing unless game six of level two is the current game. It runs once, through the
	/// Invoke in Start.
	/// </summary>
	private void StartGame (){
		if(GeneralSettings.gameNumberInLevel[1] == 6){
			// Setting this flag is what lets Update start processing clicks and win checks.
			Variables.startGame = true;
			
			// Turns off every collider on both sides, so no click registers until RemoveFromScreen
			// enables the chosen ones. The loop uses the left array's length for both arrays.
			for(int i=0;i<hiddenObjectsInThisGame_left.Length;i++){
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}

			// Set dictionary and its values, keys
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			
			// Keyed by hiddenObjectName from the left objects. Dictionary.Add throws on a
			// duplicate name, so each left object needs a distinct name.
			for(int i=0;i<hiddenObjectsInThisGame_left.Length;i++){
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, 
				                           				   hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

			// Fills the four visible item labels with the words of the first four keys in the
			// snapshot list. The dictionary therefore needs at least four entries.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

			RemoveFromScreen();
		}
	}
	
	/// <summary>
	/// Does nothing until StartGame sets Variables.startGame. Win clears that flag, which stops
	/// this per-frame work after a win.
	/// </summary>
	private void Update (){
		
		if(Variables.startGame){
			FindHiddenObjects();
			Win();

			// Runs every frame of the round, so the controller can pause after repeated wrong
			// answers.
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}

	/// <summary>
	/// Chooses numberOfObjects distinct objects that lie inside the left camera's view and hides
	/// each one's picture on one side. It then enables colliders only for the chosen objects.
	/// </summary>
	public void RemoveFromScreen(){
		// The viewport corners (0,0) and (1,0) at the near clip plane give the world X of the left
		// camera's left and right edges.
		Vector3 leftEdgeLeftCamera = cameraLeft.ViewportToWorldPoint(new Vector3(0.0f, 0.0f, cameraLeft.nearClipPlane));  
		Vector3 rightEdgeLeftCamera = cameraLeft.ViewportToWorldPoint(new Vector3(1f, 0.0f, cameraLeft.nearClipPlane)); 
		
		for(int i=0; i<numberOfObjects; i++){
			int randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

			// Redraws until the index is not already in randomNumber, so no object is chosen
			// twice.
			while(randomNumber.Contains(randomIndex)){
				randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}

			// Rejects objects within 0.2 world units of either edge of the left view. Each redraw
			// again skips indices already in use, and the loop then tests the new index's
			// position. If the edge is at X = -3, an object at -2.85 is rejected and one at -2.7
			// is kept.
			while(hiddenObjectsInThisGame_left[randomIndex].transform.position.x <= leftEdgeLeftCamera.x + 0.2f ||
			      hiddenObjectsInThisGame_left[randomIndex].transform.position.x >= rightEdgeLeftCamera.x - 0.2f){

				randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

				while(randomNumber.Contains(randomIndex)){
					randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}

				Debug.Log(" is outside screen");
			}

			// The index is stored before the next pass, so later draws treat it as taken.
			randomNumber[i] = randomIndex;
			Debug.Log("i: " + i);
			// A coin-style draw picks the side. The "AnimationHolder/Picture" child is turned off
			// on only one side, and that missing picture is the difference the player must find.
			if(Randomness.RndRange(1, 3) == 1){
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			} else {
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}


		// Colliders are enabled by hiddenObjectName only after all seven indices are fixed.
		// StartGame disabled every collider first, so only these seven objects can register a
		// find.
		for(int i=0;i<numberOfObjects;i++){
			// Reads the right-side object for each chosen index. Since both sides share words and
			// names per index, either side gives the same value.
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}
	
	/// <summary>
	/// Fires once the controller's found count equals numberOfObjects. Clearing Variables.startGame
	/// stops Update, so the coins, points and save below happen once per round.
	/// </summary>
	private void Win(){
		if(GeneralSettings.gameNumberInLevel[1] == 6){
			if(gameController.numberOfHiddenObjects == numberOfObjects){ 
				Debug.Log("Win");
				Variables.startGame = false;
				StartCoroutine(WiatBeforeEnding());
				
				// Writes back the same value the enclosing check requires, so the game number
				// saved below is 6.
				GeneralSettings.gameNumberInLevel[1] = 6;
				
				
				// Adds the end-of-level coin bonus and the controller's point sum. The totals are
				// then written to PlayerPrefs under fixed keys, and Save flushes them.
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.points[1] += gameController.pointsSum;
				
				PlayerPrefs.SetInt("levelTwoGameNumber", GeneralSettings.gameNumberInLevel[1]);
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt("pointsInLevelTwo", GeneralSettings.points[1]);
				PlayerPrefs.Save();
			}
		}
	}
	/// <summary>
	/// With the one-second wait and the 1.1-second Invoke, the high score menu opens about 2.1
	/// seconds after the win.
	/// </summary>
	private IEnumerator WiatBeforeEnding(){
		yield return new WaitForSeconds(1f);
		Invoke("CallFinishLevelHolder", 1.1f);
	}

	/// <summary>
	/// Resets the combo before showing the high score menu. RequireReceiver makes SendMessage log
	/// an error if no method named FinishHolderInHighScoreMenu exists on that object.
	/// </summary>
	void CallFinishLevelHolder(){
		gameController.ResetCombo();

		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}
	
	/// <summary>
	/// Sorts a left click into a background miss, a UI or frame hit to ignore, or a hit on a hidden
	/// object. Only the last case counts as a find.
	/// </summary>
	private void FindHiddenObjects(){
		if(GeneralSettings.gameNumberInLevel[1] == 6){
			if(Input.GetMouseButtonDown(0)){
				clickedOn =  gameController.RaycastFunct2D(Input.mousePosition);
				// Casts a second ray at the same screen point; the click is handled only if both
				// casts return the same name.
				string result = gameController.RaycastFunct2D(Input.mousePosition);
				Debug.Log("result: " + result);
				if(clickedOn.Equals(result)){
					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight")){
						Debug.Log("background: " + result);
						
						// The bool passed tells WrongAnswer which side's background was clicked:
						// true for left, false for right.
						if(result.Equals("BackgroundLeft")){
							gameController.WrongAnswer(true);
						} else {
							gameController.WrongAnswer(false);
						}
						
					} else if(result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight")){
						// Hit don't know what
						Debug.Log("other: ");
						return;
						
					} else {
						// We click on hidden object
						Debug.Log("object: ");
						
						// Any other name is taken to be a hidden object. GameObject.Find looks it
						// up by that name.
						GameObject item = GameObject.Find(result);

						// Only objects chosen in RemoveFromScreen have an enabled collider, and
						// SpawnCheckImage turns both sides' colliders off after a find. So each
						// object counts at most once, whichever side is clicked.
						if(item.collider2D.enabled){ // To prevent clicking on already founded items
							
							SetBingo(result, item);
							
							// Updates the count that Win compares with numberOfObjects.
							gameController.numberOfHiddenObjects++;
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							
							gameController.AddScore(pointsPerObject);
							
							// Reads the name and word from the clicked object, so the controller
							// can update its list entry for it.
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
							gameController.ChangeObjectInList(key, value);
							gameController.FillCombo();
							
							gameController.ResetWrongAnswers();
							gameController.DisableHint();
							
							// Called last, after scoring, because it disables the colliders the
							// check above relies on.
							SpawnCheckImage(item);
						}
					}
				}
			}
			
			// Runs every frame of the round, click or not.
			gameController.ComboByTime();
		}
	}

	/// <summary>
	/// Marks a find on both screens and disables both copies' colliders. Names must have the form
	/// Object_&lt;id&gt;_Left or Object_&lt;id&gt;_Right. Clicking "Object_12_Right" gives left =
	/// "Object_12_Left" and right = the clicked name.
	/// </summary>
	public void SpawnCheckImage(GameObject item){
		GameObject clone;
		string name = item.name;
		string left;
		string right;
		char delimiter = '_';
		string[] parts = name.Split(new char[]{delimiter});
		// Any third part other than "Right" is treated as the left copy. A name with fewer than
		// three parts throws here.
		if(parts[2] == "Right"){
			right = item.name;
			left = "Object_" + parts[1] + "_Left";
		} else {
			right = "Object_" + parts[1] + "_Right";
			left = item.name;
		}

		// Both copies are looked up by name, so a missing twin makes the lookup return null and
		// the next step fail.
		GameObject leftCollider = GameObject.Find(left);
		GameObject rightCollider = GameObject.Find(right);

		clone = Instantiate(checker) as GameObject;
		clone.transform.SetParent(canvasRight.transform, false);
		clone.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		// Converts the right object's world position into the right canvas's local space and uses
		// it as the marker's anchored position, so the marker sits over the object.
		clone.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightCollider.transform.position);
		clone.SetActive(true);
		// Moving the marker to sibling index 0 draws it before the canvas's other children.
		clone.transform.SetSiblingIndex(0);

		leftCollider.collider2D.enabled = false;

		clone = Instantiate(checker) as GameObject;
		clone.transform.SetParent(canvasLeft.transform, false);
		clone.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		clone.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftCollider.transform.position);
		clone.SetActive(true);
		clone.transform.SetSiblingIndex(0);

		// Disabling both colliders, not only the clicked one, stops the twin on the other screen
		// from scoring the same object again.
		rightCollider.collider2D.enabled = false;
	}


	
	/// <summary>
	/// Moves the shared "bingo" effect onto the canvas of the side that was clicked and places it
	/// on the object. It then shows the current combo multiplier.
	/// </summary>
	private void SetBingo(string result, GameObject item){
		string name = item.name;
		Debug.Log(name);

		char delimiter = '_';
		string[] parts = name.Split(new char[]{delimiter});

		// Only "Right" and "Left" move the effect; any other suffix leaves it on its current
		// canvas.
		if(parts[2] == "Right"){
			gameController.bingos.bingo.transform.parent = canvasRight.transform;
		} else if(parts[2] == "Left"){
			gameController.bingos.bingo.transform.parent = canvasLeft.transform;
		}
		
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		// If the effect is already in its bingo state, replaying from time 0 restarts it, so quick
		// successive finds each show the full animation.
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash){
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		// The first true flag in the order 2x to 6x sets the text; with none set it shows "X1".
		if(gameController.combos.combo2x){
			gameController.bingos.bingoMultiplierText.text = "X2";
		} else if(gameController.combos.combo3x){
			gameController.bingos.bingoMultiplierText.text = "X3";
		} else if(gameController.combos.combo4x){
			gameController.bingos.bingoMultiplierText.text = "X4";
		} else if(gameController.combos.combo5x){
			gameController.bingos.bingoMultiplierText.text = "X5";
		} else if(gameController.combos.combo6x){
			gameController.bingos.bingoMultiplierText.text = "X6";
		} else {
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
	}
}
