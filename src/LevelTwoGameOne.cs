/*
 * Runs one spot-the-difference round over two mirrored sets of hidden objects, one set seen
 * through a left camera and one through a right camera. Start places both cameras at the same
 * random horizontal offset, nudges the left camera by an amount chosen from the screen aspect, and
 * gives paired objects their translated words. After a delay it calls StartGame, which builds the
 * controller's word dictionary and then RemoveFromScreen. RemoveFromScreen picks distinct object
 * pairs and hides the picture of one copy in each pair. Update then routes clicks through
 * FindHiddenObjects and checks Win each frame until every picked pair has been found.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

public class LevelTwoGameOne : MonoBehaviour {

	public GameControllerLevelTwo gameController;
	/// <summary>
	/// Paired with the right array by index: element i on each side gets the same word in Start,
	/// and RemoveFromScreen hides one copy of pair i. Each array needs at least 42 elements, and
	/// the right array must be at least as long as the left one.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// Snapshot of the dictionary's keys taken in StartGame; only its first four entries are read.
	/// </summary>
	List<string> keys;
	/// <summary>
	/// Set from a raycast on each click and then compared against a second raycast at the same
	/// mouse position.
	/// </summary>
	string clickedOn;
	string key;
	string value;
	string test;
	/// <summary>
	/// Set to 10000 in Start and passed to AddScore once for each object found.
	/// </summary>
	int pointsPerObject;
	AnimatorStateInfo stateInfo;

	/// <summary>
	/// Must not exceed the length of randomNumber, which is 4, because RemoveFromScreen writes
	/// randomNumber[i] for each i below this count.
	/// </summary>
	public int numberOfObjects = 4;
	/// <summary>
	/// Indices of the pairs picked by RemoveFromScreen. A value of -1 marks an unused slot, and no
	/// real index can be -1.
	/// </summary>
	private int[] randomNumber = new int [4];
	public GameObject checker;
	public GameObject canvasLeft;
	public GameObject canvasRight;
	public Camera cameraLeft;
	public Camera cameraRight;
	/// <summary>
	/// Any value set in the Inspector is replaced in Start.
	/// </summary>
	public float randomCameraPosition;

	/// <summary>
	/// Works in order: camera placement, then word assignment, then a delayed StartGame, so both
	/// object arrays are labelled before the round begins.
	/// </summary>
	void Start(){
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		gameController.scoreText.text = "0 / "+numberOfObjects;
		// Both cameras get the same x position, so the two views stay aligned before the left
		// camera's aspect-based shift.
		randomCameraPosition = Random.Range(-2.5f, 2.5f);
		cameraLeft.transform.position = new Vector3(randomCameraPosition,cameraLeft.transform.position.y,cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition,cameraRight.transform.position.y,cameraRight.transform.position.z);
		// The shift is taken from the left camera's new x. With a 16:9 screen the aspect is about
		// 1.778, which is above 1.7, so 0.075 is subtracted: for x = 1.0 the left camera ends at
		// 0.925. A 4:3 screen (1.333) falls to the fifth branch and loses 0.058.
		float localPosition= cameraLeft.transform.position.x;
		if(Camera.main.aspect>1.7f){
			Debug.Log("16:9");
			localPosition-=0.075f;
		}
		else if(Camera.main.aspect>1.6f){
			Debug.Log("15:9");
			localPosition-=0.06f;
		}
		else if(Camera.main.aspect>=1.6f){
			Debug.Log("16:10");
			localPosition-=0.06f;
		}
		else if(Camera.main.aspect>=1.5f){
			Debug.Log("3:2");
			localPosition-=0.058f;
		}
		else if(Camera.main.aspect>1.3f){
			Debug.Log("4:3");
			localPosition-=0.058f;
		}
		else{
			Debug.Log("unknown aspect");
			localPosition-=0.058f;
		}

		// Only the left camera gets the shifted x; the right camera keeps the unshifted random
		// value.
		Vector3 localPosition2 = new Vector3(localPosition,cameraLeft.transform.position.y,cameraLeft.transform.position.z);

		this.cameraLeft.transform.position = localPosition2;


		// Right-side words, assigned in the same index order as the left side below, so that the
		// objects at index i on both sides share a word.
		hiddenObjectsInThisGame_right [0].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
		hiddenObjectsInThisGame_right [1].GetComponent<HiddenObject>().translatedWord = LanguageManager.violin;
		hiddenObjectsInThisGame_right [2].GetComponent<HiddenObject>().translatedWord = LanguageManager.rugbyBall;
		hiddenObjectsInThisGame_right [3].GetComponent<HiddenObject>().translatedWord = LanguageManager.shoppingBag;
		hiddenObjectsInThisGame_right [4].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
		hiddenObjectsInThisGame_right [5].GetComponent<HiddenObject>().translatedWord = LanguageManager.shovel;
		hiddenObjectsInThisGame_right [6].GetComponent<HiddenObject>().translatedWord = LanguageManager.toolbox;
		hiddenObjectsInThisGame_right [7].GetComponent<HiddenObject>().translatedWord = LanguageManager.orangePlate;
		hiddenObjectsInThisGame_right [8].GetComponent<HiddenObject>().translatedWord = LanguageManager.rustyCow;
		hiddenObjectsInThisGame_right [9].GetComponent<HiddenObject>().translatedWord = LanguageManager.golfClub;
		hiddenObjectsInThisGame_right [10].GetComponent<HiddenObject>().translatedWord = LanguageManager.bluePlate;
		hiddenObjectsInThisGame_right [11].GetComponent<HiddenObject>().translatedWord = LanguageManager.vinyl;
		hiddenObjectsInThisGame_right [12].GetComponent<HiddenObject>().translatedWord = LanguageManager.easel;
		hiddenObjectsInThisGame_right [13].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_right [14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
		hiddenObjectsInThisGame_right [15].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
		hiddenObjectsInThisGame_right [16].GetComponent<HiddenObject>().translatedWord = LanguageManager.helmet;
		hiddenObjectsInThisGame_right [17].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_right [18].GetComponent<HiddenObject>().translatedWord = LanguageManager.oxygenTank;
		hiddenObjectsInThisGame_right [19].GetComponent<HiddenObject>().translatedWord = LanguageManager.africanMask;
		hiddenObjectsInThisGame_right [20].GetComponent<HiddenObject>().translatedWord = LanguageManager.pacifier;
		hiddenObjectsInThisGame_right [21].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldRadio;
		hiddenObjectsInThisGame_right [22].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame_right [23].GetComponent<HiddenObject>().translatedWord = LanguageManager.sock;
		hiddenObjectsInThisGame_right [24].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_right [25].GetComponent<HiddenObject>().translatedWord = LanguageManager.teaCaddy;
		hiddenObjectsInThisGame_right [26].GetComponent<HiddenObject>().translatedWord = LanguageManager.number2;
		hiddenObjectsInThisGame_right [27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigeon;
		hiddenObjectsInThisGame_right [28].GetComponent<HiddenObject>().translatedWord = LanguageManager.keepOutSign;
		hiddenObjectsInThisGame_right [29].GetComponent<HiddenObject>().translatedWord = LanguageManager.paddle;
		hiddenObjectsInThisGame_right [30].GetComponent<HiddenObject>().translatedWord = LanguageManager.toySun;
		hiddenObjectsInThisGame_right [31].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
		hiddenObjectsInThisGame_right [32].GetComponent<HiddenObject>().translatedWord = LanguageManager.cockroach;
		hiddenObjectsInThisGame_right [33].GetComponent<HiddenObject>().translatedWord = LanguageManager.frog;
		hiddenObjectsInThisGame_right [34].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_right [35].GetComponent<HiddenObject>().translatedWord = LanguageManager.snail;
		hiddenObjectsInThisGame_right [36].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
		hiddenObjectsInThisGame_right [37].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipScaleModel;
		hiddenObjectsInThisGame_right [38].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBird;
		hiddenObjectsInThisGame_right [39].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenFlower;
		hiddenObjectsInThisGame_right [40].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
		hiddenObjectsInThisGame_right [41].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;

		// Left-side words. StartGame keys its dictionary by these, so no two left entries may
		// share a word.
		hiddenObjectsInThisGame_left [0].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
		hiddenObjectsInThisGame_left [1].GetComponent<HiddenObject>().translatedWord = LanguageManager.violin;
		hiddenObjectsInThisGame_left [2].GetComponent<HiddenObject>().translatedWord = LanguageManager.rugbyBall;
		hiddenObjectsInThisGame_left [3].GetComponent<HiddenObject>().translatedWord = LanguageManager.shoppingBag;
		hiddenObjectsInThisGame_left [4].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
		hiddenObjectsInThisGame_left [5].GetComponent<HiddenObject>().translatedWord = LanguageManager.shovel;
		hiddenObjectsInThisGame_left [6].GetComponent<HiddenObject>().translatedWord = LanguageManager.toolbox;
		hiddenObjectsInThisGame_left [7].GetComponent<HiddenObject>().translatedWord = LanguageManager.orangePlate;
		hiddenObjectsInThisGame_left [8].GetComponent<HiddenObject>().translatedWord = LanguageManager.rustyCow;
		hiddenObjectsInThisGame_left [9].GetComponent<HiddenObject>().translatedWord = LanguageManager.golfClub;
		hiddenObjectsInThisGame_left [10].GetComponent<HiddenObject>().translatedWord = LanguageManager.bluePlate;
		hiddenObjectsInThisGame_left [11].GetComponent<HiddenObject>().translatedWord = LanguageManager.vinyl;
		hiddenObjectsInThisGame_left [12].GetComponent<HiddenObject>().translatedWord = LanguageManager.easel;
		hiddenObjectsInThisGame_left [13].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_left [14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
		hiddenObjectsInThisGame_left [15].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
		hiddenObjectsInThisGame_left [16].GetComponent<HiddenObject>().translatedWord = LanguageManager.helmet;
		hiddenObjectsInThisGame_left [17].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_left [18].GetComponent<HiddenObject>().translatedWord = LanguageManager.oxygenTank;
		hiddenObjectsInThisGame_left [19].GetComponent<HiddenObject>().translatedWord = LanguageManager.africanMask;
		hiddenObjectsInThisGame_left [20].GetComponent<HiddenObject>().translatedWord = LanguageManager.pacifier;
		hiddenObjectsInThisGame_left [21].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldRadio;
		hiddenObjectsInThisGame_left [22].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame_left [23].GetComponent<HiddenObject>().translatedWord = LanguageManager.sock;
		hiddenObjectsInThisGame_left [24].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_left [25].GetComponent<HiddenObject>().translatedWord = LanguageManager.teaCaddy;
		hiddenObjectsInThisGame_left [26].GetComponent<HiddenObject>().translatedWord = LanguageManager.number2;
		hiddenObjectsInThisGame_left [27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigeon;
		hiddenObjectsInThisGame_left [28].GetComponent<HiddenObject>().translatedWord = LanguageManager.keepOutSign;
		hiddenObjectsInThisGame_left [29].GetComponent<HiddenObject>().translatedWord = LanguageManager.paddle;
		hiddenObjectsInThisGame_left [30].GetComponent<HiddenObject>().translatedWord = LanguageManager.toySun;
		hiddenObjectsInThisGame_left [31].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
		hiddenObjectsInThisGame_left [32].GetComponent<HiddenObject>().translatedWord = LanguageManager.cockroach;
		hiddenObjectsInThisGame_left [33].GetComponent<HiddenObject>().translatedWord = LanguageManager.frog;
		hiddenObjectsInThisGame_left [34].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_left [35].GetComponent<HiddenObject>().translatedWord = LanguageManager.snail;
		hiddenObjectsInThisGame_left [36].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
		hiddenObjectsInThisGame_left [37].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipScaleModel;
		hiddenObjectsInThisGame_left [38].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBird;
		hiddenObjectsInThisGame_left [39].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenFlower;
		hiddenObjectsInThisGame_left [40].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
		hiddenObjectsInThisGame_left [41].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;

		// StartGame runs after the controller's startGameTime seconds. Until then
		// Variables.startGame is not set here, so Update does nothing.
		Invoke("StartGame",gameController.startGameTime);
	}

	/// <summary>
	/// Runs only while this is game 1 of level two. It sets the start flag, turns off every object
	/// collider, builds the word dictionary and then chooses the targets.
	/// </summary>
	void StartGame()
	{
		if(GeneralSettings.gameNumberInLevel[1] == 1){
			Variables.startGame = true;

			// Indexes the right array with the left array's length, so the right array must hold
			// at least as many objects.
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length;i++){
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}

			//set up hiddenObjectsDictionary
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			// Each translated word is both key and value. Dictionary.Add throws ArgumentException
			// on a duplicate key, so two left objects with the same word would stop the setup
			// here.
			for(int i = 0 ; i < hiddenObjectsInThisGame_left.Length; i++){
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord,hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			// The four list labels are filled from the first four keys in the dictionary's
			// enumeration order, so at least four objects must exist.
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

			// Must run after the dictionary exists, since EnableCollider does nothing while it is
			// empty.
			RemoveFromScreen();
		}
	}

	/// <summary>
	/// While the start flag is set, each frame handles input first, then checks for a win, then
	/// lets the controller pause after repeated wrong answers.
	/// </summary>
	void Update(){

		if(Variables.startGame){
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}

	/// <summary>
	/// Chooses numberOfObjects distinct pairs whose left copy lies inside the left camera's
	/// horizontal view, hides one side's picture for each pair, and asks the controller to enable
	/// each chosen pair by its hiddenObjectName.
	/// </summary>
	public void RemoveFromScreen()
	{

		// Both points lie on the bottom edge of the left camera's view. Only their x values are
		// used, as the left and right screen bounds in world units.
		var screenBottomLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
		var screenBottomRight = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

		// Clears earlier picks so that Contains matches only picks from this call.
		for(int i = 0; i < randomNumber.Length;i++){
			randomNumber[i] = -1;
		}

		// Loops until a pick is found, so the left array must contain at least numberOfObjects
		// objects more than 0.2 units inside both bounds. Otherwise this never ends.
		for(int i = 0; i < numberOfObjects;i++){
			int j = Randomness.RndRange(0,hiddenObjectsInThisGame_left.Length);

			while(randomNumber.Contains(j)){
				j=Randomness.RndRange(0,hiddenObjectsInThisGame_left.Length);
			}

			// Rejects objects within 0.2 world units of either screen edge. Each re-pick also
			// repeats the distinct-index check, so the accepted j is both unused and on screen.
			while(hiddenObjectsInThisGame_left[j].transform.position.x<=screenBottomLeft.x+0.2f ||
				hiddenObjectsInThisGame_left[j].transform.position.x>=screenBottomRight.x-0.2f)
			{
				j=Randomness.RndRange(0,hiddenObjectsInThisGame_left.Length);
				while(randomNumber.Contains(j)){
					j=Randomness.RndRange(0,hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			} 


			// Stored before the next pick, so later iterations cannot choose the same pair again.
			randomNumber[i] = j;
			// When k is 1, the left copy's picture is switched off; any other value switches off
			// the right copy. The difference can therefore appear on either side.
			int k = Randomness.RndRange(1,3);
			if(k==1){
				hiddenObjectsInThisGame_left [randomNumber[i]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive (false);
			} else {
				hiddenObjectsInThisGame_right [randomNumber[i]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive (false);
			}
		}
		// Enabling is done by hiddenObjectName through the controller, after all picks are made.
		for(int i = 0; i < numberOfObjects;i++){
			// Uses the right-side object's name for each chosen pair, whichever side had its
			// picture hidden.
			Debug.Log ("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject> ().translatedWord);
			gameController.EnableCollider (hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject> ().hiddenObjectName);
		}


	}

	/// <summary>
	/// Fires when the controller's found-object counter reaches numberOfObjects during game 1 of
	/// level two. It adds the level's coins and points, advances the game number and saves them to
	/// PlayerPrefs.
	/// </summary>
	void Win()
	{
		if(GeneralSettings.gameNumberInLevel[1] == 1 && gameController.numberOfHiddenObjects == numberOfObjects){
			// Clearing the flag first stops Update from calling Win again, and incrementing
			// gameNumberInLevel[1] below makes the guard false as well, so the rewards are added
			// once.
			Variables.startGame = false;
			StartCoroutine(WiatBeforeEnding());
			GeneralSettings.gameNumberInLevel[1]++;

			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[1] += gameController.pointsSum;


			// Saves the new game number, coin total and level-two points so that they are kept
			// after the app restarts.
			PlayerPrefs.SetInt("levelTwoGameNumber", GeneralSettings.gameNumberInLevel[1]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelTwo", GeneralSettings.points[1]);
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Waits one second of scaled time and then schedules CallFinishLevelHolder 1.1 seconds later.
	/// The high score menu therefore opens about 2.1 seconds after the win.
	/// </summary>
	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds(1);
		Invoke("CallFinishLevelHolder",1.1f);
	}

	/// <summary>
	/// Resets the combo before showing the high score menu, then asks that menu's script to run
	/// FinishHolderInHighScoreMenu.
	/// </summary>
	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}

	/// <summary>
	/// Handles one left click per frame. A click on the background counts as wrong for that side,
	/// UI names and empty results are ignored, and any other name is looked up as a hidden object.
	/// </summary>
	void FindHiddenObjects()
	{
		if(GeneralSettings.gameNumberInLevel[1] == 1){
			if(Input.GetMouseButtonDown(0)){
				// Both calls use the same mouse position in the same frame, and the branch below
				// runs only when their results match.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);
				Debug.Log ("result: "+result);
				if(clickedOn.Equals(result)){

					// WrongAnswer gets true for the left background and false for the right one.
					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight")){
						Debug.Log("background: ");
						if(result.Equals("BackgroundLeft")){
							gameController.WrongAnswer(true);
						} else {
							gameController.WrongAnswer(false);
						}
					}
					else if(result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight")){
						// other
						Debug.Log("other: ");
						// Leaves the method early, so ComboByTime is skipped on frames where a UI
						// element or nothing was hit.
						return;
					}
					else{
						Debug.Log("object: ");
						// Looks up the hit object by the name returned from the raycast, so object
						// names must be unique in the scene.
						GameObject hitObject = GameObject.Find(result);
					
						// Counts the object only while its collider is enabled. SpawnCheckImage
						// turns off the colliders of both copies, so clicking the same pair again
						// does not count twice.
						if(hitObject.collider2D.enabled){
							SetBingo(result,hitObject);
							// This counter is the one Win compares against numberOfObjects. For
							// example, the fourth find shows "4 / 4" and ends the round.
							gameController.numberOfHiddenObjects++;
							gameController.scoreText.text = ""+gameController.numberOfHiddenObjects+" / "+numberOfObjects;
							gameController.AddScore(pointsPerObject);
							// Key and value are both the object's hiddenObjectName.
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							gameController.ChangeObjectInList(key,value);
							gameController.FillCombo();
							gameController.ResetWrongAnswers();
							gameController.DisableHint();
							SpawnCheckImage(hitObject);
						}
					}
				}
			}
			// Runs every frame of game 1, whether or not a click happened, except on frames that
			// took the early return above.
			gameController.ComboByTime();
		}
	}
	
	/// <summary>
	/// Places a check mark over both copies of a found pair and disables both of their colliders.
	/// The counterpart's name is built from the clicked object's name.
	/// </summary>
	public void SpawnCheckImage(GameObject item){
		GameObject cloned;
		string itemName = item.name;
		
		char[] delimiters = {'_'};
		// Names must follow the form Object_<id>_<side>. For example, "Object_12_Left" splits into
		// Object, 12 and Left, which gives nameRight "Object_12_Right". Fewer than three parts
		// would throw on split[2].
		string[] split = itemName.Split(delimiters);
		string nameRight;
		string nameLeft;
		if(split[2]=="Right")
		{
			nameRight = item.name;
			nameLeft = "Object_"+split[1]+"_Left";
		} else {
			nameRight = "Object_"+split[1]+"_Right";
			nameLeft = item.name;
		}
		
		GameObject hiddenObjectLeft = GameObject.Find (nameLeft);
		GameObject hiddenObjectRight = GameObject.Find (nameRight);


		cloned = Instantiate (checker) as GameObject;
		cloned.transform.SetParent (canvasRight.transform, false);
		cloned.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		// SetParent with false keeps the clone's local values. The object's world position is then
		// converted into the canvas's local space to place the mark over it.
		cloned.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(hiddenObjectRight.transform.position);
		cloned.SetActive (true);
		// Sibling index 0 moves the mark to the start of the canvas's child list, so later
		// siblings draw over it.
		cloned.transform.SetSiblingIndex (0);
		// Each copy's collider is turned off here, so neither side of the pair can be scored
		// again.
		hiddenObjectLeft.collider2D.enabled=false;

		cloned = Instantiate (checker) as GameObject;
		cloned.transform.SetParent (canvasLeft.transform, false);
		cloned.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		cloned.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(hiddenObjectLeft.transform.position);
		cloned.SetActive (true);
		cloned.transform.SetSiblingIndex (0);
		hiddenObjectRight.collider2D.enabled=false;
	}
	/// <summary>
	/// Moves the controller's single bingo effect to the clicked side's canvas and over the clicked
	/// object, restarts its animation, and shows the current combo multiplier.
	/// </summary>
	void SetBingo(string result,GameObject item)
	{

		string itemName = item.name;
		Debug.Log (itemName);
		char[] delimiters = {'_'};
		// Uses the same Object_<id>_<side> naming as SpawnCheckImage. A side other than Right or
		// Left leaves the bingo on its current canvas.
		string[] split = itemName.Split(delimiters);


		if(split[2]=="Right"){
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		} else if(split[2]=="Left"){
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}

		// If the animator is already in the bingo state, it is replayed from normalized time 0, so
		// a quick second find restarts the effect instead of continuing it.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash){
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}

		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = item.transform.position;
		// The first combo flag that is true, checked from 2x up to 6x, sets the label. With none
		// set, the label shows X1.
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
		} else{
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
	}
}
