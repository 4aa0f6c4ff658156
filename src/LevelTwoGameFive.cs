/*
 * Runs one spot-the-difference round with two camera views of the same scene, a left and a right
 * copy. Start offsets both cameras by one random x, nudges the left camera by screen aspect, and
 * schedules StartGame after the controller's start delay. StartGame gives both copies of every
 * object a translated word, builds the controller's name-to-word dictionary, and hides the picture
 * of a few random on-screen objects on one side only. Update then handles taps through the
 * controller until the required count is found, and Win saves progress and opens the high score
 * menu. Every per-frame path is guarded by level-two game number 5.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelTwoGameFive : MonoBehaviour
{
    /// <summary>
    /// How many differences the player must find; it also sizes the score text and the win check,
    /// and may not exceed the length of randomNumber.
    /// </summary>
    public int numberOfObjects = 6;
    public GameControllerLevelTwo gameController;
    /// <summary>
    /// Paired by index with the right array: entry i on each side is the same object, and the words
    /// assigned in StartGame need at least 42 entries in each.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;

    /// <summary>
    /// Dictionary keys captured in StartGame; the first four fill the item list on screen.
    /// </summary>
    private List<string> keys;
    private string clickedOn;
    private string key;
    private string value;
    private string test;
    private int pointsPerObject;
    /// <summary>
    /// Indices of the objects picked in RemoveFromScreen, one per difference; its fixed length of 6
    /// caps numberOfObjects.
    /// </summary>
    private int[] randomNumber = new int[6];
    private AnimatorStateInfo stateInfo;

    public GameObject checker;
    public GameObject canvasLeft;
    public GameObject canvasRight;
    public Camera cameraLeft;
    public Camera cameraRight;

    /// <summary>
    /// Shared x offset drawn once per round, so each playthrough frames the scene slightly
    /// differently.
    /// </summary>
    public float randomCameraPosition;

    void Start()
    {
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        gameController.scoreText.text = "0 / " + numberOfObjects;
        
        // A value such as 1.0 moves both cameras to x = 1.0 before the aspect nudge below.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);
                        
        // Invoke only schedules StartGame, so the camera code after it still runs first, within
        // this same Start call.
        Invoke("StartGame", gameController.startGameTime);

        float cameraPos = cameraLeft.transform.position.x;

        // The branches are checked top down and the first match wins. A 1920x1080 screen (aspect
        // about 1.78) takes 0.075, so a random 1.0 leaves the left camera at 0.925 and the right
        // at 1.0. Aspect 1.667 takes the second branch, exactly 1.6 falls through to the third,
        // and 4:3 (about 1.33) takes the fifth.
        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            cameraPos -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            cameraPos -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            cameraPos -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            cameraPos -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            cameraPos -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            cameraPos -= 0.058f;
        }

        // Only the left camera is moved back, so the aspect nudge offsets the left view against
        // the right.
        Vector3 leftCameraPos = new Vector3(cameraPos, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = leftCameraPos;
    }

    void StartGame()
    {
        // Game number 5 marks this round; without it the scene stays idle because startGame is
        // never set.
        if (GeneralSettings.gameNumberInLevel[1] == 5)
        {
            Variables.startGame = true;

            // All colliders start off, so no object counts as found until RemoveFromScreen enables
            // the chosen ones. The loop indexes the right array with the left length, so right
            // must be at least as long.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // Both sides get the same word at each index so either copy of a pair maps to the same
            // entry.
            hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
            hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.violin;
            hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.rugbyBall;
            hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.shoppingBag;
            hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
            hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.shovel;
            hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.toolbox;
            hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.orangePlate;
            hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.rustyCow;
            hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.golfClub;
            hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.bluePlate;
            hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.vinyl;
            hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.easel;
            hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
            hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
            hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
            hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.helmet;
            hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
            hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.oxygenTank;
            hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.africanMask;
            hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.pacifier;
            hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldRadio;
            hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
            hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.sock;
            hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
            hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.teaCaddy;
            hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.number2;
            hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigeon;
            hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.keepOutSign;
            hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.paddle;
            hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.toySun;
            hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
            hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.cockroach;
            hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.frog;
            hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
            hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.snail;
            hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
            hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipScaleModel;
            hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBird;
            hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenFlower;
            hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
            hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;

            hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
            hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.violin;
            hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.rugbyBall;
            hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.shoppingBag;
            hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
            hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.shovel;
            hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.toolbox;
            hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.orangePlate;
            hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.rustyCow;
            hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.golfClub;
            hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.bluePlate;
            hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.vinyl;
            hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.easel;
            hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
            hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
            hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
            hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.helmet;
            hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
            hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.oxygenTank;
            hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.africanMask;
            hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.pacifier;
            hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldRadio;
            hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
            hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.sock;
            hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
            hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.teaCaddy;
            hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.number2;
            hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigeon;
            hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.keepOutSign;
            hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.paddle;
            hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.toySun;
            hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
            hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.cockroach;
            hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.frog;
            hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
            hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.snail;
            hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
            hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipScaleModel;
            hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBird;
            hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenFlower;
            hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
            hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;

            // Keys are each object's hiddenObjectName from the left side; Add throws if two
            // objects share a name, so names must be unique.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName,
                    hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            // The list is filled in the dictionary's enumeration order, and keys[0] to keys[3]
            // require at least four objects.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            //Put the first 4 words from the dictionary on the screen
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // Runs after the dictionary exists, because the colliders it enables are looked up by
            // name through the controller.
            RemoveFromScreen();
        }
    }

    /// <summary>
    /// Once startGame is on, each frame handles a possible tap, checks for a win, then lets the
    /// controller pause after repeated misses.
    /// </summary>
    void Update()
    {
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    /// <summary>
    /// Picks numberOfObjects distinct indices whose left object lies inside the visible band, hides
    /// the picture on one side of each pair, and makes the right copy tappable.
    /// </summary>
    public void RemoveFromScreen()
    {
        //get the edges of the screen for left and right... left will be overlayed over right so we don't need to make new "edges" for it
        Vector3 screenBoundsLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        // Viewport (1,0) at the near plane gives the world x of the right screen edge, and (0,0)
        // above gives the left edge.
        Vector3 screenBoundsRight = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        //Find exactly how many objects we need, and take random items from the list
        for (int i = 0; i < numberOfObjects; i++)
        {
            // Redrawn until it is not already stored in randomNumber, so no object is picked
            // twice.
            int randomRemove = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            while (randomNumber.Contains( randomRemove))
            {
                randomRemove = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }


            //Check maybe the object is already positioned outside the screen so we do not remove it
            while (!(hiddenObjectsInThisGame_left[randomRemove].transform.position.x > screenBoundsLeft.x + 0.2f &&
                hiddenObjectsInThisGame_left[randomRemove].transform.position.x < screenBoundsRight.x - 0.2f))
            {
                randomRemove = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while (randomNumber.Contains( randomRemove))
                {
                    randomRemove = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }

            //Store the number in our random array where we'll store the hidden objects to be found
            randomNumber[i] = randomRemove;
            Debug.Log("i: " + i);
            //Get the random object and remove from screen(from good)
            if (Randomness.RndRange(1, 3) == 1)
            {
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        // Enabling runs in a second pass once all picks are stored.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // Enabling goes by hiddenObjectName, so the name must be unique across objects for the
            // right items to become tappable.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    /// <summary>
    /// Runs every frame while startGame is on but only acts once: clearing startGame stops Update,
    /// and raising the game number makes the guard fail afterwards.
    /// </summary>
    private void Win()
    {
        if (GeneralSettings.gameNumberInLevel[1] == 5)
        {
            if (gameController.numberOfHiddenObjects == numberOfObjects)
            {
                Variables.startGame = false;
                StartCoroutine(WiatBeforeEnding());
                // The new game number, the coins and the level points are written to PlayerPrefs
                // and saved at once, so progress survives a quit during the ending delay.
                GeneralSettings.gameNumberInLevel[1]++;
                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                GeneralSettings.points[1] += gameController.pointsSum;
                PlayerPrefs.SetInt("levelTwoGameNumber", GeneralSettings.gameNumberInLevel[1]);
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelTwo", GeneralSettings.points[1]);
                PlayerPrefs.Save();
            }
        }
    }

    /// <summary>
    /// Together with the Invoke delay, the high score menu opens about 2.1 seconds after the last
    /// find.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1f); //Don't change this
        Invoke("CallFinishLevelHolder", 1.1f);
    }
    
    /// <summary>
    /// Resets the combo before showing the high score menu, then asks its script by message to run
    /// FinishHolderInHighScoreMenu.
    /// </summary>
    void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    /// <summary>
    /// Acts only on the frame the primary mouse button goes down; ComboByTime still runs every
    /// frame of this round, tap or not.
    /// </summary>
    void FindHiddenObjects()
    {
        if (GeneralSettings.gameNumberInLevel[1] == 5)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // The same screen point is cast twice and both names are compared, so a tap is
                // handled only when the two casts agree.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);
                Debug.Log("result: " + result);

                if (clickedOn == result)
                {
                    // Tapping empty background counts as a miss, with true passed for the left
                    // view and false for the right.
                    if (result == "BackgroundLeft" || result == "BackgroundRight")
                    {
                        Debug.Log("background: ");

                        if (result == "BackgroundLeft")
                        {
                            gameController.WrongAnswer(true);
                        }
                        else
                        {
                            gameController.WrongAnswer(false);
                        }
                    }

                    else if (result == "Buttons" || result == "BuyCoins" || result == "ButtonPause" || result == "ButtonHint" || result == string.Empty || result == "ColliderLeft" || result == "ColliderRight")
                    {
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");
                        GameObject foundObject = GameObject.Find(result);
                        // Only colliders enabled by RemoveFromScreen and not yet turned off by
                        // SpawnCheckImage count, so non-difference objects and repeat taps score
                        // nothing.
                        if (foundObject.collider2D.enabled)
                        {
                            SetBingo(result, foundObject);

                            // The count raised here is what Win compares against numberOfObjects.
                            gameController.numberOfHiddenObjects++;
                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " +numberOfObjects;

                            gameController.AddScore(pointsPerObject);
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                            // The found pair's name and word go to the controller so it can update
                            // the item list.
                            gameController.ChangeObjectInList(key, value);
                            gameController.FillCombo();
                            gameController.ResetWrongAnswers();
                            gameController.DisableHint();

                            SpawnCheckImage(foundObject);   
                        }
                    }
                }
            }
            gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Object names are expected to be "Object_&lt;id&gt;_&lt;Side&gt;": tapping "Object_12_Right"
    /// derives "Object_12_Left", so both copies get a check mark on their own canvas and both lose
    /// their collider.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject checkImage;
        string nameOfItem = item.name;
        string nameRight;
        string nameLeft;

        char splitChar = '_';
        string[] split = nameOfItem.Split(splitChar);

        // Any third part other than "Right" is treated as the left copy.
        if (split[2] == "Right")
        {
            nameRight = item.name;
            nameLeft = "Object_" + split[1] + "_Left";
        }
        else
        {
            nameRight = "Object_" + split[1] + "_Right";
            nameLeft = item.name;
        }

        GameObject hiddenObjectLeft = GameObject.Find(nameLeft);
        GameObject hiddenObjectRight = GameObject.Find(nameRight);

        checkImage = Instantiate(checker) as GameObject;
        checkImage.transform.SetParent(canvasRight.transform, false);
        checkImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // The object's world position is converted into the canvas's local space so the mark sits
        // over the object in that view.
        checkImage.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(hiddenObjectRight.transform.position);
        checkImage.SetActive(true);
        // Sibling index 0 draws the mark before the canvas's other children, so it stays behind
        // them.
        checkImage.transform.SetSiblingIndex(0);

        // Both colliders are switched off so tapping either copy of this pair again scores
        // nothing.
        hiddenObjectLeft.collider2D.enabled = false;
            
            
        checkImage = Instantiate(checker) as GameObject;
        checkImage.transform.SetParent(canvasLeft.transform, false);
        checkImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkImage.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(hiddenObjectLeft.transform.position);
        checkImage.SetActive(true);
        checkImage.transform.SetSiblingIndex(0);

        hiddenObjectRight.collider2D.enabled = false;
    }

    /// <summary>
    /// Moves the shared bingo effect to the canvas of the tapped side, replays its animation at the
    /// object, and labels it with the current combo multiplier.
    /// </summary>
    private void SetBingo(string result, GameObject item)
    {
        string clicked = item.name;
        Debug.Log(clicked);
        char splitChar = '_';
        string[] split = clicked.Split(splitChar);

        // A name with a third part other than "Right" or "Left" leaves the bingo on its current
        // canvas.
        if (split[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (split[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }
        
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // If the animator is already in the bingo state, it is restarted from time 0 so a quick
        // second find plays it from the start.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        gameController.bingos.bingo.transform.position = item.transform.position;

        // Only the first true combo flag is shown, checked from 2x upward; with none set the label
        // is X1.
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
