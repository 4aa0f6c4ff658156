/*
 * Runs one round of a two-panel hidden-object game in which each object has a left copy and a
 * right copy at the same array index. Start positions both cameras, gives every pair its localized
 * word and schedules StartGame. StartGame disables all colliders, fills the controller's word
 * dictionary and calls RemoveFromScreen. RemoveFromScreen hides the picture of numberOfObjects
 * random on-screen objects on one side and re-enables only their colliders. Update then polls taps
 * through FindHiddenObjects, which scores hits and marks both copies, and Win, which saves
 * progress and opens the high-score menu after a delay. Every gameplay path runs only while the
 * level-ten game number is 1, and Win increments that number.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelTenGameOne : MonoBehaviour
{
	/// <summary>
	/// Shared controller that owns the score text, item list, combo, hint, wrong-answer and bingo
	/// state this script drives.
	/// </summary>
	public GameControllerLevelTen gameController;
	/// <summary>
	/// Left-panel objects. Start writes indices 0 to 44, so the array needs at least 45 entries,
	/// and index i must be the same object as index i of the right array.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// How many objects must be found to win. It bounds the RemoveFromScreen loops and the win
	/// check, and it is the denominator in the score text.
	/// </summary>
	public int numberOfObjects=4;
	/// <summary>
	/// Indices chosen by RemoveFromScreen. The slots start at 0 and are filled in order, and each
	/// new pick is checked against all of them, so picks stay distinct.
	/// </summary>
	private int[] randomNumber = new int[4];
	private List<string> keys;
	private string clickedOn;
	private string key;
	private string value;
	private string test;
	/// <summary>
	/// Score passed to AddScore for each correct tap.
	/// </summary>
	private int pointsPerObject;
	/// <summary>
	/// Bingo animator state, cached by SetBingo to test whether the bingo animation is already
	/// playing.
	/// </summary>
	private AnimatorStateInfo stateInfo; 
	/// <summary>
	/// Template cloned twice per found object, once under each canvas.
	/// </summary>
	public GameObject checker;
	public GameObject canvasLeft;
	public GameObject canvasRight;

	public Camera cameraLeft;
	public Camera cameraRight;
	/// <summary>
	/// Random horizontal camera offset. Both cameras share it, so the two panels show the same
	/// slice of the scene.
	/// </summary>
	public float randomCameraPosition;

	// Use this for initialization
	void Start ()
	{

		clickedOn = key = value = string.Empty;
		// Every hit adds 10000 through AddScore. Any combo multiplier is applied by the
		// controller.
		pointsPerObject = 10000;
		// With the default of 4 objects this shows "0 / 4" until the first hit.
		gameController.scoreText.text = "0 / " + numberOfObjects;
		// The x offset is drawn from about -2.5 to 2.5, which shifts which part of the scene is
		// visible in each round.
		randomCameraPosition = Random.Range(-2.5f,2.5f);
		cameraLeft.transform.position = new Vector3 (randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3 (randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);
		// Only the left camera is nudged further left. The nudge grows with the screen aspect
		// ratio; for example, a 1.78 aspect takes the first branch and moves it 0.075 units.
		float tmpX = cameraLeft.transform.position.x;
		if(Camera.main.aspect >1.7f){
			Debug.Log("16:9");
			tmpX=tmpX-0.075f;
		}else if(Camera.main.aspect >1.6f){
			Debug.Log("15:9");
			tmpX=tmpX-0.06f;
		}else if(Camera.main.aspect>=1.6f){
			Debug.Log("16:10");
			tmpX=tmpX-0.06f;
		}else if(Camera.main.aspect>=1.5f){
			Debug.Log("3:2");
			tmpX=tmpX-0.058f;
		}else if(Camera.main.aspect >1.3f){
			Debug.Log("4:3");
			tmpX=tmpX-0.058f;
		}else{
			Debug.Log("unknown aspect");
			tmpX=tmpX-0.058f;
		}

		Vector3 vect=new Vector3(tmpX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position=vect; 

		// Left and right copies at the same index get the same word, so either copy maps to the
		// same dictionary entry and list text.
		hiddenObjectsInThisGame_left [0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.headStatue;
		hiddenObjectsInThisGame_left [1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_left [2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.espressoMachine;
		hiddenObjectsInThisGame_left [3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.greenTruck;
		hiddenObjectsInThisGame_left [4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trombone; 
		hiddenObjectsInThisGame_left [5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.toyFrog;
		hiddenObjectsInThisGame_left [6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fryingPan;
		hiddenObjectsInThisGame_left [7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cookingPot;
		hiddenObjectsInThisGame_left [8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stuffedMouseToy;
		hiddenObjectsInThisGame_left [9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.scale;
		hiddenObjectsInThisGame_left [10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.laptop;
		hiddenObjectsInThisGame_left [11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.binoculars;
		hiddenObjectsInThisGame_left [12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.oliveOil;
		hiddenObjectsInThisGame_left [13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.apple; 
		hiddenObjectsInThisGame_left [14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame_left [15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.wateringCan;
		hiddenObjectsInThisGame_left [16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.seagull;
		hiddenObjectsInThisGame_left [17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.copier;
		hiddenObjectsInThisGame_left [18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.basketball;
		hiddenObjectsInThisGame_left [19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trophy;
		hiddenObjectsInThisGame_left [20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.hourglass;
		hiddenObjectsInThisGame_left [21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bonnet;
		hiddenObjectsInThisGame_left [22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_left [23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redToyCar;
		hiddenObjectsInThisGame_left [24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_left [25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.womansShoe;
		hiddenObjectsInThisGame_left [26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.calculator;
		hiddenObjectsInThisGame_left [27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.iron;
		hiddenObjectsInThisGame_left [28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.birdie;
		hiddenObjectsInThisGame_left [29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cameraHO;
		hiddenObjectsInThisGame_left [30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.americanPie;
		hiddenObjectsInThisGame_left [31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.grater;
		hiddenObjectsInThisGame_left [32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_left [33].GetComponent<HiddenObject> ().translatedWord = LanguageManager.boxingGlove;
		hiddenObjectsInThisGame_left [34].GetComponent<HiddenObject> ().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_left [35].GetComponent<HiddenObject> ().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_left [36].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lemons;
		hiddenObjectsInThisGame_left [37].GetComponent<HiddenObject> ().translatedWord = LanguageManager.honey;
		hiddenObjectsInThisGame_left [38].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pitcher;
		hiddenObjectsInThisGame_left [39].GetComponent<HiddenObject> ().translatedWord = LanguageManager.teapot;
		hiddenObjectsInThisGame_left [40].GetComponent<HiddenObject> ().translatedWord = LanguageManager.peppermill;
		hiddenObjectsInThisGame_left [41].GetComponent<HiddenObject> ().translatedWord = LanguageManager.saltshaker;
		hiddenObjectsInThisGame_left [42].GetComponent<HiddenObject> ().translatedWord = LanguageManager.twine;
		hiddenObjectsInThisGame_left [43].GetComponent<HiddenObject> ().translatedWord = LanguageManager.olives;
		hiddenObjectsInThisGame_left [44].GetComponent<HiddenObject> ().translatedWord = LanguageManager.teaCaddy;

		hiddenObjectsInThisGame_right [0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.headStatue;
		hiddenObjectsInThisGame_right [1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_right [2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.espressoMachine;
		hiddenObjectsInThisGame_right [3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.greenTruck;
		hiddenObjectsInThisGame_right [4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trombone; 
		hiddenObjectsInThisGame_right [5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.toyFrog;
		hiddenObjectsInThisGame_right [6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fryingPan;
		hiddenObjectsInThisGame_right [7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cookingPot;
		hiddenObjectsInThisGame_right [8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.stuffedMouseToy;
		hiddenObjectsInThisGame_right [9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.scale;
		hiddenObjectsInThisGame_right [10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.laptop;
		hiddenObjectsInThisGame_right [11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.binoculars;
		hiddenObjectsInThisGame_right [12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.oliveOil;
		hiddenObjectsInThisGame_right [13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.apple; 
		hiddenObjectsInThisGame_right [14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame_right [15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.wateringCan;
		hiddenObjectsInThisGame_right [16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.seagull;
		hiddenObjectsInThisGame_right [17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.copier;
		hiddenObjectsInThisGame_right [18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.basketball;
		hiddenObjectsInThisGame_right [19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.trophy;
		hiddenObjectsInThisGame_right [20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.hourglass;
		hiddenObjectsInThisGame_right [21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bonnet;
		hiddenObjectsInThisGame_right [22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_right [23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redToyCar;
		hiddenObjectsInThisGame_right [24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_right [25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.womansShoe;
		hiddenObjectsInThisGame_right [26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.calculator;
		hiddenObjectsInThisGame_right [27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.iron;
		hiddenObjectsInThisGame_right [28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.birdie;
		hiddenObjectsInThisGame_right [29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cameraHO;
		hiddenObjectsInThisGame_right [30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.americanPie;
		hiddenObjectsInThisGame_right [31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.grater;
		hiddenObjectsInThisGame_right [32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_right [33].GetComponent<HiddenObject> ().translatedWord = LanguageManager.boxingGlove;
		hiddenObjectsInThisGame_right [34].GetComponent<HiddenObject> ().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_right [35].GetComponent<HiddenObject> ().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_right [36].GetComponent<HiddenObject> ().translatedWord = LanguageManager.lemons;
		hiddenObjectsInThisGame_right [37].GetComponent<HiddenObject> ().translatedWord = LanguageManager.honey;
		hiddenObjectsInThisGame_right [38].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pitcher;
		hiddenObjectsInThisGame_right [39].GetComponent<HiddenObject> ().translatedWord = LanguageManager.teapot;
		hiddenObjectsInThisGame_right [40].GetComponent<HiddenObject> ().translatedWord = LanguageManager.peppermill;
		hiddenObjectsInThisGame_right [41].GetComponent<HiddenObject> ().translatedWord = LanguageManager.saltshaker;
		hiddenObjectsInThisGame_right [42].GetComponent<HiddenObject> ().translatedWord = LanguageManager.twine;
		hiddenObjectsInThisGame_right [43].GetComponent<HiddenObject> ().translatedWord = LanguageManager.olives;
		hiddenObjectsInThisGame_right [44].GetComponent<HiddenObject> ().translatedWord = LanguageManager.teaCaddy;

		// Gameplay starts only after the controller's start delay. Until then Variables.startGame
		// is not set by this script and Update does nothing.
		Invoke("StartGame",gameController.startGameTime);
	}

	/// <summary>
	/// Prepares the round once, and only when this is game 1 of level ten. The order matters:
	/// colliders are turned off first so that RemoveFromScreen can re-enable just the chosen ones.
	/// </summary>
	void StartGame ()
	{  

		if (GeneralSettings.world2GameNumberInLevel [8] == 1) {
			Variables.startGame = true;

			// The right array is indexed with the left array's length, so it must be at least as
			// long.
			for(int i=0; i<hiddenObjectsInThisGame_left.Length; i++){
				hiddenObjectsInThisGame_left[i].collider2D.enabled=false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled=false;
			}

			// Each translated word is used as both key and value. Add throws on a repeated key, so
			// the 45 words must be distinct.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string> (hiddenObjectsInThisGame_left.Length);
			
			for(int i=0; i<hiddenObjectsInThisGame_left.Length; i++) {
				
				gameController.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			
			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);
			// The four on-screen item labels are filled from the first four keys of the
			// dictionary.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];

			RemoveFromScreen ();

		
		}
	}

	/// <summary>
	/// Each frame of an active round handles taps, checks for a win and lets the controller pause
	/// after repeated wrong answers. Win clears startGame, so all three stop once the round is won.
	/// </summary>
	void Update ()
	{
		if (Variables.startGame) {
			FindHiddenObjects();

			Win ();
			gameController.PauseGameOnFiveWrongAnswers ();
		}
	}

	/// <summary>
	/// Chooses the objects to find and makes them tappable. It uses the left camera's view for both
	/// panels, which works because the two cameras share an x position apart from the small nudge.
	/// </summary>
	public void RemoveFromScreen ()
	{
		// World x positions of the left and right edges of the left camera's view, used to reject
		// objects that would be drawn off screen.
		Vector3 bottomLeft = cameraLeft.ViewportToWorldPoint (new Vector3 (0, 0, cameraLeft.nearClipPlane));
		Vector3 bottomRight = cameraLeft.ViewportToWorldPoint (new Vector3 (1f, 0, cameraLeft.nearClipPlane));

		Debug.Log ("removing from screen"); 

		
		for (int i=0; i<numberOfObjects; i++) {
			// A candidate index is drawn again while it matches an earlier pick.
			int randomK = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
			while (randomNumber.Contains (randomK)) {
				randomK = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
			}
			// Keeps drawing until the object's x lies at least 0.2 units inside both view edges,
			// checking for duplicates on each new draw. This loop only ends if enough unpicked
			// objects lie inside the view.
			while (!(hiddenObjectsInThisGame_left [randomK].transform.position.x > bottomLeft.x + 0.2f && hiddenObjectsInThisGame_left [randomK].transform.position.x < bottomRight.x - 0.2f)) {
				randomK = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				while (randomNumber.Contains (randomK)) {
					randomK = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log (" is outside screen");
			}
			Debug.Log ("chose number: " + randomK);
			randomNumber [i] = randomK;
			// Each chosen object loses its picture on one randomly chosen side, so it is visible
			// in one panel and missing in the other.
			if (Randomness.RndRange (1, 3) == 1) {
				hiddenObjectsInThisGame_left [randomNumber [i]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive (false);
			} else {
				hiddenObjectsInThisGame_right [randomNumber [i]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive (false);
				
			}
		}
	
		// Colliders are enabled by name, and both sides share the same names. So tapping either
		// copy of a chosen object counts.
		for (int i=0; i<numberOfObjects; i++) {
			Debug.Log ("Object to find is: " + hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject> ().translatedWord);
			gameController.EnableCollider (hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject> ().hiddenObjectName);
			
		}


	}

	/// <summary>
	/// Called every frame while the round is active. It fires once, because it clears startGame and
	/// moves the game number off 1, which the guard above checks.
	/// </summary>
	void Win ()
	{
		if (GeneralSettings.world2GameNumberInLevel [8] == 1) {
			if (gameController.numberOfHiddenObjects == numberOfObjects) {
				
				Variables.startGame = false;
				// The high-score menu opens about 2.1 seconds later: 1 second in the coroutine
				// plus a 1.1 second Invoke.
				StartCoroutine(WiatBeforeEnding());
				
				// Moving past game 1 disables this round's tap handling and win check, and the
				// saved value decides which game runs next time.
				GeneralSettings.world2GameNumberInLevel [8]++;
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.world2Points[8] += gameController.pointsSum;

				// Progress, coins and level points are written to PlayerPrefs under fixed keys and
				// saved at once.
				PlayerPrefs.SetInt ("levelTenGameNumber", GeneralSettings.world2GameNumberInLevel [8]);
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt ("pointsInLevelTen", GeneralSettings.world2Points[8]);
				PlayerPrefs.Save ();
			}
		}
	}

	IEnumerator WiatBeforeEnding(){
		yield return new WaitForSeconds(1.0f);
		Invoke("CallFinishLevelHolder",1.1f);
	}

	/// <summary>
	/// Ends the round: it resets the combo, shows the high-score menu and asks the high-score
	/// script to run FinishHolderInHighScoreMenu.
	/// </summary>
	void CallFinishLevelHolder(){
		
		gameController.ResetCombo ();
		gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu");
	}

	/// <summary>
	/// Handles one tap per mouse-down in game 1 of level ten, and lets the controller update its
	/// time-based combo every frame.
	/// </summary>
	void FindHiddenObjects ()
	{
		if (GeneralSettings.world2GameNumberInLevel [8] == 1) {
			if (Input.GetMouseButtonDown (0)) {
				// The raycast runs twice at the same point, and the tap is handled only if both
				// calls return the same name.
				clickedOn = gameController.RaycastFunct2D (Input.mousePosition);
				string tmp = gameController.RaycastFunct2D (Input.mousePosition);

				if (clickedOn.Equals (tmp)) {
				
					// A tap on either background counts as a wrong answer. The flag tells the
					// controller which side was tapped: true for left, false for right.
					if (tmp.Equals ("BackgroundLeft") || tmp.Equals ("BackgroundRight")) {
						if (tmp.Equals ("BackgroundLeft")) {
							gameController.WrongAnswer (true);
						} else {
							gameController.WrongAnswer (false);
						}
					} else {
						// Taps on UI buttons, panel colliders or empty space are ignored. The
						// early return also skips ComboByTime for that frame.
						if (tmp.Equals ("Buttons") || tmp.Equals ("BuyCoins") || tmp.Equals ("ButtonPause") || tmp.Equals ("ButtonHint") || tmp.Equals (string.Empty)
					    || tmp.Equals ("ColliderLeft") || tmp.Equals ("ColliderRight")) {			
							return;
						}
					
						GameObject tmpGameObj = GameObject.Find (tmp);

						// Only chosen objects still have enabled colliders. A tap on any other
						// object, or on a chosen object already found, does nothing and does not
						// count as wrong.
						if (tmpGameObj.collider2D.enabled) {
							SetBingo(tmp,tmpGameObj);
							// The hit count is incremented here, and Win compares it with
							// numberOfObjects.
							gameController.numberOfHiddenObjects++;
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							gameController.AddScore (pointsPerObject);
							key = GameObject.Find (tmp).GetComponent<HiddenObject> ().hiddenObjectName;
							value = GameObject.Find (tmp).GetComponent<HiddenObject> ().hiddenObjectName;
							// The object's hiddenObjectName is passed as both key and value to
							// update the item list.
							gameController.ChangeObjectInList (key, value);
							gameController.FillCombo ();
							gameController.ResetWrongAnswers ();
							gameController.DisableHint ();
							// This also disables the colliders of both copies, so the same pair
							// cannot be counted twice.
							SpawnCheckImage(tmpGameObj);
						}

					}

				}
			
				
				
			}

			gameController.ComboByTime ();

		}
	}

	/// <summary>
	/// Marks a found pair in both panels and makes both copies untappable. Object names must have
	/// the form Object_&lt;id&gt;_&lt;side&gt; with at least three parts separated by underscores;
	/// any side other than Right is treated as the left copy.
	/// </summary>
	public void SpawnCheckImage(GameObject item){
		GameObject check;
		string name = item.name;
		string rightName, leftName;
		string[] split = name.Split ('_');
		if (split [2] == "Right") {
			rightName = item.name;
			leftName = "Object_"+split[1]+"_Left";
		} else {
			rightName="Object_"+split[1]+"_Right";
			leftName = item.name;
		}

		GameObject itemLeft = GameObject.Find (leftName);
		GameObject itemRight = GameObject.Find (rightName);



		
		// The right check is placed at the right copy's position, converted into the right
		// canvas's local space.
		check = Instantiate (this.checker) as GameObject;
		check.transform.SetParent (canvasRight.transform, false);
		check.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		check.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint (itemRight.transform.position);
		check.SetActive (true);
		
		// Sibling index 0 moves the check to the first position among the canvas's children.
		check.transform.SetSiblingIndex(0);
		itemLeft.collider2D.enabled = false;
		
		// The same steps are repeated for the left canvas, using the left copy's position.
		check = Instantiate (this.checker) as GameObject;
		check.transform.SetParent (canvasLeft.transform, false);
		check.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		check.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint (itemLeft.transform.position);
		check.SetActive (true);
		
		check.transform.SetSiblingIndex(0);

		
		itemRight.collider2D.enabled = false;

	}
	
	/// <summary>
	/// Moves the shared bingo effect to the tapped copy, restarts its animation and shows the
	/// current combo multiplier.
	/// </summary>
	void SetBingo (string result, GameObject item)
	{
		
		string name = item.name;
		Debug.Log (name);
		char[] array ={ '_' };
		string[] split = name.Split (array);
		
		// Reparents the bingo to the canvas of the tapped side. A name with neither side leaves
		// its parent unchanged.
		if (split [2].Equals ("Right")) {
			gameController.bingos.bingo.transform.SetParent (canvasRight.transform);
		} else if (split [2].Equals ("Left")) {
			gameController.bingos.bingo.transform.SetParent (canvasLeft.transform);
		}
		
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);
		// If the bingo state is already playing on layer 0, it is restarted from normalized time 0
		// so that quick successive hits replay it from the start.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = item.transform.position;
		// The multiplier label shows the first combo flag that is set, checked from X2 up to X6,
		// and falls back to X1 when no flag is set.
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
