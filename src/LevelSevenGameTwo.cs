/*
 * Runs one spot-the-difference round over two mirrored scenes, each seen by its own camera, where
 * the same objects exist in a left and a right array, paired by index and by name. Start moves
 * both cameras to one random x, shifts the left one by an amount chosen from the screen aspect and
 * gives each object its translated word. After the controller's start delay, StartGame builds the
 * name-to-word dictionary, and RemoveFromScreen hides the picture of numberOfObjects random
 * objects on one side or the other. While Variables.startGame is set, Update polls clicks: a tap
 * on an object with an enabled collider scores and marks both copies with check images, and a tap
 * on a background counts as a wrong answer. When the controller's found count reaches
 * numberOfObjects, Win stops play, saves progress to PlayerPrefs and shows the high-score menu
 * about 2.1 seconds later, and every step is gated on GeneralSettings.world2GameNumberInLevel[2]
 * being 2, a value Win moves past.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

public class LevelSevenGameTwo : MonoBehaviour
{

    /// <summary>
    /// Shared level controller; this class reads the score text, item labels, bingo and combo state
    /// from it and reports every hit and miss to it.
    /// </summary>
    public GameControllerLevelSeven gameController;

    /// <summary>
    /// Index i in this array and index i in the right array must be the same object in the two
    /// scenes: Start gives both the same word, StartGame disables colliders pairwise, and
    /// RemoveFromScreen picks an index by the left object's position but may hide either copy. Both
    /// arrays need at least 44 entries, and the right one at least as many as the left.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;

	/// <summary>
	/// Keys of the controller's dictionary copied into a list so the first four can be read by
	/// position for the item labels.
	/// </summary>
	private List<string> keys;

	/// <summary>
	/// Name returned by the click raycast, compared against a second raycast of the same mouse
	/// position in FindHiddenObjects.
	/// </summary>
	private string clickedOn = "";
	/// <summary>
	/// Name and translated word of the last object found, passed together to ChangeObjectInList.
	/// </summary>
	private string key = "";
	private string value = "";
	string test;
	
	//PointScoring
	private int pointsPerObject;

    //Bingo
    AnimatorStateInfo stateInfo;
    /// <summary>
    /// Check-mark prefab; SpawnCheckImage instantiates two copies per find, one on each canvas.
    /// </summary>
    public GameObject checker;
    /// <summary>
    /// Canvases that parent the check marks and the bingo effect for the left and the right scene.
    /// </summary>
    public GameObject canvasLeft;
    public GameObject canvasRight;

    /// <summary>
    /// Number of differences per round: it sets how many indices RemoveFromScreen picks and the
    /// found count at which Win ends the game. randomNumber below holds those picks and is sized 5.
    /// </summary>
    public int numberOfObjects = 5;
    /// <summary>
    /// Indices chosen by RemoveFromScreen; the Contains checks on this array keep the picks
    /// distinct.
    /// </summary>
    int[] randomNumber = new int[5];

    public Camera cameraLeft;
    public Camera cameraRight;

    /// <summary>
    /// Shared x for both cameras; Unity's float Random.Range includes both ends, so it lies
    /// anywhere from -2.5 to 2.5.
    /// </summary>
    public float randomCameraPosition;

	/// <summary>
	/// Runs once on load. Invoke at the end schedules StartGame after gameController.startGameTime
	/// seconds, so the words assigned here are in place before StartGame copies them into the
	/// dictionary.
	/// </summary>
	void Start()
	{
        //Helpers
		clickedOn = string.Empty;
		key = string.Empty;
		value = string.Empty;

		//POINTS
		pointsPerObject = 10000;
		
		//TextScore
        gameController.scoreText.text = "0 / " + numberOfObjects;

        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        // Only the left camera gets the aspect correction below; the right one stays at the random
        // x. For example, a random x of 1.0 and an aspect of 1.78 put the left camera at 0.925 and
        // the right at 1.0.
        float cameraX = cameraLeft.transform.position.x;
        // Checked from widest to narrowest, so the first match wins. The >= 1.6 branch is reached
        // only by an aspect of exactly 1.6, since anything above that was taken by > 1.6, and both
        // subtract 0.06.
        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            cameraX -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            cameraX -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            cameraX -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            cameraX -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            cameraX -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            cameraX -= 0.058f;
        }

        // Writes the corrected x back; y and z are read again from the camera, so they stay as
        // they were.
        cameraLeft.transform.position = new Vector3(cameraX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);

        // Same word list in the same order as the left array below, so each pair shares index and
        // word; the word later becomes the dictionary value shown for the object.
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

        ////////////////////////////////////////////////////////////////////////////////////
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
        

		// Invoke finds the method by its name string, so renaming StartGame would stop the round
		// from starting.
		Invoke ("StartGame", gameController.startGameTime);
	}

    /// <summary>
    /// Does nothing unless this is the current game of the level, that is
    /// world2GameNumberInLevel[2] equals 2.
    /// </summary>
    void StartGame()
    {
        if (GeneralSettings.world2GameNumberInLevel[2] == 2)
        {
            // This flag lets Update start polling clicks.
            Variables.startGame = true;

           // Every collider on both sides starts off; RemoveFromScreen then has the controller
           // turn on the chosen objects, so only they can score. The loop runs over the left
           // length and indexes the right array with the same i.
           for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // Maps hiddenObjectName to translated word, taken from the left copies. Dictionary.Add
            // throws on a duplicate key, so each left object needs a distinct hiddenObjectName;
            // the constructor argument is only a capacity hint.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
			for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, 
				                                           hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
			}

            // The four labels read keys[0] to keys[3], so at least four objects are required.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // Called after the colliders were disabled above, so the ones it enables stay on.
            RemoveFromScreen();
        }
    }
	
    // Update is called once per frame
    void Update()
    {
        // Win clears this flag, so after the round ends no more clicks are read and Win cannot
        // fire twice.
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

 

    /// <summary>
    /// Picks the differences. The world x of the left camera's lower-left and lower-right viewport
    /// corners at the near clip plane bound the visible width, and an index is kept only if its
    /// left object lies more than 0.2 world units inside both edges; with corners at x = -3 and 5,
    /// objects from -2.8 to 4.8 qualify.
    /// </summary>
    public void RemoveFromScreen()
    {
        Vector3 lowerLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 lowerRight = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        for (int i = 0; i < numberOfObjects; i++)
        {
            // Rerolls until the index is not among the picks already stored in randomNumber.
            int rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            while (randomNumber.Contains(rand))
            {
                rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }
           
            // Rerolls while the object is outside the margins, and checks each new roll for
            // duplicates again, so the kept index is both visible and unused. The loops keep
            // rolling until such an index turns up, so the scene must hold enough visible objects.
            while (!(hiddenObjectsInThisGame_left[rand].transform.position.x > lowerLeft.x + 0.2f && hiddenObjectsInThisGame_left[rand].transform.position.x < lowerRight.x - 0.2f))
            {
                rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while (randomNumber.Contains(rand))
                {
                    rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }

            // Stored before the side is chosen, because both the hide step and the collider loop
            // below read it back by i.
            randomNumber[i] = rand;
            Debug.Log("i: " + i); 

            // Decides which scene loses the object: when RndRange(1, 3) returns 1 the left copy's
            // picture is hidden, otherwise the right's. Each object needs an AnimationHolder child
            // that holds a Picture child.
            if (Randomness.RndRange(1, 3) == 1)
            {
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.FindChild("AnimationHolder").FindChild("Picture")
                    .gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.FindChild("AnimationHolder").FindChild("Picture")
                    .gameObject.SetActive(false);
            }
        }

        

        // Colliders are enabled through the controller by hiddenObjectName, so hiddenObjectName values
        // need to be unique for the right objects to become tappable.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }  
    }

	/// <summary>
	/// Checked every frame while playing; ends the round once the controller's found count equals
	/// numberOfObjects.
	/// </summary>
	void Win()
	{
        if (GeneralSettings.world2GameNumberInLevel[2] == 2)
        {
            if (gameController.numberOfHiddenObjects == numberOfObjects)
            {
                // Cleared first so Update stops calling Win and FindHiddenObjects, and the
                // coroutine below starts only once.
                Variables.startGame = false;
                StartCoroutine(WiatBeforeEnding());

                // Moving the game number past 2 also closes every guard in this class; it is saved
                // so it survives a restart.
                GeneralSettings.world2GameNumberInLevel[2]++;
    			// Coins and points are added to their running totals, then all three values are
    			// written to PlayerPrefs and flushed with Save.
    			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                GeneralSettings.world2Points[2] += gameController.pointsSum;
                PlayerPrefs.SetInt("levelSevenGameNumber", GeneralSettings.world2GameNumberInLevel[2]);
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelSeven", GeneralSettings.world2Points[2]);
                PlayerPrefs.Save();
            }
        }

	}

	/// <summary>
	/// Waits 1.0 s, then Invoke adds 1.1 s, so the high-score menu appears about 2.1 s after the
	/// last find; both timers follow scaled game time.
	/// </summary>
	IEnumerator WiatBeforeEnding()
	{
		yield return new WaitForSeconds(1.0f);
		Invoke ("CallFinishLevelHolder", 1.1f);
	}

	/// <summary>
	/// Resets the combo before showing the menu, then asks the high-score script's object to run
	/// FinishHolderInHighScoreMenu by name through SendMessage.
	/// </summary>
	void CallFinishLevelHolder()
	{
        gameController.ResetCombo();

        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);

        //ScriptHOLDER_HIGHSCORESCREEN->FINISH_HOLDER
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}

    /// <summary>
    /// Handles at most one click per frame through GetMouseButtonDown. The raycast gives the name
    /// of what was hit, and that name picks one of three outcomes: background miss, ignored UI, or
    /// object.
    /// </summary>
    void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[2] == 2)
        {
            if (Input.GetMouseButtonDown(0))
            {
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

                string result = gameController.RaycastFunct2D(Input.mousePosition);

                Debug.Log("result: " + result);

                if (clickedOn.Equals(result))
                {
                    // A tap on empty scenery is a wrong answer; true marks the left side, false
                    // the right.
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        Debug.Log("background: ");
                        if (result.Equals("BackgroundLeft"))
                        {
                            gameController.WrongAnswer(true);
                        }
                        else if(result.Equals("BackgroundRight"))
                        {
                            gameController.WrongAnswer(false);
                        }
                        
                    }
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) 
                             || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        Debug.Log("other: ");
                        // UI buttons, the empty name and the side colliders are ignored. Returning
                        // here also skips ComboByTime for this frame.
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");
                        // GameObject.Find looks the hit up by name, so object names must be unique
                        // in the scene. An enabled collider marks an object that can still be
                        // scored; SpawnCheckImage turns it off after the find.
                        GameObject item = GameObject.Find(result);
                        if (item.collider2D.enabled)
                        {
                            Debug.Log("spawning check");

                            SetBingo(result, item);

                            // This counter drives both the label, for example "3 / 5", and the end
                            // check in Win.
                            gameController.numberOfHiddenObjects++;
                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / "  + numberOfObjects;
                            // Adds pointsPerObject, set to 10000 in Start, once per find.
                            gameController.AddScore(pointsPerObject);
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                            gameController.ChangeObjectInList(key, value);
                            gameController.FillCombo();
                            gameController.ResetWrongAnswers();
                            gameController.DisableHint();

                            // Runs last and disables the colliders of both copies, so the same
                            // difference cannot be scored again.
                            SpawnCheckImage(item);
                        }
                    }
                }
            }

            // Runs every frame of the game, with or without a click, except frames that returned
            // early above.
            gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Places a check mark over both copies of the found object. Names must follow
    /// Object_&lt;id&gt;_Left and Object_&lt;id&gt;_Right: the id in part 1 rebuilds the partner's
    /// name, so a tap on Object_12_Right gives Object_12_Left. Any third part other than Right is
    /// treated as Left.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject checkMarkImage;

        //String parse item ime
        string itemName = item.name;
        string rightName;
        string leftName;

        string[] words = itemName.Split('_');
        if (words[2] == "Right")
        {
            rightName = item.name;
            leftName = "Object_" + words[1] + "_Left";
        }
        else
        {
            rightName = "Object_" + words[1] + "_Right";
            leftName = item.name;
        }

        GameObject itemLeft = GameObject.Find(leftName);
        GameObject itemRight = GameObject.Find(rightName);

        //Left
        checkMarkImage = Instantiate(checker) as GameObject;
        // SetParent with false keeps the prefab's local values; the right copy's world position is
        // turned into the canvas's local space and used as the anchored position.
        checkMarkImage.transform.SetParent(canvasRight.transform, false);
        checkMarkImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkMarkImage.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);

        checkMarkImage.SetActive(true);
        // Sibling index 0 makes the mark the canvas's first child, drawn beneath its other
        // children.
        checkMarkImage.transform.SetSiblingIndex(0);

        // Both colliders are turned off, whichever side was tapped.
        itemLeft.collider2D.enabled = false;

        //Right
        checkMarkImage = Instantiate(checker) as GameObject;
        checkMarkImage.transform.SetParent(canvasLeft.transform, false);
        checkMarkImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkMarkImage.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);

        checkMarkImage.SetActive(true);
        checkMarkImage.transform.SetSiblingIndex(0);

        itemRight.collider2D.enabled = false;
    }

    /// <summary>
    /// Moves the shared bingo effect to the tapped side's canvas and restarts it there. A name
    /// whose third part is neither Right nor Left leaves the current parent in place.
    /// </summary>
    private void SetBingo(string result, GameObject item)
    {
        string itemName = item.name;
        Debug.Log(itemName);

        string[] words = itemName.Split('_');
        if (words[2] == "Right")
        {
            // SetParent without a second argument keeps the world position; the position is set
            // from the item further down anyway.
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (words[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        //BingoAnima
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // If the animator already sits in the bingo state, it is replayed from normalized time 0
        // on all layers (-1), so a quick second find restarts the effect.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        gameController.bingos.bingo.transform.position = item.transform.position;

        // Shows the first combo flag that is set, checked from 2x upward; with none set it shows
        // X1.
        if (gameController.combos.combo2x)
        {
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
