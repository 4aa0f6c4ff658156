/*
 * Runs one spot-the-difference round in a split view: two cameras show left and right copies of
 * the same object set, and the player must tap the objects whose picture is hidden on one side.
 * Start places the cameras, gives every object pair its translated word and schedules StartGame.
 * StartGame builds the name-to-word dictionary on the shared game controller, fills the item list
 * and calls RemoveFromScreen, which picks the targets, hides one side of each and enables only
 * their colliders. Update then runs tap handling and the win check each frame while
 * Variables.startGame is true, and score, combo, hint and wrong-answer state sit on the game
 * controller this script drives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;

/// <summary>
/// Expects both object arrays to list the same objects in the same order, so index i on the left is
/// the twin of index i on the right; every paired lookup below depends on that.
/// </summary>
public class LevelFourGameSix : MonoBehaviour
{

    /// <summary>
    /// Snapshot of the controller dictionary's keys, taken in StartGame to fill the four visible
    /// item texts.
    /// </summary>
    private List<string> keys;

    /// <summary>
    /// Shared controller holding the score text, the dictionary, combos, the bingo effect and
    /// menus; the find counter that Win compares lives on it, not here.
    /// </summary>
    public GameControllerLevelFour gameController;

    /// <summary>
    /// Left-side objects; Start writes indices 0 to 43, so at least 44 entries are required.
    /// </summary>
    public GameObject[]
        hiddenObjectsInThisGame_left;

    /// <summary>
    /// Right-side twins of the left array; StartGame indexes it with the left array's length, so it
    /// must be at least as long.
    /// </summary>
    public GameObject[]
 hiddenObjectsInThisGame_right;

    /// <summary>
    /// checker is the template cloned for each found pair; the two canvases receive those clones
    /// and the bingo effect.
    /// </summary>
    public GameObject
        checker, canvasLeft, canvasRight;

    /// <summary>
    /// Both cameras get the same random x in Start, then the left one gets a small extra shift for
    /// the aspect ratio.
    /// </summary>
    public Camera
        cameraLeft, cameraRight;

   

    /// <summary>
    /// clickedOn holds the first raycast result of a tap; key and value carry the found object's
    /// name and word to ChangeObjectInList.
    /// </summary>
    private string clickedOn = string.Empty, key = string.Empty, value = string.Empty, test;

    /// <summary>
    /// Passed to AddScore once per found object.
    /// </summary>
    private int pointsPerObject = 10000;

    /// <summary>
    /// Number of targets per round and the win threshold; it must not exceed the seven slots of
    /// randomNumber, or the write in RemoveFromScreen throws IndexOutOfRangeException.
    /// </summary>
    public int numberOfObjects = 7;

    /// <summary>
    /// Drawn once in Start between -2.5 and 2.5 world units.
    /// </summary>
    public float randomCameraPosition;
    /// <summary>
    /// Reused by SetBingo to read the bingo animator's current state on layer 0.
    /// </summary>
    AnimatorStateInfo stateInfo;

    /// <summary>
    /// Indices of the chosen targets, filled slot by slot in RemoveFromScreen; each new pick is
    /// checked against it with Contains so it is not repeated.
    /// </summary>
    private int[] randomNumber = new int[7];

    void Start()
    {
        // Shows "0 / 7" with the default count before any object is found.
        gameController.scoreText.text = "" + 0 + " / " + numberOfObjects;
        randomCameraPosition = UnityEngine.Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);
        // Working copy of the camera x; only the left camera receives the shifted value at the
        // end.
        var posX = cameraLeft.transform.position.x;
        // The first matching test sets the shift: 1920x1080 gives about 1.78 and takes 0.075; 1.65
        // takes 0.06; exactly 1.6 fails the strict test and lands in the next branch, also 0.06;
        // 1.5 takes 0.058, as do 1.33 and anything lower.
        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            posX -= 0.075f;
        }

        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            posX -= 0.06f;
        }

        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            posX -= 0.06f;
        }

        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            posX -= 0.058f;
        }

        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            posX -= 0.058f;
        }

        else
        {
            Debug.Log("unknown aspect");
            posX -= 0.058f;
        }

        // Rebuilds the whole vector keeping y and z, since Transform.position returns a struct
        // copy whose fields can't be set in place.
        Vector3 newPos = new Vector3(posX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = newPos;

        // Gives each right object its word from LanguageManager by fixed index; this order must
        // match the left block below and the scene order of both arrays.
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

        // Same word table for the left side, so both twins of a pair carry the same translated
        // word.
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

        // Delays setup by the controller's startGameTime seconds; Invoke finds StartGame by its
        // name string, so renaming the method needs this string changed too.
        Invoke("StartGame", gameController.startGameTime);
    }

    /// <summary>
    /// Runs only when the stored game number at index 5 equals 6; otherwise the round never starts
    /// and Update stays idle.
    /// </summary>
    private void StartGame()
    {
        if (GeneralSettings.gameNumberInLevel[5] == 6)
        {
            // No Update runs until this method returns, so the loops below finish before tap
            // handling begins.
            Variables.startGame = true;
            // Turns every collider off so no object answers a tap until RemoveFromScreen switches
            // on the chosen ones.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;

            }

            // Keyed by hiddenObjectName from the left array; Dictionary.Add throws on a duplicate
            // key, so names must be unique.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            // The first four keys as enumerated fill the four item labels, so the dictionary needs
            // at least four entries.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
            RemoveFromScreen();
        }
    }

    /// <summary>
    /// Tap handling comes before the win check, so a winning tap ends the round in the same frame.
    /// </summary>
    void Update()
    {
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            // Still runs on the frame Win clears startGame, since the flag is checked only once at
            // the top.
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    /// <summary>
    /// Picks numberOfObjects distinct targets inside the left camera's view, hides the picture of
    /// each on one random side and enables their colliders.
    /// </summary>
    public void RemoveFromScreen()
    {
      

        // Left and right edges of the left camera's view in world space; only x is used, as a
        // horizontal band.
        Vector3 cameraBottomLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 cameraBottomRight = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0f, cameraLeft.nearClipPlane));


        for (int i = 0; i < numberOfObjects; i++)
        {
            // Redraws while the index is already in randomNumber, so no object is picked twice.
            int rndObjectToFind = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            while (randomNumber.Contains(rndObjectToFind))
            {
                rndObjectToFind = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // Keeps drawing until the object lies more than 0.2 units inside both edges, e.g. with
            // edges at -3 and 3 only x between -2.8 and 2.8 is kept; each redraw still avoids
            // earlier picks, and enough objects must lie in that band or the loop cannot end.
            while (!(hiddenObjectsInThisGame_left[rndObjectToFind].transform.position.x > (cameraBottomLeft.x + 0.2f)) || !((hiddenObjectsInThisGame_left[rndObjectToFind].transform.position.x) < (cameraBottomRight.x - 0.2f)))
            {
                rndObjectToFind = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while (randomNumber.Contains(rndObjectToFind))
                {
                    rndObjectToFind = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }
            randomNumber[i] = rndObjectToFind;
            Debug.Log("i: " + i);
            // Side choice: when RndRange(1, 3) returns 1 the left picture is hidden, otherwise the
            // right one, so the object stays visible only on the other side.
            if (Randomness.RndRange(1, 3) == 1)
            {
                // Only the child at AnimationHolder/Picture is hidden, so the object itself and
                // its collider stay active.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // Colliders are enabled by hiddenObjectName only after all seven picks are made.
            // StartGame disabled every collider first, so only these seven can score a tap.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    /// <summary>
    /// Ends the round once the controller's find count reaches numberOfObjects; clearing startGame
    /// stops Update from calling this again, so the reward is granted once.
    /// </summary>
    private void Win()
    {
        if (GeneralSettings.gameNumberInLevel[5] == 6 && gameController.numberOfHiddenObjects == numberOfObjects)
        {
            Debug.Log("Win");
            Variables.startGame = false;
            StartCoroutine(WiatBeforeEnding());
            GeneralSettings.gameNumberInLevel[5] = 6;
            // Coins and points update the static settings first, then the same values are written
            // to PlayerPrefs and saved to disk together.
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.points[5] += gameController.pointsSum;
            PlayerPrefs.SetInt("levelFourGameNumber", GeneralSettings.gameNumberInLevel[5]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelFour", GeneralSettings.points[5]);

            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Total delay before the menu is about 2.1 seconds: one second here plus 1.1 in Invoke.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1);
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    /// <summary>
    /// Resets the combo before the high score menu opens; SendMessage calls
    /// FinishHolderInHighScoreMenu by name on the high score script.
    /// </summary>
    void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }
    /// <summary>
    /// Handles one tap per frame: background taps count as wrong on their side, UI names are
    /// ignored, and anything else is treated as an object name.
    /// </summary>
    private void FindHiddenObjects()
    {
        if (GeneralSettings.gameNumberInLevel[5] == 6)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Two raycasts at the same point; the tap is handled only when they return the
                // same name.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);
                Debug.Log("result: " + result);
                if (clickedOn.Equals(result))
                {
                    // The bool passed to WrongAnswer tells the controller which side was tapped:
                    // true for left, false for right.
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        Debug.Log("background: " + result);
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
                        Debug.Log("other: ");
                        // Returns before ComboByTime, so on a frame with a UI tap the combo timer
                        // is not advanced.
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");
                        // Looks the object up by the name the raycast returned, so object names
                        // must be unique in the scene.
                        GameObject go = GameObject.Find(result);
                        // Only the chosen targets have colliders on, and SpawnCheckImage turns off
                        // both twins once found, so a second tap on the same pair scores nothing.
                        if (go.collider2D.enabled)
                        {
                            SetBingo(result, go);
                            gameController.numberOfHiddenObjects++;
                            // After the third find the label reads "3 / 7" with the default count.
                            gameController.scoreText.text = "" + gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                            gameController.AddScore(pointsPerObject);
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                            // Hands the found name and word to the controller so it can update the
                            // item list.
                            gameController.ChangeObjectInList(key, value);
                            gameController.FillCombo();
                            gameController.ResetWrongAnswers();
                            gameController.DisableHint();
                            SpawnCheckImage(go);

                        }
                    }
                }
            }
            // Runs every frame of play, tapped or not, unless the UI branch returned early.
            gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Marks a found pair on both canvases and disables both colliders; item can be either twin.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject checkObj;
        string name = item.name;
        string nameRight, nameLeft;
        char delimiter = '_';

        // Names must follow Object_<id>_Left or Object_<id>_Right: split[1] is the id and split[2]
        // the side, e.g. Object_12_Right gives the left twin Object_12_Left.
        string[] split = name.Split(delimiter);

        if (split[2].Equals("Right"))
        {
            nameRight = item.name;
            nameLeft = "Object_" + split[1] + "_Left";

        }
        else
        {
            nameRight = "Object_" + split[1] + "_Right";
            nameLeft = item.name;
        }

        GameObject itemLeft = GameObject.Find(nameLeft);
        GameObject itemRight = GameObject.Find(nameRight);

        // Check for the right canvas at the right twin's position; InverseTransformPoint turns the
        // world position into the canvas's local space for anchoredPosition.
        checkObj = Instantiate(checker) as GameObject;
        checkObj.transform.SetParent(canvasRight.transform, false);
        checkObj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkObj.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);
        checkObj.SetActive(true);
        // Sibling index 0 makes the check the first child, so it draws beneath later siblings on
        // the canvas.
        checkObj.transform.SetSiblingIndex(0);
        itemLeft.collider2D.enabled = false;


        // Same setup for the left canvas at the left twin's position.
        checkObj = Instantiate(checker) as GameObject;
        checkObj.transform.SetParent(canvasLeft.transform, false);
        checkObj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkObj.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);
        checkObj.SetActive(true);
        checkObj.transform.SetSiblingIndex(0);
        itemRight.collider2D.enabled = false;

    }
    /// <summary>
    /// Moves the shared bingo effect to the tapped side's canvas and object, replays its animation
    /// and shows the current combo multiplier.
    /// </summary>
    private void SetBingo(string result, GameObject item)
    {
        string name = item.name;
        Debug.Log(name);
        char delimiter = '_';

        string[] split = name.Split(delimiter);

        // A name whose third part is neither Right nor Left leaves the bingo on its current
        // canvas.
        if (split[2].Equals("Right"))
        {

            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (split[2].Equals("Left"))
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // If the bingo state is already playing, it is restarted from normalized time 0 so a quick
        // second find replays it from the start.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        gameController.bingos.bingo.transform.position = item.transform.position;

        // The first true flag wins, checked from 2x up to 6x; with none set the text shows X1.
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
