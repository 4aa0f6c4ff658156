using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelFourTimeAttack : MonoBehaviour
{
    public int numberOfObjects = 7; // Amount of objects to find in this game
    public GameControllerLevelFour gameControllerTA;

    // IMPORTANT: To add new object, add it in the end of array and just change the translated word to the word in current level, just array length must be the same for all levels in LevelOneAchievements   
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;
    /// <summary>
    /// Holds the indices of the objects hidden this round. Its length must be at least
    /// numberOfObjects, or the write in RemoveFromScreen runs past the end. The slots start at 0
    /// and are filled in order.
    /// </summary>
    private int[] randomNumber = new int[7]; // must be same number as numberOfObjects

    // Text of the name of the object which we click
    private List<string> keys;
    private string clickedOn;

    // Value and key of the winning object
    private string key;
    private string value;
    private string test;

    //Time Attack Level Four Points
    private int pointsPerObject;

    //Bingo image
    private AnimatorStateInfo stateInfo;	// Reference to the state the animator is in

    //CHECKER - this image appears after finding the object 
    public GameObject checker;
    public GameObject canvasLeft;
    public GameObject canvasRight;
    public Camera cameraLeft;
    public Camera cameraRight;
    public float randomCameraPosition;

    private void Start()
    {
        // Set to empty string to resetcurrent string cliked one
        clickedOn = key = value = string.Empty;

        // Time Attack Level Four Points
        pointsPerObject = 10000; // points that added to sum of points for each correct answer

        // Set the start text
        gameControllerTA.scoreText.text = "0 / " + numberOfObjects; // to start show how many elements are in the array

        // moves the cameras a little right or left random
        randomCameraPosition = UnityEngine.Random.Range(-2.5f, 2.5f);
        // Both cameras get the same random x in [-2.5, 2.5], so the two halves show the same part
        // of the scene.
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        // Only the left camera gets an extra nudge that depends on the aspect ratio. For example,
        // with a random x of 1.0 on a 16:9 screen, the left camera ends at 0.925 and the right
        // camera stays at 1.0.
        float cameraXposition = cameraLeft.transform.position.x;
        // shifts the left camera a little depending on the screen aspect ratio
        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            cameraXposition -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            cameraXposition -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            cameraXposition -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            cameraXposition -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            cameraXposition -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            cameraXposition -= 0.058f;
        }
        Vector3 pos = new Vector3(cameraXposition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = pos;

        //Set translated words in right list
        hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.lamp;
        hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
        hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.limes;
        hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.number4;
        hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
        hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.loupe;
        hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.hammer;
        hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
        hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
        hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenGear;
        hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.doorbell;
        hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.redLips;
        hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.clothespin;
        hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.trebleClef;
        hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
        hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
        hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.painting;
        hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
        hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseshoe;
        hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cockroach;
        hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.measuringTape;
        hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
        hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
        hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.candlestick;
        hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.friedEgg;
        hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pencil;
        hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.monkeyWrench;
        hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
        hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.mouseTrap;
        hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.powerSocket;
        hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.letterA;
        hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.mailbox;
        hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceSkate;
        hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisRacket;
        hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
        hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.corn;
        hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingBall;
        hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.fife;
        hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
        hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.golfBall;
        hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.juice;
        hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedDice;

        //Set translated words in left list
        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.lamp;
        hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
        hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.limes;
        hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.number4;
        hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
        hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.loupe;
        hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.hammer;
        hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
        hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
        hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenGear;
        hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.doorbell;
        hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.redLips;
        hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.clothespin;
        hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.trebleClef;
        hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
        hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
        hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.painting;
        hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
        hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseshoe;
        hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cockroach;
        hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.measuringTape;
        hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
        hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
        hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.candlestick;
        hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.friedEgg;
        hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pencil;
        hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.monkeyWrench;
        hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
        hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.mouseTrap;
        hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.powerSocket;
        hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.letterA;
        hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.mailbox;
        hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceSkate;
        hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisRacket;
        hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
        hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.corn;
        hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingBall;
        hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.fife;
        hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
        hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.golfBall;
        hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.juice;
        hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedDice;

        // Invoke finds the method by its name in a string, so renaming StartTimeAttackMode
        // silently stops the round from starting.
        Invoke("StartTimeAttackMode", gameControllerTA.startGameTime); // Start executing after SecondsWaitBeforeBegining seconds
    }

    // Start Time Attack Mode
    // Captures all objects with their translated words in dictionary and inserts random objects in the pocket list
    private void StartTimeAttackMode()
    {
        // Index 6 marks this time-attack game. The same index is used for points below.
        if (GeneralSettings.gameNumberInLevel[6] == 1)
        {
            Variables.startGame = true; // Starting timer
            // Disable collider for hidden objects
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // The right array is indexed with the left array's length, so both arrays must be
                // the same length. Colliders stay off until RemoveFromScreen turns on those of the
                // chosen objects, so taps on any other object do nothing.
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }
            //Add all hidden objects and their translated words to the dictionary
            gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // Dictionary.Add throws on a duplicate key, so every hiddenObjectName in the left
                // array must be unique.
                gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary); // shuffles the dictionary
            keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys); // creates list from the keys in dictionary, so i can call dictionaty[string] to get the value

            // random shuffeling objects in pockets list
            gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
            gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
            gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
            gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];

            RemoveFromScreen();	    // call the function to remove objects in the scene
        }
    }

    // Update is called once per frame
    private void Update()
    {
        // If time attack mode is running
        if (Variables.startGame)
        {
            FindHiddenObjects();     // find objects in sene when touch or click them
            WinTimeAttack();  // check if we win time attack mode
            gameControllerTA.PauseGameOnFiveWrongAnswers();   // checks if we get five wrong answers in a row, then it stops the collider of the objects for a certain ammount of time
        }
    }

    // Remove objects from the screen
    public void RemoveFromScreen()
    {
        Vector3 screenLeftWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 screenRightWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));
        for (int i = 0; i < numberOfObjects; i++)
        {
            int randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            // Keeps the chosen indices distinct. There must be at least numberOfObjects different
            // indices that can pass both loops, or this search never ends.
            while (randomNumber.Contains(randomIndex)) // Checking if the same random number has already been called
            {
                randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length); // Getting new random
            }

            // screenLeftWorldPoint is the left edge of the left camera's view (viewport x 0) and screenRightWorldPoint is its right
            // edge (viewport x 1). A 0.2-unit margin on each side keeps hidden objects away from
            // the screen edge, so the player can always see the object that stays on the other
            // side.
            while (hiddenObjectsInThisGame_left[randomIndex].transform.position.x <= screenLeftWorldPoint.x + 0.2f || hiddenObjectsInThisGame_left[randomIndex].transform.position.x >= screenRightWorldPoint.x - 0.2f)// Checking if the object is outside the visible area
            {
                randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length); // Getting new random

                // A fresh pick from the visibility loop has to pass the distinctness check again,
                // because that loop draws a new index without it.
                while (randomNumber.Contains(randomIndex)) // Checking if the same random number has already been called
                {
                    randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length); // Getting new random
                }
                Debug.Log(" is outside screen"); // If is outside this area, it is not visible for the player
            }

            randomNumber[i] = randomIndex;	 // Array with random numbers so the random number will not be called in next loop iteration
            Debug.Log("i: " + i);

            // Picks which side loses the picture at random. Only the picture child is switched
            // off, so the object and its collider stay in the scene on both sides.
            if (Randomness.RndRange(1, 3) == 1)
            {
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);	 // Turn off the sprite renderer of the object so that it is not visible
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);	 // Turn off the sprite renderer of the object so that it is not visible
            }
        }
        // This loop runs only after every index is chosen. Colliders are switched on by the shared
        // hiddenObjectName, so the pair counts as one object whichever side was hidden.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord); // finding objects which are now inactive
            gameControllerTA.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);	 // Enable collider for objects which are now visible
        }
    }

    // Check if we have won in time attack mode
    private void WinTimeAttack()
    {
        if (GeneralSettings.gameNumberInLevel[6] == 1)
        {
            // Setting startGame to false first stops Update from calling this again, so coins and
            // points are added only once.
            if (gameControllerTA.TimeInt == 0) // Time out
            {
                print("time int < 0: ");
                Variables.startGame = false;
                StartCoroutine(WiatBeforeEnding());
                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                GeneralSettings.points[6] += gameControllerTA.pointsSum;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                // This key stores the running total in points[6], which includes this round's
                // pointsSum.
                PlayerPrefs.SetInt("pointsInLevelFourTA", GeneralSettings.points[6]);
                PlayerPrefs.Save(); // Saved time attack highscore
            }
            else if (gameControllerTA.numberOfHiddenObjects == numberOfObjects) // If num of found objects = num of objects in this game
            {
                Variables.startGame = false;
                StartCoroutine(WiatBeforeEnding());
                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                GeneralSettings.points[6] += gameControllerTA.pointsSum;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelFourTA", GeneralSettings.points[6]);
                PlayerPrefs.Save(); // Saved time attack highscore
            }
        }
    }

    /// <summary>
    /// The high-score menu appears about 2.1 s after the round ends: 1.0 s here plus 1.1 s from the
    /// Invoke.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1.0f);
        // Invoke finds the method by its name in a string, so it must match CallFinishLevelHolder.
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    // Calls end scores to update collectible items, sets coins text and show me the highscore screen
    private void CallFinishLevelHolder()
    {
        gameControllerTA.ResetCombo();
        gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
        // RequireReceiver logs an error if no component on highScoreScript has
        // FinishHolderInHighScoreMenu.
        gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
    }


    // Start function to find hidden objects when tapping on them with the Raycast function
    private void FindHiddenObjects()
    {
        if (GeneralSettings.gameNumberInLevel[6] == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);   // hit on some random place	 
                string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);       // given string is an object name and i need to find it in the dictionary value or key
                Debug.Log("result: " + result); // name of the gameobject if hit			 

                // Both strings come from the same mouse position in the same frame.
                if (clickedOn.Equals(result)) // hit detection
                {
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight")) // Clicked on the background or any wrong place
                    {
                        Debug.Log("background: ");

                        if (result.Equals("BackgroundLeft"))
                        {
                            gameControllerTA.WrongAnswer(true); // Wrong answer																	
                        }
                        else
                        {
                            gameControllerTA.WrongAnswer(false); // Wrong answer																	
                        }
                    }
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) ||
                            result.Equals("ColliderLeft") || result.Equals("ColliderRight"))  // clicking on the buttons at the bottom of the scene our our collider		
                    {
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");
                        // GameObject.Find goes by name, so each object name in the scene must be
                        // unique.
                        GameObject item = GameObject.Find(result); // caught the object	 
                        // Only objects chosen in RemoveFromScreen have an enabled collider. A
                        // found pair has both colliders switched off in SpawnCheckImage, so the
                        // same object cannot be scored twice.
                        if (item.collider2D.enabled) // If the collider was enebled
                        {
                            SetBingo(result, item);
                            gameControllerTA.numberOfHiddenObjects += 1;
                            gameControllerTA.scoreText.text = gameControllerTA.numberOfHiddenObjects + " / " + numberOfObjects; // display correct answers
                            // The found count is raised before scoring and before the combo is
                            // filled, so the win check in the next frame sees it.
                            gameControllerTA.AddScore(pointsPerObject); // add + points on end			  
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName; // key is the gameobject name											
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                            gameControllerTA.ChangeObjectInList(key, value); // change value in Dictionary									
                            gameControllerTA.FillCombo();
                            gameControllerTA.ResetWrongAnswers();
                            gameControllerTA.DisableHint();
                            SpawnCheckImage(item);
                        }
                    }
                }
            }
            // Runs every frame while the game is active, whether or not there was a tap.
            gameControllerTA.ComboByTime();
        }
    }
    // When finding the correct object it spawns an image near the two objects
    public void SpawnCheckImage(GameObject item)
    {
        GameObject tmp;
        string objectName = item.name;
        string rightObjectName;
        string leftObjectName;

        char[] delimiterChars = { '_' };
        string[] nameParts = objectName.Split(delimiterChars);
        if (nameParts[2] == "Right")
        {
            rightObjectName = item.name;
            leftObjectName = "Object_" + nameParts[1] + "_Left";
        }
        else
        {
            rightObjectName = "Object_" + nameParts[1] + "_Right";
            leftObjectName = item.name;

        }
        GameObject leftObject = GameObject.Find(leftObjectName);
        GameObject rightObject = GameObject.Find(rightObjectName);

        // spawn the check image on the right side
        tmp = Instantiate(checker) as GameObject;
        tmp.transform.SetParent(canvasRight.transform, false);
        tmp.transform.localScale = new Vector3(0.8f,0.8f, 0.8f);
        // InverseTransformPoint turns the world position into the canvas's local space, and that
        // local position is used as the anchored position.
        tmp.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightObject.transform.position);
        tmp.SetActive(true);
        // Sibling index 0 draws the check mark behind the other children of the canvas.
        tmp.transform.SetSiblingIndex(0);
        //disable the collider
        leftObject.collider2D.enabled = false;


        // spawn the image on the left side
        tmp = Instantiate(checker) as GameObject;
        tmp.transform.SetParent(canvasLeft.transform, false);
        tmp.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        tmp.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftObject.transform.position);
        tmp.SetActive(true);
        tmp.transform.SetSiblingIndex(0);
        //disable the collider
        rightObject.collider2D.enabled = false;
    }

    /// <summary>
    /// Puts the shared bingo object on the tapped side's canvas and replays its animation there.
    /// </summary>
    private void SetBingo(string result, GameObject item)
    {
        //child correct answer sprite to the pocket list
        string text = item.name;

        Debug.Log(text);

        char[] delimiterChars = { '_' };
        string[] nameParts = text.Split(delimiterChars);
        if (nameParts[2] == "Right")
        {
            // A third part that is neither "Right" nor "Left" leaves the bingo on its current
            // canvas.
            gameControllerTA.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if(nameParts[2] == "Left")
        {
            gameControllerTA.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }
        stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);	// Used to detect if the "bingo" animation has ended
        // If the animator is still in the bingo state, playing it again with no time would not
        // restart it. Playing from normalized time 0 forces a restart.
        if (stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash)	// If the animation has ended, but the Animator has not returned to the idle state
        {
            gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);	// Force the animator to the idle state
        }
        gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);

        gameControllerTA.bingos.bingo.transform.position = item.transform.position;

        // The flags are checked from 2x upward and the first true one wins. If none is set, the
        // label shows X1.
        if (gameControllerTA.combos.combo2x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X2";
        else if (gameControllerTA.combos.combo3x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X3";
        else if (gameControllerTA.combos.combo4x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X4";
        else if (gameControllerTA.combos.combo5x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X5";
        else if (gameControllerTA.combos.combo6x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X6";
        else
            gameControllerTA.bingos.bingoMultiplierText.text = "X1";
    }
}
