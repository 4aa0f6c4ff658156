/*
 * Runs one round of a two-view hidden-object game, played only while slot 2 of
 * GeneralSettings.world2GameNumberInLevel equals 1. Start offsets two cameras, gives each pair of
 * left/right objects the same translated word, then schedules StartGame. StartGame disables every
 * collider, fills the controller's dictionary and item list, and calls RemoveFromScreen, which
 * picks visible objects, hides each one's picture on one side, and re-enables their colliders
 * through the controller. Each frame, Update turns clicks into wrong answers or finds, and Win
 * saves rewards and opens the high-score menu once all chosen objects are found.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelSevenGameOne : MonoBehaviour
{
    /// <summary>
    /// Shared game controller that owns score text, the item list, combo state, collider enabling
    /// and the bingo effect; nearly every step here calls into it.
    /// </summary>
    public GameControllerLevelSeven gameController;
    /// <summary>
    /// Paired with the right array by index: element i on each side gets the same translated word.
    /// Start writes indexes 0 to 43, so each array needs at least 44 elements, and StartGame
    /// indexes the right array with the left array's length, so the right array must be at least as
    /// long.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;

    /// <summary>
    /// Copy of the dictionary keys taken in StartGame; its first four entries fill the four item
    /// labels.
    /// </summary>
    List<string> keys;
    string clickedOn;
    string key;
    string value;
    string test;
    /// <summary>
    /// Score passed to AddScore for each found object, set to 10000 in Start.
    /// </summary>
    int pointsPerObject;
    AnimatorStateInfo stateInfo;
    
    //Level Seven, Game One
    public int numberOfObjects = 4;
    public GameObject checker;
    public GameObject canvasLeft;
    public GameObject canvasRight;
    public Camera cameraLeft;
    public Camera cameraRight;
    /// <summary>
    /// Shared horizontal offset, drawn once in Start within -2.5 to 2.5, so both cameras frame the
    /// same slice of their scenes.
    /// </summary>
    public float randomCameraPosition;
    /// <summary>
    /// Indexes of the objects picked by RemoveFromScreen. It has exactly four slots and gets one
    /// per object to find, so numberOfObjects must not exceed four.
    /// </summary>
    int[] randomNumber = new int[4];

    void Start()
    {
        // Resets the click-tracking strings so later Equals calls never run on null.
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;
        // Shows the progress as found / total, starting from 0; FindHiddenObjects rewrites it
        // after each find.
        gameController.scoreText.text = "0 / " + numberOfObjects;
        
        // Both cameras get the same random x, keeping the two views aligned before the left one
        // gets its aspect correction below.
        randomCameraPosition = UnityEngine.Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);
        // Only this copy of the left camera's x is shifted; the right camera keeps the random x.
        // Example: random x 1.0 on a 16:9 screen (aspect about 1.78, above 1.7) gives a left x of
        // 0.925 and a right x of 1.0.
        float cameraLeft_posX = cameraLeft.transform.position.x;

        /* Find resolution and equalize it */
        if (Camera.main.aspect > 1.7f)             //16:9
        {
            Debug.Log("16:9");
            cameraLeft_posX -= 0.075f;
        }
        else if (Camera.main.aspect > (float)16 / (float)10)       //15:9
        {
            // Taken for aspects above 1.6 and up to 1.7, for example 1.65.
            Debug.Log("15:9");
            cameraLeft_posX -= 0.06f;
        }
        else if (Camera.main.aspect >= (float)16 / (float)10)       //16:10
        {
            // The branch above already takes everything above 1.6, so this one is reached only
            // when the aspect is exactly 16/10; it applies the same 0.06 offset.
            Debug.Log("16:10");
            cameraLeft_posX -= 0.06f;
        }
        else if (Camera.main.aspect >= (float)3 / (float)2)       //3:2
        {
            Debug.Log("3:2");
            // Aspects from 1.5 up to 1.6; this and the two branches below all subtract 0.058, so
            // only the log text differs.
            cameraLeft_posX -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)       //4:3
        {
            Debug.Log("4:3");
            cameraLeft_posX -= 0.058f;
        }
        else            //unknown apect ratio
        {
            Debug.Log("unknown aspect");
            cameraLeft_posX -= 0.058f;
        }

        // Writes the corrected x back, keeping y and z.
        Vector3 newPositionForCameraLeft = new Vector3(cameraLeft_posX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = newPositionForCameraLeft;

        /* Find resolution and equalize it END */

        #region Translate and put words in hiddenObjects
        hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
        // Each right object gets the same word as the left object at the same index (set below),
        // which makes each index one left/right pair of the same item.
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
        #endregion

        // The game is delayed by the controller's startGameTime seconds; until StartGame runs,
        // Variables.startGame is not set here and Update does nothing.
        Invoke("StartGame", gameController.startGameTime);
    }

    /// <summary>
    /// Starts play only if this game's slot in the level counter is 1; otherwise the scene stays
    /// idle.
    /// </summary>
    void StartGame()
    {
        //Level sevem, Game 1
        if (GeneralSettings.world2GameNumberInLevel[2] == 1)
        {
            Variables.startGame = true;
            // Turns off every collider on both sides first, so only the objects later enabled
            // through EnableCollider in RemoveFromScreen can be clicked.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            //Create a dictionary and objects and translated words
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

            // Key and value are both the translated word. Dictionary.Add throws on a duplicate
            // key, so every word across the left array must be distinct.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord,
                hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            // The four item labels take the words of the first four keys; this assumes at least
            // four objects in the left array.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // Must run after the colliders are disabled above, because it re-enables only the
            // chosen objects.
            RemoveFromScreen();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Variables.startGame is set in StartGame and cleared in Win, so input, win checks and the
        // wrong-answer pause run only during play.
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    /// <summary>
    /// Chooses numberOfObjects distinct indexes whose left objects sit inside the left camera's
    /// view, hides each one's picture on one randomly chosen side, then has the controller enable
    /// their colliders by name.
    /// </summary>
    public void RemoveFromScreen()
    {
        Vector3 edgeMinLeft;
        // Viewport points (0,0) and (1,0) at the near clip plane give the world x of the left
        // camera's left and right edges; only x is used below.
        edgeMinLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 edgeMaxLeft;
        edgeMaxLeft = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        Debug.Log("removing from screen");

        for (int i = 0; i < numberOfObjects; i++)
        {
            // The inner retry loop redraws until the index is not already stored in randomNumber,
            // so no object is picked twice.
            int rndNum = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            while (randomNumber.Contains(rndNum))
            {
                rndNum = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // Requires the left object to lie more than 0.2 units inside both edges. Example:
            // edges at -3 and 3 accept x in (-2.8, 2.8). Each redraw also re-checks for
            // duplicates, and the loop keeps drawing until such an index turns up, so the scene
            // needs enough objects inside that band.
            while (!(hiddenObjectsInThisGame_left[rndNum].transform.position.x > edgeMinLeft.x + 0.2f &&
                hiddenObjectsInThisGame_left[rndNum].transform.position.x < edgeMaxLeft.x - 0.2f))
            {
                rndNum = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

                while (randomNumber.Contains(rndNum))
                {
                    rndNum = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }

            Debug.Log("chose number: " + rndNum);
            // Stored only after both the duplicate and the on-screen checks pass, so later draws
            // in this method avoid it.
            randomNumber[i] = rndNum;

            // The picture is turned off on just one side, so each chosen object appears in one
            // view and not the other.
            if (Randomness.RndRange(1, 3) == 1)
            {
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }
       
        // Only the right-hand copies are passed to EnableCollider, by hiddenObjectName; since both
        // sides share the same names, the left copy may be enabled along with it.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }

    }

    /// <summary>
    /// Polled every frame. It fires when the controller's found count reaches numberOfObjects and
    /// this game's slot is still 1.
    /// </summary>
    void Win()
    {
        //Level 7 game 1
        if (GeneralSettings.world2GameNumberInLevel[2] == 1 &&
        gameController.numberOfHiddenObjects == numberOfObjects)
        {
            // Clearing startGame stops Update from calling Win again, and raising the slot past 1
            // below also fails the check, so rewards are added only once.
            Variables.startGame = false;
            StartCoroutine(WiatBeforeEnding());
            // Rewards go into GeneralSettings right away, in the same frame as the win; only the
            // menu is delayed.
            GeneralSettings.world2GameNumberInLevel[2] = GeneralSettings.world2GameNumberInLevel[2] + 1;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.world2Points[2] += gameController.pointsSum;
            // The new game number, coin total and level points are written to PlayerPrefs and
            // flushed with Save so they persist across sessions.
            PlayerPrefs.SetInt("levelSevenGameNumber", GeneralSettings.world2GameNumberInLevel[2]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelSeven", GeneralSettings.world2Points[2]);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// One second via WaitForSeconds, then a further 1.1 s Invoke, so the high-score menu appears
    /// about 2.1 s after the win.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1);
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    /// <summary>
    /// Resets the combo, shows the high-score menu, then messages its script to run
    /// FinishHolderInHighScoreMenu.
    /// </summary>
    void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    /// <summary>
    /// Handles one left click per frame. A click on either background counts as a wrong answer for
    /// that side. Clicks on buttons, side colliders or nothing are ignored. A click on an object
    /// whose collider is enabled counts as a find.
    /// </summary>
    void FindHiddenObjects()
    {
        //Level seven
        if (GeneralSettings.world2GameNumberInLevel[2] == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {

                // Casts twice from the same mouse position and goes on only if both casts name the
                // same object.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string clickedOnOtherGameObject = gameController.RaycastFunct2D(Input.mousePosition);
                if (clickedOn.Equals(clickedOnOtherGameObject))
                {
                    //If we clicked on a layer
                    if (clickedOnOtherGameObject.Equals("BackgroundLeft") || clickedOnOtherGameObject.Equals("BackgroundRight"))
                    {
                        // true marks a miss on the left background and false a miss on the right.
                        if (clickedOnOtherGameObject.Equals("BackgroundLeft"))
                            gameController.WrongAnswer(true);
                        else
                            gameController.WrongAnswer(false);
                    }
                    else
                    {
                        // UI and frame hits return before GameObject.Find, so they never count as
                        // finds or misses.
                        if (clickedOnOtherGameObject.Equals("Buttons") || clickedOnOtherGameObject.Equals("BuyCoins")
                            || clickedOnOtherGameObject.Equals("ButtonPause") || clickedOnOtherGameObject.Equals("ButtonHint")
                            || clickedOnOtherGameObject.Equals(string.Empty) || clickedOnOtherGameObject.Equals("ColliderLeft")
                            || clickedOnOtherGameObject.Equals("ColliderRight"))
                        {
                            return;
                        }
                        else
                        {
                            GameObject foundObject = GameObject.Find(clickedOnOtherGameObject);
                            // Only objects enabled in RemoveFromScreen pass. SpawnCheckImage then
                            // disables both copies, so the same pair cannot score again.
                            if (foundObject.collider2D.enabled == true)
                            {
                                SetBingo(clickedOnOtherGameObject, foundObject);
                                // The count raised here is the value Win compares with
                                // numberOfObjects.
                                gameController.numberOfHiddenObjects++;
                                gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                                gameController.AddScore(pointsPerObject);
                                // Both key and value are the object's hiddenObjectName, passed to
                                // the controller to update its item list.
                                key = GameObject.Find(clickedOnOtherGameObject).GetComponent<HiddenObject>().hiddenObjectName;
                                value = GameObject.Find(clickedOnOtherGameObject).GetComponent<HiddenObject>().hiddenObjectName;
                                gameController.ChangeObjectInList(key, value);
                                gameController.FillCombo();
                                gameController.ResetWrongAnswers();
                                gameController.DisableHint();

                                // Runs after the scoring and combo calls, so the colliders are
                                // disabled only once the find is recorded.
                                SpawnCheckImage(foundObject);
                            }
                        }
                    }
                }
            }
            // Called every frame of this game, whether or not there was a click, so time-based
            // combo logic keeps running.
            gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Puts a checker mark on each canvas over the matching object in that view and disables both
    /// copies' colliders, whichever side was clicked.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        string foundObjectName = item.name;
       
        string rightName;
        string leftName;
        char splitChar = '_';

        // Names are expected as Object_<id>_<side>. Example: "Object_12_Left" splits into Object,
        // 12, Left, giving the partner name "Object_12_Right".
        string[] splittedName = foundObjectName.Split(splitChar);

        if (splittedName[2] == "Right")
        {
            rightName = item.name;
            leftName = "Object_" + splittedName[1] + "_Left";
        }
        else
        {
            rightName = "Object_" + splittedName[1] + "_Right";
            leftName = item.name;
        }
        GameObject itemLeft = GameObject.Find(leftName);
        GameObject itemRight = GameObject.Find(rightName);

        GameObject checkMarkImage;

        checkMarkImage = Instantiate(checker) as GameObject;
        checkMarkImage.transform.SetParent(canvasRight.transform, false);
        checkMarkImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // Turns the world position of the right object into the right canvas's local space, so the
        // mark sits over it in that view.
        checkMarkImage.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);
        checkMarkImage.SetActive(true);
        // Sibling index 0 makes the mark the canvas's first child, so it draws behind the canvas's
        // other children.
        checkMarkImage.transform.SetSiblingIndex(0);
        // The left collider is disabled here and the right one after the second mark, so both
        // copies stop responding.
        itemLeft.collider2D.enabled = false;

        checkMarkImage = Instantiate(checker) as GameObject;
        checkMarkImage.transform.SetParent(canvasLeft.transform, false);
        checkMarkImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkMarkImage.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);
        checkMarkImage.SetActive(true);
        checkMarkImage.transform.SetSiblingIndex(0);
        itemRight.collider2D.enabled = false;
    }

    //Does the bingo effect after we find HiddenObject
    void SetBingo(string result, GameObject item)
    {
        string foundObjectName = item.name;
        Debug.Log(foundObjectName);
        char splitChar = '_';
        string[] splittedName = foundObjectName.Split(splitChar);

        // Moves the one shared bingo object onto the canvas of the clicked side. A name whose
        // third part is neither Right nor Left keeps the previous parent.
        if (splittedName[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if(splittedName[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }
       
        // Reads the current state on layer 0 so a bingo already playing can be rewound.
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            // Restarting at normalized time 0 lets a quick second find replay the effect from the
            // start instead of carrying on mid-animation.
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // Set after the reparenting so the effect ends up at the found object's world position.
        gameController.bingos.bingo.transform.position = item.transform.position;

        // Shows the first active combo flag in order 2x through 6x; with none set it shows X1.
        if (gameController.combos.combo2x)
            gameController.bingos.bingoMultiplierText.text = "X2";
        else if (gameController.combos.combo3x)
            gameController.bingos.bingoMultiplierText.text = "X3";
        else if (gameController.combos.combo4x)
            gameController.bingos.bingoMultiplierText.text = "X4";
        else if (gameController.combos.combo5x)
            gameController.bingos.bingoMultiplierText.text = "X5";
        else if (gameController.combos.combo6x)
            gameController.bingos.bingoMultiplierText.text = "X6";
        else
            gameController.bingos.bingoMultiplierText.text = "X1";
    }
}
