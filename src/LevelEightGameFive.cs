using UnityEngine;
using System.Collections;
using System.Collections.Generic; // Needed for List!
using System.Linq; // Needed for List contains!

public class LevelEightGameFive : MonoBehaviour 
{
    // GameController
    public GameControllerLevelEight gameController;

    /// <summary>
    /// Sets how many differences are hidden and shown in the "found / total" counter. Win compares
    /// the found count against it.
    /// </summary>
    public int numberOfObjects = 6;

    // Hiddenobject that can show up in this game
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;

    /// <summary>
    /// Holds the indices of the chosen objects. It must have at least numberOfObjects slots, or
    /// RemoveFromScreen fails when it writes past the end.
    /// </summary>
    private int[] randomNumber = new int[6];

    // Needed variables
    List<string> keys; // takes all keys of the dictionary, later on it gets used to pick the first 4 words
    private string clickedOn; // Raycastfunction can't be used as a condition, so we create a new string and assign it beforehand   
    private string key, value; // key & value of hiddenobjects dictionary
    private string test;
    private int pointsPerObject; // points you get every time you find a hiddenobject
    AnimatorStateInfo stateInfo; // needed for the bingo animation

    public GameObject checker;

    public GameObject canvasLeft;
    public GameObject canvasRight;

    public Camera cameraLeft;
    public Camera cameraRight;

    public float randomCameraPosition;

    void Start ()
    {
        // Reset the variables to remove conflicts if the scene loads multiple times.
        clickedOn = key = value = string.Empty;

        // Set Points per object
        pointsPerObject = 10000;
  
        // Setting the first text
        gameController.scoreText.text = "0 / " + numberOfObjects;

        //Randomize camera position
        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        // Both cameras get the same random x so the two scenes stay aligned before the left one
        // gets its offset.
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        // The left camera alone is nudged by an amount that depends on the aspect ratio. For
        // example, a random x of 1.0 on a 16:9 screen gives a final left x of 0.925.
        var cameraX = cameraLeft.transform.position.x;

        // The first branch that matches wins. An aspect of exactly 1.6 fails the "> 1.6" test and
        // is caught by the ">= 1.6" branch.
        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            cameraX += -0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            cameraX += -0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            cameraX += -0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            cameraX += -0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            cameraX += -0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            cameraX += -0.058f;
        }

        // Only the x of the left camera changes here, and y and z are kept.
        Vector3 newPosition = new Vector3(cameraX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = newPosition;

        // Setting translated words on all hidden objects
        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
        hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.gymBag;
        hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
        hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingBall;
        hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.teddyBear;
        hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.electricKettle;
        hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.tshirt;
        hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
        hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
        hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.jamJar;
        hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloon;
        hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
        hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowPepper;
        hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.comb;
        hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.candle;
        hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
        hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
        hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
        hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.ceramicPiggy;
        hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowOldtimer;
        hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.tv;
        hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.anvil;
        hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyAmbulance;
        hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.dice;
        hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.plate;
        hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldCamera;
        hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyFiretruck;
        hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.cap;
        hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.faucet;
        hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
        hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.ratchetingWrench;
        hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
        hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.handball;
        hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
        hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
        hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.parrot;
        hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottleOfWine;
        hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.oranges;
        hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
        hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairBrush;
        hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairDryer;
        hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.chestnuts;
        hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunglasses;

        hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
        hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.gymBag;
        hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
        hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingBall;
        hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.teddyBear;
        hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.electricKettle;
        hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.tshirt;
        hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
        hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
        hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.jamJar;
        hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloon;
        hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
        hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowPepper;
        hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.comb;
        hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.candle;
        hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
        hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
        hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
        hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.ceramicPiggy;
        hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowOldtimer;
        hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.tv;
        hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.anvil;
        hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyAmbulance;
        hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.dice;
        hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.plate;
        hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldCamera;
        hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyFiretruck;
        hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.cap;
        hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.faucet;
        hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
        hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.ratchetingWrench;
        hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
        hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.handball;
        hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
        hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
        hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.parrot;
        hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottleOfWine;
        hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.oranges;
        hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
        hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairBrush;
        hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairDryer;
        hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.chestnuts;
        hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunglasses;

        // Start game after seconds
        Invoke("StartGame", gameController.startGameTime);
    }

