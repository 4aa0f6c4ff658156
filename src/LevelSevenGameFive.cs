/*
 * Runs one spot-the-difference round in which a left and a right scene hold matching objects, and
 * a few pictures are hidden on one side for the player to tap. Start offsets both cameras, gives
 * every object pair the same translated word, and schedules StartGame. StartGame disables every
 * collider, loads the controller's name-to-word dictionary and calls RemoveFromScreen, which hides
 * the chosen pictures and re-enables only their colliders. Update then polls taps, checks for a
 * win and watches wrong answers while Variables.startGame is true. Every step is gated on
 * GeneralSettings.world2GameNumberInLevel[2] being 5, and Win moves that counter past 5.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

public class LevelSevenGameFive : MonoBehaviour 
{
	public GameControllerLevelSeven gameController;
    public GameObject checker;
	
	/// <summary>
	/// Both arrays are indexed in step: entry i on the left and entry i on the right are the same
	/// object in the two scenes. Start writes indices 0 to 43, so each array needs at least 44
	/// entries, and StartGame reads the right array with the left array's length.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;
	
    /// <summary>
    /// Hidden-object names copied from the controller's dictionary in StartGame; only the first
    /// four are shown in the item list.
    /// </summary>
    private List<string> keys;
    /// <summary>
    /// Name returned by the raycast for the current tap; it is compared against a second raycast of
    /// the same mouse position.
    /// </summary>
    private string clickedOn;
	private string key;
	private string value;
	private string test;

    public GameObject canvasLeft;
	public GameObject canvasRight;
	public Camera cameraLeft;
	public Camera cameraRight;
	
	/// <summary>
	/// How many pictures are hidden and must be found to win. It must not exceed 6, the length of
	/// randomNumber, or RemoveFromScreen indexes past its end.
	/// </summary>
	public int numberOfObjects = 6;
	/// <summary>
	/// Indices picked by RemoveFromScreen, one slot per hidden picture, so later picks can skip
	/// indices already used.
	/// </summary>
	private int[] randomNumber = new int[6];
	private int pointsPerObject; 
	
    private AnimatorStateInfo stateInfo;

    /// <summary>
    /// Horizontal offset shared by both cameras, drawn once per round so the scenes are framed
    /// differently each time.
    /// </summary>
    public float randomCameraPosition;
  	
    void Start()
    {
    	clickedOn = key = value = String.Empty;
		pointsPerObject = 10000;
       	
       	gameController.scoreText.text = "0" + " / " + numberOfObjects;       	
		// The offset falls between -2.5 and 2.5 world units. Both cameras get the same x, and only
		// the left camera gets the aspect correction below.
		randomCameraPosition = UnityEngine.Random.Range(-2.5f, 2.5f);
		
		cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		//Screen Size 
		float cameraX = cameraLeft.transform.position.x;
		
        // The branches are tried from the widest aspect down, so each one catches what the ones
        // above let through. A 16:9 screen (about 1.778) takes the first branch, 16:10 (exactly
        // 1.6) takes the third, and anything at 1.3 or below falls to the last.
        if (Camera.main.aspect > 1.7f) //16:9
        {
            Debug.Log("16:9");
            cameraX -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f) //15:9
        {
            Debug.Log("15:9");
            cameraX -= 0.06f;
        }
        else if(Camera.main.aspect >= 1.6f) //16:10
        {
            Debug.Log("16:10");
            cameraX -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f) //3:2
        {
            Debug.Log("3:2");
            cameraX -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f) //4:3
        {
            Debug.Log("4:3");
            cameraX -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            cameraX -= 0.058f;
        }

        // Worked example: an offset of 1.0 on a 16:9 screen puts the left camera at x 0.925, while
        // the right camera stays at 1.0.
        Vector3 changeToPosition = new Vector3(cameraX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = changeToPosition;
       
       	// Each right object and its left counterpart get the same localized word. The dictionary
       	// is built from the left array, and the found-object list is driven by these words.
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

        // Same assignments as the right array, index for index, so both halves of a pair show the
        // same word whichever side is tapped.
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

        // The round begins only after the controller's start delay; until then Variables.startGame
        // is not set here and Update does nothing.
        Invoke ("StartGame", gameController.startGameTime);
    }

    private void StartGame()
    {
		// Only runs when this is the fifth game of the level; Win and FindHiddenObjects use the
		// same check.
		if(GeneralSettings.world2GameNumberInLevel[2] == 5)
		{
			// Setting this flag lets Update start polling taps and checking for a win.
			Variables.startGame = true;
		
			// Every object starts untappable; RemoveFromScreen later re-enables only the ones
			// picked to be found, so taps on other objects score nothing.
			for(int i = 0; i < hiddenObjectsInThisGame_left.Length;i++)
			{
				hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
				hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
			}	
			
			// Keys are the objects' hiddenObjectName values, so those names must be unique or Add
			// throws.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length); 
			
	        for(int i = 0; i <hiddenObjectsInThisGame_left.Length ;i++)
	        {
	            gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, 
				hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
	        }
	        
	        keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
	        
	        // The first four keys fill the visible item list, so the dictionary needs at least
	        // four entries.
	        gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];  
	        gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
	        gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];	   
	        gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]]; 
        
	        // Must run after the dictionary exists, because it calls EnableCollider on the
	        // controller by object name.
	        RemoveFromScreen();
	    }
    }
    
    void Update()
    {
        // Nothing runs before StartGame sets the flag or after Win clears it.
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

	/// <summary>
	/// Chooses numberOfObjects distinct indices, hides the picture of each choice on one randomly
	/// chosen side, and makes the pair tappable through the controller.
	/// </summary>
	public void RemoveFromScreen()
    {
    	//Left Camera
		Vector3 screenLeftWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(0,0, cameraLeft.nearClipPlane));
		// Viewport x 0 is the left edge and x 1 the right edge.
		Vector3 screenRightWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(1,0, cameraLeft.nearClipPlane));
		
		for(int i = 0; i < numberOfObjects; i++)
		{
			// Each pick is redrawn until it is not already in randomNumber.
			int number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			
			while(randomNumber.Contains(number))
			{
				number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			}
			
			// An index is accepted only if its left object lies more than 0.2 world units inside
			// both screen edges. Rejected picks are redrawn, again skipping used indices, so
			// enough unused objects must sit inside that band or this loop never ends.
			while(!(hiddenObjectsInThisGame_left[number].transform.position.x > screenLeftWorldPoint.x + 0.2f) || !(hiddenObjectsInThisGame_left[number].transform.position.x < screenRightWorldPoint.x - 0.2f))
			{
				number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
			
				while(randomNumber.Contains(number))
				{
					number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
				}
				
				Debug.Log(" is outside screen");
			}
			
			randomNumber[i] = number; 
			
			Debug.Log("i: " + i);
			
			// Picks the side to hide: when RndRange(1, 3) returns 1 the left picture is turned
			// off, otherwise the right one. Either way the difference shows on only one side.
			if(Randomness.RndRange(1, 3) == 1)
			{
				// Only the child at AnimationHolder/Picture is deactivated; the object and its
				// collider stay active, so the empty spot can still be tapped.
				hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
			else
			{
				hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
			}
		}	
		
		// Colliders are enabled by hiddenObjectName through the right-hand object. Since both
		// arrays carry the same names, this covers the pair.
		for(int i = 0; i < numberOfObjects; i++)
		{
			Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
			gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
		}
    }

    /// <summary>
    /// Pays out the round once the controller's found count reaches numberOfObjects.
    /// </summary>
    private void Win()
    {
		if(GeneralSettings.world2GameNumberInLevel[2] == 5 && gameController.numberOfHiddenObjects == numberOfObjects)
        {                  
            // Cleared first so Update stops calling Win and the reward below is given only once.
            Variables.startGame = false;
            
            StartCoroutine(WiatBeforeEnding());
            
			// Moving the counter past 5 also closes the game-five checks in StartGame,
			// FindHiddenObjects and Win.
			GeneralSettings.world2GameNumberInLevel[2]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.world2Points[2] += gameController.pointsSum; 

            // Game number, coins and level points are written to PlayerPrefs and saved at once, so
            // progress survives a restart.
            PlayerPrefs.SetInt("levelSevenGameNumber", GeneralSettings.world2GameNumberInLevel[2]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);	
			PlayerPrefs.SetInt("pointsInLevelSeven", GeneralSettings.world2Points[2]);
			PlayerPrefs.Save();         
        }
    }
    
    /// <summary>
    /// Delays the end menu: one second here plus the 1.1 second Invoke, about 2.1 seconds after the
    /// last find.
    /// </summary>
    private IEnumerator WiatBeforeEnding()
    {
    	yield return new WaitForSeconds(1f);
		Invoke("CallFinishLevelHolder", 1.1f);
    }
    
    /// <summary>
    /// Clears the combo, opens the high score menu and asks its script to finish. RequireReceiver
    /// logs an error if no FinishHolderInHighScoreMenu method receives the message.
    /// </summary>
    private void CallFinishLevelHolder()
    {
    	gameController.ResetCombo();

		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);		
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu",SendMessageOptions.RequireReceiver);
    }

    /// <summary>
    /// Handles one mouse press per frame: background taps count as wrong answers, interface hits
    /// are ignored, and a tap on a tappable object scores it.
    /// </summary>
    private void FindHiddenObjects()
    {
		if(GeneralSettings.world2GameNumberInLevel[2] == 5)
		{
	        if (Input.GetMouseButtonDown(0))
	        {
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);

				Debug.Log("result: " + result);

				// Both values come from raycasts of the same mouse position in the same frame, so
				// the branch runs whenever the two raycasts name the same hit.
				if (clickedOn.Equals(result))
				{
					if(result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
					{
						Debug.Log("background: ");
						
						// The flag passed to WrongAnswer is true for the left background and false
						// for the right.
						if(result.Equals("BackgroundLeft"))
						{
							gameController.WrongAnswer(true);		
						}
						else
						{
							gameController.WrongAnswer(false);		
						}
					}
					
					else if(result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(String.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
					{
						Debug.Log("other: ");
						return;
					}
					else
					{
						Debug.Log("object: ");
						// The raycast result is treated as a GameObject name, so it must match
						// exactly one object in the scene.
						GameObject foundObject = GameObject.Find(result);

						// A disabled collider means the object was never picked or its pair was
						// already found, since SpawnCheckImage turns off both colliders after a
						// find.
						if(foundObject.collider2D.enabled)
						{
							SetBingo(result, foundObject);
							gameController.numberOfHiddenObjects++;
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
							gameController.AddScore(pointsPerObject);

							// Key and value are read from the tapped object so the controller can
							// mark that entry as found in its list.
							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

							gameController.ChangeObjectInList(key, value);
							gameController.FillCombo();
							gameController.ResetWrongAnswers();
							gameController.DisableHint();

							SpawnCheckImage(foundObject);
						}
					}
				}
			}
			// Runs every frame during the round, not only on taps, so the time-based combo keeps
			// advancing.
			gameController.ComboByTime();
		}
    }

	/// <summary>
	/// Marks a found pair by placing a check image over both halves and disabling both colliders so
	/// the pair cannot be scored again.
	/// </summary>
	public void SpawnCheckImage(GameObject item)
    {
    	string itemName = item.name;
    	string rightName;
    	string leftName;
	    char delimiter = '_';
	    // Object names are expected as Object_<id>_<Side>. For example "Object_12_Left" splits
	    // into Object, 12 and Left, which gives rightName "Object_12_Right" and keeps leftName as
	    // the tapped name.
	    string[] split = itemName.Split(delimiter);
	    
    	// rightName is always the Right object and leftName the Left one, whichever side was tapped.
    	if(split[2] == "Right")
    	{
    		rightName = item.name;
    		leftName = "Object_" + split[1] + "_Left";
    	}
    	else
    	{
    		rightName = "Object_" + split[1] + "_Right";
    		leftName = item.name;
    	}

    	GameObject itemLeft = GameObject.Find(leftName);
    	GameObject itemRight = GameObject.Find(rightName);

		GameObject spawnedObject;

		// Each copy is parented with worldPositionStays false and sized to 0.8. Its anchored
		// position is the object's world position converted into that canvas's local space.
		spawnedObject = Instantiate(checker) as GameObject;
		spawnedObject.transform.SetParent(canvasRight.transform, false);
		spawnedObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		spawnedObject.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);
		spawnedObject.SetActive(true);
		// Sibling index 0 draws the check before the canvas's other children, so later UI stays on
		// top.
		spawnedObject.transform.SetSiblingIndex(0);

 		itemLeft.collider2D.enabled = false;

		spawnedObject = Instantiate(checker) as GameObject;
		spawnedObject.transform.SetParent(canvasLeft.transform, false);
		spawnedObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		spawnedObject.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);
		spawnedObject.SetActive(true);
		spawnedObject.transform.SetSiblingIndex(0);

 		itemRight.collider2D.enabled = false;
    }
    

    /// <summary>
    /// Moves the shared bingo effect to the tapped object, restarts its animation, and shows the
    /// current combo multiplier.
    /// </summary>
    private void SetBingo(string result, GameObject item)
	{
        string itemName;
	    char delimiter = '_';
	    string[] split = item.name.Split(delimiter);
	    
        itemName = item.name;
        Debug.Log(itemName);

	    // The effect is reparented to the canvas of the side that was tapped; a name with any
	    // other third part leaves its parent unchanged.
	    if(split[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if(split[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

 		// If the animator is already in the bingo state, a plain Play would not restart it, so it
 		// is first rewound to normalized time 0.
 		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
 			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
 		}

		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = item.transform.position;
	
		// The first true combo flag, checked from 2x up to 6x, picks the label; with no flag set
		// the text falls back to X1.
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
