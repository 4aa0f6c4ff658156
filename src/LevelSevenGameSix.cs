/*
 * Runs a spot-the-difference round in which two cameras show matching left and right sets of
 * hidden objects, and a set number of target objects have their picture hidden on one side only.
 * Start places the cameras, gives every object its localized word and schedules StartGame.
 * StartGame builds the controller's name-to-word dictionary and calls RemoveFromScreen to pick the
 * targets and enable their colliders. While Variables.startGame is true, Update scores clicks
 * through FindHiddenObjects and then checks Win, which saves coins and points and opens the high
 * score menu after a delay. StartGame, Win and FindHiddenObjects act only when
 * GeneralSettings.world2GameNumberInLevel[2] equals 6, and most score, combo and menu state lives
 * on the shared gameController.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelSevenGameSix : MonoBehaviour
{
	public GameControllerLevelSeven gameController;
	/// <summary>
	/// The two arrays are parallel: index i on the left and on the right is the same item. Start
	/// writes words to indices 0 to 43, so each array needs at least 44 elements, and StartGame
	/// indexes the right array using the left array's length.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;

	/// <summary>
	/// Snapshot of the dictionary's keys, used only to fill the first four item labels.
	/// </summary>
	private List<string> keys;
	/// <summary>
	/// clickedOn holds the latest raycast name; key and value carry a found object's name and word
	/// into ChangeObjectInList.
	/// </summary>
	private string clickedOn, key, value, test;

	/// <summary>
	/// Set to 10000 in Start and passed to AddScore once per found object.
	/// </summary>
	private int pointsPerObject;

	private AnimatorStateInfo stateInfo;

	public GameObject checker;
	public GameObject canvasLeft, canvasRight;
	public Camera cameraLeft, cameraRight;

	/// <summary>
	/// Shared x position for both cameras, drawn in Start from -2.5 to 2.5.
	/// </summary>
	public float randomCameraPosition;
	public int numberOfObjects = 7;
	/// <summary>
	/// Stores the index chosen for each target; its length is fixed at 7, so it can hold at most
	/// seven picks.
	/// </summary>
	private int [] randomNumber = new int[7];

	void Start()
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		// With the default of 7 targets the label starts as "0 / 7".
		gameController.scoreText.text = "0 / " + numberOfObjects;

		// Both cameras get the same random x, so both views show the same slice of the scene.
		randomCameraPosition = Random.Range(-2.5f, 2.5f);
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		float cameraX;

		// The left camera alone is then shifted further left by an amount picked from the main
		// camera's aspect ratio. For a 16:9 screen (aspect about 1.78) the first branch applies,
		// so a drawn x of 1.0 becomes 0.925. Branches are tested in order, so the ">= 1.6" branch
		// catches only an aspect of exactly 1.6, and every aspect of 1.6 or less ends up with
		// 0.058.
		cameraX = cameraLeft.transform.position.x;
		if(Camera.main.aspect > 1.7f) // 16:9
		{
			Debug.Log("16:9");
			cameraX = cameraX - 0.075f;
		}
		else if(Camera.main.aspect > 1.6f) // 15:9
		{
			Debug.Log("15:9");
			cameraX = cameraX - 0.06f;
		}
		else if(Camera.main.aspect >= 1.6f) // 16:10
		{
			Debug.Log("16:10");
			cameraX = cameraX - 0.06f;
		}
		else if(Camera.main.aspect >= 1.5f) // 3:2
		{
			Debug.Log("3:2");
			cameraX = cameraX - 0.058f;
		}
		else if(Camera.main.aspect > 1.3f) // 4:3
		{
			Debug.Log("4:3");
			cameraX = cameraX - 0.058f;
		}
		else
		{
			Debug.Log("unknown aspect");
			cameraX = cameraX - 0.058f;
		}


		Vector3 newPosition = new Vector3(cameraX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = newPosition;




		// Each index gets the same word on both sides, so the objects at each index in the
		// inspector arrays must be the same item and must follow this order.
		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenFrame;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.fountain;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.bonsai;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.coatHanger;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.parkingMeter;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.dumbbells;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.microscope;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperBag;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.solarPanel;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedGiraffe;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.catStatue;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.signalLight;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.swan;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.boot;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisRacket;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.noParkingSign;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldCamera;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.umbrella;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.basket;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueBird;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinkFlower;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.hockeyStick;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.hipFlask;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.creditCard;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.katana;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.handbag;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.cymbals;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumaStatue;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.grandfathersCap;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.metalCanister;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.marbleCup;

		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenFrame;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.fountain;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.bonsai;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.coatHanger;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.parkingMeter;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.dumbbells;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.microscope;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperBag;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.solarPanel;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedGiraffe;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.catStatue;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.signalLight;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.swan;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.boot;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisRacket;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.noParkingSign;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldCamera;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.umbrella;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.basket;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueBird;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinkFlower;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.hockeyStick;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.hipFlask;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.creditCard;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.katana;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.handbag;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.cymbals;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumaStatue;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.grandfathersCap;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.metalCanister;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.marbleCup;


		// StartGame runs gameController.startGameTime seconds later; until then
		// Variables.startGame is not set here and no clicks are handled.
		Invoke("StartGame", gameController.startGameTime);
	}

	private void StartGame()
	{
		// Nothing starts unless level seven's stored game number is 6, in which case Update stays
		// idle.
		if(GeneralSettings.world2GameNumberInLevel[2] == 6)
		{
			Variables.startGame = true;

			// Every collider is switched off first, so only the targets that RemoveFromScreen
			// turns back on can respond to clicks.
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}
		
			// Keys are hiddenObjectName values from the left objects; Add throws if two objects
			// share a name.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}


			// The first four keys fill the four item labels, which needs at least four objects in
			// the dictionary.
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];


			RemoveFromScreen();
		}
	}
		
	void Update()
	{
		// Clicks are handled before the win check, so the click that finds the last target
		// triggers Win in the same frame.
		if(Variables.startGame)
		{
			FindHiddenObjects();

			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}

	}
		
	public void RemoveFromScreen()
	{
		// The bottom corners of the left camera's viewport give the world x range it shows;
		// targets on both sides are checked against the left objects' positions.
		Vector3 lowerLeftCorner = cameraLeft.ViewportToWorldPoint(new Vector3(0f, 0f, cameraLeft.nearClipPlane));
		Vector3 lowerRightCorner = cameraLeft.ViewportToWorldPoint(new Vector3(1f, 0f, cameraLeft.nearClipPlane));


		for (int i = 0; i < numberOfObjects; i++)
		{
			// Redraws until the index is not already among the stored picks, so no object is
			// chosen twice.
			int rndRange = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			while (randomNumber.Contains(rndRange))
			{
				rndRange = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}
				
			// Also redraws while the object lies within 0.2 units of either edge of that range,
			// repeating the duplicate check on every redraw, so each target sits inside the
			// visible area; the loop ends only when such an unused index is drawn.
			while (!(hiddenObjectsInThisGame_left[rndRange].transform.position.x > lowerLeftCorner.x + 0.2f && hiddenObjectsInThisGame_left[rndRange].transform.position.x < lowerRightCorner.x - 0.2f))
			{
				rndRange = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				while (randomNumber.Contains(rndRange))
				{
					rndRange = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}
			randomNumber[i] = rndRange;
			Debug.Log ("i: " + i);



			// One draw decides which side loses its AnimationHolder/Picture child; the other side
			// keeps it, which creates the visible difference the player must find.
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
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			// Colliders are enabled by hiddenObjectName, so this relies on the names staying unique
			// among objects.
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}

	void Win()
	{
		// Because this clears Variables.startGame, Update stops calling Win, so coins and points
		// are added once per round.
		if(GeneralSettings.world2GameNumberInLevel[2] == 6 && (gameController.numberOfHiddenObjects == numberOfObjects))
		{
			Debug.Log("Win");
			Variables.startGame = false;

			StartCoroutine( WiatBeforeEnding() );


			// The guard already requires this value to be 6, so the assignment leaves it unchanged
			// before it is stored.
			GeneralSettings.world2GameNumberInLevel[2] = 6;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.world2Points[2] += gameController.pointsSum;

			// The saved values match the updated in-memory totals, and Save writes them out at
			// once.
			PlayerPrefs.SetInt("levelSevenGameNumber", GeneralSettings.world2GameNumberInLevel[2]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelSeven", GeneralSettings.world2Points[2]);

			PlayerPrefs.Save();
		}
	}

	private IEnumerator WiatBeforeEnding()
	{
		// One second here plus the 1.1 second Invoke delay means the high score menu appears about
		// 2.1 seconds after the win.
		yield return new WaitForSeconds(1f);
		Invoke("CallFinishLevelHolder", 1.1f);
	}

	private void CallFinishLevelHolder()
	{
		// The combo is reset before the menu is shown, then the high score script is told through
		// SendMessage to run FinishHolderInHighScoreMenu.
		gameController.ResetCombo();

		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}

	private void FindHiddenObjects()
	{
		if(GeneralSettings.world2GameNumberInLevel[2] == 6)
		{
			// Only the frame in which the left mouse button goes down is handled.
			if(Input.GetMouseButtonDown(0))
			{
				// The same mouse position is raycast twice, and the click is handled only when
				// both results match.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);
				Debug.Log("result: " + result);

				if(clickedOn.Equals(result))
				{
					// A background click counts as a wrong answer, and the bool tells WrongAnswer
					// which side was clicked, true for the left.
					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
					{
						Debug.Log("background: " + result);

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
						// Button names, the side colliders and an empty result are ignored; this
						// return also skips ComboByTime for that frame.
						Debug.Log("other: ");
						return;
					}
					else
					{
						Debug.Log("object: ");
						GameObject item = GameObject.Find(result);

						// Only objects whose collider is still enabled count: targets enabled by
						// RemoveFromScreen that have not been found yet, because SpawnCheckImage
						// disables both copies after a hit.
						if(item.collider2D.enabled == true)
						{
							SetBingo(result, item);

							gameController.numberOfHiddenObjects ++;
							// For example, the third find with seven targets shows "3 / 7".
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							gameController.AddScore(pointsPerObject);



							// The object's name and word are read from its HiddenObject and passed
							// to ChangeObjectInList, followed by combo, wrong-answer and hint
							// updates on the controller.
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
							gameController.ChangeObjectInList(key, value);									
							gameController.FillCombo();
							gameController.ResetWrongAnswers();
							gameController.DisableHint();
				
							SpawnCheckImage(item);
						}
					}
				}
			}

			// ComboByTime runs on every frame of play, whether or not there was a click.
			gameController.ComboByTime();
		}
	}

	public void SpawnCheckImage(GameObject item)
	{
		GameObject checkerItem;

		string ident = item.name;
		string rightName, leftName;

		// Names must follow "Object_<id>_<Side>" with at least three parts; for example
		// "Object_12_Right" gives leftName "Object_12_Left". Any third part other than "Right" is
		// treated as the left side.
		var parts = ident.Split('_');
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


		GameObject itemLeft = GameObject.Find(leftName);
		GameObject itemRight = GameObject.Find(rightName);





		// The check is parented with worldPositionStays false and placed at the right object,
		// converted into the canvas's local space. SetSiblingIndex(0) makes it the canvas's first
		// child, so it is drawn before the other children.
		checkerItem = Instantiate(checker) as GameObject;  
		checkerItem.transform.SetParent(canvasRight.transform, false);
		checkerItem.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		checkerItem.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);
		checkerItem.SetActive(true);
		checkerItem.transform.SetSiblingIndex(0);
		// The left collider is disabled here and the right one below, so neither copy can be
		// scored again.
		itemLeft.collider2D.enabled = false;




		checkerItem = Instantiate(checker) as GameObject;  
		checkerItem.transform.SetParent(canvasLeft.transform, false);
		checkerItem.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		checkerItem.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);
		checkerItem.SetActive(true);
		checkerItem.transform.SetSiblingIndex(0);
		itemRight.collider2D.enabled = false;

	}

	private void SetBingo(string result, GameObject item)
	{
		string ident = item.name;
		Debug.Log(ident);
		var parts = ident.Split('_');
		// The bingo marker moves onto the canvas of the clicked side; a suffix that is neither
		// Right nor Left leaves its parent unchanged.
		if(parts[2] == "Right")
		{
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if(parts[2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}


		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		// If the animator is already in the bingo state, playing it at normalized time 0 restarts
		// it from the beginning; otherwise the next call starts it.
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = item.transform.position;

		// The first true flag from 2x up to 6x sets the label, and with none set it shows X1.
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
