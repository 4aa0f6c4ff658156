/*
 * Runs one round of a find-the-difference game: two arrays of hidden objects, left and right, are
 * paired by index, and a few pairs get their picture hidden on one side only. Start places both
 * cameras, assigns the translated words and schedules StartGame, which builds the controller's
 * name-to-word dictionary and calls RemoveFromScreen to choose the targets. Update then handles
 * clicks through FindHiddenObjects and calls Win every frame while Variables.startGame is true. A
 * scoring click marks both copies with a checker and turns off their colliders, and Win saves
 * progress before the high-score menu opens. Every step runs only while
 * GeneralSettings.world2GameNumberInLevel[4] equals 2, and Win increments that value.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelEightGameTwo : MonoBehaviour
{
	/// <summary>
	/// Holds the shared round state this script reads and writes: the score text, the item labels,
	/// the name-to-word dictionary, the found counter and the points sum.
	/// </summary>
	public GameControllerLevelEight gameController;
	
	/// <summary>
	/// Paired per index with the right array. Start writes indexes 0 through 43 on both arrays, so
	/// each needs at least 44 entries, and StartGame indexes the right array using the left array's
	/// length.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	
	/// <summary>
	/// Number of targets per round. RemoveFromScreen picks this many, and Win compares the found
	/// counter against it; randomNumber has room for five picks.
	/// </summary>
	public int numberOfObjects = 5;
	
	//Doctionary
	List<string> keys;
	
	/// <summary>
	/// Name returned by the first of the two raycasts made for each click.
	/// </summary>
	string clickedOn;
	/// <summary>
	/// Name and translated word of the last object found, passed on to ChangeObjectInList.
	/// </summary>
	string key;
	string value;
	string test;
	/// <summary>
	/// Set to 10000 in Start and added through AddScore for each find.
	/// </summary>
	int pointsPerObject;
	
	/// <summary>
	/// Indices chosen by RemoveFromScreen. A draw already present here is drawn again, so the picks
	/// stay distinct.
	/// </summary>
	private int[] randomNumber = new int[5];
	
	AnimatorStateInfo stateInfo;
	
	/// <summary>
	/// Template that is cloned twice for each find, once onto each canvas.
	/// </summary>
	public GameObject checker;

	public GameObject canvasLeft;
	public GameObject canvasRight;

	public Camera cameraLeft;
	public Camera cameraRight;

	/// <summary>
	/// One random x in the range -2.5 to 2.5, applied to both cameras so each round frames a
	/// different part of the scene.
	/// </summary>
	public float randomCameraPosition;
	
	// Use this for initialization
	void Start()
	{
		clickedOn = key = value = string.Empty;
		
		pointsPerObject = 10000;
		
		// With the default count the label starts as "0 / 5".
		gameController.scoreText.text = 0 + " / " + numberOfObjects;
		
		randomCameraPosition = Random.Range(-2.5f,2.5f);

		cameraLeft.transform.position = new Vector3(randomCameraPosition,cameraLeft.transform.position.y,cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition,cameraRight.transform.position.y,cameraRight.transform.position.z);

		
		// The left camera gets an extra shift to the left that depends on the main camera's
		// aspect. At 16:9 (about 1.78), x drops by 0.075, so a draw of 1.0 leaves the left camera
		// at 0.925 and the right camera at 1.0. An aspect of exactly 1.6 fails the second test and
		// lands in the third, which applies the same 0.06.
		float cameraX = cameraLeft.transform.position.x;
		
		// 16:9
		if(Camera.main.aspect > 1.7f)
		{
			Debug.Log("16:9");
			cameraX -= 0.075f;
		}
		// 15:9
		else if(Camera.main.aspect > 1.6f)
		{
			Debug.Log("15:9");
			cameraX -= 0.06f;
		}
		// 16:10
		else if(Camera.main.aspect >= 1.6f)
		{
			Debug.Log("16:10");
			cameraX -= 0.06f;
		}
		// 3:2
		else if(Camera.main.aspect >= 1.5f)
		{
			Debug.Log("3:2");
			cameraX -= 0.058f;
		}
		// 4:3
		else if(Camera.main.aspect > 1.3f)
		{
			Debug.Log("4:3");
			cameraX -= 0.058f;
		}
		// unknown aspect
		else
		{
			Debug.Log("unknown aspect");
			cameraX -= 0.058f;
		}

		// Only the left camera takes the aspect shift; the right camera keeps the plain random x.
		cameraLeft.transform.position = new Vector3(cameraX,cameraLeft.transform.position.y,cameraLeft.transform.position.z);
			
		// StartGame reads these words back for the dictionary and the item labels, so they must be
		// set before it runs. Both sides get the same word at the same index.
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
			
		// Nothing can be clicked until StartGame runs after the controller's startGameTime delay.
		Invoke("StartGame",gameController.startGameTime);
	}
	
	void StartGame()
	{
		// The round starts only when the stored progress for this level says game two; any other
		// value leaves the scene idle.
		if(GeneralSettings.world2GameNumberInLevel[4] == 2)
		{
			
			Variables.startGame = true;
			
			// All colliders are turned off first, so only the ones RemoveFromScreen enables later
			// can be hit.
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}
			
			//Dictionary
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				// Dictionary.Add throws on a repeated hiddenObjectName, so every name on the left
				// must be unique.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			// The four list labels take the first four entries in the dictionary's key order, so
			// at least four objects are required.
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

			// Target selection runs only after the colliders are off and the dictionary exists,
			// because it enables colliders by name through the controller.
			RemoveFromScreen();
		}		
	}
	
	// Update is called once per frame
	void Update()
	{
		if(Variables.startGame == true)
		{
			FindHiddenObjects();
			
			Win();
			
			// Runs after Win in the same frame, so a winning click is processed before the
			// wrong-answer pause check.
			gameController.PauseGameOnFiveWrongAnswers();
		}	
	}

	public void RemoveFromScreen()
	{
		// World x of the left camera's left and right viewport edges at the near clip plane. A
		// candidate must lie more than 0.2 units inside each edge.
		Vector3 screenLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
		Vector3 screenRight = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));        	


		for(int i = 0; i < numberOfObjects; i++)
		{
			// Draws an index and redraws while it is already taken.
			int temp = Randomness.RndRange(0,hiddenObjectsInThisGame_left.Length);
			
			while(randomNumber.Contains(temp))
			{
				temp = Randomness.RndRange(0,hiddenObjectsInThisGame_left.Length);
			}
			
			// Redraws until the left copy's x falls inside the margin, and each redraw also skips
			// taken indices. The loop therefore ends with an index that is both new and on screen.
			// If fewer untaken objects than needed are on screen, the drawing never ends.
			while(!( hiddenObjectsInThisGame_left[temp].transform.position.x > (screenLeft.x + 0.2f) && hiddenObjectsInThisGame_left[temp].transform.position.x < (screenRight.x - 0.2f)))
			{
				temp = Randomness.RndRange(0,hiddenObjectsInThisGame_left.Length);
				
				while(randomNumber.Contains(temp))
				{
					temp = Randomness.RndRange(0,hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}
			
			randomNumber[i] = temp;
			
			Debug.Log("i: " + i);
			
			// A value of 1 hides the left copy's picture and any other value hides the right
			// copy's, so each target is missing from exactly one side.
			int temp2 = Randomness.RndRange(1,3);
			
			if(temp2 == 1)
			{
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else
			{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}
		
		// Runs after every index is chosen, so exactly numberOfObjects entries get their collider
		// turned on. The lookup is by hiddenObjectName through the right-side array; both arrays
		// carry the same names at the same index.
		for(int i = 0; i < numberOfObjects; i++)
		{
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}
	
	void Win()
	{
		// Fires once the found counter reaches numberOfObjects, under the same progress gate as
		// the rest of the round.
		if(GeneralSettings.world2GameNumberInLevel[4] == 2 && gameController.numberOfHiddenObjects == numberOfObjects)
		{
			// Clearing startGame stops Update. Incrementing the progress value also closes the
			// gates in Win and FindHiddenObjects, so the rewards are granted only once.
			Variables.startGame = false;

			StartCoroutine(WiatBeforeEnding());

			GeneralSettings.world2GameNumberInLevel[4]++;
			
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			// The round's points from the controller are added to this level's stored total.
			GeneralSettings.world2Points[4] += gameController.pointsSum;
			
			// Progress, coins and level points are written to PlayerPrefs and saved, so they
			// survive a restart.
			PlayerPrefs.SetInt ("levelEightGameNumber",GeneralSettings.world2GameNumberInLevel[4]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelEight", GeneralSettings.world2Points[4]);
			PlayerPrefs.Save();
		}
	}

	IEnumerator WiatBeforeEnding()
	{
		// Together with the 1.1 s Invoke, the menu appears about 2.1 s after the win. Both delays
		// follow scaled time.
		yield return new WaitForSeconds(1f);

		Invoke("CallFinishLevelHolder",1.1f);
	}

	void CallFinishLevelHolder()
	{
		// Clears the combo before the high-score menu is shown and told to finish.
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}
	
	void FindHiddenObjects()
	{
		if(GeneralSettings.world2GameNumberInLevel[4] == 2)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// Raycasts twice at the same mouse position and acts only when both calls return
				// the same name.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				
				string result = gameController.RaycastFunct2D(Input.mousePosition);
				
				Debug.Log ("result: " + result);
				
				if(clickedOn.Equals(result))
				{
					// A background hit counts as a wrong answer; true marks the left picture and
					// false the right.
					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
					{
						Debug.Log("background: ");

						if(result.Equals("BackgroundLeft"))
						{
							gameController.WrongAnswer(true);
						}
						else
						{
							gameController.WrongAnswer(false);
						}
					}
					
					else if(result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
					{
						// UI, empty and side-collider hits are ignored. The early return also
						// skips ComboByTime for this frame.
						Debug.Log("other: ");
						
						return;
					}
					
					else
					{
						Debug.Log("object: ");
						
						// Any other name is looked up in the scene, so it must match an active
						// object or item is null.
						GameObject item = GameObject.Find(result);
						
						// Only objects with a live collider score. SpawnCheckImage turns off both
						// copies, so a second click on the same pair adds nothing.
						if(item.collider2D.enabled == true)
						{
							Debug.Log("spawning check");
							SetBingo(result, item);
							
							// Win reads this counter in the same Update, right after this method
							// returns.
							gameController.numberOfHiddenObjects++;
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							
							gameController.AddScore(pointsPerObject);
							
							// The name and word come from the clicked object's HiddenObject and
							// are handed to the controller's list update.
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
							
							
							gameController.ChangeObjectInList(key,value);
							
							gameController.FillCombo();
							gameController.ResetWrongAnswers();
							gameController.DisableHint();
							
							// Runs last, after scoring, to mark both pictures and turn off the
							// pair.
							SpawnCheckImage(item);
							
						}
						
					}
					
				}
				
			}
			
			// Updates the combo every frame of the round, whether or not there was a click, except
			// on frames that take the early return.
			gameController.ComboByTime();
		}
		
	}
	
	public void SpawnCheckImage(GameObject item)
	{
		GameObject checkerInstance;
		
		string name = item.name;
		string leftCheckName;
		string rightCheckName;
		
		// Names must follow Object_<id>_<side>. For Object_12_Right, tempSplit[1] is 12 and the
		// partner is Object_12_Left; a name with fewer than three parts throws.
		string[] tempSplit = name.Split('_');
		
		if(tempSplit[2] == "Right")
		{
			rightCheckName = item.name;
			leftCheckName = "Object_" + tempSplit[1] + "_" + "Left";
		}
		else
		{
			rightCheckName = "Object_" + tempSplit[1] + "_" + "Right";
			leftCheckName = item.name;
		}
		
		GameObject itemLeft = GameObject.Find(leftCheckName);
		GameObject itemRight = GameObject.Find(rightCheckName);
		
		// InverseTransformPoint maps the object's world position into the right canvas's local
		// space. Sibling index 0 makes the checker the first child, so it is drawn beneath the
		// canvas's other children.
		checkerInstance = Instantiate(checker) as GameObject;
		checkerInstance.transform.SetParent(canvasRight.transform,false);
		checkerInstance.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
		checkerInstance.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);
		checkerInstance.SetActive(true);
		checkerInstance.transform.SetSiblingIndex(0);
			
		// Both colliders are turned off, one after each checker is placed, so the pair cannot
		// score again.
		itemLeft.collider2D.enabled = false;
		
		checkerInstance = Instantiate(checker) as GameObject;
		checkerInstance.transform.SetParent(canvasLeft.transform,false);
		checkerInstance.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
		checkerInstance.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);
		checkerInstance.SetActive(true);
		checkerInstance.transform.SetSiblingIndex(0);

		itemRight.collider2D.enabled = false;
		
		
	}
	
	void SetBingo(string result, GameObject item)
	{
		string name = item.name;
		
		Debug.Log(name);

		char split = '_';
		string[] tempSplit = name.Split(split);

		// Moves the shared bingo effect onto the canvas of the side that was clicked. A suffix
		// other than Left or Right leaves its parent unchanged.
		if(tempSplit[2] == "Right")
		{
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if(tempSplit[2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}
		
		// If the animator is already in the bingo state, Play with normalized time 0 rewinds it,
		// so a quick second find restarts the animation.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			// ... restart state.
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		
		// Setting the world position after reparenting places the effect on the clicked object.
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		// The label takes the first combo flag that is set, checked in order from 2x to 6x; with
		// no flag set it reads X1.
		if(gameController.combos.combo2x == true)
		{
			gameController.bingos.bingoMultiplierText.text = "X2";
		}
		else if(gameController.combos.combo3x == true)
		{
			gameController.bingos.bingoMultiplierText.text = "X3";
		}
		else if(gameController.combos.combo4x == true)
		{
			gameController.bingos.bingoMultiplierText.text = "X4";
		}
		else if(gameController.combos.combo5x == true)
		{
			gameController.bingos.bingoMultiplierText.text = "X5";
		}
		else if(gameController.combos.combo6x == true)
		{
			gameController.bingos.bingoMultiplierText.text = "X6";
		}
		else
		{
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
		
	}
}
