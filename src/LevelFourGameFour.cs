/*
 * Runs one spot-the-difference round that shows two copies of a scene side by side. Start offsets
 * the cameras, gives every hidden object on both sides its translated word, and schedules
 * StartGame. StartGame builds the controller's name-to-word dictionary and calls RemoveFromScreen,
 * which picks distinct on-screen objects, hides each one's picture on a random side and enables
 * their colliders. Update then sends clicks through FindHiddenObjects, which scores each find and
 * marks both copies, and calls Win. Win ends the round once the found count reaches
 * numberOfObjects, saves progress to PlayerPrefs and opens the high-score menu after a delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


public class LevelFourGameFour : MonoBehaviour {
	
	//script reference
	public GameControllerLevelFour gameController;

	//references
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	/// <summary>
	/// Keys copied from the controller's dictionary in StartGame; the first four label the item
	/// list.
	/// </summary>
	List<string> keys;
	
	/// <summary>
	/// Indices of the chosen objects, filled by RemoveFromScreen. It has six slots, so
	/// numberOfObjects above 6 would index past its end.
	/// </summary>
	int[] randomNumber = new int[6];
	/// <summary>
	/// How many differences the player must find; also the target that Win compares against and the
	/// denominator of the score text.
	/// </summary>
	public int numberOfObjects = 6;
	string clickedOn;
	string key;
	string value;
	string test;
	
	/// <summary>
	/// Points passed to AddScore for each find; set in Start.
	/// </summary>
	int pointsPerObject;

	/// <summary>
	/// Holds the bingo animator's state in SetBingo, so the animation can be restarted when it is
	/// already playing.
	/// </summary>
	AnimatorStateInfo stateInfo;
	public GameObject checker;
	public GameObject canvasLeft;
	public GameObject canvasRight;

	public Camera cameraLeft;
	public Camera cameraRight;

	/// <summary>
	/// Public, but Start overwrites it with a fresh random value, so any value set beforehand is
	/// lost.
	/// </summary>
	public float randomCameraPosition;

	void Start()
	{
		//Variables initialisation
		clickedOn =  key = value = string.Empty;
		// Each find adds this many points through gameController.AddScore; any combo multiplier is
		// applied inside the controller.
		pointsPerObject = 10000;

		//score text in Right upper corner
		gameController.scoreText.text = "0 / " + numberOfObjects.ToString();

		// Both cameras get the same random horizontal shift, so each round frames a different part
		// of the scene while the two views stay aligned.
		randomCameraPosition = Random.Range (-2.5f, 2.5f);

		cameraLeft.transform.position = new Vector3 (randomCameraPosition, 
		                                            cameraLeft.transform.position.y, cameraLeft.transform.position.z);

		cameraRight.transform.position = new Vector3 (randomCameraPosition, 
			                                             cameraRight.transform.position.y, cameraRight.transform.position.z);

		// Only the left camera is nudged further left by an amount that depends on the aspect
		// ratio. Example: shift 1.0 at 16:9 (about 1.78) gives left x 0.925 and right x 1.0; at
		// 3:2 the left x is 0.942.
		float x = cameraLeft.transform.position.x;

		// Branches are checked from widest to narrowest and the first match wins, so every aspect
		// of 1.3 or less falls through to the last branch.
		if(Camera.main.aspect > 1.7f) 
		{
			Debug.Log("16:9");
			x -= 0.075f;
		}

		else if(Camera.main.aspect > 1.6f) 
		{
			Debug.Log("15:9");
			x -= 0.06f;
		}

		else if(Camera.main.aspect >= 1.6f) 
		{
			Debug.Log("16:10");
			x -= 0.06f;
		}

		else if(Camera.main.aspect >= 1.5f) 
		{
			Debug.Log("3:2");
			x -= 0.058f;
		}

		else if(Camera.main.aspect > 1.3f)
		{
			Debug.Log("4:3");
			x -= 0.058f;
		}

		else 
		{
			Debug.Log("unknown aspect");
			x -= 0.058f;
		}

		// Only x changes; y and z are copied from the left camera.
		Vector3 tempPosition = new Vector3 (x, cameraLeft.transform.position.y, cameraLeft.transform.position.z);

		cameraLeft.transform.position = tempPosition;

		//CHANGE HIDDEN ELEMENTS TO CURRENT LANGUAGES

		//RIGHT IMAGE
		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.lamp;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.limes;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.number4;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.loupe;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.hammer;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
		
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenGear;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.doorbell;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.redLips;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.clothespin;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.trebleClef;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.painting;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
		
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseshoe;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cockroach;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.measuringTape;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.candlestick;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.friedEgg;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pencil;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.monkeyWrench;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
		
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.mouseTrap;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.powerSocket;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.letterA;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.mailbox;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceSkate;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisRacket;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.corn;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingBall;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.fife;
		
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.golfBall;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.juice;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedDice;

		//LEFT IMAGE
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.lamp;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.limes;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.number4;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.loupe;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.hammer;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
		
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenGear;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.doorbell;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.redLips;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.clothespin;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.trebleClef;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.painting;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
		
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseshoe;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cockroach;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.measuringTape;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.candlestick;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.friedEgg;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pencil;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.monkeyWrench;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
		
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.mouseTrap;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.powerSocket;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.letterA;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.mailbox;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceSkate;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisRacket;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.corn;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingBall;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.fife;
		
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.golfBall;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.juice;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedDice;

		// StartGame runs after the controller's start delay, by which time every object already
		// has its translated word.
		Invoke("StartGame", gameController.startGameTime);
	}

	void StartGame()
	{
		// Slot 5 of gameNumberInLevel holds this level's game counter; this code runs only when
		// that counter is 4.
		if(GeneralSettings.gameNumberInLevel[5] == 4)
		{
			Variables.startGame = true;
			// All colliders on both sides start disabled, so a click counts only once
			// RemoveFromScreen enables the chosen ones. The loop uses the left length, so the
			// right array must be at least as long.
			for(int i=0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}
			
			//fill dictionary
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			// Keys are the left objects' hiddenObjectName values. Dictionary.Add throws on a
			// duplicate key, so every left object needs a unique name.
			for(int i=0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, 
				                                           hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			//fill keys
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			
			//fill all four items those can be found, based on the keys
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			// The four item labels are the words under the first four keys in the dictionary's
			// enumeration order, not the objects picked for this round.
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
			//remove objects from screen and enable colliders 
			RemoveFromScreen();
		}
	}

	void Update()
	{
		// startGame is set in StartGame and cleared by Win, so clicks, the win check and the
		// wrong-answer pause stop once the round ends.
		if(Variables.startGame)
		{
			//add score
			FindHiddenObjects();
			
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}


	public void RemoveFromScreen()
	{
		// Both points come from the left camera at its near clip plane; only their x values are
		// used, as the visible horizontal bounds of the left view.
		Vector3 lowerLeftCornerWorld = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
		Vector3 lowerRightCornerWorld = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

		// Get GO from List:
		for(int i = 0; i < numberOfObjects; i++)
		{
			// Redraws until the index is not already in randomNumber, so no object is picked
			// twice.
			int rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			
			while(randomNumber.Contains(rnd))
			{
				rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}

			// The left object must lie strictly more than 0.2 units inside both visible edges.
			// Example: edges at -4 and 4 accept x between -3.8 and 3.8. Each redraw repeats the
			// duplicate check before the position is tested again, so this loop only ends if
			// enough distinct, visible candidates exist.
			while(!(hiddenObjectsInThisGame_left[rnd].transform.position.x > (lowerLeftCornerWorld.x+0.2f)) 
			      || !(hiddenObjectsInThisGame_left[rnd].transform.position.x < (lowerRightCornerWorld.x-0.2f)))
			{
				rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				
				while(randomNumber.Contains(rnd))
				{
					rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");

			}

			randomNumber[i] = rnd; //random object number

			Debug.Log ("i: " + i);

			// When RndRange(1,3) returns 1, the left copy's picture is hidden; otherwise the right
			// copy's is. The missing picture is the difference the player must spot.
			if(Randomness.RndRange(1,3) == 1) //randomised object visibility, left or right side random
			{

				// Only the Picture child under AnimationHolder is deactivated; the object and its
				// collider stay active, so either copy can still be clicked.
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else
			{
			
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			
		

		}

		// A second pass runs after every pick is made, enabling colliders by each chosen object's
		// name.
		for(int i = 0; i < numberOfObjects; i++)
		{
			Debug.Log ("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			// Colliders are enabled by hiddenObjectName, so two objects with the same name would
			// both become clickable.
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}

	}

	void Win()
	{
		// Both conditions are required. The counter check also stops this block from running
		// again, because the counter is incremented below.
		if(GeneralSettings.gameNumberInLevel[5] ==  4 && gameController.numberOfHiddenObjects == numberOfObjects)
		{
			// Clearing startGame stops Update from calling Win again, so rewards are granted once.
			Variables.startGame = false;
			// Total delay before the high-score menu is about 2.1 seconds: 1.0 seconds in the
			// coroutine, then the 1.1-second Invoke.
			StartCoroutine(WiatBeforeEnding ());


			// Moving the counter past 4 keeps this game's StartGame and click handling from
			// running again.
			GeneralSettings.gameNumberInLevel[5]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[5] += gameController.pointsSum;

			// The counter, coins and level points are saved under their own keys, then written to
			// disk together by Save.
			PlayerPrefs.SetInt("levelFourGameNumber", GeneralSettings.gameNumberInLevel[5]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt ("pointsInLevelFour", GeneralSettings.points[5]);

			PlayerPrefs.Save();
		}
	}

	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds(1.0f);
		Invoke ("CallFinishLevelHolder", 1.1f);
	}

	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);

		// RequireReceiver makes Unity log an error if the high-score script has no method with
		// this name.
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}

	void FindHiddenObjects()
	{
		if(GeneralSettings.gameNumberInLevel[5] == 4)
		{
			// A mouse-down raycast; the comparison below checks that both raycasts at the same
			// position return the same name before the click is acted on.
			if(Input.GetMouseButtonDown(0))  //TOUCH INDIFFERENT RAYCAST FOR FINDING OBJECTS (2D)
			{
				//clicked down
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
							
				// Hit detected:
				string result = gameController.RaycastFunct2D(Input.mousePosition);
				Debug.Log ("result: " + result);
				if(clickedOn.Equals(result))
				{
					// A click on either background counts as a wrong answer; the flag tells the
					// controller which side was clicked: true for left, false for right.
					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
					{
						Debug.Log("background: ");
						if(result.Equals("BackgroundLeft"))
							gameController.WrongAnswer(true);
						else
							gameController.WrongAnswer(false);
					}
					else if(result.Equals("Buttons") || result.Equals("BuyCoins") || 
					        result.Equals("ButtonPause") || result.Equals("ButtonHint") ||
					        result.Equals(string.Empty) || result.Equals("ColliderLeft") ||
					        result.Equals ("ColliderRight")
					        )
					{
						// UI buttons, empty hits and the two side colliders are ignored. The
						// return also skips ComboByTime for this frame.
						Debug.Log("other: ");
						return;
					}
					else
					{
						Debug.Log("object: ");
						
						// The raycast result is used as a GameObject name, so every hidden object
						// needs a name that is unique in the scene.
						GameObject selected = GameObject.Find (result);
						
						//find object by touch
						if(selected.collider2D.enabled)
						{

							// Only objects whose collider is enabled count, meaning objects chosen
							// by RemoveFromScreen and not found yet. Clicks on other objects do
							// nothing and are not wrong answers.
							SetBingo(result, selected);
							
							gameController.numberOfHiddenObjects++;
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							gameController.AddScore(pointsPerObject);
							
							
							// The name and word come from the clicked object and go to
							// ChangeObjectInList before FillCombo runs.
							key = GameObject.Find (result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
							
							
							gameController.ChangeObjectInList(key, value);
							gameController.FillCombo();
							
							//resets wrong answer and hint button counter
							gameController.ResetWrongAnswers();
							//disable hint button
							gameController.DisableHint();

							
							// Runs last; it disables both copies' colliders, so the same
							// difference cannot be counted twice.
							SpawnCheckImage (selected);
						}
					}
				}
			}
			// Called every frame while this game is active, whether or not there was a click.
			gameController.ComboByTime();
		}
	}

	public void SpawnCheckImage(GameObject item)
	{
		GameObject go;

		//correct checkbox position
		string checkName = item.name;
		
		string nameRight, nameLeft;
		char delimiter = '_';
		// Expects names in the form Object_<id>_<side>, with the side as the third part; a name
		// with fewer than three parts throws here.
		string[] substrings = checkName.Split(delimiter);
		if(substrings[2] == "Right")
		{
			// nameRight always names the right-side object and nameLeft the left-side one, whichever
			// side was tapped.
			nameRight = item.name;
			// Example: tapping Object_12_Left gives nameRight Object_12_Right and nameLeft
			// Object_12_Left.
			nameLeft = "Object_" + substrings[1] + "_Left";
			
		}
		else
		{
			nameRight = "Object_" + substrings[1] + "_Right";
			nameLeft = item.name;
		}
		
		// Both copies are looked up by name, so the check marks appear on both sides whichever
		// side was tapped.
		GameObject itemLeft = GameObject.Find(nameLeft);
		GameObject itemRight = GameObject.Find(nameRight);
		
		
		go = Instantiate(checker) as GameObject;
		go.transform.SetParent(canvasRight.transform, false);
		go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		// The world position is converted into the canvas's local space so the mark sits over the
		// object.
		go.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);
		go.SetActive(true);
		// Sibling index 0 makes the mark draw first, behind the canvas's other children.
		go.transform.SetSiblingIndex(0);

		itemLeft.collider2D.enabled = false;
		
		
		go = Instantiate(checker) as GameObject;
		go.transform.SetParent(canvasLeft.transform, false);
		go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		go.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);
		go.SetActive(true);
		go.transform.SetSiblingIndex(0);
		
		itemRight.collider2D.enabled = false;
	}

	void SetBingo(string result, GameObject item)
	{
		string checkName = item.name;
		Debug.Log (checkName);
		
		char delimiter = '_';
		string[] substrings = checkName.Split(delimiter);
		// The bingo effect moves to the canvas of the tapped side; a name whose third part is
		// neither Right nor Left leaves it where it was.
		if(substrings[2] == "Right")
		{
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if(substrings[2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}
		
		
		//play bingo pozitive feedback
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// If the bingo state is already playing, it is restarted from time 0 so each find replays
		// the whole animation.
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		
		// Set after reparenting, so the effect ends up at the tapped object's world position.
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		// The first true combo flag sets the label, checked from 2x upward; if none is set, the
		// label is X1.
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
			gameController.bingos.bingoMultiplierText.text = "X1";
		
	}
}
