/*
 * Runs one round of a two-panel spot-the-difference hidden-object game for the sixth level, active
 * only while GeneralSettings.world2GameNumberInLevel[0] equals 3. Start offsets the two cameras,
 * labels the 44 paired objects on each side with translated words and schedules StartGame.
 * StartGame disables every collider, fills the controller's dictionary, shows four words and calls
 * RemoveFromScreen, which hides one picture of each chosen pair and enables their colliders. Each
 * frame, Update handles clicks in FindHiddenObjects, where a valid hit marks both copies with
 * checkers and counts toward the goal. Win then saves progress and queues the high score menu;
 * progress lives on gameController and the static Variables.startGame flag, which Win clears to
 * stop all per-frame work.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

public class LevelSixGameThree : MonoBehaviour 
{
	// initialization of gameController variable which holds big section of scripts and objects
	public GameControllerLevelSix 		gameController;
	/// <summary>
	/// Parallel to hiddenObjectsInThisGame_right: index i on each side is the same object in the
	/// two panels, and Start writes indexes 0 to 43 on both, so each array needs at least 44
	/// entries.
	/// </summary>
	public GameObject[]					hiddenObjectsInThisGame_left;
	public GameObject[]					hiddenObjectsInThisGame_right;
	/// <summary>
	/// Keys of the controller's dictionary in enumeration order; StartGame reads the first four of
	/// them for the item labels.
	/// </summary>
	private List<string>				keys;
	/// <summary>
	/// Compared with a second raycast in FindHiddenObjects; a click only counts when the two
	/// results agree.
	/// </summary>
	private string						clickedOn;									//	name of the clicked object
	private string						key;										//	key name
	private string						value;										//	value name
	private string						test;										//	for testing results
	/// <summary>
	/// Score passed to gameController.AddScore for each found pair; set to 10000 in Start.
	/// </summary>
	private int							pointsPerObject;							//	points per object
	/// <summary>
	/// Bingo animator state, read in SetBingo to tell whether the bingo animation is already
	/// playing.
	/// </summary>
	private AnimatorStateInfo 			stateInfo;
	
	// checker image. Used just for aesthetics.
	public GameObject					checker;
	
	//	canvas for left an right side of the screen
	public GameObject					canvasLeft;
	public GameObject					canvasRight;
	
	// left and right cameras
	public Camera 						cameraLeft;
	public Camera 						cameraRight;
	
	// variable that takes random value for the 
	// camera position, according to the aspect ration
	public float 						randomCameraPosition;
	
	// number of objects that are supposed to be found
	public int							numberOfObjects = 5;
	/// <summary>
	/// Indexes picked by RemoveFromScreen, one slot per object to find, later used to enable the
	/// colliders of the chosen right-side objects.
	/// </summary>
	int[] 								randomNumber = new int[5];
	
	/// <summary>
	/// Sets up the round before play: both cameras move to one random x in [-2.5, 2.5], then only
	/// the left camera is pulled a little further left by an amount chosen from Camera.main.aspect,
	/// and StartGame is delayed by gameController.startGameTime.
	/// </summary>
	void Start () 
	{
		clickedOn = key = value = string.Empty;
		
		pointsPerObject = 10000;
		
		// Shows the found count against the goal, e.g. 0 / 5 with the default numberOfObjects.
		gameController.scoreText.text = "0 / " + numberOfObjects;
		
		//	controling camera no matter the screen resolution
		randomCameraPosition = UnityEngine.Random.Range(-2.5f, 2.5f);
		
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);
		
		// Worked example: with randomCameraPosition 1.0 on a 16:9 screen (aspect about 1.78), the
		// first branch matches and the left camera ends at x 0.925 while the right camera stays at
		// 1.0.
		float tempx = cameraLeft.transform.position.x; 
		
		// Branches are tried from the widest aspect down, and the first match decides the offset.
		if (Camera.main.aspect > 1.7f) 
		{
			Debug.Log("16:9");
			//	16:9
			tempx = tempx - 0.075f;
		} 
		else if (Camera.main.aspect > 1.6f) 
		{
			Debug.Log("15:9");
			//	15:9
			tempx = tempx - 0.06f;
		} 
		else if (Camera.main.aspect >= 1.6f) 
		{
			// Any aspect above 1.6 is caught by the branch above, so this one only matches an
			// aspect of exactly 1.6.
			Debug.Log("16:10");	
			//	16:10
			tempx = tempx - 0.06f;
		} 
		else if (Camera.main.aspect >= 1.5f) 
		{
			Debug.Log("3:2");
			//	3:2
			tempx = tempx - 0.058f;
		} 
		else if (Camera.main.aspect > 1.3f) 
		{
			Debug.Log("4:3");
			//	4:3
			tempx = tempx - 0.058f;
		} 
		else 
		{
			Debug.Log("unknown aspect");
			//	unknown aspect
			tempx = tempx - 0.058f;
		}
		
		// Only the left camera gets the offset, so the two panels are shifted against each other
		// by that small amount.
		Vector3 t = new Vector3(tempx, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		
		cameraLeft.transform.position = t;
		
		//	setting the goals to find	
		hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
		// Each index gets the LanguageManager word for the same object on both sides. The two
		// lists must keep this order identical, since StartGame builds the dictionary from the
		// left side while RemoveFromScreen logs and enables by the right side.
		hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCrate;
		hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.bucket;
		hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.temple;
		hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.suitcase;
		hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.gardenLamp;
		hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.seagull;
		hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
		hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.turtle;
		hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.basket;
		hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteUmbrella;
		hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.cauldron;
		hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.rabbitStatue;
		hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.manStatue;
		hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenDragon;
		hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.katana;
		hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.gifts;
		hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.duck;
		hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
		hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
		hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
		hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
		hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
		hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
		hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.flamingo;
		hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.handStatue;
		hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.turrtleToy;
		hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopusMask;
		hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.decorativeDisc;
		hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
		hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.hannyaMask;
		hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.bronzeDragon;
		hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.buddha;
		hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.mingVase;
		hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
		hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.samuraiStatue;
		hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.gong;
		hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.leopardStatue;
		hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.antiqueKnife;
		hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyTooth;
		
		//	setting the goals to find	
		hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
		hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCrate;
		hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.bucket;
		hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.temple;
		hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.suitcase;
		hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.gardenLamp;
		hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.seagull;
		hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
		hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.turtle;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.basket;
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteUmbrella;
		hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.cauldron;
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.rabbitStatue;
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
		hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.manStatue;
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenDragon;
		hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.katana;
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.gifts;
		hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.duck;
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
		hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
		hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
		hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
		hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
		hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
		hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.flamingo;
		hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.handStatue;
		hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.turrtleToy;
		hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopusMask;
		hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.decorativeDisc;
		hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
		hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.hannyaMask;
		hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.bronzeDragon;
		hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.buddha;
		hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.mingVase;
		hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
		hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.samuraiStatue;
		hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.gong;
		hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.leopardStatue;
		hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.antiqueKnife;
		hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyTooth;
		
		// Delayed so play only begins after the controller's start time; StartGame itself does
		// nothing unless this is game 3 of the level.
		Invoke("StartGame", gameController.startGameTime);
	}
	
	/// <summary>
	/// Builds the round: flags play as started, disables every collider on both sides so nothing is
	/// clickable yet, maps each left object's hiddenObjectName to its translated word, shows four
	/// of the words and then picks the objects to find.
	/// </summary>
	void StartGame()
	{
		if(GeneralSettings.world2GameNumberInLevel[0] == 3)
		{
			Variables.startGame = true;
			
			//	clearing all the colliders
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) 
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				// The right array is indexed with the left array's length, so it must be at least
				// as long.
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}
			
			// adding the objects on the game board to the hash
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) 
			{
				// Dictionary.Add throws if two left objects share a hiddenObjectName, so these
				// names must be unique.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			// creating slice of hash
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			
			// Needs at least four entries; the four labels take the words of the first four keys
			// in dictionary order.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
		
			// removing objects
			RemoveFromScreen();
		}
	}
	
	/// <summary>
	/// Runs the click check, the win check and the wrong-answer pause every frame while
	/// Variables.startGame is set; Win clears the flag, which stops all three.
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
	/// Picks numberOfObjects distinct indexes whose left object lies at least 0.2 world units
	/// inside the left camera's horizontal view. It hides the picture on one random side of each
	/// pair, then enables colliders for the chosen pairs by name.
	/// </summary>
	public void RemoveFromScreen()
	{
		// World x of the left and right edges of the left camera's view, taken at its near clip
		// plane.
		Vector3 screenLeftWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(0,0, cameraLeft.nearClipPlane));
		Vector3 screenRightWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(1,0, cameraLeft.nearClipPlane));
		
		for(int i = 0 ; i < numberOfObjects; i ++)
		{
			int temp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			
			// Rerolls until the index is not already stored in randomNumber.
			while(randomNumber.Contains(temp))
			{
				temp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}
			
			// Rerolls while the object lies outside the screen margin, and each reroll is again
			// made unique. Example: with edges at -4 and 4, an object at x 3.9 fails because it is
			// not below 3.8.
			while(!(hiddenObjectsInThisGame_left[temp].transform.position.x > screenLeftWorldPoint.x + 0.2f) 
			|| !(hiddenObjectsInThisGame_left[temp].transform.position.x < screenRightWorldPoint.x - 0.2f))
			{
				temp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				while(randomNumber.Contains(temp))
				{
					temp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				
				Debug.Log(" is outside screen");
			}
			
			// saving the number as already used
			randomNumber[i] = temp;
			
			Debug.Log("i: " + i);
			
			// A random draw decides which side loses the picture, so the difference can appear in
			// either panel.
			if(Randomness.RndRange(1,3) == 1)
			{
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}

		// Runs only after every pick is stored in randomNumber.
		for(int i = 0; i < numberOfObjects; i ++)
		{
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			// Colliders are enabled by hiddenObjectName rather than by index, so the name must
			// match what EnableCollider looks up.
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
    }
	
	/// <summary>
	/// Fires once the controller's found count equals numberOfObjects. Clearing Variables.startGame
	/// and incrementing the game number both keep this block from running again on later frames.
	/// Coins, level points and the new game number are then stored in PlayerPrefs.
	/// </summary>
	void Win()
	{
		if(GeneralSettings.world2GameNumberInLevel[0] == 3 && gameController.numberOfHiddenObjects == numberOfObjects)
		{
			// preventing the player from being able to click the 
			// items during the pop-up animations
			Variables.startGame = false;
			
			//	starting the animation
			StartCoroutine(WiatBeforeEnding());
			
			// Moves the level on to its next game; the checks for 3 elsewhere in this class then
			// fail, so they go idle.
			GeneralSettings.world2GameNumberInLevel[0] ++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.world2Points[0] += gameController.pointsSum;
			
			// sets the value of level six game number
			PlayerPrefs.SetInt("levelSixGameNumber", GeneralSettings.world2GameNumberInLevel[0]);
			
			// sets the number of coins in total every match.
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			
			// adds the points the previous score to the new one
			PlayerPrefs.SetInt("pointsInLevelSix", GeneralSettings.world2Points[0]);
		
			// saving the player prefs
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Waits one second, then schedules CallFinishLevelHolder 1.1 seconds later, so the menu
	/// appears about 2.1 seconds after the win.
	/// </summary>
	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds(1.0f);
		Invoke("CallFinishLevelHolder", 1.1f);
	}
	
	/// <summary>
	/// Resets the combo, shows the high score menu and asks highScoreScript to run
	/// FinishHolderInHighScoreMenu; with RequireReceiver, Unity logs an error if nothing on that
	/// object handles the message.
	/// </summary>
	void CallFinishLevelHolder()
	{
		gameController.ResetCombo ();
		// activate the high score holder
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		
		// call the function of indeterminate animation for level finishing
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}
	
	/// <summary>
	/// Handles a left click: a background hit counts as a wrong answer for the side clicked, UI and
	/// empty hits are ignored, and a hit on an object whose collider is still enabled counts as a
	/// find. The combo timer runs every frame of game 3, except when the ignored-hit branch returns
	/// early.
	/// </summary>
	void FindHiddenObjects()
	{
		if(GeneralSettings.world2GameNumberInLevel[0] == 3)
		{
			if (Input.GetMouseButtonDown(0))
			{
				// Two raycasts at the same mouse position; the hit is processed only when both
				// return the same name.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
			
				string result = gameController.RaycastFunct2D(Input.mousePosition); 
				
				Debug.Log("result: " + result);
				
				// check to se if what we hit is what we are looking for.
				if (clickedOn.Equals(result))
				{
					// false answers on the background
					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
					{
						Debug.Log("background: ");
						
						// The flag tells WrongAnswer whether the miss was on the left (true) or on
						// the right background.
						if(result.Equals("BackgroundLeft"))
						{
							gameController.WrongAnswer(true);
						}
						else
						{
							gameController.WrongAnswer(false);
						}
					}
					// those are not hidden objects but things in the menus
					else if (result.Equals("Buttons") || 
					result.Equals("BuyCoins") || 
					result.Equals("ButtonPause") || 
					result.Equals("ButtonHint") ||
					result.Equals(string.Empty) ||
					result.Equals("ColliderLeft") ||
					result.Equals("ColliderRight"))
					{
						Debug.Log("other: ");
						// Returning here also skips ComboByTime for this frame.
						return;
					}
					else
					{
						Debug.Log("object: ");
						
						// we want to assure that the reinit of cameras will not
						// turn off the colliders of the previously hit objects
						GameObject tempObject = GameObject.Find(result);
						
						// An enabled collider means this pair is still unfound; SpawnCheckImage
						// disables both copies below, so a second click on either side is not
						// counted again.
						if(tempObject.collider2D.enabled)
						{
							//	set bingo on the desired position
							SetBingo(result, tempObject);
							
							// increasing the hidden objects
							gameController.numberOfHiddenObjects ++;
							
							// writing it on screen
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
						
							// adding points
							gameController.AddScore(pointsPerObject);
							
							// key and values names, setting them to be the same
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							// Key and value are both the hiddenObjectName of the hit object.
							value = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							
							// changing the value of the object in the dictionary
							gameController.ChangeObjectInList(key, value);
							
							// A find also feeds the combo, clears the wrong-answer count and turns
							// the hint off.
							gameController.FillCombo();
							gameController.ResetWrongAnswers();
							gameController.DisableHint();
            
							// check for the other one
							SpawnCheckImage(tempObject);
						}
					}
				}
			}
			// checking for the combos
        	gameController.ComboByTime();
		}
	}
	
	/// <summary>
	/// Marks both copies of a found pair. Names are expected as Object_&lt;id&gt;_Left or
	/// Object_&lt;id&gt;_Right: splitting on '_' gives the id in the second part and the side in
	/// the third, and the other copy's name is rebuilt from them. Example: Object_7_Right yields
	/// the left name Object_7_Left. A name with fewer than three parts throws, and any third part
	/// other than Right is treated as the left copy.
	/// </summary>
	public void SpawnCheckImage(GameObject item)
	{
		GameObject checkerItem;
		
		string tempName = item.name;
		string rightObjectName;
		string leftObjectName;
		
		char delimiter = '_';
        string[] names = tempName.Split(delimiter);
		
		if(names[2] == "Right")
		{
			rightObjectName = item.name;
			leftObjectName = "Object_" + names[1] + "_Left";
		}
		else
		{
			rightObjectName = "Object_" + names[1] + "_Right";
			leftObjectName = item.name;
		}
		
		GameObject itemLeft = GameObject.Find(leftObjectName);
		
		GameObject itemRight = GameObject.Find(rightObjectName);
        
		//	creating and spawing the checker on the right side
		checkerItem = Instantiate(checker) as GameObject;
		// Passing false keeps the checker's local transform values relative to the canvas instead
		// of preserving its world position.
		checkerItem.transform.SetParent(canvasRight.transform, false);
		checkerItem.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		// Converts the object's world position into the canvas's local space, so the checker sits
		// over the object in that panel.
		checkerItem.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);
		checkerItem.SetActive(true);
		
		// Moved to first child, so it draws behind the canvas's other UI children.
		checkerItem.transform.SetSiblingIndex(0);
		
		// turning off the collider
		itemLeft.collider2D.enabled = false;
		
		//	creating and spawing the checker on the left side
		checkerItem = Instantiate(checker) as GameObject;
		checkerItem.transform.SetParent(canvasLeft.transform, false);
		checkerItem.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		checkerItem.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);
		checkerItem.SetActive(true);
		
		checkerItem.transform.SetSiblingIndex(0);
		
		// turning off the collider
		itemRight.collider2D.enabled = false;
	}
	
	/// <summary>
	/// Moves the single shared bingo marker onto the panel of the clicked object, restarts its
	/// animation, places it on the object and sets the multiplier label from the controller's combo
	/// flags.
	/// </summary>
	private void SetBingo(string result, GameObject item)
	{
		string name = item.name;
		Debug.Log(name);
		
		char delimiter = '_';
        string[] names = name.Split(delimiter);
		
		if(names[2] == "Right")
		{
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if(names[2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}
		
		// we jump of the animator to check if we are in the animation, if we are we restart it
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		// If the bingo state is already playing, it is rewound to normalized time 0, so a quick
		// second find restarts it.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		// we hit one of the goals to find
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		
		// placing the bingo to its desired location
		gameController.bingos.bingo.transform.position = item.transform.position;
		
		// Flags are checked from 2x upward and the first true one wins; with none set, the label
		// reads X1.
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
