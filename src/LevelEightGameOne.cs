/*
 * Runs one hidden-object round of level eight across two side-by-side views, with a left and a
 * right camera each showing a copy of the same 44 labelled objects. Start moves both cameras to a
 * random x, nudges the left one by screen aspect, gives every object its translated word and
 * schedules StartGame. StartGame sets up the controller's word dictionary and item labels, then
 * RemoveFromScreen hides one copy's picture for numberOfObjects random pairs and enables their
 * colliders. Update then handles taps each frame until Win sees every target found, saves progress
 * and opens the high-score menu after a delay.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class LevelEightGameOne : MonoBehaviour
{
	/// <summary>
	/// Shared controller that owns the score text, item labels, word dictionary, combo, hint and
	/// wrong-answer handling; every scoring step here goes through it.
	/// </summary>
	public GameControllerLevelEight gameController;
	
	//Objects in this game
	public GameObject[] hiddenObjectsInThisGame_left;
	/// <summary>
	/// Paired with the left array by index, so element i on each side gets the same word. Start
	/// writes indices 0 to 43, so both arrays need at least 44 entries, and StartGame loops over
	/// the right one by the left one's length.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_right;
	
	//key and value pair for dictionary
	private System.Collections.Generic.List<string> keys;
	
	//Clicked on and finding hiddenObjects variables
	private string clickedOn;
	/// <summary>
	/// Set to the found object's hiddenObjectName and passed as both arguments to
	/// ChangeObjectInList.
	/// </summary>
	private string key;
	private string value;
	private string test;
	
	//Variables for calculating points
	private int pointsPerObject;
	//Animacija
	private AnimatorStateInfo stateInfo;
		/// <summary>
		/// Prefab cloned twice for each found pair, once onto each canvas, as the check mark.
		/// </summary>
		public GameObject checker;
		public GameObject canvasLeft;
		public GameObject canvasRight;

		//Camera aspect ratio
		public Camera cameraLeft;
		public Camera cameraRight;
		/// <summary>
		/// Overwritten in Start with a draw between -2.5 and 2.5, so a value set in the inspector
		/// is not kept.
		/// </summary>
		public float randomCameraPosition;

		/// <summary>
		/// How many objects are hidden and must be found; Win compares the found count to it. It
		/// must not exceed 4, the length of randomNumber.
		/// </summary>
		public int numberOfObjects = 4;

		/// <summary>
		/// Indexes chosen by RemoveFromScreen; it keeps later picks from repeating and decides
		/// which colliders get enabled.
		/// </summary>
		private int[] randomNumber = new int[4];
	
	/// <summary>
	/// Everything here must finish before StartGame fires after the controller's start delay.
	/// </summary>
	void Start() 
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;

		gameController.scoreText.text = "0 / " + numberOfObjects;

		//Camera aspect ratio
		randomCameraPosition = Random.Range (-2.5f, 2.5f);
		// Both cameras move to the same random x so the two views stay aligned before the left one
		// gets its own offset.
		cameraLeft.transform.position = new Vector3 (randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3 (randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		float setCameraLeftXPosition = cameraLeft.transform.position.x;
		
		// Picks a small leftward shift for the left camera by aspect ratio, testing from widest
		// down. For example, at 1920x1080 the aspect is about 1.78, the first branch matches, and
		// a random x of 1.0 leaves the left camera at 0.925 while the right stays at 1.0. The
		// 16:10 branch is reached only at exactly 1.6, since the branch before it uses a strict
		// greater-than.
		if (Camera.main.aspect > 1.7f)
		{
			Debug.Log("16:9");
			setCameraLeftXPosition = setCameraLeftXPosition - 0.075f;
		}
		else if(Camera.main.aspect > 1.6f)
		{
			Debug.Log ("15:9");
			//novi telefoni malo uz profil u desno
			setCameraLeftXPosition = setCameraLeftXPosition - 0.06f;
		}
		else if(Camera.main.aspect >= 1.6f)
		{
			Debug.Log ("16:10");
			//novi telefoni malo uz profil u desno
			setCameraLeftXPosition = setCameraLeftXPosition - 0.06f;
		}
		else if(Camera.main.aspect >= 1.5f)
		{
			Debug.Log("3:2");
			setCameraLeftXPosition = setCameraLeftXPosition - 0.058f;
		}
		else if(Camera.main.aspect > 1.3f)
		{
			Debug.Log ("4:3");
			setCameraLeftXPosition = setCameraLeftXPosition - 0.058f;
		}
		else
		{
			Debug.Log ("unknown aspect");
			setCameraLeftXPosition = setCameraLeftXPosition - 0.058f;
		}

		
		// Only the left camera gets the offset; its y and z are kept.
		Vector3 newPosition = new Vector3(setCameraLeftXPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = newPosition;
	
		//LEVEL EIGHT
		//Setting up objects in this level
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
		
		// StartGame is deferred by the controller's start delay; Update acts only once
		// Variables.startGame is true.
		Invoke("StartGame", gameController.startGameTime);
	}

	/// <summary>
	/// Sets up the round only when the stored game number for level slot 4 is 1; any other value
	/// leaves the scene idle.
	/// </summary>
	void StartGame()
	{
		if (GeneralSettings.world2GameNumberInLevel[4] == 1)
		{
			Variables.startGame = true;
			//Start game so that hidden objects can be clicked
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				// Every collider on both sides is switched off first, so only the ones
				// RemoveFromScreen enables again can score a tap.
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}

			//Dictionary
			gameController.hiddenObjectsDictionary = new System.Collections.Generic.Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				// Each word maps to itself. Dictionary.Add throws on a duplicate key, so all 44
				// translated words must differ in the current language.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			
			keys = new System.Collections.Generic.List<string>(gameController.hiddenObjectsDictionary.Keys);
			
			//Items
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
			RemoveFromScreen();
		}
	}
	
	/// <summary>
	/// Each frame while the round runs: handle a tap, check for the win, then let the controller
	/// pause after five wrong answers.
	/// </summary>
	void Update()
	{
		if (Variables.startGame)
		{
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}

	/// <summary>
	/// Chooses numberOfObjects distinct random indexes whose left object lies inside the left
	/// camera's width, hides one copy's picture for each, then enables the colliders for those
	/// pairs.
	/// </summary>
	public void RemoveFromScreen()
	{
		// World positions of the left camera's left and right viewport edges at its near plane;
		// only their x values are used.
		Vector3 cameraExtremeLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0,0,cameraLeft.nearClipPlane));
		Vector3 cameraExtremeRight = cameraLeft.ViewportToWorldPoint(new Vector3(1,0,cameraLeft.nearClipPlane));

		Debug.Log ("removing from screen");
		for(int i = 0; i < numberOfObjects; i++)
		{
			int number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			// Redraws until the index is not already stored in randomNumber.
			while (System.Linq.Enumerable.Contains(randomNumber, number))
			{
				number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}
			//da se ne poklapa sa krajevima kamere
			while (!(hiddenObjectsInThisGame_left[number].transform.position.x > cameraExtremeLeft.x+0.2f && hiddenObjectsInThisGame_left[number].transform.position.x < cameraExtremeRight.x-0.2f))
			{
				// Keeps drawing until the left object sits more than 0.2 units inside both edges,
				// and checks each new draw for repeats again. If fewer than numberOfObjects
				// objects qualify, this loop never ends.
				number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				while (System.Linq.Enumerable.Contains(randomNumber, number))
				{
					number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}
			Debug.Log("chose number: " + number);

			// Stored before the next pick so later draws skip it.
			randomNumber[i] = number;

				// A draw of 1 hides the left copy's picture, and any other result hides the right
				// copy's.
				if (Randomness.RndRange(1, 3) == 1)
				{
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
				}
				else
				{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
				}
		}

		for (int i = 0; i < numberOfObjects; i++)
		{
			// Colliders are enabled by the right object's hiddenObjectName. Left and right share
			// the same name at each index, so this also covers a hide on the left.
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}
	
	
	/// <summary>
	/// Ends the round once the controller's found count reaches numberOfObjects. Raising the game
	/// number inside the same guard also makes every later check for value 1 fail here and in
	/// FindHiddenObjects.
	/// </summary>
	void Win()
	{
		if (GeneralSettings.world2GameNumberInLevel[4] == 1)
		{
			if(gameController.numberOfHiddenObjects == numberOfObjects)
			{
				Variables.startGame = false;
				
				StartCoroutine (WiatBeforeEnding ());
				
				GeneralSettings.world2GameNumberInLevel[4] += 1;
				// Adds the fixed end-of-level coins and this round's points sum, then stores all
				// three values under their PlayerPrefs keys; Save writes them out at once.
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.world2Points[4] += gameController.pointsSum;
				
				PlayerPrefs.SetInt("levelEightGameNumber", GeneralSettings.world2GameNumberInLevel[4]);
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt("pointsInLevelEight", GeneralSettings.world2Points[4]);

				PlayerPrefs.Save();
			}
		}
	}

	/// <summary>
	/// The menu appears about 2.1 seconds after the win: a 1 s wait plus a 1.1 s Invoke, both in
	/// scaled game time.
	/// </summary>
	IEnumerator WiatBeforeEnding ()
	{
		yield return new WaitForSeconds (1f);
		Invoke ("CallFinishLevelHolder", 1.1f);
	}

	/// <summary>
	/// Clears the combo state, shows the high-score menu and asks the high-score script, by message
	/// name, to run its finishing step.
	/// </summary>
	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();

		gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu);

		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}
	
	/// <summary>
	/// Handles at most one tap per frame, only while the game number for slot 4 is 1, then advances
	/// the time-based combo.
	/// </summary>
	void FindHiddenObjects()
	{
		//key and value for dictionary
		//key = hiddenObjectName
		//value = translatedWord
		
		//Click
		if (GeneralSettings.world2GameNumberInLevel[4] == 1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				// The raycast is taken twice at the same mouse position, and the hit is handled
				// only when both names agree.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

				string result = gameController.RaycastFunct2D(Input.mousePosition);

				//presecanje
				if(clickedOn.Equals(result))
				{
					//nevalidan slucaj, sprecavanje desavanja dvostrukog wrong answer-a na presecnom objektu
					if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
					{
						// A background hit counts as a wrong answer for that side: true for the
						// left, false for the right.
						if (result.Equals("BackgroundLeft"))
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
						// UI buttons, side colliders and empty hits are ignored; the return also
						// skips ComboByTime for this frame.
						if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) 
							|| result.Equals("ColliderLeft") || result.Equals("ColliderRight")) 
						{
							return;
						}

						// Looks the hit up by name, so object names must be unique in the scene;
						// an enabled collider marks a target that has not been found yet.
						GameObject item = GameObject.Find(result);
						if (item.collider2D.enabled) 
						{
							// Scoring runs in this order: bingo effect, found count and label (for
							// example 2 / 4), 10000 base points, list update, combo, wrong-answer
							// reset, hint off, and last the check marks, which disable both
							// colliders so the pair cannot score twice.
							SetBingo(result, item);
							gameController.numberOfHiddenObjects += 1;
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							gameController.AddScore(pointsPerObject);

							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							
							gameController.ChangeObjectInList(key, value);	
							//combo points
							gameController.FillCombo();
							//reset Wrong Answer Counter
							gameController.ResetWrongAnswers();
							gameController.DisableHint();

							SpawnCheckImage(item);
						}
					}
				}
			}
			//Combo
			gameController.ComboByTime();
		}
	}

	/// <summary>
	/// Expects names like Object_12_Right: splitting on underscores gives the id at index 1 and the
	/// side at index 2, and the other side's name is rebuilt from the id, for example
	/// Object_12_Left. A name with fewer than three parts throws, and any side other than Right is
	/// taken as left.
	/// </summary>
	public void SpawnCheckImage(GameObject item)
	{
		GameObject spawned;
		string itemName = item.name;
		string rightName;
		string leftName;

		char separator = '_';
		string[] tokens = itemName.Split(separator);

		if (tokens[2] == "Right") 
		{
			rightName = item.name;
			leftName = "Object_" + tokens[1] + "_Left";
		} 
		else 
		{
			rightName = "Object_" + tokens[1] + "_Right";
			leftName = item.name;
		}

		// leftName always names the left object and rightName the right one, whichever side was
		// tapped.
		GameObject left = GameObject.Find (leftName);
		GameObject right = GameObject.Find (rightName);

		// One check mark goes on each canvas, placed at its object's position in that canvas's
		// local space and moved to sibling index 0 so it draws behind the canvas's other children.
		spawned = Instantiate (checker) as GameObject;
		spawned.transform.SetParent (canvasRight.transform, false);
		spawned.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		spawned.GetComponent<RectTransform> ().anchoredPosition = canvasRight.transform.InverseTransformPoint(right.transform.position);
		spawned.SetActive (true);
		spawned.transform.SetSiblingIndex (0);

		// Both colliders end up disabled, which stops a found pair from being counted again.
		left.collider2D.enabled = false;

		spawned = Instantiate (checker) as GameObject;
		spawned.transform.SetParent (canvasLeft.transform, false);
		spawned.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		spawned.GetComponent<RectTransform> ().anchoredPosition = canvasLeft.transform.InverseTransformPoint(left.transform.position);
		spawned.SetActive (true);
		spawned.transform.SetSiblingIndex (0);

		right.collider2D.enabled = false;
	}

	/// <summary>
	/// Moves the shared bingo effect onto the tapped side's canvas, replays its animation at the
	/// object and sets the multiplier label.
	/// </summary>
	private void SetBingo(string result, GameObject item)
	{
		//Parent
		string itemName = item.name;
		Debug.Log (itemName);

		char separator = '_';
		string[] tokens = itemName.Split(separator);

		if (tokens [2] == "Right") 
		{
			// A side other than Right or Left leaves the bingo's parent as it was; the position is
			// set from the item further down either way.
			gameController.bingos.bingo.transform.SetParent (canvasRight.transform);
		} 
		else if (tokens [2] == "Left") 
		{
			gameController.bingos.bingo.transform.SetParent (canvasLeft.transform);
		}


		//Animate Bingo
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		// If the bingo state is already playing, it is rewound to time 0 so a quick second find
		// restarts it; otherwise the next Play starts it.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		
		//Set bingo postition
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		//Combo Points
		if (gameController.combos.combo2x)
		{
			// Flags are checked from 2x upward, so the first true one decides the label; when none
			// is set the label falls through to X1.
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
