/*
 * Runs the time-attack round of a spot-the-difference scene built from two index-paired rows of
 * hidden objects, one filmed by a left camera and one by a right camera. Start shifts both cameras
 * by one random horizontal offset, nudges the left camera by screen aspect, gives every pair its
 * translated word and schedules StartTimeAttackMode. That method, only when
 * world2GameNumberInLevel[9] is 1, fills the controller's name-to-word dictionary, shows four of
 * its words and calls RemoveFromScreen. RemoveFromScreen hides one picture for each of several
 * random on-screen pairs and enables their colliders. From then on Update handles clicks, the end
 * check and the wrong-answer pause each frame until Variables.startGame is cleared, after which
 * WiatBeforeEnding leads to the high-score menu.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

public class LevelTenTimeAttack : MonoBehaviour 
{
	/// <summary>
	/// Shared controller that owns the score text, item labels, hidden-object dictionary, timer,
	/// combos and bingo effect that this class reads and writes.
	/// </summary>
	public GameControllerLevelTen gameControllerTA;

	/// <summary>
	/// Left and right rows are paired by index. Element i on each side gets the same word in Start,
	/// and the same index is used when picking pairs. Both arrays must list the pairs in the same
	/// order and hold at least 45 entries each, since Start writes indices 0 to 44.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;

	/// <summary>
	/// Keys of the shuffled dictionary in its enumeration order; the first four choose the words
	/// shown in the item labels.
	/// </summary>
	private List<string> keys;

	private string clickedOn;
	private string key;
	private string value;
	private string test;
	/// <summary>
	/// Score passed to AddScore for each found pair; set to 10000 in Start.
	/// </summary>
	private int pointsPerObject; 
	private AnimatorStateInfo stateInfo;

	/// <summary>
	/// Template that is cloned twice per find, once under each canvas, to mark the found pair.
	/// </summary>
	public GameObject checker;

	public GameObject canvasLeft;
	public GameObject canvasRight;

	public Camera cameraLeft;
	public Camera cameraRight;

	/// <summary>
	/// Number of pairs picked per round and the target for the end check. It also indexes
	/// randomNumber, which has room for only 7.
	/// </summary>
	public int numberOfObjects = 7;
	
	public float randomCameraPosition;

	/// <summary>
	/// Indices of the pairs chosen by RemoveFromScreen. A value of -1 marks a free slot, so index 0
	/// isn't mistaken for a duplicate.
	/// </summary>
	private int[] randomNumber = new int[7];

	void Start()
	{
		clickedOn = key = value =  string.Empty;
		pointsPerObject = 10000;

		// With the default count the label starts as "0 / 7"; it is rewritten after each find.
		gameControllerTA.scoreText.text = "0 / " + numberOfObjects;

		// One random offset moves both cameras, so both views show the same slice of their rows.
		randomCameraPosition = Random.Range(-2.5f, 2.5f);

		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y,  cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y,  cameraRight.transform.position.z);

		// Only the left camera gets the aspect correction below; the right camera keeps the plain
		// random x.
		float fixedPosition = cameraLeft.transform.position.x;

		// Tests run in order and the first match wins. At 16/9 ≈ 1.778 the first passes and shifts
		// by -0.075. At 4/3 ≈ 1.333 the fifth passes and shifts by -0.058. An aspect of exactly
		// 1.6 fails the second test and stops at the third with -0.06.
		if(Camera.main.aspect > 1.7f)
		{
			Debug.Log("16:9");
			fixedPosition += -0.075f;
		}
		else if(Camera.main.aspect > 1.6f)
		{
			Debug.Log("15:9");
			fixedPosition += -0.06f;
		}
		else if(Camera.main.aspect >= 1.6f)
		{
			Debug.Log("16:10");
			fixedPosition += -0.06f;
		}
		else if(Camera.main.aspect >= 1.5f)
		{
			Debug.Log("3:2");
			fixedPosition += -0.058f;
		}
		else if(Camera.main.aspect > 1.3f)
		{
			Debug.Log("4:3");
			fixedPosition += -0.058f;

		}
		else
		{
			Debug.Log("unknown aspect");
			fixedPosition += -0.058f;
		}

		Vector3 fixedPositionVector3 =  new Vector3(fixedPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = fixedPositionVector3; 

		// Words must be assigned before StartTimeAttackMode runs, because it copies translatedWord
		// into the dictionary.
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.espressoMachine;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenTruck;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.trombone;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyFrog;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.fryingPan;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedMouseToy;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.scale;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.laptop;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.oliveOil;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.wateringCan;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.seagull;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.copier;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.basketball;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.trophy;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.hourglass;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.bonnet;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.redToyCar;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.calculator;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.iron;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdie;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.americanPie;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.grater;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.boxingGlove;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.lemons;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.honey;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.pitcher;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.teapot;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.peppermill;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.saltshaker;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.twine;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.olives;
		hiddenObjectsInThisGame_left[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.teaCaddy;



		// Right-hand objects get the same words in the same index order, so a pair shares its word
		// whichever side is clicked.
		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.espressoMachine;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenTruck;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.trombone;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyFrog;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.fryingPan;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedMouseToy;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.scale;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.laptop;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.oliveOil;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.wateringCan;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.seagull;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.copier;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.basketball;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.trophy;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.hourglass;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.bonnet;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.redToyCar;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.calculator;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.iron;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdie;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.americanPie;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.grater;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.boxingGlove;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.lemons;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.honey;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.pitcher;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.teapot;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.peppermill;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.saltshaker;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.twine;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.olives;
		hiddenObjectsInThisGame_right[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.teaCaddy;

		// The delay is the controller's startGameTime in seconds. Until then nothing here sets
		// startGame, so Update does nothing.
		Invoke("StartTimeAttackMode", gameControllerTA.startGameTime);
	}

	void StartTimeAttackMode()
	{
		// Every step of the round is gated on world2GameNumberInLevel[9] being 1. With any other
		// value this method does nothing, and Update never sees startGame set here.
		if(GeneralSettings.world2GameNumberInLevel[9] == 1)
		{
			Variables.startGame = true;
			
			// All colliders go off first, so only the pairs later enabled by RemoveFromScreen can
			// be clicked. The right array is indexed by the left length, so it must not be
			// shorter.
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}
			
			// Keys are the left objects' hiddenObjectName values; Add throws if two left objects
			// share a name.
			gameControllerTA.hiddenObjectsDictionary = new Dictionary<string,string>(hiddenObjectsInThisGame_left.Length);
			
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, 
				                                             hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);
			
			// The dictionary needs at least four entries, since the labels read keys[0] to
			// keys[3].
			keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);

			gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
			gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
			
			gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
			gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];

			// Called last, so the picked pairs' colliders are enabled after the blanket disable
			// above.
			RemoveFromScreen();
		}
	}
	
	/// <summary>
	/// Order matters: a click that finds the last pair is counted in FindHiddenObjects and ends the
	/// round in WinTimeAttack in the same frame. Once startGame is false, none of the three calls
	/// runs again.
	/// </summary>
	void Update()
	{
		if(Variables.startGame)
		{
			FindHiddenObjects();
			WinTimeAttack();
			gameControllerTA.PauseGameOnFiveWrongAnswers();
		}
	}

	/// <summary>
	/// Picks numberOfObjects distinct pairs, hides one picture of each and enables their colliders.
	/// It relies on StartTimeAttackMode having disabled every collider just before.
	/// </summary>
	public void RemoveFromScreen()
	{
		// World-space bottom corners of the left camera's view. Only their x values are used, to
		// bound which objects count as on screen.
		Vector3 lowerLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0,0,cameraLeft.nearClipPlane));
		Vector3 lowerRight = cameraLeft.ViewportToWorldPoint(new Vector3(1,0,cameraLeft.nearClipPlane));

		for(int i = 0; i < randomNumber.Length; i++)
		{
			// Resetting means a rerun starts with no indices taken, and 0 stays a valid pick.
			randomNumber[i] = -1;
		}
	
		for(int i = 0; i < numberOfObjects; i++)
		{
			// An index is drawn until it is unused. The next loop also requires the left object to
			// lie more than 0.2 units inside both edges, and every redraw there is checked for
			// duplicates again. The loops only end when such an index exists, so the scene needs
			// at least numberOfObjects unused objects inside that band.
			int temp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

			while(randomNumber.Contains(temp))
			{
				temp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}

			while(!(hiddenObjectsInThisGame_left[temp].transform.position.x > lowerLeft.x + 0.2f && hiddenObjectsInThisGame_left[temp].transform.position.x < lowerRight.x - 0.2f))
			{
				temp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				while(randomNumber.Contains(temp))
				{
					temp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}

			randomNumber[i] = temp;

			Debug.Log("i: " + i);

			// When RndRange(1, 3) returns 1 the left picture is hidden, otherwise the right one,
			// so the difference can appear in either view.
			if(Randomness.RndRange(1, 3) == 1)
			{
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else
			{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}	
		}

		// Runs after all picks are made, so every chosen index in randomNumber is already final
		// when its name goes to EnableCollider.
		for(int i = 0; i < numberOfObjects; i++)
		{
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			gameControllerTA.EnableCollider( hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}
	
	void WinTimeAttack()
	{
		if(GeneralSettings.world2GameNumberInLevel[9] == 1)
		{
			// Both branches do the same work. Clearing startGame first stops Update, so coins and
			// points are added and saved once per round. A timeout at TimeInt 0 is checked before
			// the found count.
			if(gameControllerTA.TimeInt == 0)
			{
				print("time int < 0: ");
				Variables.startGame = false;
				
				StartCoroutine(WiatBeforeEnding());
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				// pointsSum is added to the stored total for world2Points[9] rather than replacing
				// it, and both totals are written to PlayerPrefs and saved together.
				GeneralSettings.world2Points[9] += gameControllerTA.pointsSum;
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt("pointsInLevelTenTA", GeneralSettings.world2Points[9]);
				PlayerPrefs.Save();
			}
			else if(gameControllerTA.numberOfHiddenObjects == numberOfObjects)
			{
				Variables.startGame = false;
				
				StartCoroutine(WiatBeforeEnding());
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.world2Points[9] += gameControllerTA.pointsSum;
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt("pointsInLevelTenTA", GeneralSettings.world2Points[9]);
				PlayerPrefs.Save();		
			}
		}
	}
	
	/// <summary>
	/// The menu appears about 2.1 seconds after the round ends: one second here plus the 1.1-second
	/// Invoke.
	/// </summary>
	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds(1f);
		Invoke("CallFinishLevelHolder", 1.1f);
	}
	
	/// <summary>
	/// ResetCombo runs before the menu opens. The high-score script is reached through SendMessage,
	/// which looks up FinishHolderInHighScoreMenu by name.
	/// </summary>
	void CallFinishLevelHolder()
	{
		gameControllerTA.ResetCombo();
		
		gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
		gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}

	void FindHiddenObjects()
	{
		if(GeneralSettings.world2GameNumberInLevel[9] == 1)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// Both raycasts use the same mouse position in the same frame, and the click is
				// only acted on when they return equal names.
				clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition); 

				string result =gameControllerTA.RaycastFunct2D(Input.mousePosition); 

				Debug.Log("result: " + result);
				//did you click on the same collider
				if(clickedOn.Equals(result))
				{
					// A background hit counts as a miss, with true passed for the left side and
					// false for the right.
					if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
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
					else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause")  || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
					{
						// UI hits, an empty result and the two frame colliders are ignored. The
						// return also skips ComboByTime for this frame.
						Debug.Log("other: ");
						return;
					}
					else
					{		
						Debug.Log("object: ");

						// GameObject.Find matches by name, so the hit name must belong to one
						// object only.
						GameObject item = GameObject.Find(result);


						// Only pairs enabled in RemoveFromScreen and not yet found have live
						// colliders, so clicks on unpicked or already found objects do nothing.
						if(item.collider2D.enabled == true)
						{
							SetBingo(result, item);

							gameControllerTA.numberOfHiddenObjects++;
							// After the third find with 7 objects the label reads "3 / 7".
							gameControllerTA.scoreText.text = gameControllerTA.numberOfHiddenObjects + " / " + numberOfObjects;

							
							gameControllerTA.AddScore(pointsPerObject);

							// The key and word for ChangeObjectInList come from the clicked side's
							// HiddenObject component.
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

							gameControllerTA.ChangeObjectInList(key, value);

							gameControllerTA.FillCombo();
							gameControllerTA.ResetWrongAnswers();
							gameControllerTA.DisableHint();

							// This is the last step and turns off both colliders of the pair, so
							// the same pair can't be counted again.
							SpawnCheckImage(item);
						}
					}
				}
			}

			// Runs every frame in this mode, whether or not there was a click, except when an
			// ignored hit returned early above.
			gameControllerTA.ComboByTime();
		}
	}
	
	public void SpawnCheckImage(GameObject item)
	{
		GameObject checkSpawned;
		
		string itemName = item.name;

		string itemLeft;
		string itemRight;

		char delimiter = '_';
		// Names are expected as Object_<id>_<side>. "Object_12_Right" splits into "Object", "12"
		// and "Right" and yields the partner "Object_12_Left". Any third part other than "Right"
		// is treated as left, and an id containing '_' would shift the parts.
		string[] nameArraySplit = itemName.Split(delimiter);
		
		if(nameArraySplit[2] == "Right")
		{
			itemRight = item.name;
			itemLeft = "Object_" + nameArraySplit[1] + "_Left";
		}
		else
		{
			itemRight = "Object_" + nameArraySplit[1] + "_Right";
			itemLeft =  item.name;
		}

		GameObject itemLeftObject = GameObject.Find(itemLeft);
		GameObject itemRightObject = GameObject.Find(itemRight); 

		// The mark goes under the right canvas, at the right object's position converted into the
		// canvas's local space. Sibling index 0 places it first among the canvas's children, so it
		// is drawn behind the later siblings.
		checkSpawned = Instantiate(checker) as GameObject;
		checkSpawned.transform.SetParent(canvasRight.transform, false);
		checkSpawned.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		checkSpawned.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRightObject.transform.position);
		checkSpawned.SetActive(true);
		checkSpawned.transform.SetSiblingIndex(0);

		// The left collider is disabled here and the right one below, so neither half of the pair
		// responds again.
		itemLeftObject.collider2D.enabled = false;

		// Same steps again, for the left canvas and the left object.
		checkSpawned = Instantiate(checker) as GameObject;
		checkSpawned.transform.SetParent(canvasLeft.transform, false);
		checkSpawned.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		checkSpawned.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeftObject.transform.position);
		checkSpawned.SetActive(true);
		checkSpawned.transform.SetSiblingIndex(0);

		itemRightObject.collider2D.enabled = false;
	}
	
	void SetBingo(string result, GameObject item)
	{
		string itemName = item.name;
		print(itemName);
		
		char delimiter = '_';
		string[] nameArraySplit = itemName.Split(delimiter);
		
		// The single shared bingo object moves to the clicked side's canvas. A third name part
		// other than Right or Left leaves its parent unchanged.
		if(nameArraySplit[2] == "Right")
		{
			gameControllerTA.bingos.bingo.transform.SetParent(canvasRight.transform);
			
		}
		else if(nameArraySplit[2] == "Left")
		{
			gameControllerTA.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}
		
		
		
		stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// If the bingo state is already playing, Play with normalized time 0 rewinds it, so a
		// quick second find restarts the effect from the beginning.
		if(stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash)
		{
			gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);
		}
		
		gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);
		gameControllerTA.bingos.bingo.transform.position = item.transform.position;
		
		// Flags are checked from 2x upward and the first true one wins; with none set, the text
		// falls back to "X1".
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