    // Start game
    void StartGame()
    {
        // This game only runs when slot 4 of the world-2 progress equals 5, which is the step this
        // script handles.
        if (GeneralSettings.world2GameNumberInLevel[4] == 5)
        {
            // Start overall game
            Variables.startGame = true;

            // Disable all colliders
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // The right array is indexed with the left array's length, so it must be at least
                // as long as the left one.
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // Setting dictionary
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

            // Every hiddenObjectName must be unique, because Dictionary.Add throws on a duplicate
            // key.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            // We need this list to to pick the first x objects randomly. (in this specific game there are x+1 objects that can show up in the background)
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            // Add the first 4 objects to the item bar
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // The colliders were all turned off above, and RemoveFromScreen turns on only those of
            // the chosen objects.
            RemoveFromScreen();
        }
    }

    // Uptate function for identifying item on click on item bar (4 items)    
    void Update()
    {
        // Set by StartGame after startGameTime, so nothing below runs before the objects are
        // picked.
        if (Variables.startGame)
        {
            // Condition to select item on item bar and relate it to the hidden items in the miniature
            FindHiddenObjects();

            // Call win function
            Win();

            // Pause
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    public void RemoveFromScreen()
    {
        // Left and right edges of the left camera's view, in world space, at the near clip plane.
        Vector3 screenSpaceLower = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 screenSpaceUpper = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        for (int i = 0; i < numberOfObjects; i++)
        {
            int num = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            //Check if the rndNum is already loaded, if it is, chose a new one, repeat that until the rndNum isn't already loaded.
            while (randomNumber.Contains(num))
            {
                num = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            //Check if the object is outside the screen, if it is, chose a new rndNumber, repeat that until the object has a position inside the screen.
            while (!(hiddenObjectsInThisGame_left[num].transform.position.x > screenSpaceLower.x + 0.2f && hiddenObjectsInThisGame_left[num].transform.position.x < screenSpaceUpper.x - 0.2f))
            {
                num = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                // A redraw must also avoid indices already stored, so the same object is never
                // counted twice.
                while (randomNumber.Contains(num))
                {
                    num = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }

            // Each stored index refers to the same item in both arrays, because the left and right
            // arrays are filled in the same order.
            randomNumber[i] = num;
            Debug.Log("i: " + i);
        

            // A result of 1 hides the picture on the left, and any other value hides it on the
            // right. This sets which scene shows the difference for each chosen object.
            int ranPic = Randomness.RndRange(1, 3);

            if (ranPic == 1)
            {
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);                
            }
        }

        // Kode bruges til at vælge collider på det objekt brugeren skal finde. 
        for (int i = 0; i < numberOfObjects; i++)
        {
            // Colliders are enabled by hiddenObjectName, read from the right-hand object of each
            // chosen pair.
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }        
    }

    private void Win()
    {
        if (GeneralSettings.world2GameNumberInLevel[4] == 5)
        {
            if (gameController.numberOfHiddenObjects == numberOfObjects)
            {
                // Cleared first so that Update stops calling Win. Otherwise coins, points and
                // progress would be added again on every frame.
                Variables.startGame = false;

                StartCoroutine(WiatBeforeEnding());

                //add level game number by 1 when finished
                GeneralSettings.world2GameNumberInLevel[4]++;

                // Add Coins
                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

                // Add Points
                GeneralSettings.world2Points[4] += gameController.pointsSum;

                // Store
                PlayerPrefs.SetInt("levelEightGameNumber", GeneralSettings.world2GameNumberInLevel[4]);
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelEight", GeneralSettings.world2Points[4]);
                // Writes the stored values to disk at once, so progress survives if the app closes
                // during the ending.
                PlayerPrefs.Save();
            }
        }
    }

    IEnumerator WiatBeforeEnding()
    {
        // Together with the Invoke below, the high-score menu appears about 2.1 seconds after the
        // win.
        yield return new WaitForSeconds(1.0f);

        // Call HighScoreMenu
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    void CallFinishLevelHolder()
    {
        // Reset Combo
        gameController.ResetCombo();

        // Call highscore menu
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);

        // Update HighScoreMenu with finish holder
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

	// See if player clicked on an hidden objects that has to be found.
	// --------------------------------------------------
	private void FindHiddenObjects()
	{
        if (GeneralSettings.world2GameNumberInLevel[4] == 5)
        {
            // If the player clicks in this area
            if (Input.GetMouseButtonDown(0))
            {
                // Raycast function that checks if there's any collider under the clicked touch. If it does it returns the name of that object.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

                // Both raycasts use the same position in the same frame, so they normally match. A
                // mismatch means the tap is ignored.
                string result = gameController.RaycastFunct2D(Input.mousePosition);

                Debug.Log("result: " + result);

                // Check if the player clicked on something that has a collider
                if (clickedOn.Equals(result))
                {
                    // If Raycast hits background returns correct answer
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        Debug.Log("background: ");

                        // The flag is true for a wrong tap on the left background and false for
                        // one on the right.
                        if (result.Equals("BackgroundLeft")) {
                            gameController.WrongAnswer(true);
                        } else {
                            gameController.WrongAnswer(false);
                        }
                       
                    }
                        // If releasing hits the other buttons return false
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        Debug.Log("other: ");
                        return;
                    }
                        // Finally when the player does hit an hidden object
                    else
                    {
                        Debug.Log("object: ");

                        // Find the object under the cursor
                        GameObject item = GameObject.Find(result);

                        // Check if the collider is active to be sure it wasn't already clicked.
                        if (item.collider2D.enabled == true)
                        {
                            // Start Bingo
                            SetBingo(result, item);

                            // Add 1 point the the hidden objects counter
                            gameController.numberOfHiddenObjects += 1;

                            // Set UI counter text to show how many have been found so far.
                            gameController.scoreText.text = "" + gameController.numberOfHiddenObjects + " / " + numberOfObjects;

                            // Add points depending on timer
                            gameController.AddScore(pointsPerObject);

                            // For change selected search word to found search word on item bar the key has to be same as the hidden object name on the right side
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;

                            // the value is for the item bar. Shows that word to the player.
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                            // Change target word on item bar                    
                            gameController.ChangeObjectInList(key, value);

                            // For the Combo system that rewards you with extra points if you find x amount in a row
                            gameController.FillCombo();

                            // Reset Wrong Answer
                            gameController.ResetWrongAnswers();                            

                            // Reset hints
                            gameController.DisableHint();

                            // Spawn checkmark image.
                            SpawnCheckImage(item);
                        }
                    }
                }
            }

            // Continues timer for combo. If timer times out the player has to start over.
            gameController.ComboByTime();
        }
	}

    public void SpawnCheckImage(GameObject item) {
        GameObject checkMarkImage;

        string selectedItem = (item).name;
        string leftName;
        string rightName;

        char seperator = '_';

        // Names must have the form "Object_<id>_<Left|Right>". Fewer than three parts throws at
        // index 2. For example, "Object_12_Right" pairs with "Object_12_Left".
        string[] seperatedItem = selectedItem.Split(seperator);

        // Any suffix other than "Right" is treated as the left object.
        if (seperatedItem[2] == "Right")
        {
            rightName = (item).name;
            leftName = "Object_" + seperatedItem[1] + "_Left"; // item == (cameraLeft)
        }
        else
        {
            rightName = "Object_" + seperatedItem[1] + "_Right";
            leftName = (item).name; // item == (cameraRight)
        }

        GameObject itemLeft = GameObject.Find(leftName);
        GameObject itemRight = GameObject.Find(rightName); // itemRight = (cameraRight)

        checkMarkImage = Instantiate(checker) as GameObject;
        checkMarkImage.transform.SetParent(canvasRight.transform, false);
        checkMarkImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // The world position is converted into the canvas's local space, so the check mark sits
        // over the object on the right-hand scene.
        checkMarkImage.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);
        checkMarkImage.SetActive(true);
        // Sibling index 0 draws the check mark behind the other children of the canvas.
        checkMarkImage.transform.SetSiblingIndex(0);

        itemLeft.collider2D.enabled = false;
        
        checkMarkImage = Instantiate(checker) as GameObject;
        checkMarkImage.transform.SetParent(canvasLeft.transform, false);
        checkMarkImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // The same placement is done for the mirrored object on the left-hand canvas.
        checkMarkImage.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);
        checkMarkImage.SetActive(true);
        checkMarkImage.transform.SetSiblingIndex(0);

        itemRight.collider2D.enabled = false;
    }

    private void SetBingo(string result, GameObject item)
    {
        // Kode bruges til at vise "Well Done!" sketen.

        string selectedItem = (item).name;

        Debug.Log(selectedItem);

        char seperator = '_';

        string[] seperatedItem = selectedItem.Split(seperator);

        // With any suffix other than "Right" or "Left", the bingo keeps its current parent canvas.
        if (seperatedItem[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (seperatedItem[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        // Reset bingo so that it can play again - otherwise bingo will only play once.
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // If the animator is still in the bingo state, a plain Play would not restart it. The clip
        // is therefore rewound to time 0 on every layer.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            // Make the bingo animation reset to start, so it can play again.
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0.0f);
        }

        // Show bingo
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

        // Set the bingo position to the position of the UI object clicked on.        
        gameController.bingos.bingo.transform.position = item.transform.position;

        // Set combo multiplier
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
