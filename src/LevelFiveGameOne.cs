/*
 * Runs a round of level five in which two views, rendered by cameraLeft and cameraRight, show
 * index-aligned copies of the same objects, and the player clicks the ones whose picture was
 * hidden on one side. Start places both cameras at a shared random x, nudges the left one by
 * screen aspect, gives each object pair its translated word and schedules StartGame after
 * gameController.startGameTime. StartGame disables the colliders of both arrays, fills the four
 * item labels and calls RemoveFromScreen. RemoveFromScreen picks numberOfObjects distinct
 * on-screen indices, hides each picture on one side and re-enables those colliders by name. Update
 * then turns clicks into correct or wrong answers, and once all are found Win stores progress in
 * PlayerPrefs and opens the high-score menu about two seconds later. All of this is gated on
 * GeneralSettings.gameNumberInLevel[7] being 1, which Win increments.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

public class LevelFiveGameOne : MonoBehaviour 
{
	/// <summary>
	/// Shared level controller that supplies the score text, item labels, raycasting, scoring,
	/// combo and menu calls used here, and holds hiddenObjectsDictionary and numberOfHiddenObjects
	/// for this round.
	/// </summary>
	public GameControllerLevelFive					gameController;

	/// <summary>
	/// Left and right arrays must be index-aligned, because Start gives index i of both the same
	/// word and StartGame and RemoveFromScreen index both with one counter. Start writes indices 0
	/// to 44, so each array needs at least 45 entries.
	/// </summary>
	public GameObject[] 							hiddenObjectsInThisGame_left;
	public GameObject[] 							hiddenObjectsInThisGame_right;

	/// <summary>
	/// Number of objects to hide and find; Win compares gameController.numberOfHiddenObjects
	/// against it, and the score text shows it as the total.
	/// </summary>
	public int										numberOfObjects = 4;

	/// <summary>
	/// Indices picked by RemoveFromScreen, one per hidden object; it has four slots, matching the
	/// default numberOfObjects.
	/// </summary>
	private int[] 									randomNumber = new int [4];

	/// <summary>
	/// Dictionary keys in enumeration order, copied in StartGame so the first four can fill the
	/// item labels.
	/// </summary>
	private List<string>							keys;

	private string 									clickedOn;

	/// <summary>
	/// Both key and value are set to the clicked object's hiddenObjectName before being passed to
	/// ChangeObjectInList.
	/// </summary>
	private string									key;
	private string									value;
	private string									test;

	/// <summary>
	/// Points passed to AddScore for each found object; Start sets it to 10000.
	/// </summary>
	private int 									pointsPerObject;

	/// <summary>
	/// Cached animator state that lets SetBingo tell whether the bingo animation is already
	/// playing.
	/// </summary>
	private AnimatorStateInfo 						stateInfo;

	/// <summary>
	/// Prefab that is cloned twice for each found object, once under each canvas, so the find is
	/// marked on both sides.
	/// </summary>
	public GameObject								checker;

	public GameObject								canvasLeft;
	public GameObject								canvasRight;

	public Camera									cameraLeft;
	public Camera									cameraRight;

	/// <summary>
	/// Public, but Start overwrites it with a value from -2.5 to 2.5, so an Inspector value does
	/// not survive Start.
	/// </summary>
	public float									randomCameraPosition;

	private void Start()
	{	
		clickedOn = key = value = string.Empty;

		pointsPerObject 				= 10000;

		// The score label starts as found / total, for example "0 / 4" with the default count.
		gameController.scoreText.text 	= "0 / " + numberOfObjects;

		// Both cameras get the same random x so the two views frame the same part of the scene;
		// their y and z stay as placed.
		randomCameraPosition 			= UnityEngine.Random.Range(-2.5f, 2.5f);

		cameraLeft.transform.position	= new Vector3
			(randomCameraPosition, 
				cameraLeft.transform.position.y, 
				cameraLeft.transform.position.z);
		cameraRight.transform.position	= new Vector3
			(randomCameraPosition, 
				cameraRight.transform.position.y, 
				cameraRight.transform.position.z);

		// Only the left camera is shifted further left, by an amount chosen from
		// Camera.main.aspect, and the first matching branch wins. At 1.7778 (16:9) with a random x
		// of 1.0, the left camera ends at 0.925 while the right stays at 1.0; at 1.5 it ends at
		// 0.942.
		float tempCameraPositionX 	= cameraLeft.transform.position.x;

		if(Camera.main.aspect > 1.7f) // 16:9 ... 1.7778
		{
			Debug.Log ("16:9");
			tempCameraPositionX -= 0.075f;
		}
		else if(Camera.main.aspect > 1.6f) // 15:9 ... 1.6667
		{
			Debug.Log ("15:9");
			tempCameraPositionX -= 0.06f;
		}
		else if(Camera.main.aspect >= 1.6f) // 16:10 ... 1.600
		{
			// This branch is reached only at exactly 1.6, since any aspect above 1.6 was taken by
			// the branch before.
			Debug.Log ("16:10");
			tempCameraPositionX -= 0.06f;
		}
		else if(Camera.main.aspect >= 1.5f) // 3:2 ... 1.5
		{
			Debug.Log ("3:2");
			tempCameraPositionX -= 0.058f;
		}
		else if(Camera.main.aspect > 1.3f) // 4:3 ... 1.333
		{
			Debug.Log ("4:3");
			tempCameraPositionX -= 0.058f;
		}
		else
		{
			Debug.Log ("unknown aspect");
			tempCameraPositionX -= 0.058f;
		}

		// Rebuilt from the left camera's current y and z so that only x changes.
		Vector3 tempCameraPosition 	= new Vector3(
			tempCameraPositionX,
			cameraLeft.transform.position.y, 
			cameraLeft.transform.position.z);

		cameraLeft.transform.position = tempCameraPosition;

		// Index i on both sides gets the same LanguageManager word. StartGame uses these words as
		// dictionary keys, and Dictionary.Add throws on a duplicate key, so the 45 words must be
		// distinct.
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord		= LanguageManager.dog;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord		= LanguageManager.barbell;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord		= LanguageManager.handbag;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord		= LanguageManager.globe;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord		= LanguageManager.bottle;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord		= LanguageManager.stool;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord		= LanguageManager.africanDrum;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord		= LanguageManager.pillow;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord		= LanguageManager.panFlute;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord		= LanguageManager.beer;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord	= LanguageManager.waterJug;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord	= LanguageManager.kettle;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord	= LanguageManager.catStatue;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord	= LanguageManager.horseSpringRider;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord	= LanguageManager.football;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord	= LanguageManager.womansShoe;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord	= LanguageManager.candlestick;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord	= LanguageManager.rubberDuck;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord	= LanguageManager.fin;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord	= LanguageManager.snailStatue;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord	= LanguageManager.baseballGlove;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord	= LanguageManager.dartBoard;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord	= LanguageManager.flag;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord	= LanguageManager.apple;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord	= LanguageManager.orange;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord	= LanguageManager.cheeseburger;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord	= LanguageManager.amphora;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord	= LanguageManager.woodenZebra;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord	= LanguageManager.whiteVase;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord	= LanguageManager.plushElephant;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord	= LanguageManager.tableTennisRacket;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord	= LanguageManager.roosterStatue;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord	= LanguageManager.signalLight;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord	= LanguageManager.rabbitStatue;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord	= LanguageManager.bowlingPin;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord	= LanguageManager.ewer;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord	= LanguageManager.button;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord	= LanguageManager.whiteTeddyBear;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord	= LanguageManager.cd;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord	= LanguageManager.bell;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord	= LanguageManager.wings;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord	= LanguageManager.woodenCheetah;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord	= LanguageManager.birdStatue;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord	= LanguageManager.grandfathersCap;
		hiddenObjectsInThisGame_left[44].GetComponent<HiddenObject>().translatedWord	= LanguageManager.ant;

		// Same words in the same order as the left array, which keeps the pair at each index
		// aligned.
		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord	= LanguageManager.dog;
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord	= LanguageManager.barbell;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord	= LanguageManager.handbag;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord	= LanguageManager.globe;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord	= LanguageManager.bottle;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord	= LanguageManager.stool;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord	= LanguageManager.africanDrum;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord	= LanguageManager.pillow;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord	= LanguageManager.panFlute;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord	= LanguageManager.beer;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord	= LanguageManager.waterJug;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord	= LanguageManager.kettle;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord	= LanguageManager.catStatue;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord	= LanguageManager.horseSpringRider;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord	= LanguageManager.football;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord	= LanguageManager.womansShoe;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord	= LanguageManager.candlestick;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord	= LanguageManager.rubberDuck;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord	= LanguageManager.fin;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord	= LanguageManager.snailStatue;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord	= LanguageManager.baseballGlove;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord	= LanguageManager.dartBoard;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord	= LanguageManager.flag;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord	= LanguageManager.apple;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord	= LanguageManager.orange;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord	= LanguageManager.cheeseburger;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord	= LanguageManager.amphora;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord	= LanguageManager.woodenZebra;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord	= LanguageManager.whiteVase;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord	= LanguageManager.plushElephant;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord	= LanguageManager.tableTennisRacket;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord	= LanguageManager.roosterStatue;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord	= LanguageManager.signalLight;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord	= LanguageManager.rabbitStatue;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord	= LanguageManager.bowlingPin;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord	= LanguageManager.ewer;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord	= LanguageManager.button;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord	= LanguageManager.whiteTeddyBear;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord	= LanguageManager.cd;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord	= LanguageManager.bell;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord	= LanguageManager.wings;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord	= LanguageManager.woodenCheetah;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord	= LanguageManager.birdStatue;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord	= LanguageManager.grandfathersCap;
		hiddenObjectsInThisGame_right[44].GetComponent<HiddenObject>().translatedWord	= LanguageManager.ant;

		// StartGame is delayed by gameController.startGameTime seconds; Update's game logic is
		// gated on Variables.startGame, which StartGame sets.
		Invoke("StartGame", gameController.startGameTime);
	}

	private void StartGame()
	{
		// Nothing is set up unless gameNumberInLevel[7] is 1, the same value that
		// FindHiddenObjects and Win require.
		if(GeneralSettings.gameNumberInLevel[7] == 1)
		{
			Variables.startGame 			= true;

			// All colliders on both sides start disabled, and RemoveFromScreen turns on only the
			// chosen ones, so only those can pass the collider check in FindHiddenObjects.
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}

			// Keys and values are both the translated word, and the capacity is the left array's
			// length.
			gameController.hiddenObjectsDictionary 				= new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(
					hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord, 
					hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}

			keys 							= new List<string>(gameController.hiddenObjectsDictionary.Keys);

			// The first four keys fill the four item labels, which needs at least four entries in
			// the dictionary.
			gameController.items.item1text.text	= gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text	= gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text	= gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text	= gameController.hiddenObjectsDictionary[keys[3]];

			// Must run after the colliders are disabled above, so that its EnableCollider calls
			// are not undone.
			RemoveFromScreen();
		}
	}

	private void Update()
	{
		// Each frame of play handles a click, checks for completion, then runs the controller's
		// wrong-answer pause check, in that order.
		if(Variables.startGame)
		{
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}

	public void RemoveFromScreen()
	{
		// Bottom-left and bottom-right viewport corners of the left camera in world space; only
		// their x values are used, as the horizontal bounds of the left view.
		Vector3 screenLeftWorldPoint		= cameraLeft.ViewportToWorldPoint(
			new Vector3(0.0f, 0.0f, cameraLeft.nearClipPlane));
		Vector3 screenRightWorldPoint	= cameraLeft.ViewportToWorldPoint(
			new Vector3(1.0f, 0.0f, cameraLeft.nearClipPlane));

		Debug.Log("removing from screen");

		// Each pass draws an index not already in randomNumber and redraws until the left object's
		// x lies more than 0.2 units inside both bounds. Every redraw in the bounds loop is
		// checked against randomNumber again, so the stored indices stay distinct.
		for(int i = 0; i < numberOfObjects; i++)
		{
			int rnd 		= Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

			while(randomNumber.Contains(rnd))
			{
				rnd			= Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}

			while(!(hiddenObjectsInThisGame_left[rnd].transform.position.x > screenLeftWorldPoint.x + 0.2f 
			        && hiddenObjectsInThisGame_left[rnd].transform.position.x < screenRightWorldPoint.x - 0.2f))
			{
				rnd 	= Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

				while(randomNumber.Contains(rnd))
				{
					rnd			= Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}

				Debug.Log(" is outside screen");
			}

			Debug.Log("chose number: " + rnd);
			// Stored before the side choice so that the second loop below can reuse it.
			randomNumber[i] = rnd;

			// Hides the picture on only one of the two copies: the left one when RndRange(1, 3)
			// returns 1, otherwise the right one, while the other copy keeps its picture.
			if(Randomness.RndRange(1, 3) == 1)
			{
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else
			{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}

		// The collider is enabled by the right object's hiddenObjectName. The left and right arrays
		// carry the same names at each index, so this also selects the matching left object.
		for(int i = 0; i < numberOfObjects; i++)
		{
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);

			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}

	private void Win()
	{
		// Both conditions keep this from firing twice, because startGame goes false and the game
		// number moves off 1 in the same call.
		if(GeneralSettings.gameNumberInLevel[7] == 1 
		   && gameController.numberOfHiddenObjects == numberOfObjects)
		{
			Variables.startGame 									= false;

			// The coroutine waits 1 s and then invokes CallFinishLevelHolder after a further 1.1
			// s. The menu therefore appears about 2.1 s after the last find, while the saves below
			// happen at once.
			StartCoroutine(WiatBeforeEnding());

			GeneralSettings.gameNumberInLevel[7]++; // ending gameNumber = 2;
			GeneralSettings.coins				+= GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[7]			+= gameController.pointsSum;

			// Saved under level-five keys so that the new game number, coins and points persist;
			// Save writes them to storage.
			PlayerPrefs.SetInt
				("levelFiveGameNumber", GeneralSettings.gameNumberInLevel[7]);
			PlayerPrefs.SetInt
				("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt
				("pointsInLevelFive", GeneralSettings.points[7]);
			PlayerPrefs.Save
				();
		}
	}

	private IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds(1.0f);

		Invoke("CallFinishLevelHolder", 1.1f);
	}

	private void CallFinishLevelHolder()
	{
		// Resets the combo before the high-score menu opens, then asks the high-score script
		// through SendMessage to run FinishHolderInHighScoreMenu.
		gameController.ResetCombo();

		gameController.menuManager.ShowMenu									(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage					("FinishHolderInHighScoreMenu");
	}

	private void FindHiddenObjects()
	{
		if(GeneralSettings.gameNumberInLevel[7] == 1)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// The same point is raycast twice, and the click only counts when both results
				// match.
				clickedOn					= gameController.RaycastFunct2D(Input.mousePosition);

				string tempClickedOn 		= gameController.RaycastFunct2D(Input.mousePosition);

				if(clickedOn.Equals(tempClickedOn))
				{
					// A click on either background counts as a wrong answer, with true marking the
					// left side.
					if(tempClickedOn.Equals("BackgroundLeft") ||
						tempClickedOn.Equals("BackgroundRight"))
					{
						if(tempClickedOn.Equals("BackgroundLeft"))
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
						// UI hits, the ColliderLeft and ColliderRight names and an empty result
						// are ignored; the return also skips ComboByTime for this frame.
						if(tempClickedOn.Equals("Buttons") ||
							tempClickedOn.Equals("BuyCoins") || 
							tempClickedOn.Equals("ButtonPause") || 
							tempClickedOn.Equals("ButtonHint") || 
							tempClickedOn.Equals(string.Empty) || 
							tempClickedOn.Equals("ColliderLeft") || 
							tempClickedOn.Equals("ColliderRight"))
						{
							return;
						}
						else
						{
							// Looked up by the raycast's name, so hidden object names must be
							// unique in the scene.
							GameObject hiddenObject 			= GameObject.Find(tempClickedOn);

							// Only objects whose collider RemoveFromScreen enabled can score.
							// SpawnCheckImage then disables both copies, so each pair scores once.
							if(hiddenObject.collider2D.enabled)
							{
								SetBingo							(tempClickedOn, hiddenObject);

								// This count drives Win. With the default settings the fourth find
								// shows "4 / 4" and ends the round in the same frame's Win call.
								gameController.numberOfHiddenObjects++;
								gameController.scoreText.text 		= gameController.numberOfHiddenObjects + " / " + numberOfObjects;

								// for score..
								gameController.AddScore				(pointsPerObject);

								key									= GameObject.Find(tempClickedOn).GetComponent<HiddenObject>().hiddenObjectName;
								value								= GameObject.Find(tempClickedOn).GetComponent<HiddenObject>().hiddenObjectName;

								gameController.ChangeObjectInList	(key, value);

								// After a find, the combo is filled, the wrong-answer count is
								// reset and the hint is turned off.
								gameController.FillCombo			();
								gameController.ResetWrongAnswers	();
								gameController.DisableHint			();

								SpawnCheckImage(hiddenObject);
							}
						}
					}
				}
			}

			// Runs every frame of play, not just on clicks.
			gameController.ComboByTime();
		}
	}

	public void SpawnCheckImage(GameObject item)
	{
		// Local variable that shadows the checker field; this.checker is the prefab being cloned.
		GameObject checker;

		string tempString 			= item.name;
		
		string objectToRemoveLeft;
		string objectToRemoveRight;
		
		char delimiter				= '_';
		// Names follow Object_<id>_<Side>: for "Object_12_Right" the split gives id 12 and the
		// partner name "Object_12_Left". The name needs at least two underscores for split[2] to
		// exist.
		string[] split				= tempString.Split(delimiter);
		
		if(split[2] == "Right")
		{
			objectToRemoveRight 	= item.name;
			objectToRemoveLeft 		= "Object_" + split[1] + "_Left";
		}
		else
		{
			objectToRemoveLeft 		= item.name;
			objectToRemoveRight 	= "Object_" + split[1] + "_Right";
		}

		GameObject tempItemLeft;
		GameObject tempItemRight;
		
		tempItemLeft 				= GameObject.Find(objectToRemoveLeft);
		tempItemRight 				= GameObject.Find(objectToRemoveRight);

		checker 					= Instantiate(this.checker) as GameObject;

		checker.transform.SetParent(canvasRight.transform, false);
		checker.transform.localScale 	= new Vector3(0.8f, 0.8f, 0.8f);
		// Placed under canvasRight at the right copy's world position, converted into the canvas's
		// local space, at 0.8 scale.
		checker.GetComponent<RectTransform>().anchoredPosition = 
			canvasRight.transform.InverseTransformPoint(
			tempItemRight.transform.position);
		checker.SetActive			(true);
		// Sibling index 0 draws the marker first, beneath the canvas's other children.
		checker.transform.SetSiblingIndex(0);

		// The left copy's collider is switched off here and the right one below, so neither side
		// can be scored again.
		tempItemLeft.collider2D.enabled = false;
		
		// Second marker for the left view, placed the same way as the one above.
		checker 					= Instantiate(this.checker) as GameObject;

		checker.transform.SetParent(canvasLeft.transform, false);
		checker.transform.localScale 	= new Vector3(0.8f, 0.8f, 0.8f);
		checker.GetComponent<RectTransform>().anchoredPosition = 
			canvasLeft.transform.InverseTransformPoint(
			tempItemLeft.transform.position);

		checker.SetActive			(true);
		checker.transform.SetSiblingIndex(0);

		tempItemRight.collider2D.enabled = false;
	}

	private void SetBingo(string result, GameObject item)
	{
		string tempString 			= item.name;
		
		Debug.Log(tempString);
		
		char delimiter				= '_';
		string[] split				= tempString.Split(delimiter);
		
		// Moves the one shared bingo object under the canvas of the clicked side; if the third
		// part is neither Left nor Right, the parent stays unchanged.
		if(split[2] == "Right")
		{
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if(split[2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}

		// If the bingo state is already playing, it is restarted from normalized time 0, so a
		// quick second find replays it from the start.
		stateInfo 					= gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

		if(stateInfo.nameHash 		== gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play					(gameController.bingos.bingoStateHash, -1, 0.0f);
		}

		gameController.bingos.bingoAnimator.Play						(gameController.bingos.bingoStateHash);
		
		// Moved in world space onto the clicked copy.
		gameController.bingos.bingo.transform.position					= item.transform.position;
		
		// Shows the first active combo flag from 2x up to 6x, or X1 when none is set.
		if(gameController.combos.combo2x)
		{
			gameController.bingos.bingoMultiplierText.text 				= "X2";
		}
		else if(gameController.combos.combo3x)
		{
			gameController.bingos.bingoMultiplierText.text 				= "X3";
		}
		else if(gameController.combos.combo4x)
		{
			gameController.bingos.bingoMultiplierText.text 				= "X4";
		}
		else if(gameController.combos.combo5x)
		{
			gameController.bingos.bingoMultiplierText.text 				= "X5";
		}
		else if(gameController.combos.combo6x)
		{
			gameController.bingos.bingoMultiplierText.text 				= "X6";
		}
		else
		{
			gameController.bingos.bingoMultiplierText.text 				= "X1";
		}
	}
}
