/*
 * Runs the time attack round of level two, where objects are found by comparing a left and a right
 * view of the same scene. Start assigns translated words to every object, shifts the cameras at
 * random and, after the controller's start delay, StartTimeAttackMode builds and shuffles the
 * name-to-word dictionary and RemoveFromScreen picks the targets by hiding each one's picture on
 * one side. While Variables.startGame is set, Update passes clicks through FindHiddenObjects,
 * which scores a hit and marks both copies with checkers, and WinTimeAttack, which ends the round
 * when the timer reaches zero or every target is found. Score, combos, timer, hints and menus live
 * in gameControllerTA.
 */
using System;
using UnityEngine;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelTwoTimeAttack : MonoBehaviour
{

    

    /// <summary>
    /// Shared controller holding the timer, score, combo state, wrong-answer handling, dictionary
    /// and menus that this round reads and updates.
    /// </summary>
    public GameControllerLevelTwo gameControllerTA;

    /// <summary>
    /// Left and right copies are matched by index: Start writes indices 0 to 41 in both arrays with
    /// the same words, and StartTimeAttackMode walks the right array using the left array's length,
    /// so both need at least that many entries in the same order.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;


    /// <summary>
    /// Count of objects to find for a win; RemoveFromScreen stores one pick per object into the
    /// seven-slot randomNumber array.
    /// </summary>
    public int numberOfObjects = 7;


    /// <summary>
    /// Dictionary keys in shuffled order; the first four fill the on-screen item list.
    /// </summary>
    List<string> keys;

    /// <summary>
    /// Last raycast hit, and the name and word of the last found object passed to
    /// ChangeObjectInList.
    /// </summary>
    string clickedOn;
    string key;
    string value;
    string test; 

    /// <summary>
    /// Base score handed to AddScore for each found object.
    /// </summary>
    int pointsPerObject;

    /// <summary>
    /// Indices chosen by RemoveFromScreen; a draw is rejected while this array already contains it.
    /// </summary>
    int[] randomNumber = new int[7];



    //bingo
    AnimatorStateInfo stateInfo;

    /// <summary>
    /// Prefab cloned twice by SpawnCheckImage, once on each canvas, to mark a found pair.
    /// </summary>
    public GameObject checker;

    public GameObject canvasLeft, canvasRight;

    /// <summary>
    /// Both cameras share a random x position; the left one is then nudged further according to the
    /// screen aspect.
    /// </summary>
    public Camera cameraLeft, cameraRight;

    /// <summary>
    /// Random horizontal shift between -2.5 and 2.5, so the visible part of the scene changes from
    /// round to round.
    /// </summary>
    public float randomCameraPosition;
    /// <summary>
    /// Prepares the scene; the round itself begins only when the delayed StartTimeAttackMode fires.
    /// </summary>
    void Start()
    {
        clickedOn = key = value = string.Empty;


        //set points per object 
        pointsPerObject = 10000;

        // Each right object gets the word for its index; a shorter array or a missing HiddenObject
        // component throws here.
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


        // Same words in the same order for the left copies, keeping the index pairing with the
        // right array.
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


        // Found counter starts at zero against the target count, e.g. "0 / 7".
        gameControllerTA.scoreText.text = "0" + " / " + numberOfObjects;

        // Both cameras move to the same x so the two views stay aligned before the left
        // correction.
        randomCameraPosition = UnityEngine.Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        // Only the left camera gets the aspect offset. Example: an aspect of 1.78 passes the first
        // test and moves it 0.075 left; 1.5 skips the first three tests and moves it 0.058.
        float xPosCameraLeft = cameraLeft.transform.position.x;


        //aspect ratio
        if (Camera.main.aspect > (1.7f)) //16:9
        {
            UnityEngine.Debug.Log("16:9");
            xPosCameraLeft -= 0.075f;
        }
        else if (Camera.main.aspect > (1.6f)) //15:9
        {
            UnityEngine.Debug.Log("15:9");
            xPosCameraLeft -= 0.06f;
        }
        else if (Camera.main.aspect >= (1.6f)) //16:10      1.6
        {
            // Only an aspect of exactly 1.6 reaches this branch, since anything above 1.6 was
            // taken by the test before; it uses the same offset.
            UnityEngine.Debug.Log("16:10");
            xPosCameraLeft -= 0.06f;
        }
        else if (Camera.main.aspect >= (1.5f)) //3:2
        {
            UnityEngine.Debug.Log("3:2");
            xPosCameraLeft -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f) // 4:3
        {
            UnityEngine.Debug.Log("4:3");
            xPosCameraLeft -= 0.058f;
        }
        else
        {
            UnityEngine.Debug.Log("unknown aspect");
            // Aspects of 1.3 and below get the same 0.058 shift as 3:2 and 4:3.
            xPosCameraLeft -= 0.058f;
        }

        // y and z are kept, so only the horizontal position changes.
        Vector3 newPosCamera = new Vector3(xPosCameraLeft, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = newPosCamera;


        // Invoke finds the method by its name string, so renaming StartTimeAttackMode stops the
        // round from starting.
        Invoke("StartTimeAttackMode", gameControllerTA.startGameTime);
    }

    /// <summary>
    /// Turns the round on, makes every object unclickable, fills and shuffles the dictionary, shows
    /// four item names and selects the targets.
    /// </summary>
    void StartTimeAttackMode()
    {
        // Runs only when the level's game number is 1; otherwise startGame stays false and Update
        // does nothing.
        if (GeneralSettings.gameNumberInLevel[2] == 1)
        {
            Variables.startGame = true;

            // All colliders start off so that only the targets enabled in RemoveFromScreen can be
            // clicked.
            for (int j = 0; j < hiddenObjectsInThisGame_left.Length; j++)
            {
                hiddenObjectsInThisGame_left[j].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[j].collider2D.enabled = false;
            }
            //dictionary
            gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

            //add to dictionary
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // Keys are the left objects' hiddenObjectName values; Dictionary.Add throws on a
                // duplicate, so names must be unique across the left array.
                gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }
            // Shuffling changes the key order, which decides which four words appear in the item
            // list.
            gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);

            // Needs at least four entries, or the indexing below throws.
            keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);
            gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
            gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
            gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
            gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];

            // Called last, after colliders were disabled, so its EnableCollider calls are not
            // undone.
            RemoveFromScreen();

        }

    }

    /// <summary>
    /// Each frame of a running round handles clicks first, then the end check, then the
    /// wrong-answer pause check.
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
    /// Picks numberOfObjects targets that lie inside the left camera's view, hides each one's
    /// picture on a random side and enables its collider through the controller.
    /// </summary>
    public void RemoveFromScreen()
    {
        // Only the x values of these bottom corners are used, as the horizontal range visible to
        // the left camera.
        Vector3 positionDownLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0f, 0f, cameraLeft.nearClipPlane));

        Vector3 positionDownRight = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0f, cameraLeft.nearClipPlane));

        for (int i = 0; i < numberOfObjects; i++)
        {
            int rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            while (randomNumber.Contains(rand))
            {
                rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // Redraws until the object lies more than 0.2 units inside both edges, rechecking
            // uniqueness on each redraw, so the final pick passes both tests. Example: with edges
            // at -5 and 5, x = 4.9 is rejected and x = 4.7 accepted.
            while (!(hiddenObjectsInThisGame_left[rand].transform.position.x > positionDownLeft.x + 0.2f && hiddenObjectsInThisGame_left[rand].transform.position.x < positionDownRight.x - 0.2f))
            {
                rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while (randomNumber.Contains(rand))
                {
                    rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                UnityEngine.Debug.Log(" is outside screen");
            }

            // Stored so later draws and the collider loop below use the same targets.
            randomNumber[i] = rand;

            UnityEngine.Debug.Log("i: " + i);

            // Decides which copy loses its picture: 1 hides the left one, any other value the
            // right one.
            int rand2 = Randomness.RndRange(1, 3);

            if (rand2 == 1)
            {
                // Assumes a child at AnimationHolder/Picture; if Find returns null, this line
                // throws.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        // Runs after all picks, so every target is fixed before any collider is enabled.
        for (int i = 0; i < numberOfObjects; i++)
        {
            UnityEngine.Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // Only the right copy's name is passed; which colliders get switched on is decided in
            // the controller.
            gameControllerTA.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }



    /// <summary>
    /// Ends the round once, either on timeout or when all targets are found, and saves coins and
    /// points.
    /// </summary>
    void WinTimeAttack()
    {
        if (GeneralSettings.gameNumberInLevel[2] == 1)
        {
            // Both branches do the same work; the timeout is checked first so a round at zero time
            // ends even with targets left.
            if (gameControllerTA.TimeInt == 0)
            {
                MonoBehaviour.print("time int < 0: ");
                // Clearing startGame stops Update from calling this again, so rewards are added
                // only once per round.
                Variables.startGame = false;
                StartCoroutine(WiatBeforeEnding());
                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel; //we need this just for second think of points
                GeneralSettings.points[2] += gameControllerTA.pointsSum;

                // Totals are saved under the coins and pointsInLevelTwoTA keys and flushed to
                // storage right away.
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelTwoTA", GeneralSettings.points[2]);
                PlayerPrefs.Save();

            }
            else
            {
                // Compares the controller's found counter, raised in FindHiddenObjects, with the
                // target count.
                if (gameControllerTA.numberOfHiddenObjects == numberOfObjects)
                {
                    Variables.startGame = false;
                    StartCoroutine(WiatBeforeEnding());
                    GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel; //we need this just for second think of points

                    GeneralSettings.points[2] += gameControllerTA.pointsSum;

                    PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                    PlayerPrefs.SetInt("pointsInLevelTwoTA", GeneralSettings.points[2]);
                    PlayerPrefs.Save();
                }
            }       
            
        }
        
    }

    /// <summary>
    /// Delays the end menu by about 2.1 seconds: one second here, then Invoke adds 1.1 seconds.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1.0f);
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    /// <summary>
    /// Resets the combo, then shows the high score menu before sending it the message, so its
    /// handler runs on a visible menu.
    /// </summary>
    void CallFinishLevelHolder()
    {
        gameControllerTA.ResetCombo();
        gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
        // SendMessage finds the method by its name string, so the receiving method must keep this
        // exact name.
        gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    /// <summary>
    /// Handles a click: background hits count as wrong answers, UI hits are ignored and an enabled
    /// target is scored and marked.
    /// </summary>
    void FindHiddenObjects()
    {
        if (GeneralSettings.gameNumberInLevel[2] == 1)
        {
            // Only the frame the button goes down counts, so holding it does not score again.
            if (Input.GetMouseButtonDown(0))
            {
                clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);

                // A second raycast at the same point; the branch below runs only when both return
                // the same name.
                string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);
                UnityEngine.Debug.Log("result: " + result);
                //clikanje na objekt, a ne background
                if (clickedOn.Equals(result))
                {
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        UnityEngine.Debug.Log("background: ");

                        if (result.Equals("BackgroundLeft"))
                        {
                            // true reports a miss on the left background, false one on the right.
                            gameControllerTA.WrongAnswer(true);
                        }
                        else
                        {
                            gameControllerTA.WrongAnswer(false);
                        }
                    }
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty)
                        || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        // UI, side colliders and empty hits neither score nor count as wrong; the
                        // return also skips ComboByTime for this frame.
                        UnityEngine.Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        UnityEngine.Debug.Log("object: ");
                        // The object is looked up by the name the raycast returned, so names must
                        // be unique in the scene.
                        GameObject item = GameObject.Find(result);
                        // An enabled collider marks a target not yet found; SpawnCheckImage turns
                        // off both copies, so a second click on either scores nothing.
                        if (item.collider2D.enabled)
                        {
                            SetBingo(result, item);

                            // This counter is what WinTimeAttack compares against numberOfObjects.
                            gameControllerTA.numberOfHiddenObjects = gameControllerTA.numberOfHiddenObjects + 1;
                            gameControllerTA.scoreText.text = gameControllerTA.numberOfHiddenObjects + " / " + numberOfObjects;

                            gameControllerTA.AddScore(pointsPerObject);

                            // Key and word of the found object, used by the controller to update
                            // the item list.
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                            gameControllerTA.ChangeObjectInList(key, value);


                            //combo
                            gameControllerTA.FillCombo();
                            // A hit clears the wrong-answer count, so five misses in a row are
                            // needed to reach the pause check.
                            gameControllerTA.ResetWrongAnswers();
                            gameControllerTA.DisableHint();

                            //ovdje check picture i disable collider
                            SpawnCheckImage(item);
                        }
                    }

                }
            }

            // Runs every frame of the round, click or not, except frames ended by the return
            // above.
            gameControllerTA.ComboByTime();

        }
    }

    /// <summary>
    /// Places a checker over both copies of the found object and disables both colliders.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject objChecker;



        string result = item.name;
        string nameRight, nameLeft;
        char separator = '_';
        // Names follow Object_<id>_<side>. Example: Object_12_Left splits into Object, 12, Left,
        // so nameRight becomes Object_12_Right.
        string[] words = result.Split(separator);

        if (words[2] == "Right")
        {
            nameRight = item.name;
            nameLeft = "Object_" + words[1] + "_" + "Left";
        }
        else
        {
            nameRight = "Object_" + words[1] + "_" + "Right";
            nameLeft = item.name;
        }


        GameObject left = GameObject.Find(nameLeft);
        GameObject right = GameObject.Find(nameRight);


        // Added to canvasRight without keeping world position, so the anchored position below sets
        // where it appears.
        objChecker = Instantiate(checker) as GameObject;
        objChecker.transform.SetParent(canvasRight.transform, false);

        objChecker.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);


        // Converts the right copy's world position into the canvas's local space so the checker
        // sits over it.
        objChecker.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(right.transform.position);


        objChecker.SetActive(true);
        // Moved to the first sibling slot, so later siblings on the canvas draw over it.
        objChecker.transform.SetSiblingIndex(0);

        // Together with the right collider below, this leaves neither copy clickable.
        left.collider2D.enabled = false;



        objChecker = Instantiate(checker) as GameObject;
        objChecker.transform.SetParent(canvasLeft.transform, false);

        objChecker.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);


        objChecker.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(left.transform.position);


        objChecker.SetActive(true);
        objChecker.transform.SetSiblingIndex(0);

        right.collider2D.enabled = false;


    }

    /// <summary>
    /// Moves the shared bingo effect to the clicked object, restarts its animation and shows the
    /// current combo multiplier.
    /// </summary>
    void SetBingo(string result, GameObject item)
    {
        string itemName = item.name;
        UnityEngine.Debug.Log(itemName);

        char separator = '_';
        string[] words = itemName.Split(separator);

        if (words[2] == "Right")
        {
            // The side part of the name picks the canvas; a name with no third part throws at
            // words[2].
            gameControllerTA.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (words[2] == "Left")
        {
            gameControllerTA.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }


        // If the bingo state is already playing, it restarts from time 0 so each hit shows the
        // full animation.
        stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash)
        {
            gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);
        }
        gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);


        // Set after reparenting, so the effect lands on the item's world position.
        gameControllerTA.bingos.bingo.transform.position = item.transform.position;

        // The first set flag wins in the order 2x to 6x; with none set, X1 is shown.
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
