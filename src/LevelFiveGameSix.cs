/*
 * Runs one spot-the-difference round in level five using two cameras, two canvases and paired
 * hidden objects. Start moves both cameras to a shared random x and gives each object in the left
 * and right arrays its localized word. After the controller's start delay, if the saved level-five
 * game number is 6, it hides the picture of numberOfObjects random pairs on one side and enables
 * only their colliders. Update then handles taps each frame: a tap on an enabled object scores and
 * marks both copies, and a background tap counts as a wrong answer. When the controller's found
 * count reaches numberOfObjects, the win is saved to PlayerPrefs and the high score menu opens
 * after a delay. Most round state lives on the shared GameControllerLevelFive.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Collections;

/// <summary>
/// Each left copy and right copy must share an array index. SpawnCheckImage and SetBingo split
/// GameObject names on underscores, so names must follow the form "Object_&lt;id&gt;_Left" or
/// "Object_&lt;id&gt;_Right".
/// </summary>
public class LevelFiveGameSix : MonoBehaviour
{
	/// <summary>
	/// Shared controller that holds the hidden-object dictionary, the found count, the score text,
	/// and the combo, hint and wrong-answer handling this script calls into.
	/// </summary>
	public GameControllerLevelFive gameController;

	public GameObject[] hiddenObjectsInThisGame_left;

	public GameObject[] hiddenObjectsInThisGame_right;

	/// <summary>
	/// Number of differences per round. RemoveFromScreen picks this many pairs, and Win compares
	/// the controller's found count with it, so the score reads like "3 / 7".
	/// </summary>
	public int numberOfObjects = 7;

	/// <summary>
	/// Array indices of the pairs chosen by RemoveFromScreen, one slot per pick, with room for
	/// seven.
	/// </summary>
	private int[] randomNumber = new int[7];

	//Keys(found objects in game)
	private List<string> keys;
	//Key(found object at current game)
	private string key;
	//Value (translated word per found object in current game
	private string value;
	// Clicked on rect 2D object name
	private string clickedOn = string.Empty;
	private string test;
	/// <summary>
	/// Score passed to AddScore for each correct find; Start sets it to 10000.
	/// </summary>
	private int pointsPerObject = 0;
	//Check animator state info every tap
	private AnimatorStateInfo stateInfo;
	/// <summary>
	/// Marker template that SpawnCheckImage clones twice per found pair, once under each canvas.
	/// </summary>
	public GameObject checker;
	public GameObject canvasLeft;
	public GameObject canvasRight;
	public Camera cameraLeft;
	public Camera cameraRight;

	/// <summary>
	/// Shared x position for both cameras; Start overwrites any value set in the inspector.
	/// </summary>
	public float randomCameraPosition;

	private void Start()
	{
        // Clears the per-tap strings and sets the per-object score before any tap can be read.
        // With the default count the score then shows "0 / 7".
        clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
        gameController.scoreText.text = "0 / " + numberOfObjects;
		//[-2.5f, 2.5f]
		randomCameraPosition = Random.Range(-2.5f, 2.5f);
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		// Only the left camera is then nudged further left, by an amount picked from the screen
		// aspect. Example: 1920x1080 gives 1.777, which is above 1.7, so x drops by 0.075;
		// 1024x768 gives 1.333, which reaches the "> 1.3" branch and drops by 0.058. An aspect of
		// exactly 1.6 fails both "> 1.6" tests and takes the ">= 1.6" branch, which drops by 0.06.
		float x = cameraLeft.transform.position.x;
		if(Camera.main.aspect > 1.7f)
		{
			Debug.Log ("16:9");
			x -= 0.075f;
		}
		else if(Camera.main.aspect > 1.6f)
		{
			Debug.Log ("15:9");
			x -= 0.06f;
		}
		else if(Camera.main.aspect >= 1.6f)
		{
			Debug.Log ("16:10");
			x -= 0.06f;
		}
		else if(Camera.main.aspect >= 1.5f)
		{
			Debug.Log ("3:2");
			x -= 0.058f;
		}
		else if(Camera.main.aspect > 1.3f)
		{
			Debug.Log ("4:3");
			x -= 0.058f;
		}
		else
		{
			Debug.Log ("unknown aspect");
			x -= 0.058f;
		}
		Vector3 temp = new Vector3 (x, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = temp;

        // Words are assigned by index, and the same word goes to the same index on both sides, so
        // each pair shows equal text. Indices 0 to 44 are written, so each array needs at least 45
        // entries or an IndexOutOfRangeException is thrown here.
        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
        hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.barbell;
        hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.handbag;

        hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
        hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottle;
        hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
        hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.africanDrum;
        hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
        hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.panFlute;
        hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.beer;
        hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.waterJug;
        hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
        hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.catStatue;
        hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseSpringRider;
        hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.football;
        hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
        hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.candlestick;
        hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
        hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.fin;
        hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.snailStatue;
        hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballGlove;
        hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.dartBoard;
        hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.flag;
        hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
        hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;
        hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.cheeseburger;
        hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.amphora;
        hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenZebra;
        hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
        hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushElephant;
        hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.tableTennisRacket;
        hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.roosterStatue;
        hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.signalLight;
        hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.rabbitStatue;
        hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingPin;
        hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.ewer;
        hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.button;
        hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteTeddyBear;
        hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;
        hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
        hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.wings;
        hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCheetah;
        hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdStatue;
        hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.grandfathersCap;
        hiddenObjectsInThisGame_left[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.ant;
        
        hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
        hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.barbell;
        hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.handbag;
        
        hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
        hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottle;
        hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
        hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.africanDrum;
        hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
        hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.panFlute;
        hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.beer;
        hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.waterJug;
        hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
        hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.catStatue;
        hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseSpringRider;
        hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.football;
        hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
        hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.candlestick;
        hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
        hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.fin;
        hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.snailStatue;
        hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballGlove;
        hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.dartBoard;
        hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.flag;
        hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
        hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;
        hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.cheeseburger;
        hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.amphora;
        hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenZebra;
        hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
        hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushElephant;
        hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.tableTennisRacket;
        hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.roosterStatue;
        hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.signalLight;
        hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.rabbitStatue;
        hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingPin;
        hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.ewer;
        hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.button;
        hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteTeddyBear;
        hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;
        hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
        hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.wings;
        hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCheetah;
        hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdStatue;
        hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.grandfathersCap;
        hiddenObjectsInThisGame_right[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.ant;

		// StartGame runs once, startGameTime seconds after Start.
		Invoke("StartGame", gameController.startGameTime);
    }

	//Invoked from Start() after the start game time
	private void StartGame()
	{
		// Index 7 is the level-five slot. The round starts only when its game number is 6;
		// otherwise this method does nothing.
		if (GeneralSettings.gameNumberInLevel[7] == 6)
		{
			// Setting this flag lets Update begin reading taps each frame.
			Variables.startGame = true;

			//Disable colliders in left and right canvas for hidden objects
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}

			//This is to make sure that all objects are with different names
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				// Dictionary.Add throws ArgumentException on a duplicate key, so two left objects
				// with the same hiddenObjectName stop StartGame at this point.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}

			// The four list slots get the words of the first four keys in the dictionary's
			// enumeration order, so at least four objects are needed.
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

			// This call must come after the colliders are disabled, because it re-enables the
			// colliders of the chosen pairs.
			RemoveFromScreen();
		}

	}

	private void Update()
	{
		// Taps are handled before the win check in the same frame, so finding the last object
		// triggers Win at once.
		if(Variables.startGame)
		{
			//FindHiddenObjects() - Check which object has been tapped
			//Win() - User found all objects and the level is finished
			FindHiddenObjects();
			Win();
			//Check if the user did more than FIVE mistakes, PauseGameOnFiveWrongAnswers() method will be called
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}

	public void RemoveFromScreen()
	{
		// The left camera's bottom viewport corners at the near clip plane give the world x range
		// the left view shows. Both corners come from cameraLeft.
		Vector3 lowerLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0f, 0f, cameraLeft.nearClipPlane));
		Vector3 lowerRight = cameraLeft.ViewportToWorldPoint(new Vector3(1f, 0f, cameraLeft.nearClipPlane));

		// Each pass draws an unused index whose left copy sits more than 0.2 world units inside
		// both edges, then hides that pair's picture on one side. Example: with lowerLeft.x at -3
		// and lowerRight.x at 3, only x strictly between -2.8 and 2.8 is accepted. The scene needs
		// at least numberOfObjects such objects or these loops never finish.
		for(int i = 0; i < numberOfObjects; i++)
		{
			int randFromTo = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			while(randomNumber.Contains(randFromTo))
			{
				randFromTo = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}
			while(!(hiddenObjectsInThisGame_left[randFromTo].transform.position.x > (lowerLeft.x + 0.2f) 
			      && hiddenObjectsInThisGame_left[randFromTo].transform.position.x < (lowerRight.x - 0.2f)))
			{
				randFromTo = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);	
				// Each redraw made for position is checked again against the stored picks, so a
				// taken index cannot slip back in.
				while(randomNumber.Contains(randFromTo))
				{
					randFromTo = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}
			// The index is stored only after both checks pass, so later passes skip it.
			randomNumber[i] = randFromTo;
			Debug.Log ("i: " + i);
			// A draw of 1 hides the left copy's Picture child and any other value hides the right
			// copy's. Only that child is deactivated; the objects and their colliders stay in
			// place.
			if(Randomness.RndRange(1,3) == 1)
			{
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else
			{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}
		// Colliders are enabled only after all picks are made, by the controller, using each
		// pair's name.
		for(int i = 0; i < numberOfObjects; i++)
		{
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			// Colliders are enabled by hiddenObjectName, not by object. Two objects sharing a name
			// would both become tappable.
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);			
		}
	}

	

	private void Win()
	{
		// The win is met when the found count equals numberOfObjects during game 6.
		if (GeneralSettings.gameNumberInLevel[7] == 6 && gameController.numberOfHiddenObjects == numberOfObjects)
		{
			Debug.Log("Win");
			// Clearing the flag stops Update from calling Win on the next frame, so coins and
			// points are added only once.
			Variables.startGame = false;

			// The coroutine only delays the menu; the rewards and saving below run in this same
			// frame.
			StartCoroutine(WiatBeforeEnding());

			GeneralSettings.gameNumberInLevel[7] = 6;

			//Win coins and points
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			// Adds the controller's accumulated point sum for the round to the level-five total.
			GeneralSettings.points[7] += gameController.pointsSum;

			//Save to playerprefs
			PlayerPrefs.SetInt("levelFiveGameNumber", GeneralSettings.gameNumberInLevel[7]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelFive", GeneralSettings.points[7]);
			// PlayerPrefs.Save writes the three values to storage now instead of waiting for the
			// application to quit.
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Waits 1 second and then invokes the finish after 1.1 more, so the menu appears about 2.1
	/// seconds after the win.
	/// </summary>
	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds(1f);
		
		Invoke ("CallFinishLevelHolder", 1.1f);
	}
	
	/// <summary>
	/// After win, calling high score menu and his finish holder method
	/// </summary>
	private void CallFinishLevelHolder()
	{
		// Resets the combo before showing the high score menu. With RequireReceiver, SendMessage
		// logs an error if no component on that object has FinishHolderInHighScoreMenu.
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}

	private void FindHiddenObjects()
	{
		if(GeneralSettings.gameNumberInLevel[7] == 6)
		{
			// Only the frame the primary button goes down counts, so holding it does not repeat
			// the tap.
			if(Input.GetMouseButtonDown(0))
			{
				// Raycasts twice at the same screen point and goes on only when both return the
				// same name.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				
				string result = gameController.RaycastFunct2D(Input.mousePosition);
				Debug.Log("result: " + result);
				
				if(clickedOn.Equals(result))
				{
					//Wrong answer
					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
					{
						Debug.Log("background: " + result);						
						
						// Background hits are wrong answers, and the bool tells the controller
						// which side was tapped: true for left.
						if(result.Equals("BackgroundLeft"))
						{
							gameController.WrongAnswer(true);
						}
						else
						{
							gameController.WrongAnswer(false);
						}
						
						
					}
					else if(result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") 
					        || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
					{
						Debug.Log("other: ");
						return;
					}
					else
					{
						Debug.Log("object: ");
						
						//Right answer
						GameObject item = GameObject.Find(result);
						
						// Only a tapped object whose collider is enabled counts, which means a
						// chosen pair not yet found. Tapping any other object does nothing and is
						// not a wrong answer.
						if(item.collider2D.enabled == true)
						{
							SetBingo(result, item);
							// The count rises before the score text is rebuilt, so the first find
							// shows "1 / 7".
							gameController.numberOfHiddenObjects++;
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							gameController.AddScore(pointsPerObject);
							// The found object's name and word go to ChangeObjectInList so the
							// controller can update its list.
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
							
							gameController.ChangeObjectInList(key, value);
							
							
							//Combo 2x, 3x, 4x, 5x and 6x
							gameController.FillCombo();

							//Reset wrong answers after right answer
							gameController.ResetWrongAnswers();
							//Always before disabling hint, check if hint is active and disable it
							gameController.DisableHint();

							// This disables the colliders of both copies, so a later tap on either
							// copy is ignored and one pair cannot be counted twice.
							SpawnCheckImage(item);
						}


					}
				}
			}
			
			// Runs every frame during game 6, whether or not a tap happened.
			gameController.ComboByTime();
		}
	}

	public void SpawnCheckImage(GameObject item)
	{
		GameObject go;
		string name = item.name;
		string leftObjectName;
		string rightObjectName;
		
		char splitter = '_';
		// Splitting "Object_12_Right" on '_' gives "Object", "12", "Right", so the partner is
		// "Object_12_Left". A name with fewer than three parts throws IndexOutOfRangeException,
		// and any third part other than "Right" is treated as the left copy.
		string[] splitName = name.Split(splitter);
		
		if(splitName[2] == "Right")
		{
			rightObjectName = item.name;
			leftObjectName = "Object_" + splitName[1] + "_Left";
		}
		else
		{
			rightObjectName = "Object_" + splitName[1] + "_Right";
			leftObjectName = item.name;
		}
		
		// Both copies are looked up by name, so pair names must be unique in the scene.
		GameObject enableColliderLeftObject = GameObject.Find(leftObjectName);
		GameObject enableColliderRightObject = GameObject.Find(rightObjectName);
		//Right Canvas
		go =  Instantiate(checker) as GameObject;
		go.transform.SetParent(canvasRight.transform, false);
		go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		// The object's world position is turned into the canvas's local coordinates and used as
		// the marker's anchored position.
		go.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(enableColliderRightObject.transform.position);
		go.SetActive(true);
		// Sibling index 0 makes the marker the canvas's first child, so it is drawn before the
		// other children.
		go.transform.SetSiblingIndex(0);
		// The left collider is turned off here and the right one after the left marker is made, so
		// both end up disabled.
		enableColliderLeftObject.collider2D.enabled = false;
		
		//Left Canvas
		go =  Instantiate(checker) as GameObject;
		go.transform.SetParent(canvasLeft.transform, false);
		go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		go.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(enableColliderLeftObject.transform.position);
		go.SetActive(true);
		go.transform.SetSiblingIndex(0);
		enableColliderRightObject.collider2D.enabled = false;
	}
	
	//Change Bingo parent, set multiplier text, play bingo animation and set bingo game object to tapped object
	private void SetBingo(string result, GameObject item)
	{
		string itemName = item.name;
		Debug.Log (itemName);
		char splitter = '_';
		string[] splitName = itemName.Split(splitter);
		
		// The bingo moves to the tapped side's canvas. A third name part that is neither "Right"
		// nor "Left" leaves its parent unchanged.
		if(splitName[2] == "Right")
		{
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if(splitName[2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}

		// If layer 0 is already in the bingo state, the first Play restarts it from normalized
		// time 0, so a quick second find replays the animation from the start.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		//If already in bingo state
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			//Play bingo from start
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0.0f);
		}
		//Play bingo animation
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);
		// The bingo is placed at the tapped item's world position after reparenting.
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		//Set Combo multipliers 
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
