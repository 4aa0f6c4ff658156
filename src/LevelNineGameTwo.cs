/*
 * Runs one spot-the-difference round in which two cameras show matching object sets, left and
 * right, with the same index standing for the same object on both sides. Start places both cameras
 * at one random x, shifts the left camera by screen aspect and gives every object its word, then
 * calls StartGame after a delay. StartGame lists the objects, shows four of them and has
 * RemoveFromScreen hide some pictures on one side to make the differences. Each frame, Update
 * handles clicks, scoring and marking both sides, then checks whether the round is won. All of
 * this runs only while world2GameNumberInLevel[6] is 2.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// MonoBehaviour for this round; the score, combo, hint and menu state lives in gameController and
/// is read and changed from here.
/// </summary>
public class LevelNineGameTwo : MonoBehaviour
{
    public GameControllerLevelNine gameController;
    /// <summary>
    /// Left and right arrays are matched by index: the same word is written to [i] on both sides.
    /// Start writes indexes 0 to 44, so each array needs at least 45 entries.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;
    /// <summary>
    /// Keys of hiddenObjectsDictionary, copied in StartGame so the first four can fill the item
    /// labels.
    /// </summary>
    List<string> keys;
    /// <summary>
    /// clickedOn holds the last raycast name; key and value hold the name and word of the last
    /// found object, passed to ChangeObjectInList.
    /// </summary>
    string clickedOn, key, value, test;
    /// <summary>
    /// Points for each found difference, set in Start and passed to AddScore.
    /// </summary>
    int pointsPerObject;
    /// <summary>
    /// Animator state of the bingo effect, read in SetBingo to tell whether it is already playing.
    /// </summary>
    AnimatorStateInfo stateInfo;

    /// <summary>
    /// Template cloned twice on each find, once onto each canvas, to mark both copies of the
    /// object.
    /// </summary>
    public GameObject checker;
    public GameObject canvasLeft, canvasRight;
    public Camera cameraLeft, cameraRight;
    /// <summary>
    /// Number of differences in the round. It sets how many picks RemoveFromScreen makes, the
    /// denominator of the score label and the count Win waits for.
    /// </summary>
    public int numberOfObjects = 5;
    /// <summary>
    /// Indexes picked by RemoveFromScreen, one per difference. Its fixed length of 5 caps
    /// numberOfObjects.
    /// </summary>
    int[] randomNumber = new int[5];
    /// <summary>
    /// Shared x for both cameras, drawn from -2.5 to 2.5 with Random.Range so each round frames a
    /// different part of the scene.
    /// </summary>
    public float randomCameraPosition;

    void Start()
    {
        // Adjust camera
        clickedOn = key = value = string.Empty;
        // 10000 points for each find, before whatever AddScore does with combos.
        pointsPerObject = 10000;
        // With the default of 5 the label starts as "0 / 5".
        gameController.scoreText.text = "0 / " + numberOfObjects;

        // Both cameras get the same x so the two views show matching parts of the scene.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        // Only the left camera is shifted; the right one stays at randomCameraPosition. Example:
        // 1920x1080 gives aspect 1.777, which takes the first branch and moves the left camera
        // 0.075 left. An aspect of exactly 1.6 fails "> 1.6" and falls to the ">= 1.6" branch. An
        // aspect of 1.5 takes the 0.058 branch.
        float x1 = cameraLeft.transform.position.x;
        if (Camera.main.aspect > 1.7f)       //16:9
        {
            Debug.Log("16:9");
            x1 -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)  //15:9
        {
            Debug.Log("15:9");
            x1 -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)  //16:10
        {
            Debug.Log("16:10");
            x1 -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f) //3:2
        {
            Debug.Log("3:2");
            x1 -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)  // 4:3
        {
            Debug.Log("4:3");
            x1 -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            x1 -= 0.058f;
        }

        // y and z are kept, so only the x offset changes.
        Vector3 cameraPos1 = new Vector3(x1, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = cameraPos1;

        #region name and target assignment
        // Assign object's names and their targets on screen to show target words on bottom of screen to find
        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
        hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
        hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
        hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.wine;
        hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
        hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.redUmbrella;
        hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
        hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.telescope;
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
        // The right array gets the same words in the same order, so the word of right[i] matches
        // left[i].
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
        #endregion

        // Invoke looks the method up by name, so renaming StartGame breaks this call without any
        // compile error.
        Invoke("StartGame", gameController.startGameTime);
    }

    void StartGame()
    {
        // Gate used here, in Win and in FindHiddenObjects. The value is the game number in this
        // level, saved under "levelNineGameNumber".
        if (GeneralSettings.world2GameNumberInLevel[6] == 2)
        {
            // Lets Update start calling FindHiddenObjects and Win.
            Variables.startGame = true;

            // Disable clicking on objects until game begins
            for(int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // The loop runs to the left array's length and indexes the right array too, so the
                // right array must be at least as long.
                hiddenObjectsInThisGame_left[i].GetComponent<Collider2D>().enabled = false;
                hiddenObjectsInThisGame_right[i].GetComponent<Collider2D>().enabled = false;
            }

            // Adds object's keys to dictionary and uses that data to show it as a dictionary object later
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // Keyed by hiddenObjectName. Dictionary.Add throws on a duplicate key, so every
                // left object needs a distinct name.
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }
            // Indexing keys[0] to keys[3] below needs at least four objects.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            // Shows which objects need to be found
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // Called after every collider was turned off above, so only the colliders re-enabled
            // for the chosen differences stay active.
            RemoveFromScreen();
        }
    }
    void Update()
    {
        // Win runs after FindHiddenObjects in the same frame, so the find that reaches
        // numberOfObjects ends the round at once.
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }
    public void RemoveFromScreen()
    {
        // Make outside screen variables
        Vector3 X0Y0Left = cameraLeft.ViewportToWorldPoint(new Vector3(0f, 0f, cameraLeft.nearClipPlane));
        // World points of the left camera's bottom-left and bottom-right viewport corners, at the
        // near clip plane; only their x values are used, as the screen edges.
        Vector3 X1Y0Left = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0f, cameraLeft.nearClipPlane));

        for (int i = 0; i < numberOfObjects; i++)
        {
            // Remove certain object X from left list
            int k = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            // Redraws until the index is not already in randomNumber, so no object is picked
            // twice.
            while (randomNumber.Contains(k))
            {
                k = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }
            // Also requires the object's x to lie strictly inside the edges with a 0.2 margin.
            // With edges at -4 and 4, accepted x is in (-3.8, 3.8). After a redraw, the repeat
            // check runs again. The retries have no limit, so enough objects must lie inside this
            // band.
            while (!(hiddenObjectsInThisGame_left[k].transform.position.x > X0Y0Left.x + 0.2f && hiddenObjectsInThisGame_left[k].transform.position.x < X1Y0Left.x - 0.2f))
            {
                k = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while (randomNumber.Contains(k))
                {
                    k = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }
            // Stored before the next pick so later picks see it in the repeat check.
            randomNumber[i] = k;
            Debug.Log("i: " + i);

            // Remove found object in left or right list
            if (Randomness.RndRange(1, 3) == 1)
            {
                // Turning off the Picture child on one side makes this object a difference; the
                // random roll decides whether the left or right copy disappears.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }
        // Colliders are re-enabled by hiddenObjectName through the controller, after all picks are
        // made. Only the chosen differences become tappable; every other object stays disabled
        // from StartGame.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }
    void Win()
    {
        // Same gate as StartGame, so a round that has already advanced cannot be won twice.
        if (GeneralSettings.world2GameNumberInLevel[6] == 2)
        {
            // numberOfHiddenObjects goes up by one for each find in FindHiddenObjects. The round
            // ends when it equals numberOfObjects, e.g. 5 of 5.
            if (gameController.numberOfHiddenObjects == numberOfObjects)
            {
                // Go to score screen to see PopUp
                Variables.startGame = false;
                // Setting startGame to false stops Update from calling this again on the next
                // frame. The menu then opens about 2.1 seconds later: 1 s in the coroutine plus
                // the 1.1 s Invoke.
                StartCoroutine(WiatBeforeEnding());

                // Set next game number and save game data
                GeneralSettings.world2GameNumberInLevel[6]++;
                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                GeneralSettings.world2Points[6] += gameController.pointsSum;
                PlayerPrefs.SetInt("levelNineGameNumber", GeneralSettings.world2GameNumberInLevel[6]);
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelNine", GeneralSettings.world2Points[6]);
                PlayerPrefs.Save();
            }
        }
    }
    IEnumerator WiatBeforeEnding()
    {
        // Waits 1 s, then schedules the menu for 1.1 s later by method name.
        yield return new WaitForSeconds(1f);
        Invoke("CallFinishLevelHolder", 1.1f);
    }
    void CallFinishLevelHolder()
    {
        // Finish combo
        gameController.ResetCombo();

        // Finish game level
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // SendMessage calls FinishHolderInHighScoreMenu by name on the high-score script's object.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }
    void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[6] == 2)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // RaycastFunct2D returns the name of what lies under the pointer. The branches
                // below sort clicks by that name.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);
                Debug.Log("result: " + result);

                if (clickedOn.Equals(result))
                {
                    // If player clicked on the background or buttons
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        Debug.Log("background: ");
                        // A background click counts as a wrong answer; the flag is true for the
                        // left background and false for the right.
                        if (result.Equals("BackgroundLeft"))
                        {
                            gameController.WrongAnswer(true);
                        }
                        else
                        {
                            gameController.WrongAnswer(false);
                        }
                    }
                        
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        // Clicks on buttons, the side colliders or nothing (empty name) are
                        // ignored. The early return also skips ComboByTime for this frame.
                        Debug.Log("other: ");
                        return;
                    }
                    // If player clicked on any of the objects
                    else
                    {
                        Debug.Log("object: ");
                        // Finds the clicked object by name, so object names must be unique and
                        // findable, or the collider check throws.
                        GameObject item = GameObject.Find(result);

                        // An object whose collider is off is either not a difference or already
                        // found. Clicking it does nothing and costs no wrong answer.
                        if (item.GetComponent<Collider2D>().enabled)
                        {
                            Debug.Log("spawning check");
                            // The bingo effect is placed before the count, score and list change,
                            // then combo, wrong-answer count and hint are updated. SpawnCheckImage
                            // runs last and turns off both colliders so the pair cannot be counted
                            // again.
                            SetBingo(result, item);
                            gameController.numberOfHiddenObjects++;
                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                            gameController.AddScore(pointsPerObject);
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
            // Runs every frame while the gate holds, except frames that returned early above.
            gameController.ComboByTime();
        }
    }
    public void SpawnCheckImage(GameObject item)
    {
        // Expects names like "Object_12_Right": the split gives ["Object","12","Right"], so
        // leftName becomes "Object_12_Left". Any third part other than "Right" is treated as the
        // left copy. A name with fewer than three parts throws.
        string thisObject = item.name;
        string rightName, leftName;

        char delim = '_';
        string[] words = thisObject.Split(delim);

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

        GameObject leftObject = GameObject.Find(leftName);
        GameObject rightObject = GameObject.Find(rightName);

        // Each clone is parented without keeping world position and then placed over its object by
        // converting the object's world point into the canvas's local space. SetSiblingIndex(0)
        // puts it first among the canvas children.
        GameObject checkerObject = Instantiate(checker) as GameObject;
        checkerObject.transform.SetParent(canvasRight.transform, false);
        checkerObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkerObject.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightObject.transform.position);
        checkerObject.SetActive(true);
        checkerObject.transform.SetSiblingIndex(0);
        // Both colliders end up off, so a click on either side of a found pair is ignored from
        // then on.
        leftObject.GetComponent<Collider2D>().enabled = false;

        checkerObject = Instantiate(checker) as GameObject;
        checkerObject.transform.SetParent(canvasLeft.transform, false);
        checkerObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkerObject.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftObject.transform.position);
        checkerObject.SetActive(true);
        checkerObject.transform.SetSiblingIndex(0);

        rightObject.GetComponent<Collider2D>().enabled = false;
    }
    void SetBingo(string result, GameObject item)
    {
        // Choose canvas
        string itemName = item.name;
        Debug.Log(itemName);
        char delim = '_';
        string[] words = itemName.Split(delim);

        // One shared bingo object is moved to the canvas of the clicked side; setting
        // transform.parent keeps its world position until it is placed below.
        if (words[2] == "Right")
        {
            gameController.bingos.bingo.transform.parent = canvasRight.transform;
        }
        else if (words[2] == "Left")
        {
            gameController.bingos.bingo.transform.parent = canvasLeft.transform;
        }

        // Check if it's playing
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // If the bingo state is already playing, it is restarted from normalized time 0 so a quick
        // second find shows the effect again. Otherwise the next Play starts it.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // Moves the effect onto the clicked object.
        gameController.bingos.bingo.transform.position = item.transform.position;

        // Set what combo points has player got
        if (gameController.combos.combo2x)
        {
            // The flags are checked from 2x upward and the first true one sets the label. When
            // none is set the label shows X1.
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
