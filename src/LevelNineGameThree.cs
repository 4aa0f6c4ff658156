/*
 * Runs one spot-the-difference round shown through a left and a right camera, each with its own
 * copy of the same set of objects. Start randomizes the camera position, nudges the left camera by
 * screen aspect, gives every object its translated word, then schedules StartGame, which builds
 * the word dictionary and calls RemoveFromScreen to pick the objects to find. RemoveFromScreen
 * hides the picture on one side of each pick and enables colliders only for those picks, so only
 * they can be scored. Update then checks clicks through FindHiddenObjects and calls Win each frame
 * until the found count reaches numberOfObjects. Win saves progress and, after a delay, opens the
 * high score menu.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Collections;


public class LevelNineGameThree : MonoBehaviour {

	public GameControllerLevelNine gameController;

	public GameObject[] hiddenObjectsInThisGame_left;
	public GameObject[] hiddenObjectsInThisGame_right;

	/// <summary>
	/// Names copied from the dictionary keys in StartGame; the first four fill the item labels.
	/// </summary>
	private List<string> keys;

	/// <summary>
	/// Name of whatever the click ray hit, or an empty string when nothing was clicked yet.
	/// </summary>
	private string clickedOn; //result of raycast
	private string key;
	private string value;
	private string test;
	/// <summary>
	/// Set to 10000 in Start and passed to AddScore for every object found.
	/// </summary>
	private int pointsPerObject;
	private AnimatorStateInfo stateInfo;


    public GameObject checker;

    public GameObject canvasLeft;
    public GameObject canvasRight;
    public Camera cameraLeft;
    public Camera cameraRight;

    public int numberOfObjects = 5;
    /// <summary>
    /// Indexes of the chosen objects for this round. It has five slots, so numberOfObjects is
    /// expected to stay at most five.
    /// </summary>
    private int[] randomNumber = new int[5];
    
    /// <summary>
    /// Public, but Start overwrites it with a fresh random value every time.
    /// </summary>
    public float randomCameraPosition;

	void Start()
	{

		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		gameController.scoreText.text = "0 / " + numberOfObjects;

        // Random.Range with floats can return either end, so both cameras land anywhere from -2.5
        // to 2.5 on x, and both get the same x before the left one is adjusted.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        // Only the left camera gets this aspect-based offset, so the two views end up slightly
        // apart. For example, at aspect 16/9 (about 1.78) with a random x of 1.0, the left camera
        // moves to 0.925 and the right stays at 1.0.
        float positionFix = cameraLeft.transform.position.x;

        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            positionFix -= 0.075f;
        }

        else if (Camera.main.aspect > (16f / 10f))
        {
            Debug.Log("15:9");
            positionFix -= 0.06f;
        }

        else if (Camera.main.aspect >= (16f / 10f))
        {
            Debug.Log("16:10");
            positionFix -= 0.06f;
        }

        else if (Camera.main.aspect >=(3f / 2f))
        {
            Debug.Log("3:2");
            positionFix -= 0.058f;
        }

        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            positionFix -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            positionFix -= 0.058f;
        }
        
        Vector3 newCameraPosition = new Vector3(positionFix, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = newCameraPosition;


		// Both arrays need at least 45 entries, with the same object at the same index on each
		// side, because the right array repeats these assignments index for index.
		hiddenObjectsInThisGame_left [0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pillow;
		hiddenObjectsInThisGame_left [1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame_left [2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tennisBall;
		hiddenObjectsInThisGame_left [3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.wine;
		hiddenObjectsInThisGame_left [4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.key;
		hiddenObjectsInThisGame_left [5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redUmbrella;    
		hiddenObjectsInThisGame_left [6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.speaker;    
		hiddenObjectsInThisGame_left [7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.telescope;
        hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.sewingMachine;    
		hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.beer;
		hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;    
		hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.lemonSqueezer;
        hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.cabbage;    
		hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.extensionCord;
        hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.ginger;    
		hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.skateboard;
        hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.snorkel;    
		hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
        hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;    
		hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
        hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.didgeridoo;    
		hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.radish;
        hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.billiardBalls;
        hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.chineseLute;
        hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
        hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyPlane;
        hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.goggles;
        hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.turrtleToy;
        hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.bananas;
        hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
        hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenZebra;
        hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.duck;
        hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;
        hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.toaster;
        hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
        hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.snailStatue;
        hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.underConstructionSign;
        hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.dreamcatcher;
        hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.glasses;
        hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.heart;
        hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
        hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.calculator;
        hiddenObjectsInThisGame_left[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigeon;




        hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
        hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
        hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
        hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.wine;
        hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
        hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.redUmbrella;
        hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
        hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.telescope;
        hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.sewingMachine;
        hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.beer;
        hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
        hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.lemonSqueezer;
        hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.cabbage;
        hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.extensionCord;
        hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.ginger;
        hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.skateboard;
        hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.snorkel;
        hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
        hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
        hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.didgeridoo;
        hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.radish;
        hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.billiardBalls;
        hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.chineseLute;
        hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
        hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyPlane;
        hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.goggles;
        hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.turrtleToy;
        hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.bananas;
        hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
        hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenZebra;
        hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.duck;
        hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;
        hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.toaster;
        hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
        hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.snailStatue;
        hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.underConstructionSign;
        hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.dreamcatcher;
        hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.glasses;
        hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.heart;
        hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
        hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.calculator;
        hiddenObjectsInThisGame_right[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigeon;

        // StartGame runs only after the controller's start delay; until then Variables.startGame
        // stays false and Update does nothing.
        Invoke("StartGame", gameController.startGameTime);
	}

	/// <summary>
	/// Does nothing unless this is game 3 of the level, so the same scene can hold other games that
	/// share the controller.
	/// </summary>
	private void StartGame()
	{
		if (GeneralSettings.world2GameNumberInLevel [6] == 3) {
			Variables.startGame = true;

			// Turns off every collider on both sides first, so clicks only score once
			// RemoveFromScreen turns on the chosen ones. The right array is read with the left
			// array's index, so it must be at least as long.
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
				hiddenObjectsInThisGame_left [i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

			// Dictionary.Add throws on a duplicate key, so every hiddenObjectName in the left
			// array must be unique.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			for(int i = 0; i<hiddenObjectsInThisGame_left.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}

			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

			// Needs at least four entries in the dictionary to fill the four labels.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
            RemoveFromScreen();
            
        }
	}

	/// <summary>
	/// Stops calling these once Win clears Variables.startGame, so the win logic runs only once.
	/// </summary>
	void Update()
	{

		if (Variables.startGame) {
			FindHiddenObjects ();
			Win ();
			gameController.PauseGameOnFiveWrongAnswers ();

		}
	}

    public void RemoveFromScreen()
    {

        // Viewport x 0 and 1 at the bottom edge give the world x of the left camera's left and
        // right borders; picks closer than 0.2 units to either border are rejected below.
        Vector3 screenPos1 = cameraLeft.ViewportToWorldPoint(new Vector3(0.0f, 0.0f, cameraLeft.nearClipPlane));
        Vector3 screenPos2 = cameraLeft.ViewportToWorldPoint(new Vector3(1.0f, 0.0f, cameraLeft.nearClipPlane));

        // Filled with -1 so that Contains cannot match a real index such as 0 before the slot is
        // filled.
        randomNumber = Enumerable.Repeat(-1, randomNumber.Length).ToArray();

        for (int i=0; i< numberOfObjects; i++)
        {
            int rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            // Rerolls until the index was not chosen before in this round.
            while (randomNumber.Contains(rnd))
            {
                rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // Rerolls while the object sits within the edge margin, checking again for repeats
            // each time. If fewer than numberOfObjects objects lie inside the margin, this loop
            // never ends.
            while((hiddenObjectsInThisGame_left[rnd].transform.position.x<=(screenPos1.x+0.2f))|| (hiddenObjectsInThisGame_left[rnd].transform.position.x >= (screenPos2.x-0.2f)))
            { 
                rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while (randomNumber.Contains(rnd))
                {
                    rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");

            }
            randomNumber[i] = rnd;
            Debug.Log("i: " + i);

            // A result of 1 hides the left picture; any other result hides the right one, so the
            // missing object can be on either side.
            int randomPosition = Randomness.RndRange(1, 3);
            if (randomPosition==1)
            {
                // Hiding the child picture only, not the object itself, keeps the object and its
                // collider in place for clicks.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        // Colliders are enabled by the right-side object's hiddenObjectName, for every pick,
        // whichever side had its picture hidden. Both arrays therefore need the same name at the
        // same index.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);

            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

	/// <summary>
	/// Both the game number and the found count must match; the increment below makes the first
	/// check fail from then on.
	/// </summary>
	void Win()
	{
		if (GeneralSettings.world2GameNumberInLevel [6] == 3 && gameController.numberOfHiddenObjects == numberOfObjects) {
			Variables.startGame = false;

			// The coroutine only starts here, so the saves below still happen in this same frame,
			// before the menu appears.
			StartCoroutine(WiatBeforeEnding());
            

			// Moves the level's game counter past 3, which also turns off StartGame and
			// FindHiddenObjects for this script.
			GeneralSettings.world2GameNumberInLevel [6]++;

			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.world2Points[6] += gameController.pointsSum;

			// Saves the new game number, coins and level points to PlayerPrefs so they survive a
			// restart.
			PlayerPrefs.SetInt ("levelNineGameNumber", GeneralSettings.world2GameNumberInLevel [6]);
			PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt ("pointsInLevelNine", GeneralSettings.world2Points[6]);
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// Waits one second, then schedules CallFinishLevelHolder 1.1 seconds later, so the menu opens
	/// about 2.1 seconds after the win.
	/// </summary>
	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds (1f);
		Invoke ("CallFinishLevelHolder", 1.1f);
	}

	/// <summary>
	/// Resets the combo before showing the high score menu. RequireReceiver makes Unity log an
	/// error if the high score script has no FinishHolderInHighScoreMenu method.
	/// </summary>
	void CallFinishLevelHolder()
	{
		gameController.ResetCombo ();
		gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}

	/// <summary>
	/// Checks the left mouse button each frame during game 3. A hit on either background is a wrong
	/// answer, with the flag telling which side; UI element names and an empty result are ignored;
	/// any other name is looked up as a scene object.
	/// </summary>
	void FindHiddenObjects()
	{
        
        if (GeneralSettings.world2GameNumberInLevel [6] == 3) {
			if (Input.GetMouseButtonDown (0)) {
				clickedOn = gameController.RaycastFunct2D (Input.mousePosition);

				string test = gameController.RaycastFunct2D (Input.mousePosition);
				Debug.Log ("result: " + test);
				if (clickedOn.Equals (test)) {

					if (test.Equals ("BackgroundLeft")||(test.Equals("BackgroundRight")))
                    {
						Debug.Log ("background: ");
                            if (test.Equals("BackgroundLeft"))
                            {
                                gameController.WrongAnswer(true);

                            }
                            else
                            {
                                gameController.WrongAnswer(false);
                            }
					} else {

						if (test.Equals ("Buttons") || test.Equals ("BuyCoins") || test.Equals ("ButtonPause") || test.Equals ("ButtonHint") || test.Equals (string.Empty) || test.Equals("ColliderLeft") || test.Equals("ColliderRight")) {
							Debug.Log ("other: ");
							// This early return also skips ComboByTime for that frame.
							return;
						} else {


							Debug.Log ("object: ");
                            GameObject hiddenObject = GameObject.Find(test);
                            // Only objects whose colliders RemoveFromScreen turned on count, and
                            // SpawnCheckImage turns both sides off, so a found pair cannot be
                            // scored twice.
                            if (hiddenObject.collider2D.enabled)
                            {
                                SetBingo(test, hiddenObject);
                                // The count rises before the label is updated, so the label shows,
                                // for example, 3 / 5 right after the third find.
                                gameController.numberOfHiddenObjects++;
                                gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                                gameController.AddScore(pointsPerObject);

                                // Both key and value are the object's hiddenObjectName, not its
                                // translated word.
                                key = GameObject.Find(test).GetComponent<HiddenObject>().hiddenObjectName;
                                value = GameObject.Find(test).GetComponent<HiddenObject>().hiddenObjectName;
                                gameController.ChangeObjectInList(key, value);

                                gameController.FillCombo();

                                gameController.ResetWrongAnswers();
                                gameController.DisableHint();
                                // Runs last, after scoring, and disables the colliders on both
                                // sides of the pair.
                                SpawnCheckImage(hiddenObject);
                            }

						}
					}
				}
			}

			// Runs every frame of game 3, whether or not there was a click.
			gameController.ComboByTime ();
		}
	}


    /// <summary>
    /// Expects names shaped as Object_&lt;id&gt;_&lt;side&gt;. The middle part is shared by the
    /// pair, so "Object_12_Right" gives the left partner "Object_12_Left". Any third part other
    /// than "Right" is treated as the left object.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject currentCheckImage;

        // find the right and left object
        string itemName = item.name;
        string rightObject;
        string leftObject;

        char delimiter = '_';
        string[] parsedName = itemName.Split(delimiter);

        if(parsedName[2]=="Right")
        {
            rightObject = item.name;
            leftObject = "Object_" + parsedName[1] + "_Left";
        }
        else
        {
            rightObject = "Object_" + parsedName[1] + "_Right";
            leftObject = item.name;
        }

        // Both partners must exist in the scene by these exact names, since their positions and
        // colliders are used without a null check.
        GameObject leftObjectToDelete = GameObject.Find(leftObject);
        GameObject rightObjectToDelete = GameObject.Find(rightObject);

        //spawn checkImage right side
        currentCheckImage = Instantiate(checker) as GameObject;
        // The false argument keeps the prefab's local layout instead of its world position; the
        // anchored position is then set from the object's world point converted into the canvas's
        // local space.
        currentCheckImage.transform.SetParent(canvasRight.transform, false);
        currentCheckImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        currentCheckImage.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightObjectToDelete.transform.position);
        currentCheckImage.SetActive(true);
        // Moves the check mark to the front of the sibling list, so later siblings draw over it.
        currentCheckImage.transform.SetSiblingIndex(0);
        leftObjectToDelete.collider2D.enabled = false;

        //spawn checkImage left side
        currentCheckImage = Instantiate(checker) as GameObject;
        currentCheckImage.transform.SetParent(canvasLeft.transform, false);
        currentCheckImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        currentCheckImage.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftObjectToDelete.transform.position);
        currentCheckImage.SetActive(true);
        currentCheckImage.transform.SetSiblingIndex(0);
        rightObjectToDelete.collider2D.enabled = false;
    }

	/// <summary>
	/// Moves the shared bingo effect to the canvas of the side that was clicked, places it on the
	/// object and sets its multiplier label. If the third part of the name is neither "Right" nor
	/// "Left", the effect keeps its current parent.
	/// </summary>
	void SetBingo(string result, GameObject item)
	{
		string itemName = item.name;
		string[] rightOrLeft;
		char delimiter = '_';

		Debug.Log (itemName);
		rightOrLeft = itemName.Split (delimiter);
		if (rightOrLeft [2] == "Right") {
			gameController.bingos.bingo.transform.SetParent (canvasRight.transform);
		}
		else if (rightOrLeft [2] == "Left") {
			gameController.bingos.bingo.transform.SetParent (canvasLeft.transform);
		}

		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);

		// If the bingo animation is already playing, it restarts from normalized time 0 so that
		// quick finds each show it from the beginning.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) 
		{
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);
		}

		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = item.transform.position;

		// The flags are checked from 2x up; the first true one sets the label, and with none set
		// it shows X1.
		if (gameController.combos.combo2x == true) {
			gameController.bingos.bingoMultiplierText.text = "X2";
		} else if (gameController.combos.combo3x == true) {
			gameController.bingos.bingoMultiplierText.text = "X3";
		} else if (gameController.combos.combo4x == true) {
			gameController.bingos.bingoMultiplierText.text = "X4";
		}else if (gameController.combos.combo5x == true) {
			gameController.bingos.bingoMultiplierText.text = "X5";
		} else if (gameController.combos.combo6x == true) {
			gameController.bingos.bingoMultiplierText.text = "X6";
		} else {
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
	}
}
