/*
 * Runs a spot-the-difference round on two side-by-side cameras, where each left hidden object has
 * a matching right copy at the same array index. Start pans both cameras to a random x, labels
 * both arrays with the same localized words, then schedules StartGame. StartGame builds the
 * controller's name-to-word dictionary and calls RemoveFromScreen, which picks the targets, hides
 * each target's picture on one side and enables its colliders. While Variables.startGame is set,
 * Update handles taps, checks for a win and runs the controller's wrong-answer pause each frame. A
 * found target gets a bingo animation, check marks on both canvases and disabled colliders, and
 * Win saves progress once the found count reaches numberOfObjects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelEightGameFour : MonoBehaviour
{
	public GameControllerLevelEight gameController;
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// Copy of the dictionary keys, used only to fill the four item labels in StartGame.
	/// </summary>
	List<string> keys;
	/// <summary>
	/// Name returned by the first of the two raycasts made for each tap.
	/// </summary>
	string clickedOn;
	string key;
	string value;
	string test;
	/// <summary>
	/// Set to 10000 in Start and passed to AddScore once per found object.
	/// </summary>
	int pointsPerObject;
	AnimatorStateInfo stateInfo;

	public GameObject checker;
	public GameObject canvasLeft;
	public GameObject canvasRight;
	public Camera cameraLeft;
	public Camera cameraRight;
	/// <summary>
	/// Public, but Start always overwrites it with a random value.
	/// </summary>
	public float randomCameraPosition;

	/// <summary>
	/// Number of targets per round. It must not exceed randomNumber's length of 6, and Win compares
	/// the found count against it.
	/// </summary>
	public int numberOfObjects = 6;

	/// <summary>
	/// Indexes of the chosen targets. Because it starts zero-filled, Contains checks run against
	/// those zeros until each slot is written.
	/// </summary>
	int[] randomNumber = new int[6];

	void Start ()
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		// Score label starts as "0 / N", and FindHiddenObjects rewrites it after each find.
		gameController.scoreText.text = "0 / " + numberOfObjects;

		// Both cameras get the same random x in [-2.5, 2.5], so the two views stay lined up with
		// each other.
		randomCameraPosition = Random.Range(-2.5f, 2.5f);

		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		// Only the left camera is then moved left by an offset that depends on aspect, and the
		// right camera keeps the unshifted x.
		float x = cameraLeft.transform.position.x;

		// The first matching branch wins. For example, 16:9 (about 1.778) subtracts 0.075, exactly
		// 1.6 fails "> 1.6" but matches ">= 1.6" for 0.06, and 4:3 (about 1.333) subtracts 0.058.
		if(Camera.main.aspect > 1.7f){
			Debug.Log("16:9");
			x -= 0.075f;
		}
		else if(Camera.main.aspect > 1.6f){
			Debug.Log("15:9");
			x -= 0.06f;

		}
		else if(Camera.main.aspect >= 1.6f){
			Debug.Log("16:10");
			x -= 0.06f;

		}
		else if(Camera.main.aspect >= 1.5f){
			Debug.Log("3:2");
			x -= 0.058f;

		}
		else if(Camera.main.aspect > 1.3f){
			Debug.Log("4:3");
			x -= 0.058f;

		} else{
			Debug.Log("unknown aspect");
			x -= 0.058f;
		}

		var pos = new Vector3(x, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = pos;

		// Index i gets the same word on both sides, so both arrays need at least 44 elements
		// listed in the same item order.
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord=LanguageManager.guitar;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord=LanguageManager.gymBag;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord=LanguageManager.pineapple;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord=LanguageManager.bowlingBall;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord=LanguageManager.teddyBear;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord=LanguageManager.electricKettle;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord=LanguageManager.tshirt;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord=LanguageManager.grapes;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord=LanguageManager.cookingPot;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord=LanguageManager.jamJar;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord=LanguageManager.balloon;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord=LanguageManager.bread;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord=LanguageManager.yellowPepper;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord=LanguageManager.comb;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord=LanguageManager.candle;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord=LanguageManager.alarmClock;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord=LanguageManager.rubberDuck;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord=LanguageManager.seashell;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord=LanguageManager.ceramicPiggy;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord=LanguageManager.yellowOldtimer;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord=LanguageManager.tv;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord=LanguageManager.anvil;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord=LanguageManager.toyAmbulance;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord=LanguageManager.dice;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord=LanguageManager.plate;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord=LanguageManager.oldCamera;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord=LanguageManager.toyFiretruck;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord=LanguageManager.cap;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord=LanguageManager.faucet;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord=LanguageManager.wrench;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord=LanguageManager.ratchetingWrench;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord=LanguageManager.clock;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord=LanguageManager.womansShoe;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord=LanguageManager.handball;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord=LanguageManager.handFan;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord=LanguageManager.scissors;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord=LanguageManager.parrot;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord=LanguageManager.bottleOfWine;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord=LanguageManager.oranges;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord=LanguageManager.fan;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord=LanguageManager.hairBrush;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord=LanguageManager.hairDryer;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord=LanguageManager.chestnuts;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord=LanguageManager.sunglasses;

		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord=LanguageManager.guitar;
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord=LanguageManager.gymBag;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord=LanguageManager.pineapple;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord=LanguageManager.bowlingBall;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord=LanguageManager.teddyBear;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord=LanguageManager.electricKettle;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord=LanguageManager.tshirt;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord=LanguageManager.grapes;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord=LanguageManager.cookingPot;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord=LanguageManager.jamJar;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord=LanguageManager.balloon;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord=LanguageManager.bread;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord=LanguageManager.yellowPepper;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord=LanguageManager.comb;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord=LanguageManager.candle;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord=LanguageManager.alarmClock;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord=LanguageManager.rubberDuck;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord=LanguageManager.seashell;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord=LanguageManager.ceramicPiggy;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord=LanguageManager.yellowOldtimer;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord=LanguageManager.tv;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord=LanguageManager.anvil;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord=LanguageManager.toyAmbulance;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord=LanguageManager.dice;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord=LanguageManager.plate;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord=LanguageManager.oldCamera;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord=LanguageManager.toyFiretruck;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord=LanguageManager.cap;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord=LanguageManager.faucet;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord=LanguageManager.wrench;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord=LanguageManager.ratchetingWrench;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord=LanguageManager.clock;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord=LanguageManager.womansShoe;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord=LanguageManager.handball;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord=LanguageManager.handFan;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord=LanguageManager.scissors;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord=LanguageManager.parrot;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord=LanguageManager.bottleOfWine;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord=LanguageManager.oranges;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord=LanguageManager.fan;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord=LanguageManager.hairBrush;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord=LanguageManager.hairDryer;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord=LanguageManager.chestnuts;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord=LanguageManager.sunglasses;

		// StartGame runs after the controller's startGameTime delay, not in this frame.
		Invoke("StartGame", gameController.startGameTime);
	}

	void StartGame()
	{
		// Everything here depends on the stored game number in slot 4 being exactly 4, and Win
		// moves it past 4.
		if(GeneralSettings.world2GameNumberInLevel[4] == 4)
		{
			Variables.startGame = true;

			// Right entries are indexed by the left array's length, so the right array must be at
			// least as long.
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}

			// Keys come from the left copies only, and Dictionary.Add throws if two of them share
			// a hiddenObjectName.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			// Needs at least four entries, and the controller's ChangeObjectInList later updates
			// these labels as objects are found.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			// Disabling every collider first means only the objects RemoveFromScreen re-enables
			// can be found.
			RemoveFromScreen();
		}
	}

	void Update()
	{
		// Update does nothing until StartGame sets this flag, and Win clears it again.
		if(Variables.startGame)
		{
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}

	public void RemoveFromScreen(){

		// Bottom-left and bottom-right viewport corners of the left camera give the world x range
		// that the camera shows.
		Vector3 bottomLeft = cameraLeft.ViewportToWorldPoint( new Vector3(0f, 0f, cameraLeft.nearClipPlane) );
		Vector3 bottomRight = cameraLeft.ViewportToWorldPoint( new Vector3(1f, 0f, cameraLeft.nearClipPlane) );

		// Picks numberOfObjects distinct indexes one at a time, redrawing until a candidate is
		// both unused and on screen.
		for(int i =0; i < numberOfObjects; i ++){
			int tempRandomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

			while(randomNumber.Contains(tempRandomNumber)){
				tempRandomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}

			// Accepts a candidate only if its left copy lies strictly more than 0.2 inside both
			// edges. For example, edges at -3 and 3 accept x in (-2.8, 2.8). The loop has no exit
			// other than success, so enough unused objects must lie in that band.
			while(!(hiddenObjectsInThisGame_left[tempRandomNumber].transform.position.x > bottomLeft.x + 0.2f) || 
				!(hiddenObjectsInThisGame_left[tempRandomNumber].transform.position.x < bottomRight.x - 0.2f)){
			
				tempRandomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				
				while(randomNumber.Contains(tempRandomNumber)){
					tempRandomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}

			randomNumber[i] = tempRandomNumber;

			Debug.Log("i: " + i);
			// When RndRange returns 1 the left picture is hidden, otherwise the right one, so each
			// target differs on one side only.
			if(Randomness.RndRange(1, 3) == 1)
			{
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else
			{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}

		for(int i = 0; i < numberOfObjects; i++)
		{
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			// Colliders are enabled by hiddenObjectName, which is shared by the left and right
			// copies. This lets either copy be tapped.
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}

	void Win()
	{
		if(GeneralSettings.world2GameNumberInLevel[4] == 4)
		{
			// Fires once the controller's found count equals numberOfObjects.
			if(gameController.numberOfHiddenObjects == numberOfObjects)
			{
				// Clearing the flag stops Update from calling Win, and from handling taps, on
				// later frames.
				Variables.startGame = false;
				// The coroutine waits 1.0 s and then schedules CallFinishLevelHolder 1.1 s later,
				// so the menu appears about 2.1 s after the win.
				StartCoroutine(WiatBeforeEnding());
				// Advancing past 4 also makes every "== 4" check in this class fail from now on.
				GeneralSettings.world2GameNumberInLevel[4]++;
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.world2Points[4] += gameController.pointsSum;
				// Game number, coins and points are written to PlayerPrefs and saved to disk at
				// once.
				PlayerPrefs.SetInt("levelEightGameNumber", GeneralSettings.world2GameNumberInLevel[4]);
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt("pointsInLevelEight", GeneralSettings.world2Points[4]);
				PlayerPrefs.Save();
			}
		}
	}

	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds(1.0f);
		Invoke("CallFinishLevelHolder", 1.1f);
	}

	void CallFinishLevelHolder()
	{
		// Shows the high-score menu, and RequireReceiver makes Unity log an error if
		// highScoreScript has no FinishHolderInHighScoreMenu method.
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}

	void FindHiddenObjects()
	{
		if(GeneralSettings.world2GameNumberInLevel[4] == 4)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// Raycasts twice at the same mouse position and goes on only if both return the
				// same name.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result;
				result = gameController.RaycastFunct2D(Input.mousePosition);

				Debug.Log("result: " + result);

				if(clickedOn.Equals(result))
				{

					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
					{

						Debug.Log("background: ");

						if(result.Equals("BackgroundLeft")){
							// Passes true for the left background and false for the right, so the
							// controller knows which side the wrong tap was on.
							gameController.WrongAnswer(true);
						}else{
							gameController.WrongAnswer(false);
						}
						
					}
					else
					{
						// Taps on UI buttons, empty space or the side colliders are ignored. The
						// return also skips ComboByTime for that frame.
						if(result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
						{
							Debug.Log("other: ");
							return;
						}
						Debug.Log("object: ");
						var item = GameObject.Find(result);

						// A collider is enabled only on a target that has not been found yet, so
						// other objects and repeat taps score nothing.
						if(item.collider2D.enabled)
						{
							// The bingo is placed before the count, score and combo change, so its
							// multiplier text reflects the combo state before FillCombo runs.
							SetBingo(result, item);
							gameController.numberOfHiddenObjects++;
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							gameController.AddScore(pointsPerObject);
							// Key and word come from the tapped copy, which shares its
							// hiddenObjectName with its twin.
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
							gameController.ChangeObjectInList(key, value);
							gameController.FillCombo();
							gameController.ResetWrongAnswers();
							gameController.DisableHint();
							// SpawnCheckImage disables both copies' colliders, which ends further
							// scoring for this object.
							SpawnCheckImage(item);
						}
					}
				}
			}
			// Runs every frame while the game number is 4, whether or not anything was tapped.
			gameController.ComboByTime();
		}
	}

	public void SpawnCheckImage(GameObject item)
	{
		string itemName = item.name;
		
		string rightName;
		string leftName;

		char[] delimiters = {'_'};
		// Names must look like "Object_<id>_<Side>". For example, tapping "Object_12_Right" gives
		// parts[1] = "12" and leftName "Object_12_Left". A name with fewer than two underscores
		// would make parts[2] throw.
		string[] parts = itemName.Split(delimiters);

		// After this branch, leftName always names the "_Left" object and rightName
		// always names the "_Right" one, whichever side was tapped.
		if(parts[2] == "Right")
		{
			rightName = item.name;
			leftName = "Object_" + parts[1] + "_Left";
		}
		else
		{
			rightName = "Object_" + parts[1] + "_Right";
			leftName = item.name;
		}

		GameObject leftObject = GameObject.Find(leftName);
		GameObject rightObject = GameObject.Find(rightName);

		GameObject checkerRightClone;
		checkerRightClone = Instantiate(checker) as GameObject;
		checkerRightClone.transform.SetParent(canvasRight.transform, false);
		checkerRightClone.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		// InverseTransformPoint turns the object's world position into the canvas's local space,
		// which is then used as the marker's anchored position.
		checkerRightClone.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightObject.transform.position);
		checkerRightClone.SetActive(true);
		// Sibling index 0 puts the marker first among the canvas's children, so siblings drawn
		// later cover it.
		checkerRightClone.transform.SetSiblingIndex(0);
		leftObject.collider2D.enabled = false;

		GameObject checkerLeftClone;
		checkerLeftClone = Instantiate(checker) as GameObject;
		checkerLeftClone.transform.SetParent(canvasLeft.transform, false);
		checkerLeftClone.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		checkerLeftClone.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftObject.transform.position);
		checkerLeftClone.SetActive(true);
		checkerLeftClone.transform.SetSiblingIndex(0);
		rightObject.collider2D.enabled = false;
	}

	void SetBingo(string result, GameObject item)
	{
		string itemName = item.name;

		Debug.Log(itemName);

		char[] delimiters = {'_'};
		string[] parts = itemName.Split(delimiters);

		// A name whose side part is neither "Right" nor "Left" leaves the bingo under its current
		// parent.
		if(parts[2] == "Right")
		{
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if(parts[2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}

		// Reads layer 0's state so the animation can be restarted if it is still playing.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

		// If the bingo state is already playing, replaying it at normalized time 0 rewinds it.
		// Otherwise the plain Play below starts it.
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0.0f);
		}
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		// The first combo flag that is set decides the label, and with none set it shows "X1".
		if(gameController.combos.combo2x)
		{
			gameController.bingos.bingoMultiplierText.text = "X2";
		}
		else if(gameController.combos.combo3x)
		{
			gameController.bingos.bingoMultiplierText.text = "X3";
		}
		else if(gameController.combos.combo4x)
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
