/*
 * Runs a spot-the-difference round of level one that only becomes active when the saved game
 * number for the level is 2. Start places both cameras at a shared random x and nudges the left
 * one by aspect ratio. It also gives each paired left and right object its translated word and
 * schedules StartGame. StartGame builds the controller's name-to-word dictionary and calls
 * RemoveFromScreen, which hides one side's picture for each chosen pair and makes those pairs
 * clickable. Each frame, Update then routes clicks through FindHiddenObjects, checks Win and lets
 * the controller pause on repeated wrong answers; Win saves progress once, and about 2.1 seconds
 * later CallFinishLevelHolder opens the high score menu.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System;

/// <summary>
/// Left and right object arrays are paired by index, so element i on each side carries the same
/// word. Found pairs are matched again by the names Object_&lt;id&gt;_Left and
/// Object_&lt;id&gt;_Right.
/// </summary>
public class LevelOneGameTwo : MonoBehaviour
{
	 
	/// <summary>
	/// Filled in SetBingo to check whether the bingo animator is already in its bingo state.
	/// </summary>
	private AnimatorStateInfo stateInfo;

	/// <summary>
	/// Dictionary keys copied in StartGame; the first four label the item list.
	/// </summary>
	private List<string> keys;
	/// <summary>
	/// Hit name from the first of two raycasts per click, compared with the second in
	/// FindHiddenObjects.
	/// </summary>
	private string clickedOn;
	/// <summary>
	/// Name and word of the last found object, passed to ChangeObjectInList.
	/// </summary>
	private string key;
	private string value;
	private string test;
	/// <summary>
	/// Score added for each found pair; set to 10000 in Start.
	/// </summary>
	private int pointsPerObject;

	/// <summary>
	/// Indices of the chosen pairs, filled by RemoveFromScreen. Entry i is written for each i below
	/// numberOfObjects, so numberOfObjects may not exceed this length of 5.
	/// </summary>
	private int[] randomNumber = new int[5];

	public GameControllerLevelOne gameController;

	/// <summary>
	/// Both arrays need at least 41 elements for Start, and the right one at least as many as the
	/// left for StartGame's loop.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;

	/// <summary>
	/// Template that is cloned twice for each found pair, once onto each canvas.
	/// </summary>
	public GameObject checker;
	public GameObject canvasLeft, canvasRight;
	
	public Camera cameraLeft, cameraRight;
	/// <summary>
	/// Public, but overwritten in Start with a value from -2.5 to 2.5.
	/// </summary>
	public float randomCameraPosition;

	/// <summary>
	/// Number of differences to find; the win check and the "found / total" score text both use it.
	/// </summary>
	public int numberOfObjects = 5;



	void Start () 
	{
		Debug.Log("lenght: " + randomNumber.Length);
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;

		// Shows, for example, "0 / 5" before anything is found.
		gameController.scoreText.text = "0 / " + numberOfObjects;

		// Both cameras share this x, so the two views show the same slice of the scene before the
		// left nudge below.
		randomCameraPosition = UnityEngine.Random.Range(-2.5f , 2.5f);
		cameraLeft.transform.position = new Vector3(randomCameraPosition , cameraLeft.transform.position.y , cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition , cameraRight.transform.position.y , cameraRight.transform.position.z);

		// Only the left camera is moved further left, by an offset chosen from the main camera's
		// aspect. For example, an aspect of 16/9 ≈ 1.78 passes the first test and moves x from 1.0
		// to 0.925.
		float newPosition = cameraLeft.transform.position.x;
		if(Camera.main.aspect > 1.7f)
		{
			Debug.Log("16:9");
			newPosition -= 0.075f;
		}
		else if(Camera.main.aspect > 1.6f)
		{
			Debug.Log("15:9");
			newPosition -= 0.06f;
		}
		else if(Camera.main.aspect >= 1.6f)
		{
			Debug.Log("16:10");
			newPosition -= 0.06f;
		}
		else if(Camera.main.aspect >= 1.5f)
		{
			Debug.Log("3:2");
			newPosition -= 0.058f;
		}
		else if(Camera.main.aspect > 1.3f)
		{
			Debug.Log("4:3");
			newPosition -= 0.058f;
		}
		else
		{ 
			Debug.Log("unknown aspect");
			newPosition -= 0.058f;
		}
		Vector3 newPos = new Vector3(newPosition , cameraLeft.transform.position.y , cameraLeft.transform.position.z); 
		cameraLeft.transform.position = newPos;
		
		// Index i must name the same item on both sides; these words are later shown in the item
		// list and used as dictionary values.
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.longMask;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenFlower;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.knocker;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballBat;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCrate;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.chair;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenBox;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.grill;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.bulblebeeSticker;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.worldMap;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.table;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.trafficSign;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.brownVase;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.trafficCone;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.football;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettlebell;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.skateboard;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueBird;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.shovel;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.roundMask;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedMouseToy;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.fireExtinguisher;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseshoe;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowVase;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueVase;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.gnome;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.stickyNote;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueStar;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.scroll;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;
		

		// Same order as the left list, so a left/right pair at one index always carries the same
		// word.
		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.longMask;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenFlower;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.knocker;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballBat;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCrate;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.chair;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenBox;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.grill;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.bulblebeeSticker;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.worldMap;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.table;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.trafficSign;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.brownVase;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.trafficCone;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.football;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettlebell;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.skateboard;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueBird;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.shovel;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.roundMask;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedMouseToy;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.fireExtinguisher;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseshoe;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowVase;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueVase;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.gnome;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.stickyNote;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueStar;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.scroll;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;
		
		// StartGame is called by name after the controller's delay, so renaming it requires
		// changing this string too.
		Invoke("StartGame", gameController.startGameTime);
	}

	/// <summary>
	/// Does nothing unless the level-one game number is 2.
	/// </summary>
	void StartGame()
	{
		if(GeneralSettings.gameNumberInLevel[0] == 2)
		{
			Variables.startGame = true; 
			// Every pair starts unclickable; RemoveFromScreen later enables only the chosen ones.
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}
			// Keyed by hiddenObjectName from the left side only; Add throws if two left objects
			// share a name.
			gameController.hiddenObjectsDictionary = new Dictionary<string , string> (hiddenObjectsInThisGame_left.Length); 
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName , 
					hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			
				
				// The dictionary needs at least four entries; the first four keys as enumerated
				// fill the four item slots.
				keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
				gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
				gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
				gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
				gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
				
				// Must follow the collider loop above, or that loop would switch off the colliders
				// this call enables.
				RemoveFromScreen();
		}
		
	}

	/// <summary>
	/// Runs the round each frame once StartGame sets the flag; Win clears it, which stops all three
	/// calls.
	/// </summary>
	void Update () 
	{	
		if(Variables.startGame)
		{
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}

	/// <summary>
	/// Picks numberOfObjects distinct pairs whose left object lies inside the left camera's view.
	/// It hides the picture on one random side of each pair and enables their colliders.
	/// </summary>
	public void RemoveFromScreen()
	{
		Debug.Log("Removing from screen started");
		// Both x bounds come from cameraLeft at viewport x 0 and 1, because only the left objects'
		// positions are tested.
		Vector3 screenBoundsLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0 , 0 , cameraLeft.nearClipPlane));
		Vector3 screenBoundsRight = cameraLeft.ViewportToWorldPoint(new Vector3(1 , 0 , cameraLeft.nearClipPlane));
		
		for(int i = 0 ; i <  numberOfObjects ; i ++)
		{
			// Redraws until the index is not already stored in randomNumber.
			int temp = Randomness.RndRange(0 , hiddenObjectsInThisGame_left.Length);
			while(randomNumber.Contains(temp))
			{
				temp = Randomness.RndRange(0 , hiddenObjectsInThisGame_left.Length);
			}
			
			// Requires x strictly more than 0.2 inside both edges. With edges at -3 and 3, an
			// object at x 2.9 is rejected and a fresh unused index is drawn; the loop has no limit
			// and runs until an acceptable index turns up.
			while(!(hiddenObjectsInThisGame_left[temp].transform.position.x > screenBoundsLeft.x + 0.2f 
				&& hiddenObjectsInThisGame_left[temp].transform.position.x < screenBoundsRight.x - 0.2f))    		
			{
				temp = Randomness.RndRange(0 , hiddenObjectsInThisGame_left.Length);
				while(randomNumber.Contains(temp))
				{
					temp = Randomness.RndRange(0 , hiddenObjectsInThisGame_left.Length);
				}
				Debug.Log(" is outside screen");
			}
			
			randomNumber[i] = temp;
			Debug.Log("i: " + i);
			
			// A value of 1 hides the left picture and any other value hides the right one, so the
			// missing picture may be on either side.
			int choice = Randomness.RndRange(1 , 3);
			if(choice == 1)
			{
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else
			{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}
		
		// Runs only after all indices are chosen, so every chosen pair is enabled through the
		// controller.
		for(int i = 0 ; i < numberOfObjects ; i ++)
		{
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			// Colliders are enabled by hiddenObjectName, not by index, so two objects with the same
			// name would both become clickable.
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
	}

	/// <summary>
	/// Ends the round when the found count reaches numberOfObjects. It acts only once, because
	/// clearing startGame stops Update from calling it and the game number moves past 2.
	/// </summary>
	void Win()
	{
		if(GeneralSettings.gameNumberInLevel[0] == 2 && gameController.numberOfHiddenObjects == numberOfObjects)
		{
			Variables.startGame = false;
			StartCoroutine(WiatBeforeEnding());
			// Advancing the game number also makes StartGame and FindHiddenObjects skip their work
			// in this component from now on.
			GeneralSettings.gameNumberInLevel[0]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[0] += gameController.pointsSum;
			// Persists the game number, coins and level points under these keys; Save writes them
			// straight away.
			PlayerPrefs.SetInt("levelOneGameNumber" , GeneralSettings.gameNumberInLevel[0]);
			PlayerPrefs.SetInt("coins" , GeneralSettings.coins);
			PlayerPrefs.SetInt ("pointsInLevelOne", GeneralSettings.points [0]);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Waits 1.0 s, then schedules CallFinishLevelHolder 1.1 s later, about 2.1 s after the win in
	/// total.
	/// </summary>
	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds(1.0f);
		Invoke("CallFinishLevelHolder", 1.1f);
	}

	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		// RequireReceiver makes Unity log an error if the high score script has no
		// FinishHolderInHighScoreMenu method.
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}

	/// <summary>
	/// Handles one left click per frame. Background hits count as wrong answers on that side and UI
	/// or border hits are ignored; a hit on an object with an enabled collider scores the pair.
	/// </summary>
	void FindHiddenObjects()
	{
		if(GeneralSettings.gameNumberInLevel[0] == 2)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// Two raycasts are made at the same mouse position, and the rest runs only when
				// both return the same name.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

				string result = gameController.RaycastFunct2D(Input.mousePosition);
				if(clickedOn.Equals(result))
				{
					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
					{
						if(result.Equals("BackgroundLeft"))
						{
							gameController.WrongAnswer(true);
						}
						else
						{
							gameController.WrongAnswer(false);
						}
					}
					else if(   result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint")
						|| result.Equals("BorderLeft") || result.Equals("BorderRight") || result.Equals(string.Empty) 
						|| result.Equals("ColliderLeft") || result.Equals("ColliderRight") || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
					{
						// Returning here also skips ComboByTime for this frame.
						return;
					}
					else
					{
						// Looks up the hit object again by the name the raycast returned.
						GameObject temp = GameObject.Find(result);
						
						// Only chosen pairs not yet found have enabled colliders, and
						// SpawnCheckImage disables both colliders of a scored pair, so a second
						// click on it scores nothing.
						if(temp.collider2D.enabled)
						{
							//bingos
							SetBingo(result , temp);
							gameController.numberOfHiddenObjects++;
							gameController.AddScore(pointsPerObject);
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
							// For example, the third find shows "3 / 5".
							gameController.scoreText.text = gameController.numberOfHiddenObjects  + " / " + numberOfObjects;
							gameController.ChangeObjectInList(key , value);

							gameController.FillCombo();
							gameController.ResetWrongAnswers();
							gameController.DisableHint();
							

							SpawnCheckImage(temp);
						}
					}
				}
			}
			// Called each frame of game 2 whether or not there was a click, except when the
			// ignored-hit path returned early.
			gameController.ComboByTime();
		}
	}

	/// <summary>
	/// Places a check mark over both halves of a found pair and turns off both colliders. Names
	/// must split on '_' into at least three parts with the side third, so "Object_12_Right" gives
	/// "Object_12_Left" as its partner.
	/// </summary>
	public void SpawnCheckImage(GameObject item)
	{
		GameObject checkImage;
		string itemName = item.name;
		string nameLeft, nameRight;
		char delimiter = '_';
		string[] substrings = itemName.Split(delimiter);
		if(substrings[2] == "Right")
		{
			nameRight = item.name;
			nameLeft = "Object_" + substrings[1] + "_Left";
		}
		else
		{
			nameRight = "Object_" + substrings[1] + "_Right";
			nameLeft = item.name;
		}
		
		GameObject hiddenObjectLeft = GameObject.Find(nameLeft);
		GameObject hiddenObjectRight = GameObject.Find(nameRight);
		
		//right
		checkImage = (GameObject)Instantiate(checker);
		checkImage.transform.SetParent(canvasRight.transform , false); 
		checkImage.transform.localScale = new Vector3(0.8f , 0.8f , 0.8f);
		// Converts the object's world position into the canvas's local space so the mark sits over
		// the object.
		checkImage.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(hiddenObjectRight.transform.position);
		checkImage.SetActive(true);
		// As the first child, the mark is drawn before, and so beneath, the canvas's other
		// children.
		checkImage.transform.SetSiblingIndex(0);
		
		hiddenObjectLeft.collider2D.enabled = false;
		
		//left
		checkImage = (GameObject)Instantiate(checker);
		checkImage.transform.SetParent(canvasLeft.transform , false); 
		checkImage.transform.localScale = new Vector3(0.8f , 0.8f , 0.8f );
		checkImage.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(hiddenObjectLeft.transform.position);
		checkImage.SetActive(true);
		checkImage.transform.SetSiblingIndex(0);
		
		hiddenObjectRight.collider2D.enabled = false;
	}


	/// <summary>
	/// Moves the shared bingo effect to the clicked side's canvas and onto the object, restarts its
	/// animation and labels it with the active combo multiplier.
	/// </summary>
	void SetBingo(string result , GameObject item)
	{
		string itemName = item.name;
		Debug.Log(itemName);
		char delimiter = '_';
		string[] substrings = itemName.Split(delimiter);
		
		if(substrings[2] == "Right")
		{
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if (substrings[2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}
		//bingos
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// If the bingo state is already playing, Play with normalized time 0 restarts it from the
		// beginning; otherwise the plain Play below starts it.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		
		gameController.bingos.bingo.transform.position = item.transform.position;
		// The first set flag, checked from 2x up to 6x, decides the label; with none set it reads
		// "X1".
		if(gameController.combos.combo2x)
		{gameController.bingos.bingoMultiplierText.text = "X2";}
		else if(gameController.combos.combo3x)
		{gameController.bingos.bingoMultiplierText.text = "X3";}
		else if(gameController.combos.combo4x)
		{gameController.bingos.bingoMultiplierText.text = "X4";}
		else if(gameController.combos.combo5x)
		{gameController.bingos.bingoMultiplierText.text = "X5";}
		else if(gameController.combos.combo6x)
		{gameController.bingos.bingoMultiplierText.text = "X6";}
		else 
		{gameController.bingos.bingoMultiplierText.text = "X1";}

	}
}
