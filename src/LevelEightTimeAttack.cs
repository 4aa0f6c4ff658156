/*
 * Runs a timed spot-the-difference round for level eight, using two parallel sets of hidden
 * objects, one seen by each camera. Start moves both cameras by the same random x, nudges the left
 * camera for the screen's aspect, and gives every object its localized word. After
 * gameControllerTA.startGameTime it invokes StartTimeAttackMode, which builds and shuffles the
 * name-to-word dictionary, fills four list labels and calls RemoveFromScreen to choose the pairs
 * that must be found. While the shared Variables.startGame flag is set, Update sends clicks
 * through FindHiddenObjects, checks the end conditions in WinTimeAttack and lets the controller
 * pause after wrong answers. Scoring, combos, hints and the word list are handled by
 * GameControllerLevelEight, which this class reads and changes through its public members.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
public class LevelEightTimeAttack : MonoBehaviour {

	public GameControllerLevelEight gameControllerTA;
	/// <summary>
	/// Left and right arrays are parallel: index i in each holds the two copies of the same object,
	/// so both need the same length and order.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// Shuffled dictionary keys. Only the first four are read, to fill the on-screen list, so the
	/// dictionary needs at least four entries.
	/// </summary>
	List<string> keys;
	/// <summary>
	/// clickedOn holds the first raycast result of a click. key and value hold the name and
	/// translated word of the last object found, and both are passed to ChangeObjectInList.
	/// </summary>
	string clickedOn, key, value, test;
	/// <summary>
	/// Score for each found object. Start sets it to 10000 and each find passes it to AddScore.
	/// </summary>
	int pointsPerObject;

	/// <summary>
	/// Reused on every find to read layer 0 of the bingo animator.
	/// </summary>
	AnimatorStateInfo stateInfo;

	public GameObject checker;
	public GameObject canvasLeft;
	public GameObject canvasRight;
	public Camera cameraLeft;
	public Camera cameraRight;
	/// <summary>
	/// Start overwrites this with a random x between -2.5 and 2.5, so a value set in the Inspector
	/// is not kept.
	/// </summary>
	public float randomCameraPosition;
	/// <summary>
	/// Number of pairs to find. It is also the denominator in the score text and the number of
	/// picks RemoveFromScreen makes.
	/// </summary>
	public int numberOfObjects=7;
	/// <summary>
	/// Indices into both object arrays of the pairs chosen by RemoveFromScreen, one per slot.
	/// </summary>
	int[] randomNumber = new int[7];
	/// <summary>
	/// Runs once. It places the cameras, labels objects 0 to 43 on each side (each array needs at
	/// least 44 entries) and schedules the start of the round.
	/// </summary>
	void Start () {

		clickedOn = key = value = string.Empty;

		pointsPerObject = 10000;

		// With the default numberOfObjects the label reads "0 / 7".
		gameControllerTA.scoreText.text = "0" + " / " + numberOfObjects;

		//prevent shifting camera outside screen range if aspect ratio is 4:3 or something else
		randomCameraPosition = Random.Range(-2.5f, 2.5f);
		// Both cameras get the same x, so the two views show matching regions until the left nudge
		// below.
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z); 
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z); 
		// cameraX is the x coordinate. Only the left camera gets the aspect nudge below. For example,
		// a 1920x1080 screen has aspect 1.78, which takes the first branch, so x drops by 0.075.
		float cameraX = cameraLeft.transform.position.x;

		// Branches are tested from the top down, so the >= 1.6 branch only catches an aspect of
		// exactly 1.6. For example, 4:3 (1.33) takes the fifth branch and 5:4 (1.25) takes the
		// last one.
		if(Camera.main.aspect > 1.7f)
		{
			 Debug.Log("16:9");
			 cameraX -= 0.075f; 
		}
		else if(Camera.main.aspect > 1.6f)
		{
			 Debug.Log("15:9");
			 cameraX -= 0.06f; 
		}
		else if(Camera.main.aspect >= 1.6f)
		{
			 Debug.Log("16:10");
			 cameraX -= 0.06f; 
		}
		else if(Camera.main.aspect >= 1.5f)
		{
			 Debug.Log("3:2");
			cameraX -= 0.058f; 
		}
		else if(Camera.main.aspect > 1.3f)
		{
			 Debug.Log("4:3");
			 cameraX -= 0.058f; 
		}
		else
		{
			Debug.Log("unknown aspect");
			cameraX -= 0.058f; 
		}
		// Only the left camera moves. RemoveFromScreen later measures the visible area with this
		// shifted left camera.
		Vector3 pos2 = new Vector3(cameraX,cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = pos2;


		// Index i gets the same word on both sides, which keeps the left and right copies of each
		// pair in step. This order must match the order of the objects in the scene arrays.
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.gymBag;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingBall;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.teddyBear;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.electricKettle;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.tshirt;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.jamJar;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloon;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowPepper;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.comb;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.candle;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.ceramicPiggy;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowOldtimer;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.tv;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.anvil;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyAmbulance;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.dice;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.plate;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldCamera;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyFiretruck;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.cap;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.faucet;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.ratchetingWrench;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.handball;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.parrot;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottleOfWine;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.oranges;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairBrush;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairDryer;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.chestnuts;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunglasses;
		
		
		// Same word list as the left side, index for index.
		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.gymBag;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingBall;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.teddyBear;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.electricKettle;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.tshirt;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.jamJar;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloon;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowPepper;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.comb;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.candle;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.ceramicPiggy;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowOldtimer;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.tv;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.anvil;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyAmbulance;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.dice;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.plate;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldCamera;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyFiretruck;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.cap;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.faucet;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.ratchetingWrench;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.handball;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.parrot;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottleOfWine;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.oranges;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairBrush;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairDryer;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.chestnuts;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunglasses;
		
		// Invoke calls the method by its name, so renaming StartTimeAttackMode breaks this call at
		// runtime and not at compile time.
		Invoke("StartTimeAttackMode", gameControllerTA.startGameTime);

	}

	/// <summary>
	/// Acts only when world2GameNumberInLevel[5] is 1. Otherwise the round never starts and Update
	/// stays idle.
	/// </summary>
	void StartTimeAttackMode()
	{
		if (GeneralSettings.world2GameNumberInLevel[5] == 1)
		{
			Variables.startGame = true;

			// Turns off every collider on both sides, so nothing scores until EnableCollider is
			// called for the chosen pairs. The right array is indexed with the left array's
			// length, so the two arrays must be the same length.
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i+=1)
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}

			// Keys come from the left objects only. Add throws if two objects share a
			// hiddenObjectName.
			gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);			//create new Dictionary

			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i+=1)
			{
				gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}

			// Replaced by the result of ShuffleStringsDictionary, so the list order changes from
			// round to round.
			gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);
			
			keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);
			
			// The four list labels show the words for the first four shuffled keys.
			gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
			gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
			gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
			gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];
			
			// RemoveFromScreen runs to the end inside this call, so the pairs are chosen before
			// the next Update reads any click.
			RemoveFromScreen();
		}
	}


	/// <summary>
	/// On each frame of an active round, handles a click, checks the end conditions, then lets the
	/// controller pause on wrong answers. Clearing Variables.startGame stops all three.
	/// </summary>
	void Update () {

		if(Variables.startGame)
		{
			FindHiddenObjects();
			WinTimeAttack();
			gameControllerTA.PauseGameOnFiveWrongAnswers();
		}
	}

	/// <summary>
	/// Picks numberOfObjects distinct pairs whose left copy lies inside the left camera's view. It
	/// hides each pair's picture on one side, then passes the pair names to EnableCollider.
	/// </summary>
	public void RemoveFromScreen()
	{
		// World positions of the bottom-left and bottom-right viewport corners (x 0 and x 1) at
		// the near plane. Only their x is used, as the screen edges.
		Vector3 leftCamLeftScreen = cameraLeft.ViewportToWorldPoint(new Vector3(0,0,cameraLeft.nearClipPlane));
		Vector3 leftCamRightScreen = cameraLeft.ViewportToWorldPoint(new Vector3(1,0,cameraLeft.nearClipPlane));
		for(int i = 0; i < numberOfObjects; i+=1)
		{
			int random = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			
			// Draws again until the index is not already in randomNumber, which keeps the picks
			// distinct.
			while(randomNumber.Contains(random))
			{
				random = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}

			// Also requires x to lie more than 0.2 inside both edges, and each new draw is checked
			// for distinctness again. If fewer than numberOfObjects unused objects lie in that
			// band, these loops keep drawing.
			while (!(hiddenObjectsInThisGame_left[random].transform.position.x > leftCamLeftScreen.x + 0.2f 
					&& hiddenObjectsInThisGame_left[random].transform.position.x < leftCamRightScreen.x - 0.2f ))
			{	
				random = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				
				while(randomNumber.Contains(random))
				{
					random = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}
			
			randomNumber[i] = random;
			Debug.Log("i: " + i);
			// If RndRange(1, 3) returns 1, the left copy's picture is hidden; otherwise the right
			// copy's is. The difference therefore shows on either view.
			if(Randomness.RndRange(1, 3) == 1)
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			else
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			
		}
		
		// Each chosen pair's hiddenObjectName is read from the right copy and passed to
		// EnableCollider. FindHiddenObjects scores only objects whose collider2D is enabled.
		for(int i = 0; i < numberOfObjects; i+=1)
		{
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			gameControllerTA.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}

	/// <summary>
	/// Ends the round when TimeInt is 0 or when numberOfHiddenObjects equals numberOfObjects. Both
	/// branches clear startGame first, which stops Update from calling this again, so the coins and
	/// the round's pointsSum are added and stored once.
	/// </summary>
	void WinTimeAttack()
	{
		if(GeneralSettings.world2GameNumberInLevel[5] == 1)
		{
			// Exact comparison with 0: the time branch runs only on a frame when TimeInt is 0, and
			// it is checked before the found count.
			if(gameControllerTA.TimeInt == 0)
			{
				print("time int < 0: ");
				Variables.startGame = false;
				StartCoroutine(WiatBeforeEnding());
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.world2Points[5] += gameControllerTA.pointsSum;
				// Stored under "coins" and "pointsInLevelEightTA". PlayerPrefs.Save writes them
				// out at once.
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt("pointsInLevelEightTA", GeneralSettings.world2Points[5]);
				PlayerPrefs.Save();
			}
			else if(gameControllerTA.numberOfHiddenObjects == numberOfObjects)
			{
				Variables.startGame = false;
				StartCoroutine(WiatBeforeEnding());
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.world2Points[5] += gameControllerTA.pointsSum;
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt("pointsInLevelEightTA", GeneralSettings.world2Points[5]);
				PlayerPrefs.Save();
			}
		}

	}

	/// <summary>
	/// Delays the high-score menu. It waits one second with WaitForSeconds, then Invokes after 1.1
	/// s more, so CallFinishLevelHolder runs about 2.1 s after the round ends. Both waits use
	/// scaled time, so a time scale of 0 holds them.
	/// </summary>
	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds(1);
		Invoke("CallFinishLevelHolder", 1.1f);
	}

	/// <summary>
	/// Resets the combo, shows highScoreMenu and sends FinishHolderInHighScoreMenu by name to
	/// highScoreScript. SendMessage logs an error if no component there has that method.
	/// </summary>
	void CallFinishLevelHolder()
	{
		gameControllerTA.ResetCombo();
		gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
		gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}

	/// <summary>
	/// Handles at most one click per frame for this level, then runs the time-based combo check.
	/// </summary>
	void FindHiddenObjects()
	{
		if (GeneralSettings.world2GameNumberInLevel[5] == 1)
		{
			
			if(Input.GetMouseButtonDown(0))			//click on object from the list
			{
				// The same screen point is raycast twice, and the click is acted on only when both
				// returned names match.
				clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);
				
				string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);
				Debug.Log("result: " + result);
				if(clickedOn.Equals(result))
				{
					// A hit on a background counts as a wrong answer: true marks the left side and
					// false the right.
					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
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
					else if(result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") ||
					        result.Equals("ButtonHint") || result.Equals(string.Empty)  || result.Equals("ColliderLeft") ||
					        result.Equals("ColliderRight"))
					{
						Debug.Log("other: ");
						// Hits on UI buttons, on nothing, or on the side colliders are ignored.
						// Returning here also skips ComboByTime for this frame.
						return;
					}
					else
					{
						Debug.Log("object: ");
						
						// Any other name is treated as an object and looked up with
						// GameObject.Find.
						GameObject obj = GameObject.Find(result);
						
						// Only objects whose collider is still enabled score, which means chosen
						// pairs not yet found. SpawnCheckImage turns off both copies' colliders,
						// so clicking the same pair again does nothing.
						if(obj.collider2D.enabled == true)
						{
							SetBingo(result, obj);
							
							gameControllerTA.numberOfHiddenObjects += 1;
							// For example, the third find with the default settings shows "3 / 7".
							gameControllerTA.scoreText.text = gameControllerTA.numberOfHiddenObjects + " / " + numberOfObjects;
							gameControllerTA.AddScore(pointsPerObject);
							
							// The found object's name and word are read from its HiddenObject and
							// passed to ChangeObjectInList.
							key = (GameObject.Find(result)).GetComponent<HiddenObject>().hiddenObjectName;
							value = (GameObject.Find(result)).GetComponent<HiddenObject>().translatedWord;
							
							gameControllerTA.ChangeObjectInList(key, value);
							
							gameControllerTA.FillCombo();
							gameControllerTA.ResetWrongAnswers();
							gameControllerTA.DisableHint();
							SpawnCheckImage(obj);
						}
						
					}
				}
			}
			
			// Runs on every active frame, with or without a click, except when the click branch
			// returned early.
			gameControllerTA.ComboByTime();
		}
	}

	/// <summary>
	/// Marks both copies of a found pair with a checker image and disables both colliders. Names
	/// must have the form Object_&lt;id&gt;_Left or Object_&lt;id&gt;_Right. For example,
	/// "Object_12_Left" splits into Object, 12, Left, which gives the right name "Object_12_Right".
	/// A third part other than Right is treated as a left name.
	/// </summary>
	public void SpawnCheckImage(GameObject item)
	{
		GameObject checker2;
		string itemName = item.name;

		string leftObjectName;
		string rightObjectName;

		string[] splitArray = itemName.Split(char.Parse("_"));

		if(splitArray[2] == "Right")
		{
			rightObjectName = item.name;
			leftObjectName = "Object_" + splitArray[1] + "_Left";
		}
		else
		{
			rightObjectName = "Object_" + splitArray[1] + "_Right";
			leftObjectName = item.name;
		}

		// GameObject.Find returns only active objects, so both copies must be active and named
		// exactly this way.
		GameObject left = GameObject.Find(leftObjectName);
		GameObject right = GameObject.Find(rightObjectName);

		checker2 = Instantiate(checker) as GameObject;
		checker2.transform.SetParent(canvasRight.transform, false);
		checker2.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		// InverseTransformPoint turns the object's world position into the canvas's local space,
		// and that value becomes the checker's anchored position.
		checker2.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(right.transform.position);
		checker2.SetActive(true);
		checker2.transform.SetSiblingIndex(0);								//ако имаат ист z, овој образ ќе биде поставен над сликата во matching игрите, исто така и за лево канвас
		left.collider2D.enabled = false;
		// A second clone of checker is placed on the left canvas in the same way, over the left
		// copy.
		checker2 = Instantiate(checker) as GameObject;
		checker2.transform.SetParent(canvasLeft.transform, false);
		checker2.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		checker2.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(left.transform.position);
		checker2.SetActive(true);
		checker2.transform.SetSiblingIndex(0);	
		right.collider2D.enabled = false;

	}
	
	/// <summary>
	/// Moves the shared bingo popup to the clicked object's canvas and position, restarts its
	/// animation and sets the multiplier label. The result parameter is not read.
	/// </summary>
	void SetBingo(string result, GameObject item)
	{
		string itemName = item.name;
		Debug.Log(itemName);
		
		char splitParameter = char.Parse("_");
		
		string[] splitArray = itemName.Split(splitParameter);

		// If the third name part is neither Right nor Left, the bingo keeps its current parent.
		if(splitArray[2] == "Right")
		{
			gameControllerTA.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if(splitArray[2] == "Left")
		{
			gameControllerTA.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}



		stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);		//get the current state 
		
		// If the bingo state is already the current one, it is played again from normalized time
		// 0, so a quick second find replays it. The Play call below runs in either case.
		if(stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash)							// Find Animator Controller State using its hash name
		{
			gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);				//play the animation from the beginning
		}
		
		gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);										//if the current animation state is different from animator state hash, play the animation
		
		gameControllerTA.bingos.bingo.transform.position = item.transform.position;
		
		// Flags are checked from 2x upward, and the first true one sets the label. With none set,
		// the label reads X1.
		if(gameControllerTA.combos.combo2x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X2";
		}
		else if(gameControllerTA.combos.combo3x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X3";
		}
		else if(gameControllerTA.combos.combo4x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X4";
		}
		else if(gameControllerTA.combos.combo5x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X5";
		}
		else if(gameControllerTA.combos.combo6x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X6";
		}
		else
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X1";
		}
	}
}
