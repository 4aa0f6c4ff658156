/*
 * Runs a timed find-the-difference round over two paired scenes, each seen through its own camera,
 * with most shared state kept on GameControllerLevelThree. Start moves both cameras to the same
 * random horizontal offset and shifts the left one by an amount that depends on the screen aspect.
 * It labels every paired object with its translated word, then calls StartTimeAttackMode after the
 * controller's start delay. That method builds and shuffles the name-to-word dictionary, and
 * RemoveFromScreen hides numberOfObjects on-screen pictures, each on one side only. Once
 * Variables.startGame is true, Update polls clicks and the end condition every frame, then saves
 * rewards and opens the high-score menu.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

public class LevelThreeTimeAttack : MonoBehaviour
{
    /// <summary>
    /// Owns the shared round state that this script reads and changes: the timer, the score text,
    /// the dictionary, combos, bingo visuals and menus.
    /// </summary>
    public GameControllerLevelThree gameControllerTA;       // Reff to GameControllerLevelThree //
    /// <summary>
    /// Index i here and index i in hiddenObjectsInThisGame_right are the two copies of one object,
    /// because Start gives both the same word by index. Both arrays need at least 44 entries.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;       // Here we place hiddedn objects that belong to this level //
    public GameObject[] hiddenObjectsInThisGame_right;       // Here we place hiddedn objects that belong to this level //

    /// <summary>
    /// Snapshot of the shuffled dictionary's keys; only the first four are read, to fill the item
    /// text slots.
    /// </summary>
    private List<string> keys;
    /// <summary>
    /// Name returned by the first raycast of a click, compared against a second raycast of the same
    /// mouse position.
    /// </summary>
    private string clickedOn;        //game object that is clicked on
    /// <summary>
    /// Name and translated word of the most recently found object, handed to ChangeObjectInList.
    /// </summary>
    private string key, value;
    private string test;                // check
    /// <summary>
    /// Set to 10000 in Start and passed to AddScore once for every correct find.
    /// </summary>
    private int pointsPerObject;             // how many points is earned for almost one object found

    /// <summary>
    /// Sets how many differences are created and how many finds end the round; the score text shows
    /// finds out of this value.
    /// </summary>
    public int numberOfObjects = 7;        // number of objects to find until level is finished
    /// <summary>
    /// Indices chosen by RemoveFromScreen; it has a fixed size of 7, so numberOfObjects must not go
    /// above 7 or the writes run past its end.
    /// </summary>
    private int[] randomNumber = new int[7];

    /// <summary>
    /// Cached so SetBingo can check whether the bingo animation is already playing.
    /// </summary>
    private AnimatorStateInfo stateInfo;

    /// <summary>
    /// Prefab copied twice for each find, once onto each canvas, as the check mark.
    /// </summary>
    public GameObject checker;
    public GameObject canvasLeft, canvasRight;

    public Camera cameraLeft, cameraRight;
    /// <summary>
    /// Random.Range with floats can return either end, so both cameras land somewhere in [-2.5,
    /// 2.5] on x.
    /// </summary>
    public float randomCameraPosition;
    // Functions //
    void Start()
    {
        // Clears the click and lookup strings so that the first string comparisons never see null.
        clickedOn = key = value = string.Empty;

        //points per object
        pointsPerObject = 10000;

        // Showing number of hidden points in scoreText
        gameControllerTA.scoreText.text = "0 / " + numberOfObjects;

        // One value is used for both cameras, which keeps the two views lined up before the left
        // one is corrected.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        // Only x changes; y and z are copied so that each camera keeps its height and depth.
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        //left corrrect - 0.058f 4:3
        //left correct for 16:10 = 0.06f
        //left corect for 15:9 = 0.06f
        //left corect for 16:9 = 0.075f
        float leftCorrect = cameraLeft.transform.position.x;
        // Branches are tested from the widest aspect down, and the first match wins. For example,
        // 16:9 is about 1.78 and takes 0.075, while 15:9 is about 1.67 and takes 0.06. 16:10 is
        // 1.6 and reaches the >= 1.6 branch only if the aspect compares as 1.6 or more, or else it
        // falls to 0.058. All narrower ratios also get 0.058.
        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            leftCorrect -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            leftCorrect -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            leftCorrect -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            leftCorrect -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            leftCorrect -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            leftCorrect -= 0.058f;
        }

        // Moves only the left camera, so the two views end up offset from each other by the aspect
        // correction.
        Vector3 cameraLeftPos = new Vector3(leftCorrect, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = cameraLeftPos;

        // Level specific search list //
        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.windowBlind;
        hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
        hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.washingMachine;
        hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
        hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.beerKeg;
        hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.amplifier;
        hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
        hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
        hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
        hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.surfboard;
        hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
        hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
        hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.hydrant;
        hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
        hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tireSwing;
        hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
        hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
        hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.speedLimitSign;
        hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.satelliteDish;
        hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.number3;
        hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueFlower;
        hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
        hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
        hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
        hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.spotlight;
        hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
        hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
        hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
        hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.redCar;
        hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.stopSign;
        hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
        hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.carnevalMask;
        hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
        hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.frogPin;
        hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
        hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
        hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
        hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
        hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
        hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.megaphone;
        hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.bearPin;
        hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdPin;
        hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushBunny;


        // Mirrors the left list index for index, so both copies of an object show the same word.
        hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.windowBlind;
        hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
        hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.washingMachine;
        hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
        hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.beerKeg;
        hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.amplifier;
        hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
        hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
        hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
        hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.surfboard;
        hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
        hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
        hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.hydrant;
        hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
        hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tireSwing;
        hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
        hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
        hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.speedLimitSign;
        hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.satelliteDish;
        hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.number3;
        hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueFlower;
        hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
        hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
        hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
        hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.spotlight;
        hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
        hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
        hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
        hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.redCar;
        hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.stopSign;
        hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
        hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.carnevalMask;
        hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
        hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.frogPin;
        hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
        hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
        hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
        hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
        hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
        hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.megaphone;
        hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.bearPin;
        hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdPin;
        hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushBunny;

        // Called by name after the controller's startGameTime delay; renaming StartTimeAttackMode
        // without updating this string stops the round from starting.
        Invoke("StartTimeAttackMode", gameControllerTA.startGameTime);
    }

    /// <summary>
    /// Does nothing unless GeneralSettings.gameNumberInLevel[4] is 1, so in any other mode
    /// Variables.startGame stays as it was and this script neither labels the search list nor hides
    /// anything.
    /// </summary>
    private void StartTimeAttackMode()
    {
        if (GeneralSettings.gameNumberInLevel[4] == 1)
        {
            // Opens the gate in Update; from here on, clicks, the win check and the wrong-answer
            // pause are polled every frame.
            Variables.startGame = true;

            // Turn Off Colliders in the beginning //
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // Right objects are indexed with the left array's length, so the right array must
                // be at least as long. Colliders stay off until RemoveFromScreen asks the
                // controller to enable the chosen ones.
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // Filling dictionary with pairs
            gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
            // Keys come from hiddenObjectName on the left copies only. Dictionary.Add throws on a
            // duplicate key, so every left object needs a unique name.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameControllerTA.hiddenObjectsDictionary.Add(
                    // Key //
                    hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName,
                    // Value //
                    hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            //Shuffle the list of strings
            gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);

            // Fill the text for items //
            keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);

            // Needs at least four entries after shuffling; a shorter dictionary makes keys[3]
            // throw.
            gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
            gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
            gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
            gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];

            // Must run after the colliders are turned off above, or its collider enabling would be
            // undone.
            RemoveFromScreen();
        }
    }

    /// <summary>
    /// All per-frame work is gated on Variables.startGame, which WinTimeAttack clears once the
    /// round ends, so the end reward is granted only once.
    /// </summary>
    void Update()
    {
        if (Variables.startGame)
        {
            FindHiddenObjects();
            WinTimeAttack();
            gameControllerTA.PauseGameOnFiveWrongAnswers();
        }
    }

    /// <summary>
    /// Public and re-runnable in principle, but it fills randomNumber from slot 0 each time, so the
    /// previous picks are overwritten.
    /// </summary>
    public void RemoveFromScreen()
    {
        // Both edges come from cameraLeft at viewport y 0, so only the left view's horizontal
        // extent decides which objects count as on screen.
        Vector3 screenLeftWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 screenRightWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        for (int i = 0; i < numberOfObjects; i++)
        {
            // Picks an index across the whole left array; the exact range depends on
            // Randomness.RndRange.
            int rndObject = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);


            // Rerolls until the index is not already in randomNumber, which keeps the picks
            // distinct.
            while (randomNumber.Contains(rndObject))
            {
                rndObject = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // Keeps rolling until the left copy is more than 0.2 world units inside both edges.
            // For example, with edges at -3 and 3, x must lie strictly between -2.8 and 2.8. The
            // loop ends only if enough unused objects lie in that band.
            while (!(hiddenObjectsInThisGame_left[rndObject].transform.position.x > (screenLeftWorldPoint.x + 0.2f) && hiddenObjectsInThisGame_left[rndObject].transform.position.x < (screenRightWorldPoint.x - 0.2f)))
            {
                rndObject = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                // Each new roll is checked for uniqueness again, so an index accepted here is both
                // unused and on screen.
                while (randomNumber.Contains(rndObject))
                {
                    rndObject = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }

            randomNumber[i] = rndObject;

            Debug.Log("i: " + i);

            // A coin flip between two results decides which copy loses its picture. That hidden
            // side is what the player must spot.
            if (Randomness.RndRange(1, 3) == 1)
            {
                // The child path AnimationHolder/Picture must exist under every hidden object, or
                // Find returns null and SetActive throws.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);

            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        // Runs as a second pass after all picks are made, so the logging and the collider enabling
        // cover the complete set.
        for (int i = 0; i < numberOfObjects; i++)
        {
            // Enables colliders through the controller by the right copy's name only, so which
            // objects become clickable depends on EnableCollider.
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // Enable collider for the base number of objects so that it can be foundhere
            gameControllerTA.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    // Declaring victory //
    private void WinTimeAttack()
    {
        // Both branches below do the same reward and save. They differ only in their trigger: the
        // timer hitting zero, or every difference having been found.
        if (GeneralSettings.gameNumberInLevel[4] == 1)
        {
            // If times runs out and user doesnt find all the object point earned is still counted
            if (gameControllerTA.TimeInt == 0)
            {
                // Triggers only on an exact TimeInt of 0, and the reward is kept even if not every
                // object was found.
                print("time int < 0: ");

                // Cleared before anything else so that Update stops calling this method and the
                // coins and points are not added again on later frames.
                Variables.startGame = false;

                StartCoroutine(WiatBeforeEnding());

                // Coins and level points are added in memory first and then written to
                // PlayerPrefs. PlayerPrefs.Save flushes them to disk right away rather than
                // waiting for the application to quit.
                GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
                // add points that are to be earned on this level //
                GeneralSettings.points[4] = GeneralSettings.points[4] + gameControllerTA.pointsSum;

                PlayerPrefs.SetInt("coins", GeneralSettings.coins);

                PlayerPrefs.SetInt("pointsInLevelThreeTA", GeneralSettings.points[4]);

                PlayerPrefs.Save();
            }
            // we found all of our things so stop the game instantly
            else
            {
                // Check if all objects are found //
                if (gameControllerTA.numberOfHiddenObjects == numberOfObjects)
                {
                    // Same one-time ending path as the timeout branch, reached as soon as the last
                    // difference is found.
                    Variables.startGame = false;
                    StartCoroutine(WiatBeforeEnding());
                    GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
                    // add points that are to be earned on this level //
                    GeneralSettings.points[4] = GeneralSettings.points[4] + gameControllerTA.pointsSum;

                    PlayerPrefs.SetInt("coins", GeneralSettings.coins);

                    PlayerPrefs.SetInt("pointsInLevelThreeTA", GeneralSettings.points[4]);

                    PlayerPrefs.Save();
                }
            }
        }
    }


    /// <summary>
    /// Waits one second, then schedules the finish call 1.1 seconds later, so the high-score menu
    /// appears about 2.1 seconds after the round ends.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1f);

        Invoke("CallFinishLevelHolder", 1.1f);
    }

    /// <summary>
    /// Resets the combo before showing the high-score menu. It then uses SendMessage to call
    /// FinishHolderInHighScoreMenu by name on the high-score script.
    /// </summary>
    private void CallFinishLevelHolder()
    {
        gameControllerTA.ResetCombo();
        gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
        gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    /// <summary>
    /// Handles at most one click per frame, and only when GeneralSettings.gameNumberInLevel[4] is
    /// 1.
    /// </summary>
    private void FindHiddenObjects()
    {
        if (GeneralSettings.gameNumberInLevel[4] == 1)
        {
            // Mouse click check //
            if (Input.GetMouseButtonDown(0))
            {
                // On mouse click we raycast this object to see what we hit //
                clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);
                // Casts a second time at the same mouse position; the branch below runs only when
                // both casts report the same name.
                string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);

                Debug.Log("result: " + result);

                // Check if we clicked on the same thing we hit with raycast //
                if (clickedOn.Equals(result))
                {
                    // A background hit counts as a wrong answer. The flag tells the controller
                    // which side was clicked: true for left, false for right.
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        Debug.Log("background: ");
                        if (result.Equals("BackgroundLeft"))
                        {
                            gameControllerTA.WrongAnswer(true);
                        }
                        else
                        {
                            gameControllerTA.WrongAnswer(false);
                        }
                    }
                    else if (result.Equals("Buttons") ||
                        result.Equals("BuyCoins") ||
                        result.Equals("ButtonPause") ||
                        result.Equals("ButtonHint") ||
                        result.Equals(string.Empty) ||
                        result.Equals("ColliderLeft") ||
                        result.Equals("ColliderRight"))
                    {
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");
                        // GameObject.Find matches by name and only finds active objects, so the
                        // raycast name must belong to an active object or item is null and the
                        // next line throws.
                        GameObject item = GameObject.Find(result);

                        // collider of a thing we are trying to find is enabled, we can find it again, or finding it for a first time
                        if (item.collider2D.enabled)
                        {
                            SetBingo(result, item);

                            // Add number of hidden objects //
                            gameControllerTA.numberOfHiddenObjects++;
                            // Shows finds out of numberOfObjects, for example "3 / 7" after the
                            // third find.
                            gameControllerTA.scoreText.text = gameControllerTA.numberOfHiddenObjects + " / " + numberOfObjects;

                            // ADD SCORE //
                            gameControllerTA.AddScore(pointsPerObject);

                            // remove found object from the list and replace it with a new one //
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                            // The found pair is handed to the controller to replace in the item
                            // list, and then the combo is advanced.
                            gameControllerTA.ChangeObjectInList(key, value);
                            gameControllerTA.FillCombo();

                            // A correct find clears the wrong-answer count and turns off any
                            // active hint.
                            gameControllerTA.ResetWrongAnswers();
                            gameControllerTA.DisableHint();

                            SpawnCheckImage(item);
                        }
                    }
                }
            }

            // Remove combo from player by starting this function - if more than X seconds has passed //
            gameControllerTA.ComboByTime();
        }
    }

    /// <summary>
    /// Expects names shaped as Object_&lt;id&gt;_&lt;side&gt;. For example, "Object_12_Right"
    /// splits into Object, 12 and Right, which yields the partner "Object_12_Left". A name with
    /// fewer than three parts throws, and an id with an underscore in it produces the wrong partner
    /// name.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject checkerObj;
        string objName = item.name;
        string left, right;

        char split = '_';
        string[] splitText = objName.Split(split);

        // Anything other than exactly "Right" in the third part is treated as the left copy.
        if (splitText[2] == "Right")
        {
            right = item.name;
            left = "Object_" + splitText[1] + "_Left";
        }
        else
        {
            right = "Object_" + splitText[1] + "_Right";
            left = item.name;
        }

        GameObject leftObject, rightObject;

        // Both copies must be active under these exact names, or Find returns null and the lines
        // below throw.
        leftObject = GameObject.Find(left);
        rightObject = GameObject.Find(right);
        // Create a bingo object //
        checkerObj = Object.Instantiate(checker) as GameObject;

        // SetParent with false keeps the prefab's local values instead of its world position, so
        // the anchored position set below is what places the mark.
        checkerObj.transform.SetParent(canvasRight.transform, false);
        checkerObj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // Converts the right copy's world position into the canvas's local space. The z part is
        // dropped when it is assigned to anchoredPosition.
        checkerObj.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightObject.transform.position);

        checkerObj.SetActive(true);
        // Moving the mark to the first sibling slot draws it before its later siblings on the
        // canvas.
        checkerObj.transform.SetSiblingIndex(0);

        // Turning off both colliders makes the pair unclickable, which is what stops
        // FindHiddenObjects from counting it again.
        leftObject.collider2D.enabled = false;

        // Create a bingo object //
        checkerObj = Object.Instantiate(checker) as GameObject;

        checkerObj.transform.SetParent(canvasLeft.transform, false);
        checkerObj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkerObj.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftObject.transform.position);

        checkerObj.SetActive(true);
        checkerObj.transform.SetSiblingIndex(0);
        rightObject.collider2D.enabled = false;
    }

    /// <summary>
    /// Moves the single shared bingo effect onto the canvas of the clicked side, replays it and
    /// shows the current combo multiplier. The result parameter is not read.
    /// </summary>
    private void SetBingo(string result, GameObject item)
    {
        // check on which canvas we will raycast our image //
        string gameObjName = item.name;

        Debug.Log(gameObjName);

        char split = '_';
        string[] splitText = gameObjName.Split(split);

        // A name whose third part is neither Right nor Left leaves the bingo under its current
        // parent.
        if (splitText[2] == "Right")
        {
            gameControllerTA.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (splitText[2] == "Left")
        {
            gameControllerTA.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // If the bingo state is already playing, it is restarted from normalized time 0, so that
        // rapid finds replay it from the beginning.
        if (stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash)
        {
            gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);
        }

        gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);

        // Placed after reparenting, using the clicked object's world position, so it appears on
        // top of the object on either canvas.
        gameControllerTA.bingos.bingo.transform.position = item.transform.position;

        // Since we need to add some points ccording to combo - show the right texture //
        if (gameControllerTA.combos.combo2x)
        {
            gameControllerTA.bingos.bingoMultiplierText.text = "X2";
        }
        else if (gameControllerTA.combos.combo3x)
        {
            gameControllerTA.bingos.bingoMultiplierText.text = "X3";
        }
        else if (gameControllerTA.combos.combo4x)
        {
            gameControllerTA.bingos.bingoMultiplierText.text = "X4";
        }
        else if (gameControllerTA.combos.combo5x)
        {
            gameControllerTA.bingos.bingoMultiplierText.text = "X5";
        }
        else if (gameControllerTA.combos.combo6x)
        {
            gameControllerTA.bingos.bingoMultiplierText.text = "X6";
        }
        else
        {
            gameControllerTA.bingos.bingoMultiplierText.text = "X1";
        }
    }
}
